/*
 * Wraps a native file-content object, lets callers fetch its content as a Stream, and supplies a
 * single shared factory for turning raw pointers into FileContent wrappers. The stream path goes
 * through Stream.Factory.Get, which reports through do_free whether this method must release the
 * native pointer. The finalizer releases the object's own handle.
 */
namespace BradaTo.SDK {
	public partial class FileContent {
		public Stream? GetFileContentAsStream() {
			var native = Djinee.FileContent_GetFileContentAsStream(instance);
			Stream? ret = null;
			if (System.IntPtr.Zero != native) {
				// When the factory reports do_free as true, the native reference just returned is
				// released here, right after the wrapper has been obtained.
				ret = Stream.Factory.Get(out bool do_free, native);
				if (do_free) Djinee.Stream_Release(native);
			}
			System.GC.KeepAlive(this);
			return ret;
		}
	}
	public partial class FileContent {
		public static FileContentFactory Factory {
			get {
				// Only a caller that sees no factory takes the write lock; the second null check
				// inside it stops a thread that waited on the lock from replacing an instance
				// another thread has just created.
				if (null == factoryInstance) {
					locker.EnterWriteLock();
					if (null == factoryInstance)
						factoryInstance = new FileContentFactory();
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}
	}
	public partial class FileContent {
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal FileContent(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~FileContent() {
			if (System.IntPtr.Zero != this.instance) {
				Djinee.FileContent_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
#pragma warning restore 1591
		private static FileContentFactory? factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Implement a DjineeFactory subclass to avoid repeating the boilerplate of loading a Djinee object based on a raw pointer
		/// </summary>
		public class FileContentFactory : DjineeFactory<FileContent> {
			internal override FileContent CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new FileContent(native);
			}
		}
	}
}
