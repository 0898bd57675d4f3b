/*
 * Wraps a native LO height-definition handle in a managed object and converts it to other
 * height-definition wrappers. Each instance method passes the stored handle to a matching Djinee
 * function and then calls GC.KeepAlive(this), so the finalizer, which releases the handle, cannot
 * run while the native call still uses it. Methods that return a wrapper go through the target
 * type's Factory.Get, return null for a zero handle, and release the handle at once when Get sets
 * is_other_managed. The nested factory builds new objects from height inputs, and the static
 * Factory property creates that factory once under a lock.
 */
using System;
namespace BradaTo.SDK {
public class Data_LO_HeightDefinition {
  /// <summary>
  /// Only a native query; nothing is converted or wrapped.
  /// </summary>
  public bool IsType_Data_HeightDefinition() {
    bool result = Djinee.Data_LO_HeightDefinition_IsType_Data_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Returns the general height-definition view, or null when the native conversion gives a zero
  /// handle.
  /// </summary>
  public BradaTo.SDK.Data_HeightDefinition AsType_Data_HeightDefinition() {
    nint __native_result = Djinee.Data_LO_HeightDefinition_AsType_Data_HeightDefinition(instance);
    BradaTo.SDK.Data_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      // When Get sets is_other_managed, the handle just returned is released here instead of being
      // kept by the result.
      if (is_other_managed) {
        Djinee.Data_HeightDefinition_Release(__native_result);
      }
    }
    // KeepAlive comes after all native work, so this wrapper and its handle stay valid until the
    // conversion and wrapping are done.
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_LO_HeightDefinition() {
    bool result = Djinee.Data_LO_HeightDefinition_IsType_Data_LO_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Same-type conversion, still resolved through Factory.Get rather than returning this.
  /// </summary>
  public BradaTo.SDK.Data_LO_HeightDefinition AsType_Data_LO_HeightDefinition() {
    nint __native_result = Djinee.Data_LO_HeightDefinition_AsType_Data_LO_HeightDefinition(instance);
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

  public bool IsType_Data_LO_HeightDefinition_ObjectProjection() {
    bool result = Djinee.Data_LO_HeightDefinition_IsType_Data_LO_HeightDefinition_ObjectProjection(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts to the object-projection variant, and a zero native result yields null.
  /// </summary>
  public BradaTo.SDK.Data_LO_HeightDefinition_ObjectProjection AsType_Data_LO_HeightDefinition_ObjectProjection() {
    nint __native_result = Djinee.Data_LO_HeightDefinition_AsType_Data_LO_HeightDefinition_ObjectProjection(instance);
    BradaTo.SDK.Data_LO_HeightDefinition_ObjectProjection result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_LO_HeightDefinition_ObjectProjection.Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        Djinee.Data_LO_HeightDefinition_ObjectProjection_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  /// <summary>
  /// Height comes back as a UString wrapper around the native result, not as a number, and a zero
  /// result gives null.
  /// </summary>
  public BradaTo.SDK.UString GetHeight() {
    nint __native_result = Djinee.Data_LO_HeightDefinition_GetHeight(instance);
    BradaTo.SDK.UString result_ = IntPtr.Zero != __native_result ? new BradaTo.SDK.UString(__native_result) : null;
    GC.KeepAlive(this);
    return result_;
  }

  public bool GetIsExternal() {
    bool result = Djinee.Data_LO_HeightDefinition_GetIsExternal(instance);
    GC.KeepAlive(this);
    return result;
  }

  /** The native reference. */
  internal nint instance = IntPtr.Zero;

  /** Wrap the given native reference. */
  internal Data_LO_HeightDefinition(nint native) {
    // A zero handle fails the assertion, and every method relies on instance being non-zero until
    // the finalizer clears it.
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }

  /** Release the native reference. */
  ~Data_LO_HeightDefinition() {
    // Zeroing the field after the release keeps this wrapper from releasing the same handle twice.
    if (IntPtr.Zero != instance) {
      Djinee.Data_LO_HeightDefinition_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  /** Factory class to create the named interface Data_LO_HeightDefinition. */
  public class Data_LO_HeightDefinitionFactory : DjineeFactory<Data_LO_HeightDefinition> {
    /// <summary>
    /// Builds a new object from a height kind, a height text, an extra offset and the external
    /// flag, and the enum crosses as its int value. A null height throws NullReferenceException at
    /// height.instance before the native call.
    /// </summary>
    public BradaTo.SDK.Data_LO_HeightDefinition GetByType(BradaTo.SDK.HeightDefinitionType heightType, BradaTo.SDK.UString height, double additionalHeight, bool isExternal) {
      int heightType_ = (int) heightType;
      nint height_ = height.instance;
      nint result_ = Djinee.Data_LO_HeightDefinition_Factory_GetByType_HeightDefinitionType_UString_Float64_bool(heightType_, height_, additionalHeight, isExternal);
      BradaTo.SDK.Data_LO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_LO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          Djinee.Data_LO_HeightDefinition_Release(result_);
        }
      }
      // Keeps the height argument from being finalized while the native call uses its raw handle.
      GC.KeepAlive(height);
      return result__;
    }

    /// <summary>
    /// Builds a downward projection from a height and an object reference. Both UString arguments
    /// are dereferenced directly, so both must be non-null.
    /// </summary>
    public BradaTo.SDK.Data_LO_HeightDefinition GetObjectProjectionDown(BradaTo.SDK.UString height, BradaTo.SDK.UString objectReference, double additionalHeight, bool isExternal) {
      nint height_ = height.instance;
      nint objectReference_ = objectReference.instance;
      nint result_ = Djinee.Data_LO_HeightDefinition_Factory_GetObjectProjectionDown_UString_UString_Float64_bool(height_, objectReference_, additionalHeight, isExternal);
      BradaTo.SDK.Data_LO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_LO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          Djinee.Data_LO_HeightDefinition_Release(result_);
        }
      }
      GC.KeepAlive(height);
      // Both string arguments stay alive past the native call because only their raw handles were
      // passed.
      GC.KeepAlive(objectReference);
      return result__;
    }

    /// <summary>
    /// Same steps as GetObjectProjectionDown but calls the upward native builder.
    /// </summary>
    public BradaTo.SDK.Data_LO_HeightDefinition GetObjectProjectionUp(BradaTo.SDK.UString height, BradaTo.SDK.UString objectReference, double additionalHeight, bool isExternal) {
      nint height_ = height.instance;
      nint objectReference_ = objectReference.instance;
      nint result_ = Djinee.Data_LO_HeightDefinition_Factory_GetObjectProjectionUp_UString_UString_Float64_bool(height_, objectReference_, additionalHeight, isExternal);
      BradaTo.SDK.Data_LO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_LO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          Djinee.Data_LO_HeightDefinition_Release(result_);
        }
      }
      GC.KeepAlive(height);
      GC.KeepAlive(objectReference);
      return result__;
    }

    /** Create the Data_LO_HeightDefinition type from the given interface. */
    internal override Data_LO_HeightDefinition CreateManaged(nint native) {
      // The new wrapper takes over releasing this handle in its finalizer.
      ILog.Assert(IntPtr.Zero != native);
      return new Data_LO_HeightDefinition(native);
    }
  }

  /** The nested singleton instace. */
  private static Data_LO_HeightDefinitionFactory factoryInstance = null;

  /** The nested singleton instace mutex. */
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

  /** Provide access to the C# factory parts in type of Data_LO_HeightDefinition. */
  public static Data_LO_HeightDefinitionFactory Factory {
    get {
      // The fast path reads the field without locking, and the write lock is taken only while no
      // factory exists yet.
      Data_LO_HeightDefinitionFactory retval = factoryInstance;
      if (retval == null) {
          locker.EnterWriteLock();
          // This recheck under the lock means two threads racing past the first check still create
          // only one factory.
          if (factoryInstance == null) {
              factoryInstance = new Data_LO_HeightDefinitionFactory();
          }
          retval = factoryInstance;
          locker.ExitWriteLock();
      }
      return retval;
    }
  }
} // class Data_LO_HeightDefinition
} // namespace BradaTo.SDK
