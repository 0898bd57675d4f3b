/*
 * Wraps a native report record holding a start and end station, a report value, an estimated
 * percent, several report enums, a color string, a range and culvert report data. Getters read
 * single fields from Djinee by instance, and the nested factory assembles a record from all
 * thirteen values. Object results are wrapped through the sub-object's own factory, and a zero
 * handle gives null.
 */
using System;
using System.Threading;
namespace BradaTo.SDK

{
	public class Data_ReportData
	{
		
		/// <summary>
		/// Native handle owned by this wrapper; zero means none.
		/// </summary>
		internal nint instance = global::System.IntPtr.Zero;
		
		internal Data_ReportData(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			instance = native;
		}
		
		/// <summary>
		/// Releases the handle once; resetting it to zero blocks a second release.
		/// </summary>
		~Data_ReportData()
		{
			if (System.IntPtr.Zero != instance) {
				Djinee.Data_ReportData_Release(instance);
				instance = System.IntPtr.Zero;
			}
		}
		
		public double GetStartStation()
		{
			double result = Djinee.Data_ReportData_GetStartStation(instance);
			// Keeps the wrapper reachable until Djinee returns, so the finalizer cannot free
			// instance during the read.
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetEndStation()
		{
			double result = Djinee.Data_ReportData_GetEndStation(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public ReportMethod GetMeldungsMethode()
		{
			int tempResult = Djinee.Data_ReportData_GetMeldungsMethode(instance);
			// Casts the native int without checking it, so an unknown value comes back as an
			// unnamed ReportMethod.
			ReportMethod result = (ReportMethod)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public ReportKind GetMeldungsTyp()
		{
			int tempResult = Djinee.Data_ReportData_GetMeldungsTyp(instance);
			ReportKind result = (ReportKind)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetReportValue()
		{
			double result = Djinee.Data_ReportData_GetReportValue(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public ReportCulvertData GetCulvertData()
		{
			int tempResult = Djinee.Data_ReportData_GetCulvertData(instance);
			ReportCulvertData result = (ReportCulvertData)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public ReportLongitudinalRelation GetLongitudinalRelation()
		{
			int tempResult = Djinee.Data_ReportData_GetLongitudinalRelation(instance);
			ReportLongitudinalRelation result = (ReportLongitudinalRelation)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public ReportCrossRelation GetCrossRelation()
		{
			int tempResult = Djinee.Data_ReportData_GetCrossRelation(instance);
			ReportCrossRelation result = (ReportCrossRelation)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public ReportWeather GetWeather()
		{
			int tempResult = Djinee.Data_ReportData_GetWeather(instance);
			ReportWeather result = (ReportWeather)tempResult;
			GC.KeepAlive(this);
			return result;
		}
		
		public double GetEstimatedPercent()
		{
			double result = Djinee.Data_ReportData_GetEstimatedPercent(instance);
			GC.KeepAlive(this);
			return result;
		}
		
		public UString GetColor()
		{
			nint temp = Djinee.Data_ReportData_GetColor(instance);
			// Zero means no color and gives null; any other pointer is wrapped in a new UString.
			UString result = System.IntPtr.Zero != temp ? new UString(temp) : null;
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_TRange GetTRange()
		{
			nint temp = Djinee.Data_ReportData_GetTRange(instance);
			Data_TRange result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				// When the TRange factory sets its flag, the reference returned by
				// Data_ReportData_GetTRange is released below after wrapping.
				result = Data_TRange.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_TRange_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		public Data_CulvertReportData GetCulvertReport()
		{
			nint temp = Djinee.Data_ReportData_GetCulvertReport(instance);
			Data_CulvertReportData result;
			if (System.IntPtr.Zero != temp) {
				bool _tempManaged = false;
				result = Data_CulvertReportData.Factory.Get(out _tempManaged, temp);
				
				if (_tempManaged) {
					Djinee.Data_CulvertReportData_Release(temp);
				}
			} else {
				result = null;
			}
			GC.KeepAlive(this);
			return result;
		}
		
		
		/// <summary>
		/// Lazy single factory; the null test is repeated under the write lock so racing first
		/// callers share one instance.
		/// </summary>
		public static Data_ReportDataFactory Factory {
			get {
				
				Data_ReportDataFactory localInstance = factoryInstance;
				if (null == localInstance) {
					 locker.EnterWriteLock();
					if (null == factoryInstance) {
						factoryInstance = new Data_ReportDataFactory();
					}
					localInstance = factoryInstance;
					locker.ExitWriteLock();
				}
				return localInstance;
			}
			
		}
		
		static Data_ReportDataFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		
		public class Data_ReportDataFactory : DjineeFactory<Data_ReportData>
		{
			/// <summary>
			/// Doubles pass straight through, so stationStart 100.0 and stationEnd 250.0 arrive
			/// unchanged, and no check that start precedes end is made here. Color must not be null
			/// because its handle is read directly, while range and culvertReport may be null.
			/// </summary>
			public Data_ReportData Get(ReportMethod method, ReportKind kind, double reportValue, double stationStart, double stationEnd, double estimatedPercent, UString color, ReportCulvertData culvertData, ReportWeather weather, ReportLongitudinalRelation longitudinalRelation, ReportCrossRelation crossRelation, Data_TRange range, Data_CulvertReportData culvertReport)
			{
				
				int tmp0 = (int)method;
				int tmp1 = (int)kind;
				nint tmp6 = color.instance;
				int tmp7 = (int)culvertData;
				int tmp8 = (int)weather;
				int tmp9 = (int)longitudinalRelation;
				int tmp10 = (int)crossRelation;
				// Null optional objects become zero handles for the native call.
				nint tmp11 = range != null ? range.instance : System.IntPtr.Zero;
				nint tmp12 = culvertReport != null ? culvertReport.instance : System.IntPtr.Zero;
				nint tempResult = Djinee.Data_ReportData_Factory_Get_ReportMethod_ReportKind_Float64_Float64_Float64_Float64_UString_ReportCulvertData_ReportWeather_ReportLongitudinalRelation_ReportCrossRelation_Data_TRange_Data_CulvertReportData(tmp0, tmp1, reportValue, stationStart, stationEnd, estimatedPercent, tmp6, tmp7, tmp8, tmp9, tmp10, tmp11, tmp12);
				Data_ReportData result;
				if (System.IntPtr.Zero != tempResult) {
					bool tempManaged = false;
					result = Data_ReportData.Factory.Get(out tempManaged, tempResult);
					
				if (tempManaged) {
					Djinee.Data_ReportData_Release(tempResult);
				}
				} else {
					result = null;
				}
				// Arguments stay reachable until after the native call and the wrapping, so their
				// finalizers cannot release handles that native code is still using.
				GC.KeepAlive(color);
				if (range != null) {
					GC.KeepAlive(range);
				}
				if (culvertReport != null) {
					GC.KeepAlive(culvertReport);
				}
				return result;
			}
			
			/// <summary>
			/// Base-factory hook that wraps a non-zero handle.
			/// </summary>
			internal override Data_ReportData CreateManaged(nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new Data_ReportData(native);
			}
		}
	}
}
