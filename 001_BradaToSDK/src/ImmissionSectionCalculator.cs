using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Calculates the immission value for the given constellation of immission point, emission point
    /// and terrain
    /// </summary>
    public class ImmissionSectionCalculator
    {
        /// <summary>
        /// Calculates the sound level for the given immission point. This is done by calculating the
        /// octave value for each 1/3rd octave. Combined to a SonicValue instance the result will contain
        /// the A-weighted sonic level for day and night times.
        /// </summary>
        /// <returns>the calculated szund level (in dBa), 0 if the calculation is skipped</returns>
        public Double CalculateImmission()
        {
            // A return of 0 means the calculation was skipped, not a measured level of 0 dB(A).
            Double returnValue = Djinee.ImmissionSectionCalculator_CalculateImmission(instance);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Calculates the immission per octave band.
        /// </summary>
        /// <returns>a float array with one entry per octave band</returns>
        public Array_Float64 CalculateImmissionPerOctave()
        {
            // Returns null when the engine yields no band array.
            IntPtr returnValuenative = Djinee.ImmissionSectionCalculator_CalculateImmissionPerOctave(instance);
            Array_Float64 returnValue = (IntPtr.Zero != returnValuenative) ? new Array_Float64(returnValuenative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Sets the length of the combined water section.
        /// </summary>
        public void SetWaterSectionLength(Double length)
        {
            // Applies to the whole combined water section, not to one emission point.
            Djinee.ImmissionSectionCalculator_SetWaterSectionLength_Float64(instance, length);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// registers a JunctionPoint that calculation can use
        /// </summary>
        public void AddJunctionPoint(RoadJunctionPoint junctionPoint)
        {
            // A null junction point is handed to the engine as a zero pointer.
            IntPtr junctionPointnative = (junctionPoint != null ? junctionPoint.instance : IntPtr.Zero);
            Djinee.ImmissionSectionCalculator_AddJunctionPoint_RoadJunctionPoint(instance, junctionPointnative);
            GC.KeepAlive(this);
            if (null != junctionPoint)
                GC.KeepAlive(junctionPoint);
        }
        #region native checked factory

        // === TYPE THREAD-SAFE FACTORY === //
        private static ImmissionSectionCalculatorFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        /// <summary>
        /// Retrieves an instance of the thread-safe factory for this type.
        /// </summary>
        public static ImmissionSectionCalculatorFactory Factory
        {
            get
            {
                ImmissionSectionCalculatorFactory ret = factoryInstance;

                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        // Created at most once; later calls read the cached instance without
                        // locking.
                        factoryInstance = new ImmissionSectionCalculatorFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }

                return ret;
            }
        }

        public class ImmissionSectionCalculatorFactory : DjineeFactory<ImmissionSectionCalculator>
        {
            /// <summary>
            /// Initializes a new instance of ImmissionSectionCalculator.
            /// This is the version without a geometry border, which makes this calculator not usable for tunnels.
            /// </summary>
            /// <param name="immissionPoint">the immission point involved in the calculation</param>
            /// <param name="emissionPoint">the emission point involved in the calculation</param>
            /// <param name="terrain">the terrain to consider when calculating the immission</param>
            public ImmissionSectionCalculator Get(ImmissionPoint immissionPoint, EmissionPoint emissionPoint, SonicConstants sonicConstants, Polyline3D terrain)
            {
                // The immission point, emission point and sonic constants may be null and go over
                // as zero pointers; the terrain may not.
                IntPtr immissionPointnative = (immissionPoint != null ? immissionPoint.instance : IntPtr.Zero);
                IntPtr emissionPointnative = (emissionPoint != null ? emissionPoint.instance : IntPtr.Zero);
                IntPtr sonicConstantsnative = (sonicConstants != null ? sonicConstants.instance : IntPtr.Zero);
                // terrain is dereferenced directly and so must not be null.
                IntPtr terrainnative = terrain.instance;

                IntPtr nativeInstancePtr = Djinee.ImmissionSectionCalculator_Factory_Get_ImmissionPoint_EmissionPoint_SonicConstants_Polyline3D(immissionPointnative, emissionPointnative, sonicConstantsnative, terrainnative);

                ImmissionSectionCalculator ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    ret = ImmissionSectionCalculator.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        // An existing wrapper owns its own reference, so the one from the factory call
                        // is released.
                        Djinee.ImmissionSectionCalculator_Release(nativeInstancePtr);
                    }
                }

                // Each nullable argument is kept alive only when present so the native side can
                // read it during construction.
                if (null != immissionPoint)
                    GC.KeepAlive(immissionPoint);
                if (null != emissionPoint)
                    GC.KeepAlive(emissionPoint);
                if (null != sonicConstants)
                    GC.KeepAlive(sonicConstants);
                GC.KeepAlive(terrain);

                return ret;
            }

            /// <summary>
            /// Initializes a new instance of ImmissionSectionCalculator.
            /// </summary>
            /// <param name="immissionPoint">the immission point involved in the calculation</param>
            /// <param name="emissionPoint">the emission point involved in the calculation</param>
            /// <param name="terrain">the terrain to consider when calculating the immission</param>
            /// <param name="gummilinie">the inner border of the encapsulting geometry. Calculation will only till there</param>
            public ImmissionSectionCalculator Get(ImmissionPoint immissionPoint, EmissionPoint emissionPoint, SonicConstants sonicConstants, Polyline3D terrain, Polyline3D gummilinie)
            {
                IntPtr immissionPointnative = (immissionPoint != null ? immissionPoint.instance : IntPtr.Zero);
                IntPtr emissionPointnative = (emissionPoint != null ? emissionPoint.instance : IntPtr.Zero);
                IntPtr sonicConstantsnative = (sonicConstants != null ? sonicConstants.instance : IntPtr.Zero);
                IntPtr terrainnative = terrain.instance;
                // gummilinie must not be null; it limits how far the calculation runs.
                IntPtr gummiliniienative = gummilinie.instance;

                IntPtr nativeInstancePtr = Djinee.ImmissionSectionCalculator_Factory_Get_ImmissionPoint_EmissionPoint_SonicConstants_Polyline3D_Polyline3D(immissionPointnative, emissionPointnative, sonicConstantsnative, terrainnative, gummiliniienative);

                ImmissionSectionCalculator ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    ret = ImmissionSectionCalculator.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        Djinee.ImmissionSectionCalculator_Release(nativeInstancePtr);
                    }
                }

                if (null != immissionPoint)
                    GC.KeepAlive(immissionPoint);
                if (null != emissionPoint)
                    GC.KeepAlive(emissionPoint);
                if (null != sonicConstants)
                    GC.KeepAlive(sonicConstants);
                GC.KeepAlive(terrain);
                // Both polylines stay reachable until the native constructor has read them.
                GC.KeepAlive(gummilinie);

                return ret;
            }

            internal override ImmissionSectionCalculator CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new ImmissionSectionCalculator(native);
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        internal ImmissionSectionCalculator(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            // This wrapper owns one native reference, freed in the finalizer.
            instance = native;
        }

        // === DTOR === //
        ~ImmissionSectionCalculator()
        {
            if (IntPtr.Zero != instance)
            {
                // Zeroing after release prevents a second release of the same pointer.
                Djinee.ImmissionSectionCalculator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
