/*
 * Wraps a native collaboration viewpoint, which carries a snapshot image and a CollaborationCamera
 * alongside its identifiers and type checks. Accessors exchange native handles with managed
 * wrappers: getters return null for a zero handle, and setters accept null for snapshot and camera
 * by passing a zero handle. New viewpoints come from the lazily created Factory, built either from
 * an id and name alone or with a view point, a direction and an optional snapshot. Each call ends
 * with GC.KeepAlive on the wrappers it touched, so their finalizers cannot release handles
 * mid-call.
 */
using System;


namespace BradaTo.SDK {
public class CollaborationViewpoint {
    public  Image GetSnapshot()
    {
        var __ret = Djinee.CollaborationViewpoint_GetSnapshot(instance);
        bool __owned = false;
        // Image handles go through Image.Factory. If it reports ownership of the returned handle,
        // the handle is released here once wrapped.
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.Image.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.Image_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  void SetSnapshot(Image image)
    {
        // A null image is sent as a zero handle, and KeepAlive is then applied only when an image
        // was given.
        nint __imageInstance = image != null ? image.instance : IntPtr.Zero;
        Djinee.CollaborationViewpoint_SetSnapshot_Image(instance, __imageInstance);
        GC.KeepAlive(this);
        if (image != null) GC.KeepAlive(image);

	}
    public  CollaborationCamera GetCamera()
    {
        var __ret = Djinee.CollaborationViewpoint_GetCamera(instance);
        bool __owned = false;
        // The camera comes back through CollaborationCamera's shared factory, so the same
        // ownership check and release apply as for other factory-made wrappers.
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CollaborationCamera.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.CollaborationCamera_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  void SetCamera(CollaborationCamera camera)
    {
        nint __cameraInstance = camera != null ? camera.instance : IntPtr.Zero;
        Djinee.CollaborationViewpoint_SetCamera_CollaborationCamera(instance, __cameraInstance);
        GC.KeepAlive(this);
        if (camera != null) GC.KeepAlive(camera);

	}
    public  ObjectID GetObjectID()
    {
        var __ret = Djinee.CollaborationViewpoint_GetObjectID(instance);
        // ObjectID and Guid are wrapped directly by their constructors, with no ownership check.
        var __result0 = IntPtr.Zero == __ret ? null : new BradaTo.SDK.ObjectID(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  Guid GetGuid()
    {
        var __ret = Djinee.CollaborationViewpoint_GetGuid(instance);
        var __result0 = IntPtr.Zero == __ret ? null : new BradaTo.SDK.Guid(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  bool IsType_CompProperties()
    {
        var __ret = Djinee.CollaborationViewpoint_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
    }

    public  CompProperties AsType_CompProperties()
    {
        var __ret = Djinee.CollaborationViewpoint_AsType_CompProperties(instance);
        bool __owned = false;
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CompProperties.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.CompProperties_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  bool IsType_DomainObject()
    {
        var __ret = Djinee.CollaborationViewpoint_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
    }

    public  DomainObject AsType_DomainObject()
    {
        var __ret = Djinee.CollaborationViewpoint_AsType_DomainObject(instance);
        bool __owned = false;
        // A zero handle gives null, and the ownership flag decides whether the returned handle is
        // released after wrapping.
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.DomainObject.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.DomainObject_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }



    #region Internal

    private static CollaborationViewpointFactory factoryInstance = null;
    /// <summary>
    /// Guards creation of factoryInstance; only the write lock is used, and only on the slow path.
    /// </summary>
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public class CollaborationViewpointFactory : DjineeFactory<CollaborationViewpoint> {
        public CollaborationViewpoint Get(Guid id, UString name)
        {
            // id and name are dereferenced directly, so passing null for either throws
            // NullReferenceException.
            nint __idInstance = id.instance;
            nint __nameInstance = name.instance;
            var __ret = Djinee.CollaborationViewpoint_Factory_Get_Guid_UString(__idInstance, __nameInstance);
            bool __owned = false;
            var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CollaborationViewpoint.Factory.Get(out __owned, __ret);
            if(__owned)
                Djinee.CollaborationViewpoint_Release(__ret);
            GC.KeepAlive(id);
            GC.KeepAlive(name);
            return __result0;
        }
        public CollaborationViewpoint Get(Guid id, UString name, PointD3 viewPoint, VectorD3 viewDirection, Image snapshot)
        {
            // Only snapshot may be null here; id, name, viewPoint and viewDirection are
            // dereferenced unconditionally.
            nint __idInstance = id.instance;
            nint __nameInstance = name.instance;
            nint __viewPointInstance = viewPoint.instance;
            nint __viewDirectionInstance = viewDirection.instance;
            nint __snapshotInstance = snapshot != null ? snapshot.instance : IntPtr.Zero;
            var __ret = Djinee.CollaborationViewpoint_Factory_Get_Guid_UString_PointD3_VectorD3_Image(__idInstance, __nameInstance, __viewPointInstance, __viewDirectionInstance, __snapshotInstance);
            bool __owned = false;
            var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CollaborationViewpoint.Factory.Get(out __owned, __ret);
            if(__owned)
                Djinee.CollaborationViewpoint_Release(__ret);
            GC.KeepAlive(id);
            GC.KeepAlive(name);
            GC.KeepAlive(viewPoint);
            GC.KeepAlive(viewDirection);
            // Each argument's wrapper is kept reachable until after the native call, since the
            // native side received only raw handles.
            if (snapshot != null) GC.KeepAlive(snapshot);

            return __result0;
        }
        internal override CollaborationViewpoint CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new CollaborationViewpoint(native); }
    }

    public static CollaborationViewpointFactory Factory {
        get {
            var ret = factoryInstance;
            // This is double-checked creation. The unlocked read avoids locking after the first
            // call, and the re-check under the write lock stops two first callers from both
            // creating a factory.
            if (null == ret) {
                locker.EnterWriteLock();
                if(null == factoryInstance) factoryInstance = new CollaborationViewpointFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        }
    }
    
    internal IntPtr instance = IntPtr.Zero;

    internal CollaborationViewpoint(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
    /// <summary>
    /// The finalizer releases the handle at most once, clearing it afterwards.
    /// </summary>
    ~CollaborationViewpoint() { if (IntPtr.Zero != instance) { Djinee.CollaborationViewpoint_Release(instance); instance = IntPtr.Zero; } }

    #endregion
}
}
