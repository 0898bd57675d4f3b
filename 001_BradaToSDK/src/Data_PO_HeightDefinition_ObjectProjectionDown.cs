/*
 * Wraps a native PO downward object-projection height-definition handle, with conversions to the
 * base types and access to the referenced object. Each method passes the stored handle to a Djinee
 * function and calls GC.KeepAlive(this) afterward, so the finalizer cannot release the handle
 * during the call. The conversion methods turn a zero native result into null, and otherwise they
 * resolve the wrapper through the target type's Factory, releasing the returned handle when Get
 * sets is_other_managed. The nested factory only wraps existing handles, and the static Factory
 * property creates it once under a write lock.
 */
using System;
namespace BradaTo.SDK {
public class Data_PO_HeightDefinition_ObjectProjectionDown {
  public bool IsType_Data_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_IsType_Data_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Gives the general height-definition view, or null if the native conversion returns zero.
  /// </summary>
  public BradaTo.SDK.Data_HeightDefinition AsType_Data_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_AsType_Data_HeightDefinition(instance);
    BradaTo.SDK.Data_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      // The returned handle is released here when Get sets is_other_managed, and otherwise the
      // result keeps it.
      if (is_other_managed) {
        Djinee.Data_HeightDefinition_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_PO_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_IsType_Data_PO_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts back to the base PO wrapper through that type's factory.
  /// </summary>
  public BradaTo.SDK.Data_PO_HeightDefinition AsType_Data_PO_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_AsType_Data_PO_HeightDefinition(instance);
    BradaTo.SDK.Data_PO_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_PO_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        Djinee.Data_PO_HeightDefinition_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  /**
   *
   * Get the reference to the "Data_PO" surface that is defining the height.
   *
   */
  public BradaTo.SDK.UString GetObjectReference() {
    // Read fresh from native on each call, and a zero result becomes null instead of a UString.
    nint __native_result = Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_GetObjectReference(instance);
    BradaTo.SDK.UString result_ = IntPtr.Zero != __native_result ? new BradaTo.SDK.UString(__native_result) : null;
    GC.KeepAlive(this);
    return result_;
  }

  /** The native reference. */
  internal nint instance = IntPtr.Zero;

  /** Wrap the given native reference. */
  internal Data_PO_HeightDefinition_ObjectProjectionDown(nint native) {
    // The assertion rejects a zero handle, which every member would otherwise pass to native code.
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }

  /** Release the native reference. */
  ~Data_PO_HeightDefinition_ObjectProjectionDown() {
    // Zeroing the field right after the release limits it to once per wrapper.
    if (IntPtr.Zero != instance) {
      Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  /** Factory class to create the named interface Data_PO_HeightDefinition_ObjectProjectionDown. */
  public class Data_PO_HeightDefinition_ObjectProjectionDownFactory : DjineeFactory<Data_PO_HeightDefinition_ObjectProjectionDown> {
    /** Create the Data_PO_HeightDefinition_ObjectProjectionDown type from the given interface. */
    internal override Data_PO_HeightDefinition_ObjectProjectionDown CreateManaged(nint native) {
      // This factory has no builders, so objects of this type come only from wrapping handles
      // here.
      ILog.Assert(IntPtr.Zero != native);
      return new Data_PO_HeightDefinition_ObjectProjectionDown(native);
    }
  }

  /** The nested singleton instace. */
  private static Data_PO_HeightDefinition_ObjectProjectionDownFactory factoryInstance = null;

  /** The nested singleton instace mutex. */
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

  /** Provide access to the C# factory parts in type of Data_PO_HeightDefinition_ObjectProjectionDown. */
  public static Data_PO_HeightDefinition_ObjectProjectionDownFactory Factory {
    get {
      Data_PO_HeightDefinition_ObjectProjectionDownFactory retval = factoryInstance;
      // The write lock is taken only while no factory has been stored yet.
      if (retval == null) {
          locker.EnterWriteLock();
          // Rechecked under the lock so concurrent first callers share one factory.
          if (factoryInstance == null) {
              factoryInstance = new Data_PO_HeightDefinition_ObjectProjectionDownFactory();
          }
          retval = factoryInstance;
          locker.ExitWriteLock();
      }
      return retval;
    }
  }
} // class Data_PO_HeightDefinition_ObjectProjectionDown
} // namespace BradaTo.SDK
