/*
 * Wraps a native 2D route element handle and forwards geometry queries to it: points and
 * derivatives at a parameter or a station, start and end positions, radii, stations, length,
 * curvature, tangent angle, bounding box, transformation and projection onto a cross section. Type
 * checks and casts let a caller move to RouteLine2D, RouteCircularArc, RouteTransition2D or
 * Curve2D; each cast wraps a non-zero native handle through the target type's factory and releases
 * the extra reference when an existing wrapper comes back. Methods with an out point or vector
 * first create a new wrapper and pass its handle by reference to the native call that computes the
 * result. Each instance method follows its native call with GC.KeepAlive on this and on every
 * wrapper it handed over, so no finalizer can release a handle during the call.
 */
using System;

namespace BradaTo.SDK
{
   public class RouteElement2D
   {
//---------------------------------------------------------
      public RouteElement2D AsType_RouteElement2D()
      {
         // Casting to its own type still goes through the native cast and the factory lookup, so
         // the object returned is the wrapper the factory gives for that handle.
         IntPtr tempValuePtr = Djinee.RouteElement2D_AsType_RouteElement2D(instance);
         RouteElement2D ret;
         if (IntPtr.Zero == tempValuePtr)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            ret = RouteElement2D.Factory.Get(out found, tempValuePtr);
            // A reused existing wrapper keeps one reference, so the extra one returned by the cast
            // is released.
            if (found)
            {
               Djinee.RouteElement2D_Release(tempValuePtr);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }
      
      public bool IsType_RouteElement2D()
      {
         bool lock_tempValue = Djinee.RouteElement2D_IsType_RouteElement2D(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

//---------------------------------------------------------
      public RouteLine2D AsType_RouteLine2D()
      {
         // A zero handle from the native cast becomes null, so callers can test the result instead
         // of calling IsType_RouteLine2D first.
         IntPtr tempValuePtr = Djinee.RouteElement2D_AsType_RouteLine2D(instance);
         RouteLine2D ret;
         if (IntPtr.Zero == tempValuePtr)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            // When found is true the extra native reference is dropped, the same rule as in the
            // other casts.
            ret = RouteLine2D.Factory.Get(out found, tempValuePtr);
            if (found)
            {
               Djinee.RouteLine2D_Release(tempValuePtr);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }
      
      public bool IsType_RouteLine2D()
      {
         bool lock_tempValue = Djinee.RouteElement2D_IsType_RouteLine2D(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

//---------------------------------------------------------
      public RouteCircularArc AsType_RouteCircularArc()
      {
         // Same pattern as the other casts: zero yields null, and a reused RouteCircularArc
         // wrapper has the extra reference released.
         IntPtr tempValuePtr = Djinee.RouteElement2D_AsType_RouteCircularArc(instance);
         RouteCircularArc ret;
         if (IntPtr.Zero == tempValuePtr)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            ret = RouteCircularArc.Factory.Get(out found, tempValuePtr);
            if (found)
            {
               Djinee.RouteCircularArc_Release(tempValuePtr);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }
      
      public bool IsType_RouteCircularArc()
      {
         bool lock_tempValue = Djinee.RouteElement2D_IsType_RouteCircularArc(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

//---------------------------------------------------------
      public RouteTransition2D AsType_RouteTransition2D()
      {
         IntPtr tempValuePtr = Djinee.RouteElement2D_AsType_RouteTransition2D(instance);
         RouteTransition2D ret;
         if (IntPtr.Zero == tempValuePtr)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            ret = RouteTransition2D.Factory.Get(out found, tempValuePtr);
            if (found)
            {
               Djinee.RouteTransition2D_Release(tempValuePtr);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }
      
      public bool IsType_RouteTransition2D()
      {
         bool lock_tempValue = Djinee.RouteElement2D_IsType_RouteTransition2D(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

//---------------------------------------------------------
      public Curve2D AsType_Curve2D()
      {
         IntPtr tempValuePtr = Djinee.RouteElement2D_AsType_Curve2D(instance);
         Curve2D ret;
         if (IntPtr.Zero == tempValuePtr)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            // Curve2D handles are wrapped through Curve2D.Factory and released with
            // Curve2D_Release, matching that type.
            ret = Curve2D.Factory.Get(out found, tempValuePtr);
            if (found)
            {
               Djinee.Curve2D_Release(tempValuePtr);
            }
         }
         GC.KeepAlive(this);
         return ret;
      }
      
      public bool IsType_Curve2D()
      {
         bool lock_tempValue = Djinee.RouteElement2D_IsType_Curve2D(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public AchseElementType GetElementType()
      {
         // The native code is an int cast straight to AchseElementType with no range check, so a
         // value outside the enum's members comes back as an unnamed enum value.
         int lock_tempValue = Djinee.RouteElement2D_GetElementType(instance);
         AchseElementType ret = (AchseElementType)lock_tempValue;
         GC.KeepAlive(this);
         return ret;
      }
      
      public void EvaluateParameter(out PointD2 aimPoint,double u)
      {
         // A new PointD2 is made on every call, so callers get a separate point each time.
         aimPoint = PointD2.Factory.Get();
         IntPtr lock_aimPoint = aimPoint.instance;
         Djinee.RouteElement2D_EvaluateParameter_PointD2_Float64(instance, ref lock_aimPoint,u);
         GC.KeepAlive(this); 
         // aimPoint is kept alive too, because only its raw handle was passed to the native call.
         GC.KeepAlive(aimPoint);
      }

public void DeriveParameter(out VectorD2 aim,double u,byte r)
      {
         aim = VectorD2.Factory.Get();
         IntPtr lock_aim = aim.instance;
         // r is passed through unchanged as an unsigned byte alongside u; the result vector is the
         // new VectorD2 made just above.
         Djinee.RouteElement2D_DeriveParameter_VectorD2_Float64_UInt8(instance, ref lock_aim,u,r);
         GC.KeepAlive(this); 
         GC.KeepAlive(aim);
      }

public void EvaluateStation(out PointD2 aim,double s)
      {
         aim = PointD2.Factory.Get();
         IntPtr lock_aim = aim.instance;
         // Works like EvaluateParameter but is keyed by the station s instead of the parameter u.
         Djinee.RouteElement2D_EvaluateStation_PointD2_Float64(instance, ref lock_aim,s);
         GC.KeepAlive(this); 
         GC.KeepAlive(aim);
      }

public void DeriveStation(out VectorD2 aim,double s,byte r)
      {
         aim = VectorD2.Factory.Get();
         IntPtr lock_aim = aim.instance;
         Djinee.RouteElement2D_DeriveStation_VectorD2_Float64_UInt8(instance, ref lock_aim,s,r);
         GC.KeepAlive(this); 
         GC.KeepAlive(aim);
      }

public void GetStartPosition(out PointD2 aimStart)
      {
         // Start and end positions each return a fresh PointD2 wrapper whose handle the native
         // call receives.
         aimStart = PointD2.Factory.Get();
         IntPtr lock_aimStart = aimStart.instance;
         Djinee.RouteElement2D_GetStartPosition_PointD2(instance, ref lock_aimStart);
         GC.KeepAlive(this); 
         GC.KeepAlive(aimStart);
      }

public void GetEndPosition(out PointD2 aimEnd)
      {
         aimEnd = PointD2.Factory.Get();
         IntPtr lock_aimEnd = aimEnd.instance;
         Djinee.RouteElement2D_GetEndPosition_PointD2(instance, ref lock_aimEnd);
         GC.KeepAlive(this); 
         GC.KeepAlive(aimEnd);
      }

      public double GetStartRadius()
      {
         double lock_tempValue = Djinee.RouteElement2D_GetStartRadius(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public double GetEndRadius()
      {
         double lock_tempValue = Djinee.RouteElement2D_GetEndRadius(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public double GetStartStation()
      {
         double lock_tempValue = Djinee.RouteElement2D_GetStartStation(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public double GetEndStation()
      {
         double lock_tempValue = Djinee.RouteElement2D_GetEndStation(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public double GetStationLength()
      {
         double lock_tempValue = Djinee.RouteElement2D_GetStationLength(instance);
         GC.KeepAlive(this);
         return lock_tempValue;
      }
      
      public double ParameterToStation(double u)
      {   
         // ParameterToStation and StationToParameter each forward a single double, and the
         // conversion happens entirely on the native side.
         double lock_tempValue = Djinee.RouteElement2D_ParameterToStation_Float64(instance, u);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public double StationToParameter(double s)
      {   
         double lock_tempValue = Djinee.RouteElement2D_StationToParameter_Float64(instance, s);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public double GetCurvatureParameter(double parameter)
      {
         double lock_tempValue = Djinee.RouteElement2D_GetCurvatureParameter_Float64(instance, parameter);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public double GetCurvatureStation(double station)
      {
         double lock_tempValue = Djinee.RouteElement2D_GetCurvatureStation_Float64(instance, station);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public BBox2D GetBBox()
      {
         // Unlike the other handle results, the box is not looked up through a factory and no
         // reference is released, so each call builds a new BBox2D around the returned handle; a
         // zero handle gives null.
         IntPtr tempValue = Djinee.RouteElement2D_GetBBox(instance);   
         BBox2D ret = (IntPtr.Zero != tempValue) 
                        ? new BBox2D(tempValue) // Should be no own class and no factory, holding native handle directly.
                        : null;
         GC.KeepAlive(this);
         return ret;
      }
      public double GetTangentAngleParameter(double parameter)
      {
         double lock_tempValue = Djinee.RouteElement2D_GetTangentAngleParameter_Float64(instance, parameter);
         GC.KeepAlive(this);
         return lock_tempValue;
      }

      public RouteElement2D GetTransformed(Transformer transformer)
      {
         // A null transformer is sent to the native call as a zero handle.
         IntPtr lock_transformer = (transformer != null) ? transformer.instance : IntPtr.Zero;
         IntPtr tempValuePtr = Djinee.RouteElement2D_GetTransformed_Transformer(instance, lock_transformer);
         RouteElement2D ret;
         if (IntPtr.Zero == tempValuePtr)
         {
            ret = null;
         }
         else
         {
            bool found = false;
            // The transformed element comes back as a RouteElement2D handle and is wrapped through
            // this class's own factory, not a derived type's.
            ret = RouteElement2D.Factory.Get(out found, tempValuePtr);
            // A reused existing wrapper keeps one reference, so the extra one returned by the native
            // call is released.
            if (found)
            {
               Djinee.RouteElement2D_Release(tempValuePtr);
            }
         }
         GC.KeepAlive(this);
         if (transformer != null)
         {
            // transformer is kept alive only when it is non-null, since a null one gave no handle.
            GC.KeepAlive(transformer);
         }
         return ret;
      }

      public bool TryProjectToCrossSection(ref double aimTValue,ref double aimStation,PointD2 point,bool orthogonal)
      {
         // The ref doubles are copied into locals for the native call and copied back afterward,
         // so the caller's variables take whatever the native call left there, whether it returned
         // true or false.
         Double lock_aimTValue = aimTValue;
         Double lock_aimStation = aimStation;
         // point is dereferenced without a null check, so a null point throws
         // NullReferenceException before any native call.
         IntPtr lock_point = point.instance;
         bool lock_tempValue = Djinee.RouteElement2D_TryProjectToCrossSection_Float64_Float64_PointD2_bool(instance, ref lock_aimTValue,ref lock_aimStation,lock_point,orthogonal);  
         GC.KeepAlive(this);
         aimTValue = lock_aimTValue;
         aimStation = lock_aimStation;
         GC.KeepAlive(point);
         return lock_tempValue;
      }

public class RouteElement2DFactory : DjineeFactory<RouteElement2D>
{
/// <summary>
/// This factory adds no native Get of its own; RouteElement2D wrappers come from the casts and
/// GetTransformed through Factory.Get(out found, handle), and this method builds each new one after
/// asserting the handle is non-zero.
/// </summary>
internal override RouteElement2D CreateManaged(IntPtr native)
{
ILog.Assert(IntPtr.Zero != native);
return new RouteElement2D(native);
}
}

            private static RouteElement2DFactory factoryInstance = null;
            private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
            public static RouteElement2DFactory Factory
            {
                get
                {
                    // The field is read once without the lock; only while it is null does the
                    // getter take the write lock and check again, so concurrent first calls store
                    // a single factory.
                    RouteElement2DFactory localInstance = factoryInstance;
                    if (localInstance == null)
                    {
                        locker.EnterWriteLock();
                        if (factoryInstance == null)
                        {
                            factoryInstance = new RouteElement2DFactory();
                        }
                        localInstance = factoryInstance;
                        locker.ExitWriteLock();
                    }
                    return localInstance;
                }
            }
            internal IntPtr instance = IntPtr.Zero;
            internal RouteElement2D(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                instance = native;
            }
            ~RouteElement2D()
            {
            // Only a non-zero handle is released, and clearing it keeps this wrapper from
            // releasing the same handle twice.
            if (IntPtr.Zero != instance)
            {
                Djinee.RouteElement2D_Release(instance);
                instance = IntPtr.Zero;
            }
            }
    }
}
