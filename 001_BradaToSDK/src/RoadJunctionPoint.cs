/*
 * Wraps a native road junction point, which has no instance methods here. Its factory has two Get
 * overloads on a PointD3 position, one with an integer type index and one with a double emission
 * correction. Each returns null when the native side returns a zero handle, and the finalizer
 * releases the handle once.
 */
using System;
namespace BradaTo.SDK 
{
	public class RoadJunctionPoint
	{
		#region methods 
		
		public static RoadJunctionPointFactory Factory { 
			get{
				RoadJunctionPointFactory retval__ = RoadJunctionPoint.factoryInstance; 
				if ( null == retval__) {
					// The write lock with the second null check ensures one factory even when
					// first calls race.
					RoadJunctionPoint.locker.EnterWriteLock();
					if (null == RoadJunctionPoint.factoryInstance) {
						RoadJunctionPoint.factoryInstance = new RoadJunctionPointFactory(); 
					
					}
					retval__ = factoryInstance;
					RoadJunctionPoint.locker.ExitWriteLock();
				}
				return retval__; 
			} 
		}
		
		internal IntPtr instance = IntPtr.Zero;
		internal RoadJunctionPoint(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native); 
			instance = native; 
		}
		~RoadJunctionPoint() 
		{
			// Releases the handle and zeroes it so it is not released again.
			if ( IntPtr.Zero != instance ) {
				Djinee.RoadJunctionPoint_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		
		#endregion
		
		#region factory
		
		private static RoadJunctionPointFactory factoryInstance   = null;
		private static System.Threading.ReaderWriterLockSlim locker          = new System.Threading.ReaderWriterLockSlim();
		public class RoadJunctionPointFactory : DjineeFactory<RoadJunctionPoint>
		{
			public  RoadJunctionPoint  Get(PointD3 position, int typeIndex)
			{
				// position is read without a null check, so a null position throws
				// NullReferenceException.
				IntPtr position__ = position.instance;
				IntPtr funcRetVal__ = Djinee.RoadJunctionPoint_Factory_Get_PointD3_IndexT(position__, typeIndex); 
				BradaTo.SDK.RoadJunctionPoint csRetval;
				if ( IntPtr.Zero == funcRetVal__) {
					csRetval = null;
				}
				 else {
					bool found = false;
					csRetval = RoadJunctionPoint.Factory.Get(out found, funcRetVal__); 
					if( found)
					{
						Djinee.RoadJunctionPoint_Release(funcRetVal__); 
					}
				}
				// Pins position until the native call and the lookup are done, so its handle stays
				// valid throughout.
				GC.KeepAlive(position); 
				return csRetval; 
			}
			
			/// <summary>
			/// Chosen by argument type: Get(p, 2) picks the index overload, while Get(p, 2.0) picks
			/// this one.
			/// </summary>
			public  RoadJunctionPoint  Get(PointD3 position, double emissionCorrection)
			{
				IntPtr position__ = position.instance;
				IntPtr funcRetVal__ = Djinee.RoadJunctionPoint_Factory_Get_PointD3_Float64(position__, emissionCorrection); 
				BradaTo.SDK.RoadJunctionPoint csRetval;
				if ( IntPtr.Zero == funcRetVal__) {
					csRetval = null;
				}
				 else {
					bool found = false;
					csRetval = RoadJunctionPoint.Factory.Get(out found, funcRetVal__); 
					if( found)
					{
						Djinee.RoadJunctionPoint_Release(funcRetVal__); 
					}
				}
				GC.KeepAlive(position); 
				return csRetval; 
			}
			#region internal_methods
			internal override RoadJunctionPoint CreateManaged(IntPtr native)
			{
			ILog.Assert(IntPtr.Zero != native); 
				return new RoadJunctionPoint(native); 
			}
			#endregion
		}
		
		#endregion
		
	}
}
