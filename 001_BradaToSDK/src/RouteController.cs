using System;

namespace BradaTo.SDK {

public class RouteController {

  /// <summary>
  /// A zero pointer gives a null key rather than an empty string.
  /// </summary>
  public String GetKey() { IntPtr nullableIntPtrReturnValue = Djinee.RouteController_GetKey(instance); String returnValue = IntPtr.Zero != nullableIntPtrReturnValue ? new String(nullableIntPtrReturnValue) : null; GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// Each IsType_ call asks native code about the kind of controller and does not construct a
  /// wrapper. The matching AsType_ call returns null when native code yields a zero handle.
  /// </summary>
  public bool IsType_CompProperties() { bool returnValue = Djinee.RouteController_IsType_CompProperties(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// A zero handle means this controller is not of the requested kind, so null is returned.
  /// Otherwise the shared factory supplies the wrapper, and the native release call runs only if an
  /// existing wrapper was reused.
  /// </summary>
  public CompProperties AsType_CompProperties() { IntPtr intPtrReturnValue = Djinee.RouteController_AsType_CompProperties(instance); CompProperties returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = CompProperties.Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.CompProperties_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }
  public bool IsType_RouteController() { bool returnValue = Djinee.RouteController_IsType_RouteController(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// The result comes from RouteController.Factory, so it may be a different managed object from
  /// this one even when it wraps the same kind.
  /// </summary>
  public RouteController AsType_RouteController() { IntPtr intPtrReturnValue = Djinee.RouteController_AsType_RouteController(instance); RouteController returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.RouteController_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }
  public bool IsType_AchseVertexController() { bool returnValue = Djinee.RouteController_IsType_AchseVertexController(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// This follows the same pattern as the other conversions. Null means native code returned no
  /// handle, and the release call runs only for a reused existing wrapper.
  /// </summary>
  public AchseVertexController AsType_AchseVertexController() { IntPtr intPtrReturnValue = Djinee.RouteController_AsType_AchseVertexController(instance); AchseVertexController returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = AchseVertexController.Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.AchseVertexController_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }
  public bool IsType_GradienteVertexController() { bool returnValue = Djinee.RouteController_IsType_GradienteVertexController(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// The result is null on a zero handle. The handle is released only when
  /// GradienteVertexController.Factory reused an existing wrapper.
  /// </summary>
  public GradienteVertexController AsType_GradienteVertexController() { IntPtr intPtrReturnValue = Djinee.RouteController_AsType_GradienteVertexController(instance); GradienteVertexController returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = GradienteVertexController.Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.GradienteVertexController_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }
  public bool IsType_GradienteParabelController() { bool returnValue = Djinee.RouteController_IsType_GradienteParabelController(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// The result is null on a zero handle. The handle is released only when the factory reports an
  /// existing wrapper.
  /// </summary>
  public GradienteParabelController AsType_GradienteParabelController() { IntPtr intPtrReturnValue = Djinee.RouteController_AsType_GradienteParabelController(instance); GradienteParabelController returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = GradienteParabelController.Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.GradienteParabelController_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }
  public bool IsType_AchseVertexParameterController() { bool returnValue = Djinee.RouteController_IsType_AchseVertexParameterController(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// The result is null on a zero handle. The handle is released only when an existing wrapper was reused.
  /// </summary>
  public AchseVertexParameterController AsType_AchseVertexParameterController() { IntPtr intPtrReturnValue = Djinee.RouteController_AsType_AchseVertexParameterController(instance); AchseVertexParameterController returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = AchseVertexParameterController.Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.AchseVertexParameterController_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }

  /// <summary>
  /// Lazy creation, checked again under the write lock so concurrent first callers share one
  /// factory.
  /// </summary>
  public static RouteControllerFactory Factory
  {
      get
      {
          RouteControllerFactory factory = factoryInstance;
          if (null == factory)
          {
              locker.EnterWriteLock();

              if (null == factoryInstance)
              {
                  factoryInstance = new RouteControllerFactory();
              }
              factory = factoryInstance;

              locker.ExitWriteLock();
          }

          return factory;
      }
  }

  /// <summary>
  /// This handle is owned by this wrapper and released by the finalizer. It is non-zero while the
  /// object is in use.
  /// </summary>
  internal IntPtr instance = IntPtr.Zero;

  internal RouteController(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
  }

  /// <summary>
  /// The handle is released once and then zeroed, so a repeated finalizer run is harmless.
  /// </summary>
  ~RouteController() {
      if (IntPtr.Zero != instance)
      {
          Djinee.RouteController_Release(instance);
          instance = IntPtr.Zero;
      }
  }

  private static RouteControllerFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  public class RouteControllerFactory : DjineeFactory<RouteController>
  {
     /// <summary>
     /// This is only reached with non-zero handles. Callers map zero to null first.
     /// </summary>
     internal override RouteController CreateManaged(IntPtr native) {
         ILog.Assert(IntPtr.Zero != native);
         return new RouteController(native);
     }
  }
}
}
