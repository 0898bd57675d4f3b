/*
 * Wraps a native mesh object and exposes its material, its meshes, its IDs and its conversions to
 * related types. Each method calls one Djinee function with the handle in instance and maps a zero
 * pointer result to null. For wrapped types it asks the target's factory for the managed object
 * and releases the native pointer when the factory sets the ownership flag. TryGetMeshes differs:
 * it builds its output array first and passes that array's handle to native code.
 * GC.KeepAlive(this) follows each call, so the finalizer cannot free instance too early.
 */
using System;

namespace BradaTo.SDK { public partial class CompMeshObject
{
	/// <summary>
	/// Despite the Try prefix, this returns the material directly, or null when native code gives a
	/// zero pointer; there is no bool result.
	/// </summary>
	public SDK_Material TryGetMeshMaterial( ) {
		IntPtr ret = Djinee.CompMeshObject_TryGetMeshMaterial(instance);
		bool __retOwn = false;
		// SDK_Material.Factory.Get sets __retOwn, and when it is true the pointer is released on
		// the next line. Either way, callers get the factory's wrapper.
		SDK_Material r_ret = IntPtr.Zero == ret ? null : SDK_Material.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.SDK_Material_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	/// <summary>
	/// aimMeshes is assigned before the native call, so it is non-null on return even when the
	/// result is false. The array's handle is passed by ref, and KeepAlive(aimMeshes) keeps that
	/// array wrapper, and so its native handle, alive until the call returns.
	/// </summary>
	public bool TryGetMeshes( out Array_Mesh aimMeshes ) {
		aimMeshes = Array_Mesh.Factory.Get();
		IntPtr aimMeshes_native = aimMeshes.instance;
		bool ret = Djinee.CompMeshObject_TryGetMeshes_Array_Mesh(instance,ref aimMeshes_native);
		GC.KeepAlive(this);
		GC.KeepAlive(aimMeshes);

		return ret;
	}
	public ObjectID GetObjectID( ) {
		IntPtr ret = Djinee.CompMeshObject_GetObjectID(instance);
		// A zero pointer becomes null. A non-zero one is wrapped with new ObjectID directly, with
		// no factory and no ownership flag.
		ObjectID r_ret = IntPtr.Zero == ret ? null : new ObjectID(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public Guid GetGuid( ) {
		IntPtr ret = Djinee.CompMeshObject_GetGuid(instance);
		// The Guid is mapped the same way: zero gives null, and anything else gives a new Guid
		// wrapper.
		Guid r_ret = IntPtr.Zero == ret ? null : new Guid(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompProperties( ) {
		bool ret = Djinee.CompMeshObject_IsType_CompProperties(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompProperties AsType_CompProperties( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_CompProperties(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompProperties.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompProperties_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_DomainObject( ) {
		bool ret = Djinee.CompMeshObject_IsType_DomainObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public DomainObject AsType_DomainObject( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_DomainObject(instance);
		// The flag is set by the factory: when it is true, DomainObject_Release runs on ret before
		// the method returns. When ret is zero, the factory is not called and the flag stays
		// false.
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : DomainObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.DomainObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompMeshObject( ) {
		bool ret = Djinee.CompMeshObject_IsType_CompMeshObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompMeshObject AsType_CompMeshObject( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_CompMeshObject(instance);
		bool __retOwn = false;
		// The unqualified Factory is CompMeshObject.Factory, this class's own lazily created
		// factory.
		var r_ret = IntPtr.Zero == ret ? null : Factory.Get(out __retOwn, ret);
		// The release goes to CompMeshObject_Release, matching the type the pointer was wrapped
		// as.
		if (__retOwn) Djinee.CompMeshObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompUpdatable( ) {
		bool ret = Djinee.CompMeshObject_IsType_CompUpdatable(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompUpdatable AsType_CompUpdatable( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_CompUpdatable(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompUpdatable.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompUpdatable_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	/// <summary>
	/// Each IsType_ call only asks the native object whether it is of the named type. It returns
	/// the native bool unchanged and creates no wrapper.
	/// </summary>
	public bool IsType_DelaunaySurfaceObject( ) {
		bool ret = Djinee.CompMeshObject_IsType_DelaunaySurfaceObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public DelaunaySurfaceObject AsType_DelaunaySurfaceObject( ) {
		// This and the following AsType_ methods pair the target type's factory with that same
		// type's _Release call, so adding a target means using both names together.
		IntPtr ret = Djinee.CompMeshObject_AsType_DelaunaySurfaceObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : DelaunaySurfaceObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.DelaunaySurfaceObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_ImportSurfaceObject( ) {
		bool ret = Djinee.CompMeshObject_IsType_ImportSurfaceObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public ImportSurfaceObject AsType_ImportSurfaceObject( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_ImportSurfaceObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : ImportSurfaceObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.ImportSurfaceObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_InterpolatedSurfaceObject( ) {
		bool ret = Djinee.CompMeshObject_IsType_InterpolatedSurfaceObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public InterpolatedSurfaceObject AsType_InterpolatedSurfaceObject( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_InterpolatedSurfaceObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : InterpolatedSurfaceObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.InterpolatedSurfaceObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompAreaObject( ) {
		bool ret = Djinee.CompMeshObject_IsType_CompAreaObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompAreaObject AsType_CompAreaObject( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_CompAreaObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompAreaObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompAreaObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_RequestDomainObject( ) {
		bool ret = Djinee.CompMeshObject_IsType_RequestDomainObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public RequestDomainObject AsType_RequestDomainObject( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_RequestDomainObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : RequestDomainObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.RequestDomainObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompBIM( ) {
		bool ret = Djinee.CompMeshObject_IsType_CompBIM(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompBIM AsType_CompBIM( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_CompBIM(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompBIM.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompBIM_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_GroundVolume2( ) {
		bool ret = Djinee.CompMeshObject_IsType_GroundVolume2(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public GroundVolume2 AsType_GroundVolume2( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_GroundVolume2(instance);
		bool __retOwn = false;
		// A zero pointer from the native conversion gives null here instead of a wrapper.
		var r_ret = IntPtr.Zero == ret ? null : GroundVolume2.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.GroundVolume2_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_GroundSurface2( ) {
		bool ret = Djinee.CompMeshObject_IsType_GroundSurface2(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public GroundSurface2 AsType_GroundSurface2( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_GroundSurface2(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : GroundSurface2.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.GroundSurface2_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_GroundWaterSurface( ) {
		bool ret = Djinee.CompMeshObject_IsType_GroundWaterSurface(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public GroundWaterSurface AsType_GroundWaterSurface( ) {
		IntPtr ret = Djinee.CompMeshObject_AsType_GroundWaterSurface(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : GroundWaterSurface.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.GroundWaterSurface_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}

}}
