namespace BradaTo.SDK
{

  /// <summary>
  /// Class RouteParabel, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
  /// </summary>
  public partial class RouteParabel
  {
    /// <summary>
    /// Function GetHalbmesser, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetHalbmesser(
      )
    {

      // Returns the native parameter value unchanged; its units and sign follow the native
      // library.
      double returnValue =
        Djinee.RouteParabel_GetHalbmesser(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetHalbmesser(...)


    /// <summary>
    /// Function GetVertexHeight, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
    /// </summary>
    /// <returns>double</returns>
    public double GetVertexHeight(
      )
    {

      // Height at the vertex, as computed natively.
      double returnValue =
        Djinee.RouteParabel_GetVertexHeight(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetVertexHeight(...)


    /// <summary>
    /// Function EvaluateStation, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <returns>double</returns>
    public double EvaluateStation(
      double s)
    {

      // Height at station s on the parabola; stations outside the element are passed to the native
      // side unchecked.
      double returnValue =
        Djinee.RouteParabel_EvaluateStation_Float64(
          instance,
          s);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double EvaluateStation(...)


    /// <summary>
    /// Function DeriveStation, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
    /// </summary>
    /// <param name="s">of address type double</param>
    /// <param name="r">of address type uint8</param>
    /// <returns>double</returns>
    public double DeriveStation(
      double s,
      byte r)
    {

      double returnValue =
        Djinee.RouteParabel_DeriveStation_Float64_UInt8(
          instance,
          s,
          r);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double DeriveStation(...)


    /// <summary>
    /// Function GetSlope, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
    /// </summary>
    /// <param name="station">of address type double</param>
    /// <returns>double</returns>
    public double GetSlope(
      double station)
    {

      double returnValue =
        Djinee.RouteParabel_GetSlope_Float64(
          instance,
          station);
      System.GC.KeepAlive(this);

      return returnValue;

    } // double GetSlope(...)


    /// <summary>
    /// Function IsType_RouteElement1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
    /// </summary>
    /// <returns>bool</returns>
    public bool IsType_RouteElement1D(
      )
    {

      bool returnValue =
        Djinee.RouteParabel_IsType_RouteElement1D(
          instance);
      System.GC.KeepAlive(this);

      return returnValue;

    } // bool IsType_RouteElement1D(...)


    /// <summary>
    /// Function AsType_RouteElement1D, SDK Version 0.0.489, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
    /// </summary>
    /// <returns>RouteElement1D</returns>
    public RouteElement1D AsType_RouteElement1D(
      )
    {

      // Upcast result goes through the shared factory, so the same release rule applies.
      System.IntPtr returnValueNative =
        Djinee.RouteParabel_AsType_RouteElement1D(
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

  } // partial class RouteParabel

  /// <summary>
  /// Class RouteParabelFactory, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
  /// </summary>
  public partial class RouteParabel
  {
    private static RouteParabelFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static RouteParabelFactory Factory
    {
      get
      {
        RouteParabelFactory value = factoryInstance;
        // Unlocked check first, then a second check under the lock, so only one factory is ever
        // created.
        if (value == null)
        {
          locker.EnterWriteLock();
          if (factoryInstance == null)
          {
            factoryInstance = new RouteParabelFactory();
          }
          value = factoryInstance;
          locker.ExitWriteLock();
        }
        return value;
      }
    }
    public class RouteParabelFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.RouteParabel>
    {

      public RouteParabelFactory(
        )
      {


      } // RouteParabelFactory()


      /// <summary>
      /// Function CreateManaged, SDK Version 0.0.487, Filepath 'BradaTo.Shared/RouteElements/RouteParabel.h'
      /// </summary>
      /// <param name="native">of address type System.IntPtr</param>
      /// <returns>RouteParabel</returns>
      internal override RouteParabel CreateManaged(
        System.IntPtr native)
      {

        ILog.Assert(System.IntPtr.Zero != native);

        return new RouteParabel(
          native);

      } // RouteParabel CreateManaged(...)

    } // class RouteParabelFactory

  } // partial class RouteParabel

#region native lib instance

  public partial class RouteParabel
  {
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal RouteParabel(System.IntPtr native)
    {
      ILog.Assert(System.IntPtr.Zero != native);

      instance = native;
    } // RouteParabel(...)

    ~ RouteParabel()
    {
      if (System.IntPtr.Zero != instance)
      {
        // Each wrapper releases its handle once, from the finalizer.
        Djinee.RouteParabel_Release(
          instance);
        instance = System.IntPtr.Zero;
      }
    } // ~ RouteParabel(...)
  } // partial class RouteParabel

#endregion
} // namespace BradaTo.SDK
