/*
 * Exposes a native object through one stored pointer and forwards each public method to a matching
 * Djinee function that takes that pointer first. Results come back as raw pointers and become
 * managed objects. Identifiers are constructed directly, while storage objects and component views
 * go through the factory of their type, and the returned pointer is released here when that
 * factory reports found. Each method ends with GC.KeepAlive on this and on any wrapper argument.
 * The finalizer releases the held pointer, and the static Factory is created lazily under a lock.
 */
using System;
namespace BradaTo.SDK
{
    public class ConductorEncasing
    {
        public ObjectID GetObjectID()
        {
            // After this call nothing else in the method reads this. Without the KeepAlive two
            // lines down, the GC could finalize the object and release the pointer while the
            // native function is still running.
            var result = Djinee.ConductorEncasing_GetObjectID((this).instance);
            // A zero pointer becomes null instead of an ObjectID around zero, so callers need a
            // null check.
            ObjectID __IND11 = (IntPtr.Zero != result) ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return __IND11;
        }

        public Guid GetGuid()
        {
            var result = Djinee.ConductorEncasing_GetGuid((this).instance);
            // Guid cannot be System.Guid here, since that struct can't be null and has no IntPtr
            // constructor. The name therefore binds to a pointer-wrapping type declared outside
            // System.
            Guid __IND12 = (IntPtr.Zero != result) ? new Guid(result) : null;
            GC.KeepAlive(this);
            return __IND12;
        }

        public bool CanImport()
        {
            var result = Djinee.ConductorEncasing_CanImport((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool IsUpToDate()
        {
            var result = Djinee.ConductorEncasing_IsUpToDate((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryUpdate()
        {
            var result = Djinee.ConductorEncasing_TryUpdate((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public void Invalidate()
        {
            Djinee.ConductorEncasing_Invalidate((this).instance);
            GC.KeepAlive(this);
            return;
        }

        public BIMObject TryGetBIMObject(BIMStorageManager manager)
        {
            // A null manager is passed as a zero pointer rather than rejected here; what zero
            // means is left to the native function.
            var __IND13 = (manager == null) ? IntPtr.Zero : manager.instance;
            var result = Djinee.ConductorEncasing_TryGetBIMObject_BIMStorageManager((this).instance, __IND13);
            BIMObject __IND14;
            if (result == IntPtr.Zero)
            {
                __IND14 = null;
            }
            else
            {
                bool found = false;
                // Get sets found. When it is true, the reference just returned by the native call
                // is released on the next line; when it is false, this method releases nothing.
                var _tmp_mget_ret4 = BIMObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.BIMObject_Release(result);
                }
                __IND14 = _tmp_mget_ret4;
            }
            // this and manager both stay reachable until after the native call. The null test only
            // skips keeping alive an argument that has no wrapper.
            GC.KeepAlive(this);
            if (manager != null)
            {
                GC.KeepAlive(manager);
            }
            ;
            return __IND14;
        }

        public BIMObject GetOrCreateBIMObject(BIMStorageManager manager)
        {
            var __IND16 = (manager == null) ? IntPtr.Zero : manager.instance;
            var result = Djinee.ConductorEncasing_GetOrCreateBIMObject_BIMStorageManager((this).instance, __IND16);
            BIMObject __IND17;
            if (result == IntPtr.Zero)
            {
                __IND17 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret5 = BIMObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.BIMObject_Release(result);
                }
                __IND17 = _tmp_mget_ret5;
            }
            GC.KeepAlive(this);
            if (manager != null)
            {
                GC.KeepAlive(manager);
            }
            ;
            return __IND17;
        }

        public void WriteBIMObject(BIMObject bimObject)
        {
            var __IND19 = (bimObject == null) ? IntPtr.Zero : bimObject.instance;
            // A null bimObject travels as a zero pointer. The KeepAlive below holds its wrapper
            // until the write returns, so the GC cannot finalize it mid-call.
            Djinee.ConductorEncasing_WriteBIMObject_BIMObject((this).instance, __IND19);
            GC.KeepAlive(this);
            if (bimObject != null)
            {
                GC.KeepAlive(bimObject);
            }
            ;
            return;
        }

        /// <summary>
        /// Each IsType_ method returns the native bool for one type. Its AsType_ partner fetches a
        /// pointer for that type and converts it through that type's factory.
        /// </summary>
        public bool IsType_CompProperties()
        {
            var result = Djinee.ConductorEncasing_IsType_CompProperties((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.ConductorEncasing_AsType_CompProperties((this).instance);
            CompProperties __IND20;
            // A zero pointer yields null, so this conversion does not throw on a failed cast;
            // callers test the result for null.
            if (IntPtr.Zero == result)
            {
                __IND20 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret6 = BradaTo.SDK.CompProperties.Factory.Get(out found, result);
                if (found)
                {
                    // The release call matches the returned type, CompProperties_Release rather
                    // than ConductorEncasing_Release, as does every other AsType_ method here.
                    Djinee.CompProperties_Release(result);
                }
                __IND20 = _tmp_mget_ret6;
            }
            GC.KeepAlive(this);
            return __IND20;
        }

        public bool IsType_DomainObject()
        {
            var result = Djinee.ConductorEncasing_IsType_DomainObject((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.ConductorEncasing_AsType_DomainObject((this).instance);
            DomainObject __IND22;
            if (IntPtr.Zero == result)
            {
                __IND22 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret7 = BradaTo.SDK.DomainObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.DomainObject_Release(result);
                }
                __IND22 = _tmp_mget_ret7;
            }
            GC.KeepAlive(this);
            return __IND22;
        }

        public bool IsType_CompGeometry3DObject()
        {
            var result = Djinee.ConductorEncasing_IsType_CompGeometry3DObject((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompGeometry3DObject AsType_CompGeometry3DObject()
        {
            var result = Djinee.ConductorEncasing_AsType_CompGeometry3DObject((this).instance);
            CompGeometry3DObject __IND24;
            if (IntPtr.Zero == result)
            {
                __IND24 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret8 = BradaTo.SDK.CompGeometry3DObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompGeometry3DObject_Release(result);
                }
                __IND24 = _tmp_mget_ret8;
            }
            GC.KeepAlive(this);
            return __IND24;
        }

        public bool IsType_CompUpdatable()
        {
            var result = Djinee.ConductorEncasing_IsType_CompUpdatable((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            var result = Djinee.ConductorEncasing_AsType_CompUpdatable((this).instance);
            CompUpdatable __IND26;
            if (IntPtr.Zero == result)
            {
                __IND26 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret9 = BradaTo.SDK.CompUpdatable.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompUpdatable_Release(result);
                }
                __IND26 = _tmp_mget_ret9;
            }
            GC.KeepAlive(this);
            return __IND26;
        }

        public bool IsType_CompBIM()
        {
            var result = Djinee.ConductorEncasing_IsType_CompBIM((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompBIM AsType_CompBIM()
        {
            var result = Djinee.ConductorEncasing_AsType_CompBIM((this).instance);
            CompBIM __IND28;
            if (IntPtr.Zero == result)
            {
                __IND28 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret10 = BradaTo.SDK.CompBIM.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompBIM_Release(result);
                }
                __IND28 = _tmp_mget_ret10;
            }
            GC.KeepAlive(this);
            return __IND28;
        }

        /// <summary>
        /// Double-checked creation: the field is copied to a local and tested without a lock, then
        /// retested under the write lock. Threads that both see null therefore still create one
        /// factory, and once it is set, reads take no lock.
        /// </summary>
        public static BradaTo.SDK.ConductorEncasing.ConductorEncasingFactory Factory { get { var __factoryInstance = factoryInstance; if (null == __factoryInstance) {
            locker.EnterWriteLock(); if (null == factoryInstance)
            {
            factoryInstance = new BradaTo.SDK.ConductorEncasing.ConductorEncasingFactory();
            }
        __factoryInstance = factoryInstance; locker.ExitWriteLock(); } return __factoryInstance; } }

        internal ConductorEncasing(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// The pointer is released and then zeroed, so the nonzero test skips a second release if
        /// this body runs again, and an object still holding zero releases nothing.
        /// </summary>
        ~ConductorEncasing()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ConductorEncasing_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Internal so other wrappers can read it, as TryGetBIMObject does with manager.instance.
        /// It stays zero only until the constructor stores the native pointer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        private static BradaTo.SDK.ConductorEncasing.ConductorEncasingFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class ConductorEncasingFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.ConductorEncasing>
        {
            /// <summary>
            /// This is the one hook the factory supplies to DjineeFactory: it puts a non-zero
            /// pointer into a new ConductorEncasing, whose finalizer later releases it.
            /// </summary>
            internal override BradaTo.SDK.ConductorEncasing CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BradaTo.SDK.ConductorEncasing(native);
            }
        }
    }
}
