using System.Runtime.InteropServices; // For System.DllImport
using System;

namespace BradaTo.SDK
{
  /// <summary>
  /// Managed wrapper that holds one reference to a native object and gives it back in the
  /// finalizer; every call passes the stored pointer, so the wrapper must stay reachable until the
  /// native call returns.
  /// </summary>
  public class LVProjektinfo
  {
    /// <returns> can be 'nullptr' </returns> 
    public UString GetBezeichnung()
    {
      // The returned string is wrapped directly with its constructor rather than through a
      // factory, so each call yields a new wrapper and null when the native side has no value.
      System.IntPtr naResult = Djinee.LVProjektinfo_GetBezeichnung(instance);
      UString result = System.IntPtr.Zero != naResult ? new UString(naResult) : null;
      // Without this, the finalizer could run during the native call once instance has been read,
      // releasing the object while it is still in use.
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Bezeichnung.
    /// </summary>
    public void SetBezeichnung(UString value)
    {
      // Reading value.instance throws NullReferenceException for a null argument, so this setter
      // cannot clear the property.
      System.IntPtr _value = value.instance;
      Djinee.LVProjektinfo_SetBezeichnung_UString(instance, _value);
      System.GC.KeepAlive(this);
      // Keeps the argument alive until the native setter has taken its pointer, so its finalizer
      // cannot release it first.
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public UString GetBeschreibung()
    {
      System.IntPtr naResult = Djinee.LVProjektinfo_GetBeschreibung(instance);
      UString result = System.IntPtr.Zero != naResult ? new UString(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties Beschreibung.
    /// </summary>
    public void SetBeschreibung(UString value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVProjektinfo_SetBeschreibung_UString(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public ObjectID GetObjectID()
    {
      System.IntPtr naResult = Djinee.LVProjektinfo_GetObjectID(instance);
      ObjectID result = System.IntPtr.Zero != naResult ? new ObjectID(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <returns> can be 'nullptr' </returns> 
    public Guid GetGuid()
    {
      System.IntPtr naResult = Djinee.LVProjektinfo_GetGuid(instance);
      Guid result = System.IntPtr.Zero != naResult ? new Guid(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// returns true if LVProjektinfo can be passed as CompProperties
    public bool IsType_CompProperties()
    {
      bool result = Djinee.LVProjektinfo_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public CompProperties AsType_CompProperties()
    {
      System.IntPtr naResult = Djinee.LVProjektinfo_AsType_CompProperties(instance);
      CompProperties result;
      // When the factory reports found, the manager already holds its own reference for this
      // pointer, so the extra reference handed back by the native call is released here to keep
      // the count balanced.
      if (System.IntPtr.Zero != naResult){bool found = false; result = CompProperties.Factory.Get(out found, naResult); if (found) { Djinee.CompProperties_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// returns true if LVProjektinfo can be passed as DomainObject
    public bool IsType_DomainObject()
    {
      bool result = Djinee.LVProjektinfo_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public DomainObject AsType_DomainObject()
    {
      System.IntPtr naResult = Djinee.LVProjektinfo_AsType_DomainObject(instance);
      DomainObject result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = DomainObject.Factory.Get(out found, naResult); if (found) { Djinee.DomainObject_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// static instance container for interop factory
    /// </summary>
    public static LVProjektinfoFactory Factory
    {
      get
      {
        // Double-checked creation: the fast path reads the field without the lock, and only the
        // first callers take the write lock, where the field is checked again so that one factory
        // is ever stored.
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new LVProjektinfoFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /// <summary>
    /// Factory interface for instances of type LVProjektinfo.
    /// </summary>
    public class LVProjektinfoFactory : DjineeFactory<LVProjektinfo>
    {
      /// <returns> can be 'nullptr' </returns> 
      public LVProjektinfo Get(Guid id, UString name)
      {
        System.IntPtr _id = id.instance;
        System.IntPtr _name = name.instance;
        System.IntPtr naResult = Djinee.LVProjektinfo_Factory_Get_Guid_UString(_id, _name);
        LVProjektinfo result;
        // The new native object goes through the shared factory, so an existing wrapper for the
        // same pointer can be returned instead of a second one.
        if (System.IntPtr.Zero != naResult){bool found = false; result = LVProjektinfo.Factory.Get(out found, naResult); if (found) { Djinee.LVProjektinfo_Release(naResult); }}
        else { result = null;}
        System.GC.KeepAlive(id);
        System.GC.KeepAlive(name);
        return result;
      }
      internal override LVProjektinfo CreateManaged(System.IntPtr native)
      {
        // The factory only ever calls this with a non-zero pointer; the checks before every Get
        // ensure it.
        ILog.Assert(System.IntPtr.Zero != native);
        return new LVProjektinfo(native);
      }
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal LVProjektinfo(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }
    ~LVProjektinfo()
    {
      // The check and reset guard against releasing twice if the finalizer body ran again.
      if (System.IntPtr.Zero != instance)
      {
        Djinee.LVProjektinfo_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
    private static LVProjektinfoFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
