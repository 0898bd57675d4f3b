/*
 * Wraps handles returned by Djinee calls in managed classes for construction messages, station
 * ranges, alignment sections and several exporters. Each class stores one handle in instance,
 * passes its getters and exports on to matching Djinee functions, and releases the handle in its
 * finalizer. Getters that return handles of these class types go through that type's lazily
 * created factory, which can hand back a wrapper it already holds for the handle; in that case the
 * extra reference from the getter is released at once. Each call that passes a wrapper's handle is
 * followed by GC.KeepAlive on that wrapper, so no finalizer can release a handle while Djinee is
 * still using it.
 */
using System;

namespace BradaTo.SDK
{
  /// <summary>
  /// Construction message held as one handle. Text fields come back as new UString wrappers, and
  /// the report data comes back through the Data_ReportData factory.
  /// </summary>
  public class Data_ConstructionMessage
  {
    /// <summary>
    /// Each call wraps the result in a fresh UString, so two calls give two separate wrappers. It
    /// returns null when Djinee yields a zero handle. GC.KeepAlive(this) keeps this object
    /// reachable until the call has returned, so its finalizer cannot release instance during the
    /// call.
    /// </summary>
    public UString GetReference()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetReference(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Same shape as GetReference: null for a zero handle, otherwise a new UString on every call.
    /// </summary>
    public UString GetMessage()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetMessage(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Same null-on-zero pattern, with a new UString wrapper for each call.
    /// </summary>
    public UString GetContractor()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetContractor(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Same null-on-zero pattern, with a new UString wrapper for each call.
    /// </summary>
    public UString GetReporter()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetReporter(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// The start date comes back as a UString, not a parsed date, using the same null-on-zero
    /// pattern.
    /// </summary>
    public UString GetStartDate()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetStartDate(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Like GetStartDate, the end date is returned as a UString or as null for a zero handle.
    /// </summary>
    public UString GetEndDate()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetEndDate(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    public Data_ReportData GetReportData()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetReportData(instance);
      // Stays null when the getter returns a zero handle; the factory lookup below runs only for a
      // non-zero handle.
      Data_ReportData retVal = null;
      if (IntPtr.Zero != refVal)
      {
        bool found = false;
        // The factory may already hold a managed wrapper for this native handle. In that case
        // found is set, and the extra reference returned by the getter is
        // released at once. This keeps one native reference per wrapper.
        retVal = Data_ReportData.Factory.Get(out found, refVal);
        if (found)
        {
          Djinee.Data_ReportData_Release(refVal);
        }
      }
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Uses the same null-on-zero pattern. The Guid type here is a class built from a handle, so
    /// null is a possible result.
    /// </summary>
    public Guid GetMessageID()
    {
      nint refVal = Djinee.Data_ConstructionMessage_GetMessageID(instance);
      Guid retVal = IntPtr.Zero != refVal ? new Guid(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Sets aimMessages to a new array from the array factory before calling Djinee, so the out
    /// value is assigned whatever the import returns. Neither argument's wrapper may be null,
    /// because csvFile.instance is read without a check. The bool from Djinee is returned
    /// unchanged.
    /// </summary>
    public static bool TryImport(out Array_Data_ConstructionMessage aimMessages, Location csvFile)
    {
      aimMessages = Array_Data_ConstructionMessage.Factory.Get();
      nint argaimMessages = aimMessages.instance;
      nint argcsvFile = csvFile.instance;
      bool retVal_ = Djinee.Data_ConstructionMessage_TryImport_Array_Data_ConstructionMessage_Location(ref argaimMessages, argcsvFile);
      GC.KeepAlive(aimMessages);
      GC.KeepAlive(csvFile);
      return retVal_;
    }
    
    /// <summary>
    /// messages and csvFile must both be non-null, since their instance fields are read directly.
    /// Both are kept alive until the export call has returned.
    /// </summary>
    public static bool TryExport(Array_Data_ConstructionMessage messages, Location csvFile)
    {
      nint argmessages = messages.instance;
      nint argcsvFile = csvFile.instance;
      bool retVal_ = Djinee.Data_ConstructionMessage_TryExport_Array_Data_ConstructionMessage_Location(argmessages, argcsvFile);
      GC.KeepAlive(messages);
      GC.KeepAlive(csvFile);
      return retVal_;
    }
    
    /// <summary>
    /// Creates construction messages through Djinee and maps the resulting handles to wrappers of
    /// this type.
    /// </summary>
    public class Data_ConstructionMessageFactory : DjineeFactory<Data_ConstructionMessage>
    {
      /// <summary>
      /// Only reportData may be null, and it is sent as a zero handle. Any other null argument
      /// throws NullReferenceException when its instance is read. The method returns null if Djinee
      /// yields a zero handle.
      /// </summary>
      public Data_ConstructionMessage Get(UString reference, UString message, UString contractor, UString reporter, UString startDate, UString endDate, Data_ReportData reportData, Guid messageid)
      {
        nint argreference = reference.instance;
        nint argmessage = message.instance;
        nint argcontractor = contractor.instance;
        nint argreporter = reporter.instance;
        nint argstartDate = startDate.instance;
        nint argendDate = endDate.instance;
        nint argreportData = reportData != null ? reportData.instance : IntPtr.Zero;
        nint argmessageid = messageid.instance;
        nint refVal = Djinee.Data_ConstructionMessage_Factory_Get_UString_UString_UString_UString_UString_UString_Data_ReportData_Guid(argreference, argmessage, argcontractor, argreporter, argstartDate, argendDate, argreportData, argmessageid);
        Data_ConstructionMessage retVal = null;
        if (IntPtr.Zero != refVal)
        {
          bool found = false;
          // As in GetReportData, a wrapper found here already owns a reference, so the one from
          // this call is released just below.
          retVal = Data_ConstructionMessage.Factory.Get(out found, refVal);
          if (found)
          {
            Djinee.Data_ConstructionMessage_Release(refVal);
          }
        }
        GC.KeepAlive(reference);
        GC.KeepAlive(message);
        GC.KeepAlive(contractor);
        GC.KeepAlive(reporter);
        GC.KeepAlive(startDate);
        GC.KeepAlive(endDate);
        // KeepAlive is skipped for a null reportData, because there is no wrapper to keep alive.
        if (reportData != null)
        {
          GC.KeepAlive(reportData);
        }
        GC.KeepAlive(messageid);
        return retVal;
      }
      
      /// <summary>
      /// Wraps the handle without adding or releasing a reference. The new wrapper takes over that
      /// reference and frees it in its finalizer.
      /// </summary>
      internal override Data_ConstructionMessage CreateManaged(nint native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new Data_ConstructionMessage(native);
      }
      
      public Data_ConstructionMessageFactory()
      {
      }
    }
    
    /// <summary>
    /// Created on the first read of Factory and shared by every later caller.
    /// </summary>
    private static Data_ConstructionMessageFactory factoryInstance = null;
    
    /// <summary>
    /// Only its write lock is ever taken, and only to make creation of factoryInstance one thread
    /// at a time.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    public static Data_ConstructionMessageFactory Factory
    {
      get
      {
        // The field is read once without the lock, so reads after the factory exists never touch
        // the lock.
        Data_ConstructionMessageFactory returnedInstance = factoryInstance;
        if (returnedInstance == null)
        {
          locker.EnterWriteLock();
          // Checked again under the lock, because another thread may have created the factory
          // between the first read and EnterWriteLock. Without this check, two factories could
          // exist and callers could get different ones.
          if (factoryInstance == null)
          {
            factoryInstance = new Data_ConstructionMessageFactory();
          }
          returnedInstance = factoryInstance;
          locker.ExitWriteLock();
        }
        return returnedInstance;
      }
    }
    
    /// <summary>
    /// Handle owned by this wrapper. It is set in the constructor and reset to zero once the
    /// finalizer releases it.
    /// </summary>
    internal nint instance = IntPtr.Zero;
    
    /// <summary>
    /// Internal, so outside code gets wrappers only through the factory. ILog asserts that the
    /// handle is non-zero.
    /// </summary>
    internal Data_ConstructionMessage(nint native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// Releases the single reference held in instance. Zeroing the field afterwards stops a second
    /// run of this code from releasing it again.
    /// </summary>
    ~Data_ConstructionMessage()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Data_ConstructionMessage_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
  
  /// <summary>
  /// Start and end stations held behind one handle.
  /// </summary>
  public class Data_Range
  {
    /// <summary>
    /// Returns a fresh UString on each call, or null for a zero handle.
    /// </summary>
    public UString GetStartStation()
    {
      nint refVal = Djinee.Data_Range_GetStartStation(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Mirrors GetStartStation for the end station.
    /// </summary>
    public UString GetEndStation()
    {
      nint refVal = Djinee.Data_Range_GetEndStation(instance);
      UString retVal = IntPtr.Zero != refVal ? new UString(refVal) : null;
      GC.KeepAlive(this);
      return retVal;
    }
    
    public class Data_RangeFactory : DjineeFactory<Data_Range>
    {
      /// <summary>
      /// Both stations must be non-null. The method returns null for a zero handle, and a wrapper
      /// the factory already holds is reused with the extra reference released.
      /// </summary>
      public Data_Range Get(UString startStation, UString endStation)
      {
        nint argstartStation = startStation.instance;
        nint argendStation = endStation.instance;
        nint refVal = Djinee.Data_Range_Factory_Get_UString_UString(argstartStation, argendStation);
        Data_Range retVal = null;
        if (IntPtr.Zero != refVal)
        {
          bool found = false;
          retVal = Data_Range.Factory.Get(out found, refVal);
          if (found)
          {
            Djinee.Data_Range_Release(refVal);
          }
        }
        GC.KeepAlive(startStation);
        GC.KeepAlive(endStation);
        return retVal;
      }
      
      internal override Data_Range CreateManaged(nint native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new Data_Range(native);
      }
      
      public Data_RangeFactory()
      {
      }
    }
    
    private static Data_RangeFactory factoryInstance = null;
    
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    /// <summary>
    /// Same lazy, lock-guarded single creation as Data_ConstructionMessage.Factory.
    /// </summary>
    public static Data_RangeFactory Factory
    {
      get
      {
        Data_RangeFactory returnedInstance = factoryInstance;
        if (returnedInstance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new Data_RangeFactory();
          }
          returnedInstance = factoryInstance;
          locker.ExitWriteLock();
        }
        return returnedInstance;
      }
    }
    
    internal nint instance = IntPtr.Zero;
    
    internal Data_Range(nint native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// Same single-release guard as the other wrappers: release once, then zero instance.
    /// </summary>
    ~Data_Range()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Data_Range_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
  
  /// <summary>
  /// Alignment section made of a base, a reference and a range. Each part is returned through that
  /// part's own factory rather than wrapped directly.
  /// </summary>
  public class Data_Alignment_Section
  {
    /// <summary>
    /// Same flow as the construction-message import: aimAlignmentSections gets a new array before
    /// the call, and csvFile must be non-null.
    /// </summary>
    public static bool TryImport(out Array_Data_Alignment_Section aimAlignmentSections, Location csvFile)
    {
      aimAlignmentSections = Array_Data_Alignment_Section.Factory.Get();
      nint argaimAlignmentSections = aimAlignmentSections.instance;
      nint argcsvFile = csvFile.instance;
      bool retVal_ = Djinee.Data_Alignment_Section_TryImport_Array_Data_Alignment_Section_Location(ref argaimAlignmentSections, argcsvFile);
      GC.KeepAlive(aimAlignmentSections);
      GC.KeepAlive(csvFile);
      return retVal_;
    }
    
    /// <summary>
    /// Both arguments must be non-null and are kept alive until Djinee returns.
    /// </summary>
    public static bool TryExport(Array_Data_Alignment_Section alignmentSections, Location csvFile)
    {
      nint argalignmentSections = alignmentSections.instance;
      nint argcsvFile = csvFile.instance;
      bool retVal_ = Djinee.Data_Alignment_Section_TryExport_Array_Data_Alignment_Section_Location(argalignmentSections, argcsvFile);
      GC.KeepAlive(alignmentSections);
      GC.KeepAlive(csvFile);
      return retVal_;
    }
    
    /// <summary>
    /// Returns null for a zero handle. A wrapper that Data_Base's factory already holds is reused,
    /// and the surplus reference is released.
    /// </summary>
    public Data_Base GetBase()
    {
      nint refVal = Djinee.Data_Alignment_Section_GetBase(instance);
      Data_Base retVal = null;
      if (IntPtr.Zero != refVal)
      {
        bool found = false;
        retVal = Data_Base.Factory.Get(out found, refVal);
        if (found)
        {
          Djinee.Data_Base_Release(refVal);
        }
      }
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Same reuse-or-wrap handling as GetBase, using Data_Reference's factory and release function.
    /// </summary>
    public Data_Reference GetReference()
    {
      nint refVal = Djinee.Data_Alignment_Section_GetReference(instance);
      Data_Reference retVal = null;
      if (IntPtr.Zero != refVal)
      {
        bool found = false;
        retVal = Data_Reference.Factory.Get(out found, refVal);
        if (found)
        {
          Djinee.Data_Reference_Release(refVal);
        }
      }
      GC.KeepAlive(this);
      return retVal;
    }
    
    /// <summary>
    /// Same handling as GetBase, using Data_Range's factory. A range built here can therefore be
    /// the same object that Data_Range.Factory returned earlier for that handle.
    /// </summary>
    public Data_Range GetRange()
    {
      nint refVal = Djinee.Data_Alignment_Section_GetRange(instance);
      Data_Range retVal = null;
      if (IntPtr.Zero != refVal)
      {
        bool found = false;
        retVal = Data_Range.Factory.Get(out found, refVal);
        if (found)
        {
          Djinee.Data_Range_Release(refVal);
        }
      }
      GC.KeepAlive(this);
      return retVal;
    }
    
    public class Data_Alignment_SectionFactory : DjineeFactory<Data_Alignment_Section>
    {
      /// <summary>
      /// All three parts are optional. A null part is sent as a zero handle and its KeepAlive is
      /// skipped. The result is null when Djinee yields a zero handle.
      /// </summary>
      public Data_Alignment_Section Get(Data_Base dataBase, Data_Reference reference, Data_Range range)
      {
        nint argdataBase = dataBase != null ? dataBase.instance : IntPtr.Zero;
        nint argreference = reference != null ? reference.instance : IntPtr.Zero;
        nint argrange = range != null ? range.instance : IntPtr.Zero;
        nint refVal = Djinee.Data_Alignment_Section_Factory_Get_Data_Base_Data_Reference_Data_Range(argdataBase, argreference, argrange);
        Data_Alignment_Section retVal = null;
        if (IntPtr.Zero != refVal)
        {
          bool found = false;
          retVal = Data_Alignment_Section.Factory.Get(out found, refVal);
          if (found)
          {
            Djinee.Data_Alignment_Section_Release(refVal);
          }
        }
        if (dataBase != null)
        {
          GC.KeepAlive(dataBase);
        }
        if (reference != null)
        {
          GC.KeepAlive(reference);
        }
        if (range != null)
        {
          GC.KeepAlive(range);
        }
        return retVal;
      }
      
      internal override Data_Alignment_Section CreateManaged(nint native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new Data_Alignment_Section(native);
      }
      
      public Data_Alignment_SectionFactory()
      {
      }
    }
    
    private static Data_Alignment_SectionFactory factoryInstance = null;
    
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    /// <summary>
    /// Same double-checked, write-locked lazy creation as the other Factory properties.
    /// </summary>
    public static Data_Alignment_SectionFactory Factory
    {
      get
      {
        Data_Alignment_SectionFactory returnedInstance = factoryInstance;
        if (returnedInstance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new Data_Alignment_SectionFactory();
          }
          returnedInstance = factoryInstance;
          locker.ExitWriteLock();
        }
        return returnedInstance;
      }
    }
    
    internal nint instance = IntPtr.Zero;
    
    internal Data_Alignment_Section(nint native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// Releases the section's handle once and zeroes it.
    /// </summary>
    ~Data_Alignment_Section()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.Data_Alignment_Section_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
  
  /// <summary>
  /// Shape exporter created without arguments. TryExport writes to the given location and reports
  /// success as a bool.
  /// </summary>
  public class ExportShape
  {
    /// <summary>
    /// shpFile must be non-null. This wrapper and the file stay alive until the export call
    /// returns.
    /// </summary>
    public bool TryExport(Location shpFile)
    {
      nint argshpFile = shpFile.instance;
      bool retVal_ = Djinee.ExportShape_TryExport_Location(instance, argshpFile);
      GC.KeepAlive(this);
      GC.KeepAlive(shpFile);
      return retVal_;
    }
    
    public class ExportShapeFactory : DjineeFactory<ExportShape>
    {
      /// <summary>
      /// Takes no handle arguments, so no KeepAlive is needed. It returns null for a zero handle
      /// and reuses a wrapper the factory already holds for the returned handle.
      /// </summary>
      public ExportShape Get()
      {
        nint refVal = Djinee.ExportShape_Factory_Get();
        ExportShape retVal = null;
        if (IntPtr.Zero != refVal)
        {
          bool found = false;
          retVal = ExportShape.Factory.Get(out found, refVal);
          if (found)
          {
            Djinee.ExportShape_Release(refVal);
          }
        }
        return retVal;
      }
      
      internal override ExportShape CreateManaged(nint native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ExportShape(native);
      }
      
      public ExportShapeFactory()
      {
      }
    }
    
    private static ExportShapeFactory factoryInstance = null;
    
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    public static ExportShapeFactory Factory
    {
      get
      {
        ExportShapeFactory returnedInstance = factoryInstance;
        if (returnedInstance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ExportShapeFactory();
          }
          returnedInstance = factoryInstance;
          locker.ExitWriteLock();
        }
        return returnedInstance;
      }
    }
    
    internal nint instance = IntPtr.Zero;
    
    internal ExportShape(nint native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    ~ExportShape()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.ExportShape_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
  
  /// <summary>
  /// Has no export methods of its own in this class. Instances come only from the factory's
  /// TryGetOpenedWriter.
  /// </summary>
  public class ExportXYHT
  {
    public class ExportXYHTFactory : DjineeFactory<ExportXYHT>
    {
      /// <summary>
      /// Returns null when Djinee yields a zero handle, so callers must check the result before
      /// use. file must be non-null.
      /// </summary>
      public ExportXYHT TryGetOpenedWriter(Location file)
      {
        nint argfile = file.instance;
        nint refVal = Djinee.ExportXYHT_Factory_TryGetOpenedWriter_Location(argfile);
        ExportXYHT retVal = null;
        if (IntPtr.Zero != refVal)
        {
          bool found = false;
          retVal = ExportXYHT.Factory.Get(out found, refVal);
          if (found)
          {
            Djinee.ExportXYHT_Release(refVal);
          }
        }
        GC.KeepAlive(file);
        return retVal;
      }
      
      internal override ExportXYHT CreateManaged(nint native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ExportXYHT(native);
      }
      
      public ExportXYHTFactory()
      {
      }
    }
    
    private static ExportXYHTFactory factoryInstance = null;
    
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    public static ExportXYHTFactory Factory
    {
      get
      {
        ExportXYHTFactory returnedInstance = factoryInstance;
        if (returnedInstance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ExportXYHTFactory();
          }
          returnedInstance = factoryInstance;
          locker.ExitWriteLock();
        }
        return returnedInstance;
      }
    }
    
    internal nint instance = IntPtr.Zero;
    
    internal ExportXYHT(nint native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// Releasing the handle here is the only cleanup path this wrapper has.
    /// </summary>
    ~ExportXYHT()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.ExportXYHT_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
  
  /// <summary>
  /// Exporter configured at creation with creator, application, version and origin; TryExport then
  /// writes to a file location.
  /// </summary>
  public class ExportBewuchsXML
  {
    /// <summary>
    /// file must be non-null. The result is Djinee's bool, passed through unchanged.
    /// </summary>
    public bool TryExport(Location file)
    {
      nint argfile = file.instance;
      bool retVal_ = Djinee.ExportBewuchsXML_TryExport_Location(instance, argfile);
      GC.KeepAlive(this);
      GC.KeepAlive(file);
      return retVal_;
    }
    
    public class ExportBewuchsXMLFactory : DjineeFactory<ExportBewuchsXML>
    {
      /// <summary>
      /// All four arguments must be non-null, since each instance is read without a check. origin
      /// is a PointD2 wrapper passed by its handle and kept alive with the strings.
      /// </summary>
      public ExportBewuchsXML Get(UString creatorName, UString application, UString applicationVersion, PointD2 origin)
      {
        nint argcreatorName = creatorName.instance;
        nint argapplication = application.instance;
        nint argapplicationVersion = applicationVersion.instance;
        nint argorigin = origin.instance;
        nint refVal = Djinee.ExportBewuchsXML_Factory_Get_UString_UString_UString_PointD2(argcreatorName, argapplication, argapplicationVersion, argorigin);
        ExportBewuchsXML retVal = null;
        if (IntPtr.Zero != refVal)
        {
          bool found = false;
          retVal = ExportBewuchsXML.Factory.Get(out found, refVal);
          if (found)
          {
            Djinee.ExportBewuchsXML_Release(refVal);
          }
        }
        GC.KeepAlive(creatorName);
        GC.KeepAlive(application);
        GC.KeepAlive(applicationVersion);
        GC.KeepAlive(origin);
        return retVal;
      }
      
      internal override ExportBewuchsXML CreateManaged(nint native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ExportBewuchsXML(native);
      }
      
      public ExportBewuchsXMLFactory()
      {
      }
    }
    
    private static ExportBewuchsXMLFactory factoryInstance = null;
    
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    public static ExportBewuchsXMLFactory Factory
    {
      get
      {
        ExportBewuchsXMLFactory returnedInstance = factoryInstance;
        if (returnedInstance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ExportBewuchsXMLFactory();
          }
          returnedInstance = factoryInstance;
          locker.ExitWriteLock();
        }
        return returnedInstance;
      }
    }
    
    internal nint instance = IntPtr.Zero;
    
    internal ExportBewuchsXML(nint native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    ~ExportBewuchsXML()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.ExportBewuchsXML_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
  
  /// <summary>
  /// Exporter created without arguments, used the same way as ExportShape.
  /// </summary>
  public class ExportOBJ
  {
    /// <summary>
    /// file must be non-null. This wrapper and the file are kept alive across the call.
    /// </summary>
    public bool TryExport(Location file)
    {
      nint argfile = file.instance;
      bool retVal_ = Djinee.ExportOBJ_TryExport_Location(instance, argfile);
      GC.KeepAlive(this);
      GC.KeepAlive(file);
      return retVal_;
    }
    
    public class ExportOBJFactory : DjineeFactory<ExportOBJ>
    {
      /// <summary>
      /// Same as ExportShape's Get: no arguments, null for a zero handle, and an existing wrapper
      /// reused with the surplus reference released.
      /// </summary>
      public ExportOBJ Get()
      {
        nint refVal = Djinee.ExportOBJ_Factory_Get();
        ExportOBJ retVal = null;
        if (IntPtr.Zero != refVal)
        {
          bool found = false;
          retVal = ExportOBJ.Factory.Get(out found, refVal);
          if (found)
          {
            Djinee.ExportOBJ_Release(refVal);
          }
        }
        return retVal;
      }
      
      internal override ExportOBJ CreateManaged(nint native)
      {
        ILog.Assert(IntPtr.Zero != native);
        return new ExportOBJ(native);
      }
      
      public ExportOBJFactory()
      {
      }
    }
    
    private static ExportOBJFactory factoryInstance = null;
    
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    public static ExportOBJFactory Factory
    {
      get
      {
        ExportOBJFactory returnedInstance = factoryInstance;
        if (returnedInstance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new ExportOBJFactory();
          }
          returnedInstance = factoryInstance;
          locker.ExitWriteLock();
        }
        return returnedInstance;
      }
    }
    
    internal nint instance = IntPtr.Zero;
    
    internal ExportOBJ(nint native)
    {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
    }
    
    /// <summary>
    /// Releases the exporter's handle once; the zero check guards against a second release.
    /// </summary>
    ~ExportOBJ()
    {
      if (IntPtr.Zero != instance)
      {
        Djinee.ExportOBJ_Release(instance);
        instance = IntPtr.Zero;
      }
    }
  }
}
