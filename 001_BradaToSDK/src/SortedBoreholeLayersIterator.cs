/*
 * Walks the sorted layers of a borehole through a native cursor. TrySetToFirst positions the
 * cursor, and TrySetToNext moves it on. While positioned, Current, CurrentAsDomainObject and
 * CurrentIndex read the layer under it. TryCreateGeometry builds a colour and a mesh for that
 * layer. Cursor state lives on the native side, so the calls must follow that order, and the
 * wrapper owns the handle until the finalizer releases it.
 */
using System;

namespace BradaTo.SDK
{
	public class SortedBoreholeLayersIterator
	{

		/// <summary>
		/// Usual loop: if TrySetToFirst succeeds, read the current layer, then call TrySetToNext
		/// until it returns false.
		/// </summary>
		public bool TrySetToFirst () {
			bool result_ = Djinee.SortedBoreholeLayersIterator_TrySetToFirst (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public bool TrySetToNext () {
			bool result_ = Djinee.SortedBoreholeLayersIterator_TrySetToNext (instance);
			GC.KeepAlive(this);
            return result_;
		}

		/// <summary>
		/// A zero pointer gives null, for example when the cursor is not on a layer.
		/// </summary>
		public BoreholeLayer Current () {
			IntPtr result_cppref = Djinee.SortedBoreholeLayersIterator_Current (instance);
			BoreholeLayer result_ = null;
			if (IntPtr.Zero != result_cppref) {
				bool releaseRef_;
				result_ = BoreholeLayer.Factory.Get(out releaseRef_, result_cppref);
				if (releaseRef_) {
					Djinee.BoreholeLayer_Release(result_cppref);
				}
			}
			GC.KeepAlive(this);
            return result_;
		}

		public DomainObject CurrentAsDomainObject () {
			IntPtr result_cppref = Djinee.SortedBoreholeLayersIterator_CurrentAsDomainObject (instance);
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

		public int CurrentIndex () {
			// The index is returned straight from the native cursor, with no range check here.
			int result_ = Djinee.SortedBoreholeLayersIterator_CurrentIndex (instance);
			GC.KeepAlive(this);
            return result_;
		}

		public bool TryCreateGeometry (out Color4 aimColor, out Mesh aimMesh) {

			// A new Color4 is created before the call, whatever the result. Its handle is passed
			// by ref so the native side can fill it.
			aimColor = Color4.Factory.Get ();
			IntPtr __aimColor__cppref = aimColor.instance;
            IntPtr __aimMesh__cppref = IntPtr.Zero;
			bool result_ = Djinee.SortedBoreholeLayersIterator_TryCreateGeometry_Color4_Mesh (instance, ref __aimColor__cppref, ref __aimMesh__cppref);
			GC.KeepAlive(this);GC.KeepAlive(aimColor);
			// A mesh pointer left at zero gives a null aimMesh. Otherwise the pointer is wrapped
			// and any extra reference is released.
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
		static SortedBoreholeLayersIterator.SortedBoreholeLayersIteratorFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static SortedBoreholeLayersIterator.SortedBoreholeLayersIteratorFactory Factory
		{ 
			get {
				SortedBoreholeLayersIterator.SortedBoreholeLayersIteratorFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new SortedBoreholeLayersIterator.SortedBoreholeLayersIteratorFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal SortedBoreholeLayersIterator(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~SortedBoreholeLayersIterator()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.SortedBoreholeLayersIterator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class SortedBoreholeLayersIteratorFactory : DjineeFactory<SortedBoreholeLayersIterator>
		{
			internal override SortedBoreholeLayersIterator CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new SortedBoreholeLayersIterator(native);
			}
		}
	}
}
