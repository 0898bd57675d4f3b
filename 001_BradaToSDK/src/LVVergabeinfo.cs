using System.Runtime.InteropServices; // For System.DllImport
using System;

namespace BradaTo.SDK
{
  /// <summary>
  /// Award data of the bill of quantities; plain integer properties go straight through, and string
  /// and date properties are wrapped as new objects on each get.
  /// </summary>
  public class LVVergabeinfo
  {
    /// <summary>
    /// The exchange phase comes back as a raw int; its range is not checked on this side.
    /// </summary>
    public int GetDatenaustauschphase()
    {
      int result = Djinee.LVVergabeinfo_GetDatenaustauschphase(instance);
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Datenaustauschphase.
    /// </summary>
    public void SetDatenaustauschphase(int value)
    {
      // The value is passed unchanged, so any range check can only happen on the native side.
      Djinee.LVVergabeinfo_SetDatenaustauschphase_Int32(instance, value);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Art is a raw int with no validation here.
    /// </summary>
    public int GetArt()
    {
      int result = Djinee.LVVergabeinfo_GetArt(instance);
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Art.
    /// </summary>
    public void SetArt(int value)
    {
      Djinee.LVVergabeinfo_SetArt_Int32(instance, value);
      System.GC.KeepAlive(this);
    }

    /// <returns> can be 'nullptr' </returns> 
    public UString GetWaehrung()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_GetWaehrung(instance);
      UString result = System.IntPtr.Zero != naResult ? new UString(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Waehrung.
    /// </summary>
    public void SetWaehrung(UString value)
    {
      // A null currency throws here before any native call is made.
      System.IntPtr _value = value.instance;
      Djinee.LVVergabeinfo_SetWaehrung_UString(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public UString GetWaehrungsbezeichnung()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_GetWaehrungsbezeichnung(instance);
      UString result = System.IntPtr.Zero != naResult ? new UString(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Waehrungsbezeichnung.
    /// </summary>
    public void SetWaehrungsbezeichnung(UString value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVVergabeinfo_SetWaehrungsbezeichnung_UString(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public CalendarTime GetErstelldatum()
    {
      // Dates come back as a new CalendarTime wrapper each time, or null when the date is not set.
      System.IntPtr naResult = Djinee.LVVergabeinfo_GetErstelldatum(instance);
      CalendarTime result = System.IntPtr.Zero != naResult ? new CalendarTime(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Erstelldatum.
    /// </summary>
    public void SetErstelldatum(CalendarTime value)
    {
      // A null date throws here, so an existing date cannot be cleared through this setter.
      System.IntPtr _value = value.instance;
      Djinee.LVVergabeinfo_SetErstelldatum_CalendarTime(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public CalendarTime GetAusfuehrungsbeginn()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_GetAusfuehrungsbeginn(instance);
      CalendarTime result = System.IntPtr.Zero != naResult ? new CalendarTime(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Ausfuehrungsbeginn.
    /// </summary>
    public void SetAusfuehrungsbeginn(CalendarTime value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVVergabeinfo_SetAusfuehrungsbeginn_CalendarTime(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public CalendarTime GetAusfuehrungsende()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_GetAusfuehrungsende(instance);
      CalendarTime result = System.IntPtr.Zero != naResult ? new CalendarTime(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Ausfuehrungsende.
    /// </summary>
    public void SetAusfuehrungsende(CalendarTime value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVVergabeinfo_SetAusfuehrungsende_CalendarTime(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public ObjectID GetObjectID()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_GetObjectID(instance);
      ObjectID result = System.IntPtr.Zero != naResult ? new ObjectID(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <returns> can be 'nullptr' </returns> 
    public Guid GetGuid()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_GetGuid(instance);
      Guid result = System.IntPtr.Zero != naResult ? new Guid(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// returns true if LVVergabeinfo can be passed as CompProperties
    public bool IsType_CompProperties()
    {
      bool result = Djinee.LVVergabeinfo_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_AsType_CompProperties(instance);
      CompProperties result;
      // Releases the extra native reference when the factory has taken its own, so the native
      // count ends one higher only for the wrapper that is kept.
      if (System.IntPtr.Zero != naResult){bool found = false; result = CompProperties.Factory.Get(out found, naResult); if (found) { Djinee.CompProperties_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// returns true if LVVergabeinfo can be passed as DomainObject
    public bool IsType_DomainObject()
    {
      bool result = Djinee.LVVergabeinfo_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public DomainObject AsType_DomainObject()
    {
      System.IntPtr naResult = Djinee.LVVergabeinfo_AsType_DomainObject(instance);
      DomainObject result;
      // Same reference balancing as above, for the DomainObject view of the same native object.
      if (System.IntPtr.Zero != naResult){bool found = false; result = DomainObject.Factory.Get(out found, naResult); if (found) { Djinee.DomainObject_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// static instance container for interop factory
    /// </summary>
    public static LVVergabeinfoFactory Factory
    {
      get
      {
        // The local copy makes the method return the same object it tested, even if another thread
        // writes the field meanwhile.
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new LVVergabeinfoFactory();
          }
          instance = factoryInstance;
          // The lock is left without try/finally, so an exception inside the locked part would
          // keep the write lock held.
          locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /// <summary>
    /// Factory interface for instances of type LVVergabeinfo.
    /// </summary>
    public class LVVergabeinfoFactory : DjineeFactory<LVVergabeinfo>
    {
      /// <returns> can be 'nullptr' </returns> 
      public LVVergabeinfo Get(Guid id, int datenaustauschphase, UString waehrung)
      {
        // id and waehrung must not be null; only the Guid and currency are passed besides the
        // phase.
        System.IntPtr _id = id.instance;
        System.IntPtr _waehrung = waehrung.instance;
        System.IntPtr naResult = Djinee.LVVergabeinfo_Factory_Get_Guid_Int32_UString(_id, datenaustauschphase, _waehrung);
        LVVergabeinfo result;
        // The factory either reuses the wrapper already known for this pointer or creates one;
        // when found is true the surplus reference is released.
        if (System.IntPtr.Zero != naResult){bool found = false; result = LVVergabeinfo.Factory.Get(out found, naResult); if (found) { Djinee.LVVergabeinfo_Release(naResult); }}
        else { result = null;}
        // Keeps both arguments alive until the native factory has read their pointers.
        System.GC.KeepAlive(id);
        System.GC.KeepAlive(waehrung);
        return result;
      }
      internal override LVVergabeinfo CreateManaged(System.IntPtr native)
      {
        ILog.Assert(System.IntPtr.Zero != native);
        return new LVVergabeinfo(native);
      }
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal LVVergabeinfo(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }
    ~LVVergabeinfo()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.LVVergabeinfo_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
    private static LVVergabeinfoFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
