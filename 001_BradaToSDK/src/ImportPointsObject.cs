/*
 * Wraps a native point-import object. It reads the object's ID and Guid, asks whether it can
 * import and whether it is up to date, triggers an update or an invalidation, and converts it into
 * related types. Every call passes the handle in instance to a Djinee function and then calls
 * GC.KeepAlive(this), so the finalizer cannot free that handle partway through a call.
 */
using System;

namespace BradaTo.SDK { public partial class ImportPointsObject
{
	public ObjectID GetObjectID( ) {
		IntPtr ret = Djinee.ImportPointsObject_GetObjectID(instance);
		ObjectID r_ret = IntPtr.Zero == ret ? null : new ObjectID(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public Guid GetGuid( ) {
		IntPtr ret = Djinee.ImportPointsObject_GetGuid(instance);
		Guid r_ret = IntPtr.Zero == ret ? null : new Guid(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	/// <summary>
	/// Returns the native answer as is. Nothing here checks it before TryUpdate, so callers decide
	/// whether to consult it first.
	/// </summary>
	public bool CanImport( ) {
		bool ret = Djinee.ImportPointsObject_CanImport(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public bool IsUpToDate( ) {
		bool ret = Djinee.ImportPointsObject_IsUpToDate(instance);
		GC.KeepAlive(this);

		return ret;
	}
	/// <summary>
	/// The result is the native bool. No managed state changes here, so repeated calls just repeat
	/// the native request.
	/// </summary>
	public bool TryUpdate( ) {
		bool ret = Djinee.ImportPointsObject_TryUpdate(instance);
		GC.KeepAlive(this);

		return ret;
	}
	/// <summary>
	/// No result is returned, but the KeepAlive after the call still matters because the native
	/// function uses instance.
	/// </summary>
	public void Invalidate( ) {
		Djinee.ImportPointsObject_Invalidate(instance);

		GC.KeepAlive(this);

	}
	public bool IsType_CompProperties( ) {
		bool ret = Djinee.ImportPointsObject_IsType_CompProperties(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompProperties AsType_CompProperties( ) {
		IntPtr ret = Djinee.ImportPointsObject_AsType_CompProperties(instance);
		bool __retOwn = false;
		// When Get sets __retOwn, CompProperties_Release gives back the pointer from the
		// conversion right away.
		var r_ret = IntPtr.Zero == ret ? null : CompProperties.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompProperties_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_DomainObject( ) {
		bool ret = Djinee.ImportPointsObject_IsType_DomainObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public DomainObject AsType_DomainObject( ) {
		IntPtr ret = Djinee.ImportPointsObject_AsType_DomainObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : DomainObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.DomainObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompPointSourceObject( ) {
		bool ret = Djinee.ImportPointsObject_IsType_CompPointSourceObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompPointSourceObject AsType_CompPointSourceObject( ) {
		IntPtr ret = Djinee.ImportPointsObject_AsType_CompPointSourceObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompPointSourceObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompPointSourceObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompUpdatable( ) {
		bool ret = Djinee.ImportPointsObject_IsType_CompUpdatable(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompUpdatable AsType_CompUpdatable( ) {
		IntPtr ret = Djinee.ImportPointsObject_AsType_CompUpdatable(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompUpdatable.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompUpdatable_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}

}}
