/*
 * Holds a native handle for a named 64-bit floating-point field value with a fixed flag. It is
 * created through the nested factory's Get and released by the finalizer.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
	public class ShapeConvertFieldDataFloat64
	{
		#region Native Handle
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal ShapeConvertFieldDataFloat64(System.IntPtr native)
		{
			ILog.Assert(IntPtr.Zero != native);
			instance = native;
		}

		/// <summary>
		/// Releases the handle once if set and zeroes the field.
		/// </summary>
		~ShapeConvertFieldDataFloat64()
		{
			if (IntPtr.Zero != instance)
			{
				Djinee.ShapeConvertFieldDataFloat64_Release(instance);
				instance = IntPtr.Zero;
			}
		}
		#endregion

		#region Factory
		public static ShapeConvertFieldDataFloat64Factory Factory
		{
			get
			{
				if (null == factoryInstance)
				{
					locker.EnterWriteLock();
					// Re-checked under the lock so concurrent first calls create one factory.
					if (null == factoryInstance) factoryInstance = new ShapeConvertFieldDataFloat64Factory();
					locker.ExitWriteLock();
				}

				return factoryInstance;
			}
		}

		static ShapeConvertFieldDataFloat64Factory factoryInstance = null;
		static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
		public class ShapeConvertFieldDataFloat64Factory : DjineeFactory<ShapeConvertFieldDataFloat64>
		{
			/// <summary>
			/// name must be non-null because its handle is read directly. A zero handle from native
			/// code gives null, and on reuse the extra handle is released. name is kept alive past
			/// the native call because only its raw handle was passed.
			/// </summary>
			public ShapeConvertFieldDataFloat64 Get(BradaTo.SDK.UString name, bool isFixed, double value)
			{
				var n_name = name.instance;
				var storeResult = Djinee.ShapeConvertFieldDataFloat64_Factory_Get_UString_bool_Float64(n_name, isFixed, value);

				ShapeConvertFieldDataFloat64 @result;
				if (IntPtr.Zero == storeResult)
				{
					@result = null;
				}
				else
				{
					var reuse = false;

					@result = ShapeConvertFieldDataFloat64.Factory.Get(out reuse, storeResult);

					if (reuse) Djinee.ShapeConvertFieldDataFloat64_Release(storeResult);
				}
				System.GC.KeepAlive(name);
				return @result;
			}

			internal override ShapeConvertFieldDataFloat64 CreateManaged(System.IntPtr native)
			{
				ILog.Assert(IntPtr.Zero != native);
				return new ShapeConvertFieldDataFloat64(native);
			}
		}
		#endregion
	}
}
