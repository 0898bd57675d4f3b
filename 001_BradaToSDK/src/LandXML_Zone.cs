/*
 * Wraps a native LandXML zone that has a key, a name, an integer priority and two indexed segment
 * lists: width segments and slope segments. Each segment is read by passing four doubles by
 * reference with an index. After the call, the caller's variables hold the start and end station
 * and the two end values. Zones are created only by `LandXML_Zone.Factory` from a non-zero handle,
 * which the finalizer releases.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class LandXML_Zone
{
    public UString GetKey()
    {
        var ret = Djinee.LandXML_Zone_GetKey(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public UString GetName()
    {
        var ret = Djinee.LandXML_Zone_GetName(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public int GetPriority()
    {
        var ret = Djinee.LandXML_Zone_GetPriority(instance);
        GC.KeepAlive(this);
        return ret;
    }

    public int GetNumWidthSegments()
    {
        var ret = Djinee.LandXML_Zone_GetNumWidthSegments(instance);
        GC.KeepAlive(this);
        return ret;
    }

    /// <summary>
    /// The four doubles are in-out. Each is copied to a local and passed by reference with the
    /// index, then copied back after the call. The index is not checked here against
    /// `GetNumWidthSegments`.
    /// </summary>
    public void GetWidthSegmentAt(ref double aimStartStation, ref double aimEndStation, ref double aimStartWidth, ref double aimEndWidth, int index)
    {
        var swig_aimStartStation = aimStartStation;
        var swig_aimEndStation = aimEndStation;
        var swig_aimStartWidth = aimStartWidth;
        var swig_aimEndWidth = aimEndWidth;

        Djinee.LandXML_Zone_GetWidthSegmentAt_Float64_Float64_Float64_Float64_IndexT(instance, ref swig_aimStartStation, ref swig_aimEndStation, ref swig_aimStartWidth, ref swig_aimEndWidth, index);
        GC.KeepAlive(this);
        // Copy-back follows `GC.KeepAlive`, so the caller's variables change only after the native
        // call has returned.
        aimStartStation = swig_aimStartStation;
        aimEndStation = swig_aimEndStation;
        aimStartWidth = swig_aimStartWidth;
        aimEndWidth = swig_aimEndWidth;
    }

    public int GetNumSlopeSegments()
    {
        var ret = Djinee.LandXML_Zone_GetNumSlopeSegments(instance);
        GC.KeepAlive(this);
        return ret;
    }

    /// <summary>
    /// Same in-out pattern as `GetWidthSegmentAt`, with the range given by `GetNumSlopeSegments`.
    /// </summary>
    public void GetSlopeSegmentAt(ref double aimStartStation, ref double aimEndStation, ref double aimStartSlope, ref double aimEndSlope, int index)
    {
        var swig_aimStartStation = aimStartStation;
        var swig_aimEndStation = aimEndStation;
        var swig_aimStartSlope = aimStartSlope;
        var swig_aimEndSlope = aimEndSlope;

        Djinee.LandXML_Zone_GetSlopeSegmentAt_Float64_Float64_Float64_Float64_IndexT(instance, ref swig_aimStartStation, ref swig_aimEndStation, ref swig_aimStartSlope, ref swig_aimEndSlope, index);
        GC.KeepAlive(this);
        aimStartStation = swig_aimStartStation;
        aimEndStation = swig_aimEndStation;
        aimStartSlope = swig_aimStartSlope;
        aimEndSlope = swig_aimEndSlope;
    }

    public class LandXML_ZoneFactory : DjineeFactory<LandXML_Zone>
    {
        internal override LandXML_Zone CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new LandXML_Zone(native);
        }
    }

    private static LandXML_ZoneFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static LandXML_ZoneFactory Factory
    {
        get
        {
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new LandXML_ZoneFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal LandXML_Zone(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    /// <summary>
    /// Native handle owned by this wrapper, released and zeroed by the finalizer.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    ~LandXML_Zone()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.LandXML_Zone_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
