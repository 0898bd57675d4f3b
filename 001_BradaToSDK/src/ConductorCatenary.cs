/*
 * Wraps a native catenary object through the handle held in instance and forwards each call to the
 * matching Djinee function. Beyond the identity, state and type-cast members, it can also fetch a
 * linked ConductorCalculationState, which is built through that type's factory in the same way the
 * cast results are. The static Factory property creates a single ConductorCatenaryFactory on first
 * use under a lock. The finalizer releases the native handle, and each forwarding method keeps the
 * wrapper alive with GC.KeepAlive until its native call has returned.
 */
using System; // IntPtr
using System.Threading;         // ReaderWriterLockSlim

namespace BradaTo.SDK
{
public class ConductorCatenary
{
#region MultiValue
public
    ConductorCalculationState TryGetConductorCalculationState()
    {
        // The native call may return zero, and then the method returns null; callers must check
        // the result before using it.
        IntPtr __retval__native = Djinee.ConductorCatenary_TryGetConductorCalculationState(instance);
        ConductorCalculationState __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // ConductorCalculationState.Factory.Get turns the pointer into a wrapper and sets the
            // out flag. When the flag is set, the pointer from this call is released here, so the
            // returned wrapper is the only thing the caller needs to keep.
            __retval = ConductorCalculationState.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.ConductorCalculationState_Release(__retval__native);
        }
        // Keeps this catenary reachable until the linked state has been wrapped, so its handle is
        // valid throughout the native call.
        GC.KeepAlive(this);
        return __retval;
    }

public
    ObjectID GetObjectID()
    {
        IntPtr __retval__native = Djinee.ConductorCatenary_GetObjectID(instance);
        // A zero pointer gives null; any other pointer gives a new ObjectID wrapper per call.
        ObjectID __retval = IntPtr.Zero != __retval__native ? new ObjectID(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }

public
    Guid GetGuid()
    {
        IntPtr __retval__native = Djinee.ConductorCatenary_GetGuid(instance);
        // Guid is a wrapper type that can be null here, not System.Guid.
        Guid __retval = IntPtr.Zero != __retval__native ? new Guid(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }
#endregion // MultiValue

#region SingleValue
public
    bool  CanImport()
    {
        bool  __retval = Djinee.ConductorCatenary_CanImport(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  IsUpToDate()
    {
        bool  __retval = Djinee.ConductorCatenary_IsUpToDate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  TryUpdate()
    {
        // Passes the native result through unchanged.
        bool  __retval = Djinee.ConductorCatenary_TryUpdate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    void  Invalidate()
    {
        Djinee.ConductorCatenary_Invalidate(instance);
        GC.KeepAlive(this);
    }

    #region Type_Casting
public
    bool  IsType_CompProperties()
    {
        bool  __retval = Djinee.ConductorCatenary_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompProperties  AsType_CompProperties()
    {
        IntPtr __retval__native = Djinee.ConductorCatenary_AsType_CompProperties(instance);
        CompProperties __retval;
        // Zero from the native cast maps to null instead of a wrapper.
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // When Get sets the flag, the handle from this call is released immediately. When the
            // flag is clear, it is left unreleased here.
            __retval = CompProperties.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompProperties_Release(__retval__native);
        }
        GC.KeepAlive(this);
        return __retval;
    } // func

public
    bool  IsType_DomainObject()
    {
        bool  __retval = Djinee.ConductorCatenary_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    DomainObject  AsType_DomainObject()
    {
        IntPtr __retval__native = Djinee.ConductorCatenary_AsType_DomainObject(instance);
        DomainObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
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
        bool  __retval = Djinee.ConductorCatenary_IsType_CompUpdatable(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompUpdatable  AsType_CompUpdatable()
    {
        IntPtr __retval__native = Djinee.ConductorCatenary_AsType_CompUpdatable(instance);
        CompUpdatable __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The same flag rule applies to CompUpdatable: CompUpdatable_Release is called only
            // when Get sets the flag.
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
        bool  __retval = Djinee.ConductorCatenary_IsType_CompDataProviderObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompDataProviderObject  AsType_CompDataProviderObject()
    {
        IntPtr __retval__native = Djinee.ConductorCatenary_AsType_CompDataProviderObject(instance);
        CompDataProviderObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The CompDataProviderObject handle is released here only if the factory sets the out
            // flag.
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
    /// The native handle this wrapper owns. It is assigned in the constructor and zeroed by the
    /// finalizer after release.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal ConductorCatenary(
          IntPtr native
        )
    {
        // Requires a non-zero handle; the check is passed to ILog.Assert.
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    //! Destructor
    ~ConductorCatenary()
    {
        // Only a non-zero handle is released, and the field is cleared afterwards so the wrapper
        // does not point at a released object.
        if (IntPtr.Zero != instance)
        {
            Djinee.ConductorCatenary_Release(instance);
            instance = IntPtr.Zero;
        }
    }


    //----------------------------------------------------------------------
    public static ConductorCatenaryFactory Factory {
        get {
            // Lock-free read of the cached factory. The local named instance is distinct from the
            // native handle field.
            ConductorCatenaryFactory instance = factoryInstance;
            if (null == instance)
            {
                locker.EnterWriteLock();
                // Rechecked under the write lock so only the first thread through creates the
                // factory, and later threads reuse it.
                if (null == factoryInstance)
                {
                    factoryInstance = new ConductorCatenaryFactory();
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } // get
    } // factory property
    //----------------------------------------------------------------------

    private static ConductorCatenaryFactory factoryInstance = null;    
    /// <summary>
    /// Shared static lock that guards only the first creation of factoryInstance.
    /// </summary>
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    public class ConductorCatenaryFactory : DjineeFactory<ConductorCatenary>
    {
        /// <summary>
        /// Wraps the given non-zero native handle in a new ConductorCatenary, whose finalizer later
        /// releases it.
        /// </summary>
        internal override ConductorCatenary CreateManaged(
              IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new ConductorCatenary(native);
        } // func
    } // classFactory
} // type ConductorCatenary
} // namespace
