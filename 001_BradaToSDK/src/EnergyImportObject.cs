/*
 * Wraps a native object by its pointer and forwards each method to the Djinee function of the same
 * name, passing that pointer first. Besides the status calls and component views,
 * GetOrCreateObjects hands an UpdateContainer to the native side. The factory adds Get, which
 * passes a Guid and a UString to a native function and maps the returned pointer to a wrapper.
 * Every pointer that comes back is turned into null when zero, or mapped through a factory and
 * released when found is set. Each method keeps its wrapper arguments alive until the call
 * returns.
 */
using System;
namespace BradaTo.SDK
{
    public class EnergyImportObject
    {
        public void GetOrCreateObjects(UpdateContainer updateContainer)
        {
            // A null updateContainer is sent as a zero pointer, and nothing is returned for the
            // caller to check.
            var __IND30 = (updateContainer == null) ? IntPtr.Zero : updateContainer.instance;
            Djinee.EnergyImportObject_GetOrCreateObjects_UpdateContainer((this).instance, __IND30);
            GC.KeepAlive(this);
            // Both wrappers stay reachable until here, so the GC cannot finalize either while the
            // native call uses its pointer.
            if (updateContainer != null)
            {
                GC.KeepAlive(updateContainer);
            }
            ;
            return;
        }

        public ObjectID GetObjectID()
        {
            var result = Djinee.EnergyImportObject_GetObjectID((this).instance);
            ObjectID __IND31 = (IntPtr.Zero != result) ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return __IND31;
        }

        public Guid GetGuid()
        {
            var result = Djinee.EnergyImportObject_GetGuid((this).instance);
            // A zero pointer gives null, so a Guid from this method must be tested before use.
            Guid __IND32 = (IntPtr.Zero != result) ? new Guid(result) : null;
            GC.KeepAlive(this);
            return __IND32;
        }

        public bool CanImport()
        {
            var result = Djinee.EnergyImportObject_CanImport((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool IsUpToDate()
        {
            var result = Djinee.EnergyImportObject_IsUpToDate((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryUpdate()
        {
            // Returns the native bool as is. This managed object keeps no state besides the
            // pointer, so any update is held on the native side.
            var result = Djinee.EnergyImportObject_TryUpdate((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public void Invalidate()
        {
            Djinee.EnergyImportObject_Invalidate((this).instance);
            GC.KeepAlive(this);
            return;
        }

        public bool IsType_CompProperties()
        {
            var result = Djinee.EnergyImportObject_IsType_CompProperties((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.EnergyImportObject_AsType_CompProperties((this).instance);
            CompProperties __IND33;
            if (IntPtr.Zero == result)
            {
                __IND33 = null;
            }
            else
            {
                bool found = false;
                // When the factory sets found, the reference returned by this call is released
                // with CompProperties_Release; when it does not, nothing is released here.
                var _tmp_mget_ret11 = BradaTo.SDK.CompProperties.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompProperties_Release(result);
                }
                __IND33 = _tmp_mget_ret11;
            }
            GC.KeepAlive(this);
            return __IND33;
        }

        public bool IsType_DomainObject()
        {
            var result = Djinee.EnergyImportObject_IsType_DomainObject((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.EnergyImportObject_AsType_DomainObject((this).instance);
            DomainObject __IND35;
            if (IntPtr.Zero == result)
            {
                __IND35 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret12 = BradaTo.SDK.DomainObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.DomainObject_Release(result);
                }
                __IND35 = _tmp_mget_ret12;
            }
            GC.KeepAlive(this);
            return __IND35;
        }

        public bool IsType_CompUpdatable()
        {
            var result = Djinee.EnergyImportObject_IsType_CompUpdatable((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            var result = Djinee.EnergyImportObject_AsType_CompUpdatable((this).instance);
            CompUpdatable __IND37;
            if (IntPtr.Zero == result)
            {
                __IND37 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret13 = BradaTo.SDK.CompUpdatable.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompUpdatable_Release(result);
                }
                __IND37 = _tmp_mget_ret13;
            }
            GC.KeepAlive(this);
            return __IND37;
        }

        public bool IsType_CompDataProvider()
        {
            var result = Djinee.EnergyImportObject_IsType_CompDataProvider((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompDataProvider AsType_CompDataProvider()
        {
            // This has the same shape as the other AsType_ methods, using CompDataProvider's own
            // factory and release function. The type name must match in all three places if this
            // is changed.
            var result = Djinee.EnergyImportObject_AsType_CompDataProvider((this).instance);
            CompDataProvider __IND39;
            if (IntPtr.Zero == result)
            {
                __IND39 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret14 = BradaTo.SDK.CompDataProvider.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompDataProvider_Release(result);
                }
                __IND39 = _tmp_mget_ret14;
            }
            GC.KeepAlive(this);
            return __IND39;
        }

        /// <summary>
        /// The factory is made once: the unlocked read covers later calls, and the retest under the
        /// write lock stops two racing first calls from each creating one.
        /// </summary>
        public static BradaTo.SDK.EnergyImportObject.EnergyImportObjectFactory Factory { get { var __factoryInstance = factoryInstance; if (null == __factoryInstance) {
            locker.EnterWriteLock(); if (null == factoryInstance)
            {
            factoryInstance = new BradaTo.SDK.EnergyImportObject.EnergyImportObjectFactory();
            }
        __factoryInstance = factoryInstance; locker.ExitWriteLock(); } return __factoryInstance; } }

        internal EnergyImportObject(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~EnergyImportObject()
        {
            if (IntPtr.Zero != instance)
            {
                // Releases the pointer once and zeroes it, so a repeat of this body skips the
                // release.
                Djinee.EnergyImportObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        private static BradaTo.SDK.EnergyImportObject.EnergyImportObjectFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class EnergyImportObjectFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.EnergyImportObject>
        {
            /// <summary>
            /// id and name are dereferenced without a null check, so a null argument throws
            /// NullReferenceException before any native call.
            /// </summary>
            public EnergyImportObject Get(Guid id, UString name)
            {
                var __IND41 = id.instance;
                var __IND42 = name.instance;
                var result = Djinee.EnergyImportObject_Factory_Get_Guid_UString(__IND41, __IND42);
                EnergyImportObject __IND43;
                if (result == IntPtr.Zero)
                {
                    __IND43 = null;
                }
                else
                {
                    bool found = false;
                    // Goes through the static Factory property rather than this instance to map
                    // the pointer; zero was already turned into null above.
                    var _tmp_mget_ret15 = BradaTo.SDK.EnergyImportObject.Factory.Get(out found, result);
                    if (found)
                    {
                        Djinee.EnergyImportObject_Release(result);
                    }
                    __IND43 = _tmp_mget_ret15;
                }
                // id and name are kept alive after the native call because only their raw pointers
                // were passed to it.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                return __IND43;
            }

            internal override EnergyImportObject CreateManaged(IntPtr native)
            {
                // CreateManaged gives the pointer to a new EnergyImportObject without another
                // lookup and expects it to be non-zero, as the assert checks.
                ILog.Assert(IntPtr.Zero != native);
                return new BradaTo.SDK.EnergyImportObject(native);
            }
        }
    }
}
