/*
 * Wraps a native Achse object in a managed class: each instance holds one native handle and
 * releases it in its finalizer. The nested factory calls into Djinee and maps each returned handle
 * to a managed wrapper, and the instance methods forward to Djinee using that handle. A null
 * wrapper argument is passed as a zero handle. Each forwarding call keeps its managed arguments
 * alive until the native call returns.
 */
using System;
using System.Threading;
namespace BradaTo.SDK { 
public class Achse {
	/// <summary>
	/// Native handle owned by this wrapper; zero means none, and the finalizer then skips the
	/// release.
	/// </summary>
	internal IntPtr instance = IntPtr.Zero;
	/// <summary>
	/// Internal, so wrappers come from the factory; the handle is asserted to be nonzero.
	/// </summary>
	internal Achse(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
	/// <summary>
	/// Releases the handle and clears it, so a second run of this code does nothing.
	/// </summary>
	~Achse() { if (IntPtr.Zero != instance) { Djinee.Achse_Release(instance); instance = IntPtr.Zero; } }
	private static AchseFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class AchseFactory : DjineeFactory<Achse> {
		/// <summary>
		/// A null curve becomes a zero handle, and a zero result yields null. If the factory
		/// reports that a wrapper for this handle already exists, the handle returned by this call
		/// is released at once and the existing wrapper is returned. KeepAlive stops the curve's
		/// finalizer from releasing its handle while the native call is still using it.
		/// </summary>
		public Achse Get(Curve2D curve) { IntPtr arg0 = curve != null ? curve.instance : IntPtr.Zero; IntPtr native = Djinee.Achse_Factory_Get_Curve2D(arg0); bool alreadyCreated = false; var res = IntPtr.Zero != native ? Achse.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.Achse_Release(native); } if (null != curve) { GC.KeepAlive(curve); } return res; }
		public Achse Get(Curve2D curve, AchseSettings settings, ExternalStationContainer externalStations) { IntPtr arg0 = curve != null ? curve.instance : IntPtr.Zero; IntPtr arg1 = settings != null ? settings.instance : IntPtr.Zero; IntPtr arg2 = externalStations != null ? externalStations.instance : IntPtr.Zero; IntPtr native = Djinee.Achse_Factory_Get_Curve2D_AchseSettings_ExternalStationContainer(arg0, arg1, arg2); bool alreadyCreated = false; var res = IntPtr.Zero != native ? Achse.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.Achse_Release(native); } if (null != curve) { GC.KeepAlive(curve); } if (null != settings) { GC.KeepAlive(settings); } if (null != externalStations) { GC.KeepAlive(externalStations); } return res; }
		public Achse Copy(Achse other) { IntPtr arg0 = other != null ? other.instance : IntPtr.Zero; IntPtr native = Djinee.Achse_Factory_Copy_Achse(arg0); bool alreadyCreated = false; var res = IntPtr.Zero != native ? Achse.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.Achse_Release(native); } if (null != other) { GC.KeepAlive(other); } return res; }
		override internal Achse CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new Achse(native); }
	}
	/// <summary>
	/// Creates the shared factory lazily: the unlocked read serves the common case, and the second
	/// check under the write lock keeps two threads from each creating one.
	/// </summary>
	public static AchseFactory Factory { get {
		var res = factoryInstance;
		if (null == res) { locker.EnterWriteLock(); if (null == factoryInstance) { factoryInstance = new AchseFactory(); } res = factoryInstance; locker.ExitWriteLock(); }
		return res; } }
	public void AttachStationContainer(StationContainer stationContainer) { IntPtr arg0 = stationContainer != null ? stationContainer.instance : IntPtr.Zero; Djinee.Achse_AttachStationContainer_StationContainer(instance, arg0); GC.KeepAlive(this); if (null != stationContainer) { GC.KeepAlive(stationContainer); } }
	public void DetachStationContainer(StationContainer stationContainer) { IntPtr arg0 = stationContainer != null ? stationContainer.instance : IntPtr.Zero; Djinee.Achse_DetachStationContainer_StationContainer(instance, arg0); GC.KeepAlive(this); if (null != stationContainer) { GC.KeepAlive(stationContainer); } }
	public double GetStartStation() { double res = Djinee.Achse_GetStartStation(instance); GC.KeepAlive(this); return res; }
	public void SetStartStation(double newStartStation) { Djinee.Achse_SetStartStation_Float64(instance, newStartStation); GC.KeepAlive(this); }
	public double GetEndStation() { double res = Djinee.Achse_GetEndStation(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// Uses the same handle-to-wrapper mapping as the factory methods, but with the Curve2D factory
	/// and its release call.
	/// </summary>
	public Curve2D GetCurve() { IntPtr native = Djinee.Achse_GetCurve(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? Curve2D.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.Curve2D_Release(native); } GC.KeepAlive(this); return res; }
	/// <summary>
	/// elementIndex is passed straight to native code, with no range check here.
	/// </summary>
	public bool IsC1Connected(int elementIndex) { bool res = Djinee.Achse_IsC1Connected_IndexT(instance, elementIndex); GC.KeepAlive(this); return res; }
	public bool IsEngineeringValid(int elementIndex) { bool res = Djinee.Achse_IsEngineeringValid_IndexT(instance, elementIndex); GC.KeepAlive(this); return res; }
	public AchseSettings GetSettings() { IntPtr native = Djinee.Achse_GetSettings(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? AchseSettings.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.AchseSettings_Release(native); } GC.KeepAlive(this); return res; }
	public ExternalStationContainer GetExternalStations() { IntPtr native = Djinee.Achse_GetExternalStations(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? ExternalStationContainer.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.ExternalStationContainer_Release(native); } GC.KeepAlive(this); return res; }
	public bool HasReadonlySegments() { bool res = Djinee.Achse_HasReadonlySegments(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// A new UString is created first and its handle is passed by reference to the native call;
	/// aimChanges is assigned before that call.
	/// </summary>
	public void ConvertReadonlyToPolylineSegments(out UString aimChanges) { aimChanges = UString.Factory.Get(); IntPtr arg0 = aimChanges.instance; Djinee.Achse_ConvertReadonlyToPolylineSegments_UString(instance, ref arg0); GC.KeepAlive(this); GC.KeepAlive(aimChanges); }
	public void Transform(Transformer transformer) { IntPtr arg0 = transformer != null ? transformer.instance : IntPtr.Zero; Djinee.Achse_Transform_Transformer(instance, arg0); GC.KeepAlive(this); if (null != transformer) { GC.KeepAlive(transformer); } }
}
}
