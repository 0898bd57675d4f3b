/*
 * Wraps a native 3D geometry handle and releases it from the finalizer. Geometry is built through
 * the singleton Factory, whose GetBrep sends vertex and index buffers to the native side and wraps
 * the handle it returns. A material can be read from or assigned to the geometry. Each call keeps
 * the wrapper objects it uses reachable until the native call returns.
 */
namespace BradaTo.SDK
{

	public class IfcGeometry3D
	{
		/// <summary>
		/// Native handle used by every call on this wrapper; it is nonzero from construction until
		/// the finalizer clears it.
		/// </summary>
		internal nint instance = System.IntPtr.Zero;
		internal IfcGeometry3D (nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
		/// <summary>
		/// Releases the native reference once, then zeroes instance so that any later run skips the
		/// release.
		/// </summary>
		~IfcGeometry3D ()
		{
			if (System.IntPtr.Zero != this.instance)
			{
				Djinee.IfcGeometry3D_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
		public IfcMaterial TryGetMaterial ()
		{
			var return_native = Djinee.IfcGeometry3D_TryGetMaterial(this.instance);
			IfcMaterial returnGen = null;
			if (System.IntPtr.Zero != return_native)
			{
				// When found is false, the handle is not released here, so the returned wrapper
				// keeps the reference this call produced.
				returnGen = IfcMaterial.Factory.Get(out var found, return_native);
				if (found)
					Djinee.IfcMaterial_Release(return_native);
			}
			// Without this, the wrapper could be finalized while TryGetMaterial was still using
			// its handle.
			System.GC.KeepAlive(this);
			return returnGen;
		}
		public void SetMaterial (IfcMaterial newMaterial)
		{
				var newMaterial_native = newMaterial != null ? newMaterial.instance : (nint)System.IntPtr.Zero;
			Djinee.IfcGeometry3D_SetMaterial_IfcMaterial(this.instance, newMaterial_native);
			System.GC.KeepAlive(this);
			if (newMaterial != null)
				System.GC.KeepAlive(newMaterial);
		}
		static IfcGeometry3DFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		/// <summary>
		/// Lazy singleton: the unlocked read serves every call after the first. The null check is
		/// repeated under the write lock, so two first callers still create only one factory.
		/// </summary>
		public static IfcGeometry3DFactory Factory {get { var cached = factoryInstance; if (null != cached) return cached; locker.EnterWriteLock(); if (null == factoryInstance) factoryInstance = new IfcGeometry3DFactory(); cached = factoryInstance; locker.ExitWriteLock(); return cached; }}
		public class IfcGeometry3DFactory : DjineeFactory<IfcGeometry3D>
		{
			public IfcGeometry3D GetBrep (KFE_Vertices vertexBuffer, KFE_Indices indexBuffer)
			{
					var vertexBuffer_native = vertexBuffer != null ? vertexBuffer.instance : System.IntPtr.Zero;
					var indexBuffer_native = indexBuffer != null ? indexBuffer.instance : System.IntPtr.Zero;
				var return_native = Djinee.IfcGeometry3D_Factory_GetBrep_KFE_Vertices_KFE_Indices(vertexBuffer_native, indexBuffer_native);
				IfcGeometry3D returnGen = null;
				if (System.IntPtr.Zero != return_native)
				{
					// GetBrep relies on the inherited Get(out found, handle) of this same
					// singleton, which is a different overload from GetBrep itself.
					returnGen = IfcGeometry3D.Factory.Get(out var found, return_native);
					if (found)
						Djinee.IfcGeometry3D_Release(return_native);
				}
				if (vertexBuffer != null)
					System.GC.KeepAlive(vertexBuffer);
				if (indexBuffer != null)
					System.GC.KeepAlive(indexBuffer);
				return returnGen;
			}
			/// <summary>
			/// The assert holds because every caller in this file checks for a zero handle before
			/// wrapping.
			/// </summary>
			internal override IfcGeometry3D CreateManaged (nint native)
			{
				ILog.Assert(System.IntPtr.Zero != native);
				return new IfcGeometry3D(native);
			}
		}
	}
}
