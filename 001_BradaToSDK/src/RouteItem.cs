/*
 * Wraps a native route item that holds an Achse curve together with optional external stations,
 * super-elevations, left and right cross slopes, and a list of Gradiente polylines. The factory
 * builds one either from an IAlignment or from a curve plus optional external stations and up to
 * two Gradiente polylines. Each object getter returns null when the native side gives a zero
 * handle. The Transform overloads pass a plain transformer or a Gradiente transformer to native
 * code.
 */
using System;
using System.Threading;
namespace BradaTo.SDK { 
public class RouteItem {
	internal IntPtr instance = IntPtr.Zero;
	internal RouteItem(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
	~RouteItem() { if (IntPtr.Zero != instance) { Djinee.RouteItem_Release(instance); instance = IntPtr.Zero; } }
	private static RouteItemFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class RouteItemFactory : DjineeFactory<RouteItem> {
		/// <summary>
		/// A null alignment becomes a zero handle, and the result is null whenever the native call
		/// returns no handle.
		/// </summary>
		public RouteItem TryGet(IAlignment alignment) { IntPtr arg0 = alignment != null ? alignment.instance : IntPtr.Zero; IntPtr native = Djinee.RouteItem_Factory_TryGet_IAlignment(arg0); bool alreadyCreated = false; var res = IntPtr.Zero != native ? RouteItem.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.RouteItem_Release(native); } if (null != alignment) { GC.KeepAlive(alignment); } return res; }
		/// <summary>
		/// Any argument may be null and is then passed as a zero handle. Each non-null argument is
		/// kept alive until the native call has returned, so no finalizer can release its handle
		/// during the call. If a wrapper already exists for the returned handle, the extra handle
		/// is released and the existing wrapper is returned.
		/// </summary>
		public RouteItem Get(Curve2D achse, ExternalStationContainer optExternalStations, GradientePolyline optGradiente1, GradientePolyline optGradiente2) { IntPtr arg0 = achse != null ? achse.instance : IntPtr.Zero; IntPtr arg1 = optExternalStations != null ? optExternalStations.instance : IntPtr.Zero; IntPtr arg2 = optGradiente1 != null ? optGradiente1.instance : IntPtr.Zero; IntPtr arg3 = optGradiente2 != null ? optGradiente2.instance : IntPtr.Zero; IntPtr native = Djinee.RouteItem_Factory_Get_Curve2D_ExternalStationContainer_GradientePolyline_GradientePolyline(arg0, arg1, arg2, arg3); bool alreadyCreated = false; var res = IntPtr.Zero != native ? RouteItem.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.RouteItem_Release(native); } if (null != achse) { GC.KeepAlive(achse); } if (null != optExternalStations) { GC.KeepAlive(optExternalStations); } if (null != optGradiente1) { GC.KeepAlive(optGradiente1); } if (null != optGradiente2) { GC.KeepAlive(optGradiente2); } return res; }
		override internal RouteItem CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new RouteItem(native); }
	}
	public static RouteItemFactory Factory { get {
		var res = factoryInstance;
		if (null == res) { locker.EnterWriteLock(); if (null == factoryInstance) { factoryInstance = new RouteItemFactory(); } res = factoryInstance; locker.ExitWriteLock(); }
		return res; } }
	/// <summary>
	/// Names and locations are wrapped directly in new UString and Location objects, so each call
	/// returns a fresh wrapper rather than a shared one.
	/// </summary>
	public UString GetAchseName() { IntPtr native = Djinee.RouteItem_GetAchseName(instance); var res = IntPtr.Zero != native ? new UString(native) : null; GC.KeepAlive(this); return res; }
	public Location GetAchseLocation() { IntPtr native = Djinee.RouteItem_GetAchseLocation(instance); var res = IntPtr.Zero != native ? new Location(native) : null; GC.KeepAlive(this); return res; }
	public Curve2D TryGetAchse() { IntPtr native = Djinee.RouteItem_TryGetAchse(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? Curve2D.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.Curve2D_Release(native); } GC.KeepAlive(this); return res; }
	public ExternalStationContainer TryGetExternalStations() { IntPtr native = Djinee.RouteItem_TryGetExternalStations(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? ExternalStationContainer.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.ExternalStationContainer_Release(native); } GC.KeepAlive(this); return res; }
	/// <summary>
	/// Goes through the factory mapping, so when a wrapper already exists for the native handle,
	/// that wrapper is returned and the extra handle is released.
	/// </summary>
	public SuperElevationContainer TryGetSuperElevations() { IntPtr native = Djinee.RouteItem_TryGetSuperElevations(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? SuperElevationContainer.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.SuperElevationContainer_Release(native); } GC.KeepAlive(this); return res; }
	/// <summary>
	/// A null container is passed as a zero handle.
	/// </summary>
	public void SetSuperElevations(SuperElevationContainer superElevationContainer) { IntPtr arg0 = superElevationContainer != null ? superElevationContainer.instance : IntPtr.Zero; Djinee.RouteItem_SetSuperElevations_SuperElevationContainer(instance, arg0); GC.KeepAlive(this); if (null != superElevationContainer) { GC.KeepAlive(superElevationContainer); } }
	public CrossSlopeContainer TryGetCrossSlopeLeft() { IntPtr native = Djinee.RouteItem_TryGetCrossSlopeLeft(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? CrossSlopeContainer.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.CrossSlopeContainer_Release(native); } GC.KeepAlive(this); return res; }
	public CrossSlopeContainer TryGetCrossSlopeRight() { IntPtr native = Djinee.RouteItem_TryGetCrossSlopeRight(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? CrossSlopeContainer.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.CrossSlopeContainer_Release(native); } GC.KeepAlive(this); return res; }
	/// <summary>
	/// The index-based getters below pass index to native code without a range check here.
	/// </summary>
	public int GetNumGradients() { int res = Djinee.RouteItem_GetNumGradients(instance); GC.KeepAlive(this); return res; }
	public UString GetGradienteNameAt(int index) { IntPtr native = Djinee.RouteItem_GetGradienteNameAt_IndexT(instance, index); var res = IntPtr.Zero != native ? new UString(native) : null; GC.KeepAlive(this); return res; }
	public Location GetGradienteLocationAt(int index) { IntPtr native = Djinee.RouteItem_GetGradienteLocationAt_IndexT(instance, index); var res = IntPtr.Zero != native ? new Location(native) : null; GC.KeepAlive(this); return res; }
	/// <summary>
	/// Unlike the name and location getters, the polyline goes through the GradientePolyline
	/// factory, which releases the extra handle when a wrapper already exists.
	/// </summary>
	public GradientePolyline GetGradienteAt(int index) { IntPtr native = Djinee.RouteItem_GetGradienteAt_IndexT(instance, index); bool alreadyCreated = false; var res = IntPtr.Zero != native ? GradientePolyline.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.GradientePolyline_Release(native); } GC.KeepAlive(this); return res; }
	public void Transform(Transformer transformer) { IntPtr arg0 = transformer != null ? transformer.instance : IntPtr.Zero; Djinee.RouteItem_Transform_Transformer(instance, arg0); GC.KeepAlive(this); if (null != transformer) { GC.KeepAlive(transformer); } }
	/// <summary>
	/// The overload is chosen at compile time by the argument's static type. A null transformer of
	/// either type is passed as a zero handle.
	/// </summary>
	public void Transform(GradienteTransformer transformer) { IntPtr arg0 = transformer != null ? transformer.instance : IntPtr.Zero; Djinee.RouteItem_Transform_GradienteTransformer(instance, arg0); GC.KeepAlive(this); if (null != transformer) { GC.KeepAlive(transformer); } }
}
}
