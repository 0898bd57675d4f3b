/*
 * Wraps a native catenary pylon handle so managed code can read its identifiers and view it as a
 * component-properties object or a domain object. Each method passes the stored handle to a Djinee
 * entry point and turns a zero result into null. It keeps the wrapper reachable until the native
 * call returns. The wrapper owns its handle, and the finalizer releases it once. Wrappers are made
 * through the nested factory, which the static Factory property creates on first use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace BradaTo.SDK
{
    public class CatenaryPylon
    {
        /// <summary>
        /// A zero handle from the native side yields null, not an ObjectID around an empty pointer.
        /// </summary>
        public ObjectID GetObjectID()
        {
            IntPtr native = Djinee.CatenaryPylon_GetObjectID(instance);
            ObjectID result = IntPtr.Zero != native ? new ObjectID(native) : null;
            // GC.KeepAlive stops this wrapper from being finalized, and its instance released,
            // while the native call above may still be using the handle.
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            IntPtr native = Djinee.CatenaryPylon_GetGuid(instance);
            Guid result = IntPtr.Zero != native ? new Guid(native) : null;
            GC.KeepAlive(this);
            return result;
        }

        public bool IsType_CompProperties()
        {
            bool result = Djinee.CatenaryPylon_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return result;
        }

        public CompProperties AsType_CompProperties()
        {
            IntPtr native = Djinee.CatenaryPylon_AsType_CompProperties(instance);
            CompProperties result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                // The factory returns the wrapper for this handle and reports through
                // doReleaseNativeReference whether the reference just obtained must be dropped
                // here. Otherwise the returned wrapper keeps the reference.
                result = CompProperties.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.CompProperties_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        public bool IsType_DomainObject()
        {
            bool result = Djinee.CatenaryPylon_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return result;
        }

        public DomainObject AsType_DomainObject()
        {
            IntPtr native = Djinee.CatenaryPylon_AsType_DomainObject(instance);
            DomainObject result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool doReleaseNativeReference = false;
                result = DomainObject.Factory.Get(out doReleaseNativeReference, native);
                if (doReleaseNativeReference)
                {
                    Djinee.DomainObject_Release(native);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Native handle owned by this wrapper. It is zero after the finalizer has released it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        internal CatenaryPylon(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~CatenaryPylon()
        {
            // Setting instance to zero after the release stops the handle from being released a
            // second time.
            if (IntPtr.Zero != instance)
            {
                Djinee.CatenaryPylon_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        public static CatenaryPylonFactory Factory
        {
            get
            {
                // The fast path reads the cached factory without locking. The write lock and the
                // second null check run only while the field is unset, so concurrent first callers
                // store a single factory.
                CatenaryPylonFactory a_factory = factoryInstance;
                if (a_factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new CatenaryPylonFactory();
                    }
                    a_factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return a_factory;
            }
        }

        public class CatenaryPylonFactory : DjineeFactory<CatenaryPylon>
        {
            /// <summary>
            /// The base factory calls this to wrap a handle in a new CatenaryPylon. The assert
            /// rejects a zero pointer.
            /// </summary>
            internal override CatenaryPylon CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CatenaryPylon(native);
            }
        }
        private static CatenaryPylonFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
    }
}
