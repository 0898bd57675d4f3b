/*
 * Wraps a native LandXML gradient, exposing its key, its name and the `GradientePolyline` that
 * holds its data. The key and name come back as freshly made `UString` wrappers. The polyline goes
 * through `GradientePolyline.Factory`, so a native object already wrapped keeps one wrapper.
 * Instances are only built by the nested factory from a non-zero handle, and the finalizer
 * releases that handle.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class LandXML_Gradiente
{
    public UString GetKey()
    {
        var ret = Djinee.LandXML_Gradiente_GetKey(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public UString GetName()
    {
        var ret = Djinee.LandXML_Gradiente_GetName(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public GradientePolyline GetGradientePolyline()
    {
        var ret = Djinee.LandXML_Gradiente_GetGradientePolyline(instance);
        GradientePolyline retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            // If `found` is set, the existing polyline wrapper already holds a reference and the
            // duplicate from the getter is released. Otherwise the returned wrapper owns it and
            // releases it when finalized.
            retObj = GradientePolyline.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.GradientePolyline_Release(ret);
            }
        }
        GC.KeepAlive(this);
        return retObj;
    }

    public class LandXML_GradienteFactory : DjineeFactory<LandXML_Gradiente>
    {
        internal override LandXML_Gradiente CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new LandXML_Gradiente(native);
        }
    }

    private static LandXML_GradienteFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static LandXML_GradienteFactory Factory
    {
        get
        {
            // Double-checked lazy creation: the write lock is taken only while the field is null.
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new LandXML_GradienteFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal LandXML_Gradiente(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    /// <summary>
    /// Set once by the constructor. Zeroed after release in the finalizer so the release happens
    /// only once from this object.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    ~LandXML_Gradiente()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.LandXML_Gradiente_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
