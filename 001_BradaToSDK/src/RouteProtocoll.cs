/*
 * Wraps a native RouteProtocoll. The factory creates one with a printOnDestroy flag, which
 * SetPrintOnDestroy can change later. The instance methods forward to Djinee to start and end log
 * recording, query and summarise messages, write them to the log or to a text file, and reset.
 * AsType_Protocoll returns a Protocoll wrapper, or null for a zero handle.
 */
using System;
using System.Threading;
namespace BradaTo.SDK { 
public class RouteProtocoll {
	internal IntPtr instance = IntPtr.Zero;
	internal RouteProtocoll(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
	~RouteProtocoll() { if (IntPtr.Zero != instance) { Djinee.RouteProtocoll_Release(instance); instance = IntPtr.Zero; } }
	private static RouteProtocollFactory factoryInstance = null;
	private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
	public class RouteProtocollFactory : DjineeFactory<RouteProtocoll> {
		/// <summary>
		/// There are no arguments to keep alive, so only the handle-to-wrapper mapping and the
		/// release of a duplicate handle follow the native call.
		/// </summary>
		public RouteProtocoll Get(bool printOnDestroy) { IntPtr native = Djinee.RouteProtocoll_Factory_Get_bool(printOnDestroy); bool alreadyCreated = false; var res = IntPtr.Zero != native ? RouteProtocoll.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.RouteProtocoll_Release(native); } return res; }
		override internal RouteProtocoll CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new RouteProtocoll(native); }
	}
	public static RouteProtocollFactory Factory { get {
		var res = factoryInstance;
		if (null == res) { locker.EnterWriteLock(); if (null == factoryInstance) { factoryInstance = new RouteProtocollFactory(); } res = factoryInstance; locker.ExitWriteLock(); }
		return res; } }
	public void SetPrintOnDestroy(bool printOnDestroy) { Djinee.RouteProtocoll_SetPrintOnDestroy_bool(instance, printOnDestroy); GC.KeepAlive(this); }
	public void StartRecordLog() { Djinee.RouteProtocoll_StartRecordLog(instance); GC.KeepAlive(this); }
	public void EndRecordLog() { Djinee.RouteProtocoll_EndRecordLog(instance); GC.KeepAlive(this); }
	public bool HasMessages() { bool res = Djinee.RouteProtocoll_HasMessages(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// The summary handle goes straight into a new UString, so each call gives its own wrapper; a
	/// zero handle yields null.
	/// </summary>
	public UString Summarize() { IntPtr native = Djinee.RouteProtocoll_Summarize(instance); var res = IntPtr.Zero != native ? new UString(native) : null; GC.KeepAlive(this); return res; }
	public void WriteToLog() { Djinee.RouteProtocoll_WriteToLog(instance); GC.KeepAlive(this); }
	/// <summary>
	/// file must not be null, because its handle is read unchecked; overwriteOrAppend is passed
	/// through as is.
	/// </summary>
	public bool TrySaveTXT(Location file, bool overwriteOrAppend) { IntPtr arg0 = file.instance; bool res = Djinee.RouteProtocoll_TrySaveTXT_Location_bool(instance, arg0, overwriteOrAppend); GC.KeepAlive(this); GC.KeepAlive(file); return res; }
	public void Reset() { Djinee.RouteProtocoll_Reset(instance); GC.KeepAlive(this); }
	public bool IsType_Protocoll() { bool res = Djinee.RouteProtocoll_IsType_Protocoll(instance); GC.KeepAlive(this); return res; }
	/// <summary>
	/// Maps the handle through the Protocoll factory and its release call, not through
	/// RouteProtocoll's.
	/// </summary>
	public Protocoll AsType_Protocoll() { IntPtr native = Djinee.RouteProtocoll_AsType_Protocoll(instance); bool alreadyCreated = false; var res = IntPtr.Zero != native ? Protocoll.Factory.Get(out alreadyCreated, native)  : null; if (alreadyCreated){ Djinee.Protocoll_Release(native); } GC.KeepAlive(this); return res; }
}
}
