/*
 * Wraps a native approximator object, held as an IntPtr handle, and passes each call on to a
 * matching Djinee native entry point. Callers get wrappers through the nested factory, whose Get
 * turns a native handle into a managed object using the shared DjineeFactory base. The finalizer
 * releases the handle when the wrapper is collected. Each instance method reads instance, calls
 * native code and then calls GC.KeepAlive, so the finalizer cannot release the handle while the
 * native call still uses it.
 */
namespace BradaTo.SDK
{
    using System;
    using System.Threading;


    public class AlignmentApproximator
    {
        /// <summary>
        /// Created lazily by the Factory getter and null until Factory is first read; locker is
        /// taken only while this field is being set.
        /// </summary>
        private static AlignmentApproximatorFactory factoryInstance = null;

        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();


        public class AlignmentApproximatorFactory : DjineeFactory<AlignmentApproximator>
        {
            public AlignmentApproximator Get(Guid id)
            {
                // id is dereferenced without a null check, so a null id throws
                // NullReferenceException before any native call.
                var native_id = id.instance;
                var native = Djinee.AlignmentApproximator_Factory_Get_Guid(native_id);
                // A zero handle means native code found no object for the id, and the method
                // returns null. Otherwise the shared factory maps the handle to a wrapper, and
                // when it sets release, the handle just obtained is released here instead of being
                // kept.
                bool release = false; var r = (IntPtr.Zero == native) ? null : Factory.Get(out release, native); if (release) Djinee.AlignmentApproximator_Release(native);
                // Keeps id reachable until the native lookup has finished with its handle.
                GC.KeepAlive(id);
                return r;
            }

            /// <summary>
            /// Builds the wrapper for a non-zero handle on behalf of the DjineeFactory base; a zero
            /// handle trips the assertion.
            /// </summary>
            internal override AlignmentApproximator CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new AlignmentApproximator(native);
            }
        }


        public static AlignmentApproximatorFactory Factory
        {
            get
            {
                var ret = factoryInstance;
                // Double-checked creation: the unlocked read handles the usual case where the
                // factory already exists. If two threads both see null, the second check under the
                // write lock lets only the first one create the factory, and both return that same
                // instance.
                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new AlignmentApproximatorFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }
                return ret;
            }
        }


        /// <summary>
        /// Native handle owned by this wrapper; the finalizer resets it to zero after releasing it.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;


        internal AlignmentApproximator(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }


        ~AlignmentApproximator()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.AlignmentApproximator_Release(instance);
                instance = IntPtr.Zero;
            }
        }


        public CombinedAlignment TryApproximate(IAlignment alignment, double startStation, double endStation)
        {
            // A null alignment reaches native code as a zero handle; a zero result handle makes
            // the method return null instead of a CombinedAlignment.
            var native_alignment = alignment?.instance ?? IntPtr.Zero;
            var native = Djinee.AlignmentApproximator_TryApproximate_IAlignment_Float64_Float64(instance, native_alignment, startStation, endStation);
            bool release = false; var r = (IntPtr.Zero == native) ? null : CombinedAlignment.Factory.Get(out release, native); if (release) Djinee.CombinedAlignment_Release(native);
            GC.KeepAlive(this);
            GC.KeepAlive(alignment);
            return r;
        }


        public ObjectID GetObjectID()
        {
            var native = Djinee.AlignmentApproximator_GetObjectID(instance);
            // Unlike the factory-based getters, this wraps the handle directly, so each call
            // yields a new ObjectID object, or null for a zero handle.
            var r = (IntPtr.Zero != native) ? new ObjectID(native) : null;
            GC.KeepAlive(this);
            return r;
        }


        public Guid GetGuid()
        {
            var native = Djinee.AlignmentApproximator_GetGuid(instance);
            var r = (IntPtr.Zero != native) ? new Guid(native) : null;
            GC.KeepAlive(this);
            return r;
        }


        public bool IsType_CompProperties()
        {
            var r = Djinee.AlignmentApproximator_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return r;
        }


        /// <summary>
        /// Returns null when the native cast yields a zero handle, so IsType_CompProperties can be
        /// checked first.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            var native = Djinee.AlignmentApproximator_AsType_CompProperties(instance);
            bool release = false; var r = (IntPtr.Zero == native) ? null : CompProperties.Factory.Get(out release, native); if (release) Djinee.CompProperties_Release(native);
            GC.KeepAlive(this);
            return r;
        }


        public bool IsType_DomainObject()
        {
            var r = Djinee.AlignmentApproximator_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return r;
        }


        public DomainObject AsType_DomainObject()
        {
            var native = Djinee.AlignmentApproximator_AsType_DomainObject(instance);
            bool release = false; var r = (IntPtr.Zero == native) ? null : DomainObject.Factory.Get(out release, native); if (release) Djinee.DomainObject_Release(native);
            GC.KeepAlive(this);
            return r;
        }


    }
}
