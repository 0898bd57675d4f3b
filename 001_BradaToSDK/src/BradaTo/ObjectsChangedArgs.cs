/*
 * Wraps a native change notification that lists the objects added and the objects removed. The
 * counts come from GetNumAdded and GetNumRemoved. Each object ID is fetched one at a time by index
 * through GetAddedAt or GetRemovedAt and wrapped as a new ObjectID, or null when the native
 * pointer is zero. Every call keeps this wrapper alive with GC.KeepAlive, and the finalizer
 * releases the native pointer once.
 */
using System;

namespace BradaTo
{
namespace SDK
{
    public class ObjectsChangedArgs
    {
        // NOTE: This class is meant to wrap the following C++ header: ObjectsChangedArgs.h
        //Function:int GetNumAdded()
        //Function:ObjectID GetAddedAt(index)
        //Function:int GetNumRemoved()
        //Function:ObjectID GetRemovedAt(index)
        public int GetNumAdded()
        {
            // The count is returned as the native int without any adjustment.
            var tmp_ret = Djinee.ObjectsChangedArgs_GetNumAdded(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public ObjectID GetAddedAt(int index)
        {
            // The index goes to the native side unchanged. Managed code does no range check
            // against GetNumAdded.
            var tmp_ret = Djinee.ObjectsChangedArgs_GetAddedAt_IndexT(instance, index);
            // Wrapped with new rather than a factory, so two calls with the same index give two
            // distinct ObjectID objects.
            var ret_val_ret = IntPtr.Zero != tmp_ret ? new ObjectID(tmp_ret) : null;
            GC.KeepAlive(this);
            return ret_val_ret;
        }
        public int GetNumRemoved()
        {
            var tmp_ret = Djinee.ObjectsChangedArgs_GetNumRemoved(instance);
            GC.KeepAlive(this);
            return tmp_ret;
        }
        public ObjectID GetRemovedAt(int index)
        {
            // Same as GetAddedAt but over the removed list. The index is not checked here either.
            var tmp_ret = Djinee.ObjectsChangedArgs_GetRemovedAt_IndexT(instance, index);
            var ret_val_ret = IntPtr.Zero != tmp_ret ? new ObjectID(tmp_ret) : null;
            GC.KeepAlive(this);
            return ret_val_ret;
        }
        public static ObjectsChangedArgsFactory Factory
        {
            get
            {
                var instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock ();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ObjectsChangedArgsFactory ();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock ();
                }
                return instance;
            }
        }

        ~ObjectsChangedArgs()
        {
            if (IntPtr.Zero != instance)
            {
                // Releases the native pointer once and zeroes instance, so a repeated run does
                // nothing.
                Djinee.ObjectsChangedArgs_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public class ObjectsChangedArgsFactory : DjineeFactory<ObjectsChangedArgs>
        {
            internal override ObjectsChangedArgs CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ObjectsChangedArgs(native);
            }
        }

        /// <summary>
        /// Native pointer read by every getter above.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero; // Api end pointer.

        internal ObjectsChangedArgs(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }

        private static ObjectsChangedArgsFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker =
            new System.Threading.ReaderWriterLockSlim();
        
    }
}
}
