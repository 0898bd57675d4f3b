/*
 * Gives managed access to a native object through a single pointer: each method calls the matching
 * Pole2 function in Djinee with that pointer and converts the result. Plain bools are returned
 * directly, identifiers are wrapped or null, and component views are mapped through their own
 * factories with a release when found is set. GC.KeepAlive(this) after every call keeps the
 * finalizer, which releases the pointer, from running while native code holds it.
 */
using System;
namespace BradaTo.SDK
{
    public class Pole2
    {
        public ObjectID GetObjectID()
        {
            var result = Djinee.Pole2_GetObjectID((this).instance);
            // A zero result gives null instead of an ObjectID around zero.
            ObjectID __IND1 = (IntPtr.Zero != result) ? new ObjectID(result) : null;
            GC.KeepAlive(this);
            return __IND1;
        }

        public Guid GetGuid()
        {
            var result = Djinee.Pole2_GetGuid((this).instance);
            Guid __IND2 = (IntPtr.Zero != result) ? new Guid(result) : null;
            GC.KeepAlive(this);
            return __IND2;
        }

        public bool CanImport()
        {
            // Each call reaches the native side. Nothing is cached in this wrapper, whose only
            // instance state is the pointer.
            var result = Djinee.Pole2_CanImport((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool IsUpToDate()
        {
            var result = Djinee.Pole2_IsUpToDate((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public bool TryUpdate()
        {
            var result = Djinee.Pole2_TryUpdate((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public void Invalidate()
        {
            // Invalidate returns nothing, yet the KeepAlive still keeps the pointer valid until
            // the native call ends.
            Djinee.Pole2_Invalidate((this).instance);
            GC.KeepAlive(this);
            return;
        }

        public bool IsType_CompProperties()
        {
            var result = Djinee.Pole2_IsType_CompProperties((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompProperties AsType_CompProperties()
        {
            var result = Djinee.Pole2_AsType_CompProperties((this).instance);
            CompProperties __IND3;
            if (IntPtr.Zero == result)
            {
                __IND3 = null;
            }
            else
            {
                bool found = false;
                // When found is true, the pointer from this call is released on the next line; on
                // the not-found path this method leaves the pointer untouched.
                var _tmp_mget_ret0 = BradaTo.SDK.CompProperties.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompProperties_Release(result);
                }
                __IND3 = _tmp_mget_ret0;
            }
            GC.KeepAlive(this);
            return __IND3;
        }

        public bool IsType_DomainObject()
        {
            var result = Djinee.Pole2_IsType_DomainObject((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public DomainObject AsType_DomainObject()
        {
            var result = Djinee.Pole2_AsType_DomainObject((this).instance);
            DomainObject __IND5;
            if (IntPtr.Zero == result)
            {
                __IND5 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret1 = BradaTo.SDK.DomainObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.DomainObject_Release(result);
                }
                __IND5 = _tmp_mget_ret1;
            }
            GC.KeepAlive(this);
            return __IND5;
        }

        public bool IsType_CompUpdatable()
        {
            var result = Djinee.Pole2_IsType_CompUpdatable((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompUpdatable AsType_CompUpdatable()
        {
            var result = Djinee.Pole2_AsType_CompUpdatable((this).instance);
            CompUpdatable __IND7;
            if (IntPtr.Zero == result)
            {
                __IND7 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret2 = BradaTo.SDK.CompUpdatable.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompUpdatable_Release(result);
                }
                __IND7 = _tmp_mget_ret2;
            }
            GC.KeepAlive(this);
            return __IND7;
        }

        public bool IsType_CompDataProviderObject()
        {
            var result = Djinee.Pole2_IsType_CompDataProviderObject((this).instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompDataProviderObject AsType_CompDataProviderObject()
        {
            // CompDataProviderObject is a different type from the CompDataProvider used by
            // EnergyImportObject; this method uses the factory and release of
            // CompDataProviderObject.
            var result = Djinee.Pole2_AsType_CompDataProviderObject((this).instance);
            CompDataProviderObject __IND9;
            if (IntPtr.Zero == result)
            {
                __IND9 = null;
            }
            else
            {
                bool found = false;
                var _tmp_mget_ret3 = BradaTo.SDK.CompDataProviderObject.Factory.Get(out found, result);
                if (found)
                {
                    Djinee.CompDataProviderObject_Release(result);
                }
                __IND9 = _tmp_mget_ret3;
            }
            GC.KeepAlive(this);
            return __IND9;
        }

        /// <summary>
        /// Lazily creates one Pole2Factory. The local copy is tested first, and only a null result
        /// takes the write lock and retests the field before creating it.
        /// </summary>
        public static BradaTo.SDK.Pole2.Pole2Factory Factory { get { var __factoryInstance = factoryInstance; if (null == __factoryInstance) {
            locker.EnterWriteLock(); if (null == factoryInstance)
            {
            factoryInstance = new BradaTo.SDK.Pole2.Pole2Factory();
            }
        __factoryInstance = factoryInstance; locker.ExitWriteLock(); } return __factoryInstance; } }

        internal Pole2(IntPtr native)
        {
            // ILog.Assert receives the non-zero check. The pointer is then stored as is, and this
            // object releases it in the finalizer.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Pole2()
        {
            // Releasing and then zeroing the pointer means a repeated run of this body finds zero
            // and skips a second release.
            if (IntPtr.Zero != instance)
            {
                Djinee.Pole2_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Internal so code in the assembly can pass it to native functions; it is zero until the
        /// constructor sets it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        private static BradaTo.SDK.Pole2.Pole2Factory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class Pole2Factory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.Pole2>
        {
            /// <summary>
            /// Wraps the pointer in a new Pole2, so that object's finalizer becomes responsible for
            /// releasing it.
            /// </summary>
            internal override BradaTo.SDK.Pole2 CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new BradaTo.SDK.Pole2(native);
            }
        }
    }
}
