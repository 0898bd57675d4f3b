/*
 * Wraps a native profile section line that holds indexed points. Each point is read as two doubles
 * plus a name through `ref` and `out` arguments. `IsArea` reports a native flag about the line,
 * and the finalizer releases the handle.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class LandXML_ProfileSectionLine
{
    public int GetNumPoints()
    {
        var ret = Djinee.LandXML_ProfileSectionLine_GetNumPoints(instance);
        GC.KeepAlive(this);
        return ret;
    }

    public void GetPointAt(ref double aimT, ref double aimZ, out UString aimName, int index)
    {
        var swig_aimT = aimT;
        var swig_aimZ = aimZ;
        // A fresh `UString` from `UString.Factory.Get` is assigned to `aimName` before the call.
        // Its handle goes to native code by reference. `aimT` and `aimZ` are copied to locals and
        // passed by reference the same way.
        aimName = UString.Factory.Get();
        var swig_aimName = aimName.instance;

        Djinee.LandXML_ProfileSectionLine_GetPointAt_Float64_Float64_UString_IndexT(instance, ref swig_aimT, ref swig_aimZ, ref swig_aimName, index);
        GC.KeepAlive(this);
        // The two doubles reach the caller only after the native call returns. `aimName` is kept
        // alive up to here so its handle stays valid during the call.
        aimT = swig_aimT;
        aimZ = swig_aimZ;
        GC.KeepAlive(aimName);
    }

    public bool IsArea()
    {
        var ret = Djinee.LandXML_ProfileSectionLine_IsArea(instance);
        GC.KeepAlive(this);
        return ret;
    }

    public class LandXML_ProfileSectionLineFactory : DjineeFactory<LandXML_ProfileSectionLine>
    {
        internal override LandXML_ProfileSectionLine CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new LandXML_ProfileSectionLine(native);
        }
    }

    private static LandXML_ProfileSectionLineFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static LandXML_ProfileSectionLineFactory Factory
    {
        get
        {
            // Double-checked lazy creation of the shared factory under the write lock.
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new LandXML_ProfileSectionLineFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal LandXML_ProfileSectionLine(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    internal IntPtr instance = IntPtr.Zero;
    ~LandXML_ProfileSectionLine()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.LandXML_ProfileSectionLine_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
