/*
 * Wraps a native Achse importer whose factory has no creation method of its own; it only maps
 * existing handles to wrappers. The instance methods forward to Djinee. TrySetSource reports the
 * native result as a bool, the count and index getters read items, and the selection methods set
 * or clear a chosen index.
 */
using System;
using System.Threading;
namespace BradaTo.SDK { 
public class RouteImporter_Achse {
	internal IntPtr instance = IntPtr.Zero;
	internal RouteImporter_Achse(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
	~RouteImporter_Achse() { if (IntPtr.Zero != instance) { Djinee.RouteImporter_Achse_Release(instance); instance = IntPtr.Zero; } }
	private static RouteImporter_AchseFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class RouteImporter_AchseFactory : DjineeFactory<RouteImporter_Achse> {
		override internal RouteImporter_Achse CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new RouteImporter_Achse(native); }
	}
	public static RouteImporter_AchseFactory Factory { get {
		var res = factoryInstance;
		if (null == res) { locker.EnterWriteLock(); if (null == factoryInstance) { factoryInstance = new RouteImporter_AchseFactory(); } res = factoryInstance; locker.ExitWriteLock(); }
		return res; } }
	public void Reset() { Djinee.RouteImporter_Achse_Reset(instance); GC.KeepAlive(this); }
	/// <summary>
	/// achseLocation must not be null, because its handle is read without a check.
	/// </summary>
	public bool TrySetSource(Location achseLocation) { IntPtr arg0 = achseLocation.instance; bool res = Djinee.RouteImporter_Achse_TrySetSource_Location(instance, arg0); GC.KeepAlive(this); GC.KeepAlive(achseLocation); return res; }
	public int GetNumItems() { int res = Djinee.RouteImporter_Achse_GetNumItems(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// The name handle is wrapped in a new UString directly rather than through a factory, so every
	/// call returns a separate wrapper. A zero handle yields null.
	/// </summary>
	public UString GetNameAt(int index) { IntPtr native = Djinee.RouteImporter_Achse_GetNameAt_IndexT(instance, index); var res = IntPtr.Zero != native ? new UString(native) : null; GC.KeepAlive(this); return res; }
	/// <summary>
	/// The start and end stations come back through the refs after the call returns; the native
	/// bool result is returned as is.
	/// </summary>
	public bool TryGetStationScopeAt(ref double aimStartStation, ref double aimEndStation, int index) { double arg0 = aimStartStation; double arg1 = aimEndStation; bool res = Djinee.RouteImporter_Achse_TryGetStationScopeAt_Float64_Float64_IndexT(instance, ref arg0, ref arg1, index); GC.KeepAlive(this); aimStartStation = arg0; aimEndStation = arg1; return res; }
	public void UnsetSelectedIndex() { Djinee.RouteImporter_Achse_UnsetSelectedIndex(instance); GC.KeepAlive(this); }
	public void SetSelectedIndex(int achseIndex) { Djinee.RouteImporter_Achse_SetSelectedIndex_IndexT(instance, achseIndex); GC.KeepAlive(this); }
}
}
