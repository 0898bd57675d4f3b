/*
 * Wraps a native object reached through a pointer, so managed code can test its type and convert
 * it to the other site-definition wrappers. Each public method passes the stored pointer to a
 * Djinee native entry point, then calls GC.KeepAlive so the finalizer cannot run while native code
 * still uses the pointer. A conversion returns null for a zero pointer, or looks the pointer up
 * through the target type's static factory and releases it when Get reports found. The finalizer
 * releases the stored pointer, and the nested factory builds new wrappers around pointers.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// The wrapper holds one native pointer in instance, which stays non-zero from construction
    /// until the finalizer releases it.
    /// </summary>
    public class Data_PO_SiteDefinition_AbsoluteToNorth
    {
        //====================
        // IsType_Data_PO_SiteDefinition
        //====================
        public bool IsType_Data_PO_SiteDefinition()
        {
            // The native type test receives the stored pointer, and its answer is returned
            // unchanged.
            bool result = Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_IsType_Data_PO_SiteDefinition(instance);
            // Keeps this wrapper reachable until the native call has returned; without it the
            // finalizer could release instance while the call still reads it.
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition
        //====================
        public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition()
        {
            // The native conversion returns a pointer for the target view; a zero result becomes a
            // null return below.
            IntPtr native = Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_AsType_Data_PO_SiteDefinition(instance);
            Data_PO_SiteDefinition returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                // The false start value is overwritten by Get through the out parameter.
                bool found = false;
                // found tells whether the factory already had a wrapper for this pointer. Release
                // happens only in that case.
                returned = Data_PO_SiteDefinition.Factory.Get(out found, native);
                // No release happens when found is false; a pointer given to a factory's
                // CreateManaged is stored in a new wrapper whose finalizer releases it, so
                // releasing it here as well would call Release on it twice.
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Release(native);
                }
            }
            // Placed after the factory lookup, so this object stays reachable for the whole
            // conversion, not just the native call.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // IsType_Data_PO_SiteDefinition_Position
        //====================
        public bool IsType_Data_PO_SiteDefinition_Position()
        {
            bool result = Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_IsType_Data_PO_SiteDefinition_Position(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Position
        //====================
        public Data_PO_SiteDefinition_Position AsType_Data_PO_SiteDefinition_Position()
        {
            // Same steps as the conversion above, but with the position type's factory and release
            // function; each target type needs its own matching release call.
            IntPtr native = Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_AsType_Data_PO_SiteDefinition_Position(instance);
            Data_PO_SiteDefinition_Position returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // When the factory reports a new wrapper, this pointer is left unreleased
                // here.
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
            bool result = Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_IsType_Data_PO_SiteDefinition_Absolute(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Absolute
        //====================
        public Data_PO_SiteDefinition_Absolute AsType_Data_PO_SiteDefinition_Absolute()
        {
            // A zero pointer here yields null, just as in the other conversions.
            IntPtr native = Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_AsType_Data_PO_SiteDefinition_Absolute(instance);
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
            // As in every method here, the keep-alive comes after the last use of instance.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // Data_PO_SiteDefinition_AbsoluteToNorth
        //====================
        internal Data_PO_SiteDefinition_AbsoluteToNorth(IntPtr native)
        {
            // Requires a non-zero pointer; the constructor is internal, so code outside the
            // assembly cannot call it and reaches wrappers through Factory or the AsType methods.
            ILog.Assert(IntPtr.Zero != native);
            // Only stores the pointer and makes no native call; the finalizer later releases it.
            instance = native;
        }

        //====================
        // ~Data_PO_SiteDefinition_AbsoluteToNorth
        //====================
        ~Data_PO_SiteDefinition_AbsoluteToNorth()
        {
            // The zero check and the reset below limit the release to one call per object.
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_PO_SiteDefinition_AbsoluteToNorth_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        //====================
        // Factory
        //====================
        static public Data_PO_SiteDefinition_AbsoluteToNorthFactory Factory
        {
            get
            {
                // The unlocked first check skips the lock once the factory exists.
                if (null == factoryInstance)
                {
                    locker.EnterWriteLock();
                    // Second check under the exclusive write lock, so two threads that both saw
                    // null still create only one factory.
                    if (null == factoryInstance)
                        factoryInstance = new Data_PO_SiteDefinition_AbsoluteToNorthFactory();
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
        private static Data_PO_SiteDefinition_AbsoluteToNorthFactory factoryInstance = null;

        //====================
        // locker
        //====================
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        //====================
        // Data_PO_SiteDefinition_AbsoluteToNorthFactory
        //====================
        public class Data_PO_SiteDefinition_AbsoluteToNorthFactory : DjineeFactory<Data_PO_SiteDefinition_AbsoluteToNorth>
        {
            /// <summary>
            /// A fresh wrapper is built around the pointer, and that wrapper's finalizer later
            /// releases it.
            /// </summary>
            internal override Data_PO_SiteDefinition_AbsoluteToNorth CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_PO_SiteDefinition_AbsoluteToNorth(native);
            }
        }

    } // Data_PO_SiteDefinition_AbsoluteToNorth
}
