/*
 * Wraps a native conductor anchor, which links to an isolator, a pole, a suspension point and a
 * conductor through TryGet accessors that each return null when native code gives back a zero
 * handle. Calls follow the same pattern used across these wrappers. The held handle goes to a
 * Djinee function, a non-zero result is wrapped through the target type's singleton factory, and a
 * handle is released at once when that factory reports mustRelease. GC.KeepAlive holds the wrapper
 * and its arguments until each native call has returned. New anchors come from the nested
 * factory's Get, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {

    public class ConductorAnchor
    {
        /// <summary>
        /// Callers must handle null from each TryGet method, because no related object is created
        /// when native code returns zero.
        /// </summary>
        public Isolator TryGetIsolator()
        {
            nint returnNative = Djinee.ConductorAnchor_TryGetIsolator(instance);

            Isolator returnValue = null;
            if (nint.Zero != returnNative)
            {
                // If the factory sets mustRelease, the handle returned by the call is released
                // here before the wrapper is returned.
                returnValue = Isolator.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.Isolator_Release(returnNative);
                }
            }
            // Holds this until the call is over, so the finalizer cannot release instance while
            // native code uses it.
            GC.KeepAlive(this);
            return returnValue;
        }
        public Pole TryGetPole()
        {
            nint returnNative = Djinee.ConductorAnchor_TryGetPole(instance);

            Pole returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = Pole.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.Pole_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public SuspensionPoint TryGetSuspensionPoint()
        {
            nint returnNative = Djinee.ConductorAnchor_TryGetSuspensionPoint(instance);

            SuspensionPoint returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = SuspensionPoint.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.SuspensionPoint_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        /// <summary>
        /// Goes through Conductor.Factory, just as Conductor.GetAnchorAt goes through
        /// ConductorAnchor.Factory, so each class can reach the other.
        /// </summary>
        public Conductor TryGetConductor()
        {
            nint returnNative = Djinee.ConductorAnchor_TryGetConductor(instance);

            Conductor returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = Conductor.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.Conductor_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public ObjectID GetObjectID()
        {
            nint returnNative = Djinee.ConductorAnchor_GetObjectID(instance);

            // Built directly from the handle with no factory or mustRelease step, and a zero
            // handle gives null.
            var returnValue = nint.Zero != returnNative ? new ObjectID(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public Guid GetGuid()
        {
            nint returnNative = Djinee.ConductorAnchor_GetGuid(instance);

            var returnValue = nint.Zero != returnNative ? new Guid(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsType_CompProperties()
        {
            bool returnNative = Djinee.ConductorAnchor_IsType_CompProperties(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        /// <summary>
        /// Returns null when native code gives back a zero handle, and IsType_CompProperties
        /// answers the same question as a bool through a separate call.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            nint returnNative = Djinee.ConductorAnchor_AsType_CompProperties(instance);

            CompProperties returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = CompProperties.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.CompProperties_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsType_DomainObject()
        {
            bool returnNative = Djinee.ConductorAnchor_IsType_DomainObject(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public DomainObject AsType_DomainObject()
        {
            nint returnNative = Djinee.ConductorAnchor_AsType_DomainObject(instance);

            DomainObject returnValue = null;
            if (nint.Zero != returnNative)
            {
                returnValue = DomainObject.Factory.Get(out bool mustRelease, returnNative);
                if (mustRelease)
                {
                    Djinee.DomainObject_Release(returnNative);
                }
            }
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Uses double-checked creation. The CompareExchange read leaves the field unchanged, and a
        /// caller that sees null takes the write lock and checks again, so only one factory is ever
        /// stored.
        /// </summary>
        public static ConductorAnchorFactory Factory
        {
            get
            {
                var result = Interlocked.CompareExchange(ref factoryInstance, null, null);
                if (result is null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance is null)
                    {
                        factoryInstance = new ConductorAnchorFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        private static ConductorAnchorFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class ConductorAnchorFactory : DjineeFactory<ConductorAnchor>
        {
            /// <summary>
            /// name is read without a null check and must be non-null. sp and iso may be null and
            /// are then sent as zero handles, and tragIso is passed through as a plain bool.
            /// </summary>
            public ConductorAnchor Get(UString name, SuspensionPoint sp, bool tragIso, Isolator iso)
            {
                nint nameNative = name.instance;
                nint spNative = sp != null ? sp.instance : nint.Zero;
                nint isoNative = iso != null ? iso.instance : nint.Zero;
                nint returnNative = Djinee.ConductorAnchor_Factory_Get_UString_SuspensionPoint_bool_Isolator(nameNative, spNative, tragIso, isoNative);

                ConductorAnchor returnValue = null;
                if (nint.Zero != returnNative)
                {
                    // The new handle is wrapped through the singleton factory, which may ask for
                    // it to be released right away.
                    returnValue = ConductorAnchor.Factory.Get(out bool mustRelease, returnNative);
                    if (mustRelease)
                    {
                        Djinee.ConductorAnchor_Release(returnNative);
                    }
                }
                // All three reference arguments are held until after the call, because native code
                // received only their raw handles.
                GC.KeepAlive(name);
                GC.KeepAlive(sp);
                GC.KeepAlive(iso);
                return returnValue;
            }
            /// <summary>
            /// Used by the base factory to build a ConductorAnchor around a handle. A non-zero
            /// handle is required, and a new object is always made.
            /// </summary>
            internal override ConductorAnchor CreateManaged(nint native)
            {
                ILog.Assert(nint.Zero != native);
                return new ConductorAnchor(native);
            }
        }

        /// <summary>
        /// The native handle this wrapper holds, which is zero only after the finalizer has
        /// released it.
        /// </summary>
        internal nint instance = nint.Zero;

        internal ConductorAnchor(nint native)
        {
            ILog.Assert(nint.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the handle once and then sets the field to zero, which marks the wrapper as
        /// released.
        /// </summary>
        ~ConductorAnchor()
        {
            if (nint.Zero != instance) {
                Djinee.ConductorAnchor_Release(instance);
                instance = nint.Zero;
            }
        }
    }
}
