/*
 * Wraps a native material handle whose solid color and backface-culling flag can be read and
 * written. Materials come from the singleton Factory, either by name or as the default for an
 * object type given as a UString. Both lookups map the returned handle to a wrapper through the
 * factory's inherited Get, and they release the extra reference when a wrapper is found. The
 * finalizer releases the handle, and every method keeps the wrapper alive across its native call.
 */
namespace BradaTo.SDK
{

	public class IfcMaterial
	{
		internal nint instance = System.IntPtr.Zero;
		internal IfcMaterial (nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// The release happens only while instance is nonzero, and zeroing it keeps the same handle
		/// from being released twice.
		/// </summary>
		~IfcMaterial ()
		{
			if (System.IntPtr.Zero != this.instance)
			{
				Djinee.IfcMaterial_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public Color4 GetSolidColor ()
		{
			var return_native = Djinee.IfcMaterial_GetSolidColor(this.instance);
			// Unlike materials, the color handle is wrapped directly with new Color4. Each call
			// therefore returns a separate wrapper, and no found check or release is done.
			var returnGen = System.IntPtr.Zero != return_native ? new Color4(return_native) : null;
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void SetSolidColor (Color4 newColor)
		{
				// newColor must not be null: its instance is read without a check, so null throws
				// before the native call.
				var newColor_native = newColor.instance;
			Djinee.IfcMaterial_SetSolidColor_Color4(this.instance, newColor_native);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(newColor);
		}
		public bool GetBackfaceCulling ()
		{
			var returnGen = Djinee.IfcMaterial_GetBackfaceCulling(this.instance);
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void SetBackfaceCulling (bool backfaceCulling)
		{
				Djinee.IfcMaterial_SetBackfaceCulling_bool(this.instance, backfaceCulling);
			System.GC.KeepAlive(this);
		}
		static IfcMaterialFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Double-checked creation under the write lock; once the factory exists, readers take the
		/// lock-free path.
		/// </summary>
		public static IfcMaterialFactory Factory {get { var cached = factoryInstance; if (null != cached) return cached; locker.EnterWriteLock(); if (null == factoryInstance) factoryInstance = new IfcMaterialFactory(); cached = factoryInstance; locker.ExitWriteLock(); return cached; }}
		public class IfcMaterialFactory : DjineeFactory<IfcMaterial>
		{
			public IfcMaterial Get (UString name)
			{
					// name is dereferenced unchecked, so a null name throws
					// NullReferenceException. A zero handle from the native lookup makes the
					// result null.
					var name_native = name.instance;
				var return_native = Djinee.IfcMaterial_Factory_Get_UString(name_native);
				IfcMaterial returnGen = null;
				if (System.IntPtr.Zero != return_native)
				{
					returnGen = IfcMaterial.Factory.Get(out var found, return_native);
					if (found)
						Djinee.IfcMaterial_Release(return_native);
				}
				System.GC.KeepAlive(name);
				return returnGen;
			}
			public IfcMaterial GetDefaultMaterial (UString objectType)
			{
					// objectType has the same non-null precondition as name in Get, and a zero
					// handle likewise gives null.
					var objectType_native = objectType.instance;
				var return_native = Djinee.IfcMaterial_Factory_GetDefaultMaterial_UString(objectType_native);
				IfcMaterial returnGen = null;
				if (System.IntPtr.Zero != return_native)
				{
					returnGen = IfcMaterial.Factory.Get(out var found, return_native);
					if (found)
						Djinee.IfcMaterial_Release(return_native);
				}
				System.GC.KeepAlive(objectType);
				return returnGen;
			}
			internal override IfcMaterial CreateManaged (nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new IfcMaterial(native);
			}
		}
	}
}
