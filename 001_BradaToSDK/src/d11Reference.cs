/*
 * Wraps a native d11Reference handle. It can be saved as a uint through GetDataSave, turned into
 * text, and compared with another reference. The factory builds instances from a blatt number,
 * from a saved uint, or by copying another reference. Each builder turns a non-zero native result
 * into a wrapper and otherwise returns null. GetRefNrString works on a raw uint without any
 * instance. The finalizer releases each wrapper's handle.
 */
using System;

namespace BradaTo.SDK
{
	public class d11Reference
	{

		public uint GetDataSave () {
			uint result_ = Djinee.d11Reference_GetDataSave (instance);
			GC.KeepAlive(this);
            return result_;
		}

		/// <summary>
		/// Static, so there is no handle to keep alive. Only the uint crosses the boundary, and a
		/// zero result gives null.
		/// </summary>
		public static BradaTo.SDK.UString GetRefNrString (uint savedData) {
			IntPtr result_cppref = Djinee.d11Reference_GetRefNrString_UInt32 (savedData);
			BradaTo.SDK.UString result_ = IntPtr.Zero != result_cppref ? new BradaTo.SDK.UString (result_cppref) : (BradaTo.SDK.UString)null;
            return result_;
		}

		public UString GetAsUString () {
			IntPtr result_cppref = Djinee.d11Reference_GetAsUString (instance);
			UString result_ = IntPtr.Zero != result_cppref ? new UString (result_cppref) : (UString)null;
			GC.KeepAlive(this);
            return result_;
		}

		public bool isRefNrEqual (d11Reference Aother) {
			// A null Aother is passed as IntPtr.Zero. The native side decides what the comparison
			// returns then.
			IntPtr __Aother__cppref = Aother != null ? Aother.instance : IntPtr.Zero;
			bool result_ = Djinee.d11Reference_isRefNrEqual_d11Reference (instance, __Aother__cppref);
			GC.KeepAlive(this);GC.KeepAlive(Aother);
            return result_;
		}
		static d11Reference.d11ReferenceFactory factoryInstance = null;
		static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
		public static d11Reference.d11ReferenceFactory Factory
		{ 
			get {
				d11Reference.d11ReferenceFactory factory_ = factoryInstance;
				if (factory_ == null) {
					locker.EnterWriteLock();
					if (factoryInstance == null) {
						factoryInstance = new d11Reference.d11ReferenceFactory();
					}
					factory_ = factoryInstance;
					locker.ExitWriteLock();
				}
				return factory_;
			}
		}
        internal IntPtr instance = IntPtr.Zero;
        internal d11Reference(IntPtr native)
        {
			ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~d11Reference()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.d11Reference_Release(instance);
                instance = IntPtr.Zero;
            }
        }
		public class d11ReferenceFactory : DjineeFactory<d11Reference>
		{
			public d11Reference FromBlattNr (uint blattNr) {;
				// A zero native result gives null, and the same holds for FromDataSave and Copy.
				IntPtr result_cppref = Djinee.d11Reference_Factory_FromBlattNr_UInt32 (blattNr);
				d11Reference result_ = null;
				if (IntPtr.Zero != result_cppref) {
					bool releaseRef_;
					result_ = d11Reference.Factory.Get(out releaseRef_, result_cppref);
					if (releaseRef_) {
						Djinee.d11Reference_Release(result_cppref);
					}
				}
                return result_;
			}

			/// <summary>
			/// Takes a uint of the same type that GetDataSave returns and that GetRefNrString
			/// accepts.
			/// </summary>
			public d11Reference FromDataSave (uint savedData) {;
				IntPtr result_cppref = Djinee.d11Reference_Factory_FromDataSave_UInt32 (savedData);
				d11Reference result_ = null;
				if (IntPtr.Zero != result_cppref) {
					bool releaseRef_;
					result_ = d11Reference.Factory.Get(out releaseRef_, result_cppref);
					if (releaseRef_) {
						Djinee.d11Reference_Release(result_cppref);
					}
				}
                return result_;
			}

			public d11Reference Copy (d11Reference rhs) {
				// Copy with a null rhs still calls Djinee, passing IntPtr.Zero. rhs is kept alive
				// until the copy returns.
				IntPtr __rhs__cppref = rhs != null ? rhs.instance : IntPtr.Zero;
				IntPtr result_cppref = Djinee.d11Reference_Factory_Copy_d11Reference (__rhs__cppref);
				d11Reference result_ = null;
				if (IntPtr.Zero != result_cppref) {
					bool releaseRef_;
					result_ = d11Reference.Factory.Get(out releaseRef_, result_cppref);
					if (releaseRef_) {
						Djinee.d11Reference_Release(result_cppref);
					}
				}
				GC.KeepAlive(rhs);
                return result_;
			}
			internal override d11Reference CreateManaged (IntPtr native) {
				ILog.Assert(IntPtr.Zero != native);
                return new d11Reference(native);
			}
		}
	}
}
