/*
 * Wraps a native object behind a pointer, offering type tests, conversions to the general and
 * north site-definition wrappers, and reads of a station value and a distance. Every method hands
 * the stored pointer to a Djinee native function and then calls GC.KeepAlive, so the finalizer
 * cannot release it during the call. A conversion maps a zero pointer to null; otherwise it gets a
 * wrapper from the target type's factory and calls the matching release function only when found
 * is true. The finalizer releases the stored pointer, and the nested factory creates new wrappers.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// The native pointer is kept in instance, which the finalizer releases and then sets to zero.
    /// </summary>
    public class Data_PO_SiteDefinition_Relative_LO
    {
        //====================
        // IsType_Data_PO_SiteDefinition
        //====================
        public bool IsType_Data_PO_SiteDefinition()
        {
            // Returns the native type test's answer for the stored pointer.
            bool result = Djinee.Data_PO_SiteDefinition_Relative_LO_IsType_Data_PO_SiteDefinition(instance);
            // Without this the object could be collected after instance was read, and its
            // finalizer could release the pointer while the call still uses it.
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition
        //====================
        public Data_PO_SiteDefinition AsType_Data_PO_SiteDefinition()
        {
            // A zero result means there is no object to wrap, and null is returned.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Relative_LO_AsType_Data_PO_SiteDefinition(instance);
            Data_PO_SiteDefinition returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // found is true only for a wrapper that already existed. The pointer is released below
                // only then.
                returned = Data_PO_SiteDefinition.Factory.Get(out found, native);
                // found false means no release here; a wrapper built by CreateManaged stores the
                // pointer and releases it in its finalizer, so releasing it here too would free it
                // twice.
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
            bool result = Djinee.Data_PO_SiteDefinition_Relative_LO_IsType_Data_PO_SiteDefinition_Relative_LO(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Relative_LO
        //====================
        public Data_PO_SiteDefinition_Relative_LO AsType_Data_PO_SiteDefinition_Relative_LO()
        {
            // Converting to this class's own type goes through the native call and this class's
            // own Factory.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Relative_LO_AsType_Data_PO_SiteDefinition_Relative_LO(instance);
            Data_PO_SiteDefinition_Relative_LO returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                returned = Data_PO_SiteDefinition_Relative_LO.Factory.Get(out found, native);
                // The release call matches the target type, here this class's own.
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Relative_LO_Release(native);
                }
            }
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // IsType_Data_PO_SiteDefinition_Relative_LO_North
        //====================
        public bool IsType_Data_PO_SiteDefinition_Relative_LO_North()
        {
            bool result = Djinee.Data_PO_SiteDefinition_Relative_LO_IsType_Data_PO_SiteDefinition_Relative_LO_North(instance);
            GC.KeepAlive(this);
            return result;
        }

        //====================
        // AsType_Data_PO_SiteDefinition_Relative_LO_North
        //====================
        public Data_PO_SiteDefinition_Relative_LO_North AsType_Data_PO_SiteDefinition_Relative_LO_North()
        {
            // The north conversion follows the same zero check, lookup and conditional release.
            IntPtr native = Djinee.Data_PO_SiteDefinition_Relative_LO_AsType_Data_PO_SiteDefinition_Relative_LO_North(instance);
            Data_PO_SiteDefinition_Relative_LO_North returned;
            if (IntPtr.Zero == native)
            {
                returned = null;
            }
            else
            {
                bool found = false;
                // When the factory creates a new wrapper, this pointer is not released in
                // this method.
                returned = Data_PO_SiteDefinition_Relative_LO_North.Factory.Get(out found, native);
                if (found)
                {
                    // Only release if an existing managed object was reused.
                    Djinee.Data_PO_SiteDefinition_Relative_LO_North_Release(native);
                }
            }
            // Kept after the factory lookup so this wrapper stays alive through the whole
            // conversion.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // GetStation
        //====================
        public UString GetStation()
        {
            // The native getter returns a pointer to the station value, or zero.
            IntPtr rawResult = Djinee.Data_PO_SiteDefinition_Relative_LO_GetStation(instance);
            // A zero pointer becomes null; any other pointer is given to a new UString.
            UString returned = ((IntPtr.Zero != rawResult) ? (new UString(rawResult)) : (null));
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // GetDistance
        //====================
        public double GetDistance()
        {
            // The distance comes back as a plain double, so there is no null case, unlike
            // GetStation.
            double returned = Djinee.Data_PO_SiteDefinition_Relative_LO_GetDistance(instance);
            // Kept after the read so the pointer stays valid throughout the native call.
            GC.KeepAlive(this);
            return returned;
        }

        //====================
        // Data_PO_SiteDefinition_Relative_LO
        //====================
        internal Data_PO_SiteDefinition_Relative_LO(IntPtr native)
        {
            // Only a non-zero pointer is accepted; the constructor is internal and is reached
            // through the factory.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        //====================
        // ~Data_PO_SiteDefinition_Relative_LO
        //====================
        ~Data_PO_SiteDefinition_Relative_LO()
        {
            // The release runs once; resetting instance makes any later pass do nothing.
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_PO_SiteDefinition_Relative_LO_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        //====================
        // Factory
        //====================
        static public Data_PO_SiteDefinition_Relative_LOFactory Factory
        {
            get
            {
                // Once the factory exists, this check returns it without locking.
                if (null == factoryInstance)
                {
                    locker.EnterWriteLock();
                    // Checked again under the exclusive lock so that only one factory is ever
                    // created.
                    if (null == factoryInstance)
                        factoryInstance = new Data_PO_SiteDefinition_Relative_LOFactory();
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
        private static Data_PO_SiteDefinition_Relative_LOFactory factoryInstance = null;

        //====================
        // locker
        //====================
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        //====================
        // Data_PO_SiteDefinition_Relative_LOFactory
        //====================
        public class Data_PO_SiteDefinition_Relative_LOFactory : DjineeFactory<Data_PO_SiteDefinition_Relative_LO>
        {
            /// <summary>
            /// The new wrapper takes over the pointer, and its finalizer releases it.
            /// </summary>
            internal override Data_PO_SiteDefinition_Relative_LO CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_PO_SiteDefinition_Relative_LO(native);
            }
        }

    } // Data_PO_SiteDefinition_Relative_LO
}
