using System;

namespace BradaTo.SDK {

    /// <summary>
    /// Represents EsriGridImporter.
    /// </summary>
    public class EsriGridImporter {

        /// <summary>
        /// Calls native method GetBBox2D.
        /// </summary>
        public BBox2D GetBBox2D() {
            // A zero pointer gives null, so a failed import is seen as a missing box.
            var __result0 = Djinee.EsriGridImporter_GetBBox2D(this.instance);
            var result = IntPtr.Zero != __result0 ? new BBox2D(__result0) : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method TryReadPoints.
        /// </summary>
        public bool TryReadPoints(out PointD3Array aimPoints) {
            // A new array is created before the call, so the out argument is always set, even when
            // reading fails.
            aimPoints = PointD3Array.Factory.Get();
            var aimPoints_native = aimPoints.instance;
            // The handle is passed by ref; any replacement made by the native side stays in the
            // local and does not reach the wrapper.
            var result = Djinee.EsriGridImporter_TryReadPoints_PointD3Array(this.instance, ref aimPoints_native);
            GC.KeepAlive(this);
            GC.KeepAlive(aimPoints);
            return result;
        }

        /// <summary>
        /// If the EsriGridImporterFactory is not yet instantiated, this property instantiates a new one.
        /// Then it returns the current instance of EsriGridImporterFactory.
        /// </summary>
        public static EsriGridImporterFactory Factory {
            get {
                // Lazy, double-checked creation of the single factory under a write lock.
                var result = EsriGridImporter.factoryInstance;
                if (null == result) {
                    locker.EnterWriteLock();
                    if (null == EsriGridImporter.factoryInstance) {
                        EsriGridImporter.factoryInstance = new EsriGridImporterFactory();
                    }
                    result = EsriGridImporter.factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal EsriGridImporter(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        ~EsriGridImporter() {
            if (IntPtr.Zero != this.instance) {
                Djinee.EsriGridImporter_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        private static EsriGridImporterFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Factory for EsriGridImporter. There exists exactly one instance 
        /// of this class, which can be accessed with EsriGridImporter.Factory.
        /// </summary>
        public class EsriGridImporterFactory : DjineeFactory<EsriGridImporter> {

            /// <summary>
            /// Calls native method EsriGridImporter_Factory_TryLoad_Location.
            /// </summary>
            public EsriGridImporter TryLoad(Location file) {
                // The file must not be null. A failed load gives null rather than an exception.
                var file_native = file.instance;
                var __result0 = Djinee.EsriGridImporter_Factory_TryLoad_Location(file_native);
                EsriGridImporter result;
                if (IntPtr.Zero == __result0) {
                    result = null;
                } else {
                    var callerOwns = false;
                    // Native results go through the shared factory, which settles whether the
                    // surplus reference is released.
                    result = EsriGridImporter.Factory.Get(out callerOwns, __result0);
                    if (callerOwns) {
                        Djinee.EsriGridImporter_Release(__result0);
                    }
                }
                GC.KeepAlive(file);
                return result;
            }

            internal override EsriGridImporter CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new EsriGridImporter(native);
            }

        }

    } // end class EsriGridImporter

} // end namespace BradaTo.SDK
