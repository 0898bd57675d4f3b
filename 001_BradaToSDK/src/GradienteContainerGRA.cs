/*
 * Wraps a native GradienteContainerGRA that gives indexed access to elements and Gleisscheren.
 * TryImport in the nested factory is the only creation method shown. It takes a Location and
 * returns null when the native import gives back no handle. The two count getters sit beside GetAt
 * and GetGleisschereAt, which return their values through ref parameters.
 */
using System;
using System.Threading;
namespace BradaTo.SDK { 
public class GradienteContainerGRA {
	internal IntPtr instance = IntPtr.Zero;
	internal GradienteContainerGRA(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
	~GradienteContainerGRA() { if (IntPtr.Zero != instance) { Djinee.GradienteContainerGRA_Release(instance); instance = IntPtr.Zero; } }
	private static GradienteContainerGRAFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class GradienteContainerGRAFactory : DjineeFactory<GradienteContainerGRA> {
		/// <summary>
		/// file is dereferenced without a null check, so a null file throws NullReferenceException
		/// before any native call. A null protocoll is passed as a zero handle.
		/// </summary>
		public GradienteContainerGRA TryImport(Location file, RouteProtocoll protocoll) { IntPtr arg0 = file.instance; IntPtr arg1 = null != protocoll ? protocoll.instance : IntPtr.Zero; IntPtr native = Djinee.GradienteContainerGRA_Factory_TryImport_Location_RouteProtocoll(arg0, arg1); bool alreadyCreated = false; var res = IntPtr.Zero != native ? GradienteContainerGRA.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.GradienteContainerGRA_Release(native); } GC.KeepAlive(file); if (null != protocoll) { GC.KeepAlive(protocoll); } return res; }
		override internal GradienteContainerGRA CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new GradienteContainerGRA(native); }
	}
	public static GradienteContainerGRAFactory Factory { get {
		var res = factoryInstance;
		// Double-checked lazy creation of the shared factory under the write lock.
		if (null == res) { locker.EnterWriteLock(); if (null == factoryInstance) { factoryInstance = new GradienteContainerGRAFactory(); } res = factoryInstance; locker.ExitWriteLock(); }
		return res; } }
	public int GetNumElements() { int res = Djinee.GradienteContainerGRA_GetNumElements(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// Each ref value is copied into a local, passed by reference to the native call and copied
	/// back after it returns, so the caller's variables change only once the call is done. index is
	/// passed on without a range check.
	/// </summary>
	public void GetAt(ref double aimStation, ref double aimHoehe, ref double aimRadius, ref double aimTangentenlaenge, ref int aimPunktnummer, int index) { double arg0 = aimStation; double arg1 = aimHoehe; double arg2 = aimRadius; double arg3 = aimTangentenlaenge; int arg4 = aimPunktnummer; Djinee.GradienteContainerGRA_GetAt_Float64_Float64_Float64_Float64_Int32_IndexT(instance, ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, index); GC.KeepAlive(this); aimStation = arg0; aimHoehe = arg1; aimRadius = arg2; aimTangentenlaenge = arg3; aimPunktnummer = arg4; }
	public int GetNumGleisscheren() { int res = Djinee.GradienteContainerGRA_GetNumGleisscheren(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// Same copy-in, copy-back pattern as GetAt, applied to the Gleisschere entry at index.
	/// </summary>
	public void GetGleisschereAt(ref double aimStartStation, ref double aimNullStation, ref double aimEndStation, ref double aimUStartAndType, ref int aimUEnd, int index) { double arg0 = aimStartStation; double arg1 = aimNullStation; double arg2 = aimEndStation; double arg3 = aimUStartAndType; int arg4 = aimUEnd; Djinee.GradienteContainerGRA_GetGleisschereAt_Float64_Float64_Float64_Float64_Int32_IndexT(instance, ref arg0, ref arg1, ref arg2, ref arg3, ref arg4, index); GC.KeepAlive(this); aimStartStation = arg0; aimNullStation = arg1; aimEndStation = arg2; aimUStartAndType = arg3; aimUEnd = arg4; }
}
}
