/*
 * Wraps a native object-type pointer and exposes its ID, its predefined type and its identifier
 * string. GetID and GetTypeIdentifier wrap the returned pointer with new rather than a factory, so
 * each call yields a separate wrapper, and a zero pointer yields null. Each call keeps the wrapper
 * alive with GC.KeepAlive, the factory is created lazily, and the finalizer releases the pointer
 * once.
 */
using System;

namespace BradaTo
{
namespace SDK
{
    public class ObjectType
    {
        // NOTE: This class is meant to wrap the following C++ header: ObjectType.h
        //Function:GUID GetID()
        //Function:PredefinedObjectType GetPredefinedType()
        //Function:UString GetTypeIdentifier()
        public Guid GetID()
        {
            var tmp_ret = Djinee.ObjectType_GetID(instance);
            // A zero native pointer yields null. Any other value gets a fresh Guid wrapper on
            // every call.
            var ret_val_ret = IntPtr.Zero != tmp_ret ? new Guid(tmp_ret) : null;
            GC.KeepAlive(this);
            return ret_val_ret;
        }
        public PredefinedObjectType GetPredefinedType()
        {
            var tmp_ret = Djinee.ObjectType_GetPredefinedType(instance);
            // The native integer is cast directly, so a value with no named PredefinedObjectType
            // member is returned unchanged.
            var ret_val_ret = (PredefinedObjectType)tmp_ret;
            GC.KeepAlive(this);
            return ret_val_ret;
        }
        public UString GetTypeIdentifier()
        {
            var tmp_ret = Djinee.ObjectType_GetTypeIdentifier(instance);
            // As with GetID, a new UString wraps each non-zero pointer.
            var ret_val_ret = IntPtr.Zero != tmp_ret ? new UString(tmp_ret) : null;
            GC.KeepAlive(this);
            return ret_val_ret;
        }
        public static ObjectTypeFactory Factory
        {
            get
            {
                var instance = factoryInstance;
                if (instance == null)
                {
                    locker.EnterWriteLock ();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ObjectTypeFactory ();
                    }
                    instance = factoryInstance;
                    locker.ExitWriteLock ();
                }
                return instance;
            }
        }

        ~ObjectType()
        {
            if (IntPtr.Zero != instance)
            {
                // Released once: instance is zeroed so that a repeated finalizer run skips the
                // release.
                Djinee.ObjectType_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public class ObjectTypeFactory : DjineeFactory<ObjectType>
        {
            internal override ObjectType CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ObjectType(native);
            }
        }

        internal IntPtr instance = IntPtr.Zero; // Api end pointer.

        internal ObjectType(IntPtr native) { ILog.Assert(IntPtr.Zero != native); instance = native; }

        private static ObjectTypeFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker =
            new System.Threading.ReaderWriterLockSlim();
        
    }
}
}
