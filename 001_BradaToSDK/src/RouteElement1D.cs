namespace BradaTo.SDK
{

  /// <summary>
  /// Class RouteElement1D, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
  /// </summary>
  public partial class RouteElement1D
  {
    /// <summary>
    /// Function EvaluateStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <returns>double</returns>
    public double EvaluateStation(
      double s)
    {

      // Returns the profile value at station s as computed by the native side.
      double returnValue =
        Djinee.RouteElement1D_EvaluateStation_Float64(
          instance,
          s);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double EvaluateStation(...)


    /// <summary>
    /// Function DeriveStation, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <param name="r">of address type uint8</param>
    /// <returns>double</returns>
    public double DeriveStation(
      double s,
      byte r)
    {

      // Returns the derivative of order r at station s.
      double returnValue =
        Djinee.RouteElement1D_DeriveStation_Float64_UInt8(
          instance,
          s,
          r);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double DeriveStation(...)


    /// <summary>
    /// Function GetSlope, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <param name="station">of address type double</param>
    /// <returns>double</returns>
    public double GetSlope(
      double station)
    {

      double returnValue =
        Djinee.RouteElement1D_GetSlope_Float64(
          instance,
          station);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetSlope(...)


    /// <summary>
    /// Function IsType_RouteElement1D, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_RouteElement1D(
      )
    {

      bool returnValue =
        Djinee.RouteElement1D_IsType_RouteElement1D(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_RouteElement1D(...)


    /// <summary>
    /// Function AsType_RouteElement1D, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>RouteElement1D</returns>
    public RouteElement1D AsType_RouteElement1D(
      )
    {

      // Even a cast to the same type goes through the shared factory, so the result may be an
      // existing wrapper for the same handle.
      System.IntPtr returnValueNative =
        Djinee.RouteElement1D_AsType_RouteElement1D(
          instance);
      RouteElement1D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        // Factory here resolves to RouteElement1D.Factory, because this class has a static member
        // by that name.
        returnValue =
        Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          // A reused wrapper already holds the reference, so the extra one from the cast is
          // released.
          Djinee.RouteElement1D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteElement1D AsType_RouteElement1D(...)


    /// <summary>
    /// Function IsType_RouteLine1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_RouteLine1D(
      )
    {

      bool returnValue =
        Djinee.RouteElement1D_IsType_RouteLine1D(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_RouteLine1D(...)


    /// <summary>
    /// Function AsType_RouteLine1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>RouteLine1D</returns>
    public RouteLine1D AsType_RouteLine1D(
      )
    {

      // Returns null when the element is not a line; check IsType_RouteLine1D to tell the cases
      // apart.
      System.IntPtr returnValueNative =
        Djinee.RouteElement1D_AsType_RouteLine1D(
          instance);
      RouteLine1D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        RouteLine1D.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.RouteLine1D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteLine1D AsType_RouteLine1D(...)


    /// <summary>
    /// Function IsType_RouteParabel, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_RouteParabel(
      )
    {

      bool returnValue =
        Djinee.RouteElement1D_IsType_RouteParabel(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_RouteParabel(...)


    /// <summary>
    /// Function AsType_RouteParabel, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>RouteParabel</returns>
    public RouteParabel AsType_RouteParabel(
      )
    {

      // Returns null when the element is not a parabola.
      System.IntPtr returnValueNative =
        Djinee.RouteElement1D_AsType_RouteParabel(
          instance);
      RouteParabel returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        RouteParabel.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.RouteParabel_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // RouteParabel AsType_RouteParabel(...)


    /// <summary>
    /// Function IsType_Curve1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_Curve1D(
      )
    {

      bool returnValue =
        Djinee.RouteElement1D_IsType_Curve1D(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_Curve1D(...)


    /// <summary>
    /// Function AsType_Curve1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
    /// </summary>
    /// <returns>Curve1D</returns>
    public Curve1D AsType_Curve1D(
      )
    {

      // Returns null when the element is not a composite Curve1D.
      System.IntPtr returnValueNative =
        Djinee.RouteElement1D_AsType_Curve1D(
          instance);
      Curve1D returnValue = null;
      if (System.IntPtr.Zero != returnValueNative)
      {

        bool found;
        returnValue =
        Curve1D.Factory.Get(
          out found,
          returnValueNative);
        if (found)
      {
          Djinee.Curve1D_Release(returnValueNative);
      }

      }

      System.GC.KeepAlive(this);

      return returnValue;

    } // Curve1D AsType_Curve1D(...)

  } // partial class RouteElement1D

  /// <summary>
  /// Class RouteElement1DFactory, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
  /// </summary>
  public partial class RouteElement1D
  {
    private static RouteElement1DFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static RouteElement1DFactory Factory
    {
      get
      {
        RouteElement1DFactory value = factoryInstance;
        if (value == null)
        {
          // The same lazy, double-checked setup used by every wrapper factory.
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new RouteElement1DFactory();
          }
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }
    public class RouteElement1DFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.RouteElement1D>
    {

      public RouteElement1DFactory(
        )
      {


      } // RouteElement1DFactory()


      /// <summary>
      /// Function CreateManaged, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteElement1D.h'
      /// </summary>
      /// <param name="native">of address type System.IntPtr</param>
      /// <returns>RouteElement1D</returns>
      internal override RouteElement1D CreateManaged(
        System.IntPtr native)
      {

        ILog.Assert(System.IntPtr.Zero != native);

        return new RouteElement1D(
          native);

      } // RouteElement1D CreateManaged(...)

    } // class RouteElement1DFactory

  } // partial class RouteElement1D

#region native lib instance

  public partial class RouteElement1D
  {
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal RouteElement1D(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      instance = native;
    } // RouteElement1D(...)

    ~ RouteElement1D()
    {
      if (System.IntPtr.Zero != instance)
      {
        // A release from the finalizer runs on the finalizer thread, so the native release must
        // accept calls from any thread.
        Djinee.RouteElement1D_Release(
          instance);
        instance = System.IntPtr.Zero;
      }
    } // ~ RouteElement1D(...)
  } // partial class RouteElement1D

#endregion
} // namespace BradaTo.SDK
