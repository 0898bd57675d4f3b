namespace BradaTo.SDK
{

  /// <summary>
  /// Class Curve2D, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
  /// </summary>
  public partial class Curve2D
  {
    /// <summary>
    /// Function GetNumElements, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>int</returns>
    public int GetNumElements(
      )
    {

      // The native call receives only the raw handle, so nothing else in this method keeps the
      // wrapper reachable; without the KeepAlive below, the finalizer could release the native
      // object while the call is still running.
      int returnValue =
        Djinee.Curve2D_GetNumElements(
          instance);
      // Holds this wrapper alive until the native call has returned, so its finalizer cannot
      // release the handle mid-call.
      System.GC.KeepAlive(this);

      return returnValue;

    } // int GetNumElements(...)


    /// <summary>
    /// Function GetElementAt, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="index">of address type VectorIndexT</param>
    /// <returns>RouteElement2D</returns>
    public RouteElement2D GetElementAt(
      int index)
    {

      // A zero handle from the native side becomes a null result rather than a wrapper around an
      // empty pointer.
      System.IntPtr returnValueNative =
        Djinee.Curve2D_GetElementAt_IndexT(
          instance,
          index);
      RouteElement2D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        // The factory reports whether it built a new wrapper for this handle or returned one it
        // already tracks.
        bool found;
        returnValue =
        RouteElement2D.Factory.Get(
          out found,
          returnValueNative);
        // When an existing wrapper was reused, the handle returned here is released once, so
        // the native object is not counted twice; a new wrapper skips this step.
        if (found)
      {
          Djinee.RouteElement2D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteElement2D GetElementAt(...)


    /// <summary>
    /// Function GetElementStationRangeAt, SDK Version 0.0.473, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aimStartStation">of address type double</param>
    /// <param name="aimEndStation">of address type double</param>
    /// <param name="index">of address type VectorIndexT</param>
    public void GetElementStationRangeAt(
      ref double aimStartStation,
      ref double aimEndStation,
      int index)
    {

      // The ref values are copied into locals, passed to the native call by reference, and copied
      // back only after it returns, so callers see either their old values or the native results.
      double aimStartStationNative = aimStartStation;
      double aimEndStationNative = aimEndStation;
      Djinee.Curve2D_GetElementStationRangeAt_Float64_Float64_IndexT(
        instance,
        ref aimStartStationNative,
        ref aimEndStationNative,
        index);
      System.GC.KeepAlive(this);

      aimStartStation = aimStartStationNative;
      aimEndStation = aimEndStationNative;

    } // void GetElementStationRangeAt(...)


    /// <summary>
    /// Function TryGetElementRangeFromStationRange, SDK Version 0.0.473, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aimStartIndex">of address type VectorIndexT</param>
    /// <param name="aimEndIndex">of address type VectorIndexT</param>
    /// <param name="startStation">of address type double</param>
    /// <param name="endStation">of address type double</param>
    /// <returns>bool</returns>
    public bool TryGetElementRangeFromStationRange(
      ref int aimStartIndex,
      ref int aimEndIndex,
      double startStation,
      double endStation)
    {

      // Both indices go in with the caller's values and come back overwritten; whether they are
      // meaningful when the call returns false depends on the native side.
      int aimStartIndexNative = aimStartIndex;
      int aimEndIndexNative = aimEndIndex;
      bool returnValue =
        Djinee.Curve2D_TryGetElementRangeFromStationRange_IndexT_IndexT_Float64_Float64(
          instance,
          ref aimStartIndexNative,
          ref aimEndIndexNative,
          startStation,
          endStation);
      System.GC.KeepAlive(this);

      aimStartIndex = aimStartIndexNative;
      aimEndIndex = aimEndIndexNative;

      return returnValue;

    } // bool TryGetElementRangeFromStationRange(...)


    /// <summary>
    /// Function GetStartStationAt, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="elementIndex">of address type VectorIndexT</param>
    /// <returns>double</returns>
    public double GetStartStationAt(
      int elementIndex)
    {

      double returnValue =
        Djinee.Curve2D_GetStartStationAt_IndexT(
          instance,
          elementIndex);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetStartStationAt(...)


    /// <summary>
    /// Function GetEndStationAt, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="elementIndex">of address type VectorIndexT</param>
    /// <returns>double</returns>
    public double GetEndStationAt(
      int elementIndex)
    {

      double returnValue =
        Djinee.Curve2D_GetEndStationAt_IndexT(
          instance,
          elementIndex);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetEndStationAt(...)


    /// <summary>
    /// Function GetElementIndexAtStation, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="station">of address type double</param>
    /// <returns>int</returns>
    public int GetElementIndexAtStation(
      double station)
    {

      // The native call chooses the index; this wrapper does not check it against GetNumElements.
      int returnValue =
        Djinee.Curve2D_GetElementIndexAtStation_Float64(
          instance,
          station);
      System.GC.KeepAlive(this);

      return returnValue;

    } // int GetElementIndexAtStation(...)


    /// <summary>
    /// Function ConvertToPrimitives, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    public void ConvertToPrimitives(
      )
    {

      Djinee.Curve2D_ConvertToPrimitives(
        instance);
      System.GC.KeepAlive(this);

    } // void ConvertToPrimitives(...)


    /// <summary>
    /// Function TryCreateDiscretization, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="startStation">of address type double</param>
    /// <param name="endStation">of address type double</param>
    /// <param name="siteDeviation">of address type double</param>
    /// <returns>Discretization</returns>
    public Discretization TryCreateDiscretization(
      double startStation,
      double endStation,
      double siteDeviation)
    {

      // A zero handle, which the Try prefix suggests means no discretization could be made, is
      // returned as null.
      System.IntPtr returnValueNative =
        Djinee.Curve2D_TryCreateDiscretization_Float64_Float64_Float64(
          instance,
          startStation,
          endStation,
          siteDeviation);
      Discretization returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        Discretization.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.Discretization_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // Discretization TryCreateDiscretization(...)


    /// <summary>
    /// Function GetDrawSide, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="elementIndex">of address type VectorIndexT</param>
    /// <returns>bool</returns>
    public bool GetDrawSide(
      int elementIndex)
    {

      bool returnValue =
        Djinee.Curve2D_GetDrawSide_IndexT(
          instance,
          elementIndex);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool GetDrawSide(...)


    /// <summary>
    /// Function GetElementType, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>AchseElementType</returns>
    public AchseElementType GetElementType(
      )
    {

      // The native int is cast straight to the enum; a value with no matching member still passes
      // through unchanged.
      int returnValueNative =
        Djinee.Curve2D_GetElementType(
          instance);
      AchseElementType returnValue = (AchseElementType)returnValueNative;

      System.GC.KeepAlive(this);

      return returnValue;

    } // AchseElementType GetElementType(...)


    /// <summary>
    /// Function EvaluateParameter, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aimPoint">of address type PointD2</param>
    /// <param name="u">of address type double</param>
    public void EvaluateParameter(
      out PointD2 aimPoint,
      double u)
    {

      // The out point is created first so that the native call can write into its storage; the
      // handle is passed by ref, so the native side may also replace it, and that change is not
      // copied back to aimPoint.
      aimPoint = PointD2.Factory.Get();
      System.IntPtr aimPointNative = aimPoint.instance;
      Djinee.Curve2D_EvaluateParameter_PointD2_Float64(
        instance,
        ref aimPointNative,
        u);
      System.GC.KeepAlive(this);

      // Keeps the output point alive until the native write into its storage is done.
      System.GC.KeepAlive(aimPoint);

    } // void EvaluateParameter(...)


    /// <summary>
    /// Function DeriveParameter, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aim">of address type VectorD2</param>
    /// <param name="u">of address type double</param>
    /// <param name="r">of address type uint8</param>
    public void DeriveParameter(
      out VectorD2 aim,
      double u,
      byte r)
    {

      // The derivative order r is passed to the native side unchecked.
      aim = VectorD2.Factory.Get();
      System.IntPtr aimNative = aim.instance;
      Djinee.Curve2D_DeriveParameter_VectorD2_Float64_UInt8(
        instance,
        ref aimNative,
        u,
        r);
      System.GC.KeepAlive(this);

      System.GC.KeepAlive(aim);

    } // void DeriveParameter(...)


    /// <summary>
    /// Function EvaluateStation, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aim">of address type PointD2</param>
    /// <param name="s">of address type double</param>
    public void EvaluateStation(
      out PointD2 aim,
      double s)
    {

      aim = PointD2.Factory.Get();
      System.IntPtr aimNative = aim.instance;
      Djinee.Curve2D_EvaluateStation_PointD2_Float64(
        instance,
        ref aimNative,
        s);
      System.GC.KeepAlive(this);

      System.GC.KeepAlive(aim);

    } // void EvaluateStation(...)


    /// <summary>
    /// Function DeriveStation, SDK Version 0.0.473, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aim">of address type VectorD2</param>
    /// <param name="s">of address type double</param>
    /// <param name="r">of address type uint8</param>
    public void DeriveStation(
      out VectorD2 aim,
      double s,
      byte r)
    {

      aim = VectorD2.Factory.Get();
      System.IntPtr aimNative = aim.instance;
      Djinee.Curve2D_DeriveStation_VectorD2_Float64_UInt8(
        instance,
        ref aimNative,
        s,
        r);
      System.GC.KeepAlive(this);

      System.GC.KeepAlive(aim);

    } // void DeriveStation(...)


    /// <summary>
    /// Function GetStartPosition, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aimStart">of address type PointD2</param>
    public void GetStartPosition(
      out PointD2 aimStart)
    {

      aimStart = PointD2.Factory.Get();
      System.IntPtr aimStartNative = aimStart.instance;
      Djinee.Curve2D_GetStartPosition_PointD2(
        instance,
        ref aimStartNative);
      System.GC.KeepAlive(this);

      System.GC.KeepAlive(aimStart);

    } // void GetStartPosition(...)


    /// <summary>
    /// Function GetEndPosition, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aimEnd">of address type PointD2</param>
    public void GetEndPosition(
      out PointD2 aimEnd)
    {

      aimEnd = PointD2.Factory.Get();
      System.IntPtr aimEndNative = aimEnd.instance;
      Djinee.Curve2D_GetEndPosition_PointD2(
        instance,
        ref aimEndNative);
      System.GC.KeepAlive(this);

      System.GC.KeepAlive(aimEnd);

    } // void GetEndPosition(...)


    /// <summary>
    /// Function GetStartRadius, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetStartRadius(
      )
    {

      double returnValue =
        Djinee.Curve2D_GetStartRadius(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetStartRadius(...)


    /// <summary>
    /// Function GetEndRadius, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetEndRadius(
      )
    {

      double returnValue =
        Djinee.Curve2D_GetEndRadius(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetEndRadius(...)


    /// <summary>
    /// Function GetStartStation, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetStartStation(
      )
    {

      double returnValue =
        Djinee.Curve2D_GetStartStation(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetStartStation(...)


    /// <summary>
    /// Function GetEndStation, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetEndStation(
      )
    {

      double returnValue =
        Djinee.Curve2D_GetEndStation(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetEndStation(...)


    /// <summary>
    /// Function GetStationLength, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetStationLength(
      )
    {

      double returnValue =
        Djinee.Curve2D_GetStationLength(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetStationLength(...)


    /// <summary>
    /// Function ParameterToStation, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="u">of address type double</param>
    /// <returns>double</returns>
    public double ParameterToStation(
      double u)
    {

      double returnValue =
        Djinee.Curve2D_ParameterToStation_Float64(
          instance,
          u);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double ParameterToStation(...)


    /// <summary>
    /// Function StationToParameter, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <returns>double</returns>
    public double StationToParameter(
      double s)
    {

      double returnValue =
        Djinee.Curve2D_StationToParameter_Float64(
          instance,
          s);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double StationToParameter(...)


    /// <summary>
    /// Function GetCurvatureParameter, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="parameter">of address type double</param>
    /// <returns>double</returns>
    public double GetCurvatureParameter(
      double parameter)
    {

      double returnValue =
        Djinee.Curve2D_GetCurvatureParameter_Float64(
          instance,
          parameter);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetCurvatureParameter(...)


    /// <summary>
    /// Function GetCurvatureStation, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="station">of address type double</param>
    /// <returns>double</returns>
    public double GetCurvatureStation(
      double station)
    {

      double returnValue =
        Djinee.Curve2D_GetCurvatureStation_Float64(
          instance,
          station);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetCurvatureStation(...)


    /// <summary>
    /// Function GetBBox, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>BBox2D</returns>
    public BBox2D GetBBox(
      )
    {

      System.IntPtr returnValueNative =
        Djinee.Curve2D_GetBBox(
          instance);
      // Unlike element results, the box is wrapped directly and not taken from a factory, so no
      // extra release follows.
      BBox2D returnValue = System.IntPtr.Zero != returnValueNative ? new BBox2D(returnValueNative) : null;

      System.GC.KeepAlive(this);

      return returnValue;

    } // BBox2D GetBBox(...)


    /// <summary>
    /// Function GetTangentAngleParameter, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="parameter">of address type double</param>
    /// <returns>double</returns>
    public double GetTangentAngleParameter(
      double parameter)
    {

      double returnValue =
        Djinee.Curve2D_GetTangentAngleParameter_Float64(
          instance,
          parameter);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetTangentAngleParameter(...)


    /// <summary>
    /// Function GetTransformed, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="transformer">of address type Transformer</param>
    /// <returns>RouteElement2D</returns>
    public RouteElement2D GetTransformed(
      Transformer transformer)
    {

      // A null transformer is passed on as a zero handle, and the native call decides what that
      // means.
      System.IntPtr transformerNative = transformer != null ? transformer.instance : System.IntPtr.Zero;
      System.IntPtr returnValueNative =
        Djinee.Curve2D_GetTransformed_Transformer(
          instance,
          transformerNative);
      RouteElement2D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        RouteElement2D.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.RouteElement2D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);
      // KeepAlive is only needed, and only called, when a transformer was passed in.
      if (transformer != null)
      {

        System.GC.KeepAlive(transformer);

      }

      return returnValue;

    } // RouteElement2D GetTransformed(...)


    /// <summary>
    /// Function TryProjectToCrossSection, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <param name="aimTValue">of address type double</param>
    /// <param name="aimStation">of address type double</param>
    /// <param name="point">of address type PointD2</param>
    /// <param name="orthogonal">of address type bool</param>
    /// <returns>bool</returns>
    public bool TryProjectToCrossSection(
      ref double aimTValue,
      ref double aimStation,
      PointD2 point,
      bool orthogonal)
    {

      double aimTValueNative = aimTValue;
      double aimStationNative = aimStation;
      // The point is dereferenced without a null check, so a null point throws before the native
      // call.
      System.IntPtr pointNative = point.instance;
      bool returnValue =
        Djinee.Curve2D_TryProjectToCrossSection_Float64_Float64_PointD2_bool(
          instance,
          ref aimTValueNative,
          ref aimStationNative,
          pointNative,
          orthogonal);
      System.GC.KeepAlive(this);

      aimTValue = aimTValueNative;
      aimStation = aimStationNative;
      System.GC.KeepAlive(point);

      return returnValue;

    } // bool TryProjectToCrossSection(...)


    /// <summary>
    /// Function IsType_RouteElement2D, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_RouteElement2D(
      )
    {

      bool returnValue =
        Djinee.Curve2D_IsType_RouteElement2D(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_RouteElement2D(...)


    /// <summary>
    /// Function AsType_RouteElement2D, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
    /// </summary>
    /// <returns>RouteElement2D</returns>
    public RouteElement2D AsType_RouteElement2D(
      )
    {

      System.IntPtr returnValueNative =
        Djinee.Curve2D_AsType_RouteElement2D(
          instance);
      RouteElement2D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        RouteElement2D.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.RouteElement2D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteElement2D AsType_RouteElement2D(...)

  } // partial class Curve2D

  /// <summary>
  /// Class Curve2DFactory, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
  /// </summary>
  public partial class Curve2D
  {
    /// <summary>
    /// One factory per type, built lazily the first time Factory is read.
    /// </summary>
    private static Curve2DFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static Curve2DFactory Factory
    {
      get
      {
        Curve2DFactory value = factoryInstance;
        // Double-checked creation: the unlocked read is the fast path, and a second check under
        // the lock stops two threads from each building a factory. If the constructor throws, the
        // write lock is never released.
        if (value == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new Curve2DFactory();
          }
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }
    public class Curve2DFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.Curve2D>
    {

      public Curve2DFactory(
        )
      {


      } // Curve2DFactory()


      /// <summary>
      /// Function Copy, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
      /// </summary>
      /// <param name="rhs">of address type Curve2D</param>
      /// <returns>Curve2D</returns>
      public Curve2D Copy(
        Curve2D rhs)
      {

        // A null source is forwarded as a zero handle; a zero result comes back as null.
        System.IntPtr rhsNative = rhs != null ? rhs.instance : System.IntPtr.Zero;
        System.IntPtr returnValueNative =
          Djinee.Curve2D_Factory_Copy_Curve2D(
            rhsNative);
        Curve2D returnValue = null;
        if (System.IntPtr.Zero != returnValueNative)
        {

          bool found;
          returnValue =
          Curve2D.Factory.Get(
            out found,
            returnValueNative);
          if (found)
        {
            Djinee.Curve2D_Release(returnValueNative);
        }

        }

        if (rhs != null)
        {

          System.GC.KeepAlive(rhs);

        }

        return returnValue;

      } // Curve2D Copy(...)


      /// <summary>
      /// Function Get
      /// </summary>
      /// <param name="other">of address type Curve2D</param>
      /// <param name="startStation">of address type double</param>
      /// <param name="endStation">of address type double</param>
      /// <param name="newStartStation">of address type double</param>
      /// <returns>Curve2D</returns>
      public Curve2D Get(
        Curve2D other,
        double startStation,
        double endStation,
        double newStartStation)
      {

        // Returns a curve built from other over the range startStation to endStation, restationed
        // to begin at newStartStation.
        System.IntPtr otherNative = other != null ? other.instance : System.IntPtr.Zero;
        System.IntPtr returnValueNative =
          Djinee.Curve2D_Factory_Get_Curve2D_Float64_Float64_Float64(
            otherNative,
            startStation,
            endStation,
            newStartStation);
        Curve2D returnValue = null;
        if (System.IntPtr.Zero != returnValueNative)
        {

          bool found;
          returnValue =
          Curve2D.Factory.Get(
            out found,
            returnValueNative);
          if (found)
        {
            Djinee.Curve2D_Release(returnValueNative);
        }

        }

        if (other != null)
        {

          System.GC.KeepAlive(other);

        }

        return returnValue;

      } // Curve2D Get(...)


      /// <summary>
      /// Function CreateManaged, SDK Version 0.0.456, Filepath 'BradaTo.Shared/Curve.h'
      /// </summary>
      /// <param name="native">of address type System.IntPtr</param>
      /// <returns>Curve2D</returns>
      internal override Curve2D CreateManaged(
        System.IntPtr native)
      {

        // Only non-zero handles reach this point; the calling methods filter out zero before
        // asking the factory.
        ILog.Assert(System.IntPtr.Zero != native);

        return new Curve2D(
          native);

      } // Curve2D CreateManaged(...)

    } // class Curve2DFactory

  } // partial class Curve2D

#region native lib instance

  public partial class Curve2D
  {
    /// <summary>
    /// Zero marks a wrapper that holds no native object or whose object has already been released.
    /// </summary>
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal Curve2D(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      instance = native;
    } // Curve2D(...)

    /// <summary>
    /// The finalizer is the only release path here, since there is no Dispose; the native object
    /// lives until the GC collects the wrapper.
    /// </summary>
    ~ Curve2D()
    {
      if (System.IntPtr.Zero != instance)
      {
        Djinee.Curve2D_Release(
          instance);
        // Clearing the handle after releasing it means a second pass cannot release it again.
        instance = System.IntPtr.Zero;
      }
    } // ~ Curve2D(...)
  } // partial class Curve2D

#endregion
} // namespace BradaTo.SDK
