/*
 * Wraps a native object referenced by pointer, adding type tests and conversions between it and
 * the position, general and rotated site-definition wrappers, plus a read of its reference as a
 * UString. Every method forwards the stored pointer to a Djinee native function and ends with
 * GC.KeepAlive, so the finalizer cannot release the pointer while a call is using it. A conversion
 * maps a zero pointer to null; otherwise it asks the target type's static factory for a wrapper,
 * calling that type's release function only when found is true. The finalizer releases the stored
 * pointer, and the nested factory creates wrappers for pointers it is given.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// One native pointer lives in instance; a zero value there means the finalizer has already
    /// released it.
    /// </summary>
    public class Data_PO_SiteDefinition_RelativePO
    {
        //====================
        // IsType_Data_PO_SiteDefinition
        //====================
        public bool IsType_Data_PO_SiteDefinition()
        {
            // The native type test result is returned directly.
            bool result = Djinee.Data_PO_SiteDefinition_RelativePO_IsType_Data_PO_SiteDefinition(instance);
            // Keeps this object reachable until after the native call, so its finalizer cannot
            // free instance while the call reads it.
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition
        //====================
        public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition()
        {
            // A zero return from the native conversion means there is nothing to wrap, and null is
            // returned.
            IntPtr native = Djinee.Data_PO_SiteDefinition_RelativePO_AsType_Data_PO_SiteDefinition(instance);
            Data_PO_SiteDefinition returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // found is true only when a wrapper already existed for this pointer, and only
                // then is the pointer released below.
                returned = Data_PO_SiteDefinition.Factory.Get(out found, native);
                // With found false no release is made here: a wrapper built by CreateManaged keeps
                // the pointer and releases it in its finalizer, so an extra release here would
                // free it twice.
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
            bool result = Djinee.Data_PO_SiteDefinition_RelativePO_IsType_Data_PO_SiteDefinition_Position(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Position
        //====================
        public Data_PO_SiteDefinition_Position AsType_Data_PO_SiteDefinition_Position()
        {
            // Same steps as the conversion above, with the position type's factory and release
            // function.
            IntPtr native = Djinee.Data_PO_SiteDefinition_RelativePO_AsType_Data_PO_SiteDefinition_Position(instance);
            Data_PO_SiteDefinition_Position returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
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
        // IsType_Data_PO_SiteDefinition_RelativePO
        //====================
        public bool IsType_Data_PO_SiteDefinition_RelativePO()
        {
            // Type test for this class's own type, asked of the native side like the others.
            bool result = Djinee.Data_PO_SiteDefinition_RelativePO_IsType_Data_PO_SiteDefinition_RelativePO(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_RelativePO
        //====================
        public Data_PO_SiteDefinition_RelativePO AsType_Data_PO_SiteDefinition_RelativePO()
        {
            // Converting to this class's own type still goes through the native call and then
            // through this class's own Factory, the one shown below.
            IntPtr native = Djinee.Data_PO_SiteDefinition_RelativePO_AsType_Data_PO_SiteDefinition_RelativePO(instance);
            Data_PO_SiteDefinition_RelativePO returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // When found is false, the pointer is not released in this method.
                returned = Data_PO_SiteDefinition_RelativePO.Factory.Get(out found, native);
                // The release function used must match the target type, here this class's own.
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_RelativePO_Release(native);
                }
            }
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // IsType_Data_PO_SiteDefinition_RelativePORotated
        //====================
        public bool IsType_Data_PO_SiteDefinition_RelativePORotated()
        {
            bool result = Djinee.Data_PO_SiteDefinition_RelativePO_IsType_Data_PO_SiteDefinition_RelativePORotated(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_RelativePORotated
        //====================
        public Data_PO_SiteDefinition_RelativePORotated AsType_Data_PO_SiteDefinition_RelativePORotated()
        {
            // The rotated conversion uses the rotated type's factory and its own release entry
            // point.
            IntPtr native = Djinee.Data_PO_SiteDefinition_RelativePO_AsType_Data_PO_SiteDefinition_RelativePORotated(instance);
            Data_PO_SiteDefinition_RelativePORotated returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                returned = Data_PO_SiteDefinition_RelativePORotated.Factory.Get(out found, native);
                // A release happens only when the factory reports found.
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_RelativePORotated_Release(native);
                }
            }
            // Comes after the factory lookup, so the wrapper stays alive for the whole conversion.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // GetReference
        //====================
        public UString GetReference()
        {
            // The native getter returns a pointer to the reference value, or zero when there is
            // none.
            IntPtr rawResult = Djinee.Data_PO_SiteDefinition_RelativePO_GetReference(instance);
            // Zero becomes null; any other pointer is handed to a new UString. For example, a zero
            // result makes GetReference return null without creating a UString.
            UString returned = ((IntPtr.Zero != rawResult) ? (new UString(rawResult)) : (null));
            // Keeps this wrapper alive until after the pointer has been read and wrapped.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // Data_PO_SiteDefinition_RelativePO
        //====================
        internal Data_PO_SiteDefinition_RelativePO(IntPtr native)
        {
            // Requires a non-zero pointer; the constructor is internal and is reached through the
            // nested factory's CreateManaged.
            ILog.Assert(IntPtr.Zero != native);
            // Only stores the pointer; there is no native call until a method or the finalizer
            // runs.
            instance = native;
        }

        //====================
        // ~Data_PO_SiteDefinition_RelativePO
        //====================
        ~Data_PO_SiteDefinition_RelativePO()
        {
            // The check and the reset below make the native release happen at most once per
            // object.
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_PO_SiteDefinition_RelativePO_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        //====================
        // Factory
        //====================
        static public Data_PO_SiteDefinition_RelativePOFactory Factory
        {
            get
            {
                // Unlocked first check, so callers take no lock once the factory exists.
                if (null == factoryInstance)
                {
                    locker.EnterWriteLock();
                    // Second check under the write lock, so two threads racing past the first
                    // check still create a single factory.
                    if (null == factoryInstance)
                        factoryInstance = new Data_PO_SiteDefinition_RelativePOFactory();
                    locker.ExitWriteLock();
                }
                // After the first creation, every caller gets the same factory object.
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
        private static Data_PO_SiteDefinition_RelativePOFactory factoryInstance = null;

        //====================
        // locker
        //====================
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        //====================
        // Data_PO_SiteDefinition_RelativePOFactory
        //====================
        public class Data_PO_SiteDefinition_RelativePOFactory : DjineeFactory<Data_PO_SiteDefinition_RelativePO>
        {
            /// <summary>
            /// Wraps the given pointer in a new object, whose finalizer releases it.
            /// </summary>
            internal override Data_PO_SiteDefinition_RelativePO CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_PO_SiteDefinition_RelativePO(native);
            }
        }

    } // Data_PO_SiteDefinition_RelativePO
}
