/*
 * Wraps a native culvert report record whose four double values (left and right pipe culvert head
 * walls, fundament plate, insulation) are read back one getter at a time from Djinee. New records
 * are built through the nested factory's Get, which hands the four values to native code and wraps
 * the returned handle.
 */
using System;
using System.Threading;
namespace BradaTo.SDK

{
	public class Data_CulvertReportData
	{
		
		internal nint instance = global::System.IntPtr.Zero;
		
		internal Data_CulvertReportData(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		/// <summary>
		/// Releases the native handle at most once, because it is zeroed right after the release.
		/// </summary>
		~Data_CulvertReportData()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.Data_CulvertReportData_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public double GetPipeCulvertHeadWallLeft()
		{
			double result = Djinee.Data_CulvertReportData_GetPipeCulvertHeadWallLeft(instance);
			// Keeps this wrapper alive until the native read has finished, so the finalizer cannot
			// release instance mid-call.
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetPipeCulvertHeadWallRight()
		{
			double result = Djinee.Data_CulvertReportData_GetPipeCulvertHeadWallRight(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetFundamentPlate()
		{
			double result = Djinee.Data_CulvertReportData_GetFundamentPlate(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetInsulation()
		{
			double result = Djinee.Data_CulvertReportData_GetInsulation(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		
		/// <summary>
		/// Lazy shared factory with a second null check under the write lock, so concurrent first
		/// callers get one instance.
		/// </summary>
		public static Data_CulvertReportDataFactory Factory {
			get {
				
				Data_CulvertReportDataFactory localInstance = factoryInstance;
				if (null == localInstance) {
					 locker.EnterWriteLock();
					if (null == factoryInstance) {
						factoryInstance = new Data_CulvertReportDataFactory();
					}
					localInstance = factoryInstance;
					locker.ExitWriteLock();
				}
				return localInstance;
			}
			
		}
		
		static Data_CulvertReportDataFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		
		public class Data_CulvertReportDataFactory : DjineeFactory<Data_CulvertReportData>
		{
			public Data_CulvertReportData Get(double pipeCulvertHeadWallLeft, double pipeCulvertHeadWallRight, double fundamentPlate, double insulation)
			{
				// Values go to native code unchanged, for example 0.5, 0.5, 0.3 and 0.1 for the
				// four arguments; no range check is done here.
				nint tempResult = Djinee.Data_CulvertReportData_Factory_Get_Float64_Float64_Float64_Float64(pipeCulvertHeadWallLeft, pipeCulvertHeadWallRight, fundamentPlate, insulation);
				Data_CulvertReportData result;
				// A zero handle from native code yields null instead of a wrapper.
				if (System.IntPtr.Zero != tempResult) {
					bool tempManaged = false;
					result = Data_CulvertReportData.Factory.Get(out tempManaged, tempResult);
					
				// When the base factory sets this flag, the handle returned by the native Get is
				// released here after wrapping.
				if (tempManaged) {
					Djinee.Data_CulvertReportData_Release(tempResult);
				}
				} else {
					result = null;
				}
				return result;
			}
			
			internal override Data_CulvertReportData CreateManaged(nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new Data_CulvertReportData(native);
			}
		}
	}
}
