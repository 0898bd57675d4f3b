/*
 * Wraps a native reflection calculator behind a handle and creates it through a lazily built,
 * shared factory. ReflectionCalculatorFactory.Get passes the point and edge arrays and two limits
 * to native code, then routes the resulting handle through the cache. GetReflectors fills a
 * results object the caller supplies, while GetVisibleEdges creates a fresh edge array for each
 * call. The finalizer frees the handle once the wrapper is collected.
 */
using System;

#pragma warning disable 1591

namespace BradaTo.SDK
{

	/**
	* Class to take care of all reflection calculations
	*/
  public partial class ReflectionCalculator
  {
	  /**
	  * Computes and adds all reflections between curently set source model and <b>immissionPoint</b> to aimReflectionPaths
	  */
	  public void GetReflectors(ReflectionResults aimReflectionPaths, PointD3 immissionPoint)
	  {
		  // A null results object is passed as a zero pointer, but immissionPoint is dereferenced
		  // unchecked, so null throws NullReferenceException before the native call.
		  IntPtr native_aimReflectionPaths = aimReflectionPaths != null ? aimReflectionPaths.instance : IntPtr.Zero;
		  IntPtr native_immissionPoint = immissionPoint.instance;
		  Djinee.ReflectionCalculator_GetReflectors_ReflectionResults_PointD3(instance, native_aimReflectionPaths, native_immissionPoint);
		  // Keeping the wrappers reachable until after the native call stops their finalizers from
		  // releasing the handles while native code still uses them.
		  GC.KeepAlive(this);
		  if (aimReflectionPaths != null)
			  GC.KeepAlive(aimReflectionPaths);
		  GC.KeepAlive(immissionPoint);
	  }

	  /*
	  * This property returns a DjineeFactoty you can use to create and cache
	  * objects of type ReflectionCalculator.
	  */
	  public static ReflectionCalculatorFactory Factory
	  {
		  get
		  {
			  // Double-checked creation: the field is read without locking, then read again under
			  // the write lock so two racing threads build only one factory.
			  var instance = factoryInstance;
			  if (null == instance)
			  {
				  locker.EnterWriteLock();
				  if (null == factoryInstance)
					  factoryInstance = new ReflectionCalculatorFactory();
				  instance = factoryInstance;
				  locker.ExitWriteLock();
			  }
			  return instance;
		  }
	  }


	  /**
	  * Computes and adds all nearest edges for visibility between currently set source model and <b>immissionPoint</b> to aimVisibleEdges
	  */
	  public void GetVisibleEdges(out Array_VisibleEdge aimResultingEdges, PointD2 immissionPoint)
	  {
		  // Every call allocates a new empty native array and replaces whatever the caller's
		  // variable held.
		  aimResultingEdges = Array_VisibleEdge.Factory.Get();
		  IntPtr native_aimResultingEdges = aimResultingEdges.instance;
		  IntPtr native_immissionPoint = immissionPoint.instance;
		  Djinee.ReflectionCalculator_GetVisibleEdges_Array_VisibleEdge_PointD2(instance, ref native_aimResultingEdges, native_immissionPoint);
		  GC.KeepAlive(this);
		  GC.KeepAlive(aimResultingEdges);
		  GC.KeepAlive(immissionPoint);
	  }

	internal ReflectionCalculator(IntPtr native)
	{
		ILog.Assert(IntPtr.Zero != native);
		instance = native;
	}

	~ReflectionCalculator()
	{
		// Zeroing the handle after release keeps a repeated finalizer pass from freeing it twice.
		if( IntPtr.Zero != instance )
		{
		  Djinee.ReflectionCalculator_Release(instance);
		  instance = IntPtr.Zero;
		}
	}

	/// <summary>
	/// Shared by all instances, and the lock guards only the factory's creation.
	/// </summary>
	private static ReflectionCalculatorFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

	internal IntPtr instance = IntPtr.Zero;
  }


  public partial class ReflectionCalculator
  {
    public class ReflectionCalculatorFactory : DjineeFactory<ReflectionCalculator>
    {

			/// <summary>
			/// The three arrays must be non-null because their handles are read directly, and the
			/// two doubles are forwarded unchanged.
			/// </summary>
			public ReflectionCalculator Get(PointD3Array points, Array_ReflectionEdge reflectionEdges, Array_EmissionEdge emissionEdges, double influenceRadius, double reflectionMaxLength)
			{
				// code to convert 'ref'-parameters to their pointers
				IntPtr native_points = points.instance;
				IntPtr native_reflectionEdges = reflectionEdges.instance;
				IntPtr native_emissionEdges = emissionEdges.instance;
				var native_returnValue = Djinee.ReflectionCalculator_Factory_Get_PointD3Array_Array_ReflectionEdge_Array_EmissionEdge_Float64_Float64(native_points, native_reflectionEdges, native_emissionEdges, influenceRadius, reflectionMaxLength);
				ReflectionCalculator returnValue;
				// A zero handle from native code yields null rather than a wrapper.
				if (IntPtr.Zero == native_returnValue)
					returnValue = null;
				else
				{
					bool isCached = false;
					returnValue = ReflectionCalculator.Factory.Get(out isCached, native_returnValue);
					// If a wrapper for this handle already exists, the reference just returned is
					// released because the cached wrapper already holds one.
					if (isCached)
						Djinee.ReflectionCalculator_Release(native_returnValue);
				}
				GC.KeepAlive(points);
				GC.KeepAlive(reflectionEdges);
				GC.KeepAlive(emissionEdges);
				return returnValue;
			}

			internal override ReflectionCalculator CreateManaged(IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new ReflectionCalculator(native);
			}
		} // ReflectionCalculatorFactory

  } // ReflectionCalculator

} // BradaTo::SDK
