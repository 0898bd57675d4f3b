/*
 * Wraps a native profile section made of lines, reached by pairing `GetNumLinies` with
 * `GetLineAt`. Lines come from `LandXML_ProfileSectionLine.Factory`, which reports through `found`
 * whether a wrapper already existed. The section's own handle is released by its finalizer.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class LandXML_ProfileSection
{
    /// <summary>
    /// The count gives the range of indexes callers use with `GetLineAt`. This wrapper does not
    /// check the index against it.
    /// </summary>
    public int GetNumLinies()
    {
        var ret = Djinee.LandXML_ProfileSection_GetNumLinies(instance);
        GC.KeepAlive(this);
        return ret;
    }

    public LandXML_ProfileSectionLine GetLineAt(int index)
    {
        // The index goes to native code unchanged. A zero handle becomes a null result rather than
        // a wrapper.
        var ret = Djinee.LandXML_ProfileSection_GetLineAt_IndexT(instance, index);
        LandXML_ProfileSectionLine retObj;
        if (IntPtr.Zero == ret)
        {
            retObj = null;
        }
        else
        {
            bool found;
            retObj = LandXML_ProfileSectionLine.Factory.Get(out found, ret);
            // When the factory reused an existing wrapper, that wrapper already holds a reference, so
            // the one returned by the getter is dropped here.
            if (found)
            {
                Djinee.LandXML_ProfileSectionLine_Release(ret);
            }
        }
        GC.KeepAlive(this);
        return retObj;
    }

    public class LandXML_ProfileSectionFactory : DjineeFactory<LandXML_ProfileSection>
    {
        internal override LandXML_ProfileSection CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new LandXML_ProfileSection(native);
        }
    }

    private static LandXML_ProfileSectionFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static LandXML_ProfileSectionFactory Factory
    {
        get
        {
            // Lock-free read first. The write lock and a second check are taken only while no
            // factory exists.
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new LandXML_ProfileSectionFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal LandXML_ProfileSection(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    internal IntPtr instance = IntPtr.Zero;
    ~LandXML_ProfileSection()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.LandXML_ProfileSection_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
