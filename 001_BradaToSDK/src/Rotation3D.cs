/*
 * Wraps a native 3D rotation handle. FromDegree builds one from three angles rotX, rotY and rotZ,
 * and Factory.Get default-constructs one. The finalizer releases the handle when the wrapper is
 * collected.
 */
using System;

namespace BradaTo.SDK
{
    public class Rotation3D
    {
        public static Rotation3D FromDegree(double rotX, double rotY, double rotZ)
        {
            var retVal = Djinee.Rotation3D_FromDegree_Float64_Float64_Float64(rotX, rotY, rotZ);
            // Unlike Factory.Get, a zero pointer here returns null rather than tripping the
            // constructor's assert.
            Rotation3D managed_retVal = IntPtr.Zero != retVal ? new Rotation3D(retVal) : null;
            return (managed_retVal);
        }

        /// <summary>
        /// Native handle owned by this wrapper; the finalizer releases it and resets it to zero.
        /// </summary>
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal Rotation3D(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~Rotation3D()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.Rotation3D_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static Rotation3D Get(
            )
            {
                var retVal = Djinee.Rotation3D_DefaultCTR();

                Rotation3D managed_retVal = new Rotation3D(retVal);
                return (managed_retVal);
            }
        }
    }
}
