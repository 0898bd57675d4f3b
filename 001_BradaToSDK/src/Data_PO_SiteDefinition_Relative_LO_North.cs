/*
 * Wraps a native object by pointer and supports type tests and conversions to the general and
 * relative site-definition wrappers. Each method gives the stored pointer to a Djinee native
 * function, then calls GC.KeepAlive so the finalizer cannot release it mid-call. A conversion
 * returns null for a zero pointer; otherwise it gets a wrapper from the target type's factory and
 * releases the pointer only when found is true. The finalizer releases this object's pointer, and
 * the nested factory creates new wrappers.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// instance keeps the single native pointer, which is non-zero until the finalizer releases it.
    /// </summary>
    public class Data_PO_SiteDefinition_Relative_LO_North
    {
        //====================
        // IsType_Data_PO_SiteDefinition
        //====================
        public bool IsType_Data_PO_SiteDefinition()
        {
            // The native test result is passed back unchanged.
            bool result = Djinee.Data_PO_SiteDefinition_Relative_LO_North_IsType_Data_PO_SiteDefinition(instance);
            // Keeps the wrapper reachable so its finalizer cannot free instance during the native
            // call.
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition
        //====================
        public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition()
        {
            // A zero pointer from the native conversion turns into a null return.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Relative_LO_North_AsType_Data_PO_SiteDefinition(instance);
            Data_PO_SiteDefinition returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // The pointer is released below only when this call reused an existing wrapper.
                returned = Data_PO_SiteDefinition.Factory.Get(out found, native);
                // With found false there is no release here, as a wrapper from CreateManaged keeps
                // the pointer and its finalizer releases it.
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
        // IsType_Data_PO_SiteDefinition_Relative_LO
        //====================
        public bool IsType_Data_PO_SiteDefinition_Relative_LO()
        {
            bool result = Djinee.Data_PO_SiteDefinition_Relative_LO_North_IsType_Data_PO_SiteDefinition_Relative_LO(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Relative_LO
        //====================
        public Data_PO_SiteDefinition_Relative_LO AsType_Data_PO_SiteDefinition_Relative_LO()
        {
            // This conversion uses the relative type's factory and its matching release function.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Relative_LO_North_AsType_Data_PO_SiteDefinition_Relative_LO(instance);
            Data_PO_SiteDefinition_Relative_LO returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // When found is false, the pointer is not released here.
                returned = Data_PO_SiteDefinition_Relative_LO.Factory.Get(out found, native);
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Relative_LO_Release(native);
                }
            }
            // Follows the lookup so the wrapper lives through the whole conversion.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // Data_PO_SiteDefinition_Relative_LO_North
        //====================
        internal Data_PO_SiteDefinition_Relative_LO_North(IntPtr native)
        {
            // The constructor requires a non-zero pointer and is internal, so wrappers come from
            // the factory.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        //====================
        // ~Data_PO_SiteDefinition_Relative_LO_North
        //====================
        ~Data_PO_SiteDefinition_Relative_LO_North()
        {
            // Zeroing instance after the release means the native release happens at most once.
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_PO_SiteDefinition_Relative_LO_North_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        //====================
        // Factory
        //====================
        static public Data_PO_SiteDefinition_Relative_LO_NorthFactory Factory
        {
            get
            {
                // The lock is skipped once the factory exists.
                if (null == factoryInstance)
                {
                    locker.EnterWriteLock();
                    // Rechecked under the write lock so that racing threads create only one
                    // factory.
                    if (null == factoryInstance)
                        factoryInstance = new Data_PO_SiteDefinition_Relative_LO_NorthFactory();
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
        private static Data_PO_SiteDefinition_Relative_LO_NorthFactory factoryInstance = null;

        //====================
        // locker
        //====================
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        //====================
        // Data_PO_SiteDefinition_Relative_LO_NorthFactory
        //====================
        public class Data_PO_SiteDefinition_Relative_LO_NorthFactory : DjineeFactory<Data_PO_SiteDefinition_Relative_LO_North>
        {
            /// <summary>
            /// The pointer is wrapped in a new object whose finalizer later releases it.
            /// </summary>
            internal override Data_PO_SiteDefinition_Relative_LO_North CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_PO_SiteDefinition_Relative_LO_North(native);
            }
        }

    } // Data_PO_SiteDefinition_Relative_LO_North
}
