/*
 * Binds a native exporter object. The lazily created static factory turns a Location into an
 * exporter through GetExporter, and each exporter accepts PetNode items and an optional
 * KorFinReplacementCollection, then reports a native bool from TryExport. After every native call,
 * KeepAlive holds each wrapper that was passed in so its handle stays valid for that call.
 */
namespace BradaTo.SDK {
public class BradaToObjExport {
	private static BradaToObjExportFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Double-checked creation: after the first call the unlocked read returns the factory
	/// directly. Concurrent first callers queue on the write lock, and the inner check leaves them
	/// all sharing one instance.
	/// </summary>
	public static BradaToObjExportFactory Factory {
		get {
			var tmp_ret = factoryInstance;
			if( null == tmp_ret ) {
				locker.EnterWriteLock();
				if( null == factoryInstance ) {
					factoryInstance = new BradaToObjExportFactory();
				}
				tmp_ret = factoryInstance;
				locker.ExitWriteLock();
			}
			return tmp_ret;
		}
	}
	public class BradaToObjExportFactory : DjineeFactory<BradaToObjExport> {
		public BradaToObjExport GetExporter(Location objFile)
		{
			// objFile must not be null, because its instance is read without a check.
			nint tmp_csobjFile = objFile.instance;
			nint tmp_ret_1 = Djinee.BradaToObjExport_Factory_GetExporter_Location(tmp_csobjFile);
			BradaToObjExport tmp_ret_0 = null;
			if( System.IntPtr.Zero != tmp_ret_1 ) {
				// A zero handle from Djinee returns null. If the factory reports the handle as
				// found, the extra handle is released here.
				tmp_ret_0 = BradaToObjExport.Factory.Get( out System.Boolean found, tmp_ret_1 );
				if( found ) { Djinee.BradaToObjExport_Release( tmp_ret_1 ); }
			}
			System.GC.KeepAlive( objFile );
			return tmp_ret_0;
		}
		internal override SDK.BradaToObjExport CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new SDK.BradaToObjExport(native);
		}
	}
	internal nint instance = System.IntPtr.Zero;
	internal BradaToObjExport( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~BradaToObjExport() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.BradaToObjExport_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public void AddNodeToExport(PetNode node)
	{
		// A null node is sent as a zero handle, and KeepAlive is skipped for it.
		nint tmp_csnode = ( node != null ? node.instance : System.IntPtr.Zero );
		Djinee.BradaToObjExport_AddNodeToExport_PetNode(instance, tmp_csnode);
		System.GC.KeepAlive( this );
		if( node != null ) { System.GC.KeepAlive( node ); }
	}
	public bool TryExport()
	{
		bool tmp_ret_0 = Djinee.BradaToObjExport_TryExport(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void SetReplacement(KorFinReplacementCollection replacement)
	{
		// Passing null sends a zero handle in the same way as AddNodeToExport.
		nint tmp_csreplacement = ( replacement != null ? replacement.instance : System.IntPtr.Zero );
		Djinee.BradaToObjExport_SetReplacement_KorFinReplacementCollection(instance, tmp_csreplacement);
		System.GC.KeepAlive( this );
		if( replacement != null ) { System.GC.KeepAlive( replacement ); }
	}
	}
}
