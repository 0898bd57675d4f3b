/*
 * Wraps a native LO object-projection height-definition handle, offering conversions back to the
 * base types and access to its object reference. Each method forwards the stored handle to a
 * Djinee function and calls GC.KeepAlive(this) afterward, so the finalizer cannot release the
 * handle mid-call. The conversion methods map a zero native result to null, and otherwise they
 * resolve the wrapper through the target type's Factory, releasing the returned handle when Get
 * sets is_other_managed. The nested factory only wraps existing handles, and the static Factory
 * property creates it once under a write lock.
 */
using System;
namespace BradaTo.SDK {
public class Data_LO_HeightDefinition_ObjectProjection {
  public bool IsType_Data_HeightDefinition() {
    bool result = Djinee.Data_LO_HeightDefinition_ObjectProjection_IsType_Data_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Gives the general height-definition view, or null if the native conversion returns zero.
  /// </summary>
  public BradaTo.SDK.Data_HeightDefinition AsType_Data_HeightDefinition() {
    nint __native_result = Djinee.Data_LO_HeightDefinition_ObjectProjection_AsType_Data_HeightDefinition(instance);
    BradaTo.SDK.Data_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      // The freshly returned handle is released here when Get sets is_other_managed, so this call
      // does not keep it.
      if (is_other_managed) {
        Djinee.Data_HeightDefinition_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_LO_HeightDefinition() {
    bool result = Djinee.Data_LO_HeightDefinition_ObjectProjection_IsType_Data_LO_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts back to the base LO wrapper, using that type's factory and release function.
  /// </summary>
  public BradaTo.SDK.Data_LO_HeightDefinition AsType_Data_LO_HeightDefinition() {
    nint __native_result = Djinee.Data_LO_HeightDefinition_ObjectProjection_AsType_Data_LO_HeightDefinition(instance);
    BradaTo.SDK.Data_LO_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_LO_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        Djinee.Data_LO_HeightDefinition_Release(__native_result);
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
    // Read from native on every call, and a zero result yields null rather than a UString.
    nint __native_result = Djinee.Data_LO_HeightDefinition_ObjectProjection_GetObjectReference(instance);
    BradaTo.SDK.UString result_ = IntPtr.Zero != __native_result ? new BradaTo.SDK.UString(__native_result) : null;
    GC.KeepAlive(this);
    return result_;
  }

  /** The native reference. */
  internal nint instance = IntPtr.Zero;

  /** Wrap the given native reference. */
  internal Data_LO_HeightDefinition_ObjectProjection(nint native) {
    // Asserts a non-zero handle, because all members pass instance straight to native code.
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }

  /** Release the native reference. */
  ~Data_LO_HeightDefinition_ObjectProjection() {
    // Release happens at most once per wrapper because the handle is zeroed right after it.
    if (IntPtr.Zero != instance) {
      Djinee.Data_LO_HeightDefinition_ObjectProjection_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  /** Factory class to create the named interface Data_LO_HeightDefinition_ObjectProjection. */
  public class Data_LO_HeightDefinition_ObjectProjectionFactory : DjineeFactory<Data_LO_HeightDefinition_ObjectProjection> {
    /** Create the Data_LO_HeightDefinition_ObjectProjection type from the given interface. */
    internal override Data_LO_HeightDefinition_ObjectProjection CreateManaged(nint native) {
      // This factory has no builders of its own, so instances come only from wrapping handles
      // here.
      ILog.Assert(IntPtr.Zero != native);
      return new Data_LO_HeightDefinition_ObjectProjection(native);
    }
  }

  /** The nested singleton instace. */
  private static Data_LO_HeightDefinition_ObjectProjectionFactory factoryInstance = null;

  /** The nested singleton instace mutex. */
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

  /** Provide access to the C# factory parts in type of Data_LO_HeightDefinition_ObjectProjection. */
  public static Data_LO_HeightDefinition_ObjectProjectionFactory Factory {
    get {
      Data_LO_HeightDefinition_ObjectProjectionFactory retval = factoryInstance;
      // The lock is needed only until the first factory has been stored.
      if (retval == null) {
          locker.EnterWriteLock();
          // Rechecked under the lock so concurrent first callers share a single factory.
          if (factoryInstance == null) {
              factoryInstance = new Data_LO_HeightDefinition_ObjectProjectionFactory();
          }
          retval = factoryInstance;
          locker.ExitWriteLock();
      }
      return retval;
    }
  }
} // class Data_LO_HeightDefinition_ObjectProjection
} // namespace BradaTo.SDK
