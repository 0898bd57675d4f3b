/*
 * Wraps a native vertex controller handle, exposing the vertex's position, its neighbouring
 * positions, the station ranges tied to it, vertex insertion and removal, and conversion to other
 * controller kinds. Each method hands the stored handle to a Djinee native call and then keeps
 * this wrapper alive with GC.KeepAlive, so its finalizer cannot release the handle mid-call. Every
 * Add or Remove call has a matching Can query, and the mutating calls themselves return nothing.
 * Instances arrive through conversions such as RouteController.AsType_AchseVertexController,
 * because this class's factory has no Get method of its own.
 */
using System;

namespace BradaTo.SDK {

public class AchseVertexController {

  /// <summary>
  /// Returns null when native code gives no position handle; otherwise each call wraps the handle
  /// in a new PointD2. GetPosition3D works the same way with PointD3.
  /// </summary>
  public PointD2 GetPosition() { IntPtr nullableIntPtrReturnValue = Djinee.AchseVertexController_GetPosition(instance); PointD2 returnValue = IntPtr.Zero != nullableIntPtrReturnValue ? new PointD2(nullableIntPtrReturnValue) : null; GC.KeepAlive(this); return returnValue; }
  public PointD3 GetPosition3D() { IntPtr nullableIntPtrReturnValue = Djinee.AchseVertexController_GetPosition3D(instance); PointD3 returnValue = IntPtr.Zero != nullableIntPtrReturnValue ? new PointD3(nullableIntPtrReturnValue) : null; GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// newPosition is dereferenced before the native call, so a null argument throws
  /// NullReferenceException here; afterwards it is kept alive until the call has returned.
  /// </summary>
  public bool TrySetPosition(PointD2 newPosition) { IntPtr cast_newPosition = newPosition.instance; bool returnValue = Djinee.AchseVertexController_TrySetPosition_PointD2(instance, cast_newPosition); GC.KeepAlive(this); GC.KeepAlive(newPosition); return returnValue; }
  /// <summary>
  /// aimPosition is set to a fresh PointD2 before the call and is never null afterwards, even when
  /// false is returned. Its handle goes by ref but is not read back, so the caller keeps the
  /// wrapper created here; TryGetNextPosition follows the same steps.
  /// </summary>
  public bool TryGetPreviousPosition(out PointD2 aimPosition) { aimPosition = PointD2.Factory.Get(); IntPtr cast_aimPosition = aimPosition.instance; bool returnValue = Djinee.AchseVertexController_TryGetPreviousPosition_PointD2(instance, ref cast_aimPosition); GC.KeepAlive(this); GC.KeepAlive(aimPosition); return returnValue; }
  public bool TryGetNextPosition(out PointD2 aimPosition) { aimPosition = PointD2.Factory.Get(); IntPtr cast_aimPosition = aimPosition.instance; bool returnValue = Djinee.AchseVertexController_TryGetNextPosition_PointD2(instance, ref cast_aimPosition); GC.KeepAlive(this); GC.KeepAlive(aimPosition); return returnValue; }
  /// <summary>
  /// Both ref values are copied into locals, handed to native code by ref and copied back, so the
  /// caller's inputs are overwritten with whatever native code left there. GetInfluenceStationRange
  /// copies its values the same way.
  /// </summary>
  public void GetVerbundkurveStationRange(ref double aimMinStation, ref double aimMaxStation) { double cast_aimMinStation = aimMinStation; double cast_aimMaxStation = aimMaxStation; Djinee.AchseVertexController_GetVerbundkurveStationRange_Float64_Float64(instance, ref cast_aimMinStation, ref cast_aimMaxStation); GC.KeepAlive(this); aimMinStation = cast_aimMinStation; aimMaxStation = cast_aimMaxStation; }
  public void GetInfluenceStationRange(ref double aimMinStation, ref double aimMaxStation) { double cast_aimMinStation = aimMinStation; double cast_aimMaxStation = aimMaxStation; Djinee.AchseVertexController_GetInfluenceStationRange_Float64_Float64(instance, ref cast_aimMinStation, ref cast_aimMaxStation); GC.KeepAlive(this); aimMinStation = cast_aimMinStation; aimMaxStation = cast_aimMaxStation; }
  /// <summary>
  /// Each Can query sits directly before the Add or Remove call it pairs with; nothing in this
  /// wrapper calls the query on the caller's behalf.
  /// </summary>
  public bool CanAddVertexBefore() { bool returnValue = Djinee.AchseVertexController_CanAddVertexBefore(instance); GC.KeepAlive(this); return returnValue; }
  public void AddVertexBefore() { Djinee.AchseVertexController_AddVertexBefore(instance); GC.KeepAlive(this); }
  public bool CanAddVertexAfter() { bool returnValue = Djinee.AchseVertexController_CanAddVertexAfter(instance); GC.KeepAlive(this); return returnValue; }
  public void AddVertexAfter() { Djinee.AchseVertexController_AddVertexAfter(instance); GC.KeepAlive(this); }
  public bool CanRemoveVertex() { bool returnValue = Djinee.AchseVertexController_CanRemoveVertex(instance); GC.KeepAlive(this); return returnValue; }
  public void RemoveVertex() { Djinee.AchseVertexController_RemoveVertex(instance); GC.KeepAlive(this); }
  /// <summary>
  /// Null when native code returns no key handle.
  /// </summary>
  public String GetKey() { IntPtr nullableIntPtrReturnValue = Djinee.AchseVertexController_GetKey(instance); String returnValue = IntPtr.Zero != nullableIntPtrReturnValue ? new String(nullableIntPtrReturnValue) : null; GC.KeepAlive(this); return returnValue; }
  public bool IsType_CompProperties() { bool returnValue = Djinee.AchseVertexController_IsType_CompProperties(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// Null means native code returned no handle for this kind. The handle is released only when the
  /// factory reused an existing wrapper.
  /// </summary>
  public CompProperties AsType_CompProperties() { IntPtr intPtrReturnValue = Djinee.AchseVertexController_AsType_CompProperties(instance); CompProperties returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = CompProperties.Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.CompProperties_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }
  public bool IsType_RouteController() { bool returnValue = Djinee.AchseVertexController_IsType_RouteController(instance); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// The conversion goes through RouteController.Factory, and the release on a found wrapper uses
  /// RouteController_Release, matching the target type rather than this class.
  /// </summary>
  public RouteController AsType_RouteController() { IntPtr intPtrReturnValue = Djinee.AchseVertexController_AsType_RouteController(instance); RouteController returnValue; if (IntPtr.Zero == intPtrReturnValue) { returnValue = null; } else { bool found = false; returnValue = RouteController.Factory.Get(out found, intPtrReturnValue); if (found) { Djinee.RouteController_Release(intPtrReturnValue); } } GC.KeepAlive(this); return returnValue; }

  /// <summary>
  /// Double-checked lazy creation: a plain read first, then a second test under locker, so threads
  /// racing here still build one factory.
  /// </summary>
  public static AchseVertexControllerFactory Factory
  {
      get
      {
          AchseVertexControllerFactory factory = factoryInstance;
          if (null == factory)
          {
              locker.EnterWriteLock();

              if (null == factoryInstance)
              {
                  factoryInstance = new AchseVertexControllerFactory();
              }
              factory = factoryInstance;

              locker.ExitWriteLock();
          }

          return factory;
      }
  }

  /// <summary>
  /// Native handle owned by this wrapper; the finalizer releases it and resets it to zero.
  /// </summary>
  internal IntPtr instance = IntPtr.Zero;

  internal AchseVertexController(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
  }

  /// <summary>
  /// The release runs only for a non-zero handle, and zeroing it afterwards keeps it from running
  /// twice.
  /// </summary>
  ~AchseVertexController() {
      if (IntPtr.Zero != instance)
      {
          Djinee.AchseVertexController_Release(instance);
          instance = IntPtr.Zero;
      }
  }

  private static AchseVertexControllerFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  public class AchseVertexControllerFactory : DjineeFactory<AchseVertexController>
  {
     /// <summary>
     /// Builds a fresh wrapper around a non-zero handle.
     /// </summary>
     internal override AchseVertexController CreateManaged(IntPtr native) {
         ILog.Assert(IntPtr.Zero != native);
         return new AchseVertexController(native);
     }
  }
}
}
