/*
 * Wraps a native two-dimensional point of doubles behind an IntPtr handle, with getters and
 * setters that each forward to one Djinee call. Zero() returns null for a zero handle, while
 * Factory.Get wraps its handle directly. GC.KeepAlive after each call keeps the finalizer from
 * running during native use; the finalizer releases the handle once and clears it.
 */
using System;

namespace BradaTo.SDK
{
#pragma warning disable CA1707 // Do not use _ in identifier-name
    public class PointD2
    {
        public void Set(double x, double y)
        {
            // Sets both coordinates in one native call instead of SetX followed by SetY.
            Djinee.PointD2_Set_double_double(this.instance, x, y);
			System.GC.KeepAlive(this);
        }
        static public PointD2 Zero()
        {
            System.IntPtr ret = Djinee.PointD2_Zero();
            return System.IntPtr.Zero != ret ? new PointD2(ret) : null;
        }
        public System.IntPtr Djinee_GetData()
        {
            System.IntPtr aimIntPtr = Djinee.PointD2_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
            return aimIntPtr;
        }
        public System.IntPtr Djinee_SetData()
        {
            // The pointer is returned without tracking; this wrapper's KeepAlive covers only this
            // call.
            System.IntPtr aimIntPtr = Djinee.PointD2_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
            return aimIntPtr;
        }
        public double GetX()
        {
            double aimFloat64 = Djinee.PointD2_GetX(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public void SetX(double newX)
        {
            Djinee.PointD2_SetX_double(this.instance, newX);
			System.GC.KeepAlive(this);
        }
        public double GetY()
        {
            double aimFloat64 = Djinee.PointD2_GetY(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public void SetY(double newY)
        {
            Djinee.PointD2_SetY_double(this.instance, newY);
			System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Handle owned by this point; Operations2D also reads it directly when passing points to
        /// native code.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal PointD2(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~PointD2()
        {
            if(System.IntPtr.Zero != this.instance)
            {
                Djinee.PointD2_Release(this.instance);
                this.instance = System.IntPtr.Zero;
            }
        }
        static public class Factory
        {
            static public PointD2 Get()
            {
                // Wrapped without a zero check; Operations2D.Bilerp uses this overload to create
                // its output point.
                System.IntPtr ret = Djinee.PointD2_DefaultCTR();
                PointD2 aim = new PointD2(ret);
                return aim;
            }
            static public PointD2 Get(double x, double y)
            {
                System.IntPtr ret = Djinee.PointD2_Get_double_double(x, y);
                PointD2 aim = new PointD2(ret);
                return aim;
            }
        }
    }
#pragma warning restore CA1707 // Do not use _ in identifier-name
}
