/*
 * Wraps a native LandXML surface. It exposes a key, a name, a new `Mesh` built from the surface,
 * and the boundary as a `PointD3Array`. The nested factory creates surfaces from a name, a
 * description and a mesh, optionally with a boundary. Mesh and surface results go through their
 * factories, which report whether a native object already had a wrapper. The boundary is wrapped
 * directly in a new `PointD3Array`. Zero handles from native code always map to null.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class LandXML_Surface
{
    public UString GetKey()
    {
        var ret = Djinee.LandXML_Surface_GetKey(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public UString GetName()
    {
        var ret = Djinee.LandXML_Surface_GetName(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public Mesh CreateMesh()
    {
        // The mesh comes from a native create call and is passed through `Mesh.Factory`. If
        // `found` is set, an existing wrapper holds a reference and the duplicate is released.
        var ret = Djinee.LandXML_Surface_CreateMesh(instance);
        Mesh retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = Mesh.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.Mesh_Release(ret);
            }
        }
        GC.KeepAlive(this);
        return retObj;
    }

    public PointD3Array GetBoundary()
    {
        var ret = Djinee.LandXML_Surface_GetBoundary(instance);
        // Wrapped directly with `new PointD3Array`, not through a factory, so each call gives a
        // separate wrapper. A zero pointer gives null.
        PointD3Array retObj = (IntPtr.Zero != ret) ? new PointD3Array(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public class LandXML_SurfaceFactory : DjineeFactory<LandXML_Surface>
    {
        public LandXML_Surface Get(UString name, UString description, Mesh mesh)
        {
            var swig_name = name.instance;
            var swig_description = description.instance;
            // Only `mesh` may be null and is then sent as a zero handle. `name` and `description`
            // are dereferenced directly.
            var swig_mesh = (mesh != null) ? mesh.instance : IntPtr.Zero;

            var ret = Djinee.LandXML_Surface_Factory_Get_UString_UString_Mesh(swig_name, swig_description, swig_mesh);
            LandXML_Surface retObj;
            if (IntPtr.Zero == ret)
            {
                retObj = null;
            }
            else
            {
                bool found;
                retObj = LandXML_Surface.Factory.Get(out found, ret);
                if (found)
                {
                    Djinee.LandXML_Surface_Release(ret);
                }
            }
            GC.KeepAlive(name);
            GC.KeepAlive(description);
            if (mesh != null)
                GC.KeepAlive(mesh);
            return retObj;
        }

        public LandXML_Surface Get(UString name, UString description, Mesh mesh, PointD3Array optBoundary)
        {
            var swig_name = name.instance;
            var swig_description = description.instance;
            var swig_mesh = (mesh != null) ? mesh.instance : IntPtr.Zero;
            // The boundary handle is read without a null check. In this overload `optBoundary`
            // must be non-null, while `mesh` still may be null. The other overload covers the case
            // without a boundary.
            var swig_optBoundary = optBoundary.instance;

            var ret = Djinee.LandXML_Surface_Factory_Get_UString_UString_Mesh_PointD3Array(swig_name, swig_description, swig_mesh, swig_optBoundary);
            LandXML_Surface retObj;
            if (IntPtr.Zero == ret)
            {
                retObj = null;
            }
            else
            {
                bool found;
                retObj = LandXML_Surface.Factory.Get(out found, ret);
                // When the flag is set, the factory's existing wrapper already owns a reference, so the
                // duplicate one is released.
                if (found)
                {
                    Djinee.LandXML_Surface_Release(ret);
                }
            }
            GC.KeepAlive(name);
            GC.KeepAlive(description);
            if (mesh != null)
                GC.KeepAlive(mesh);
            // Keeps the boundary reachable until the native call has used its handle.
            GC.KeepAlive(optBoundary);
            return retObj;
        }

        internal override LandXML_Surface CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new LandXML_Surface(native);
        }
    }

    private static LandXML_SurfaceFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static LandXML_SurfaceFactory Factory
    {
        get
        {
            // First read is lock-free. Only while the field is null is the write lock taken and
            // the field re-checked, so all callers end up with one factory.
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new LandXML_SurfaceFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal LandXML_Surface(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    internal IntPtr instance = IntPtr.Zero;
    ~LandXML_Surface()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.LandXML_Surface_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
