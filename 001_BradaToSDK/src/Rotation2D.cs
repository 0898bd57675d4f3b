/*
 * Wraps a native 2D rotation handle. FromDegree builds one from the angle rotZ, and Factory.Get
 * default-constructs one. The finalizer releases the handle when the wrapper is collected.
 */
using System;

namespace BradaTo.SDK
{
    public class Rotation2D
    {
        public static Rotation2D FromDegree(double rotZ)
        {
            var retVal = Djinee.Rotation2D_FromDegree_Float64(rotZ);
            // Unlike Factory.Get, a zero pointer here yields null instead of tripping the
            // constructor's assert.
            Rotation2D managed_retVal = IntPtr.Zero != retVal ? new Rotation2D(retVal) : null;
            return (managed_retVal);
        }

        /// <summary>
        /// Native handle owned by this wrapper and released by the finalizer.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal Rotation2D(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Rotation2D()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Rotation2D_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Rotation2D Get(
            )
            {
                var retVal = Djinee.Rotation2D_DefaultCTR();

                Rotation2D managed_retVal = new Rotation2D(retVal);
                return (managed_retVal);
            }
        }
    }
}
