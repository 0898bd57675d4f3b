/*
 * Wraps a native calculation-state object through the handle kept in instance. Each public method
 * hands that handle to the matching Djinee function and converts the result. Bools pass straight
 * through, pointers become ObjectID or Guid wrappers or null, and the AsType methods obtain
 * related wrappers from their types' factories. The static Factory property lazily creates one
 * ConductorCalculationStateFactory under a lock. The finalizer gives the native handle back, and
 * each forwarding method ends with GC.KeepAlive so that cannot happen while a native call is
 * running.
 */
using System; // IntPtr
using System.Threading;         // ReaderWriterLockSlim

namespace BradaTo.SDK
{
public class ConductorCalculationState
{
#region MultiValue
public
    ObjectID GetObjectID()
    {
        IntPtr __retval__native = Djinee.ConductorCalculationState_GetObjectID(instance);
        // Zero from the native getter gives null rather than a wrapper around an empty pointer.
        ObjectID __retval = IntPtr.Zero != __retval__native ? new ObjectID(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }

public
    Guid GetGuid()
    {
        IntPtr __retval__native = Djinee.ConductorCalculationState_GetGuid(instance);
        // The Guid used here is a nullable wrapper type built from a native pointer, not
        // System.Guid.
        Guid __retval = IntPtr.Zero != __retval__native ? new Guid(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }
#endregion // MultiValue

#region SingleValue
public
    bool  CanImport()
    {
        bool  __retval = Djinee.ConductorCalculationState_CanImport(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  IsUpToDate()
    {
        bool  __retval = Djinee.ConductorCalculationState_IsUpToDate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  TryUpdate()
    {
        // The native result is returned unchanged, with true or false as the only outcomes seen by
        // the caller.
        bool  __retval = Djinee.ConductorCalculationState_TryUpdate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    void  Invalidate()
    {
        Djinee.ConductorCalculationState_Invalidate(instance);
        GC.KeepAlive(this);
    }

    #region Type_Casting
public
    bool  IsType_CompProperties()
    {
        bool  __retval = Djinee.ConductorCalculationState_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompProperties  AsType_CompProperties()
    {
        IntPtr __retval__native = Djinee.ConductorCalculationState_AsType_CompProperties(instance);
        CompProperties __retval;
        // If the native cast returns zero the method returns null, so a null check covers the case
        // where IsType_CompProperties would be false.
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // Get reports through the out flag whether the native instance is external. If it is,
            // the pointer just returned is released at once, for example a non-zero pointer with
            // the flag set is released and the wrapper from Get is still returned.
            __retval = CompProperties.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompProperties_Release(__retval__native);
        }
        // Placed after wrapping so this object cannot be finalized while its own handle is still
        // in use by the cast.
        GC.KeepAlive(this);
        return __retval;
    } // func

public
    bool  IsType_DomainObject()
    {
        bool  __retval = Djinee.ConductorCalculationState_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    DomainObject  AsType_DomainObject()
    {
        IntPtr __retval__native = Djinee.ConductorCalculationState_AsType_DomainObject(instance);
        DomainObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // As in the other casts, DomainObject_Release is called here only when the factory
            // sets the flag.
            __retval = DomainObject.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.DomainObject_Release(__retval__native);
        }
        GC.KeepAlive(this);
        return __retval;
    } // func

public
    bool  IsType_CompUpdatable()
    {
        bool  __retval = Djinee.ConductorCalculationState_IsType_CompUpdatable(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompUpdatable  AsType_CompUpdatable()
    {
        IntPtr __retval__native = Djinee.ConductorCalculationState_AsType_CompUpdatable(instance);
        CompUpdatable __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            __retval = CompUpdatable.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompUpdatable_Release(__retval__native);
        }
        GC.KeepAlive(this);
        return __retval;
    } // func

public
    bool  IsType_CompDataProviderObject()
    {
        bool  __retval = Djinee.ConductorCalculationState_IsType_CompDataProviderObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompDataProviderObject  AsType_CompDataProviderObject()
    {
        IntPtr __retval__native = Djinee.ConductorCalculationState_AsType_CompDataProviderObject(instance);
        CompDataProviderObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            __retval = CompDataProviderObject.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompDataProviderObject_Release(__retval__native);
        }
        GC.KeepAlive(this);
        return __retval;
    } // func
    #endregion // Type_Casting

#endregion // SingleValue

    /// <summary>
    /// Handle to the native object. It is non-zero from construction until the finalizer releases
    /// it.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal ConductorCalculationState(
          IntPtr native
        )
    {
        // The handle passed in must be non-zero; the condition is checked through ILog.Assert.
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    //! Destructor
    ~ConductorCalculationState()
    {
        // The zero check and reset mean one handle is never passed to the native release twice by
        // this wrapper.
        if (IntPtr.Zero != instance)
        {
            Djinee.ConductorCalculationState_Release(instance);
            instance = IntPtr.Zero;
        }
    }


    //----------------------------------------------------------------------
    public static ConductorCalculationStateFactory Factory {
        get {
            // Reads the cached factory first so most calls take no lock. This local instance
            // shadows nothing relevant and is not the native handle field.
            ConductorCalculationStateFactory instance = factoryInstance;
            if (null == instance)
            {
                locker.EnterWriteLock();
                // The second null check under the write lock stops two racing threads from each
                // creating a factory.
                if (null == factoryInstance)
                {
                    factoryInstance = new ConductorCalculationStateFactory();
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } // get
    } // factory property
    //----------------------------------------------------------------------

    private static ConductorCalculationStateFactory factoryInstance = null;    
    /// <summary>
    /// Static lock used only for the lazy creation of the factory singleton.
    /// </summary>
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    public class ConductorCalculationStateFactory : DjineeFactory<ConductorCalculationState>
    {
        /// <summary>
        /// Creates a managed wrapper that takes over the given non-zero native handle.
        /// </summary>
        internal override ConductorCalculationState CreateManaged(
              IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new ConductorCalculationState(native);
        } // func
    } // classFactory
} // type ConductorCalculationState
} // namespace
