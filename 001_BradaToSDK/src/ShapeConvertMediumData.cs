/*
 * Bundles a set of shape-conversion inputs into one native medium-data object. The factory's Get
 * turns every argument into a raw handle and makes a single native call with all twelve. It wraps
 * the result through the shared factory lookup, then keeps each argument alive so none is
 * finalized while native code holds its handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class ShapeConvertMediumData
	{
		#region Native Handle
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal ShapeConvertMediumData(System.IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the handle once if set and clears the field.
		/// </summary>
		~ShapeConvertMediumData()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.ShapeConvertMediumData_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		#endregion

		#region Factory
		public static ShapeConvertMediumDataFactory Factory
		{
			get
			{
				if (null == factoryInstance)
				{
					locker.EnterWriteLock();
					if (null == factoryInstance) factoryInstance = new ShapeConvertMediumDataFactory();
					locker.ExitWriteLock();
				}

				return factoryInstance;
			}
		}

		static ShapeConvertMediumDataFactory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public class ShapeConvertMediumDataFactory : DjineeFactory<ShapeConvertMediumData>
		{
			/// <summary>
			/// shape, output and info are required: their handles are read without a null check, so
			/// a null one throws NullReferenceException before the native call. The other nine
			/// field-data arguments are optional.
			/// </summary>
			public ShapeConvertMediumData Get(BradaTo.SDK.Location shape, BradaTo.SDK.Location output, BradaTo.SDK.ShapeConvertFieldDataUString nameData, BradaTo.SDK.ShapeConvertFieldDataUString idData, BradaTo.SDK.UString info, BradaTo.SDK.ShapeConvertFieldDataMediumCategory categoryData, BradaTo.SDK.ShapeConvertFieldDataMediumType typeData, BradaTo.SDK.ShapeConvertFieldDataMediumHolder holderData, BradaTo.SDK.ShapeConvertFieldDataFloat64 depthData, BradaTo.SDK.ShapeConvertFieldDataFloat64 depthAsumedData, BradaTo.SDK.ShapeConvertFieldDataMediumProfile profileData, BradaTo.SDK.ShapeConvertFieldDataUString colorData)
			{
				var n_shape = shape.instance;
				var n_output = output.instance;
				// Optional arguments turn null into IntPtr.Zero; for example, passing null for
				// idData sends a zero handle in the fourth position.
				var n_nameData = (null != nameData) ? nameData.instance : IntPtr.Zero;
				var n_idData = (null != idData) ? idData.instance : IntPtr.Zero;
				var n_info = info.instance;
				var n_categoryData = (null != categoryData) ? categoryData.instance : IntPtr.Zero;
				var n_typeData = (null != typeData) ? typeData.instance : IntPtr.Zero;
				var n_holderData = (null != holderData) ? holderData.instance : IntPtr.Zero;
				var n_depthData = (null != depthData) ? depthData.instance : IntPtr.Zero;
				var n_depthAsumedData = (null != depthAsumedData) ? depthAsumedData.instance : IntPtr.Zero;
				var n_profileData = (null != profileData) ? profileData.instance : IntPtr.Zero;
				var n_colorData = (null != colorData) ? colorData.instance : IntPtr.Zero;
				var storeResult = Djinee.LongMethodName_x77811da9d7f36c0a3af27ad0457c8abb(n_shape, n_output, n_nameData, n_idData, n_info, n_categoryData, n_typeData, n_holderData, n_depthData, n_depthAsumedData, n_profileData, n_colorData);

				ShapeConvertMediumData @result;
				// A zero handle from native code means no object was made, so the caller gets null
				// and nothing is released.
				if (IntPtr.Zero == storeResult)
				{
					@result = null;
				}
				else
				{
					var reuse = false;

					@result = ShapeConvertMediumData.Factory.Get(out reuse, storeResult);

					// On reuse, the handle just returned is released, since the returned wrapper
					// already holds its own.
					if (reuse) Djinee.ShapeConvertMediumData_Release(storeResult);
				}
				// Required arguments are always kept alive; optional ones only when they were
				// supplied.
				System.GC.KeepAlive(shape);
				System.GC.KeepAlive(output);
				if (null != nameData) System.GC.KeepAlive(nameData);
				if (null != idData) System.GC.KeepAlive(idData);
				System.GC.KeepAlive(info);
				if (null != categoryData) System.GC.KeepAlive(categoryData);
				if (null != typeData) System.GC.KeepAlive(typeData);
				if (null != holderData) System.GC.KeepAlive(holderData);
				if (null != depthData) System.GC.KeepAlive(depthData);
				if (null != depthAsumedData) System.GC.KeepAlive(depthAsumedData);
				if (null != profileData) System.GC.KeepAlive(profileData);
				if (null != colorData) System.GC.KeepAlive(colorData);
				return @result;
			}

			/// <summary>
			/// Wraps a nonzero handle in a new ShapeConvertMediumData for the inherited factory.
			/// </summary>
			internal override ShapeConvertMediumData CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new ShapeConvertMediumData(native);
			}
		}
		#endregion
	}
}
