/*
 * Wraps a native isolator definition that exposes its geometry, identity and component-type tests
 * through Djinee calls on the held handle. Geometry, ObjectID and Guid are built straight from
 * returned handles, while converted types go through their singleton factories and their
 * mustRelease flag. New definitions come from the nested factory by id and name, and the finalizer
 * releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK {

    public class IsolatorDefinition
    {
        /// <summary>
        /// A zero handle gives null, and any other handle is wrapped directly with no mustRelease
        /// step.
        /// </summary>
        public Geometry3D GetGeometry()
        {
            nint returnNative = Djinee.IsolatorDefinition_GetGeometry(instance);

            var returnValue = nint.Zero != returnNative ? new Geometry3D(returnNative) : null;
            // Holds this until native code has finished with instance, so the finalizer cannot
            // release it first.
            GC.KeepAlive(this);
            return returnValue;
        }
        public ObjectID GetObjectID()
        {
            nint returnNative = Djinee.IsolatorDefinition_GetObjectID(instance);

            var returnValue = nint.Zero != returnNative ? new ObjectID(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        public Guid GetGuid()
        {
            nint returnNative = Djinee.IsolatorDefinition_GetGuid(instance);

            var returnValue = nint.Zero != returnNative ? new Guid(returnNative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }
        /// <summary>
        /// The bool test and the matching AsType_ conversion are separate native calls, and the
        /// conversion returns null on a zero handle.
        /// </summary>
        public bool IsType_CompProperties()
        {
            bool returnNative = Djinee.IsolatorDefinition_IsType_CompProperties(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public CompProperties AsType_CompProperties()
        {
            nint returnNative = Djinee.IsolatorDefinition_AsType_CompProperties(instance);

            CompProperties returnValue = null;
            if (nint.Zero != returnNative)
            {
                // When mustRelease is set, the handle from the conversion call is released here
                // before the wrapper is returned.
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
            bool returnNative = Djinee.IsolatorDefinition_IsType_DomainObject(instance);

            var returnValue = returnNative;
            GC.KeepAlive(this);
            return returnValue;
        }
        public DomainObject AsType_DomainObject()
        {
            nint returnNative = Djinee.IsolatorDefinition_AsType_DomainObject(instance);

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
        /// Creates the factory once. The fenced CompareExchange read is the fast path, and the
        /// write lock with a second null check makes racing first callers share one instance.
        /// </summary>
        public static IsolatorDefinitionFactory Factory
        {
            get
            {
                var result = Interlocked.CompareExchange(ref factoryInstance, null, null);
                if (result is null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance is null)
                    {
                        factoryInstance = new IsolatorDefinitionFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        private static IsolatorDefinitionFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class IsolatorDefinitionFactory : DjineeFactory<IsolatorDefinition>
        {
            /// <summary>
            /// Both id and name are read without a null check, so each must be non-null. A zero
            /// result from native code returns null.
            /// </summary>
            public IsolatorDefinition Get(Guid id, UString name)
            {
                nint idNative = id.instance;
                nint nameNative = name.instance;
                nint returnNative = Djinee.IsolatorDefinition_Factory_Get_Guid_UString(idNative, nameNative);

                IsolatorDefinition returnValue = null;
                if (nint.Zero != returnNative)
                {
                    returnValue = IsolatorDefinition.Factory.Get(out bool mustRelease, returnNative);
                    if (mustRelease)
                    {
                        Djinee.IsolatorDefinition_Release(returnNative);
                    }
                }
                // Both arguments stay alive until after the native call, because only their
                // handles were passed.
                GC.KeepAlive(id);
                GC.KeepAlive(name);
                return returnValue;
            }
            /// <summary>
            /// Used by the base factory to wrap a handle. It requires a non-zero handle and always
            /// builds a new IsolatorDefinition.
            /// </summary>
            internal override IsolatorDefinition CreateManaged(nint native)
            {
                ILog.Assert(nint.Zero != native);
                return new IsolatorDefinition(native);
            }
        }

        /// <summary>
        /// The native handle owned by this wrapper, set once by the constructor.
        /// </summary>
        internal nint instance = nint.Zero;

        internal IsolatorDefinition(nint native)
        {
            ILog.Assert(nint.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the handle only if it is still non-zero, then clears it to mark the wrapper as
        /// released.
        /// </summary>
        ~IsolatorDefinition()
        {
            if (nint.Zero != instance) {
                Djinee.IsolatorDefinition_Release(instance);
                instance = nint.Zero;
            }
        }
    }
}
