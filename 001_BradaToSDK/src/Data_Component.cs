/*
 * Wraps native data-component handles in managed objects, each holding one IntPtr in instance that
 * every Djinee call receives. The nested factory looks a component up by a UString name through a
 * native call and routes any non-zero handle through the shared Factory.Get. It releases the
 * handle straight away when Get sets found. The IsType and AsType pairs ask the native side
 * whether the object is of a related kind and convert it, wrapping the result through that kind's
 * own factory. The finalizer releases the handle, so each method calls GC.KeepAlive after its
 * native call to keep the wrapper alive until the call is done.
 */
using System;

namespace BradaTo.SDK {
    public class Data_Component {

        public class Data_ComponentFactory : DjineeFactory<Data_Component> {
            /// <summary>
            /// Passes the raw handle of name to the native lookup. A zero result gives null, and
            /// any other handle is turned into a wrapper by Factory.Get.
            /// </summary>
            public Data_Component GetComponent ( UString name ) {
                // name must not be null, because reading name.instance on null throws
                // NullReferenceException before the native side is reached.
                IntPtr nativename = name.instance;
                IntPtr nativeRet = Djinee.Data_Component_Factory_GetComponent_UString( nativename  );
                Data_Component managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_Component.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        // The release happens only when found is true. When found is false, the
                        // handle stays with the wrapper that Get returned, and that wrapper's
                        // finalizer releases it later.
                        Djinee.Data_Component_Release( nativeRet );
                    }
                }
                // Keeps the UString reachable until the native call has returned, so the garbage
                // collector cannot collect it, and run any finalizer, while its raw handle is
                // still in use.
                GC.KeepAlive(name);
                return managedRet;
            }
            /// <summary>
            /// Same steps as GetComponent with a different native entry point. The result is still
            /// wrapped as a plain Data_Component, so AsType_Data_Component_ComponentArrangement is
            /// needed to reach the arrangement wrapper.
            /// </summary>
            public Data_Component GetComponentArrangment ( UString name ) {
                IntPtr nativename = name.instance;
                IntPtr nativeRet = Djinee.Data_Component_Factory_GetComponentArrangment_UString( nativename  );
                Data_Component managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_Component.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        Djinee.Data_Component_Release( nativeRet );
                    }
                }
                GC.KeepAlive(name);
                return managedRet;
            }
            /// <summary>
            /// Same steps again. The result is a Data_Component, and AsType_Data_Component_Source
            /// converts it to the source wrapper.
            /// </summary>
            public Data_Component GetSource ( UString name ) {
                IntPtr nativename = name.instance;
                IntPtr nativeRet = Djinee.Data_Component_Factory_GetSource_UString( nativename  );
                Data_Component managedRet = null;
                if ( IntPtr.Zero != nativeRet ) {
                    bool found = false;
                    managedRet = Data_Component.Factory.Get( out found, nativeRet );
                    if ( found ) {
                        Djinee.Data_Component_Release( nativeRet );
                    }
                }
                GC.KeepAlive(name);
                return managedRet;
            }
            /// <summary>
            /// Override used by the DjineeFactory base to build a wrapper for a handle. The new
            /// wrapper takes over the handle and releases it in its finalizer.
            /// </summary>
            internal override Data_Component CreateManaged ( IntPtr native ) {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Component(native);
            }
        }

        /// <summary>
        /// The answer comes entirely from the native side. The KeepAlive after it stops this
        /// wrapper being finalized, and its handle released, during the call.
        /// </summary>
        public bool IsType_Data_Component () {
            bool ret = Djinee.Data_Component_IsType_Data_Component( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Converts through the native side and returns null on a zero handle. Here the class's own
        /// Factory does the wrapping.
        /// </summary>
        public Data_Component AsType_Data_Component () {
            IntPtr nativeRet = Djinee.Data_Component_AsType_Data_Component( instance );
            Data_Component managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_Component_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        public bool IsType_Data_Component_Component () {
            bool ret = Djinee.Data_Component_IsType_Data_Component_Component( instance );
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Each AsType pairs the target kind's Factory with that same kind's Release function. Here
        /// that means Data_Component_Component.Factory with Data_Component_Component_Release;
        /// mixing kinds would pass the handle to the wrong native release.
        /// </summary>
        public Data_Component_Component AsType_Data_Component_Component () {
            IntPtr nativeRet = Djinee.Data_Component_AsType_Data_Component_Component( instance );
            Data_Component_Component managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Data_Component_Component.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_Component_Component_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        public bool IsType_Data_Component_ComponentArrangement () {
            bool ret = Djinee.Data_Component_IsType_Data_Component_ComponentArrangement( instance );
            GC.KeepAlive(this);
            return ret;
        }

        public Data_Component_ComponentArrangement AsType_Data_Component_ComponentArrangement () {
            IntPtr nativeRet = Djinee.Data_Component_AsType_Data_Component_ComponentArrangement( instance );
            Data_Component_ComponentArrangement managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Data_Component_ComponentArrangement.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_Component_ComponentArrangement_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        public bool IsType_Data_Component_Source () {
            bool ret = Djinee.Data_Component_IsType_Data_Component_Source( instance );
            GC.KeepAlive(this);
            return ret;
        }

        public Data_Component_Source AsType_Data_Component_Source () {
            IntPtr nativeRet = Djinee.Data_Component_AsType_Data_Component_Source( instance );
            Data_Component_Source managedRet = null;
            if ( IntPtr.Zero != nativeRet ) {
                bool found = false;
                managedRet = Data_Component_Source.Factory.Get( out found, nativeRet );
                if ( found ) {
                    Djinee.Data_Component_Source_Release( nativeRet );
                }
            }
            GC.KeepAlive(this);
            return managedRet;
        }

        public UString GetName () {
            IntPtr nativeRet = Djinee.Data_Component_GetName( instance );
            // Each call wraps the returned handle in a new UString without going through any
            // factory, so two calls give two distinct UString objects. A zero handle gives null.
            UString managedRet = IntPtr.Zero != nativeRet ? new UString( nativeRet ) : null;
            GC.KeepAlive(this);
            return managedRet;
        }

        /// <summary>
        /// Lazily creates the one factory for this class. The first read takes no lock, and only a
        /// null result takes the write lock and checks again. This way two threads racing here
        /// still share a single instance.
        /// </summary>
        public static Data_ComponentFactory Factory {
            get {
                Data_ComponentFactory inst = factoryInstance;
                if ( null == inst) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new Data_ComponentFactory();
                    }
                    // Reread under the lock so that a thread that lost the race returns the
                    // factory another thread stored.
                    inst = factoryInstance;
                    locker.ExitWriteLock();
                }
                return inst;
            }
        }
        /// <summary>
        /// Native handle owned by this wrapper. The constructor sets it to a non-zero value and the
        /// finalizer resets it to zero; it is internal so other classes in the assembly can pass it
        /// to Djinee.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        /// <summary>
        /// Asserts the handle is non-zero and stores it; from here on the wrapper is responsible
        /// for releasing it.
        /// </summary>
        internal Data_Component ( IntPtr native ) {
            ILog.Assert( IntPtr.Zero != native );
            instance = native;
        }
        ~Data_Component () {
            // The zero check skips the release for a handle that was never set or has already been
            // released, and the reset keeps a second run from releasing it again.
            if ( IntPtr.Zero != instance ) {
                Djinee.Data_Component_Release(instance);
                instance = IntPtr.Zero;
            }
        }
        /// <summary>
        /// Shared by every instance of the class; locker guards only the creation of this field.
        /// </summary>
        private static Data_ComponentFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
