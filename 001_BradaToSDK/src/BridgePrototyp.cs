/*
 * Wraps a native prototype handle and forwards each call to the matching Djinee entry point,
 * passing the stored instance pointer. Results that are native pointers become null on
 * IntPtr.Zero. The AsType_ casts and the nested factory's Get and TryLoad go through
 * DjineeFactory, which hands out one wrapper per native pointer and releases the surplus native
 * reference when a live wrapper already exists. Location and Guid results are wrapped directly
 * with new. Each call is followed by GC.KeepAlive, so the finalizer, which releases the handle,
 * cannot run while native code is still using it.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public class BridgePrototyp
    {
        public void Reset()
        {
            Djinee.BridgePrototyp_Reset(instance);
            // Keeps this wrapper reachable until the native call has returned; without it the
            // finalizer could release instance during the call.
            GC.KeepAlive(this);
        }

        public bool TryGetType(ref Bridge_PredefinedObject aimType)
        {
            // The enum travels as an int by reference and is copied back afterwards, so aimType is
            // overwritten whatever the returned bool says.
            var aimType_ = (int) aimType;
            var res	= Djinee.BridgePrototyp_TryGetType_Bridge_PredefinedObject(instance, ref aimType_);
            GC.KeepAlive(this);
            aimType = (Bridge_PredefinedObject) aimType_; 
            return res;
        }

        public Location GetFileLocation()
        {
            var res	= Djinee.BridgePrototyp_GetFileLocation(instance);
            // A zero pointer yields null; any other pointer gets a fresh Location wrapper, without
            // the factory lookup that the AsType_ methods use.
            Location result    = (IntPtr.Zero != res) ? new Location (res) : null; 
            GC.KeepAlive(this);
            return result;
        }

        public ObjectID GetObjectID()
        {
            var res	= Djinee.BridgePrototyp_GetObjectID(instance);
            ObjectID result    = (IntPtr.Zero != res) ? new ObjectID (res) : null; 
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            var res	= Djinee.BridgePrototyp_GetGuid(instance);
            // Guid here is the SDK wrapper built from a native pointer, so the result is null when
            // the native call returns IntPtr.Zero.
            Guid result    = (IntPtr.Zero != res) ? new Guid (res) : null; 
            GC.KeepAlive(this);
            return result;
        }

        public bool CanImport()
        {
            var res	= Djinee.BridgePrototyp_CanImport(instance);
            bool result    = res; 
            GC.KeepAlive(this);
            return result;
        }

        public bool IsUpToDate()
        {
            var res	= Djinee.BridgePrototyp_IsUpToDate(instance);
            bool result    = res; 
            GC.KeepAlive(this);
            return result;
        }

        public bool TryUpdate()
        {
            var res	= Djinee.BridgePrototyp_TryUpdate(instance);
            bool result    = res; 
            GC.KeepAlive(this);
            return result;
        }

        public void Invalidate()
        {
            Djinee.BridgePrototyp_Invalidate(instance);
            GC.KeepAlive(this);
        }

        public bool IsType_CompProperties()
        {
            var res	= Djinee.BridgePrototyp_IsType_CompProperties(instance);
            bool result    = res; 
            GC.KeepAlive(this);
            return result;
        }

        public CompProperties AsType_CompProperties()
        {
            var id = Djinee.BridgePrototyp_AsType_CompProperties(instance);
            CompProperties result;
            if (IntPtr.Zero == id) {
                result = null;
            } else {
                bool found = false; // remove duplicate and release
                // found tells whether a wrapper already existed. If so, the extra native
                // reference from the cast is released.
                result = CompProperties.Factory.Get(out found, id);
                if (found)
                    Djinee.CompProperties_Release(id);
            }
            GC.KeepAlive(this);
            return result;
        }

        public bool IsType_DomainObject()
        {
            var res	= Djinee.BridgePrototyp_IsType_DomainObject(instance);
            bool result    = res; 
            GC.KeepAlive(this);
            return result;
        }

        public DomainObject AsType_DomainObject()
        {
            var id = Djinee.BridgePrototyp_AsType_DomainObject(instance);
            DomainObject result;
            if (IntPtr.Zero == id) {
                result = null;
            } else {
                bool found = false; // remove duplicate and release
                // Example: if an earlier call returned pointer P and that wrapper is still alive,
                // the factory maps P back to it, so found is true and the second native reference
                // is released; the caller gets the same object both times.
                result = DomainObject.Factory.Get(out found, id);
                if (found)
                    Djinee.DomainObject_Release(id);
            }
            GC.KeepAlive(this);
            return result;
        }

        public bool IsType_CompUpdatable()
        {
            var res	= Djinee.BridgePrototyp_IsType_CompUpdatable(instance);
            bool result    = res; 
            GC.KeepAlive(this);
            return result;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            var id = Djinee.BridgePrototyp_AsType_CompUpdatable(instance);
            CompUpdatable result;
            if (IntPtr.Zero == id) {
                result = null;
            } else {
                bool found = false; // remove duplicate and release
                result = CompUpdatable.Factory.Get(out found, id);
                if (found)
                    Djinee.CompUpdatable_Release(id);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The factory is created on first use. The unlocked read is the fast path, and the null
        /// test is repeated under the write lock so two threads starting together still end up with
        /// one factory.
        /// </summary>
        public static BridgePrototypFactory Factory
        {
            get {
                //Fastpath
                var fi = factoryInstance;
                if (null == fi) {
                    locker.EnterWriteLock();
                    if (null == factoryInstance) {
                        factoryInstance = new BridgePrototypFactory();
                    }
                    fi = factoryInstance;
                    locker.ExitWriteLock();
                }
                return fi;
            }
        }
        private static BridgePrototypFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Turns native pointers into BridgePrototyp wrappers; the base class calls CreateManaged
        /// only when no live wrapper for the pointer is registered.
        /// </summary>
        public class BridgePrototypFactory : DjineeFactory<BridgePrototyp>
        {
            public BridgePrototyp Get(Guid _id, UString name)
            {
                // Both arguments are dereferenced directly, so neither may be null; the KeepAlive
                // calls afterwards keep their native handles valid for the duration of the call.
                var _id_ = _id.instance;
                var name_ = name.instance;
                var id = Djinee.BridgePrototyp_Factory_Get_Guid_UString(_id_, name_);
                BridgePrototyp result;
                if (IntPtr.Zero == id) {
                    result = null;
                } else {
                    bool found = false; // remove duplicate and release
                    // Goes through the shared Factory singleton rather than this instance, so
                    // every lookup uses one registry of wrappers.
                    result = BridgePrototyp.Factory.Get(out found, id);
                    if (found)
                        Djinee.BridgePrototyp_Release(id);
                }
                GC.KeepAlive(_id);
                GC.KeepAlive(name);
                return result;
            }

            public BridgePrototyp TryLoad(Location prototypFile)
            {
                // prototypFile must not be null, because its instance is read without a check.
                var prototypFile_ = prototypFile.instance;
                var id = Djinee.BridgePrototyp_Factory_TryLoad_Location(prototypFile_);
                BridgePrototyp result;
                if (IntPtr.Zero == id) {
                    result = null;
                } else {
                    bool found = false; // remove duplicate and release
                    result = BridgePrototyp.Factory.Get(out found, id);
                    if (found)
                        Djinee.BridgePrototyp_Release(id);
                }
                GC.KeepAlive(prototypFile);
                return result;
            }

            public BridgePrototyp TryLoad(Stream tclStream)
            {
                // A null stream is sent as IntPtr.Zero, and KeepAlive is only needed when there is
                // a stream object.
                var tclStream_ = (null != tclStream) ? tclStream.instance : IntPtr.Zero;
                var id = Djinee.BridgePrototyp_Factory_TryLoad_Stream(tclStream_);
                BridgePrototyp result;
                if (IntPtr.Zero == id) {
                    result = null;
                } else {
                    bool found = false; // remove duplicate and release
                    result = BridgePrototyp.Factory.Get(out found, id);
                    if (found)
                        Djinee.BridgePrototyp_Release(id);
                }
                if (null != tclStream)
                    GC.KeepAlive(tclStream);
                return result;
            }



            /// <summary>
            /// Called by the base factory only while it holds its write lock, after no live wrapper
            /// was found for native.
            /// </summary>
            override internal BridgePrototyp CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BridgePrototyp(native);
            }
        }

        /// <summary>
        /// Native handle owned by this wrapper; it is zero only after the finalizer has released
        /// it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal BridgePrototyp(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the native handle once; setting instance to zero keeps a second pass from
        /// releasing it again.
        /// </summary>
        ~BridgePrototyp()
        {
            if (IntPtr.Zero != instance) {
                Djinee.BridgePrototyp_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
