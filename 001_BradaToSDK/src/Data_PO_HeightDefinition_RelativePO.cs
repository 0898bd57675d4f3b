/*
 * Wraps a native PO relative height-definition handle, offering conversions to the base types and
 * the object it is relative to. Each method passes the handle to a Djinee function and calls
 * GC.KeepAlive(this) afterward, keeping the finalizer from releasing it mid-call. Conversions
 * return null for a zero native result, and otherwise they resolve the wrapper through the target
 * type's Factory, releasing the handle when Get sets is_other_managed. The nested factory only
 * wraps existing handles, and the static Factory property creates it once under a write lock.
 */
using System;
namespace BradaTo.SDK {
public class Data_PO_HeightDefinition_RelativePO {
  public bool IsType_Data_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_RelativePO_IsType_Data_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Gives the general height-definition view, or null when the native conversion returns zero.
  /// </summary>
  public BradaTo.SDK.Data_HeightDefinition AsType_Data_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_RelativePO_AsType_Data_HeightDefinition(instance);
    BradaTo.SDK.Data_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      // A handle reported by is_other_managed is released at once, so this call does not keep it.
      if (is_other_managed) {
        Djinee.Data_HeightDefinition_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_PO_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_RelativePO_IsType_Data_PO_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts back to the base PO wrapper through that type's factory.
  /// </summary>
  public BradaTo.SDK.Data_PO_HeightDefinition AsType_Data_PO_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_RelativePO_AsType_Data_PO_HeightDefinition(instance);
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
    // Fetched from native on each call, and a zero result becomes null rather than a UString.
    nint __native_result = Djinee.Data_PO_HeightDefinition_RelativePO_GetObjectReference(instance);
    BradaTo.SDK.UString result_ = IntPtr.Zero != __native_result ? new BradaTo.SDK.UString(__native_result) : null;
    GC.KeepAlive(this);
    return result_;
  }

  /** The native reference. */
  internal nint instance = IntPtr.Zero;

  /** Wrap the given native reference. */
  internal Data_PO_HeightDefinition_RelativePO(nint native) {
    // Asserts a non-zero handle, because every member passes instance to native code unchecked.
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }

  /** Release the native reference. */
  ~Data_PO_HeightDefinition_RelativePO() {
    // Clearing the field after the release keeps it to a single release per wrapper.
    if (IntPtr.Zero != instance) {
      Djinee.Data_PO_HeightDefinition_RelativePO_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  /** Factory class to create the named interface Data_PO_HeightDefinition_RelativePO. */
  public class Data_PO_HeightDefinition_RelativePOFactory : DjineeFactory<Data_PO_HeightDefinition_RelativePO> {
    /** Create the Data_PO_HeightDefinition_RelativePO type from the given interface. */
    internal override Data_PO_HeightDefinition_RelativePO CreateManaged(nint native) {
      // This factory has no builders, so instances come only from wrapping handles here.
      ILog.Assert(IntPtr.Zero != native);
      return new Data_PO_HeightDefinition_RelativePO(native);
    }
  }

  /** The nested singleton instace. */
  private static Data_PO_HeightDefinition_RelativePOFactory factoryInstance = null;

  /** The nested singleton instace mutex. */
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

  /** Provide access to the C# factory parts in type of Data_PO_HeightDefinition_RelativePO. */
  public static Data_PO_HeightDefinition_RelativePOFactory Factory {
    get {
      Data_PO_HeightDefinition_RelativePOFactory retval = factoryInstance;
      // After the first factory is stored, callers skip the lock entirely.
      if (retval == null) {
          locker.EnterWriteLock();
          // Rechecked under the lock so only one factory is ever created.
          if (factoryInstance == null) {
              factoryInstance = new Data_PO_HeightDefinition_RelativePOFactory();
          }
          retval = factoryInstance;
          locker.ExitWriteLock();
      }
      return retval;
    }
  }
} // class Data_PO_HeightDefinition_RelativePO
} // namespace BradaTo.SDK
