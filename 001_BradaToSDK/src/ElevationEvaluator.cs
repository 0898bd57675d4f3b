/*
 * Wraps a native elevation-evaluator handle and forwards height queries to Djinee entry points,
 * either as raw x,y doubles or as a PointD2 whose native handle is passed through. Instances come
 * from ElevationEvaluatorFactory.Get, which turns an ElevationModel into a native handle and then
 * into a managed wrapper. The wrapper owns that handle and releases it in its finalizer. Each
 * query calls GC.KeepAlive on the wrapper, and on any handle-bearing argument, after the native
 * call, so neither can be finalized and released while native code still uses its pointer.
 */
using System;

namespace BradaTo.SDK
{
    public class ElevationEvaluator
    {
        /// <param name="x">
        /// [in]
        /// </param>
        /// <param name="y">
        /// [in]
        /// </param>
        public bool HasHeight(double x, double y)
        {
            bool aReturn = Djinee.ElevationEvaluator_HasHeight_Float64_Float64(instance, x, y);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="position">
        /// [in]
        /// </param>
        public bool HasHeight(PointD2 position)
        {
            // position is dereferenced without a null test, so a null PointD2 throws
            // NullReferenceException before any native call.
            IntPtr aInternalImplPosition = position.instance;
            bool aReturn = Djinee.ElevationEvaluator_HasHeight_PointD2(instance, aInternalImplPosition);
            GC.KeepAlive(this);
            GC.KeepAlive(position);
            return aReturn;
        }

        /// <param name="x">
        /// [in]
        /// </param>
        /// <param name="y">
        /// [in]
        /// </param>
        public double GetHeight(double x, double y)
        {
            double aReturn = Djinee.ElevationEvaluator_GetHeight_Float64_Float64(instance, x, y);
            GC.KeepAlive(this);
            return aReturn;
        }

        /// <param name="position">
        /// [in]
        /// </param>
        public double GetHeight(PointD2 position)
        {
            IntPtr aInternalImplPosition = position.instance;
            double aReturn = Djinee.ElevationEvaluator_GetHeight_PointD2(instance, aInternalImplPosition);
            GC.KeepAlive(this);
            GC.KeepAlive(position);
            return aReturn;
        }

        static  ElevationEvaluatorFactory factoryInstance = null;
        static  System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class ElevationEvaluatorFactory : DjineeFactory<ElevationEvaluator>
        {

            /// <param name="model">
            /// [in]
            /// </param>
            public ElevationEvaluator Get(ElevationModel model)
            {
                // A null model is not rejected but passed on as IntPtr.Zero, and native code
                // decides the outcome; a zero result becomes null below.
                IntPtr aInternalImplModel = (null != model) ? model.instance : IntPtr.Zero;
                IntPtr aRetval = Djinee.ElevationEvaluator_Factory_Get_ElevationModel(aInternalImplModel);
                ElevationEvaluator aReturn;
                if (IntPtr.Zero == aRetval)
                {
                    aReturn = null;
                }
                else
                {
                    bool __manuallyManaged = false;
                    // When Get sets __manuallyManaged, this method releases aRetval at once
                    // through ElevationEvaluator_Release instead of leaving it with the wrapper.
                    aReturn = ElevationEvaluator.Factory.Get(out __manuallyManaged, aRetval);
                    if (__manuallyManaged)
                    {
                        Djinee.ElevationEvaluator_Release(aRetval);
                    }
                }
                if (null != model) GC.KeepAlive(model);
                return aReturn;
            }

            internal override ElevationEvaluator CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ElevationEvaluator(native);
            }
        }

        public static ElevationEvaluatorFactory Factory
        {
            get
            {
                // The cached factory is read without the lock first; only callers who see null
                // take the write lock and test again, so concurrent first calls share one
                // ElevationEvaluatorFactory.
                ElevationEvaluatorFactory aInstance = factoryInstance;
                if (null == aInstance)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new ElevationEvaluatorFactory();
                    }
                    aInstance = factoryInstance;
                    locker.ExitWriteLock();
                }
                return aInstance;
            }
        }

        internal IntPtr instance = IntPtr.Zero;
        internal ElevationEvaluator(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// The finalizer releases the native handle once and zeroes instance, so the test above
        /// keeps a second pass from releasing it again.
        /// </summary>
        ~ElevationEvaluator()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.ElevationEvaluator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
