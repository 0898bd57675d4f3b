/*
 * Wraps a native file snapshot and exposes its directory, name, extension and content receipt. The
 * string getters build a new UString around each non-zero pointer. The content getter goes through
 * the shared FileContentReceipt factory and releases the native pointer itself when told to. A
 * lazily built FileSnapshotFactory lets other code wrap raw snapshot pointers, and the finalizer
 * releases this object's handle.
 */
namespace BradaTo.SDK {
	public partial class FileSnapshot {
		public UString? GetRelativeDirectory() {
			var native = Djinee.FileSnapshot_GetRelativeDirectory(instance);
			// A zero pointer from native is returned as null rather than wrapped.
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetFilnameWithoutExtension() {
			var native = Djinee.FileSnapshot_GetFilnameWithoutExtension(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public UString? GetFilenameExtension() {
			var native = Djinee.FileSnapshot_GetFilenameExtension(instance);
			UString? ret = ((System.IntPtr.Zero != native)) ? new UString(native) : null;
			System.GC.KeepAlive(this);
			return ret;
		}

		public FileContentReceipt? GetFileContent() {
			var native = Djinee.FileSnapshot_GetFileContent(instance);
			FileContentReceipt? ret = null;
			if (System.IntPtr.Zero != native) {
				// The receipt comes from the shared factory rather than a direct constructor; if
				// it sets do_free, this method releases the returned native reference after
				// wrapping.
				ret = FileContentReceipt.Factory.Get(out bool do_free, native);
				if (do_free) Djinee.FileContentReceipt_Release(native);
			}
			System.GC.KeepAlive(this);
			return ret;
		}
	}
	public partial class FileSnapshot {
		public static FileSnapshotFactory Factory {
			get {
				// The factory is created once, on first access. The inner null check under the
				// write lock keeps a thread that waited on the lock from creating a second one.
				if (null == factoryInstance) {
					locker.EnterWriteLock();
					if (null == factoryInstance)
						factoryInstance = new FileSnapshotFactory();
					locker.ExitWriteLock();
				}
				return factoryInstance;
			}
		}
	}
	public partial class FileSnapshot {
		internal System.IntPtr instance = System.IntPtr.Zero;

		internal FileSnapshot(System.IntPtr native) {
			ILog.Assert(System.IntPtr.Zero != native);
			this.instance = native;
		}
#pragma warning disable 1591
		// Warns for missing XML comment

		~FileSnapshot() {
			if (System.IntPtr.Zero != this.instance) {
				Djinee.FileSnapshot_Release(this.instance);
				this.instance = System.IntPtr.Zero;
			}
		}
#pragma warning restore 1591
		private static FileSnapshotFactory? factoryInstance = null;
		private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

		/// <summary>
		/// Implement a DjineeFactory subclass to avoid repeating the boilerplate of loading a Djinee object based on a raw pointer
		/// </summary>
		public class FileSnapshotFactory : DjineeFactory<FileSnapshot> {
			internal override FileSnapshot CreateManaged(System.IntPtr native) {
				ILog.Assert(System.IntPtr.Zero != native);
				return new FileSnapshot(native);
			}
		}
	}
}
