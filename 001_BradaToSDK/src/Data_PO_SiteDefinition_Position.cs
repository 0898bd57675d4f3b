/*
 * Wraps the native Position kind of site definition, a kind of site definition that carries a
 * point, exposed by GetPosition. The wrapper holds one native reference, which its finalizer
 * releases. The IsType/AsType pairs move between related site-definition kinds, including the
 * absolute and the relative ones. Each conversion returns null for a zero native pointer and
 * otherwise takes a wrapper from the target type's static factory. It releases the returned
 * reference when the factory reported an existing wrapper. GC.KeepAlive follows each native call
 * that reads instance, so the finalizer cannot release it mid-call.
 */
using System;

namespace BradaTo.SDK
{
  public class Data_PO_SiteDefinition_Position
  {
    /// <summary>
    /// Asks the native side whether this object is a plain site definition. The answer is a bool,
    /// so no reference is created and none has to be released.
    /// </summary>
    public bool IsType_Data_PO_SiteDefinition() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Position_IsType_Data_PO_SiteDefinition(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_AsType_Data_PO_SiteDefinition(instance);
      bool found = false;
      Data_PO_SiteDefinition managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition.Factory.Get(out found, native_ret);
      // Drops the duplicate native reference when Get reused a wrapper that already holds its own; a
      // fresh wrapper takes this one over.
      if (found) {
        Djinee.Data_PO_SiteDefinition_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Position() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Position_IsType_Data_PO_SiteDefinition_Position(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Converting to its own type still goes through Position's factory. When found, the returned
    /// reference is released with Position's release function.
    /// </summary>
    public Data_PO_SiteDefinition_Position AsType_Data_PO_SiteDefinition_Position() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_AsType_Data_PO_SiteDefinition_Position(instance);
      bool found = false;
      Data_PO_SiteDefinition_Position managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Position.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Position_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Absolute() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Position_IsType_Data_PO_SiteDefinition_Absolute(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to Absolute. Its factory and release function are Absolute's, matching the type
    /// of the pointer the native call returns.
    /// </summary>
    public Data_PO_SiteDefinition_Absolute AsType_Data_PO_SiteDefinition_Absolute() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_AsType_Data_PO_SiteDefinition_Absolute(instance);
      bool found = false;
      Data_PO_SiteDefinition_Absolute managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Absolute.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Absolute_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_Geographic() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Position_IsType_Data_PO_SiteDefinition_Geographic(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to Geographic. A zero pointer gives null, and the factory is never called with
    /// zero.
    /// </summary>
    public Data_PO_SiteDefinition_Geographic AsType_Data_PO_SiteDefinition_Geographic() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_AsType_Data_PO_SiteDefinition_Geographic(instance);
      bool found = false;
      Data_PO_SiteDefinition_Geographic managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_Geographic.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_Geographic_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_AbsoluteToNorth() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Position_IsType_Data_PO_SiteDefinition_AbsoluteToNorth(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition_AbsoluteToNorth AsType_Data_PO_SiteDefinition_AbsoluteToNorth() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_AsType_Data_PO_SiteDefinition_AbsoluteToNorth(instance);
      bool found = false;
      Data_PO_SiteDefinition_AbsoluteToNorth managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_AbsoluteToNorth.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    /// <summary>
    /// Conversion to RelativePO. It follows the same pattern as the other conversions, with
    /// RelativePO's factory and release function.
    /// </summary>
    public bool IsType_Data_PO_SiteDefinition_RelativePO() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Position_IsType_Data_PO_SiteDefinition_RelativePO(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    public Data_PO_SiteDefinition_RelativePO AsType_Data_PO_SiteDefinition_RelativePO() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_AsType_Data_PO_SiteDefinition_RelativePO(instance);
      bool found = false;
      Data_PO_SiteDefinition_RelativePO managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_RelativePO.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_RelativePO_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    public bool IsType_Data_PO_SiteDefinition_RelativePORotated() {
      bool native_ret = Djinee.Data_PO_SiteDefinition_Position_IsType_Data_PO_SiteDefinition_RelativePORotated(instance);
      GC.KeepAlive(this);
      return native_ret;
    }
    /// <summary>
    /// Conversion to RelativePORotated. When Get reports found, the duplicate reference is released
    /// through that type's own release function.
    /// </summary>
    public Data_PO_SiteDefinition_RelativePORotated AsType_Data_PO_SiteDefinition_RelativePORotated() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_AsType_Data_PO_SiteDefinition_RelativePORotated(instance);
      bool found = false;
      Data_PO_SiteDefinition_RelativePORotated managed_ret = System.IntPtr.Zero == native_ret ? null : Data_PO_SiteDefinition_RelativePORotated.Factory.Get(out found, native_ret);
      if (found) {
        Djinee.Data_PO_SiteDefinition_RelativePORotated_Release(native_ret);
      }
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    
    /// <summary>
    /// Wraps the returned pointer in a new PointD2 directly, not through a factory. Every call
    /// yields a separate wrapper, with no found check and no release here.
    /// </summary>
    public PointD2 GetPosition() {
      System.IntPtr native_ret = Djinee.Data_PO_SiteDefinition_Position_GetPosition(instance);
      PointD2 managed_ret = System.IntPtr.Zero == native_ret ? null : new PointD2(native_ret);
      GC.KeepAlive(this);
      return managed_ret;
    }
    
    
    /// <summary>
    /// Has no creation methods of its own. It only gives conversions a way to build a Position
    /// wrapper from a non-zero pointer.
    /// </summary>
    public class Data_PO_SiteDefinition_PositionFactory : DjineeFactory<Data_PO_SiteDefinition_Position> {
      internal override Data_PO_SiteDefinition_Position CreateManaged(System.IntPtr native) {
        ILog.Assert(System.IntPtr.Zero != native);
        return new Data_PO_SiteDefinition_Position(native);
      }
    }
    private static Data_PO_SiteDefinition_PositionFactory factoryInstance = null;
    public static Data_PO_SiteDefinition_PositionFactory Factory {
      get {
        // The first read is lock-free. Only when it sees null does the getter take the write lock,
        // check again and create the factory, so racing first callers still share one instance.
        var instance = factoryInstance;
        if (null == instance) {
          locker.EnterWriteLock();
          if (null == factoryInstance) {
            factoryInstance = new Data_PO_SiteDefinition_PositionFactory();
          }
          instance = factoryInstance;
          locker.ExitWriteLock();
        }
        return instance;
      }
    }
    /// <summary>
    /// Used only in write mode, and only while the factory is first created.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    
    
    /// <summary>
    /// Pointer to the native object this wrapper owns. It is non-zero from construction until
    /// finalization.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;
    
    /// <summary>
    /// Stores the pointer without adding a reference, so the wrapper owns the reference it was
    /// given and must release it exactly once.
    /// </summary>
    internal Data_PO_SiteDefinition_Position(System.IntPtr native) {
      ILog.Assert(System.IntPtr.Zero != native);
      instance = native;
    }
    /// <summary>
    /// Releases the owned reference and zeroes the pointer, so the release cannot happen twice.
    /// </summary>
    ~Data_PO_SiteDefinition_Position() {
      if (System.IntPtr.Zero != instance) {
        Djinee.Data_PO_SiteDefinition_Position_Release(instance);
    	  instance = System.IntPtr.Zero;
      }
    }
  }
}
