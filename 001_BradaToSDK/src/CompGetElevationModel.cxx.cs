using System;

namespace BradaTo.SDK {

    /// <summary>
    /// Represents CompGetElevationModel.
    /// </summary>
    public class CompGetElevationModel {

        /// <summary>
        /// Calls native method TryGetElevationModel.
        /// </summary>
        public ElevationModel TryGetElevationModel() {
            // A zero result means no model is available, and null is returned instead of a
            // wrapper.
            var __result0 = Djinee.CompGetElevationModel_TryGetElevationModel(this.instance);
            ElevationModel result;
            if (IntPtr.Zero == __result0) {
                result = null;
            } else {
                var callerOwns = false;
                // The factory may hand back an existing wrapper. If it reports callerOwns, the
                // extra native reference is released at once.
                result = ElevationModel.Factory.Get(out callerOwns, __result0);
                if (callerOwns) {
                    Djinee.ElevationModel_Release(__result0);
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Calls native method SetElevationModel.
        /// </summary>
        public void SetElevationModel(ElevationModel elevation) {
            // Null is accepted and sent to the native side as a zero handle.
            var elevation_native = elevation != null ? elevation.instance : IntPtr.Zero;
            Djinee.CompGetElevationModel_SetElevationModel_ElevationModel(this.instance, elevation_native);
            GC.KeepAlive(this);
            if (elevation != null) {
                GC.KeepAlive(elevation);
            }
        }

        /// <summary>
        /// If the CompGetElevationModelFactory is not yet instantiated, this property instantiates a new one.
        /// Then it returns the current instance of CompGetElevationModelFactory.
        /// </summary>
        public static CompGetElevationModelFactory Factory {
            get {
                // The factory is created once, lazily. The second null check under the write lock
                // stops two threads that raced past the first check from both creating it.
                var result = CompGetElevationModel.factoryInstance;
                if (null == result) {
                    locker.EnterWriteLock();
                    if (null == CompGetElevationModel.factoryInstance) {
                        CompGetElevationModel.factoryInstance = new CompGetElevationModelFactory();
                    }
                    result = CompGetElevationModel.factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        internal CompGetElevationModel(IntPtr native) {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }

        /// <summary>
        /// The finalizer is the only release point shown, and it zeroes the handle so it is
        /// released only once.
        /// </summary>
        ~CompGetElevationModel() {
            if (IntPtr.Zero != this.instance) {
                Djinee.CompGetElevationModel_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        private static CompGetElevationModelFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Factory for CompGetElevationModel. There exists exactly one instance 
        /// of this class, which can be accessed with CompGetElevationModel.Factory.
        /// </summary>
        public class CompGetElevationModelFactory : DjineeFactory<CompGetElevationModel> {

            internal override CompGetElevationModel CreateManaged(IntPtr native) {
                ILog.Assert(IntPtr.Zero != native);
                return new CompGetElevationModel(native);
            }
        }
    } // end class CompGetElevationModel

} // end namespace BradaTo.SDK
