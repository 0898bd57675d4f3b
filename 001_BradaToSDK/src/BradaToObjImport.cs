/*
 * Binds a native importer whose only public operation is the static TryGetPetNodeFromFile, which
 * reads a Location into a PetNode and an array of materials. The lazily built factory wraps native
 * handles, and the finalizer releases the handle once.
 */
namespace BradaTo.SDK {
public class BradaToObjImport {
	private static BradaToObjImportFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static BradaToObjImportFactory Factory {
		get {
			var tmp_ret = factoryInstance;
			if( null == tmp_ret ) {
				locker.EnterWriteLock();
				if( null == factoryInstance ) {
					factoryInstance = new BradaToObjImportFactory();
				}
				tmp_ret = factoryInstance;
				locker.ExitWriteLock();
			}
			return tmp_ret;
		}
	}
	public class BradaToObjImportFactory : DjineeFactory<BradaToObjImport> {
		internal override SDK.BradaToObjImport CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new SDK.BradaToObjImport(native);
		}
	}
	internal nint instance = System.IntPtr.Zero;
	internal BradaToObjImport( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~BradaToObjImport() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.BradaToObjImport_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public static PetNode TryGetPetNodeFromFile(out Array_PetMaterial aimMaterials, Location file)
	{
		// aimMaterials is always set to a newly created array before the native call, so the
		// caller receives an array even when no node comes back.
		aimMaterials = Array_PetMaterial.Factory.Get();
		nint tmp_csaimMaterials = aimMaterials.instance;
		nint tmp_csfile = file.instance;
		// The array handle travels by ref together with the file handle. file must not be null,
		// because its instance is read directly.
		nint tmp_ret_1 = Djinee.BradaToObjImport_TryGetPetNodeFromFile_Array_PetMaterial_Location(ref tmp_csaimMaterials, tmp_csfile);
		PetNode tmp_ret_0 = null;
		// A zero handle gives a null PetNode. A found handle is released after the factory returns
		// its wrapper.
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			tmp_ret_0 = PetNode.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.PetNode_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive(aimMaterials);
		System.GC.KeepAlive( file );
		return tmp_ret_0;
	}
	}
}
