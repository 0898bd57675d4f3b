/*
 * Wraps a native LandXML alignment: an axis curve plus gradients, profiles and zones, with zones
 * kept per `LandXML_ZoneSide`. Collections are read by pairing a count getter with an `At(index)`
 * getter, or by key through `TryGet` methods. Object results go through each type's
 * `DjineeFactory`, which reports whether it reused a wrapper for that native object. `UString`
 * results are wrapped anew on every call. The nested factory builds alignments either from an
 * `IAlignment` or from an explicit axis curve and gradient polylines. Every path returns null when
 * native code hands back a zero handle.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class LandXML_Alignment
{
    public UString GetKey()
    {
        var ret = Djinee.LandXML_Alignment_GetKey(instance);
        // String results are wrapped directly in a new `UString`, not looked up through a factory,
        // so two calls give two distinct wrappers. A zero pointer becomes null.
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public UString GetName()
    {
        var ret = Djinee.LandXML_Alignment_GetName(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public UString GetDescription()
    {
        var ret = Djinee.LandXML_Alignment_GetDescription(instance);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public Curve2D GetAchse()
    {
        var ret = Djinee.LandXML_Alignment_GetAchse(instance);
        Curve2D retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            // If `found` is set, an existing `Curve2D` wrapper already holds a reference, so the
            // reference returned by the getter is released. Otherwise the returned wrapper keeps
            // it.
            retObj = Curve2D.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.Curve2D_Release(ret);
            }
        }
        GC.KeepAlive(this);
        return retObj;
    }

    /// <summary>
    /// Pairs with `GetGradienteKeyAt` and `GetGradienteAt`. Their index is forwarded to native code
    /// as is, with no range check in this wrapper.
    /// </summary>
    public int GetNumGradients()
    {
        var ret = Djinee.LandXML_Alignment_GetNumGradients(instance);
        GC.KeepAlive(this);
        return ret;
    }

    public UString GetGradienteKeyAt(int index)
    {
        var ret = Djinee.LandXML_Alignment_GetGradienteKeyAt_IndexT(instance, index);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public LandXML_Gradiente GetGradienteAt(int index)
    {
        var ret = Djinee.LandXML_Alignment_GetGradienteAt_IndexT(instance, index);
        LandXML_Gradiente retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = LandXML_Gradiente.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.LandXML_Gradiente_Release(ret);
            }
        }
        GC.KeepAlive(this);
        return retObj;
    }

    public LandXML_Gradiente TryGetGradiente(UString key)
    {
        // `key` is dereferenced without a null check, so a null key throws before the native
        // lookup. A zero result maps to null.
        var swig_key = key.instance;

        var ret = Djinee.LandXML_Alignment_TryGetGradiente_UString(instance, swig_key);
        LandXML_Gradiente retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = LandXML_Gradiente.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.LandXML_Gradiente_Release(ret);
            }
        }
        GC.KeepAlive(this);
        GC.KeepAlive(key);
        return retObj;
    }

    public int GetNumProfiles()
    {
        var ret = Djinee.LandXML_Alignment_GetNumProfiles(instance);
        GC.KeepAlive(this);
        return ret;
    }

    public LandXML_Profile GetProfileAt(int index)
    {
        var ret = Djinee.LandXML_Alignment_GetProfileAt_IndexT(instance, index);
        LandXML_Profile retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = LandXML_Profile.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.LandXML_Profile_Release(ret);
            }
        }
        GC.KeepAlive(this);
        return retObj;
    }

    /// <summary>
    /// The side enum crosses to native code as its int value. The zone count here and the indexes
    /// used by `GetZoneAt` are both given per side.
    /// </summary>
    public int GetNumZones(LandXML_ZoneSide side)
    {
        var swig_side = (int)side;

        var ret = Djinee.LandXML_Alignment_GetNumZones_LandXML_ZoneSide(instance, swig_side);
        GC.KeepAlive(this);
        return ret;
    }

    public LandXML_Zone GetZoneAt(LandXML_ZoneSide side, int index)
    {
        var swig_side = (int)side;

        var ret = Djinee.LandXML_Alignment_GetZoneAt_LandXML_ZoneSide_IndexT(instance, swig_side, index);
        LandXML_Zone retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = LandXML_Zone.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.LandXML_Zone_Release(ret);
            }
        }
        GC.KeepAlive(this);
        return retObj;
    }

    /// <summary>
    /// Takes the index before the side, the reverse order of `GetZoneAt` and `TryGetZone`.
    /// Arguments must be reordered when switching between these methods.
    /// </summary>
    public UString GetZoneKeyAt(int index, LandXML_ZoneSide side)
    {
        var swig_side = (int)side;

        var ret = Djinee.LandXML_Alignment_GetZoneKeyAt_IndexT_LandXML_ZoneSide(instance, index, swig_side);
        UString retObj = (IntPtr.Zero != ret) ? new UString(ret) : null;
        GC.KeepAlive(this);
        return retObj;
    }

    public LandXML_Zone TryGetZone(LandXML_ZoneSide side, UString key)
    {
        var swig_side = (int)side;
        var swig_key = key.instance;

        // The zone is selected by side and key together. `key` must be non-null because its handle
        // is read directly.
        var ret = Djinee.LandXML_Alignment_TryGetZone_LandXML_ZoneSide_UString(instance, swig_side, swig_key);
        LandXML_Zone retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = LandXML_Zone.Factory.Get(out found, ret);
            if (found)
            {
                Djinee.LandXML_Zone_Release(ret);
            }
        }
        GC.KeepAlive(this);
        GC.KeepAlive(key);
        return retObj;
    }

    public class LandXML_AlignmentFactory : DjineeFactory<LandXML_Alignment>
    {
        /// <summary>
        /// `name` and `description` must be non-null since their handles are read directly. A null
        /// `alignment` is sent as a zero handle. Any zero result from native code comes back as
        /// null.
        /// </summary>
        public LandXML_Alignment TryGet(UString name, UString description, IAlignment alignment)
        {
            var swig_name = name.instance;
            var swig_description = description.instance;
            var swig_alignment = (alignment != null) ? alignment.instance : IntPtr.Zero;

            var ret = Djinee.LandXML_Alignment_Factory_TryGet_UString_UString_IAlignment(swig_name, swig_description, swig_alignment);
            LandXML_Alignment retObj;
            if (IntPtr.Zero == ret)
            {
                retObj = null;
            }
            else
            {
                bool found;
                retObj = LandXML_Alignment.Factory.Get(out found, ret);
                if (found)
                {
                    Djinee.LandXML_Alignment_Release(ret);
                }
            }
            GC.KeepAlive(name);
            GC.KeepAlive(description);
            if (alignment != null)
                GC.KeepAlive(alignment);
            return retObj;
        }

        /// <summary>
        /// Same flow as the overload above, with `startStation` and `endStation` forwarded
        /// unchanged as doubles. No ordering between them is checked here.
        /// </summary>
        public LandXML_Alignment TryGet(UString name, UString description, IAlignment alignment, double startStation, double endStation)
        {
            var swig_name = name.instance;
            var swig_description = description.instance;
            var swig_alignment = (alignment != null) ? alignment.instance : IntPtr.Zero;

            var ret = Djinee.LandXML_Alignment_Factory_TryGet_UString_UString_IAlignment_Float64_Float64(swig_name, swig_description, swig_alignment, startStation, endStation);
            LandXML_Alignment retObj;
            if (IntPtr.Zero == ret)
            {
                retObj = null;
            }
            else
            {
                bool found;
                retObj = LandXML_Alignment.Factory.Get(out found, ret);
                if (found)
                {
                    Djinee.LandXML_Alignment_Release(ret);
                }
            }
            GC.KeepAlive(name);
            GC.KeepAlive(description);
            if (alignment != null)
                GC.KeepAlive(alignment);
            return retObj;
        }

        /// <summary>
        /// Builds from an explicit axis curve. `achse` and `optGradiente` may each be null and are
        /// sent as zero handles; `name` and `description` may not be null.
        /// </summary>
        public LandXML_Alignment Get(UString name, UString description, Curve2D achse, GradientePolyline optGradiente)
        {
            var swig_name = name.instance;
            var swig_description = description.instance;
            var swig_achse = (achse != null) ? achse.instance : IntPtr.Zero;
            var swig_optGradiente = (optGradiente != null) ? optGradiente.instance : IntPtr.Zero;

            var ret = Djinee.LandXML_Alignment_Factory_Get_UString_UString_Curve2D_GradientePolyline(swig_name, swig_description, swig_achse, swig_optGradiente);
            LandXML_Alignment retObj;
            if (IntPtr.Zero == ret)
            {
                retObj = null;
            }
            else
            {
                bool found;
                retObj = LandXML_Alignment.Factory.Get(out found, ret);
                if (found)
                {
                    Djinee.LandXML_Alignment_Release(ret);
                }
            }
            GC.KeepAlive(name);
            GC.KeepAlive(description);
            if (achse != null)
                GC.KeepAlive(achse);
            if (optGradiente != null)
                GC.KeepAlive(optGradiente);
            return retObj;
        }

        /// <summary>
        /// Variant taking two gradient polylines. Each polyline, like the axis, may independently
        /// be null.
        /// </summary>
        public LandXML_Alignment Get(UString name, UString description, Curve2D achse, GradientePolyline gradiente1, GradientePolyline gradiente2)
        {
            var swig_name = name.instance;
            var swig_description = description.instance;
            var swig_achse = (achse != null) ? achse.instance : IntPtr.Zero;
            var swig_gradiente1 = (gradiente1 != null) ? gradiente1.instance : IntPtr.Zero;
            var swig_gradiente2 = (gradiente2 != null) ? gradiente2.instance : IntPtr.Zero;

            var ret = Djinee.LandXML_Alignment_Factory_Get_UString_UString_Curve2D_GradientePolyline_GradientePolyline(swig_name, swig_description, swig_achse, swig_gradiente1, swig_gradiente2);
            LandXML_Alignment retObj;
            if (IntPtr.Zero == ret)
            {
                retObj = null;
            }
            else
            {
                bool found;
                retObj = LandXML_Alignment.Factory.Get(out found, ret);
                if (found)
                {
                    Djinee.LandXML_Alignment_Release(ret);
                }
            }
            // Every handle passed in stays reachable until after the native call. Nullable
            // arguments are kept alive only when they are present.
            GC.KeepAlive(name);
            GC.KeepAlive(description);
            if (achse != null)
                GC.KeepAlive(achse);
            if (gradiente1 != null)
                GC.KeepAlive(gradiente1);
            if (gradiente2 != null)
                GC.KeepAlive(gradiente2);
            return retObj;
        }

        internal override LandXML_Alignment CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new LandXML_Alignment(native);
        }
    }

    /// <summary>
    /// Lazily created factory and its lock, static to this class.
    /// </summary>
    private static LandXML_AlignmentFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static LandXML_AlignmentFactory Factory
    {
        get
        {
            // First read is lock-free. The write lock and a second null check run only while no
            // factory exists yet, so concurrent first callers receive the same instance.
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new LandXML_AlignmentFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal LandXML_Alignment(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    /// <summary>
    /// Native handle owned by this wrapper. The finalizer zeroes it after release, so this object
    /// never releases it twice.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;
    ~LandXML_Alignment()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.LandXML_Alignment_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
