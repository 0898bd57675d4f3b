/*
 * Wraps native pylon objects (foot, pole section, top hamper, top and traverse types) in managed
 * classes that each hold one native handle in the internal instance field. Every public method
 * passes that handle, plus the handles of any wrapper arguments, to a matching static call on
 * Djinee and turns the returned pointer back into a wrapper or null. Plain results such as
 * ObjectID and Geometry3D are wrapped with new on every call, while the IsType/AsType conversions
 * and child lookups go through a per-class factory that may hand back an already cached wrapper.
 * Each wrapper's finalizer releases its handle, and a lazily created static factory builds
 * wrappers from handles through CreateManaged.
 */
using System;
using System.Runtime.InteropServices; 
using System.Threading;

namespace BradaTo.SDK
{
    // --- BEGIN CLASS PylonFoot
  
    public class PylonFoot
    {
      // return to type object
      public Geometry3D GetGeometry( )
      {
        // A zero handle from the native side means no geometry and yields null; otherwise a new
        // Geometry3D is built directly, not through a factory, so two calls return two distinct
        // wrapper objects.
        System.IntPtr self = Djinee.PylonFoot_GetGeometry(this.instance);
         Geometry3D retval = (System.IntPtr.Zero != self) ? new Geometry3D(self) : null;
    
      // Keeps this wrapper reachable until the native call has returned, so the finalizer cannot
      // release instance while native code is still using it.
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type int
      public PylonType GetPylonType( )
      {
        // The native int is cast straight to PylonType with no range check, so a number with no
        // named enum member is returned as that bare number rather than throwing.
        int csResult = Djinee.PylonFoot_GetPylonType(this.instance);
         PylonType retval = (PylonType)csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public ObjectID GetObjectID( )
      {
        // Same pattern as GetGeometry: a zero handle gives null, and any other handle gets a new
        // ObjectID wrapper on every call.
        System.IntPtr self = Djinee.PylonFoot_GetObjectID(this.instance);
         ObjectID retval = (System.IntPtr.Zero != self) ? new ObjectID(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public Guid GetGuid( )
      {
        // Guid here is built from a native pointer and can be null, so it is a wrapper type
        // resolved in this namespace rather than the System.Guid struct.
        System.IntPtr self = Djinee.PylonFoot_GetGuid(this.instance);
         Guid retval = (System.IntPtr.Zero != self) ? new Guid(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // void return value type
      public void AddToXYHTExport(
      ExportXYHT exporter)
      {
      // A null exporter is turned into IntPtr.Zero and forwarded; no argument check or exception
      // happens on the managed side.
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonFoot_AddToXYHTExport_ExportXYHT(this.instance, 
      csValexporter);
      System.GC.KeepAlive(this);
      // The exporter is kept alive as well, so its own finalizer cannot release its handle during
      // the export call; when it is null there is no wrapper to keep.
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToBewuchsXMLExport(
      ExportBewuchsXML exporter)
      {
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonFoot_AddToBewuchsXMLExport_ExportBewuchsXML(this.instance, 
      csValexporter);
      System.GC.KeepAlive(this);
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToOBJExport(
      ExportOBJ exporter, 
      bool absolut)
      {
      // The absolut flag is forwarded unchanged alongside the exporter handle; the OBJ, XYZ and
      // Shape exports below share this shape.
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonFoot_AddToOBJExport_ExportOBJ_bool(this.instance, 
      csValexporter, 
      absolut);
      System.GC.KeepAlive(this);
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToXYZExport(
      ExportXYZ exporter, 
      bool absolut)
      {
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonFoot_AddToXYZExport_ExportXYZ_bool(this.instance, 
      csValexporter, 
      absolut);
      System.GC.KeepAlive(this);
      // Same two KeepAlive calls as the other exports: this wrapper first, then the exporter only
      // when one was given.
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToShapeExport(
      ExportShape exporter, 
      bool absolut)
      {
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonFoot_AddToShapeExport_ExportShape_bool(this.instance, 
      csValexporter, 
      absolut);
      System.GC.KeepAlive(this);
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // return to type boolean
      public bool IsType_CompProperties( )
      {
        // Returns the native answer as is; call this before AsType_CompProperties to learn whether
        // the conversion will give a wrapper or null.
        bool csResult = Djinee.PylonFoot_IsType_CompProperties(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompProperties AsType_CompProperties( )
      {
        // Asks the native side for the same object viewed as CompProperties; a zero handle means
        // the conversion does not apply and the method returns null.
        System.IntPtr self = Djinee.PylonFoot_AsType_CompProperties(this.instance);
         CompProperties retval;
         bool cached = false;
        // Factory.Get reports through cached whether it returned a wrapper it already held for
        // this handle instead of creating a new one via CreateManaged.
        retval = (System.IntPtr.Zero != self) ? CompProperties.Factory.Get(out cached, self) : null;
        // On a cached hit the returned wrapper already owns a handle, so the handle from this call
        // is released here; on a miss the new wrapper takes it over and its finalizer releases it
        // later.
        if (cached) {
          Djinee.CompProperties_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_DomainObject( )
      {
        bool csResult = Djinee.PylonFoot_IsType_DomainObject(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public DomainObject AsType_DomainObject( )
      {
        System.IntPtr self = Djinee.PylonFoot_AsType_DomainObject(this.instance);
         DomainObject retval;
         bool cached = false;
        // Same cached-or-new logic as AsType_CompProperties, using the DomainObject factory and
        // DomainObject_Release.
        retval = (System.IntPtr.Zero != self) ? DomainObject.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.DomainObject_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_CompExport( )
      {
        bool csResult = Djinee.PylonFoot_IsType_CompExport(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompExport AsType_CompExport( )
      {
        System.IntPtr self = Djinee.PylonFoot_AsType_CompExport(this.instance);
         CompExport retval;
         bool cached = false;
        // Conversion to CompExport follows the same steps: zero handle gives null, cached hit
        // releases the extra handle.
        retval = (System.IntPtr.Zero != self) ? CompExport.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.CompExport_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_SimplePylonBase( )
      {
        bool csResult = Djinee.PylonFoot_IsType_SimplePylonBase(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public SimplePylonBase AsType_SimplePylonBase( )
      {
        System.IntPtr self = Djinee.PylonFoot_AsType_SimplePylonBase(this.instance);
         SimplePylonBase retval;
         bool cached = false;
        // Conversion to SimplePylonBase; the release on a cached hit keeps exactly one live handle
        // per returned wrapper.
        retval = (System.IntPtr.Zero != self) ? SimplePylonBase.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.SimplePylonBase_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_SimplePylonBaseGeneric( )
      {
        bool csResult = Djinee.PylonFoot_IsType_SimplePylonBaseGeneric(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric( )
      {
        System.IntPtr self = Djinee.PylonFoot_AsType_SimplePylonBaseGeneric(this.instance);
         SimplePylonBaseGeneric retval;
         bool cached = false;
        // Conversion to SimplePylonBaseGeneric, with the same release rule on a cached hit.
        retval = (System.IntPtr.Zero != self) ? SimplePylonBaseGeneric.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.SimplePylonBaseGeneric_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
     	// reference to native
     	internal System.IntPtr instance = System.IntPtr.Zero;

      /// <summary>
      /// Only the nested factory and code in this assembly create wrappers; the handle passed in is
      /// owned from here on.
      /// </summary>
      internal PylonFoot(System.IntPtr native)
      {
        // A zero handle is a broken precondition; the finalizer's zero check would otherwise make
        // such a wrapper silently do nothing.
        ILog.Assert(System.IntPtr.Zero != native);
        this.instance = native;
      }

      /// <summary>
      /// Runs on the finalizer thread once the wrapper is unreachable; this is the only place the
      /// wrapper's own handle is released.
      /// </summary>
      ~PylonFoot()
      {
        if (System.IntPtr.Zero != this.instance) {
          Djinee.PylonFoot_Release(this.instance);
          // Clearing the field makes a repeated run of this block skip the release, so the handle
          // is never released twice.
          this.instance = System.IntPtr.Zero;
        }
      }

      /// <summary>
      /// Shared by all PylonFoot wrappers; stays null until Factory is first read.
      /// </summary>
      private static PylonFootFactory factoryInstance = null;
      /// <summary>
      /// Only the write lock of this ReaderWriterLockSlim is ever taken, so it acts as a plain
      /// mutual-exclusion lock around factory creation.
      /// </summary>
      private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
      public static PylonFootFactory Factory
      {
        get
        {
          // Reading the field once into a local lets the common path, where the factory already
          // exists, return without taking the lock.
          var instance = factoryInstance;
          if (instance == null) {
            locker.EnterWriteLock();
            // Checked again under the lock because another thread may have created the factory
            // between the unlocked read and entering the lock; this keeps a single factory
            // instance.
            if (factoryInstance == null) {
              factoryInstance = new PylonFootFactory();
            }
            instance = factoryInstance;
            locker.ExitWriteLock();
          }
          return instance;
        }
      }

      /// <summary>
      /// Supplies DjineeFactory with the one step it needs from this class: turning a non-zero
      /// handle into a new PylonFoot.
      /// </summary>
      public class PylonFootFactory : DjineeFactory<PylonFoot>
      {
        internal override PylonFoot CreateManaged(System.IntPtr native)
        {
          ILog.Assert(System.IntPtr.Zero != native);
          return new PylonFoot(native);
        }
      }
    }
  
    // --- BEGIN CLASS PylonPoleSection
  
    public class PylonPoleSection
    {
      // return to type boolean
      public bool IsOnlySection( )
      {
        // Returns the native boolean unchanged; nothing is computed on the managed side.
        bool csResult = Djinee.PylonPoleSection_IsOnlySection(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public Geometry3D GetGeometry( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_GetGeometry(this.instance);
         // A new Geometry3D wrapper is built for every non-zero handle, and zero gives null.
         Geometry3D retval = (System.IntPtr.Zero != self) ? new Geometry3D(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type int
      public PylonType GetPylonType( )
      {
        int csResult = Djinee.PylonPoleSection_GetPylonType(this.instance);
         // Unchecked cast from the native int, as in PylonFoot.GetPylonType.
         PylonType retval = (PylonType)csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public ObjectID GetObjectID( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_GetObjectID(this.instance);
         ObjectID retval = (System.IntPtr.Zero != self) ? new ObjectID(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public Guid GetGuid( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_GetGuid(this.instance);
         Guid retval = (System.IntPtr.Zero != self) ? new Guid(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // void return value type
      public void AddToXYHTExport(
      ExportXYHT exporter)
      {
      // A null exporter is passed on as IntPtr.Zero without a managed-side check.
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonPoleSection_AddToXYHTExport_ExportXYHT(this.instance, 
      csValexporter);
      System.GC.KeepAlive(this);
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToBewuchsXMLExport(
      ExportBewuchsXML exporter)
      {
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonPoleSection_AddToBewuchsXMLExport_ExportBewuchsXML(this.instance, 
      csValexporter);
      System.GC.KeepAlive(this);
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToOBJExport(
      ExportOBJ exporter, 
      bool absolut)
      {
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        // The absolut flag goes to the native OBJ export as given.
        Djinee.PylonPoleSection_AddToOBJExport_ExportOBJ_bool(this.instance, 
      csValexporter, 
      absolut);
      System.GC.KeepAlive(this);
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToXYZExport(
      ExportXYZ exporter, 
      bool absolut)
      {
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonPoleSection_AddToXYZExport_ExportXYZ_bool(this.instance, 
      csValexporter, 
      absolut);
      System.GC.KeepAlive(this);
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // void return value type
      public void AddToShapeExport(
      ExportShape exporter, 
      bool absolut)
      {
      System.IntPtr csValexporter = exporter!=null ? exporter.instance : System.IntPtr.Zero;
    
        Djinee.PylonPoleSection_AddToShapeExport_ExportShape_bool(this.instance, 
      csValexporter, 
      absolut);
      System.GC.KeepAlive(this);
      // The exporter is kept alive only when non-null, matching the handle that was actually
      // passed.
      if( exporter != null) {System.GC.KeepAlive(exporter);}
      }
    
      // return to type boolean
      public bool IsType_CompProperties( )
      {
        bool csResult = Djinee.PylonPoleSection_IsType_CompProperties(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompProperties AsType_CompProperties( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_AsType_CompProperties(this.instance);
         CompProperties retval;
         bool cached = false;
        // Factory lookup for the converted handle; cached tells whether an existing wrapper came
        // back.
        retval = (System.IntPtr.Zero != self) ? CompProperties.Factory.Get(out cached, self) : null;
        if (cached) {
          // Releases the extra handle only on a cached hit, so a wrapper never holds more than the
          // one handle it was created with.
          Djinee.CompProperties_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_DomainObject( )
      {
        bool csResult = Djinee.PylonPoleSection_IsType_DomainObject(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public DomainObject AsType_DomainObject( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_AsType_DomainObject(this.instance);
         DomainObject retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? DomainObject.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.DomainObject_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_CompExport( )
      {
        bool csResult = Djinee.PylonPoleSection_IsType_CompExport(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompExport AsType_CompExport( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_AsType_CompExport(this.instance);
         CompExport retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? CompExport.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.CompExport_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_SimplePylonBase( )
      {
        bool csResult = Djinee.PylonPoleSection_IsType_SimplePylonBase(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public SimplePylonBase AsType_SimplePylonBase( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_AsType_SimplePylonBase(this.instance);
         SimplePylonBase retval;
         bool cached = false;
        // Same conversion steps for SimplePylonBase as in PylonFoot.
        retval = (System.IntPtr.Zero != self) ? SimplePylonBase.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.SimplePylonBase_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_SimplePylonBaseGeneric( )
      {
        bool csResult = Djinee.PylonPoleSection_IsType_SimplePylonBaseGeneric(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public SimplePylonBaseGeneric AsType_SimplePylonBaseGeneric( )
      {
        System.IntPtr self = Djinee.PylonPoleSection_AsType_SimplePylonBaseGeneric(this.instance);
         SimplePylonBaseGeneric retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? SimplePylonBaseGeneric.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.SimplePylonBaseGeneric_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
     	// reference to native
     	internal System.IntPtr instance = System.IntPtr.Zero;

      /// <summary>
      /// Takes ownership of a non-zero native handle; the finalizer below is its only release
      /// point.
      /// </summary>
      internal PylonPoleSection(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        this.instance = native;
      }

      ~PylonPoleSection()
      {
        // The zero check guards the release, and the field is cleared right after it.
        if (System.IntPtr.Zero != this.instance) {
          Djinee.PylonPoleSection_Release(this.instance);
          this.instance = System.IntPtr.Zero;
        }
      }

      /// <summary>
      /// Lazily created, shared PylonPoleSection factory.
      /// </summary>
      private static PylonPoleSectionFactory factoryInstance = null;
      private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
      public static PylonPoleSectionFactory Factory
      {
        get
        {
          // Unlocked fast path; the lock is entered only while no factory exists yet.
          var instance = factoryInstance;
          if (instance == null) {
            locker.EnterWriteLock();
            // Re-checked under the lock so two threads racing on first use still end with one
            // factory.
            if (factoryInstance == null) {
              factoryInstance = new PylonPoleSectionFactory();
            }
            instance = factoryInstance;
            locker.ExitWriteLock();
          }
          return instance;
        }
      }

      public class PylonPoleSectionFactory : DjineeFactory<PylonPoleSection>
      {
        /// <summary>
        /// Builds the wrapper the factory returns when it has no cached one for the handle.
        /// </summary>
        internal override PylonPoleSection CreateManaged(System.IntPtr native)
        {
          ILog.Assert(System.IntPtr.Zero != native);
          return new PylonPoleSection(native);
        }
      }
    }
  
    // --- BEGIN CLASS PylonTopHamper
  
    public class PylonTopHamper
    {
      // return to type int
      public int GetNumTraverses( )
      {
        // Gives the number of traverses the native side currently holds; it can change after
        // CreateTraverse or RemoveTraverse.
        int csResult = Djinee.PylonTopHamper_GetNumTraverses(this.instance);
         int retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public PylonTraverseGeneric GetTraverseAt(
      int i)
      {
      // The cast is from int to int and changes nothing; the index is forwarded with no bounds
      // check here.
      int csValI = (int)i;;
    
      System.IntPtr self = Djinee.PylonTopHamper_GetTraverseAt_IndexT(this.instance, 
      csValI);
         PylonTraverseGeneric retval;
         bool cached = false;
        // A zero handle gives null rather than an exception; otherwise the traverse comes from the
        // factory, possibly as an already cached wrapper.
        retval = (System.IntPtr.Zero != self) ? PylonTraverseGeneric.Factory.Get(out cached, self) : null;
        if (cached) {
          // On a cached hit the handle from this call is surplus and is released at once.
          Djinee.PylonTraverseGeneric_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // void return value type
      public void CreateTraverse(
        )
      {
        // Returns nothing, so a caller who needs the new traverse must look it up again through
        // GetNumTraverses and GetTraverseAt.
        Djinee.PylonTopHamper_CreateTraverse(this.instance );
      System.GC.KeepAlive(this);
      }
    
      // void return value type
      public void RemoveTraverse(
      PylonTraverseGeneric t)
      {
      // A null traverse is sent as IntPtr.Zero; the call is forwarded without a managed-side
      // check.
      System.IntPtr csValt = t!=null ? t.instance : System.IntPtr.Zero;
    
        Djinee.PylonTopHamper_RemoveTraverse_PylonTraverseGeneric(this.instance, 
      csValt);
      System.GC.KeepAlive(this);
      // Keeps the traverse wrapper alive until the native removal has returned, so its finalizer
      // cannot release the handle in the middle of the call.
      if( t != null) {System.GC.KeepAlive(t);}
      }
    
      // return to type object
      public ObjectID GetObjectID( )
      {
        System.IntPtr self = Djinee.PylonTopHamper_GetObjectID(this.instance);
         ObjectID retval = (System.IntPtr.Zero != self) ? new ObjectID(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public Guid GetGuid( )
      {
        System.IntPtr self = Djinee.PylonTopHamper_GetGuid(this.instance);
         Guid retval = (System.IntPtr.Zero != self) ? new Guid(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_CompProperties( )
      {
        bool csResult = Djinee.PylonTopHamper_IsType_CompProperties(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompProperties AsType_CompProperties( )
      {
        System.IntPtr self = Djinee.PylonTopHamper_AsType_CompProperties(this.instance);
         CompProperties retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? CompProperties.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.CompProperties_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_DomainObject( )
      {
        bool csResult = Djinee.PylonTopHamper_IsType_DomainObject(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public DomainObject AsType_DomainObject( )
      {
        System.IntPtr self = Djinee.PylonTopHamper_AsType_DomainObject(this.instance);
         DomainObject retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? DomainObject.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.DomainObject_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
     	// reference to native
     	internal System.IntPtr instance = System.IntPtr.Zero;

      /// <summary>
      /// Wraps a non-zero handle; ownership passes to this wrapper.
      /// </summary>
      internal PylonTopHamper(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        this.instance = native;
      }

      ~PylonTopHamper()
      {
        // Releases the handle once and clears the field so the release is not repeated.
        if (System.IntPtr.Zero != this.instance) {
          Djinee.PylonTopHamper_Release(this.instance);
          this.instance = System.IntPtr.Zero;
        }
      }

      private static PylonTopHamperFactory factoryInstance = null;
      private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
      public static PylonTopHamperFactory Factory
      {
        get
        {
          // Double-checked creation of the shared PylonTopHamper factory, as in PylonFoot.
          var instance = factoryInstance;
          if (instance == null) {
            locker.EnterWriteLock();
            if (factoryInstance == null) {
              factoryInstance = new PylonTopHamperFactory();
            }
            instance = factoryInstance;
            locker.ExitWriteLock();
          }
          return instance;
        }
      }

      public class PylonTopHamperFactory : DjineeFactory<PylonTopHamper>
      {
        /// <summary>
        /// Called by the factory for a handle it has no cached wrapper for.
        /// </summary>
        internal override PylonTopHamper CreateManaged(System.IntPtr native)
        {
          ILog.Assert(System.IntPtr.Zero != native);
          return new PylonTopHamper(native);
        }
      }
    }
  
    // --- BEGIN CLASS PylonTop
  
    public class PylonTop
    {
      // return to type object
      public ObjectID GetObjectID( )
      {
        // Each call with a non-zero handle gives a fresh ObjectID wrapper, not a cached one.
        System.IntPtr self = Djinee.PylonTop_GetObjectID(this.instance);
         ObjectID retval = (System.IntPtr.Zero != self) ? new ObjectID(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public Guid GetGuid( )
      {
        System.IntPtr self = Djinee.PylonTop_GetGuid(this.instance);
         // Zero handle gives null; otherwise a new Guid wrapper is built.
         Guid retval = (System.IntPtr.Zero != self) ? new Guid(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_CompProperties( )
      {
        bool csResult = Djinee.PylonTop_IsType_CompProperties(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompProperties AsType_CompProperties( )
      {
        System.IntPtr self = Djinee.PylonTop_AsType_CompProperties(this.instance);
         CompProperties retval;
         bool cached = false;
        // A cached hit returns the existing CompProperties wrapper and releases the handle
        // obtained here.
        retval = (System.IntPtr.Zero != self) ? CompProperties.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.CompProperties_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_DomainObject( )
      {
        bool csResult = Djinee.PylonTop_IsType_DomainObject(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public DomainObject AsType_DomainObject( )
      {
        System.IntPtr self = Djinee.PylonTop_AsType_DomainObject(this.instance);
         DomainObject retval;
         bool cached = false;
        // Same for DomainObject: zero gives null, and a cached hit releases the surplus handle.
        retval = (System.IntPtr.Zero != self) ? DomainObject.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.DomainObject_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
     	// reference to native
     	internal System.IntPtr instance = System.IntPtr.Zero;

      /// <summary>
      /// Constructor for a non-zero handle only; checked by the assert below.
      /// </summary>
      internal PylonTop(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        this.instance = native;
      }

      ~PylonTop()
      {
        // The finalizer releases PylonTop's handle at most once, clearing the field afterwards.
        if (System.IntPtr.Zero != this.instance) {
          Djinee.PylonTop_Release(this.instance);
          this.instance = System.IntPtr.Zero;
        }
      }

      private static PylonTopFactory factoryInstance = null;
      private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
      public static PylonTopFactory Factory
      {
        get
        {
          var instance = factoryInstance;
          // The lock is taken only on first use, while the factory is still null.
          if (instance == null) {
            locker.EnterWriteLock();
            if (factoryInstance == null) {
              factoryInstance = new PylonTopFactory();
            }
            instance = factoryInstance;
            locker.ExitWriteLock();
          }
          return instance;
        }
      }

      public class PylonTopFactory : DjineeFactory<PylonTop>
      {
        /// <summary>
        /// Creates the PylonTop wrapper for a handle the factory has not cached.
        /// </summary>
        internal override PylonTop CreateManaged(System.IntPtr native)
        {
          ILog.Assert(System.IntPtr.Zero != native);
          return new PylonTop(native);
        }
      }
    }
  
    // --- BEGIN CLASS PylonTraverse
  
    public class PylonTraverse
    {
      // return to type object
      public ObjectID GetObjectID( )
      {
        System.IntPtr self = Djinee.PylonTraverse_GetObjectID(this.instance);
         ObjectID retval = (System.IntPtr.Zero != self) ? new ObjectID(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public Guid GetGuid( )
      {
        System.IntPtr self = Djinee.PylonTraverse_GetGuid(this.instance);
         Guid retval = (System.IntPtr.Zero != self) ? new Guid(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_CompProperties( )
      {
        bool csResult = Djinee.PylonTraverse_IsType_CompProperties(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompProperties AsType_CompProperties( )
      {
        System.IntPtr self = Djinee.PylonTraverse_AsType_CompProperties(this.instance);
         CompProperties retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? CompProperties.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.CompProperties_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_DomainObject( )
      {
        bool csResult = Djinee.PylonTraverse_IsType_DomainObject(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public DomainObject AsType_DomainObject( )
      {
        System.IntPtr self = Djinee.PylonTraverse_AsType_DomainObject(this.instance);
         DomainObject retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? DomainObject.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.DomainObject_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_PylonTraverse( )
      {
        // Native check of whether this object can be viewed as a PylonTraverse; the answer is
        // returned unchanged.
        bool csResult = Djinee.PylonTraverse_IsType_PylonTraverse(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public PylonTraverse AsType_PylonTraverse( )
      {
        System.IntPtr self = Djinee.PylonTraverse_AsType_PylonTraverse(this.instance);
         PylonTraverse retval;
         bool cached = false;
        // Even conversion to its own type goes through the factory, so the result may be the
        // wrapper the factory already holds for that handle.
        retval = (System.IntPtr.Zero != self) ? PylonTraverse.Factory.Get(out cached, self) : null;
        if (cached) {
          // The surplus handle from the conversion is released only on a cached hit.
          Djinee.PylonTraverse_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_PylonTraverseGeneric( )
      {
        bool csResult = Djinee.PylonTraverse_IsType_PylonTraverseGeneric(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public PylonTraverseGeneric AsType_PylonTraverseGeneric( )
      {
        System.IntPtr self = Djinee.PylonTraverse_AsType_PylonTraverseGeneric(this.instance);
         PylonTraverseGeneric retval;
         bool cached = false;
        // Conversion to PylonTraverseGeneric; zero handle gives null.
        retval = (System.IntPtr.Zero != self) ? PylonTraverseGeneric.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.PylonTraverseGeneric_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
     	// reference to native
     	internal System.IntPtr instance = System.IntPtr.Zero;

      /// <summary>
      /// Takes ownership of a non-zero PylonTraverse handle.
      /// </summary>
      internal PylonTraverse(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        this.instance = native;
      }

      ~PylonTraverse()
      {
        // Guarded, single release of the handle on finalization.
        if (System.IntPtr.Zero != this.instance) {
          Djinee.PylonTraverse_Release(this.instance);
          this.instance = System.IntPtr.Zero;
        }
      }

      private static PylonTraverseFactory factoryInstance = null;
      private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
      public static PylonTraverseFactory Factory
      {
        get
        {
          // Double-checked creation of the shared PylonTraverse factory.
          var instance = factoryInstance;
          if (instance == null) {
            locker.EnterWriteLock();
            if (factoryInstance == null) {
              factoryInstance = new PylonTraverseFactory();
            }
            instance = factoryInstance;
            locker.ExitWriteLock();
          }
          return instance;
        }
      }

      public class PylonTraverseFactory : DjineeFactory<PylonTraverse>
      {
        /// <summary>
        /// Factory hook that builds a new PylonTraverse for an uncached handle.
        /// </summary>
        internal override PylonTraverse CreateManaged(System.IntPtr native)
        {
          ILog.Assert(System.IntPtr.Zero != native);
          return new PylonTraverse(native);
        }
      }
    }
  
    // --- BEGIN CLASS PylonTraverseGeneric
  
    public class PylonTraverseGeneric
    {
      // return to type int
      public int GetNumPoints( )
      {
        // The current point count on the native side; CreatePoint and RemovePoint can change it.
        int csResult = Djinee.PylonTraverseGeneric_GetNumPoints(this.instance);
         int retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public PylonTraversePoint GetPointAt(
      int i)
      {
      // Redundant int-to-int cast; the index reaches the native call without a managed bounds
      // check.
      int csVali = (int)i;;
    
      System.IntPtr self = Djinee.PylonTraverseGeneric_GetPointAt_IndexT(this.instance, 
      csVali);
         PylonTraversePoint retval;
         bool cached = false;
        // The point wrapper comes from the factory, so repeated lookups of the same native point
        // can return the same cached object.
        retval = (System.IntPtr.Zero != self) ? PylonTraversePoint.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.PylonTraversePoint_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public PylonTraversePoint CreatePoint(
      UString name, 
      double distance)
      {
      // name is dereferenced without a null check, so a null name throws NullReferenceException
      // here, before any native call is made.
      System.IntPtr csValname = name.instance;;
      // The distance is passed on as a plain double; no range check is done here.
      double csValdistance = (double)distance;;
    
      System.IntPtr self = Djinee.PylonTraverseGeneric_CreatePoint_UString_Float64(this.instance, 
      csValname, 
      csValdistance);
         PylonTraversePoint retval;
         bool cached = false;
        // The new point's handle goes through the factory; null when the native side returns zero.
        retval = (System.IntPtr.Zero != self) ? PylonTraversePoint.Factory.Get(out cached, self) : null;
        if (cached) {
          // A cached hit means the factory already had a wrapper for this handle, so the handle
          // from this call is released.
          Djinee.PylonTraversePoint_Release(self);
        }
    
      System.GC.KeepAlive(this);
      // name is kept alive with no null check because it was already dereferenced above, so by
      // this point it cannot be null.
      System.GC.KeepAlive(name);
      return retval;
      }
    
      // void return value type
      public void RemovePoint(
      PylonTraversePoint p)
      {
      // A null point is forwarded as IntPtr.Zero.
      System.IntPtr csValp = p!=null ? p.instance : System.IntPtr.Zero;
    
        Djinee.PylonTraverseGeneric_RemovePoint_PylonTraversePoint(this.instance, 
      csValp);
      System.GC.KeepAlive(this);
      // Keeps the point wrapper reachable through the native removal call.
      if( p != null) {System.GC.KeepAlive(p);}
      }
    
      // return to type object
      public ObjectID GetObjectID( )
      {
        System.IntPtr self = Djinee.PylonTraverseGeneric_GetObjectID(this.instance);
         ObjectID retval = (System.IntPtr.Zero != self) ? new ObjectID(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public Guid GetGuid( )
      {
        System.IntPtr self = Djinee.PylonTraverseGeneric_GetGuid(this.instance);
         Guid retval = (System.IntPtr.Zero != self) ? new Guid(self) : null;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_CompProperties( )
      {
        bool csResult = Djinee.PylonTraverseGeneric_IsType_CompProperties(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public CompProperties AsType_CompProperties( )
      {
        System.IntPtr self = Djinee.PylonTraverseGeneric_AsType_CompProperties(this.instance);
         CompProperties retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? CompProperties.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.CompProperties_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_DomainObject( )
      {
        bool csResult = Djinee.PylonTraverseGeneric_IsType_DomainObject(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public DomainObject AsType_DomainObject( )
      {
        System.IntPtr self = Djinee.PylonTraverseGeneric_AsType_DomainObject(this.instance);
         DomainObject retval;
         bool cached = false;
        retval = (System.IntPtr.Zero != self) ? DomainObject.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.DomainObject_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type boolean
      public bool IsType_PylonTraverse( )
      {
        bool csResult = Djinee.PylonTraverseGeneric_IsType_PylonTraverse(this.instance);
         bool retval = csResult;
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
      // return to type object
      public PylonTraverse AsType_PylonTraverse( )
      {
        System.IntPtr self = Djinee.PylonTraverseGeneric_AsType_PylonTraverse(this.instance);
         PylonTraverse retval;
         bool cached = false;
        // Conversion to PylonTraverse through its factory, with the usual release of the surplus
        // handle on a cached hit.
        retval = (System.IntPtr.Zero != self) ? PylonTraverse.Factory.Get(out cached, self) : null;
        if (cached) {
          Djinee.PylonTraverse_Release(self);
        }
    
      System.GC.KeepAlive(this);
      return retval;
      }
    
     	// reference to native
     	internal System.IntPtr instance = System.IntPtr.Zero;

      /// <summary>
      /// Takes ownership of a non-zero PylonTraverseGeneric handle.
      /// </summary>
      internal PylonTraverseGeneric(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        this.instance = native;
      }

      ~PylonTraverseGeneric()
      {
        // Release happens at most once; the field is zeroed right after it.
        if (System.IntPtr.Zero != this.instance) {
          Djinee.PylonTraverseGeneric_Release(this.instance);
          this.instance = System.IntPtr.Zero;
        }
      }

      /// <summary>
      /// Lazily created, shared PylonTraverseGeneric factory.
      /// </summary>
      private static PylonTraverseGenericFactory factoryInstance = null;
      private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
      public static PylonTraverseGenericFactory Factory
      {
        get
        {
          var instance = factoryInstance;
          if (instance == null) {
            locker.EnterWriteLock();
            // Re-checked under the write lock so only one factory is ever stored.
            if (factoryInstance == null) {
              factoryInstance = new PylonTraverseGenericFactory();
            }
            instance = factoryInstance;
            locker.ExitWriteLock();
          }
          return instance;
        }
      }

      public class PylonTraverseGenericFactory : DjineeFactory<PylonTraverseGeneric>
      {
        /// <summary>
        /// Creates the PylonTraverseGeneric wrapper that GetTraverseAt and the AsType conversions
        /// receive when the factory has no cached one.
        /// </summary>
        internal override PylonTraverseGeneric CreateManaged(System.IntPtr native)
        {
          ILog.Assert(System.IntPtr.Zero != native);
          return new PylonTraverseGeneric(native);
        }
      }
    }
  
  }
