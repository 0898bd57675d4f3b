using System;

#pragma warning disable 1591

namespace BradaTo.SDK
{

  /**
  * Vehicle animation storage.
  * Holds animation data of the simulation and the vehicle types.
  */
  public partial class TrafficAnimation
  {
	  // @return True if at least one of animatedVehicles is of given kind
	  public bool HasAnimatedVehicles(VehicleKind kind)
	  {
		  // The kind is passed as its raw int value without range checks.
		  int native_kind = (int)kind;
		  bool returnValue = Djinee.TrafficAnimation_HasAnimatedVehicles_VehicleKind(instance, native_kind);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  // @return Amount of animated vehicles stored in this container
	  public int GetNumAnimatedVehicles()
	  {
		  int returnValue = Djinee.TrafficAnimation_GetNumAnimatedVehicles(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * \return animated vehicle stored at position index
	  */
	  public AnimatedVehicle GetAnimatedVehicleByIndex(int index)
	  {
		  // The index is not validated against GetNumAnimatedVehicles here; a zero result maps to
		  // null.
		  var native_returnValue = Djinee.TrafficAnimation_GetAnimatedVehicleByIndex_IndexT(instance, index);
		  AnimatedVehicle returnValue;
		  if (IntPtr.Zero == native_returnValue)
			  returnValue = null;
		  else
		  {
			  bool isCached = false;
			  // Vehicles already wrapped, for example by an earlier lookup by number, return the
			  // same cached wrapper. The extra handle is released.
			  returnValue = AnimatedVehicle.Factory.Get(out isCached, native_returnValue);
			  if (isCached)
				  Djinee.AnimatedVehicle_Release(native_returnValue);
		  }
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  // @return True if the vehicle with given simulation ID has animation
	  public bool HasVehicleWithNumber(int vehicleNumber)
	  {
		  // This is a lookup by simulation number, unrelated to the position used by
		  // GetAnimatedVehicleByIndex.
		  bool returnValue = Djinee.TrafficAnimation_HasVehicleWithNumber_Int32(instance, vehicleNumber);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * \return AnimatedVehicle with given simulation ID vehicleNumber if it exists, nullptr otherwise
	  */
	  public AnimatedVehicle GetAnimatedVehicleByNumber(int vehicleNumber)
	  {
		  // An unknown number yields a zero pointer and hence null, so callers must handle null or
		  // use HasVehicleWithNumber first.
		  var native_returnValue = Djinee.TrafficAnimation_GetAnimatedVehicleByNumber_Int32(instance, vehicleNumber);
		  AnimatedVehicle returnValue;
		  if (IntPtr.Zero == native_returnValue)
			  returnValue = null;
		  else
		  {
			  bool isCached = false;
			  returnValue = AnimatedVehicle.Factory.Get(out isCached, native_returnValue);
			  if (isCached)
				  Djinee.AnimatedVehicle_Release(native_returnValue);
		  }
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /**
	  * Tries to extract vehicle's matrix data by vehicle number at
	  * certain animation time and vehicle part and fills the aimMatrixData
	  * with it in case of success.
	  *
	  * \return True if succeeded, false otherwise.
	  */
	  public bool TryGetAnimatedVehicleMatrixByNumber(IntPtr aimMatrixData, int vehicleNumber, int part, double animationTime)
	  {
		  // aimMatrixData is a raw pointer owned by the caller. Nothing here allocates, pins or
		  // checks it, so it must point to memory the native side can fill and stay valid for the
		  // call. On false, its contents should not be relied on.
		  bool returnValue = Djinee.TrafficAnimation_TryGetAnimatedVehicleMatrixByNumber_Float32_Int32_IndexT_Float64(instance, aimMatrixData, vehicleNumber, part, animationTime);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  // @return True if at least one vehicle type present is of given kind
	  public bool HasVehicleTypes(VehicleKind kind)
	  {
		  // Counts vehicle types, not animated vehicles. A kind can have types without any
		  // vehicles animated.
		  int native_kind = (int)kind;
		  bool returnValue = Djinee.TrafficAnimation_HasVehicleTypes_VehicleKind(instance, native_kind);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  // @return Number of vehicle types for a given kind in the container
	  public int GetNumVehicleTypes(VehicleKind kind)
	  {
		  int native_kind = (int)kind;
		  // This overload filters by kind; the parameterless one counts all types.
		  int returnValue = Djinee.TrafficAnimation_GetNumVehicleTypes_VehicleKind(instance, native_kind);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  // @return Number of vehicle types stored at this container at the moment
	  public int GetNumVehicleTypes()
	  {
		  int returnValue = Djinee.TrafficAnimation_GetNumVehicleTypes(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /** @return vehicle type stored at position index */
	  public VehicleType GetVehicleTypeByIndex(int index)
	  {
		  // The index is forwarded unchecked, and a zero result gives null.
		  var native_returnValue = Djinee.TrafficAnimation_GetVehicleTypeByIndex_IndexT(instance, index);
		  VehicleType returnValue;
		  if (IntPtr.Zero == native_returnValue)
			  returnValue = null;
		  else
		  {
			  bool isCached = false;
			  // Types are cached by native object, so this returns the same wrapper as
			  // AnimatedVehicle.GetVehicleType for the same type.
			  returnValue = VehicleType.Factory.Get(out isCached, native_returnValue);
			  if (isCached)
				  Djinee.VehicleType_Release(native_returnValue);
		  }
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * \return vehicle type with given vehicleTypeID if type exists or nullptr otherwise.
	  */
	  public VehicleType GetVehicleTypeByID(int vehicleTypeID)
	  {
		  // An unknown ID gives a zero pointer, which is returned as null.
		  var native_returnValue = Djinee.TrafficAnimation_GetVehicleTypeByID_Int32(instance, vehicleTypeID);
		  VehicleType returnValue;
		  if (IntPtr.Zero == native_returnValue)
			  returnValue = null;
		  else
		  {
			  bool isCached = false;
			  returnValue = VehicleType.Factory.Get(out isCached, native_returnValue);
			  if (isCached)
				  Djinee.VehicleType_Release(native_returnValue);
		  }
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	      * Splits given vehicle type into a selected number of new types
	      * and returns the resulting types.
	      */
	  public Array_VehicleType SplitVehicleType(VehicleType vehicleTypeToSplit, int countNewTypes)
	  {
		  // A null type is passed as a zero pointer rather than rejected. countNewTypes is
		  // forwarded unchecked, including zero or negative values.
		  IntPtr native_vehicleTypeToSplit = vehicleTypeToSplit != null ? vehicleTypeToSplit.instance : IntPtr.Zero;
		  var native_returnValue = Djinee.TrafficAnimation_SplitVehicleType_VehicleType_Int32(instance, native_vehicleTypeToSplit, countNewTypes);
		  // The resulting array is wrapped directly, bypassing any cache, and a zero result
		  // becomes null.
		  Array_VehicleType returnValue = (IntPtr.Zero != native_returnValue) ? new Array_VehicleType(native_returnValue) : null;
		  GC.KeepAlive(this);
		  if (vehicleTypeToSplit != null)
			  GC.KeepAlive(vehicleTypeToSplit);
		  return returnValue;
	  }

	  /*
	  * Returns number of vehicles with given vehicle type for current simulation.
	  */
	  public int GetVehicleCountForVehicleType(VehicleType vehicleType)
	  {
		  // A null type becomes a zero pointer; the resulting count is whatever the native side
		  // reports.
		  IntPtr native_vehicleType = vehicleType != null ? vehicleType.instance : IntPtr.Zero;
		  int returnValue = Djinee.TrafficAnimation_GetVehicleCountForVehicleType_VehicleType(instance, native_vehicleType);
		  GC.KeepAlive(this);
		  if (vehicleType != null)
			  GC.KeepAlive(vehicleType);
		  return returnValue;
	  }

	  /*
	  * Getter for a time offset which is added
	  * to all vehicles' animation start time offsets for this simulation.
	  */
	  public double GetGlobalStartTime()
	  {
		  // This offset is added to every vehicle's own start offset. For example, a global value
		  // of 10 and a vehicle start of 2.5 give 12.5.
		  double returnValue = Djinee.TrafficAnimation_GetGlobalStartTime(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * Setter for a time offset which is added
	  * to all vehicles' animation start time offsets for this simulation.
	  */
	  public void SetGlobalStartTime(double newGlobalStartTime)
	  {
		  // Changing this shifts the effective start of all vehicles at once, without touching
		  // their individual offsets.
		  Djinee.TrafficAnimation_SetGlobalStartTime_Float64(instance, newGlobalStartTime);
		  GC.KeepAlive(this);
	  }

	  /*
	  * Getter for an overall animation duration of the simulation.
	  */
	  public double GetAnimationDuration()
	  {
		  double returnValue = Djinee.TrafficAnimation_GetAnimationDuration(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * Getter for a link to the file which stores vehicles' animation.
	  */
	  public Location GetAnimationFile()
	  {
		  var native_returnValue = Djinee.TrafficAnimation_GetAnimationFile(instance);
		  // A new Location wrapper is created per call; zero becomes null.
		  Location returnValue = (IntPtr.Zero != native_returnValue) ? new Location(native_returnValue) : null;
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * Setter for a link to the file which should have stored vehicles' animation.
	  */
	  public void SetAnimationFile(Location newAnimationFile)
	  {
		  // newAnimationFile must not be null; its handle is read before the call.
		  IntPtr native_newAnimationFile = newAnimationFile.instance;
		  Djinee.TrafficAnimation_SetAnimationFile_Location(instance, native_newAnimationFile);
		  GC.KeepAlive(this);
		  // Keeps the location alive until the native setter has taken what it needs.
		  GC.KeepAlive(newAnimationFile);
	  }

	  /*
	  * This property returns a DjineeFactoty you can use to create and cache
	  * objects of type TrafficAnimation.
	  */
	  public static TrafficAnimationFactory Factory
	  {
		  get
		  {
			  // The factory is created once under the write lock; later reads skip the lock.
			  var instance = factoryInstance;
			  if (null == instance)
			  {
				  locker.EnterWriteLock();
				  if (null == factoryInstance)
					  factoryInstance = new TrafficAnimationFactory();
				  instance = factoryInstance;
				  locker.ExitWriteLock();
			  }
			  return instance;
		  }
	  }

	// the constructor of this class should actually be protected, but we
	//  prefer to use through the factory
	internal TrafficAnimation(IntPtr native)
	{
		// Only non-zero handles are accepted; every native call depends on this.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~TrafficAnimation()
	{
		// The handle is cleared after release so no second release can occur.
		if( IntPtr.Zero != instance )
		{
		  Djinee.TrafficAnimation_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	private static TrafficAnimationFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

	internal IntPtr instance = IntPtr.Zero;
  }


  public partial class TrafficAnimation
  {
	public class TrafficAnimationFactory : DjineeFactory<TrafficAnimation>
	{
		/// <summary>
		/// Used by the cached factory only when no wrapper exists yet for this native object.
		/// </summary>
		internal override TrafficAnimation CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new TrafficAnimation(native);
		}
	}
  }

} // BradaTo::SDK
