/*
 * Wraps a native conductor object whose handle is held in instance, and forwards each call to a
 * matching Djinee function. Identity getters wrap returned pointers as ObjectID and Guid, the
 * state methods pass native flags through, and each IsType/AsType pair tests for or converts to a
 * related wrapper type through that type's factory. New Conductor2 wrappers come from
 * Conductor2Factory, a singleton created lazily behind the static Factory property. The finalizer
 * releases the native handle, and each forwarding method ends with GC.KeepAlive so that release
 * cannot happen during a native call.
 */
using System; // IntPtr
using System.Threading;         // ReaderWriterLockSlim

namespace BradaTo.SDK
{
public class Conductor2
{
#region MultiValue
public
    ObjectID GetObjectID()
    {
        IntPtr __retval__native = Djinee.Conductor2_GetObjectID(instance);
        // A zero pointer means there is no identifier and gives null; otherwise a fresh ObjectID
        // wrapper is built on each call.
        ObjectID __retval = IntPtr.Zero != __retval__native ? new ObjectID(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }

public
    Guid GetGuid()
    {
        IntPtr __retval__native = Djinee.Conductor2_GetGuid(instance);
        // Guid here is not System.Guid, since it is built from a native pointer and the result may
        // be null.
        Guid __retval = IntPtr.Zero != __retval__native ? new Guid(__retval__native) : null;
        GC.KeepAlive(this);
        return __retval;
    }
#endregion // MultiValue

#region SingleValue
public
    bool  CanImport()
    {
        bool  __retval = Djinee.Conductor2_CanImport(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  IsUpToDate()
    {
        bool  __retval = Djinee.Conductor2_IsUpToDate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    bool  TryUpdate()
    {
        bool  __retval = Djinee.Conductor2_TryUpdate(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    void  Invalidate()
    {
        Djinee.Conductor2_Invalidate(instance);
        GC.KeepAlive(this);
    }

    #region Type_Casting
public
    bool  IsType_CompProperties()
    {
        bool  __retval = Djinee.Conductor2_IsType_CompProperties(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompProperties  AsType_CompProperties()
    {
        IntPtr __retval__native = Djinee.Conductor2_AsType_CompProperties(instance);
        CompProperties __retval;
        // A zero handle from the native cast gives null. Callers can therefore test the result
        // instead of calling IsType_CompProperties first.
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // The factory fills the out flag. When the flag is set, the handle returned by the
            // cast call is released right away and only the wrapper from Get is returned. When the
            // flag is clear, this method does not release the handle.
            __retval = CompProperties.Factory.Get(out isUnderlyingInstanceExternal, __retval__native);
            if (isUnderlyingInstanceExternal)
                Djinee.CompProperties_Release(__retval__native);
        }
        // KeepAlive comes after the factory call, so this object stays reachable until the
        // returned handle has been wrapped or released.
        GC.KeepAlive(this);
        return __retval;
    } // func

public
    bool  IsType_DomainObject()
    {
        bool  __retval = Djinee.Conductor2_IsType_DomainObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    DomainObject  AsType_DomainObject()
    {
        IntPtr __retval__native = Djinee.Conductor2_AsType_DomainObject(instance);
        DomainObject __retval;
        if (IntPtr.Zero == __retval__native)
            __retval = null;
        else
        {
            bool isUnderlyingInstanceExternal = false;
            // Same handling as the other casts: the DomainObject handle is released here only when
            // Get sets the flag.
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
        bool  __retval = Djinee.Conductor2_IsType_CompUpdatable(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompUpdatable  AsType_CompUpdatable()
    {
        IntPtr __retval__native = Djinee.Conductor2_AsType_CompUpdatable(instance);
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
        bool  __retval = Djinee.Conductor2_IsType_CompDataProviderObject(instance);
        GC.KeepAlive(this);
        return __retval;
    }

public
    CompDataProviderObject  AsType_CompDataProviderObject()
    {
        IntPtr __retval__native = Djinee.Conductor2_AsType_CompDataProviderObject(instance);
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
    /// Native handle owned by this wrapper. It is set once in the constructor and reset to zero by
    /// the finalizer after release.
    /// </summary>
    internal IntPtr instance = IntPtr.Zero;

    internal Conductor2(
          IntPtr native
        )
    {
        // The constructor is internal, so outside code gets wrappers through the factory. The
        // check on the handle goes to ILog.Assert.
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    //! Destructor
    ~Conductor2()
    {
        // Release runs only for a non-zero handle, and the field is cleared afterwards so the
        // wrapper no longer refers to the released native object.
        if (IntPtr.Zero != instance)
        {
            Djinee.Conductor2_Release(instance);
            instance = IntPtr.Zero;
        }
    }


    //----------------------------------------------------------------------
    public static Conductor2Factory Factory {
        get {
            // Fast path: reads the cached factory without the lock. The local named instance is
            // unrelated to the instance field that holds a native handle.
            Conductor2Factory instance = factoryInstance;
            if (null == instance)
            {
                locker.EnterWriteLock();
                // Checked again under the write lock, so two threads that both saw null still
                // create only one factory.
                if (null == factoryInstance)
                {
                    factoryInstance = new Conductor2Factory();
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } // get
    } // factory property
    //----------------------------------------------------------------------

    private static Conductor2Factory factoryInstance = null;    
    /// <summary>
    /// Static lock shared by all Conductor2 wrappers; it guards only the first creation of
    /// factoryInstance.
    /// </summary>
    private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    public class Conductor2Factory : DjineeFactory<Conductor2>
    {
        /// <summary>
        /// Builds a wrapper around a non-zero native handle. The new wrapper's finalizer later
        /// releases that handle.
        /// </summary>
        internal override Conductor2 CreateManaged(
              IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new Conductor2(native);
        } // func
    } // classFactory
} // type Conductor2
} // namespace
