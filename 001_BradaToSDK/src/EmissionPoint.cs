using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// One more or less Point of the Emission Aera 
    /// </summary>
    public class EmissionPoint
    {
        /// <summary>
        /// Initializes a new instance of EmissionPoint.
        /// </summary>
        /// <param name="terrainPosition">terrain position (x, y, z) of the emission point</param>
        /// <param name="heightAboveGround">height above the terrain (z) of the emission point</param>
        /// <param name="tangent">tangent (x, y) of the emission line</param>
        /// <param name="influenceLength">length of the emission line</param>
        /// <param name="emission">L_W,m value with 8 octave bands</param>
        /// <param name="guide">for relectivity, only used by SoundPlan</param>
        public void Init(PointD3 terrainPosition, Double heightAboveGround, VectorD2 tangent, Double influenceLength, Array_Float64 emission, SonicGuide guide)
        {
            // terrainPosition, tangent and emission are dereferenced without null checks, so none
            // may be null.
            IntPtr terrainPositionnative = terrainPosition.instance;
            IntPtr tangentnative = tangent.instance;
            IntPtr emissionnative = emission.instance;
            // The enum is passed as its underlying int, so the managed and native enum values must
            // stay in the same order.
            int guidenative = (int)guide;
            Djinee.EmissionPoint_Init_PointD3_Float64_VectorD2_Float64_Array_Float64_SonicGuide(instance, terrainPositionnative, heightAboveGround, tangentnative, influenceLength, emissionnative, guidenative);
            // Keeps the wrapper and its value arguments alive until the native init has read their
            // pointers.
            GC.KeepAlive(this);
            GC.KeepAlive(terrainPosition);
            GC.KeepAlive(tangent);
            GC.KeepAlive(emission);
        }

        /// <summary>
        /// Returns the position of the emission area (centre).
        /// </summary>
        /// <returns>the position of the emission area (centre).</returns>
        public PointD3 GetPosition()
        {
            IntPtr returnValuenative = Djinee.EmissionPoint_GetPosition(instance);
            // A zero pointer from the engine becomes null rather than a wrapper around nothing.
            PointD3 returnValue = (IntPtr.Zero != returnValuenative) ? new PointD3(returnValuenative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Call for each noise reduction measure
        /// </summary>
        public void ReduceEmission(Double noiseReduction)
        {
            // Each call applies one more reduction, so calling it once per measure accumulates
            // them.
            Djinee.EmissionPoint_ReduceEmission_Float64(instance, noiseReduction);
            GC.KeepAlive(this);
        }
        #region native checked factory

        // === TYPE THREAD-SAFE FACTORY === //
        private static EmissionPointFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        /// <summary>
        /// Retrieves an instance of the thread-safe factory for this type.
        /// </summary>
        public static EmissionPointFactory Factory
        {
            get
            {
                EmissionPointFactory ret = factoryInstance;

                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new EmissionPointFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }

                return ret;
            }
        }

        public class EmissionPointFactory : DjineeFactory<EmissionPoint>
        {
            /// <summary>
            /// Create a point of the emissionarea. Allows to register an SGuide to determine if any reflection is needed in the sonic calculation.
            /// </summary>
            public EmissionPoint Get(PointD3 terrainPosition, Double heightAboveGround, VectorD2 tangent, Double influenceLength, Array_Float64 emission, SonicGuide guide)
            {
                IntPtr terrainPositionnative = terrainPosition.instance;
                IntPtr tangentnative = tangent.instance;
                IntPtr emissionnative = emission.instance;
                int guidenative = (int)guide;

                // Same argument order as Init; a mismatch here would silently swap native
                // parameters.
                IntPtr nativeInstancePtr = Djinee.EmissionPoint_Factory_Get_PointD3_Float64_VectorD2_Float64_Array_Float64_SonicGuide(terrainPositionnative, heightAboveGround, tangentnative, influenceLength, emissionnative, guidenative);

                EmissionPoint ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    // When the wrapper is reused, the reference from this call is dropped because
                    // the wrapper holds its own.
                    ret = EmissionPoint.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        Djinee.EmissionPoint_Release(nativeInstancePtr);
                    }
                }

                GC.KeepAlive(terrainPosition);
                GC.KeepAlive(tangent);
                GC.KeepAlive(emission);

                return ret;
            }

            internal override EmissionPoint CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new EmissionPoint(native);
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        internal EmissionPoint(IntPtr native)
        {
            // A wrapper is never built around a zero pointer.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        // === DTOR === //
        ~EmissionPoint()
        {
            if (IntPtr.Zero != instance)
            {
                // Runs on the finalizer thread, so the native release must not depend on thread
                // affinity.
                Djinee.EmissionPoint_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
