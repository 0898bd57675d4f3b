namespace BradaTo.SDK
{

  /// <summary>
  /// Class RouteLine1D, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
  /// </summary>
  public partial class RouteLine1D
  {
    /// <summary>
    /// Function EvaluateStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <returns>double</returns>
    public double EvaluateStation(
      double s)
    {

      // Profile height at station s on this straight grade element.
      double returnValue =
        Djinee.RouteLine1D_EvaluateStation_Float64(
          instance,
          s);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double EvaluateStation(...)


    /// <summary>
    /// Function DeriveStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <param name="r">of address type uint8</param>
    /// <returns>double</returns>
    public double DeriveStation(
      double s,
      byte r)
    {

      double returnValue =
        Djinee.RouteLine1D_DeriveStation_Float64_UInt8(
          instance,
          s,
          r);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double DeriveStation(...)


    /// <summary>
    /// Function GetSlope, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
    /// </summary>
    /// <param name="station">of address type double</param>
    /// <returns>double</returns>
    public double GetSlope(
      double station)
    {

      double returnValue =
        Djinee.RouteLine1D_GetSlope_Float64(
          instance,
          station);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetSlope(...)


    /// <summary>
    /// Function IsType_RouteElement1D, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_RouteElement1D(
      )
    {

      bool returnValue =
        Djinee.RouteLine1D_IsType_RouteElement1D(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_RouteElement1D(...)


    /// <summary>
    /// Function AsType_RouteElement1D, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
    /// </summary>
    /// <returns>RouteElement1D</returns>
    public RouteElement1D AsType_RouteElement1D(
      )
    {

      // Widens to the base element type; the result is a separate wrapper with its own handle.
      System.IntPtr returnValueNative =
        Djinee.RouteLine1D_AsType_RouteElement1D(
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
          // Releases the duplicate reference when the factory has reused an existing wrapper.
          Djinee.RouteElement1D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteElement1D AsType_RouteElement1D(...)

  } // partial class RouteLine1D

  /// <summary>
  /// Class RouteLine1DFactory, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
  /// </summary>
  public partial class RouteLine1D
  {
    private static RouteLine1DFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static RouteLine1DFactory Factory
    {
      get
      {
        // Lazily creates the factory under a write lock; once it exists, readers skip the lock.
        RouteLine1DFactory value = factoryInstance;
        if (value == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new RouteLine1DFactory();
          }
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }
    public class RouteLine1DFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.RouteLine1D>
    {

      public RouteLine1DFactory(
        )
      {


      } // RouteLine1DFactory()


      /// <summary>
      /// Function CreateManaged, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteLine1D.h'
      /// </summary>
      /// <param name="native">of address type System.IntPtr</param>
      /// <returns>RouteLine1D</returns>
      internal override RouteLine1D CreateManaged(
        System.IntPtr native)
      {

        ILog.Assert(System.IntPtr.Zero != native);

        return new RouteLine1D(
          native);

      } // RouteLine1D CreateManaged(...)

    } // class RouteLine1DFactory

  } // partial class RouteLine1D

#region native lib instance

  public partial class RouteLine1D
  {
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal RouteLine1D(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      instance = native;
    } // RouteLine1D(...)

    ~ RouteLine1D()
    {
      if (System.IntPtr.Zero != instance)
      {
        // Handle is released in the finalizer only.
        Djinee.RouteLine1D_Release(
          instance);
        instance = System.IntPtr.Zero;
      }
    } // ~ RouteLine1D(...)
  } // partial class RouteLine1D

#endregion
} // namespace BradaTo.SDK
