using System;

#pragma warning disable 1591

namespace BradaTo.SDK
{

  /**
  * Class representing a vehicle type consisting of main model and its individual parts
  */
  public partial class VehicleType
  {
	  /** \return main model's name */
	  public UString GetMainModelName()
	  {
		  var native_returnValue = Djinee.VehicleType_GetMainModelName(instance);
		  // A new UString wrapper is created per call, and a zero result is returned as null.
		  UString returnValue = (IntPtr.Zero != native_returnValue) ? new UString(native_returnValue) : null;
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /**
	  * \param carID   index of the vehicle part
	  * \return length of the model to carID part of the vehicle
	  */
	  public double GetModelLengthForPart(int carID)
	  {
		  // carID is not range-checked here; out-of-range handling is up to the native call.
		  double returnValue = Djinee.VehicleType_GetModelLengthForPart_Int32(instance, carID);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /** \return ID of this vehicle type */
	  public int GetTypeID()
	  {
		  int returnValue = Djinee.VehicleType_GetTypeID(instance);
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /** \return VehicleKind of this type */
	  public VehicleKind GetVehicleKind()
	  {
		  // The native int is cast to VehicleKind without validation, so an undefined value passes
		  // through as an unnamed enum value.
		  int native_returnValue = Djinee.VehicleType_GetVehicleKind(instance);
		  var returnValue = (VehicleKind)native_returnValue;
		  GC.KeepAlive(this);
		  return returnValue;
	  }

	  /*
	  * This property returns a DjineeFactoty you can use to create and cache
	  * objects of type VehicleType.
	  */
	  public static VehicleTypeFactory Factory
	  {
		  get
		  {
			  // The factory is created lazily once. Later reads skip the lock because the field is
			  // already set.
			  var instance = factoryInstance;
			  if (null == instance)
			  {
				  locker.EnterWriteLock();
				  if (null == factoryInstance)
					  factoryInstance = new VehicleTypeFactory();
				  instance = factoryInstance;
				  locker.ExitWriteLock();
			  }
			  return instance;
		  }
	  }

	// the constructor of this class should actually be protected, but we
	//  prefer to use through the factory
	internal VehicleType(IntPtr native)
	{
		// A zero handle would break every later native call, hence the assert.
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~VehicleType()
	{
		// The handle is cleared after release so the release cannot repeat.
		if( IntPtr.Zero != instance )
		{
		  Djinee.VehicleType_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	private static VehicleTypeFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

	internal IntPtr instance = IntPtr.Zero;
  }


  public partial class VehicleType
  {
	public class VehicleTypeFactory : DjineeFactory<VehicleType>
	{
		/// <summary>
		/// Called by the shared factory only when no cached wrapper exists for this native object.
		/// </summary>
		internal override VehicleType CreateManaged(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			return new VehicleType(native);
		}
	}
  }

} // BradaTo::SDK
