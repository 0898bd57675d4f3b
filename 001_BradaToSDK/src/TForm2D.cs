/*
 * Wraps a native 2D transform handle. It is built either by default construction or from a
 * position, rotation and scale whose native handles go to a single Djinee call. The finalizer
 * releases the handle when the wrapper is collected.
 */
using System;

namespace BradaTo.SDK
{
    public class TForm2D
    {
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal TForm2D(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~TForm2D()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.TForm2D_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static TForm2D Get(
            )
            {
                // A zero result trips the constructor's assert rather than producing null.
                var retVal = Djinee.TForm2D_DefaultCTR();

                TForm2D managed_retVal = new TForm2D(retVal);
                return (managed_retVal);
            }

            public static TForm2D Get(
                PointD2 position
                , Rotation2D rotation
                , VectorD2 scale
            )
            {
                // Each input is dereferenced, so a null position, rotation or scale throws
                // NullReferenceException before the native call.
                var param_position = position.instance;
                var param_rotation = rotation.instance;
                var param_scale = scale.instance;
                var retVal = Djinee.TForm2D_Get_PointD2_Rotation2D_VectorD2(param_position, param_rotation, param_scale);

                TForm2D managed_retVal = new TForm2D(retVal);
                // The three inputs stay reachable until after the native call, so their finalizers
                // cannot release handles it still reads.
                GC.KeepAlive(position);
                GC.KeepAlive(rotation);
                GC.KeepAlive(scale);
                return (managed_retVal);
            }
        }
    }
}
