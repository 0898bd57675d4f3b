/*
 * Wraps a native metadata importer created from a stream and exposes its name, Guid and object
 * type. Each read forwards the stored instance pointer to Djinee and is followed by GC.KeepAlive,
 * so the finalizer cannot release the handle mid-call. TryLoad resolves the returned pointer
 * through the shared factory, which reuses a live wrapper for the same pointer and then releases
 * the surplus native reference.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK
{
    public class TclMetadataImporter
    {
        public UString GetName()
        {
            var res	= Djinee.TclMetadataImporter_GetName(instance);
            // Name and Guid come back as fresh wrappers around the returned pointer, or as null
            // for IntPtr.Zero.
            UString result    = (IntPtr.Zero != res) ? new UString (res) : null; 
            GC.KeepAlive(this);
            return result;
        }

        public Guid GetGuid()
        {
            var res	= Djinee.TclMetadataImporter_GetGuid(instance);
            Guid result    = (IntPtr.Zero != res) ? new Guid (res) : null; 
            GC.KeepAlive(this);
            return result;
        }

        public Bridge_PredefinedObject GetObjectType()
        {
            var res	= Djinee.TclMetadataImporter_GetObjectType(instance);
            // The native int is cast straight to the enum without checking that it names a defined
            // member.
            Bridge_PredefinedObject result    = (Bridge_PredefinedObject) res; 
            GC.KeepAlive(this);
            return result;
        }

        public static TclMetadataImporterFactory Factory
        {
            get {
                //Fastpath
                var fi = factoryInstance;
                if (null == fi) {
                    locker.EnterWriteLock();
                    if (null == factoryInstance) {
                        factoryInstance = new TclMetadataImporterFactory();
                    }
                    fi = factoryInstance;
                    locker.ExitWriteLock();
                }
                return fi;
            }
        }
        private static TclMetadataImporterFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class TclMetadataImporterFactory : DjineeFactory<TclMetadataImporter>
        {
            public TclMetadataImporter TryLoad(Stream tclStream)
            {
                // A null stream becomes IntPtr.Zero; if the load returns IntPtr.Zero, the result
                // is null.
                var tclStream_ = (null != tclStream) ? tclStream.instance : IntPtr.Zero;
                var id = Djinee.TclMetadataImporter_Factory_TryLoad_Stream(tclStream_);
                TclMetadataImporter result;
                if (IntPtr.Zero == id) {
                    result = null;
                } else {
                    bool found = false; // remove duplicate and release
                    // found is true when a live wrapper for id is already registered, in which
                    // case the caller gets that same object.
                    result = TclMetadataImporter.Factory.Get(out found, id);
                    if (found)
                        Djinee.TclMetadataImporter_Release(id);
                }
                if (null != tclStream)
                    GC.KeepAlive(tclStream);
                return result;
            }



            override internal TclMetadataImporter CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new TclMetadataImporter(native);
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal TclMetadataImporter(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the native handle once and zeroes instance to prevent a repeat.
        /// </summary>
        ~TclMetadataImporter()
        {
            if (IntPtr.Zero != instance) {
                Djinee.TclMetadataImporter_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
