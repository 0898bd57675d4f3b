/*
 * Wraps a native collaboration camera handle, exposing its view point and direction, its
 * identifiers and type checks. Getters turn the returned native handle into a managed wrapper and
 * yield null for a zero handle, while setters pass the argument's handle through. Instances are
 * obtained from the static Factory, which is created lazily. Each call ends with GC.KeepAlive, so
 * the finalizer cannot release the handle while native code still uses it.
 */
using System;


namespace BradaTo.SDK {
public class CollaborationCamera {
    public  PointD3 GetViewPoint()
    {
        var __ret = Djinee.CollaborationCamera_GetViewPoint(instance);
        // PointD3 is wrapped with its constructor rather than through a factory, so no ownership
        // flag is checked here.
        var __result0 = IntPtr.Zero == __ret ? null : new BradaTo.SDK.PointD3(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  VectorD3 GetViewDirection()
    {
        var __ret = Djinee.CollaborationCamera_GetViewDirection(instance);
        var __result0 = IntPtr.Zero == __ret ? null : new BradaTo.SDK.VectorD3(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  void SetViewPoint(PointD3 AviewPoint)
    {
        // The argument is dereferenced without a null check, so a null view point throws
        // NullReferenceException before any native call.
        nint __AviewPointInstance = AviewPoint.instance;
        Djinee.CollaborationCamera_SetViewPoint_PointD3(instance, __AviewPointInstance);
        GC.KeepAlive(this);
        GC.KeepAlive(AviewPoint);

	}
    public  void SetViewDirection(VectorD3 AviewDirection)
    {
        nint __AviewDirectionInstance = AviewDirection.instance;
        Djinee.CollaborationCamera_SetViewDirection_VectorD3(instance, __AviewDirectionInstance);
        GC.KeepAlive(this);
        GC.KeepAlive(AviewDirection);

	}
    public  ObjectID GetObjectID()
    {
        var __ret = Djinee.CollaborationCamera_GetObjectID(instance);
        var __result0 = IntPtr.Zero == __ret ? null : new BradaTo.SDK.ObjectID(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  Guid GetGuid()
    {
        var __ret = Djinee.CollaborationCamera_GetGuid(instance);
        var __result0 = IntPtr.Zero == __ret ? null : new BradaTo.SDK.Guid(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  bool IsType_CompProperties()
    {
        var __ret = Djinee.CollaborationCamera_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __ret;
    }

    public  CompProperties AsType_CompProperties()
    {
        var __ret = Djinee.CollaborationCamera_AsType_CompProperties(instance);
        bool __owned = false;
        // A zero handle yields null. A non-zero one goes through CompProperties.Factory, and when
        // that reports ownership, the handle is released right after wrapping.
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CompProperties.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.CompProperties_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }

    public  bool IsType_DomainObject()
    {
        var __ret = Djinee.CollaborationCamera_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __ret;
    }

    public  DomainObject AsType_DomainObject()
    {
        var __ret = Djinee.CollaborationCamera_AsType_DomainObject(instance);
        bool __owned = false;
        var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.DomainObject.Factory.Get(out __owned, __ret);
        if(__owned)
            Djinee.DomainObject_Release(__ret);
        GC.KeepAlive(this);
        return __result0;
    }



    #region Internal

    /// <summary>
    /// A single, lazily created factory shared by all CollaborationCamera instances and guarded by
    /// locker.
    /// </summary>
    private static CollaborationCameraFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

    public class CollaborationCameraFactory : DjineeFactory<CollaborationCamera> {
        public CollaborationCamera Get(Guid id, UString name)
        {
            // Both id and name are dereferenced, so neither may be null.
            nint __idInstance = id.instance;
            nint __nameInstance = name.instance;
            var __ret = Djinee.CollaborationCamera_Factory_Get_Guid_UString(__idInstance, __nameInstance);
            bool __owned = false;
            // The native result is wrapped through the Get(out, IntPtr) overload reached via this
            // same factory, which is not declared in this class, rather than by calling the
            // constructor directly.
            var __result0 = IntPtr.Zero == __ret ? null : BradaTo.SDK.CollaborationCamera.Factory.Get(out __owned, __ret);
            if(__owned)
                Djinee.CollaborationCamera_Release(__ret);
            GC.KeepAlive(id);
            GC.KeepAlive(name);
            return __result0;
        }
        /// <summary>
        /// CreateManaged overrides the DjineeFactory hook and builds a wrapper around a non-zero
        /// handle.
        /// </summary>
        internal override CollaborationCamera CreateManaged(IntPtr native) { ILog.Assert(IntPtr.Zero != native); return new CollaborationCamera(native); }
    }

    public static CollaborationCameraFactory Factory {
        get {
            var ret = factoryInstance;
            // The fast path reads the field without locking. On first use the field is checked
            // again under the write lock, so concurrent callers do not each create a factory.
            if (null == ret) {
                locker.EnterWriteLock();
                if(null == factoryInstance) factoryInstance = new CollaborationCameraFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        }
    }
    
    internal IntPtr instance = IntPtr.Zero;

    internal CollaborationCamera(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }
    ~CollaborationCamera() { if (IntPtr.Zero != instance) { Djinee.CollaborationCamera_Release(instance); instance = IntPtr.Zero; } }

    #endregion
}
}
