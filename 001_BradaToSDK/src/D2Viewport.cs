/*
 * Wraps a native D2Viewport handle created through a lazily built DjineeFactory. It returns its
 * settings object, forwards a render notification to Djinee, and can be tested for and converted
 * to the general Viewport type. Each call keeps the wrapper alive until the native call returns.
 */
namespace BradaTo.SDK {
public class D2Viewport {
	private static D2ViewportFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	/// <summary>
	/// The unlocked read skips the lock once the factory exists, and the second check inside the
	/// write lock stops two first callers from each building one.
	/// </summary>
	public static D2ViewportFactory Factory {
		get {
			var tmp_ret = factoryInstance;
			if( null == tmp_ret ) {
				locker.EnterWriteLock();
				if( null == factoryInstance ) {
					factoryInstance = new D2ViewportFactory();
				}
				tmp_ret = factoryInstance;
				locker.ExitWriteLock();
			}
			return tmp_ret;
		}
	}
	public class D2ViewportFactory : DjineeFactory<D2Viewport> {
		internal override SDK.D2Viewport CreateManaged(nint native)
		{
			ILog.Assert(System.IntPtr.Zero != native);
			return new SDK.D2Viewport(native);
		}
	}
	internal nint instance = System.IntPtr.Zero;
	internal D2Viewport( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~D2Viewport() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.D2Viewport_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public D2ViewportSettings GetSettings()
	{
		nint tmp_ret_1 = Djinee.D2Viewport_GetSettings(instance);
		D2ViewportSettings tmp_ret_0 = null;
		if( System.IntPtr.Zero != tmp_ret_1 ) {
			// If the factory reports found, the handle returned by D2Viewport_GetSettings is
			// released here, and the factory's wrapper is returned.
			tmp_ret_0 = SDK.D2ViewportSettings.Factory.Get( out System.Boolean found, tmp_ret_1 );
			if( found ) { Djinee.D2ViewportSettings_Release( tmp_ret_1 ); }
		}
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void NotifyThatADisplayRendersIt()
	{
		Djinee.D2Viewport_NotifyThatADisplayRendersIt(instance);
		System.GC.KeepAlive( this );
	}
	public bool IsType_Viewport()
	{
		bool tmp_ret_0 = Djinee.D2Viewport_IsType_Viewport(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public Viewport AsType_Viewport()
	{
		// Returns null when Djinee gives a zero handle, so callers can test IsType_Viewport first
		// or check the result.
		nint tmp_ret_1 = Djinee.D2Viewport_AsType_Viewport(instance);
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
