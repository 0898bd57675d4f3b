/*
 * Wraps a native task-client handle. `KNPTask_Client.Factory.Get` looks up a client by a type
 * string. The instance methods forward each call to a Djinee entry point with that handle, and the
 * finalizer releases it. Delegates attached to `OnTaskReceived` are turned into native handler
 * objects through `KNPTask_ReceivedMap` before they are registered. Each method ends with
 * `GC.KeepAlive` on every managed object whose handle it passed. This stops a finalizer from
 * releasing a handle while native code is still using it.
 */
using System;
using BradaTo.SDK;

namespace BradaTo.SDK
{
public class KNPTask_Client
{
    public event KNPTask_ReceivedCallback OnTaskReceived
    {
        add
        {
            // `Create` yields a native handler for the delegate, and the local reference from
            // `Create` is released once the append call returns. `remove` later finds the handler
            // for the same delegate through the map. A delegate that was never added gets a zero
            // handle there, so removing it does nothing.
            var wrapper = KNPTask_ReceivedMap.Create(value);
            Djinee.KNPTask_Client_OnTaskReceived_Append_DjineeKNPTask_ReceivedHandler(instance, wrapper);
            Djinee.KNPTask_ReceivedHandler_Release(wrapper);
        }
        remove
        {
            var wrapper = KNPTask_ReceivedMap.TryGetHandler(value);
            if (IntPtr.Zero != wrapper)
            {
                Djinee.KNPTask_Client_OnTaskReceived_Remove_DjineeKNPTask_ReceivedHandler(instance, wrapper);
            }
        }
    }

    public bool IsOpen()
    {
        var ret = Djinee.KNPTask_Client_IsOpen(instance);
        // Keeps this wrapper reachable until the native call returns. Without it, the finalizer
        // could release `instance` while `IsOpen` is still running.
        GC.KeepAlive(this);
        return ret;
    }

    public bool Open()
    {
        var ret = Djinee.KNPTask_Client_Open(instance);
        GC.KeepAlive(this);
        return ret;
    }

    public void OnFrame()
    {
        Djinee.KNPTask_Client_OnFrame(instance);
        GC.KeepAlive(this);
    }

    public void Close()
    {
        Djinee.KNPTask_Client_Close(instance);
        GC.KeepAlive(this);
    }

    public bool IsOtherClientAvailable(String otherType)
    {
        // `String` resolves to the SDK's own type in this namespace, which carries an `instance`
        // handle, not `System.String`. A null argument throws before the native call.
        var swig_other = otherType.instance;

        var ret = Djinee.KNPTask_Client_IsOtherClientAvailable_String(instance, swig_other);
        GC.KeepAlive(this);
        GC.KeepAlive(otherType);
        return ret;
    }

    public void AddTask(KNPTask task)
    {
        // A null task reaches native code as a zero handle.
        var swig_task = (task != null) ? task.instance : IntPtr.Zero;

        Djinee.KNPTask_Client_AddTask_KNPTask(instance, swig_task);
        GC.KeepAlive(this);
        if (task != null)
            GC.KeepAlive(task);
    }

    public class KNPTask_ClientFactory : DjineeFactory<KNPTask_Client>
    {
        public KNPTask_Client Get(String clientType)
        {
            var swig_clientType = clientType.instance;

            var ret = Djinee.KNPTask_Client_Factory_Get_String(swig_clientType);
            KNPTask_Client retObj;
            if (IntPtr.Zero == ret)
            {
                retObj = null;
            }
            else
            {
                bool found;
                // If `found` is set, an existing wrapper already holds a reference, so the one
                // just returned is released. Otherwise `ret` stays with the returned wrapper,
                // whose finalizer releases it.
                retObj = KNPTask_Client.Factory.Get(out found, ret);
                if (found)
                {
                    Djinee.KNPTask_Client_Release(ret);
                }
            }
            GC.KeepAlive(clientType);
            return retObj;
        }

        internal override KNPTask_Client CreateManaged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            return new KNPTask_Client(native);
        }
    }

    private static KNPTask_ClientFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public static KNPTask_ClientFactory Factory
    {
        get
        {
            // Lazy creation: the field is read without the lock first. Only while it is null is
            // the write lock taken and the field checked again, so concurrent first callers share
            // one factory.
            var oldInstance = factoryInstance;

            if (null == oldInstance)
            {
                locker.EnterWriteLock();

                if (null == factoryInstance)
                {
                    factoryInstance = new KNPTask_ClientFactory();
                }

                oldInstance = factoryInstance;

                locker.ExitWriteLock();
            }
            return oldInstance;
        }
    }

    internal KNPTask_Client(IntPtr native)
    {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    internal IntPtr instance = IntPtr.Zero;
    ~KNPTask_Client()
    {
        if (IntPtr.Zero != instance)
        {
            Djinee.KNPTask_Client_Release(instance);
            instance = IntPtr.Zero;
        }
    }
}
}
