using System;

#pragma warning disable 1591

namespace BradaTo.SDK
{

  /**
  * Container for a vehicle movement data at specific frame (moment) in time
  */
  public partial class FrameData
  {
	  /** \return tire rotation */
	  public double GetTireRotation()
	  {
		  // This is a plain value read; the wrapper only has to stay alive for the duration of the
		  // call.
		  double returnValue = Djinee.FrameData_GetTireRotation(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /** \return absolute position. */
	  public PointD3 GetAbsolutPosition()
	  {
		  var native_returnValue = Djinee.FrameData_GetAbsolutPosition(instance);
		  // This is a new PointD3 wrapper on every call, not a cached one, so two calls give two
		  // distinct objects.
		  PointD3 returnValue = (IntPtr.Zero != native_returnValue) ? new PointD3(native_returnValue) : null;
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /** \return direction matrix */
	  public MatrixD44 GetMatrix()
	  {
		  var native_returnValue = Djinee.FrameData_GetMatrix(instance);
		  // This is a new MatrixD44 wrapper per call. A zero native result gives null.
		  MatrixD44 returnValue = (IntPtr.Zero != native_returnValue) ? new MatrixD44(native_returnValue) : null;
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * This property returns a DjineeFactoty you can use to create and cache
	  * objects of type FrameData.
	  */
	  public static FrameDataFactory Factory
	  {
		  get
		  {
			  // Uses double-checked lazy creation under a write lock, taken only while the factory
			  // is unset.
			  var instance = factoryInstance;
			  if (null == instance)
			  {
				  locker.EnterWriteLock();
				  if (null == factoryInstance)
					  factoryInstance = new FrameDataFactory();
				  instance = factoryInstance;
				  locker.ExitWriteLock();
			  }
			  return instance;
		  }
	  }

	// the constructor of this class should actually be protected, but we
	//  prefer to use through the factory
	internal FrameData(IntPtr native)
	{
		// FrameData is only built through the factory, which must supply a non-zero handle.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~FrameData()
	{
		// The handle is zeroed after release so the native object is never released twice.
		if( IntPtr.Zero != instance )
		{
		  Djinee.FrameData_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	private static FrameDataFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

	internal IntPtr instance = IntPtr.Zero;
  }


  public partial class FrameData
  {
	/// <summary>
	/// Has only the CreateManaged hook. FrameData objects come from native calls such as
	/// AnimatedVehicle.GetFrameDataForPartAtTime, never from a public constructor.
	/// </summary>
	public class FrameDataFactory : DjineeFactory<FrameData>
	{
		internal override FrameData CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new FrameData(native);
		}
	}
  }

} // BradaTo::SDK
