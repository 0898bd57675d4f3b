/*
 * Wraps a native route evaluation handle that answers queries at a station along a route built
 * from an Achse and a GradientePolyline. These cover height, 2D and 3D positions and derivatives,
 * slope, curvature and radius, and the reverse lookup from a point to a station. The factory's Get
 * takes both inputs, and SetGradiente can later replace the polyline on an existing helper. Every
 * call passes the stored handle to Djinee and then calls GC.KeepAlive(this), so the finalizer
 * cannot release the handle while native code still uses it. Out parameters are created as fresh
 * wrappers before each call, and ref doubles are copied in and back out.
 */
using System;

namespace BradaTo.SDK {

public class RouteEvaluationHelper {

  /// <summary>
  /// A null gradiente is sent as a zero handle. A non-null argument is kept alive past the call, so
  /// its own finalizer cannot free the handle that native code has just received.
  /// </summary>
  public void SetGradiente(GradientePolyline gradiente) { IntPtr gradienteInstance = gradiente != null ? gradiente.instance : IntPtr.Zero; Djinee.RouteEvaluationHelper_SetGradiente_GradientePolyline(instance, gradienteInstance); GC.KeepAlive(this); if (gradiente != null) GC.KeepAlive(gradiente); }
  public double GetHeight(double station) { double returnValue = Djinee.RouteEvaluationHelper_GetHeight_Float64(instance, station); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// aimPosition is replaced with a new PointD2 from its factory before the call and is never null
  /// on return. Its handle goes by ref but is not read back. The three methods below fill their out
  /// values the same way.
  /// </summary>
  public void GetPosition2D(out PointD2 aimPosition, double station) { aimPosition = PointD2.Factory.Get(); IntPtr cast_aimPosition = aimPosition.instance; Djinee.RouteEvaluationHelper_GetPosition2D_PointD2_Float64(instance, ref cast_aimPosition, station); GC.KeepAlive(this); GC.KeepAlive(aimPosition); }
  public void GetDerive2D(out VectorD2 aimDirection, double station) { aimDirection = VectorD2.Factory.Get(); IntPtr cast_aimDirection = aimDirection.instance; Djinee.RouteEvaluationHelper_GetDerive2D_VectorD2_Float64(instance, ref cast_aimDirection, station); GC.KeepAlive(this); GC.KeepAlive(aimDirection); }
  public void GetPosition3D(out PointD3 aimPosition, double station) { aimPosition = PointD3.Factory.Get(); IntPtr cast_aimPosition = aimPosition.instance; Djinee.RouteEvaluationHelper_GetPosition3D_PointD3_Float64(instance, ref cast_aimPosition, station); GC.KeepAlive(this); GC.KeepAlive(aimPosition); }
  public void GetDerive3D(out VectorD3 aimDirection, double station) { aimDirection = VectorD3.Factory.Get(); IntPtr cast_aimDirection = aimDirection.instance; Djinee.RouteEvaluationHelper_GetDerive3D_VectorD3_Float64(instance, ref cast_aimDirection, station); GC.KeepAlive(this); GC.KeepAlive(aimDirection); }
  public double GetSlope1D(double station) { double returnValue = Djinee.RouteEvaluationHelper_GetSlope1D_Float64(instance, station); GC.KeepAlive(this); return returnValue; }
  public double GetHalbmesser(double station) { double returnValue = Djinee.RouteEvaluationHelper_GetHalbmesser_Float64(instance, station); GC.KeepAlive(this); return returnValue; }
  public double GetCurvature2D(double station) { double returnValue = Djinee.RouteEvaluationHelper_GetCurvature2D_Float64(instance, station); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// aimRadius is copied back even when false is returned, so on a false result the caller's
  /// variable holds whatever native code left there.
  /// </summary>
  public bool TryGetCircRadius(ref double aimRadius, double station) { double cast_aimRadius = aimRadius; bool returnValue = Djinee.RouteEvaluationHelper_TryGetCircRadius_Float64_Float64(instance, ref cast_aimRadius, station); GC.KeepAlive(this); aimRadius = cast_aimRadius; return returnValue; }
  public double GetApproxCurvature1D(double station) { double returnValue = Djinee.RouteEvaluationHelper_GetApproxCurvature1D_Float64(instance, station); GC.KeepAlive(this); return returnValue; }
  /// <summary>
  /// position is dereferenced first, so a null argument throws NullReferenceException before any
  /// native call. Station and signed distance are both copied back regardless of the result, and
  /// orthogonal is passed straight through.
  /// </summary>
  public bool TryGetStation(ref double aimStation, ref double aimSignedDistance, PointD2 position, bool orthogonal) { double cast_aimStation = aimStation; double cast_aimSignedDistance = aimSignedDistance; IntPtr cast_position = position.instance; bool returnValue = Djinee.RouteEvaluationHelper_TryGetStation_Float64_Float64_PointD2_bool(instance, ref cast_aimStation, ref cast_aimSignedDistance, cast_position, orthogonal); GC.KeepAlive(this); aimStation = cast_aimStation; aimSignedDistance = cast_aimSignedDistance; GC.KeepAlive(position); return returnValue; }

  /// <summary>
  /// Double-checked creation of the one shared factory under locker's write lock.
  /// </summary>
  public static RouteEvaluationHelperFactory Factory
  {
      get
      {
          RouteEvaluationHelperFactory factory = factoryInstance;
          if (null == factory)
          {
              locker.EnterWriteLock();

              if (null == factoryInstance)
              {
                  factoryInstance = new RouteEvaluationHelperFactory();
              }
              factory = factoryInstance;

              locker.ExitWriteLock();
          }

          return factory;
      }
  }

  /// <summary>
  /// Handle owned by this wrapper, cleared to zero by the finalizer after release.
  /// </summary>
  internal IntPtr instance = IntPtr.Zero;

  internal RouteEvaluationHelper(IntPtr native) {
      ILog.Assert(IntPtr.Zero != native);
      instance = native;
  }

  /// <summary>
  /// The release runs only for a non-zero handle, and clearing the field keeps it to at most once.
  /// </summary>
  ~RouteEvaluationHelper() {
      if (IntPtr.Zero != instance)
      {
          Djinee.RouteEvaluationHelper_Release(instance);
          instance = IntPtr.Zero;
      }
  }

  private static RouteEvaluationHelperFactory factoryInstance = null;
  private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
  public class RouteEvaluationHelperFactory : DjineeFactory<RouteEvaluationHelper>
  {
    public RouteEvaluationHelper Get(Achse achse, GradientePolyline gradiente)
    {
        // Either input may be null; each null becomes a zero handle, and native code decides
        // whether a helper results.
        IntPtr achseInstance = achse != null ? achse.instance : IntPtr.Zero;
        IntPtr gradienteInstance = gradiente != null ? gradiente.instance : IntPtr.Zero;
        IntPtr unitInstance = Djinee.RouteEvaluationHelper_Factory_Get_Achse_GradientePolyline(achseInstance, gradienteInstance);

        RouteEvaluationHelper returnValue;
        // No handle from native code means null is returned, with nothing to release.
        if (IntPtr.Zero == unitInstance)
        {
            returnValue = null;
        }
        else
        {
            bool found = false;
            // The native release call follows only when Factory.Get reused an existing wrapper for the
            // returned handle.
            returnValue = Factory.Get(out found, unitInstance);
            if (found)
            {
                Djinee.RouteEvaluationHelper_Release(unitInstance);
            }
        }

        if (achse != null)
        {
            GC.KeepAlive(achse); // in case Get caused temporary Achse to go out of scope
        }
        if (gradiente != null)
        {
            GC.KeepAlive(gradiente); // in case Get caused temporary GradientePolyline to go out of scope
        }
        return returnValue;
    }

     /// <summary>
     /// Creates a new wrapper around a non-zero handle.
     /// </summary>
     internal override RouteEvaluationHelper CreateManaged(IntPtr native) {
         ILog.Assert(IntPtr.Zero != native);
         return new RouteEvaluationHelper(native);
     }
  }
}
}
