/*
 * Reads and sets the inputs of a GradienteGenerator held on the native side: the elevation model,
 * generator setting and alignment, the start and end constraints, a list of station constraints
 * and a list of crossings. Getters for object inputs return null on a zero handle and wrap other
 * handles through the matching factory; setters pass a null argument as IntPtr.Zero. Double
 * outputs use ref parameters that are copied to locals, passed by reference and copied back. The
 * file also holds the wrapper's handle, finalizer and lazily created factory.
 */
using BradaTo.SDK;
using System;

namespace BradaTo.SDK
{
	public partial class GradienteGenerator
	{
		/// <summary>
		/// Null when the native generator returns no elevation model. Otherwise the handle is
		/// wrapped by ElevationModel.Factory, and the returned handle is released if an existing
		/// wrapper was reused.
		/// </summary>
		public ElevationModel TryGetElevationModel()
		{
			var result = Djinee.GradienteGenerator_TryGetElevationModel(this.instance);
			ElevationModel managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = ElevationModel.Factory.Get(out reused, result);
				if (reused) Djinee.ElevationModel_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}
		/// <summary>
		/// Passing null sends IntPtr.Zero to the native side; a non-null argument is kept alive
		/// until the native call returns.
		/// </summary>
		public void SetElevationModel(ElevationModel optElevationModel)
		{
			var arg_optElevationModel = ((optElevationModel != null) ? optElevationModel.instance : IntPtr.Zero);
			Djinee.GradienteGenerator_SetElevationModel_ElevationModel(this.instance, arg_optElevationModel);
			GC.KeepAlive(this);
			if (optElevationModel != null) GC.KeepAlive(optElevationModel);
		}
		public GradienteGeneratorSetting TryGetGeneratorSetting()
		{
			var result = Djinee.GradienteGenerator_TryGetGeneratorSetting(this.instance);
			GradienteGeneratorSetting managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = GradienteGeneratorSetting.Factory.Get(out reused, result);
				if (reused) Djinee.GradienteGeneratorSetting_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}
		public void SetGeneratorSetting(GradienteGeneratorSetting newGeneratorSetting)
		{
			var arg_newGeneratorSetting = ((newGeneratorSetting != null) ? newGeneratorSetting.instance : IntPtr.Zero);
			Djinee.GradienteGenerator_SetGeneratorSetting_GradienteGeneratorSetting(this.instance, arg_newGeneratorSetting);
			GC.KeepAlive(this);
			if (newGeneratorSetting != null) GC.KeepAlive(newGeneratorSetting);
		}
		/// <summary>
		/// Wrapped through IHorizontalAlignment.Factory; a zero handle gives null.
		/// </summary>
		public IHorizontalAlignment TryGetAlignment()
		{
			var result = Djinee.GradienteGenerator_TryGetAlignment(this.instance);
			IHorizontalAlignment managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = IHorizontalAlignment.Factory.Get(out reused, result);
				if (reused) Djinee.IHorizontalAlignment_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}
		public void SetAlignment(IHorizontalAlignment alignment)
		{
			var arg_alignment = ((alignment != null) ? alignment.instance : IntPtr.Zero);
			Djinee.GradienteGenerator_SetAlignment_IHorizontalAlignment(this.instance, arg_alignment);
			GC.KeepAlive(this);
			if (alignment != null) GC.KeepAlive(alignment);
		}
		/// <summary>
		/// The incoming values of the three ref arguments are sent to the native call, which may
		/// overwrite them, and are copied back after the call. Example: passing 0, 0, 0 and
		/// receiving a station of 10 leaves the caller's aimStartStation at 10.
		/// </summary>
		public void GetStartConstraint(ref double aimStartStation, ref double aimStartHeight, ref double aimStartIncline)
		{
			double arg_aimStartStation = aimStartStation;
			double arg_aimStartHeight = aimStartHeight;
			double arg_aimStartIncline = aimStartIncline;
			Djinee.GradienteGenerator_GetStartConstraint_Float64_Float64_Float64(this.instance, ref arg_aimStartStation, ref arg_aimStartHeight, ref arg_aimStartIncline);
			GC.KeepAlive(this);
			aimStartStation = arg_aimStartStation;
			aimStartHeight = arg_aimStartHeight;
			aimStartIncline = arg_aimStartIncline;
		}
		/// <summary>
		/// The values go to the native side unchanged, with no range check in managed code.
		/// </summary>
		public void SetStartConstraint(double startStation, double startHeight, double startIncline)
		{
			var arg_startStation = startStation;
			var arg_startHeight = startHeight;
			var arg_startIncline = startIncline;
			Djinee.GradienteGenerator_SetStartConstraint_Float64_Float64_Float64(this.instance, arg_startStation, arg_startHeight, arg_startIncline);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Same copy-in, copy-out handling as GetStartConstraint, applied to the end point.
		/// </summary>
		public void GetEndConstraint(ref double aimEndStation, ref double aimEndHeight, ref double aimEndIncline)
		{
			double arg_aimEndStation = aimEndStation;
			double arg_aimEndHeight = aimEndHeight;
			double arg_aimEndIncline = aimEndIncline;
			Djinee.GradienteGenerator_GetEndConstraint_Float64_Float64_Float64(this.instance, ref arg_aimEndStation, ref arg_aimEndHeight, ref arg_aimEndIncline);
			GC.KeepAlive(this);
			aimEndStation = arg_aimEndStation;
			aimEndHeight = arg_aimEndHeight;
			aimEndIncline = arg_aimEndIncline;
		}
		public void SetEndConstraint(double endStation, double endHeight, double endIncline)
		{
			var arg_endStation = endStation;
			var arg_endHeight = endHeight;
			var arg_endIncline = endIncline;
			Djinee.GradienteGenerator_SetEndConstraint_Float64_Float64_Float64(this.instance, arg_endStation, arg_endHeight, arg_endIncline);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The count is read from the native generator on every call and is not cached here.
		/// </summary>
		public int GetNumConstraints()
		{
			var result = Djinee.GradienteGenerator_GetNumConstraints(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// index goes to the native side without a check here. The four ref values are sent in and
		/// then copied back after the call.
		/// </summary>
		public void GetConstraintAt(ref double aimStartStation, ref double aimEndStation, ref double aimTValue, ref double aimMinDistance, int index)
		{
			double arg_aimStartStation = aimStartStation;
			double arg_aimEndStation = aimEndStation;
			double arg_aimTValue = aimTValue;
			double arg_aimMinDistance = aimMinDistance;
			Djinee.GradienteGenerator_GetConstraintAt_Float64_Float64_Float64_Float64_IndexT(this.instance, ref arg_aimStartStation, ref arg_aimEndStation, ref arg_aimTValue, ref arg_aimMinDistance, index);
			GC.KeepAlive(this);
			aimStartStation = arg_aimStartStation;
			aimEndStation = arg_aimEndStation;
			aimTValue = arg_aimTValue;
			aimMinDistance = arg_aimMinDistance;
		}
		public void ClearConstraints()
		{
			Djinee.GradienteGenerator_ClearConstraints(this.instance);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The four doubles are passed unchanged; managed code does not check the order of
		/// startStation and endStation.
		/// </summary>
		public void AddConstraint(double startStation, double endStation, double tValue, double minDistance)
		{
			var arg_startStation = startStation;
			var arg_endStation = endStation;
			var arg_tValue = tValue;
			var arg_minDistance = minDistance;
			Djinee.GradienteGenerator_AddConstraint_Float64_Float64_Float64_Float64(this.instance, arg_startStation, arg_endStation, arg_tValue, arg_minDistance);
			GC.KeepAlive(this);
		}
		public int GetNumCrossings()
		{
			var result = Djinee.GradienteGenerator_GetNumCrossings(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// Either pit may be null and is then sent as IntPtr.Zero, as is a null crossing. Each
		/// non-null object argument is kept alive until the native call returns.
		/// </summary>
		public void AddCrossing(double startStation, double endStation, PitSetting optStartPit, PitSetting optEndPit, CableSystemCrossingSetting crossing)
		{
			var arg_startStation = startStation;
			var arg_endStation = endStation;
			var arg_optStartPit = ((optStartPit != null) ? optStartPit.instance : IntPtr.Zero);
			var arg_optEndPit = ((optEndPit != null) ? optEndPit.instance : IntPtr.Zero);
			var arg_crossing = ((crossing != null) ? crossing.instance : IntPtr.Zero);
			Djinee.GradienteGenerator_AddCrossing_Float64_Float64_PitSetting_PitSetting_CableSystemCrossingSetting(this.instance, arg_startStation, arg_endStation, arg_optStartPit, arg_optEndPit, arg_crossing);
			GC.KeepAlive(this);
			if (optStartPit != null) GC.KeepAlive(optStartPit);
			if (optEndPit != null) GC.KeepAlive(optEndPit);
			if (crossing != null) GC.KeepAlive(crossing);
		}
		public void ClearCrossings()
		{
			Djinee.GradienteGenerator_ClearCrossings(this.instance);
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The result comes straight from the native generator; nothing is checked in managed code.
		/// </summary>
		public bool IsValid()
		{
			var result = Djinee.GradienteGenerator_IsValid(this.instance);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// Null on a zero native handle; otherwise a GradientePolyline wrapped the same way as
		/// TryApproximate's result.
		/// </summary>
		public GradientePolyline TryCreateDummyGradiente()
		{
			var result = Djinee.GradienteGenerator_TryCreateDummyGradiente(this.instance);
			GradientePolyline managedResult;
			if (IntPtr.Zero == result)
			{
				managedResult = null;
			}
			else
			{
				bool reused;
				managedResult = GradientePolyline.Factory.Get(out reused, result);
				if (reused) Djinee.GradientePolyline_Release(result);
			}
			GC.KeepAlive(this);
			return managedResult;
		}

		/// <summary>
		/// Handle to the native generator. Every method here passes it to Djinee, and the finalizer
		/// releases it.
		/// </summary>
		internal IntPtr instance = IntPtr.Zero;

		internal GradienteGenerator(IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			this.instance = native;
		}

		/// <summary>
		/// Releases the generator handle once when the wrapper is collected, then zeroes instance.
		/// </summary>
		~GradienteGenerator()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.GradienteGenerator_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		private static GradienteGeneratorFactory factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static GradienteGeneratorFactory Factory
		{
			get
			{
				// The first read is unlocked. A null value takes the write lock and checks again,
				// so concurrent first callers end up with the same factory.
				var result = factoryInstance;
				if (result == null)
				{
					locker.EnterWriteLock();
					if (factoryInstance == null)
					{
				        factoryInstance = new GradienteGenerator.GradienteGeneratorFactory();
					}
					result = factoryInstance;
					locker.ExitWriteLock();
				}
				return result;
			}
		}
	}
}
