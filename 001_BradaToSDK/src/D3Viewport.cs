/*
 * Wraps a native D3Viewport handle with the same shape as D2Viewport. Settings come back through
 * D3ViewportSettings.Factory, a render notification is forwarded, and IsType_Viewport and
 * AsType_Viewport test for and convert to the general Viewport wrapper. The finalizer releases the
 * handle once.
 */
namespace BradaTo.SDK {
public class D3Viewport {
	private static D3ViewportFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// The factory is created on first access under the write lock and reused afterwards without
	/// locking.
	/// </summary>
	public static D3ViewportFactory Factory {
		get {
			var tmp_ret = factoryInstance;
			if( null == tmp_ret ) {
				locker.EnterWriteLock();
				if( null == factoryInstance ) {
					factoryInstance = new D3ViewportFactory();
				}
				tmp_ret = factoryInstance;
				locker.ExitWriteLock();
			}
			return tmp_ret;
		}
	}
	public class D3ViewportFactory : DjineeFactory<D3Viewport> {
		internal override SDK.D3Viewport CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new SDK.D3Viewport(native);
		}
	}
	internal nint instance = System.IntPtr.Zero;
	internal D3Viewport( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~D3Viewport() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.D3Viewport_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public D3ViewportSettings GetSettings()
	{
		nint tmp_ret_1 = Djinee.D3Viewport_GetSettings(instance);
		D3ViewportSettings tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			// A zero handle gives null settings. When found is true, the handle from this call is
			// released and the factory's wrapper is returned.
			tmp_ret_0 = SDK.D3ViewportSettings.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.D3ViewportSettings_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void NotifyThatADisplayRendersIt()
	{
		Djinee.D3Viewport_NotifyThatADisplayRendersIt(instance);
		System.GC.KeepAlive( this );
	}
	public bool IsType_Viewport()
	{
		bool tmp_ret_0 = Djinee.D3Viewport_IsType_Viewport(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public Viewport AsType_Viewport()
	{
		// The returned Viewport comes from Viewport.Factory, and null stands for a zero handle
		// from Djinee.
		nint tmp_ret_1 = Djinee.D3Viewport_AsType_Viewport(instance);
		Viewport tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			tmp_ret_0 = SDK.Viewport.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.Viewport_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	}
}
