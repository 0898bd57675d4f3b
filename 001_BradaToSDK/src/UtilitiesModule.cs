/*
 * Wraps a native utilities module that converts shape data, reads field names from a file, reports
 * default values and optimizes geometry between two files. The module is obtained through the
 * static TryGet, which returns null when native code supplies no handle; its factory has no
 * parameterless Get of its own. Each instance method passes the stored handle and any argument
 * handles to a Djinee entry point and keeps them alive until the call returns.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class UtilitiesModule
	{
		#region Static Members
		/// <summary>
		/// A zero handle from native code yields null, so callers must test the result before use.
		/// A nonzero handle goes through the shared factory; when it reports reuse, the freshly
		/// returned handle is released, since the returned wrapper already holds one.
		/// </summary>
		public static UtilitiesModule TryGet()
		{
			var storeResult = Djinee.UtilitiesModule_TryGet();

			UtilitiesModule @result;
			if (IntPtr.Zero == storeResult)
			{
				@result = null;
			}
			else
			{
				var reuse = false;

				@result = Factory.Get(out reuse, storeResult);

				if (reuse) Djinee.UtilitiesModule_Release(storeResult);
			}
			return @result;
		}
		#endregion


		#region Instance Members
		/// <summary>
		/// All three data arguments are optional: a null one is sent as IntPtr.Zero and is not kept
		/// alive. The bool result comes straight from native code.
		/// </summary>
		public bool TryConvertUtilitiesShape(BradaTo.SDK.ShapeConvertMediumData mediumData, BradaTo.SDK.ShapeConvertProtectedAreaData protectedAreaData, BradaTo.SDK.ShapeConvertMediumModellingData modellingData)
		{
			var n_mediumData = ((null != mediumData) ? mediumData.instance : IntPtr.Zero);
			var n_protectedAreaData = ((null != protectedAreaData) ? protectedAreaData.instance : IntPtr.Zero);
			var n_modellingData = ((null != modellingData) ? modellingData.instance : IntPtr.Zero);
			var outputRetVal = Djinee.UtilitiesModule_TryConvertUtilitiesShape_ShapeConvertMediumData_ShapeConvertProtectedAreaData_ShapeConvertMediumModellingData(instance, n_mediumData, n_protectedAreaData, n_modellingData);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			if (null != mediumData) System.GC.KeepAlive(mediumData);
			if (null != protectedAreaData) System.GC.KeepAlive(protectedAreaData);
			if (null != modellingData) System.GC.KeepAlive(modellingData);
			return retVal;
		}
		/// <summary>
		/// Three arrays are created through the Array_UString factory before the call, so the out
		/// parameters are assigned whatever the native call returns. Their handles are passed by
		/// reference together with the file handle, and file must be non-null.
		/// </summary>
		public bool TryGetFieldNames(out BradaTo.SDK.Array_UString aimStringArray, out BradaTo.SDK.Array_UString aimIntArray, out BradaTo.SDK.Array_UString aimFloatArray, BradaTo.SDK.Location file)
		{
			aimStringArray = BradaTo.SDK.Array_UString.Factory.Get();
			var n_aimStringArray = aimStringArray.instance;
			aimIntArray = BradaTo.SDK.Array_UString.Factory.Get();
			var n_aimIntArray = aimIntArray.instance;
			aimFloatArray = BradaTo.SDK.Array_UString.Factory.Get();
			var n_aimFloatArray = aimFloatArray.instance;
			var n_file = file.instance;
			var outputRetVal = Djinee.UtilitiesModule_TryGetFieldNames_Array_UString_Array_UString_Array_UString_Location(instance, ref n_aimStringArray, ref n_aimIntArray, ref n_aimFloatArray, n_file);

			bool retVal = outputRetVal;
			System.GC.KeepAlive(this);
			// The three arrays and file stay reachable until after the native call, so none of
			// their handles is released while native code uses them.
			System.GC.KeepAlive(aimStringArray);
			System.GC.KeepAlive(aimIntArray);
			System.GC.KeepAlive(aimFloatArray);
			System.GC.KeepAlive(file);
			return retVal;
		}
		/// <summary>
		/// Each double-valued default getter returns the native value unchanged; the wrapper adds
		/// only the KeepAlive on this module.
		/// </summary>
		public double GetDefaultDepth()
		{
			var outputRetVal = Djinee.UtilitiesModule_GetDefaultDepth(instance);

			double retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		public double GetDefaultDepthAsumed()
		{
			var outputRetVal = Djinee.UtilitiesModule_GetDefaultDepthAsumed(instance);

			double retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		public double GetDefaultMediumProfileWidth()
		{
			var outputRetVal = Djinee.UtilitiesModule_GetDefaultMediumProfileWidth(instance);

			double retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		public double GetDefaultMediumProfileHeight()
		{
			var outputRetVal = Djinee.UtilitiesModule_GetDefaultMediumProfileHeight(instance);

			double retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		public double GetDefaultProtectedAreaProfileWidth()
		{
			var outputRetVal = Djinee.UtilitiesModule_GetDefaultProtectedAreaProfileWidth(instance);

			double retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		public double GetDefaultProtectedAreaProfileHeight()
		{
			var outputRetVal = Djinee.UtilitiesModule_GetDefaultProtectedAreaProfileHeight(instance);

			double retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		/// <summary>
		/// String defaults come back as a new UString wrapper on each call, or null when native
		/// code returns a zero handle.
		/// </summary>
		public BradaTo.SDK.UString GetDefaultMediumColorString()
		{
			var storeResult = Djinee.UtilitiesModule_GetDefaultMediumColorString(instance);
			BradaTo.SDK.UString @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.UString(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public BradaTo.SDK.UString GetDefaultProtectedAreaColorString()
		{
			var storeResult = Djinee.UtilitiesModule_GetDefaultProtectedAreaColorString(instance);
			BradaTo.SDK.UString @result = (System.IntPtr.Zero != storeResult) ? new BradaTo.SDK.UString(storeResult) : null;
			System.GC.KeepAlive(this);
			return @result;
		}
		public double GetDefaultPointIntervall()
		{
			var outputRetVal = Djinee.UtilitiesModule_GetDefaultPointIntervall(instance);

			double retVal = outputRetVal;
			System.GC.KeepAlive(this);
			return retVal;
		}
		/// <summary>
		/// inputFile and outputFile are required; if either is null, NullReferenceException is
		/// thrown before native code runs. tolerance is passed as given, and no result or failure
		/// is reported.
		/// </summary>
		public void OptimizeGeometry(BradaTo.SDK.Location inputFile, BradaTo.SDK.Location outputFile, double tolerance)
		{
			var n_inputFile = inputFile.instance;
			var n_outputFile = outputFile.instance;
			Djinee.UtilitiesModule_OptimizeGeometry_Location_Location_Float64(instance, n_inputFile, n_outputFile, tolerance);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(inputFile);
			System.GC.KeepAlive(outputFile);
		}
		#endregion

		#region Native Handle
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal UtilitiesModule(System.IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the module's handle once if set, then clears the field.
		/// </summary>
		~UtilitiesModule()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.UtilitiesModule_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		#endregion

		#region Factory
		public static UtilitiesModuleFactory Factory
		{
			get
			{
				if (null == factoryInstance)
				{
					locker.EnterWriteLock();
					// Re-checked under the write lock, so concurrent first callers create a single
					// factory.
					if (null == factoryInstance) factoryInstance = new UtilitiesModuleFactory();
					locker.ExitWriteLock();
				}

				return factoryInstance;
			}
		}

		static UtilitiesModuleFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public class UtilitiesModuleFactory : DjineeFactory<UtilitiesModule>
		{
			internal override UtilitiesModule CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new UtilitiesModule(native);
			}
		}
		#endregion
	}
}
