/*
 * Wraps a native object behind a pointer and exposes its type tests and conversions to the other
 * site-definition wrappers. Each method hands the stored pointer to a Djinee native function and
 * then calls GC.KeepAlive, which keeps the finalizer from releasing the pointer during the call. A
 * conversion maps a zero result to null; otherwise it asks the target type's factory for a wrapper
 * and calls that type's release function only when found comes back true. A lazily created factory
 * per class turns pointers into new wrappers.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// instance is non-zero for the life of the object and is cleared only by the finalizer after
    /// it calls the native release.
    /// </summary>
    public class Data_PO_SiteDefinition_Geographic
    {
        //====================
        // IsType_Data_PO_SiteDefinition
        //====================
        public bool IsType_Data_PO_SiteDefinition()
        {
            // The native test's bool result passes through without change.
            bool result = Djinee.Data_PO_SiteDefinition_Geographic_IsType_Data_PO_SiteDefinition(instance);
            // Without this call the object could become unreachable once instance was read,
            // letting the finalizer release the pointer mid-call.
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition
        //====================
        public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition()
        {
            // The native side returns the pointer for the requested type view, or zero, which is
            // turned into null.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Geographic_AsType_Data_PO_SiteDefinition(instance);
            Data_PO_SiteDefinition returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // The factory maps the native pointer to a managed wrapper. found reports whether
                // a wrapper already existed for it.
                returned = Data_PO_SiteDefinition.Factory.Get(out found, native);
                // A found of false leaves the pointer alone, because a wrapper made by
                // CreateManaged stores it and its finalizer will release it.
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Release(native);
                }
            }
            // Holds this wrapper alive past the factory lookup too.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // IsType_Data_PO_SiteDefinition_Position
        //====================
        public bool IsType_Data_PO_SiteDefinition_Position()
        {
            bool result = Djinee.Data_PO_SiteDefinition_Geographic_IsType_Data_PO_SiteDefinition_Position(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Position
        //====================
        public Data_PO_SiteDefinition_Position AsType_Data_PO_SiteDefinition_Position()
        {
            // The same steps as the conversion above, with the position type's factory and release
            // entry point.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Geographic_AsType_Data_PO_SiteDefinition_Position(instance);
            Data_PO_SiteDefinition_Position returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // When found is false, the pointer is not released in this method.
                returned = Data_PO_SiteDefinition_Position.Factory.Get(out found, native);
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Position_Release(native);
                }
            }
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // IsType_Data_PO_SiteDefinition_Absolute
        //====================
        public bool IsType_Data_PO_SiteDefinition_Absolute()
        {
            bool result = Djinee.Data_PO_SiteDefinition_Geographic_IsType_Data_PO_SiteDefinition_Absolute(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Absolute
        //====================
        public Data_PO_SiteDefinition_Absolute AsType_Data_PO_SiteDefinition_Absolute()
        {
            // The absolute-type conversion follows the same null, lookup and conditional-release
            // steps.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Geographic_AsType_Data_PO_SiteDefinition_Absolute(instance);
            Data_PO_SiteDefinition_Absolute returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                returned = Data_PO_SiteDefinition_Absolute.Factory.Get(out found, native);
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Absolute_Release(native);
                }
            }
            // Kept as the last step before return so the pointer stays valid throughout.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // Data_PO_SiteDefinition_Geographic
        //====================
        internal Data_PO_SiteDefinition_Geographic(IntPtr native)
        {
            // The constructor only accepts a non-zero pointer; being internal, it is reached
            // through the factory's CreateManaged.
            ILog.Assert(IntPtr.Zero != native);
            // Stores the pointer as given; the finalizer releases it later.
            instance = native;
        }

        //====================
        // ~Data_PO_SiteDefinition_Geographic
        //====================
        ~Data_PO_SiteDefinition_Geographic()
        {
            // Resetting instance after the release means a second pass would find zero and do
            // nothing.
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_PO_SiteDefinition_Geographic_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        //====================
        // Factory
        //====================
        static public Data_PO_SiteDefinition_GeographicFactory Factory
        {
            get
            {
                // Fast path: once the factory exists, no lock is taken.
                if (null == factoryInstance)
                {
                    locker.EnterWriteLock();
                    // Rechecked inside the write lock, because another thread may have created the
                    // factory between the first check and entering the lock.
                    if (null == factoryInstance)
                        factoryInstance = new Data_PO_SiteDefinition_GeographicFactory();
                    locker.ExitWriteLock();
                }
                return factoryInstance;
            }
        }

        //====================
        // instance
        //====================
        internal IntPtr instance = IntPtr.Zero;

        //====================
        // factoryInstance
        //====================
        private static Data_PO_SiteDefinition_GeographicFactory factoryInstance = null;

        //====================
        // locker
        //====================
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        //====================
        // Data_PO_SiteDefinition_GeographicFactory
        //====================
        public class Data_PO_SiteDefinition_GeographicFactory : DjineeFactory<Data_PO_SiteDefinition_Geographic>
        {
            /// <summary>
            /// The new wrapper takes the pointer, and its finalizer is what releases it.
            /// </summary>
            internal override Data_PO_SiteDefinition_Geographic CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_PO_SiteDefinition_Geographic(native);
            }
        }

    } // Data_PO_SiteDefinition_Geographic
}
