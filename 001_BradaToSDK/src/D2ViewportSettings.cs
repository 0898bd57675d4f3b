/*
 * Wraps a native D2ViewportSettings handle, exposing one bool, DisplayStatistics, through a native
 * getter and setter. Instances come from the lazily built factory, as D2Viewport.GetSettings uses
 * it, and the finalizer releases the handle once.
 */
namespace BradaTo.SDK {
public class D2ViewportSettings {
	private static D2ViewportSettingsFactory factoryInstance = null;
	private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
	public static D2ViewportSettingsFactory Factory {
		get {
			var tmp_ret = factoryInstance;
			if( null == tmp_ret ) {
				locker.EnterWriteLock();
				if( null == factoryInstance ) {
					factoryInstance = new D2ViewportSettingsFactory();
				}
				tmp_ret = factoryInstance;
				locker.ExitWriteLock();
			}
			return tmp_ret;
		}
	}
	public class D2ViewportSettingsFactory : DjineeFactory<D2ViewportSettings> {
		internal override SDK.D2ViewportSettings CreateManaged(nint native)
		{
			// CreateManaged asserts on a zero handle and then wraps the non-zero handle in a new
			// D2ViewportSettings.
			ILog.Assert(System.IntPtr.Zero != native);
			return new SDK.D2ViewportSettings(native);
		}
	}
	internal nint instance = System.IntPtr.Zero;
	internal D2ViewportSettings( nint native ) {
		ILog.Assert( System.IntPtr.Zero != native );
		instance = native;
	}
	~D2ViewportSettings() {
		if( System.IntPtr.Zero != instance ) {
			Djinee.D2ViewportSettings_Release( instance );
			instance = System.IntPtr.Zero;
		}
	}
	public bool GetDisplayStatistics()
	{
		// The value is read from the native object on each call, not cached in this wrapper.
		bool tmp_ret_0 = Djinee.D2ViewportSettings_GetDisplayStatistics(instance);
		System.GC.KeepAlive( this );
		return tmp_ret_0;
	}
	public void SetDisplayStatistics(bool newDisplayStatistics)
	{
		// The new value goes straight to the native object, so a later GetDisplayStatistics reads
		// back what Djinee stored.
		Djinee.D2ViewportSettings_SetDisplayStatistics_bool(instance, newDisplayStatistics);
		System.GC.KeepAlive( this );
	}
	}
}
