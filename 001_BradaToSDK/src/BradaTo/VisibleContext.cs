/*
 * Wraps a native visibility context: per-object visible flags that are read and written by
 * ObjectID, plus an OnChanged event. Managed delegates are bridged to native handler pointers
 * through ObjectsChangedMap. Each call keeps the wrapper alive with GC.KeepAlive, the factory is
 * created lazily, and the finalizer releases the pointer.
 */
using System;

namespace BradaTo
{
namespace SDK
{
    public class VisibleContext
    {
        // NOTE: This class is meant to wrap the following C++ header: VisibleContext.h
        //Function:bool GetIsVisible(objectID)
        //Function:void SetIsVisible(objectID, isVisible)
        //EventSub: OnChanged
        //OnChanged EventHandler args types are [ ObjectsChangedArgs ]
        public event ObjectsChangedCallback OnChanged
        {
            add
            {
                // ObjectsChangedMap.Create turns the delegate into a native handler pointer. The
                // local reference is released right after the handler is appended.
                var cb = ObjectsChangedMap.Create(value);
                Djinee.VisibleContext_OnChanged_Append_DjineeObjectsChangedHandler(instance, cb);
                Djinee.ObjectsChangedHandler_Release(cb);
            }
            remove
            {
                // Removal looks the delegate up instead of creating a new handler. A delegate with
                // no mapping yields zero, and then nothing is removed.
                var cb = ObjectsChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != cb)
                {
                    Djinee.VisibleContext_OnChanged_Remove_DjineeObjectsChangedHandler(instance, cb);
                }
            }
        }

        public bool GetIsVisible(ObjectID objectID)
        {
            // A null objectID throws NullReferenceException here, before the native call.
            var tmp_objectID = objectID.instance;
            var tmp_ret = Djinee.VisibleContext_GetIsVisible_ObjectID(instance, tmp_objectID);
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
            return tmp_ret;
        }
        public void SetIsVisible(ObjectID objectID, bool isVisible)
        {
            var tmp_objectID = objectID.instance;
            // The flag is passed as given. No managed code here raises OnChanged.
            Djinee.VisibleContext_SetIsVisible_ObjectID_bool(instance, tmp_objectID, isVisible);
            GC.KeepAlive(this);
            GC.KeepAlive(objectID);
        }
        public static VisibleContextFactory Factory
        {
            get
            {
                var instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock ();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new VisibleContextFactory ();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock ();
                }
                return instance;
            }
        }

        ~VisibleContext()
        {
            if (IntPtr.Zero != instance)
            {
                // Releases the native pointer once. The zeroing below makes a repeat run skip it.
                Djinee.VisibleContext_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public class VisibleContextFactory : DjineeFactory<VisibleContext>
        {
            internal override VisibleContext CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new VisibleContext(native);
            }
        }

        internal IntPtr instance = IntPtr.Zero; // Api end pointer.

        internal VisibleContext(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }

        private static VisibleContextFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker =
            new System.Threading.ReaderWriterLockSlim();
        
    }
}
}
