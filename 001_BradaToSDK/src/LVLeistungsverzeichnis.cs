/*
 * Wraps a native Leistungsverzeichnis object, held as a raw handle in instance, and forwards each
 * call to a matching Djinee native function. Returned pointers become managed wrappers or null.
 * Object results pass through a type's Factory, which may hand back a wrapper it already knows;
 * value-like results (arrays, ObjectID, Guid) are wrapped with new. GC.KeepAlive after each call
 * keeps this and the arguments from being finalized, and so released, while native code still uses
 * their handles. The static Factory is built lazily under a lock, and the finalizer releases the
 * handle.
 */
using System.Runtime.InteropServices; // For System.DllImport
using System;

namespace BradaTo.SDK
{
  public class LVLeistungsverzeichnis
  {
    /// <returns> can be 'nullptr' </returns> 
    public LVInfo GetLVInfo()
    {
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_GetLVInfo(instance);
      LVInfo result;
      // Factory.Get reports through found whether it already had a wrapper for this pointer; only
      // when found is true is the reference from the native call released here, and when it is
      // false nothing is released at this point.
      if (System.IntPtr.Zero != naResult){bool found = false; result = LVInfo.Factory.Get(out found, naResult); if (found) { Djinee.LVInfo_Release(naResult); }}
      else { result = null;}
      // Without this, this object could be finalized during the native call, since instance is its
      // last use, and LVLeistungsverzeichnis_Release would run on a handle still in use.
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties LVInfo.
    /// </summary>
    public void SetLVInfo(LVInfo value)
    {
      // A null value is sent to native code as a zero pointer, so null is a legal input here,
      // unlike SetAllLVBereiche, which reads value.instance and throws NullReferenceException for
      // null.
      System.IntPtr _value = value != null ? value.instance : System.IntPtr.Zero;
      Djinee.LVLeistungsverzeichnis_SetLVInfo_LVInfo(instance, _value);
      System.GC.KeepAlive(this);
      if (value != null) System.GC.KeepAlive(value);
    }

    public int GetNumLVBereiche()
    {
      int result = Djinee.LVLeistungsverzeichnis_GetNumLVBereiche(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// returns LVBereiche as a copy
    /// 
    public Array_LVBereich GetAllLVBereiche()
    {
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_GetAllLVBereiche(instance);
      // The array is wrapped with new rather than through a factory, so every call returns a
      // distinct wrapper.
      Array_LVBereich result = System.IntPtr.Zero != naResult ? new Array_LVBereich(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <summary>
    /// Setter for the properties LVBereiche.
    /// </summary>
    /// 
    public void SetAllLVBereiche(Array_LVBereich value)
    {
      System.IntPtr _value = value.instance;
      Djinee.LVLeistungsverzeichnis_SetAllLVBereiche_Array_LVBereich(instance, _value);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    /// returns LVBereich as a shared pointer
    /// 
    public LVBereich GetLVBereichAtIndex(int index)
    {
      // The index goes to native code unchanged; a zero pointer from it turns into null, not an
      // exception.
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_GetLVBereichAtIndex_IndexT(instance, index);
      LVBereich result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = LVBereich.Factory.Get(out found, naResult); if (found) { Djinee.LVBereich_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// Add new LVBereich to LVLeistungsverzeichnis
    public void AddLVBereich(LVBereich value)
    {
      System.IntPtr _value = value != null ? value.instance : System.IntPtr.Zero;
      Djinee.LVLeistungsverzeichnis_AddLVBereich_LVBereich(instance, _value);
      System.GC.KeepAlive(this);
      if (value != null) System.GC.KeepAlive(value);
    }

    /// <returns> can be 'nullptr' </returns> 
    public LVBereich TryGetLVSubBereichByGUID(Guid guid, bool recursive)
    {
      System.IntPtr _guid = guid.instance;
      // The recursive flag is passed through unchanged; a zero pointer, for example when no match
      // exists, gives null.
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_TryGetLVSubBereichByGUID_Guid_bool(instance, _guid, recursive);
      LVBereich result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = LVBereich.Factory.Get(out found, naResult); if (found) { Djinee.LVBereich_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(guid);
      return result;
    }

    /// <returns> can be 'nullptr' </returns> 
    public LVPosition TryGetLVPositionByGUID(Guid id)
    {
      System.IntPtr _id = id.instance;
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_TryGetLVPositionByGUID_Guid(instance, _id);
      LVPosition result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = LVPosition.Factory.Get(out found, naResult); if (found) { Djinee.LVPosition_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(id);
      return result;
    }

    /// Find all Positionen that has a Positionsbezug with a given ID, which could
    /// cause also a multi assignment.
    public void GetAllLVPositionsWithReference(out Array_LVPosition aimPositions, Guid id)
    {
      // Any object the caller passed in is discarded: a new empty array is made first and its
      // handle is passed by ref, so native code can fill it with the positions that reference id.
      aimPositions = Array_LVPosition.Factory.Get();
      System.IntPtr _aimPositions = aimPositions.instance;
      System.IntPtr _id = id.instance;
      Djinee.LVLeistungsverzeichnis_GetAllLVPositionsWithReference_Array_LVPosition_Guid(instance, ref _aimPositions, _id);
      System.GC.KeepAlive(this);
      System.GC.KeepAlive(aimPositions);
      System.GC.KeepAlive(id);
    }

    /// <returns> can be 'nullptr' </returns> 
    public ObjectID GetObjectID()
    {
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_GetObjectID(instance);
      // ObjectID is wrapped directly with new, not through a factory lookup, so repeated calls
      // return separate wrappers.
      ObjectID result = System.IntPtr.Zero != naResult ? new ObjectID(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// <returns> can be 'nullptr' </returns> 
    public Guid GetGuid()
    {
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_GetGuid(instance);
      Guid result = System.IntPtr.Zero != naResult ? new Guid(naResult) : null;
      System.GC.KeepAlive(this);
      return result;
    }
    /// returns true if LVLeistungsverzeichnis can be passed as CompProperties
    public bool IsType_CompProperties()
    {
      bool result = Djinee.LVLeistungsverzeichnis_IsType_CompProperties(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public CompProperties AsType_CompProperties()
    {
      // The cast is done on the native side; a zero pointer means the conversion gave nothing and
      // the result is null.
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_AsType_CompProperties(instance);
      CompProperties result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = CompProperties.Factory.Get(out found, naResult); if (found) { Djinee.CompProperties_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// returns true if LVLeistungsverzeichnis can be passed as DomainObject
    public bool IsType_DomainObject()
    {
      bool result = Djinee.LVLeistungsverzeichnis_IsType_DomainObject(instance);
      System.GC.KeepAlive(this);
      return result;
    }

    /// <param name="casted">true if return value is owner</param>
    /// <returns> can be 'nullptr' </returns> 
    public DomainObject AsType_DomainObject()
    {
      System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_AsType_DomainObject(instance);
      DomainObject result;
      if (System.IntPtr.Zero != naResult){bool found = false; result = DomainObject.Factory.Get(out found, naResult); if (found) { Djinee.DomainObject_Release(naResult); }}
      else { result = null;}
      System.GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// static instance container for interop factory
    /// </summary>
    public static LVLeistungsverzeichnisFactory Factory
    {
      get
      {
        // Reads the cached factory without the lock first, so once a factory exists no lock is
        // taken at all.
        var instance = factoryInstance;
        if (instance == null)
        {
          locker.EnterWriteLock();
          // Checked again under the lock because another thread may have created the factory
          // between the unlocked read and EnterWriteLock; this keeps one factory per type.
          if (factoryInstance == null)
          {
            factoryInstance = new LVLeistungsverzeichnisFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }

    /// <summary>
    /// Factory interface for instances of type LVLeistungsverzeichnis.
    /// </summary>
    public class LVLeistungsverzeichnisFactory : DjineeFactory<LVLeistungsverzeichnis>
    {
      /// <returns> can be 'nullptr' </returns> 
      public LVLeistungsverzeichnis Get(Guid id, LVInfo info, Array_LVBereich bereich)
      {
        System.IntPtr _id = id.instance;
        // info may be null and is sent as a zero pointer, while id and bereich must not be null
        // because their instance fields are read directly.
        System.IntPtr _info = info != null ? info.instance : System.IntPtr.Zero;
        System.IntPtr _bereich = bereich.instance;
        System.IntPtr naResult = Djinee.LVLeistungsverzeichnis_Factory_Get_Guid_LVInfo_Array_LVBereich(_id, _info, _bereich);
        LVLeistungsverzeichnis result;
        // The result is routed through the shared static Factory rather than this instance, so the
        // found check uses the same wrapper lookup as the other getters.
        if (System.IntPtr.Zero != naResult){bool found = false; result = LVLeistungsverzeichnis.Factory.Get(out found, naResult); if (found) { Djinee.LVLeistungsverzeichnis_Release(naResult); }}
        else { result = null;}
        System.GC.KeepAlive(id);
        if (info != null) System.GC.KeepAlive(info);
        System.GC.KeepAlive(bereich);
        return result;
      }
      internal override LVLeistungsverzeichnis CreateManaged(System.IntPtr native)
      {
        // Only reached with a non-zero pointer, because every caller tests naResult against zero
        // first.
        ILog.Assert(System.IntPtr.Zero != native);
        return new LVLeistungsverzeichnis(native);
      }
    }

    /// <summary>
    /// Zero marks a wrapper whose handle has already been released, as the finalizer sets it.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal LVLeistungsverzeichnis(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }
    ~LVLeistungsverzeichnis()
    {
      // The check and reset make the release happen at most once for this wrapper.
      if (System.IntPtr.Zero != instance)
      {
        Djinee.LVLeistungsverzeichnis_Release(instance);
        instance = System.IntPtr.Zero;
      }
    }
    /// <summary>
    /// Static, so one factory and one lock are shared by all LVLeistungsverzeichnis wrappers.
    /// </summary>
    private static LVLeistungsverzeichnisFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  }
}
