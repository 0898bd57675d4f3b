/*
 * Wraps a native structure exporter that is created for a directory Location. Its ExportStructure
 * call forwards to the native side. The nested factory, created lazily under a write lock, builds
 * the native object from the directory and resolves the returned pointer through its own lookup.
 * It releases the returned reference when that lookup reports found, and maps a zero pointer to
 * null. The finalizer releases the held pointer once and zeroes it.
 */
using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// a PortBIMStructure.
    /// </summary>
    public class PortBIMStructure
    {

        public void ExportStructure() 
        {
            unsafe 
            {
                // GC.KeepAlive after the call keeps the finalizer from releasing the pointer while
                // the export is still running.
                Djinee.PortBIMStructure_ExportStructure(this.instance);
                GC.KeepAlive(this);
            }
        }

        internal IntPtr instance;
        internal PortBIMStructure(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~PortBIMStructure ()
        {
                if (IntPtr.Zero != instance){
                    Djinee.PortBIMStructure_Release(instance);
                    instance = IntPtr.Zero;
                }
        }

        private static PortBIMStructure.PortBIMStructureFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public static PortBIMStructureFactory Factory 
        {
            get 
            {
                var result = factoryInstance;
                // An unlocked read comes first, then a second null check under the write lock, so
                // concurrent first callers share one factory.
                if (result == null) 
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                        factoryInstance = new PortBIMStructureFactory();

                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        public class PortBIMStructureFactory: DjineeFactory<PortBIMStructure>
        {

            public PortBIMStructure Get(Location directory) 
            {
                unsafe
                {
                    // directory is dereferenced without a null check. It is kept alive until both
                    // the native construction and the lookup complete.
                    IntPtr cpp_directory = directory.instance;
                    IntPtr cpp_nret_fn = Djinee.PortBIMStructure_Factory_Get_Location(cpp_directory);
                    PortBIMStructure cs_nret_fn;
                    if (IntPtr.Zero == cpp_nret_fn)
                    {
                        cs_nret_fn = null;
                    }
                    else
                    {
                        bool found;
                        // Looks up through the shared PortBIMStructure.Factory, not through this,
                        // so a pointer already tracked there is reused and its extra reference
                        // released.
                        cs_nret_fn = PortBIMStructure.Factory.Get(out found, cpp_nret_fn);
                        if (found)
                            Djinee.PortBIMStructure_Release(cpp_nret_fn);
                    }

                    GC.KeepAlive(directory);
                    return cs_nret_fn;
                }
            }

            internal override PortBIMStructure CreateManaged(IntPtr native)
            {
                // Builds a new wrapper for an untracked pointer, asserting that it is non-zero.
                ILog.Assert(IntPtr.Zero != native);
                return new PortBIMStructure(native);
            }
        }
    }
}
