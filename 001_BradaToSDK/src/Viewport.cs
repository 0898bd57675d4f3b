/*
 * Wraps a native Viewport handle and serves as the common type for D2Viewport and D3Viewport.
 * IsType_ methods ask Djinee whether the handle is of a given kind, and AsType_ methods return the
 * matching wrapper through that type's factory, or null. It also forwards render notifications and
 * gets and sets a name held as a UString.
 */
namespace BradaTo.SDK {
public class Viewport {
	private static ViewportFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// Built once on first access: the unlocked read returns the existing factory, and the write
	/// lock with its second null check decides creation when several threads arrive first.
	/// </summary>
	public static ViewportFactory Factory {
		get {
			var tmp_ret = factoryInstance;
			if( null == tmp_ret ) {
				locker.EnterWriteLock();
				if( null == factoryInstance ) {
					factoryInstance = new ViewportFactory();
				}
				tmp_ret = factoryInstance;
				locker.ExitWriteLock();
			}
			return tmp_ret;
		}
	}
	public class ViewportFactory : DjineeFactory<Viewport> {
		internal override SDK.Viewport CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new SDK.Viewport(native);
		}
	}
	internal nint instance = System.IntPtr.Zero;
	internal Viewport( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~Viewport() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.Viewport_Release( instance );
			// Zeroing instance after the release makes the guard skip it if the finalizer body
			// runs again.
			instance = System.IntPtr.Zero;
		}
	}
	public void NotifyThatADisplayRendersIt()
	{
		Djinee.Viewport_NotifyThatADisplayRendersIt(instance);
		System.GC.KeepAlive( this );
	}
	public bool IsType_Viewport()
	{
		bool tmp_ret_0 = Djinee.Viewport_IsType_Viewport(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public Viewport AsType_Viewport()
	{
		nint tmp_ret_1 = Djinee.Viewport_AsType_Viewport(instance);
		Viewport tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			// Even converting to its own type goes through Viewport.Factory, and a found handle is
			// released here after the lookup.
			tmp_ret_0 = SDK.Viewport.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.Viewport_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public bool IsType_D2Viewport()
	{
		bool tmp_ret_0 = Djinee.Viewport_IsType_D2Viewport(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public D2Viewport AsType_D2Viewport()
	{
		// A zero handle from Djinee gives null, so the result must be null-checked unless
		// IsType_D2Viewport was checked first.
		nint tmp_ret_1 = Djinee.Viewport_AsType_D2Viewport(instance);
		D2Viewport tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			tmp_ret_0 = SDK.D2Viewport.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.D2Viewport_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public bool IsType_D3Viewport()
	{
		bool tmp_ret_0 = Djinee.Viewport_IsType_D3Viewport(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public D3Viewport AsType_D3Viewport()
	{
		// Follows the D2 case: a D3Viewport wrapper from its factory, null on a zero handle, and
		// release of a found handle.
		nint tmp_ret_1 = Djinee.Viewport_AsType_D3Viewport(instance);
		D3Viewport tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			tmp_ret_0 = SDK.D3Viewport.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.D3Viewport_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public UString GetName()
	{
		nint tmp_ret_1 = Djinee.Viewport_GetName(instance);
		// A new UString is made on every call, and a zero handle from Djinee gives null.
		UString tmp_ret_0 = System.IntPtr.Zero != tmp_ret_1 ? new UString( tmp_ret_1 ) : null;
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void SetName(UString newName)
	{
		// newName must not be null, because its instance is read without a check. KeepAlive holds
		// it until Djinee has taken the value.
		nint tmp_csnewName = newName.instance;
		Djinee.Viewport_SetName_UString(instance, tmp_csnewName);
		System.GC.KeepAlive( this );
		System.GC.KeepAlive( newName );
	}
	}
}
