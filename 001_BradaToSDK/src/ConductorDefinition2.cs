/*
 * Wraps a native conductor-definition object through the handle kept in instance. Each public
 * method forwards that handle to the matching Djinee function and turns the result into a bool, an
 * ObjectID or Guid wrapper, or a related wrapper type from that type's factory. One
 * ConductorDefinition2Factory is created lazily behind the static Factory property under a write
 * lock. The finalizer releases the native handle, and each forwarding method ends with
 * GC.KeepAlive so the handle stays valid while its native call runs.
 */
using System; // IntPtr
using System.Threading;         // ReaderWriterLockSlim

namespace BradaTo.SDK
{
public class ConductorDefinition2
{
#region MultiValue
public
    ObjectID GetObjectID()
    {
        IntPtr __retval__native = Djinee.ConductorDefinition2_GetObjectID(instance);
        // Returns null when the native getter gives zero; otherwise it returns a new ObjectID
        // wrapper on each call.
        ObjectID __retval = IntPtr.Zero != __retval__native ? new ObjectID(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }

public
    Guid GetGuid()
    {
        IntPtr __retval__native = Djinee.ConductorDefinition2_GetGuid(instance);
        // This Guid is a nullable wrapper built from a native pointer, not System.Guid.
        Guid __retval = IntPtr.Zero != __retval__native ? new Guid(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }
#endregion // MultiValue

#region SingleValue
public
    bool  CanImport()
    {
        bool  __retval = Djinee.ConductorDefinition2_CanImport(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  IsUpToDate()
    {
        bool  __retval = Djinee.ConductorDefinition2_IsUpToDate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  TryUpdate()
    {
        // The bool from the native call is returned as is.
        bool  __retval = Djinee.ConductorDefinition2_TryUpdate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    void  Invalidate()
    {
        Djinee.ConductorDefinition2_Invalidate(instance);
        GC.KeepAlive(this);
    }

    #region Type_Casting
public
    bool  IsType_CompProperties()
    {
        bool  __retval = Djinee.ConductorDefinition2_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompProperties  AsType_CompProperties()
    {
        IntPtr __retval__native = Djinee.ConductorDefinition2_AsType_CompProperties(instance);
        CompProperties __retval;
        // A zero handle from the cast returns null, so checking for null gives the same answer as
        // IsType_CompProperties.
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The factory sets the out flag. If it is true, the handle from the cast is released
            // before returning and the wrapper from Get is returned. If it is false, this method
            // leaves the handle alone.
            __retval = CompProperties.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompProperties_Release(__retval__native);
        }
        // Comes after the factory call so this wrapper stays alive until the cast result has been
        // handled.
        GC.KeepAlive(this);
        return __retval;
    } // func

public
    bool  IsType_DomainObject()
    {
        bool  __retval = Djinee.ConductorDefinition2_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    DomainObject  AsType_DomainObject()
    {
        IntPtr __retval__native = Djinee.ConductorDefinition2_AsType_DomainObject(instance);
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
        bool  __retval = Djinee.ConductorDefinition2_IsType_CompUpdatable(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompUpdatable  AsType_CompUpdatable()
    {
        IntPtr __retval__native = Djinee.ConductorDefinition2_AsType_CompUpdatable(instance);
        CompUpdatable __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // CompUpdatable_Release is called here only when the factory marks the instance as
            // external.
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
        bool  __retval = Djinee.ConductorDefinition2_IsType_CompDataProviderObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompDataProviderObject  AsType_CompDataProviderObject()
    {
        IntPtr __retval__native = Djinee.ConductorDefinition2_AsType_CompDataProviderObject(instance);
        CompDataProviderObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The same flag rule applies to the CompDataProviderObject handle.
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
    /// Native handle owned by this wrapper. It is non-zero between construction and release in the
    /// finalizer.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal ConductorDefinition2(
          IntPtr native
        )
    {
        // The handle must be non-zero; the check goes through ILog.Assert.
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    //! Destructor
    ~ConductorDefinition2()
    {
        // The handle is released only if non-zero and then cleared, so this wrapper does not
        // release the same handle twice.
        if (IntPtr.Zero != instance)
        {
            Djinee.ConductorDefinition2_Release(instance);
            instance = IntPtr.Zero;
        }
    }


    //----------------------------------------------------------------------
    public static ConductorDefinition2Factory Factory {
        get {
            // Fast path without the lock. The local instance here is not the native handle field.
            ConductorDefinition2Factory instance = factoryInstance;
            if (null == instance)
            {
                locker.EnterWriteLock();
                // The second check under the write lock means that concurrent first calls still
                // produce only one factory.
                if (null == factoryInstance)
                {
                    factoryInstance = new ConductorDefinition2Factory();
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } // get
    } // factory property
    //----------------------------------------------------------------------

    private static ConductorDefinition2Factory factoryInstance = null;    
    /// <summary>
    /// Static lock guarding only the lazy creation of the factory.
    /// </summary>
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    public class ConductorDefinition2Factory : DjineeFactory<ConductorDefinition2>
    {
        /// <summary>
        /// Creates a ConductorDefinition2 that takes over the given non-zero handle.
        /// </summary>
        internal override ConductorDefinition2 CreateManaged(
              IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new ConductorDefinition2(native);
        } // func
    } // classFactory
} // type ConductorDefinition2
} // namespace
