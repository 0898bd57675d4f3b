/*
 * Wraps a native field-catenary object through the handle in instance and forwards each call to
 * the matching Djinee function. It can reach two linked objects, a ConductorCatenary and a
 * ConductorCalculationState, each obtained through its type's factory with the same out-flag
 * release rule used by the type casts. It also has one more cast pair than the other conductor
 * wrappers, for CompGeometry3DObject. The static Factory property lazily creates one
 * ConductorFieldCatenaryFactory under a lock. The finalizer releases the native handle, and each
 * forwarding method ends with GC.KeepAlive so that release cannot overlap a native call.
 */
using System; // IntPtr
using System.Threading;         // ReaderWriterLockSlim

namespace BradaTo.SDK
{
public class ConductorFieldCatenary
{
#region MultiValue
public
    ConductorCatenary TryGetConductorCatenary()
    {
        // The native call may give zero, which becomes null; the caller has to check before use.
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_TryGetConductorCatenary(instance);
        ConductorCatenary __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // ConductorCatenary.Factory.Get wraps the pointer and sets the out flag. When the flag
            // is set, the pointer from this call is released here and the wrapper from Get is
            // returned.
            __retval = ConductorCatenary.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.ConductorCatenary_Release(__retval__native);
        }
        // Keeps this object reachable until the linked catenary has been wrapped or released.
        GC.KeepAlive(this);
        return __retval;
    }

public
    ConductorCalculationState TryGetConductorCalculationState()
    {
        // A separate native call fetches the calculation state straight from this object. It is
        // not routed through TryGetConductorCatenary.
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_TryGetConductorCalculationState(instance);
        ConductorCalculationState __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // Same rule as for the catenary: ConductorCalculationState_Release is called only when
            // Get sets the flag.
            __retval = ConductorCalculationState.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.ConductorCalculationState_Release(__retval__native);
        }
        GC.KeepAlive(this);
        return __retval;
    }

public
    ObjectID GetObjectID()
    {
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_GetObjectID(instance);
        // Zero gives null; any other pointer gives a new ObjectID wrapper on each call.
        ObjectID __retval = IntPtr.Zero != __retval__native ? new ObjectID(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }

public
    Guid GetGuid()
    {
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_GetGuid(instance);
        // Guid is a nullable wrapper type here, not System.Guid.
        Guid __retval = IntPtr.Zero != __retval__native ? new Guid(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }
#endregion // MultiValue

#region SingleValue
public
    bool  CanImport()
    {
        bool  __retval = Djinee.ConductorFieldCatenary_CanImport(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  IsUpToDate()
    {
        bool  __retval = Djinee.ConductorFieldCatenary_IsUpToDate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  TryUpdate()
    {
        // The native result is returned without change.
        bool  __retval = Djinee.ConductorFieldCatenary_TryUpdate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    void  Invalidate()
    {
        Djinee.ConductorFieldCatenary_Invalidate(instance);
        GC.KeepAlive(this);
    }

    #region Type_Casting
public
    bool  IsType_CompProperties()
    {
        bool  __retval = Djinee.ConductorFieldCatenary_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompProperties  AsType_CompProperties()
    {
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_AsType_CompProperties(instance);
        CompProperties __retval;
        // Zero from the native cast returns null, so a null check matches IsType_CompProperties.
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // If Get sets the out flag, the CompProperties handle from this call is released at
            // once. Otherwise this method does not release it.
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
        bool  __retval = Djinee.ConductorFieldCatenary_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    DomainObject  AsType_DomainObject()
    {
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_AsType_DomainObject(instance);
        DomainObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The DomainObject handle is released here only when the factory sets the flag.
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
        bool  __retval = Djinee.ConductorFieldCatenary_IsType_CompUpdatable(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompUpdatable  AsType_CompUpdatable()
    {
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_AsType_CompUpdatable(instance);
        CompUpdatable __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The CompUpdatable handle follows the same rule and is released only when the flag
            // comes back set.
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
        bool  __retval = Djinee.ConductorFieldCatenary_IsType_CompDataProviderObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompDataProviderObject  AsType_CompDataProviderObject()
    {
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_AsType_CompDataProviderObject(instance);
        CompDataProviderObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The same flag rule applies to CompDataProviderObject.
            __retval = CompDataProviderObject.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompDataProviderObject_Release(__retval__native);
        }
        GC.KeepAlive(this);
        return __retval;
    } // func

public
    bool  IsType_CompGeometry3DObject()
    {
        // This test and the cast below it appear in this wrapper but in none of the other
        // conductor wrappers shown.
        bool  __retval = Djinee.ConductorFieldCatenary_IsType_CompGeometry3DObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompGeometry3DObject  AsType_CompGeometry3DObject()
    {
        // Returns null when the native cast gives zero. Otherwise it wraps the pointer through
        // CompGeometry3DObject.Factory.
        IntPtr __retval__native = Djinee.ConductorFieldCatenary_AsType_CompGeometry3DObject(instance);
        CompGeometry3DObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // When the flag is set, the pointer from this call goes straight to
            // CompGeometry3DObject_Release and only the wrapper from Get is returned.
            __retval = CompGeometry3DObject.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompGeometry3DObject_Release(__retval__native);
        }
        // Comes after wrapping so this object's handle stays valid for the whole cast.
        GC.KeepAlive(this);
        return __retval;
    } // func
    #endregion // Type_Casting

#endregion // SingleValue

    /// <summary>
    /// The native handle owned by this wrapper. It is set in the constructor and zeroed once the
    /// finalizer has released it.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal ConductorFieldCatenary(
          IntPtr native
        )
    {
        // The handle must be non-zero; the condition is handed to ILog.Assert.
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    //! Destructor
    ~ConductorFieldCatenary()
    {
        // Only a non-zero handle is released, and the field is then reset so this wrapper does not
        // refer to a released object.
        if (IntPtr.Zero != instance)
        {
            Djinee.ConductorFieldCatenary_Release(instance);
            instance = IntPtr.Zero;
        }
    }


    //----------------------------------------------------------------------
    public static ConductorFieldCatenaryFactory Factory {
        get {
            // Reads the cached factory without locking; the local instance is unrelated to the
            // native handle field.
            ConductorFieldCatenaryFactory instance = factoryInstance;
            if (null == instance)
            {
                locker.EnterWriteLock();
                // The check is repeated under the write lock so racing first calls create only one
                // factory.
                if (null == factoryInstance)
                {
                    factoryInstance = new ConductorFieldCatenaryFactory();
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } // get
    } // factory property
    //----------------------------------------------------------------------

    private static ConductorFieldCatenaryFactory factoryInstance = null;    
    /// <summary>
    /// Static lock used only while the factory singleton is first created.
    /// </summary>
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    public class ConductorFieldCatenaryFactory : DjineeFactory<ConductorFieldCatenary>
    {
        /// <summary>
        /// Wraps the given non-zero native handle in a new ConductorFieldCatenary, whose finalizer
        /// releases it later.
        /// </summary>
        internal override ConductorFieldCatenary CreateManaged(
              IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new ConductorFieldCatenary(native);
        } // func
    } // classFactory
} // type ConductorFieldCatenary
} // namespace
