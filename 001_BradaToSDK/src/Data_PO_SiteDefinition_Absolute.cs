/*
 * Wraps the native Absolute kind of site definition. The wrapper owns one native reference, which
 * its finalizer releases. The IsType/AsType pairs query and convert the object to related
 * site-definition types. Each conversion turns a zero pointer into null, gets its wrapper through
 * the target type's static factory, and releases the duplicate reference when that wrapper already
 * existed. GetDirection exposes the stored direction as a VectorD2.
 */
using System;

namespace BradaTo.SDK
{
  public class Data_PO_SiteDefinition_Absolute
  {
    /// <summary>
    /// Queries the native object's kind. Nothing is returned to release, and GC.KeepAlive holds the
    /// wrapper alive until the call ends.
    /// </summary>
    public bool IsType_Data_PO_SiteDefinition() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Absolute_IsType_Data_PO_SiteDefinition(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Absolute_AsType_Data_PO_SiteDefinition(instance);
      bool found = false;
      Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
      // An existing wrapper has its own reference, so the one returned by the conversion is released
      // to keep the count balanced.
      if (found) {
        Djinee.Data_PO_SiteDefinition_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Position() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Absolute_IsType_Data_PO_SiteDefinition_Position(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to Position. The found branch must call Position's release function, because the
    /// returned pointer is of that type.
    /// </summary>
    public Data_PO_SiteDefinition_Position AsType_Data_PO_SiteDefinition_Position() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Absolute_AsType_Data_PO_SiteDefinition_Position(instance);
      bool found = false;
      Data_PO_SiteDefinition_Position managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Position.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Position_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Absolute() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Absolute_IsType_Data_PO_SiteDefinition_Absolute(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Converting to its own type still goes through Absolute's factory, so the result may be a
    /// wrapper other than a new one. When found, the reference is dropped with Absolute's release
    /// function.
    /// </summary>
    public Data_PO_SiteDefinition_Absolute AsType_Data_PO_SiteDefinition_Absolute() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Absolute_AsType_Data_PO_SiteDefinition_Absolute(instance);
      bool found = false;
      Data_PO_SiteDefinition_Absolute managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Absolute.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Absolute_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Geographic() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Absolute_IsType_Data_PO_SiteDefinition_Geographic(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition_Geographic AsType_Data_PO_SiteDefinition_Geographic() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Absolute_AsType_Data_PO_SiteDefinition_Geographic(instance);
      bool found = false;
      Data_PO_SiteDefinition_Geographic managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Geographic.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Geographic_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_AbsoluteToNorth() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Absolute_IsType_Data_PO_SiteDefinition_AbsoluteToNorth(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to AbsoluteToNorth. The same rules apply: zero gives null, and a reused wrapper
    /// means the extra reference is released.
    /// </summary>
    public Data_PO_SiteDefinition_AbsoluteToNorth AsType_Data_PO_SiteDefinition_AbsoluteToNorth() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Absolute_AsType_Data_PO_SiteDefinition_AbsoluteToNorth(instance);
      bool found = false;
      Data_PO_SiteDefinition_AbsoluteToNorth managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_AbsoluteToNorth.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    
    /// <summary>
    /// Wraps the returned pointer directly in a new VectorD2 rather than through a factory. Each
    /// call therefore gives a separate wrapper, there is no found check, and nothing is released
    /// here.
    /// </summary>
    public VectorD2 GetDirection() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Absolute_GetDirection(instance);
      VectorD2 managed_ret = System.IntPtr.Zero == native_ret ? null : new VectorD2(native_ret);
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    /// <summary>
    /// Has no creation methods of its own. It only supplies CreateManaged, so that conversions to
    /// this type can build wrappers.
    /// </summary>
    public class Data_PO_SiteDefinition_AbsoluteFactory : DjineeFactory<Data_PO_SiteDefinition_Absolute> {
      internal override Data_PO_SiteDefinition_Absolute CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new Data_PO_SiteDefinition_Absolute(native);
      }
    }
    private static Data_PO_SiteDefinition_AbsoluteFactory factoryInstance = null;
    public static Data_PO_SiteDefinition_AbsoluteFactory Factory {
      get {
        // Double-checked creation, the same as in the base class: the lock is taken only on a null
        // read, and the field is checked again inside it.
        var instance = factoryInstance;
        if (null == instance) {
          locker.EnterWriteLock();
          if (null == factoryInstance) {
            factoryInstance = new Data_PO_SiteDefinition_AbsoluteFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    /// <summary>
    /// Taken only in write mode, and only during the first creation of the factory.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    
    internal System.IntPtr instance = System.IntPtr.Zero;
    
    /// <summary>
    /// Takes over the given non-zero pointer without adding a reference, and the finalizer below
    /// gives it back.
    /// </summary>
    internal Data_PO_SiteDefinition_Absolute(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }
    /// <summary>
    /// Releases the owned reference once, then zeroes the pointer so that no second release can
    /// follow.
    /// </summary>
    ~Data_PO_SiteDefinition_Absolute() {
      if (System.IntPtr.Zero != instance) {
        Djinee.Data_PO_SiteDefinition_Absolute_Release(instance);
    	  instance = System.IntPtr.Zero;
      }
    }
  }
}
