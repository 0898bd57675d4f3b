/*
 * Wraps a native Gradiente importer whose factory, like the Achse importer's, only maps existing
 * handles to wrappers. TrySetSource takes a Location and a stationsExternal flag and returns the
 * native result. The count, name and station-scope getters read items by gradienteIndex, and the
 * selection methods set or clear a chosen Gradiente.
 */
using System;
using System.Threading;
namespace BradaTo.SDK { 
public class RouteImporter_Gradiente {
	internal IntPtr instance = IntPtr.Zero;
	internal RouteImporter_Gradiente(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
	~RouteImporter_Gradiente() { if (IntPtr.Zero != instance) { Djinee.RouteImporter_Gradiente_Release(instance); instance = IntPtr.Zero; } }
	private static RouteImporter_GradienteFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class RouteImporter_GradienteFactory : DjineeFactory<RouteImporter_Gradiente> {
		override internal RouteImporter_Gradiente CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new RouteImporter_Gradiente(native); }
	}
	public static RouteImporter_GradienteFactory Factory { get {
		var res = factoryInstance;
		if (null == res) { locker.EnterWriteLock(); if (null == factoryInstance) { factoryInstance = new RouteImporter_GradienteFactory(); } res = factoryInstance; locker.ExitWriteLock(); }
		return res; } }
	public void Reset() { Djinee.RouteImporter_Gradiente_Reset(instance); GC.KeepAlive(this); }
	/// <summary>
	/// gradienteLocation is read without a null check, so a null argument throws before the native
	/// call.
	/// </summary>
	public bool TrySetSource(Location gradienteLocation, bool stationsExternal) { IntPtr arg0 = gradienteLocation.instance; bool res = Djinee.RouteImporter_Gradiente_TrySetSource_Location_bool(instance, arg0, stationsExternal); GC.KeepAlive(this); GC.KeepAlive(gradienteLocation); return res; }
	public int GetNumItems() { int res = Djinee.RouteImporter_Gradiente_GetNumItems(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// As in the Achse importer, each call wraps the returned handle in a new UString rather than
	/// going through a factory; a zero handle yields null.
	/// </summary>
	public UString GetNameAt(int gradienteIndex) { IntPtr native = Djinee.RouteImporter_Gradiente_GetNameAt_IndexT(instance, gradienteIndex); var res = IntPtr.Zero != native ? new UString(native) : null; GC.KeepAlive(this); return res; }
	/// <summary>
	/// The station values come back through the refs after the call returns; this method returns no
	/// success result.
	/// </summary>
	public void GetStationScopeAt(ref double aimStartStation, ref double aimEndStation, int gradienteIndex) { double arg0 = aimStartStation; double arg1 = aimEndStation; Djinee.RouteImporter_Gradiente_GetStationScopeAt_Float64_Float64_IndexT(instance, ref arg0, ref arg1, gradienteIndex); GC.KeepAlive(this); aimStartStation = arg0; aimEndStation = arg1; }
	public void UnsetSelectedGradiente() { Djinee.RouteImporter_Gradiente_UnsetSelectedGradiente(instance); GC.KeepAlive(this); }
	public void SetSelectedGradiente(int gradienteIndex) { Djinee.RouteImporter_Gradiente_SetSelectedGradiente_IndexT(instance, gradienteIndex); GC.KeepAlive(this); }
}
}
