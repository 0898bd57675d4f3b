/*
 * Wraps a native object reached by pointer and provides type tests and conversions to the general,
 * position and relative site-definition wrappers. Each method passes the stored pointer to a
 * Djinee native function and then calls GC.KeepAlive, so the finalizer cannot release the pointer
 * while native code is using it. A conversion returns null for a zero pointer; otherwise it gets a
 * wrapper from the target type's factory and calls that type's release function only when found is
 * true. A lazily created nested factory turns pointers into new wrappers, and the finalizer
 * releases the pointer this object holds.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// instance holds the one native pointer this wrapper releases; it is non-zero until
    /// finalization.
    /// </summary>
    public class Data_PO_SiteDefinition_RelativePORotated
    {
        //====================
        // IsType_Data_PO_SiteDefinition
        //====================
        public bool IsType_Data_PO_SiteDefinition()
        {
            // The native result is returned unchanged.
            bool result = Djinee.Data_PO_SiteDefinition_RelativePORotated_IsType_Data_PO_SiteDefinition(instance);
            // Prevents finalization, and with it release of instance, until the native call has
            // finished.
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition
        //====================
        public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition()
        {
            // A zero pointer from this native conversion leads to a null return.
            IntPtr native = Djinee.Data_PO_SiteDefinition_RelativePORotated_AsType_Data_PO_SiteDefinition(instance);
            Data_PO_SiteDefinition returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // The pointer is released below only when the factory reused an existing wrapper.
                returned = Data_PO_SiteDefinition.Factory.Get(out found, native);
                // When found is false nothing is released here, since a wrapper made by
                // CreateManaged keeps the pointer and its finalizer releases it.
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Release(native);
                }
            }
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // IsType_Data_PO_SiteDefinition_Position
        //====================
        public bool IsType_Data_PO_SiteDefinition_Position()
        {
            bool result = Djinee.Data_PO_SiteDefinition_RelativePORotated_IsType_Data_PO_SiteDefinition_Position(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Position
        //====================
        public Data_PO_SiteDefinition_Position AsType_Data_PO_SiteDefinition_Position()
        {
            // Same steps as the conversion above, using the position type's factory and release
            // function.
            IntPtr native = Djinee.Data_PO_SiteDefinition_RelativePORotated_AsType_Data_PO_SiteDefinition_Position(instance);
            Data_PO_SiteDefinition_Position returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                returned = Data_PO_SiteDefinition_Position.Factory.Get(out found, native);
                // The release function must match the target type, here the position type's.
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
        // IsType_Data_PO_SiteDefinition_RelativePO
        //====================
        public bool IsType_Data_PO_SiteDefinition_RelativePO()
        {
            bool result = Djinee.Data_PO_SiteDefinition_RelativePORotated_IsType_Data_PO_SiteDefinition_RelativePO(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_RelativePO
        //====================
        public Data_PO_SiteDefinition_RelativePO AsType_Data_PO_SiteDefinition_RelativePO()
        {
            // The conversion to the relative type uses that class's factory and release function.
            IntPtr native = Djinee.Data_PO_SiteDefinition_RelativePORotated_AsType_Data_PO_SiteDefinition_RelativePO(instance);
            Data_PO_SiteDefinition_RelativePO returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // When found is false, the pointer is not released here.
                returned = Data_PO_SiteDefinition_RelativePO.Factory.Get(out found, native);
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_RelativePO_Release(native);
                }
            }
            // The keep-alive follows the factory lookup, so this wrapper stays reachable
            // throughout.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // Data_PO_SiteDefinition_RelativePORotated
        //====================
        internal Data_PO_SiteDefinition_RelativePORotated(IntPtr native)
        {
            // The constructor accepts only a non-zero pointer and is internal, so wrappers come
            // from the factory.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        //====================
        // ~Data_PO_SiteDefinition_RelativePORotated
        //====================
        ~Data_PO_SiteDefinition_RelativePORotated()
        {
            // Zero after the first release, so the native release cannot run twice for this
            // object.
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_PO_SiteDefinition_RelativePORotated_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        //====================
        // Factory
        //====================
        static public Data_PO_SiteDefinition_RelativePORotatedFactory Factory
        {
            get
            {
                // Unlocked first check; the lock is taken only while the factory is still missing.
                if (null == factoryInstance)
                {
                    locker.EnterWriteLock();
                    // Rechecked under the write lock, so only one factory is created even when
                    // threads race.
                    if (null == factoryInstance)
                        factoryInstance = new Data_PO_SiteDefinition_RelativePORotatedFactory();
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
        private static Data_PO_SiteDefinition_RelativePORotatedFactory factoryInstance = null;

        //====================
        // locker
        //====================
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        //====================
        // Data_PO_SiteDefinition_RelativePORotatedFactory
        //====================
        public class Data_PO_SiteDefinition_RelativePORotatedFactory : DjineeFactory<Data_PO_SiteDefinition_RelativePORotated>
        {
            /// <summary>
            /// The returned object owns the pointer from here on and releases it when finalized.
            /// </summary>
            internal override Data_PO_SiteDefinition_RelativePORotated CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_PO_SiteDefinition_RelativePORotated(native);
            }
        }

    } // Data_PO_SiteDefinition_RelativePORotated
}
