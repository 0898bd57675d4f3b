namespace BradaTo.SDK {
	public partial class SequenceReceipt2 {
		public static SequenceReceipt2Factory Factory {
			get {
				// This is double-checked creation: the second test under the write lock keeps two
				// racing threads from each building a factory.
				if (null == factoryInstance) {
					locker.EnterWriteLock();
					if (null == factoryInstance)
						factoryInstance = new SequenceReceipt2Factory();
					// If the constructor throws, the write lock stays held, because there is no
					// try/finally around it.
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}
	}
	public partial class SequenceReceipt2 {
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal SequenceReceipt2(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~SequenceReceipt2() {
			// The handle is cleared after release, so a second pass through the finalizer never
			// releases it twice.
			if (System.IntPtr.Zero != this.instance) {
				Djinee.SequenceReceipt2_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
#pragma warning restore 1591
		private static SequenceReceipt2Factory? factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Implement a DjineeFactory subclass to avoid repeating the boilerplate of loading a Djinee object based on a raw pointer
		/// </summary>
		public class SequenceReceipt2Factory : DjineeFactory<SequenceReceipt2> {
			internal override SequenceReceipt2 CreateManaged(System.IntPtr native) {
				// The factory base class calls this to wrap a raw handle, and the handle must be
				// non-zero.
				ILog.Assert(System.IntPtr.Zero != native);
				return new SequenceReceipt2(native);
			}
		}
	}
}
