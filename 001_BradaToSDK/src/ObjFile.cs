/*
 * Holds a native ObjFile handle with no operations of its own. The lazily created factory wraps
 * handles through CreateManaged, and the finalizer releases the handle once and zeroes it.
 */
namespace BradaTo.SDK {
public class ObjFile {
	private static ObjFileFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static ObjFileFactory Factory {
		get {
			var tmp_ret = factoryInstance;
			if( null == tmp_ret ) {
				locker.EnterWriteLock();
				if( null == factoryInstance ) {
					factoryInstance = new ObjFileFactory();
				}
				tmp_ret = factoryInstance;
				locker.ExitWriteLock();
			}
			return tmp_ret;
		}
	}
	public class ObjFileFactory : DjineeFactory<ObjFile> {
		internal override SDK.ObjFile CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new SDK.ObjFile(native);
		}
	}
	internal nint instance = System.IntPtr.Zero;
	internal ObjFile( nint native ) {
		// The wrapper is only ever built around a non-zero handle, which this assert checks.
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~ObjFile() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.ObjFile_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	}
}
