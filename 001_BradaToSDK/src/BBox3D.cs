/*
 * Wraps a native three-dimensional bounding box behind an IntPtr handle and forwards each
 * operation to a Djinee function. Extend and Contains take a PointD3, and HaveIntersection takes
 * two boxes. GetCenter returns a new PointD3 built from the handle that native code returns. Every
 * method reads the handles first, makes the native call, and then keeps each wrapper alive with
 * GC.KeepAlive, so no finalizer can release a handle mid-call. The finalizer releases the box
 * handle once and clears it.
 */
using System;
namespace BradaTo.SDK
{
#pragma warning disable CA1707 // Do not use _ in identifier-name
    public class BBox3D
    {
        public void Extend(PointD3 position)
        {
            // Reading position.instance throws NullReferenceException for a null position before
            // anything reaches native code.
            System.IntPtr position_instance = position.instance;
            Djinee.BBox3D_Extend_PointD3(this.instance, position_instance);
			// Both wrappers are kept alive past the call: once their handles are read, either
			// finalizer could otherwise run and release a native object that the call is still
			// using.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(position);
        }
        public bool Contains(PointD3 position)
        {
            System.IntPtr position_instance = position.instance;
            bool aimBool = Djinee.BBox3D_Contains_PointD3(this.instance, position_instance);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(position);
            return aimBool;
        }
        /// <summary>
        /// Static, so neither box is the receiver; both are kept alive after the call for the same
        /// reason as in the instance methods.
        /// </summary>
        static public bool HaveIntersection(BBox3D first, BBox3D second)
        {
            System.IntPtr first_instance = first.instance;
            System.IntPtr second_instance = second.instance;
            bool aimBool = Djinee.BBox3D_HaveIntersection_BBox3D_BBox3D(first_instance, second_instance);
			System.GC.KeepAlive(first);
			System.GC.KeepAlive(second);
            return aimBool;
        }
        public PointD3 GetCenter()
        {
            System.IntPtr ret = Djinee.BBox3D_GetCenter(this.instance);
            // A zero handle from native gives null, so callers must be ready for a missing center;
            // otherwise a new PointD3 wraps the handle.
            PointD3 aimPointD3 = System.IntPtr.Zero != ret ? new PointD3(ret) : null;
			System.GC.KeepAlive(this);
            return aimPointD3;
        }
        static public BBox3D Empty()
        {
            System.IntPtr ret = Djinee.BBox3D_Empty();
            return System.IntPtr.Zero != ret ? new BBox3D(ret) : null;
        }
        public System.IntPtr Djinee_GetData()
        {
            System.IntPtr aimIntPtr = Djinee.BBox3D_Djinee_GetData(this.instance);
			System.GC.KeepAlive(this);
            return aimIntPtr;
        }
        public System.IntPtr Djinee_SetData()
        {
            System.IntPtr aimIntPtr = Djinee.BBox3D_Djinee_SetData(this.instance);
			System.GC.KeepAlive(this);
            return aimIntPtr;
        }
        public bool IsEmpty()
        {
            bool aimBool = Djinee.BBox3D_IsEmpty(this.instance);
			System.GC.KeepAlive(this);
            return aimBool;
        }
        public bool IsInfinit()
        {
            bool aimBool = Djinee.BBox3D_IsInfinit(this.instance);
			System.GC.KeepAlive(this);
            return aimBool;
        }
        public double GetXMin()
        {
            double aimFloat64 = Djinee.BBox3D_GetXMin(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetXMax()
        {
            double aimFloat64 = Djinee.BBox3D_GetXMax(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetYMin()
        {
            double aimFloat64 = Djinee.BBox3D_GetYMin(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetYMax()
        {
            double aimFloat64 = Djinee.BBox3D_GetYMax(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetZMin()
        {
            double aimFloat64 = Djinee.BBox3D_GetZMin(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetZMax()
        {
            double aimFloat64 = Djinee.BBox3D_GetZMax(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        /// <summary>
        /// GetExtendX, GetExtendY and GetExtendZ come straight from native; nothing on this side
        /// computes them from the min and max getters.
        /// </summary>
        public double GetExtendX()
        {
            double aimFloat64 = Djinee.BBox3D_GetExtendX(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetExtendY()
        {
            double aimFloat64 = Djinee.BBox3D_GetExtendY(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }
        public double GetExtendZ()
        {
            double aimFloat64 = Djinee.BBox3D_GetExtendZ(this.instance);
			System.GC.KeepAlive(this);
            return aimFloat64;
        }

        /// <summary>
        /// Owned native handle; within this class, the finalizer is the only place that releases
        /// it.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal BBox3D(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~BBox3D()
        {
            // The zero check and the reset mean this wrapper never passes the same handle to
            // BBox3D_Release twice.
            if(System.IntPtr.Zero != this.instance)
            {
                Djinee.BBox3D_Release(this.instance);
                this.instance = System.IntPtr.Zero;
            }
        }
        static public class Factory
        {
            static public BBox3D Get()
            {
                // The default native box is wrapped without a zero check; the constructor's assert
                // is the only guard here.
                System.IntPtr ret = Djinee.BBox3D_DefaultCTR();
                BBox3D aim = new BBox3D(ret);
                return aim;
            }
            static public BBox3D Get(double xMin, double xMax, double yMin, double yMax, double zMin, double zMax)
            {
                // Bounds go in min-max pairs per axis: x, then y, then z.
                System.IntPtr ret = Djinee.BBox3D_Get_double_double_double_double_double_double(xMin, xMax, yMin, yMax, zMin, zMax);
                BBox3D aim = new BBox3D(ret);
                return aim;
            }
        }
    }
#pragma warning restore CA1707 // Do not use _ in identifier-name
}
