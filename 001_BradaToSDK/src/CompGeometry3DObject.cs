/*
 * Wraps a native 3D geometry object through Djinee calls on the handle in instance.
 * TryGetGeometry3D hands a fresh geometry array to native code. GetObjectID and GetGuid wrap the
 * returned pointers or give null for zero. The IsType_ and AsType_ pairs test for, and convert to,
 * related types such as shape, BIM and conductor types, each through the target's factory. Every
 * method calls GC.KeepAlive(this) after the native call, so the finalizer cannot release instance
 * partway through a call.
 */
using System;

namespace BradaTo.SDK { public partial class CompGeometry3DObject
{
	/// <summary>
	/// aimGeometries is created before the call, so it is never null afterwards, whatever the
	/// returned bool. Only its handle reaches native code, passed by ref, and
	/// GC.KeepAlive(aimGeometries) holds the array wrapper until the native call has returned.
	/// </summary>
	public bool TryGetGeometry3D( out Array_MeshGeometry3DItem aimGeometries ) {
		aimGeometries = Array_MeshGeometry3DItem.Factory.Get();
		IntPtr aimGeometries_native = aimGeometries.instance;
		bool ret = Djinee.CompGeometry3DObject_TryGetGeometry3D_Array_MeshGeometry3DItem(instance,ref aimGeometries_native);
		GC.KeepAlive(this);
		GC.KeepAlive(aimGeometries);

		return ret;
	}
	public ObjectID GetObjectID( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_GetObjectID(instance);
		// Zero from native code gives null. Any other pointer is wrapped directly with new
		// ObjectID, not through a factory, so no ownership flag is involved.
		ObjectID r_ret = IntPtr.Zero == ret ? null : new ObjectID(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public Guid GetGuid( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_GetGuid(instance);
		// Guid here is a reference type, since null is a legal result; as with the ID, a zero
		// pointer gives null.
		Guid r_ret = IntPtr.Zero == ret ? null : new Guid(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompProperties( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_CompProperties(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompProperties AsType_CompProperties( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_CompProperties(instance);
		// The flag starts false, so only the factory's Get can request a release. When ret is
		// zero, Get is skipped and nothing is released.
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompProperties.Factory.Get(out __retOwn, ret);
		// With __retOwn true, the handle from the AsType call is released here through the target
		// type's own release function, CompProperties_Release.
		if (__retOwn) Djinee.CompProperties_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_DomainObject( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_DomainObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public DomainObject AsType_DomainObject( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_DomainObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : DomainObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.DomainObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	/// <summary>
	/// Asks native code whether the object is a CompGeometry3DObject; the answer comes straight
	/// back with no conversion.
	/// </summary>
	public bool IsType_CompGeometry3DObject( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_CompGeometry3DObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompGeometry3DObject AsType_CompGeometry3DObject( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_CompGeometry3DObject(instance);
		bool __retOwn = false;
		// Factory here resolves to this class's own static Factory, so the result is built by
		// CompGeometry3DObjectFactory.
		var r_ret = IntPtr.Zero == ret ? null : Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompGeometry3DObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompShapeObject( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_CompShapeObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompShapeObject AsType_CompShapeObject( ) {
		// Each AsType_ method follows the same steps: a zero check on the pointer, then the target
		// factory's Get, then that target's _Release when __retOwn is set.
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_CompShapeObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompShapeObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompShapeObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_OmniObject( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_OmniObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public OmniObject AsType_OmniObject( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_OmniObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : OmniObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.OmniObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompUpdatable( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_CompUpdatable(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompUpdatable AsType_CompUpdatable( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_CompUpdatable(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompUpdatable.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompUpdatable_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompDataProviderObject( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_CompDataProviderObject(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompDataProviderObject AsType_CompDataProviderObject( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_CompDataProviderObject(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompDataProviderObject.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompDataProviderObject_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_ConductorFieldCatenary( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_ConductorFieldCatenary(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public ConductorFieldCatenary AsType_ConductorFieldCatenary( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_ConductorFieldCatenary(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : ConductorFieldCatenary.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.ConductorFieldCatenary_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_CompBIM( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_CompBIM(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public CompBIM AsType_CompBIM( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_CompBIM(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : CompBIM.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.CompBIM_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}
	public bool IsType_ConductorEncasing( ) {
		bool ret = Djinee.CompGeometry3DObject_IsType_ConductorEncasing(instance);
		GC.KeepAlive(this);

		return ret;
	}
	public ConductorEncasing AsType_ConductorEncasing( ) {
		IntPtr ret = Djinee.CompGeometry3DObject_AsType_ConductorEncasing(instance);
		bool __retOwn = false;
		var r_ret = IntPtr.Zero == ret ? null : ConductorEncasing.Factory.Get(out __retOwn, ret);
		if (__retOwn) Djinee.ConductorEncasing_Release(ret);
		GC.KeepAlive(this);
		return r_ret;
	}

}}
