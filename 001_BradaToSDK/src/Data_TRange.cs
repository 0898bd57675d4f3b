/*
 * Wraps a native range with a VolumeRangeType and from/to bounds, which are read through getters
 * and created by the nested factory's Get.
 */
using System;
using System.Threading;
namespace BradaTo.SDK

{
	public class Data_TRange
	{
		
		internal nint instance = global::System.IntPtr.Zero;
		
		internal Data_TRange(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		/// <summary>
		/// Releases the handle once, then zeroes it so nothing is released twice.
		/// </summary>
		~Data_TRange()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.Data_TRange_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public VolumeRangeType GetRangeType()
		{
			int tempResult = Djinee.Data_TRange_GetRangeType(instance);
			// Unvalidated cast, so an unknown native int is returned as an unnamed
			// VolumeRangeType.
			VolumeRangeType result = (VolumeRangeType)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetFrom()
		{
			double result = Djinee.Data_TRange_GetFrom(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetTo()
		{
			double result = Djinee.Data_TRange_GetTo(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		
		/// <summary>
		/// Lazy shared factory; the second null check under the write lock keeps racing first
		/// callers on one instance.
		/// </summary>
		public static Data_TRangeFactory Factory {
			get {
				
				Data_TRangeFactory localInstance = factoryInstance;
				if (null == localInstance) {
					 locker.EnterWriteLock();
					if (null == factoryInstance) {
						factoryInstance = new Data_TRangeFactory();
					}
					localInstance = factoryInstance;
					locker.ExitWriteLock();
				}
				return localInstance;
			}
			
		}
		
		static Data_TRangeFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		
		public class Data_TRangeFactory : DjineeFactory<Data_TRange>
		{
			public Data_TRange Get(VolumeRangeType rangeType, double from, double to)
			{
				
				int tmp0 = (int)rangeType;
				// Get(type, 2.0, 8.5) passes 2.0 and 8.5 unchanged, and no check that from is
				// below to is made here.
				nint tempResult = Djinee.Data_TRange_Factory_Get_VolumeRangeType_Float64_Float64(tmp0, from, to);
				Data_TRange result;
				// Zero from native code gives null; otherwise the handle is wrapped, and it is
				// released here if the factory sets its flag.
				if (System.IntPtr.Zero != tempResult) {
					bool tempManaged = false;
					result = Data_TRange.Factory.Get(out tempManaged, tempResult);
					
				if (tempManaged) {
					Djinee.Data_TRange_Release(tempResult);
				}
				} else {
					result = null;
				}
				return result;
			}
			
			internal override Data_TRange CreateManaged(nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new Data_TRange(native);
			}
		}
	}
}
