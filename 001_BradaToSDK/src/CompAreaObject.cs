/*
 * Wraps a native area object: each method hands the native handle in instance to one Djinee
 * function and turns the result into a managed value. Pointer results become wrappers, and a zero
 * pointer maps to null. The IsType_ methods report whether the native object can be viewed as
 * another type, and the AsType_ methods return that view through the target type's factory.
 * GC.KeepAlive after each call stops this object, and so its finalizer, from going away while
 * native code still uses instance.
 */
using System;

namespace BradaTo.SDK { public partial class CompAreaObject
{
	/// <summary>
	/// aimMesh is always assigned a new mesh from the PolyMesh2D factory before the native call, so
	/// callers get a non-null mesh even when the result is false. Its handle is passed by ref, and
	/// the KeepAlive on aimMesh keeps that handle valid for the whole call.
	/// </summary>
	public bool TryGetArea( out PolyMesh2D aimMesh ) {
		aimMesh = PolyMesh2D.Factory.Get();
		IntPtr aimMesh_native = aimMesh.instance;
		bool ret = Djinee.CompAreaObject_TryGetArea_PolyMesh2D(instance,ref aimMesh_native);
		GC.KeepAlive(this);
		GC.KeepAlive(aimMesh);

		return ret;
	}
	public ObjectID GetObjectID( ) {
		IntPtr ret = Djinee.CompAreaObject_GetObjectID(instance);
		// A zero pointer means no ID, so the method returns null rather than wrapping it.
		ObjectID r_ret = IntPtr.Zero == ret ? null : new ObjectID(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public Guid GetGuid( ) {
		IntPtr ret = Djinee.CompAreaObject_GetGuid(instance);
		Guid r_ret = IntPtr.Zero == ret ? null : new Guid(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompProperties( ) {
		bool ret = Djinee.CompAreaObject_IsType_CompProperties(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompProperties AsType_CompProperties( ) {
		IntPtr ret = Djinee.CompAreaObject_AsType_CompProperties(instance);
		// __retOwn is set by the factory's Get. When it comes back true, this method passes ret to
		// CompProperties_Release right away. When ret is zero, Get is skipped and the flag stays
		// false.
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompProperties.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompProperties_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_DomainObject( ) {
		bool ret = Djinee.CompAreaObject_IsType_DomainObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public DomainObject AsType_DomainObject( ) {
		IntPtr ret = Djinee.CompAreaObject_AsType_DomainObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : DomainObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.DomainObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompUpdatable( ) {
		bool ret = Djinee.CompAreaObject_IsType_CompUpdatable(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompUpdatable AsType_CompUpdatable( ) {
		IntPtr ret = Djinee.CompAreaObject_AsType_CompUpdatable(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompUpdatable.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompUpdatable_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompAreaObject( ) {
		bool ret = Djinee.CompAreaObject_IsType_CompAreaObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompAreaObject AsType_CompAreaObject( ) {
		IntPtr ret = Djinee.CompAreaObject_AsType_CompAreaObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompAreaObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompMeshObject( ) {
		bool ret = Djinee.CompAreaObject_IsType_CompMeshObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompMeshObject AsType_CompMeshObject( ) {
		IntPtr ret = Djinee.CompAreaObject_AsType_CompMeshObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompMeshObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompMeshObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_RequestDomainObject( ) {
		bool ret = Djinee.CompAreaObject_IsType_RequestDomainObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public RequestDomainObject AsType_RequestDomainObject( ) {
		IntPtr ret = Djinee.CompAreaObject_AsType_RequestDomainObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : RequestDomainObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.RequestDomainObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}

}}
