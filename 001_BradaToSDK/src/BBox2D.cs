/*
 * Wraps a native two-dimensional bounding box held through an IntPtr handle, and forwards each
 * query to a matching Djinee function. Instances come from Empty(), which turns a zero handle into
 * null, or from the nested Factory, which wraps whatever handle it gets. Each instance method
 * passes the handle and then calls GC.KeepAlive. That keeps the finalizer from releasing the
 * native box while the call is still running. The finalizer releases the handle once and then
 * zeroes it.
 */
using System;

namespace BradaTo.SDK
{
#pragma warning disable CA1707 // Do not use _ in identifier-name
    public class BBox2D
    {
        static public BBox2D Empty()
        {
            System.IntPtr ret = Djinee.BBox2D_Empty();
            // A zero handle gives null instead of a wrapper, so callers of Empty must check for
            // null.
            return System.IntPtr.Zero != ret ? new BBox2D(ret) : null;
        }
        public System.IntPtr Djinee_GetData()
        {
            // The raw pointer is handed back as is; this object does not track it, and the
            // KeepAlive below covers only the native call itself.
            System.IntPtr aimIntPtr = Djinee.BBox2D_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
            return aimIntPtr;
        }
        public System.IntPtr Djinee_SetData()
        {
            System.IntPtr aimIntPtr = Djinee.BBox2D_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
            return aimIntPtr;
        }
        public bool IsEmpty()
        {
            bool aimBool = Djinee.BBox2D_IsEmpty(this.instance);
			System.GC.KeepAlive(this);
            return aimBool;
        }
        public bool IsInfinit()
        {
            bool aimBool = Djinee.BBox2D_IsInfinit(this.instance);
			System.GC.KeepAlive(this);
            return aimBool;
        }
        public double GetXMin()
        {
            double aimFloat64 = Djinee.BBox2D_GetXMin(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetXMax()
        {
            double aimFloat64 = Djinee.BBox2D_GetXMax(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetYMin()
        {
            double aimFloat64 = Djinee.BBox2D_GetYMin(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetYMax()
        {
            double aimFloat64 = Djinee.BBox2D_GetYMax(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }

        /// <summary>
        /// Native handle owned by this wrapper; it becomes zero once the finalizer has released it.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal BBox2D(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~BBox2D()
        {
            if(System.IntPtr.Zero != this.instance)
            {
                Djinee.BBox2D_Release(this.instance);
                this.instance = System.IntPtr.Zero;
            }
        }
        static public class Factory
        {
            static public BBox2D Get()
            {
                // The default handle is wrapped without a zero check, unlike Empty(); the
                // constructor's assert is the only guard on this path.
                System.IntPtr ret = Djinee.BBox2D_DefaultCTR();
                BBox2D aim = new BBox2D(ret);
                return aim;
            }
            static public BBox2D Get(double xMin, double xMax, double yMin, double yMax)
            {
                // Arguments reach native in parameter order, xMin, xMax, yMin, yMax, as two
                // min-max pairs rather than as two corner points.
                System.IntPtr ret = Djinee.BBox2D_Get_double_double_double_double(xMin, xMax, yMin, yMax);
                BBox2D aim = new BBox2D(ret);
                return aim;
            }
        }
    }
#pragma warning restore CA1707 // Do not use _ in identifier-name
}
