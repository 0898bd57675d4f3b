/*
 * Wraps a native PO height-definition handle whose height is a plain double, and converts it to
 * the general, relative and projection variants. Each instance method forwards the handle to a
 * Djinee function and then calls GC.KeepAlive(this), so the finalizer cannot release the handle
 * until the call returns. Wrapper results go through the target type's Factory.Get. A zero handle
 * becomes null, and the handle is released at once when Get sets is_other_managed. The nested
 * factory builds new objects from a height kind, or from a height plus an object reference, and
 * the static Factory property creates that factory once under a write lock.
 */
using System;
namespace BradaTo.SDK {
public class Data_PO_HeightDefinition {
  /// <summary>
  /// Only asks the native side, and no wrapper is created.
  /// </summary>
  public bool IsType_Data_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_IsType_Data_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Returns the general height-definition view, or null when the native conversion gives zero.
  /// </summary>
  public BradaTo.SDK.Data_HeightDefinition AsType_Data_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_AsType_Data_HeightDefinition(instance);
    BradaTo.SDK.Data_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_HeightDefinition.Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        // A handle reported by is_other_managed is released at once, and otherwise it stays with
        // the returned wrapper.
        Djinee.Data_HeightDefinition_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_PO_HeightDefinition() {
    bool result = Djinee.Data_PO_HeightDefinition_IsType_Data_PO_HeightDefinition(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Same-type conversion, resolved through Factory.Get rather than returning this.
  /// </summary>
  public BradaTo.SDK.Data_PO_HeightDefinition AsType_Data_PO_HeightDefinition() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_AsType_Data_PO_HeightDefinition(instance);
    BradaTo.SDK.Data_PO_HeightDefinition result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      // Inside this class, Factory is the same static property that the other methods name as
      // Data_PO_HeightDefinition.Factory.
      result_ = Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        Djinee.Data_PO_HeightDefinition_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_PO_HeightDefinition_RelativePO() {
    bool result = Djinee.Data_PO_HeightDefinition_IsType_Data_PO_HeightDefinition_RelativePO(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts to the relative variant, and a zero native result yields null.
  /// </summary>
  public BradaTo.SDK.Data_PO_HeightDefinition_RelativePO AsType_Data_PO_HeightDefinition_RelativePO() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_AsType_Data_PO_HeightDefinition_RelativePO(instance);
    BradaTo.SDK.Data_PO_HeightDefinition_RelativePO result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_PO_HeightDefinition_RelativePO.Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        // The release uses the relative variant's own release function, matching the factory that
        // resolved the handle.
        Djinee.Data_PO_HeightDefinition_RelativePO_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_PO_HeightDefinition_ObjectProjectionDown() {
    bool result = Djinee.Data_PO_HeightDefinition_IsType_Data_PO_HeightDefinition_ObjectProjectionDown(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts to the downward projection variant, with the same null and release handling as the
  /// other conversions.
  /// </summary>
  public BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionDown AsType_Data_PO_HeightDefinition_ObjectProjectionDown() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_AsType_Data_PO_HeightDefinition_ObjectProjectionDown(instance);
    BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionDown result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionDown.Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        Djinee.Data_PO_HeightDefinition_ObjectProjectionDown_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  public bool IsType_Data_PO_HeightDefinition_ObjectProjectionUp() {
    bool result = Djinee.Data_PO_HeightDefinition_IsType_Data_PO_HeightDefinition_ObjectProjectionUp(instance);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Converts to the upward projection variant, with the same null and release handling.
  /// </summary>
  public BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionUp AsType_Data_PO_HeightDefinition_ObjectProjectionUp() {
    nint __native_result = Djinee.Data_PO_HeightDefinition_AsType_Data_PO_HeightDefinition_ObjectProjectionUp(instance);
    BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionUp result_;
    if (IntPtr.Zero == __native_result) {
      result_ = null;
    } else {
      bool is_other_managed;
      result_ = BradaTo.SDK.Data_PO_HeightDefinition_ObjectProjectionUp.Factory.Get(out is_other_managed, __native_result);
      if (is_other_managed) {
        Djinee.Data_PO_HeightDefinition_ObjectProjectionUp_Release(__native_result);
      }
    }
    GC.KeepAlive(this);
    return result_;
  }

  /// <summary>
  /// This height comes straight back as a double, so unlike the LO height there is no null case.
  /// </summary>
  public double GetHeight() {
    double result = Djinee.Data_PO_HeightDefinition_GetHeight(instance);
    GC.KeepAlive(this);
    return result;
  }

  /** The native reference. */
  internal nint instance = IntPtr.Zero;

  /** Wrap the given native reference. */
  internal Data_PO_HeightDefinition(nint native) {
    // Asserts a non-zero handle, because every member passes instance directly to native code.
    ILog.Assert(IntPtr.Zero != native);
    instance = native;
  }

  /** Release the native reference. */
  ~Data_PO_HeightDefinition() {
    // Zeroing the field after release keeps the handle from being released twice through this
    // wrapper.
    if (IntPtr.Zero != instance) {
      Djinee.Data_PO_HeightDefinition_Release(instance);
      instance = IntPtr.Zero;
    }
  }

  /** Factory class to create the named interface Data_PO_HeightDefinition. */
  public class Data_PO_HeightDefinitionFactory : DjineeFactory<Data_PO_HeightDefinition> {
    /// <summary>
    /// This overload also passes an additional height offset, and the enum crosses as its int
    /// value. Only value types are passed, so no argument needs GC.KeepAlive.
    /// </summary>
    public BradaTo.SDK.Data_PO_HeightDefinition GetByType(BradaTo.SDK.HeightDefinitionType heightType, double height, double additionalHeight) {
      int heightType_ = (int) heightType;
      nint result_ = Djinee.Data_PO_HeightDefinition_Factory_GetByType_HeightDefinitionType_Float64_Float64(heightType_, height, additionalHeight);
      BradaTo.SDK.Data_PO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_PO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          // When Get sets is_other_managed, the new handle is released, and otherwise the returned
          // wrapper owns it.
          Djinee.Data_PO_HeightDefinition_Release(result_);
        }
      }
      return result__;
    }

    /// <summary>
    /// This overload has no additional height and calls a separate native builder instead of
    /// passing a default offset.
    /// </summary>
    public BradaTo.SDK.Data_PO_HeightDefinition GetByType(BradaTo.SDK.HeightDefinitionType heightType, double height) {
      int heightType_ = (int) heightType;
      nint result_ = Djinee.Data_PO_HeightDefinition_Factory_GetByType_HeightDefinitionType_Float64(heightType_, height);
      BradaTo.SDK.Data_PO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_PO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          Djinee.Data_PO_HeightDefinition_Release(result_);
        }
      }
      return result__;
    }

    /// <summary>
    /// Builds an object relative to another object. objectReference is dereferenced directly, so a
    /// null one throws NullReferenceException before the native call.
    /// </summary>
    public BradaTo.SDK.Data_PO_HeightDefinition GetRelativePO(double height, BradaTo.SDK.UString objectReference) {
      nint objectReference_ = objectReference.instance;
      nint result_ = Djinee.Data_PO_HeightDefinition_Factory_GetRelativePO_Float64_UString(height, objectReference_);
      BradaTo.SDK.Data_PO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_PO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          Djinee.Data_PO_HeightDefinition_Release(result_);
        }
      }
      // Keeps the reference argument alive until the native call has finished with its raw handle.
      GC.KeepAlive(objectReference);
      return result__;
    }

    /// <summary>
    /// Builds a downward projection from a height and an object reference, with the same null and
    /// release rules as GetRelativePO.
    /// </summary>
    public BradaTo.SDK.Data_PO_HeightDefinition GetObjectProjectionDown(double height, BradaTo.SDK.UString objectReference) {
      nint objectReference_ = objectReference.instance;
      nint result_ = Djinee.Data_PO_HeightDefinition_Factory_GetObjectProjectionDown_Float64_UString(height, objectReference_);
      BradaTo.SDK.Data_PO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_PO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          Djinee.Data_PO_HeightDefinition_Release(result_);
        }
      }
      GC.KeepAlive(objectReference);
      return result__;
    }

    /// <summary>
    /// Upward counterpart of GetObjectProjectionDown, which differs only in the native builder it
    /// calls.
    /// </summary>
    public BradaTo.SDK.Data_PO_HeightDefinition GetObjectProjectionUp(double height, BradaTo.SDK.UString objectReference) {
      nint objectReference_ = objectReference.instance;
      nint result_ = Djinee.Data_PO_HeightDefinition_Factory_GetObjectProjectionUp_Float64_UString(height, objectReference_);
      BradaTo.SDK.Data_PO_HeightDefinition result__;
      if (IntPtr.Zero == result_) {
        result__ = null;
      } else {
        bool is_other_managed;
        result__ = BradaTo.SDK.Data_PO_HeightDefinition.Factory.Get(out is_other_managed, result_);
        if (is_other_managed) {
          Djinee.Data_PO_HeightDefinition_Release(result_);
        }
      }
      GC.KeepAlive(objectReference);
      return result__;
    }

    /** Create the Data_PO_HeightDefinition type from the given interface. */
    internal override Data_PO_HeightDefinition CreateManaged(nint native) {
      // The new wrapper takes over the handle and releases it in its finalizer.
      ILog.Assert(IntPtr.Zero != native);
      return new Data_PO_HeightDefinition(native);
    }
  }

  /** The nested singleton instace. */
  private static Data_PO_HeightDefinitionFactory factoryInstance = null;

  /** The nested singleton instace mutex. */
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

  /** Provide access to the C# factory parts in type of Data_PO_HeightDefinition. */
  public static Data_PO_HeightDefinitionFactory Factory {
    get {
      Data_PO_HeightDefinitionFactory retval = factoryInstance;
      // The unlocked read serves every call after the first, and only the first callers take the
      // write lock.
      if (retval == null) {
          locker.EnterWriteLock();
          // The recheck under the lock means racing first callers still end up with one factory.
          if (factoryInstance == null) {
              factoryInstance = new Data_PO_HeightDefinitionFactory();
          }
          retval = factoryInstance;
          locker.ExitWriteLock();
      }
      return retval;
    }
  }
} // class Data_PO_HeightDefinition
} // namespace BradaTo.SDK
