namespace BradaTo.SDK
{

  /// <summary>
  /// Class Curve1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
  /// </summary>
  public partial class Curve1D
  {
    /// <summary>
    /// Function GetNumElements, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <returns>int</returns>
    public int GetNumElements(
      )
    {

      // The element count bounds the valid indices 0 to count-1 for GetElementAt, GetStationAt and
      // GetElementStationDomain; the wrapper itself does not check them.
      int returnValue =
        Djinee.Curve1D_GetNumElements(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // int GetNumElements(...)


    /// <summary>
    /// Function GetElementAt, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="index">of address type VectorDimensionIndexT</param>
    /// <returns>RouteElement1D</returns>
    public RouteElement1D GetElementAt(
      int index)
    {

      // Each call may return a wrapper already tracked by the factory, so two calls with the same
      // index can give back the same object.
      System.IntPtr returnValueNative =
        Djinee.Curve1D_GetElementAt_IndexT(
          instance,
          index);
      RouteElement1D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        RouteElement1D.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.RouteElement1D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteElement1D GetElementAt(...)


    /// <summary>
    /// Function GetStartStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetStartStation(
      )
    {

      double returnValue =
        Djinee.Curve1D_GetStartStation(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetStartStation(...)


    /// <summary>
    /// Function GetEndStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetEndStation(
      )
    {

      double returnValue =
        Djinee.Curve1D_GetEndStation(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetEndStation(...)


    /// <summary>
    /// Function GetStationAt, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="index">of address type VectorDimensionIndexT</param>
    /// <returns>double</returns>
    public double GetStationAt(
      int index)
    {

      // Station at the given index, taken from the native side without any range check here.
      double returnValue =
        Djinee.Curve1D_GetStationAt_IndexT(
          instance,
          index);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetStationAt(...)


    /// <summary>
    /// Function GetElementStationDomain, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="aimStartStation">of address type double</param>
    /// <param name="aimEndStation">of address type double</param>
    /// <param name="index">of address type VectorDimensionIndexT</param>
    public void GetElementStationDomain(
      ref double aimStartStation,
      ref double aimEndStation,
      int index)
    {

      // Both bounds are written back only after the native call returns; their input values are
      // passed in as they are.
      double aimStartStationNative = aimStartStation;
      double aimEndStationNative = aimEndStation;
      Djinee.Curve1D_GetElementStationDomain_Float64_Float64_IndexT(
        instance,
        ref aimStartStationNative,
        ref aimEndStationNative,
        index);
      System.GC.KeepAlive(this);

      aimStartStation = aimStartStationNative;
      aimEndStation = aimEndStationNative;

    } // void GetElementStationDomain(...)


    /// <summary>
    /// Function TryGetElementIndexAtStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="station">of address type double</param>
    /// <returns>int</returns>
    public int TryGetElementIndexAtStation(
      double station)
    {

      // Despite the Try prefix this returns a plain int; how a station outside every element is
      // reported is set on the native side and not checked here.
      int returnValue =
        Djinee.Curve1D_TryGetElementIndexAtStation_Float64(
          instance,
          station);
      System.GC.KeepAlive(this);

      return returnValue;

    } // int TryGetElementIndexAtStation(...)


    /// <summary>
    /// Function TryGetElementRangeForStationRange, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="aimStartElementIndex">of address type VectorDimensionIndexT</param>
    /// <param name="aimEndElementIndex">of address type VectorDimensionIndexT</param>
    /// <param name="startStation">of address type double</param>
    /// <param name="endStation">of address type double</param>
    /// <returns>bool</returns>
    public bool TryGetElementRangeForStationRange(
      ref int aimStartElementIndex,
      ref int aimEndElementIndex,
      double startStation,
      double endStation)
    {

      // The outputs are copied back even when the native call returns false, so test the return
      // value before using the indices.
      int aimStartElementIndexNative = aimStartElementIndex;
      int aimEndElementIndexNative = aimEndElementIndex;
      bool returnValue =
        Djinee.Curve1D_TryGetElementRangeForStationRange_IndexT_IndexT_Float64_Float64(
          instance,
          ref aimStartElementIndexNative,
          ref aimEndElementIndexNative,
          startStation,
          endStation);
      System.GC.KeepAlive(this);

      aimStartElementIndex = aimStartElementIndexNative;
      aimEndElementIndex = aimEndElementIndexNative;

      return returnValue;

    } // bool TryGetElementRangeForStationRange(...)


    /// <summary>
    /// Function EvaluateStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <returns>double</returns>
    public double EvaluateStation(
      double s)
    {

      // Profile height at station s, taken from whichever element covers it on the native side.
      double returnValue =
        Djinee.Curve1D_EvaluateStation_Float64(
          instance,
          s);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double EvaluateStation(...)


    /// <summary>
    /// Function DeriveStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <param name="r">of address type uint8</param>
    /// <returns>double</returns>
    public double DeriveStation(
      double s,
      byte r)
    {

      double returnValue =
        Djinee.Curve1D_DeriveStation_Float64_UInt8(
          instance,
          s,
          r);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double DeriveStation(...)


    /// <summary>
    /// Function GetSlope, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <param name="station">of address type double</param>
    /// <returns>double</returns>
    public double GetSlope(
      double station)
    {

      double returnValue =
        Djinee.Curve1D_GetSlope_Float64(
          instance,
          station);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetSlope(...)


    /// <summary>
    /// Function IsType_RouteElement1D, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_RouteElement1D(
      )
    {

      bool returnValue =
        Djinee.Curve1D_IsType_RouteElement1D(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_RouteElement1D(...)


    /// <summary>
    /// Function AsType_RouteElement1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
    /// </summary>
    /// <returns>RouteElement1D</returns>
    public RouteElement1D AsType_RouteElement1D(
      )
    {

      // Gives the base-type view of this composite curve as a new or reused wrapper.
      System.IntPtr returnValueNative =
        Djinee.Curve1D_AsType_RouteElement1D(
          instance);
      RouteElement1D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        RouteElement1D.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.RouteElement1D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteElement1D AsType_RouteElement1D(...)

  } // partial class Curve1D

  /// <summary>
  /// Class Curve1DFactory, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
  /// </summary>
  public partial class Curve1D
  {
    private static Curve1DFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static Curve1DFactory Factory
    {
      get
      {
        Curve1DFactory value = factoryInstance;
        if (value == null)
        {
          // The write lock guards only the creation of the factory; later reads find the field
          // already set and skip the lock.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new Curve1DFactory();
          }
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }
    public class Curve1DFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.Curve1D>
    {

      public Curve1DFactory(
        )
      {


      } // Curve1DFactory()


      /// <summary>
      /// Function CreateManaged, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/Curve1D.h'
      /// </summary>
      /// <param name="native">of address type System.IntPtr</param>
      /// <returns>Curve1D</returns>
      internal override Curve1D CreateManaged(
        System.IntPtr native)
      {

        ILog.Assert(System.IntPtr.Zero != native);

        return new Curve1D(
          native);

      } // Curve1D CreateManaged(...)

    } // class Curve1DFactory

  } // partial class Curve1D

#region native lib instance

  public partial class Curve1D
  {
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal Curve1D(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      instance = native;
    } // Curve1D(...)

    ~ Curve1D()
    {
      if (System.IntPtr.Zero != instance)
      {
        // The finalizer is the only place this handle is released.
        Djinee.Curve1D_Release(
          instance);
        instance = System.IntPtr.Zero;
      }
    } // ~ Curve1D(...)
  } // partial class Curve1D

#endregion
} // namespace BradaTo.SDK
