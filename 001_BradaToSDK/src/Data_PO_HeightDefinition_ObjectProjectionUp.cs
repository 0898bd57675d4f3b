/*
 * Wraps a native PO upward object-projection height-definition handle, exposing conversions to the
 * base types and the referenced object. Every method forwards the handle to a Djinee function,
 * then calls GC.KeepAlive(this) so the finalizer cannot release the handle before the native call
 * returns. Conversions give null for a zero native result, and otherwise they resolve the wrapper
 * through the target type's Factory, releasing the handle when Get sets is_other_managed. The
 * nested factory only wraps existing handles, and the static Factory property builds it once under
 * a write lock.
 */
using System;
namespace BradaTo.SDK {
public class Data_PO_HeightDefinition_ObjectProjectionUp {
  public bool IsType_Data_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_IsType_Data_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Returns the general height-definition view, or null when the native conversion gives zero.
  /// </summary>
  public BradaTo.SDK.Data_HeightDefinition AsType_Data_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_AsType_Data_HeightDefinition(instance);
    BradaTo.SDK.Data_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      // When Get sets is_other_managed, the handle from this call is released, and otherwise the
      // returned wrapper owns it.
      if (is_other_managed) {
        Djinee.Data_HeightDefinition_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_PO_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_IsType_Data_PO_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts back to the base PO wrapper, using that type's factory and release function.
  /// </summary>
  public BradaTo.SDK.Data_PO_HeightDefinition AsType_Data_PO_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_AsType_Data_PO_HeightDefinition(instance);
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
    // The value is fetched from native on each call, and a zero result yields null rather than a
    // UString.
    nint __native_result = Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_GetObjectReference(instance);
    BradaTo.SDK.UString result_ = IntPtr.Zero != __native_result ? new BradaTo.SDK.UString(__native_result) : null;
    GC.KeepAlive(this);
    return result_;
  }

  /** The native reference. */
  internal nint instance = IntPtr.Zero;

  /** Wrap the given native reference. */
  internal Data_PO_HeightDefinition_ObjectProjectionUp(nint native) {
    // A zero handle fails the assertion, because all members hand instance directly to native
    // code.
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }

  /** Release the native reference. */
  ~Data_PO_HeightDefinition_ObjectProjectionUp() {
    // The handle is zeroed after release, so this wrapper releases it at most once.
    if (IntPtr.Zero != instance) {
      Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  /** Factory class to create the named interface Data_PO_HeightDefinition_ObjectProjectionUp. */
  public class Data_PO_HeightDefinition_ObjectProjectionUpFactory : DjineeFactory<Data_PO_HeightDefinition_ObjectProjectionUp> {
    /** Create the Data_PO_HeightDefinition_ObjectProjectionUp type from the given interface. */
    internal override Data_PO_HeightDefinition_ObjectProjectionUp CreateManaged(nint native) {
      // No builders exist here, so this type is obtained only by wrapping handles returned from
      // native calls.
      ILog.Assert(IntPtr.Zero != native);
      return new Data_PO_HeightDefinition_ObjectProjectionUp(native);
    }
  }

  /** The nested singleton instace. */
  private static Data_PO_HeightDefinition_ObjectProjectionUpFactory factoryInstance = null;

  /** The nested singleton instace mutex. */
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

  /** Provide access to the C# factory parts in type of Data_PO_HeightDefinition_ObjectProjectionUp. */
  public static Data_PO_HeightDefinition_ObjectProjectionUpFactory Factory {
    get {
      Data_PO_HeightDefinition_ObjectProjectionUpFactory retval = factoryInstance;
      // Locking is needed only before the first factory is stored.
      if (retval == null) {
          locker.EnterWriteLock();
          // This second check under the lock stops racing callers from creating two factories.
          if (factoryInstance == null) {
              factoryInstance = new Data_PO_HeightDefinition_ObjectProjectionUpFactory();
          }
          retval = factoryInstance;
          locker.ExitWriteLock();
      }
      return retval;
    }
  }
} // class Data_PO_HeightDefinition_ObjectProjectionUp
} // namespace BradaTo.SDK
