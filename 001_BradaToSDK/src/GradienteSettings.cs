/*
 * Wraps a native gradient settings object held as a pointer and forwards getter and setter pairs
 * to Djinee for the valid Halbmesser bounds of troughs and peaks, the minimum tangent lengths,
 * Halbmesser rounding and an automatic vertex flag. Wrappers are created only by CreateManaged in
 * the nested factory, which the DjineeFactory base calls with a native pointer. Each call keeps
 * the wrapper alive until native code returns, and the finalizer releases the pointer once.
 */
namespace BradaTo.SDK
{
    public class GradienteSettings
    {
        /// <summary>
        /// Reads all four bounds in one call. Each ref value is copied to a local, passed by
        /// reference, and written back after the native call, so the caller's inputs are what
        /// native code sees on entry.
        /// </summary>
        public void GetValidHalbmesser(ref double aimMinThrough, ref double aimMaxThrough, ref double aimMinPeak, ref double aimMaxPeak)
        {
            System.Double __aimMinThroughMarshal = aimMinThrough;
            System.Double __aimMaxThroughMarshal = aimMaxThrough;
            System.Double __aimMinPeakMarshal = aimMinPeak;
            System.Double __aimMaxPeakMarshal = aimMaxPeak;
            Djinee.GradienteSettings_GetValidHalbmesser_Float64_Float64_Float64_Float64(instance, ref __aimMinThroughMarshal, ref __aimMaxThroughMarshal, ref __aimMinPeakMarshal, ref __aimMaxPeakMarshal);
            System.GC.KeepAlive(this);
            aimMinThrough = __aimMinThroughMarshal;
            aimMaxThrough = __aimMaxThroughMarshal;
            aimMinPeak = __aimMinPeakMarshal;
            aimMaxPeak = __aimMaxPeakMarshal;
        }

        /// <summary>
        /// All four bounds are set together; the managed side checks neither min against max nor
        /// sign.
        /// </summary>
        public void SetValidHalbmesser(double minThrough, double maxThrough, double minPeak, double maxPeak)
        {
            Djinee.GradienteSettings_SetValidHalbmesser_Float64_Float64_Float64_Float64(instance, minThrough, maxThrough, minPeak, maxPeak);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Only minimum tangent lengths are held, one for troughs and one for peaks, with no
        /// maximum pair unlike GetValidHalbmesser.
        /// </summary>
        public void GetValidTangentLengths(ref double aimMinThrough, ref double aimMinPeak)
        {
            System.Double __aimMinThroughMarshal = aimMinThrough;
            System.Double __aimMinPeakMarshal = aimMinPeak;
            Djinee.GradienteSettings_GetValidTangentLengths_Float64_Float64(instance, ref __aimMinThroughMarshal, ref __aimMinPeakMarshal);
            System.GC.KeepAlive(this);
            aimMinThrough = __aimMinThroughMarshal;
            aimMinPeak = __aimMinPeakMarshal;
        }

        /// <summary>
        /// minTrough is the value that GetValidTangentLengths later returns in aimMinThrough.
        /// </summary>
        public void SetValidTangentLengths(double minTrough, double minPeak)
        {
            Djinee.GradienteSettings_SetValidTangentLengths_Float64_Float64(instance, minTrough, minPeak);
            System.GC.KeepAlive(this);
        }

        public double GetHalbmesserRounding()
        {
            System.Double __ret = Djinee.GradienteSettings_GetHalbmesserRounding(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetHalbmesserRounding(double newRounding)
        {
            Djinee.GradienteSettings_SetHalbmesserRounding_Float64(instance, newRounding);
            System.GC.KeepAlive(this);
        }

        public System.Boolean GetAutoAddVertex()
        {
            System.Boolean __ret = Djinee.GradienteSettings_GetAutoAddVertex(instance);
            System.GC.KeepAlive(this);
            return __ret;
        }

        public void SetAutoAddVertex(System.Boolean autoAddVertex)
        {
            Djinee.GradienteSettings_SetAutoAddVertex_bool(instance, autoAddVertex);
            System.GC.KeepAlive(this);
        }

        public static GradienteSettingsFactory Factory
        {
            get
            {
                // Double-checked lazy creation: lock-free read first, then the write lock and a
                // second null check, so only one factory is ever stored.
                GradienteSettingsFactory localRef = factoryInstance;
                if (localRef == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new GradienteSettingsFactory();
                    }

                    localRef = factoryInstance;
                    locker.ExitWriteLock();
                }

                return localRef;
            }
        }

        /// <summary>
        /// Native pointer owned by this wrapper; non-zero from construction until finalization.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal GradienteSettings(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~GradienteSettings()
        {
            // Releases the native object once and zeroes the pointer so the release never repeats
            // on this wrapper.
            if (System.IntPtr.Zero != instance)
            {
                Djinee.GradienteSettings_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static GradienteSettingsFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class GradienteSettingsFactory : DjineeFactory<GradienteSettings>
        {
            /// <summary>
            /// Builds a new wrapper for a pointer supplied through the base factory; a zero pointer
            /// fails the assert, as in the constructor.
            /// </summary>
            internal override GradienteSettings CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new GradienteSettings(native);
            }
        }
    }
}
