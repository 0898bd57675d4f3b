/*
 * Wraps a native object that raises property-changed notifications and can be viewed as other
 * component or domain types. OnPropertyChanged maps each delegate to a native handler through
 * PropertyChangedMap. Nine IsType_/AsType_ pairs cover CompProperties, DomainObject,
 * CompPropertyChanged, Building, CompBIM, Conductor, CompExport, Hedge and Forest. IsType_ returns
 * the native answer, while AsType_ returns a wrapper from the target type's factory, or null when
 * the native call gives a zero pointer. Each call ends with GC.KeepAlive so the finalizer cannot
 * release instance while native code runs.
 */
using System;

namespace BradaTo.SDK
{
    public class CompPropertyChanged
    {
        /// <summary>
        /// Internal constructor, called by the nested factory below; the assert rejects a zero
        /// pointer.
        /// </summary>
        internal CompPropertyChanged(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the native handle once and zeroes it, so a second pass does nothing.
        /// </summary>
        ~CompPropertyChanged()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.CompPropertyChanged_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        internal IntPtr instance = IntPtr.Zero;

        public event PropertyChangedCallback OnPropertyChanged
        {
            add
            {
                // A native handler is made for the delegate and appended to the native event, and
                // then the local handle reference is released.
                IntPtr handle = PropertyChangedMap.Create(value);
                Djinee.CompPropertyChanged_OnPropertyChanged_Append_DjineePropertyChangedHandler(instance, handle);
                Djinee.PropertyChangedHandler_Release(handle);
            }
            remove
            {
                // A zero handle means PropertyChangedMap gave nothing for this delegate, and the
                // native removal is skipped.
                IntPtr handle = PropertyChangedMap.TryGetHandler(value);
                if (IntPtr.Zero != handle)
                {
                     Djinee.CompPropertyChanged_OnPropertyChanged_Remove_DjineePropertyChangedHandler(instance, handle);
                }
            }
        }
        /// <summary>
        /// Is CompProperties type?
        /// </summary>
        public bool IsType_CompProperties()
        {
            // The IsType_ methods return the native boolean and create no managed wrapper.
            bool ret = Djinee.CompPropertyChanged_IsType_CompProperties(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to CompProperties type.
        /// </summary>
        public CompProperties AsType_CompProperties()
        {
            IntPtr native = Djinee.CompPropertyChanged_AsType_CompProperties(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = CompProperties.Factory.Get(out isManagedInstance, native);
            // When CompProperties.Factory sets isManagedInstance, the pointer from the conversion
            // is released here before the wrapper is returned.
            if (isManagedInstance)
                Djinee.CompProperties_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is DomainObject type?
        /// </summary>
        public bool IsType_DomainObject()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_DomainObject(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to DomainObject type.
        /// </summary>
        public DomainObject AsType_DomainObject()
        {
            // Same steps as AsType_CompProperties, using DomainObject.Factory and
            // DomainObject_Release.
            IntPtr native = Djinee.CompPropertyChanged_AsType_DomainObject(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = DomainObject.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.DomainObject_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is CompPropertyChanged type?
        /// </summary>
        public bool IsType_CompPropertyChanged()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_CompPropertyChanged(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to CompPropertyChanged type.
        /// </summary>
        public CompPropertyChanged AsType_CompPropertyChanged()
        {
            // Converting to its own type goes through this class's Factory, and the result is a
            // CompPropertyChanged wrapper that may or may not be this same object.
            IntPtr native = Djinee.CompPropertyChanged_AsType_CompPropertyChanged(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.CompPropertyChanged_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is Building type?
        /// </summary>
        public bool IsType_Building()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_Building(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to Building type.
        /// </summary>
        public Building AsType_Building()
        {
            // A zero pointer from the native conversion yields null; otherwise Building.Factory
            // supplies the wrapper, and Building_Release drops the extra pointer when
            // isManagedInstance is set.
            IntPtr native = Djinee.CompPropertyChanged_AsType_Building(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = Building.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.Building_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is CompBIM type?
        /// </summary>
        public bool IsType_CompBIM()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_CompBIM(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to CompBIM type.
        /// </summary>
        public CompBIM AsType_CompBIM()
        {
            // Same pattern for CompBIM: null on a zero pointer, and a wrapper from CompBIM.Factory
            // otherwise.
            IntPtr native = Djinee.CompPropertyChanged_AsType_CompBIM(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = CompBIM.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.CompBIM_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is Conductor type?
        /// </summary>
        public bool IsType_Conductor()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_Conductor(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to Conductor type.
        /// </summary>
        public Conductor AsType_Conductor()
        {
            // The release call matches the target type, here Conductor_Release, as it does in each
            // AsType_ method.
            IntPtr native = Djinee.CompPropertyChanged_AsType_Conductor(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = Conductor.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.Conductor_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is CompExport type?
        /// </summary>
        public bool IsType_CompExport()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_CompExport(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to CompExport type.
        /// </summary>
        public CompExport AsType_CompExport()
        {
            // Same pattern for CompExport, using CompExport.Factory and CompExport_Release.
            IntPtr native = Djinee.CompPropertyChanged_AsType_CompExport(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = CompExport.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.CompExport_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is Hedge type?
        /// </summary>
        public bool IsType_Hedge()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_Hedge(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to Hedge type.
        /// </summary>
        public Hedge AsType_Hedge()
        {
            // Same pattern for Hedge, using Hedge.Factory and Hedge_Release.
            IntPtr native = Djinee.CompPropertyChanged_AsType_Hedge(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = Hedge.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.Hedge_Release(native);

            GC.KeepAlive(this);
            return comp;
        }
        /// <summary>
        /// Is Forest type?
        /// </summary>
        public bool IsType_Forest()
        {
            bool ret = Djinee.CompPropertyChanged_IsType_Forest(instance);
            GC.KeepAlive(this);
            return ret;
        }
        /// <summary>
        /// Converts to Forest type.
        /// </summary>
        public Forest AsType_Forest()
        {
            // This is the last pair; adding a type means a new IsType_/AsType_ pair with that
            // type's Djinee calls, factory and release function.
            IntPtr native = Djinee.CompPropertyChanged_AsType_Forest(instance);
            if (IntPtr.Zero == native)
                return null;
            bool isManagedInstance = false;
            var comp = Forest.Factory.Get(out isManagedInstance, native);
            if (isManagedInstance)
                Djinee.Forest_Release(native);

            GC.KeepAlive(this);
            return comp;
        }

        public static CompPropertyChangedFactory Factory
        {
            get
            {
                // Double-checked creation: the unlocked read returns an existing factory, and the
                // recheck under the write lock makes two racing first calls share a single
                // CompPropertyChangedFactory.
                var factory = factoryInstance;
                if (null == factory)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                        factoryInstance = new CompPropertyChangedFactory();
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        static CompPropertyChangedFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class CompPropertyChangedFactory : DjineeFactory<CompPropertyChanged>
        {
            /// <summary>
            /// Builds a new CompPropertyChanged around a native pointer, asserting that the pointer
            /// is non-zero.
            /// </summary>
            internal override CompPropertyChanged CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new CompPropertyChanged(native);
            }
        }
    }
}
