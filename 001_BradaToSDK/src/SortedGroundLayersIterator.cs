/*
 * Steps through sorted ground layers with a native cursor. TrySetToFirst and TrySetToNext move the
 * cursor, CurrentAsDomainObject returns the layer under it, and TryCreateGeometry produces its
 * colour and mesh. It has no typed Current or CurrentIndex, so layers are seen only as
 * DomainObject. The wrapper owns the cursor handle, and the finalizer releases it.
 */
using System;

namespace BradaTo.SDK
{
	public class SortedGroundLayersIterator
	{

		/// <summary>
		/// Both moves return false when there is no layer to go to. A false result should stop the
		/// read loop before any Current call.
		/// </summary>
		public bool TrySetToFirst () {
			bool result_ = Djinee.SortedGroundLayersIterator_TrySetToFirst (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public bool TrySetToNext () {
			bool result_ = Djinee.SortedGroundLayersIterator_TrySetToNext (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public DomainObject CurrentAsDomainObject () {
			IntPtr result_cppref = Djinee.SortedGroundLayersIterator_CurrentAsDomainObject (instance);
			DomainObject result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = DomainObject.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.DomainObject_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public bool TryCreateGeometry (out Color4 aimColor, out Mesh aimMesh) {

			// aimColor always holds a new Color4 once this line runs, even when the method returns
			// false. Only its native contents come from the call.
			aimColor = Color4.Factory.Get ();
			IntPtr __aimColor__cppref = aimColor.instance;
            IntPtr __aimMesh__cppref = IntPtr.Zero;
			bool result_ = Djinee.SortedGroundLayersIterator_TryCreateGeometry_Color4_Mesh (instance, ref __aimColor__cppref, ref __aimMesh__cppref);
			GC.KeepAlive(this);GC.KeepAlive(aimColor);
			// The mesh starts as IntPtr.Zero before the call, so if the native side does not set
			// it, aimMesh is null. If it is set, the mesh is wrapped through Mesh.Factory.
			if (IntPtr.Zero == __aimMesh__cppref) {
                aimMesh = null;
			} else {
				bool releaseRef_;
				aimMesh = Mesh.Factory.Get(out releaseRef_, __aimMesh__cppref);
				if (releaseRef_) {
					Djinee.Mesh_Release(__aimMesh__cppref);
				}
			}
            return result_;
		}
		static SortedGroundLayersIterator.SortedGroundLayersIteratorFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static SortedGroundLayersIterator.SortedGroundLayersIteratorFactory Factory
		{ 
			get {
				SortedGroundLayersIterator.SortedGroundLayersIteratorFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new SortedGroundLayersIterator.SortedGroundLayersIteratorFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal SortedGroundLayersIterator(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~SortedGroundLayersIterator()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.SortedGroundLayersIterator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class SortedGroundLayersIteratorFactory : DjineeFactory<SortedGroundLayersIterator>
		{
			internal override SortedGroundLayersIterator CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new SortedGroundLayersIterator(native);
			}
		}
	}
}
