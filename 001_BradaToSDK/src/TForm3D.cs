/*
 * Wraps a native 3D transform handle. It is built either by default construction or from a
 * position, rotation and scale whose native handles go to a single Djinee call. The finalizer
 * releases the handle when the wrapper is collected.
 */
using System;

namespace BradaTo.SDK
{
    public class TForm3D
    {
        internal IntPtr instance = IntPtr.Zero;
        // ctr internal. Only factory method allowed!
        internal TForm3D(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            this.instance = native;
        }
        ~TForm3D()
        {
            if (IntPtr.Zero != this.instance)
            {
                Djinee.TForm3D_Release(this.instance);
                this.instance = IntPtr.Zero;
            }
        }

        public static class Factory
        {
            public static TForm3D Get(
            )
            {
                // A zero result trips the constructor's assert rather than producing null.
                var retVal = Djinee.TForm3D_DefaultCTR();

                TForm3D managed_retVal = new TForm3D(retVal);
                return (managed_retVal);
            }

            public static TForm3D Get(
                PointD3 position
                , Rotation3D rotation
                , VectorD3 scale
            )
            {
                // Each input is dereferenced, so a null position, rotation or scale throws
                // NullReferenceException before the native call.
                var param_position = position.instance;
                var param_rotation = rotation.instance;
                var param_scale = scale.instance;
                var retVal = Djinee.TForm3D_Get_PointD3_Rotation3D_VectorD3(param_position, param_rotation, param_scale);

                TForm3D managed_retVal = new TForm3D(retVal);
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
