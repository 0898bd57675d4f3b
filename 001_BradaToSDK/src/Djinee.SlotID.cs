/*
 * Wraps a native slot identifier and supports comparing two identifiers and reading a string form
 * of one. The comparison accepts a null other slot by sending a zero handle to native code. A
 * lazily created shared factory turns raw pointers into SlotID wrappers, and the finalizer
 * releases the handle.
 */
namespace BradaTo.SDK {
	public partial class SlotID {
		public UString? LeakReferenceAsUString() {
			var native = Djinee.SlotID_LeakReferenceAsUString(instance);
			// A zero native pointer is returned as null; otherwise a new UString wraps the result.
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public bool DoesIdentifySameSlot(SlotID? otherSlot) {
			// A null other slot becomes a zero handle, so the native comparison still runs rather
			// than throwing.
			var otherSlot_instance = otherSlot?.instance ?? System.IntPtr.Zero;
			var ret = Djinee.SlotID_DoesIdentifySameSlot_SlotID(instance, otherSlot_instance);
			System.GC.KeepAlive(this);
			// GC.KeepAlive is applied to the other slot only when one was given, since a null has
			// nothing to keep alive.
			if (null != otherSlot) System.GC.KeepAlive(otherSlot);
			return ret;
		}
	}
	public partial class SlotID {
		public static SlotIDFactory Factory {
			get {
				// The first caller builds the factory under the write lock. The second null check
				// stops a thread that waited on the lock from overwriting an instance another
				// thread has just stored.
				if (null == factoryInstance) {
					locker.EnterWriteLock();
					if (null == factoryInstance)
						factoryInstance = new SlotIDFactory();
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}
	}
	public partial class SlotID {
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal SlotID(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~SlotID() {
			if (System.IntPtr.Zero != this.instance) {
				Djinee.SlotID_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
#pragma warning restore 1591
		private static SlotIDFactory? factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Implement a DjineeFactory subclass to avoid repeating the boilerplate of loading a Djinee object based on a raw pointer
		/// </summary>
		public class SlotIDFactory : DjineeFactory<SlotID> {
			internal override SlotID CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new SlotID(native);
			}
		}
	}
}
