using System;

#pragma warning disable 1591

namespace BradaTo.SDK
{

  /**
  * Container for animated vehicle data
  *
  * Via class VehicleType this class holds information about its type and all
  * @ref FrameData s
  */
  public partial class AnimatedVehicle
  {
	  /** Calculates vertical (along Z axis) direction of vehicle parts, basing on their absolute positions. */
	  public void CalculateVerticalDirection()
	  {
		  // This derives vertical directions from positions already stored. Positions set through
		  // SetPositionForPartAtFrameIndex should therefore be in place before calling it.
		  Djinee.AnimatedVehicle_CalculateVerticalDirection(instance);
		  GC.KeepAlive(this);
	  }

	  /** Calculates directions along X and Y axis as a tractrix. */
	  public void CalculateXYDirectionsAsTraktrix()
	  {
		  // This computes the X/Y directions on the native side; this wrapper only forwards the
		  // call.
		  Djinee.AnimatedVehicle_CalculateXYDirectionsAsTraktrix(instance);
		  GC.KeepAlive(this);
	  }

	  // @return True if vehicle is of given kind.
	  public bool IsVehicleKind(VehicleKind kind)
	  {
		  // The enum is passed as its int value, so any VehicleKind value is accepted, including
		  // undefined ones.
		  int native_kind = (int)kind;
		  bool returnValue = Djinee.AnimatedVehicle_IsVehicleKind_VehicleKind(instance, native_kind);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /** Retrieves FrameData at a certain point in time (animationTime) for certain vehicle part (part). */
	  public FrameData GetFrameDataForPartAtTime(int part, double animationTime)
	  {
		  // A zero result, such as a time with no data, becomes null. HasAnimationDataAtTime can
		  // check the time first.
		  var native_returnValue = Djinee.AnimatedVehicle_GetFrameDataForPartAtTime_IndexT_Float64(instance, part, animationTime);
		  FrameData returnValue;
		  if (IntPtr.Zero == native_returnValue)
			  returnValue = null;
		  else
		  {
			  bool isCached = false;
			  // Frame data already wrapped returns the cached wrapper, and the extra handle is
			  // released.
			  returnValue = FrameData.Factory.Get(out isCached, native_returnValue);
			  if (isCached)
				  Djinee.FrameData_Release(native_returnValue);
		  }
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /**
	  * Retrieves position of certain part (part) of vehicle at certain point of time (index of vehicle animation).
	  */
	  public PointD3 GetPositionOfPartAtIndex(int part, int frameIndex)
	  {
		  // Neither part nor frameIndex is checked against GetPartCount or GetFrameCount here. A
		  // new PointD3 wrapper is returned per call.
		  var native_returnValue = Djinee.AnimatedVehicle_GetPositionOfPartAtIndex_IndexT_IndexT(instance, part, frameIndex);
		  PointD3 returnValue = (IntPtr.Zero != native_returnValue) ? new PointD3(native_returnValue) : null;
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  // @return True if animation time falls into that vehicle's animation duration
	  public bool HasAnimationDataAtTime(double animationTime)
	  {
		  bool returnValue = Djinee.AnimatedVehicle_HasAnimationDataAtTime_Float64(instance, animationTime);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /**
	      * A setter for positions of vehicle parts.
	      */
	  public void SetPositionForPartAtFrameIndex(int part, int frameIndex, PointD3 position)
	  {
		  // position must not be null; its handle is read before the native call.
		  IntPtr native_position = position.instance;
		  Djinee.AnimatedVehicle_SetPositionForPartAtFrameIndex_IndexT_IndexT_PointD3(instance, part, frameIndex, native_position);
		  GC.KeepAlive(this);
		  // Keeps the point alive until the native setter has read it.
		  GC.KeepAlive(position);
	  }

	  /** @return Name of the vehicle */
	  public UString GetName()
	  {
		  var native_returnValue = Djinee.AnimatedVehicle_GetName(instance);
		  // A new UString wrapper is created per call; zero becomes null.
		  UString returnValue = (IntPtr.Zero != native_returnValue) ? new UString(native_returnValue) : null;
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  // @return unique vehicle number
	  public int GetVehicleNumber()
	  {
		  int returnValue = Djinee.AnimatedVehicle_GetVehicleNumber(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /**
	  * @return startTime Offset from 0 which describes
	  * when animation of this vehicle began.
	  */
	  public double GetStartTime()
	  {
		  // The start time is an offset from zero. TrafficAnimation adds its global start time to
		  // these offsets.
		  double returnValue = Djinee.AnimatedVehicle_GetStartTime(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /**
	  * @return Number of different vehicle parts
	  */
	  public int GetPartCount()
	  {
		  int returnValue = Djinee.AnimatedVehicle_GetPartCount(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /**
	      * @return Number of frames in parts' animation
	      */
	  public int GetFrameCount()
	  {
		  int returnValue = Djinee.AnimatedVehicle_GetFrameCount(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /** @return type of the vehicle */
	  public VehicleType GetVehicleType()
	  {
		  // The vehicle type is resolved through the shared VehicleType cache, so the same native
		  // type yields the same wrapper that TrafficAnimation returns.
		  var native_returnValue = Djinee.AnimatedVehicle_GetVehicleType(instance);
		  VehicleType returnValue;
		  if (IntPtr.Zero == native_returnValue)
			  returnValue = null;
		  else
		  {
			  bool isCached = false;
			  returnValue = VehicleType.Factory.Get(out isCached, native_returnValue);
			  // The wrapper is cached and already holds a reference, so this duplicate is released
			  // to avoid a leak.
			  if (isCached)
				  Djinee.VehicleType_Release(native_returnValue);
		  }
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * This property returns a DjineeFactoty you can use to create and cache
	  * objects of type AnimatedVehicle.
	  */
	  public static AnimatedVehicleFactory Factory
	  {
		  get
		  {
			  // Uses double-checked lazy creation; the write lock is held only while the factory
			  // is being created.
			  var instance = factoryInstance;
			  if (null == instance)
			  {
				  locker.EnterWriteLock();
				  if (null == factoryInstance)
					  factoryInstance = new AnimatedVehicleFactory();
				  instance = factoryInstance;
				  locker.ExitWriteLock();
			  }
			  return instance;
		  }
	  }

	// the constructor of this class should actually be protected, but we
	//  prefer to use through the factory
	internal AnimatedVehicle(IntPtr native)
	{
		// Wrappers are only created with a non-zero handle from the factory.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~AnimatedVehicle()
	{
		// Released once and cleared so the finalizer cannot release twice.
		if( IntPtr.Zero != instance )
		{
		  Djinee.AnimatedVehicle_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	private static AnimatedVehicleFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

	internal IntPtr instance = IntPtr.Zero;
  }


  public partial class AnimatedVehicle
  {
	public class AnimatedVehicleFactory : DjineeFactory<AnimatedVehicle>
	{
		/// <summary>
		/// Invoked by the cached factory only for native vehicles that are not yet wrapped.
		/// </summary>
		internal override AnimatedVehicle CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new AnimatedVehicle(native);
		}
	}
  }

} // BradaTo::SDK
