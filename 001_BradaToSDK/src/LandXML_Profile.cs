/*
 * Wraps a native LandXML profile: a key, a name and a description as `UString` values, plus
 * sections read by index. `GetSectionAt` both returns a section and writes a station value back
 * through a `ref` argument. Sections pass through `LandXML_ProfileSection.Factory`, so a native
 * section already wrapped is not wrapped twice.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class LandXML_Profile
{
    public UString GetKey()
    {
        var ret = Djinee.LandXML_Profile_GetKey(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public UString GetName()
    {
        var ret = Djinee.LandXML_Profile_GetName(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public UString GetDescription()
    {
        var ret = Djinee.LandXML_Profile_GetDescription(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public int GetNumSections()
    {
        var ret = Djinee.LandXML_Profile_GetNumSections(instance);
        GC.KeepAlive(this);
        return ret;
    }

    /// <summary>
    /// `aimStation` is in-out. It is copied into a local, passed by reference with the index, and
    /// written back after the call. Whatever value native code leaves there reaches the caller even
    /// when the returned section is null. The index is not range-checked here; `GetNumSections`
    /// gives the count.
    /// </summary>
    public LandXML_ProfileSection GetSectionAt(ref double aimStation, int index)
    {
        var swig_aimStation = aimStation;

        var ret = Djinee.LandXML_Profile_GetSectionAt_Float64_IndexT(instance, ref swig_aimStation, index);
        LandXML_ProfileSection retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = LandXML_ProfileSection.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.LandXML_ProfileSection_Release(ret);
            }
        }
        GC.KeepAlive(this);
        // Write-back happens after `GC.KeepAlive`, so the caller's variable changes only once the
        // native call has returned.
        aimStation = swig_aimStation;
        return retObj;
    }

    public class LandXML_ProfileFactory : DjineeFactory<LandXML_Profile>
    {
        internal override LandXML_Profile CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new LandXML_Profile(native);
        }
    }

    private static LandXML_ProfileFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static LandXML_ProfileFactory Factory
    {
        get
        {
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new LandXML_ProfileFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal LandXML_Profile(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    /// <summary>
    /// Handle owned by this wrapper, released and zeroed by the finalizer.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    ~LandXML_Profile()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.LandXML_Profile_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
