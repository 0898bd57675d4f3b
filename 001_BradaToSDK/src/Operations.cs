/*
 * Groups static geometry calls that pass PointD2, PointD3 and MatrixD33 wrappers to native
 * functions. Operations2D holds Bilerp and InverseBilerp, Operations3D a test on two point
 * triples, and MatrixFunc a perspective-transform builder. Each method reads every argument's
 * handle, makes one native call, and then calls GC.KeepAlive on every wrapper, so none is
 * finalized while native code uses its handle. Results come back either as a freshly created
 * wrapper whose handle is passed by reference, or as doubles copied through locals.
 */
using System;

namespace BradaTo.SDK
{
#pragma warning disable CA1707 // Do not use _ in identifier-name
    public class Operations2D
    {
        static public void Bilerp(out PointD2 aim, PointD2 p00, PointD2 p10, PointD2 p01, PointD2 p11, double u, double v)
        {
            // The out point is created before the call so that a handle exists to pass by
            // reference. Reading a null input's instance throws before native code runs.
            aim = PointD2.Factory.Get();
            System.IntPtr aim_instance = aim.instance;
            System.IntPtr p00_instance = p00.instance;
            System.IntPtr p10_instance = p10.instance;
            System.IntPtr p01_instance = p01.instance;
            System.IntPtr p11_instance = p11.instance;
            Djinee.Operations2D_Bilerp_PointD2_PointD2_PointD2_PointD2_PointD2_Float64_Float64(ref aim_instance, p00_instance, p10_instance, p01_instance, p11_instance, u, v);
			System.GC.KeepAlive(aim);
			System.GC.KeepAlive(p00);
			System.GC.KeepAlive(p10);
			System.GC.KeepAlive(p01);
			System.GC.KeepAlive(p11);

        }

        static public bool InverseBilerp(ref double aimU, ref double aimV, PointD2 p0, PointD2 p1, PointD2 p2, PointD2 p3, PointD2 point)
        {
            // The caller's current values are copied in and reach native as inputs. Whatever
            // native leaves in the locals is copied back, even when the result is false.
            double aimU_ = aimU;
            double aimV_ = aimV;
            System.IntPtr p0_instance = p0.instance;
            System.IntPtr p1_instance = p1.instance;
            System.IntPtr p2_instance = p2.instance;
            System.IntPtr p3_instance = p3.instance;
            System.IntPtr point_instance = point.instance;
            bool aimBool = Djinee.Operations2D_InverseBilerp_Float64_Float64_PointD2_PointD2_PointD2_PointD2_PointD2(ref aimU_, ref aimV_, p0_instance, p1_instance, p2_instance, p3_instance, point_instance);
            aimU = aimU_;
            aimV = aimV_;
			System.GC.KeepAlive(p0);
			System.GC.KeepAlive(p1);
			System.GC.KeepAlive(p2);
			System.GC.KeepAlive(p3);
			System.GC.KeepAlive(point);

            return aimBool;
        }
    }

    public class Operations3D
    {
        static public bool Triangle_HasIntersection(PointD3 a1, PointD3 a2, PointD3 a3, PointD3 b1, PointD3 b2, PointD3 b3)
        {
            System.IntPtr a1_instance = a1.instance;
            System.IntPtr a2_instance = a2.instance;
            System.IntPtr a3_instance = a3.instance;
            System.IntPtr b1_instance = b1.instance;
            System.IntPtr b2_instance = b2.instance;
            System.IntPtr b3_instance = b3.instance;
            // Passes a1, a2, a3 and then b1, b2, b3 in order, and returns native's bool unchanged.
            bool aimBool = Djinee.Operations3D_Triangle_HasIntersection_PointD3_PointD3_PointD3_PointD3_PointD3_PointD3(a1_instance, a2_instance, a3_instance, b1_instance, b2_instance, b3_instance);
			System.GC.KeepAlive(a1);
			System.GC.KeepAlive(a2);
			System.GC.KeepAlive(a3);
			System.GC.KeepAlive(b1);
			System.GC.KeepAlive(b2);
			System.GC.KeepAlive(b3);

            return aimBool;
        }
    }

    public class MatrixFunc
    {
        static public bool TryCreatePerspectiveTransform(out MatrixD33 aimMatrix, PointD2 s0, PointD2 t0, PointD2 s1, PointD2 t1, PointD2 s2, PointD2 t2, PointD2 s3, PointD2 t3)
        {
            // aimMatrix is assigned a default matrix before the native call. When the call returns
            // false, the caller still receives a MatrixD33 object rather than null.
            aimMatrix = MatrixD33.Factory.Get();
            System.IntPtr aimMatrix_instance = aimMatrix.instance;
            System.IntPtr s0_instance = s0.instance;
            System.IntPtr t0_instance = t0.instance;
            System.IntPtr s1_instance = s1.instance;
            System.IntPtr t1_instance = t1.instance;
            System.IntPtr s2_instance = s2.instance;
            System.IntPtr t2_instance = t2.instance;
            System.IntPtr s3_instance = s3.instance;
            System.IntPtr t3_instance = t3.instance;
            // The eight points alternate s and t, pairing s0 with t0 through s3 with t3 in
            // argument order.
            bool aimBool = Djinee.MatrixFunc_TryCreatePerspectiveTransform_MatrixD33_PointD2_PointD2_PointD2_PointD2_PointD2_PointD2_PointD2_PointD2(ref aimMatrix_instance, s0_instance, t0_instance, s1_instance, t1_instance, s2_instance, t2_instance, s3_instance, t3_instance);
			System.GC.KeepAlive(aimMatrix);
			System.GC.KeepAlive(s0);
			System.GC.KeepAlive(t0);
			System.GC.KeepAlive(s1);
			System.GC.KeepAlive(t1);
			System.GC.KeepAlive(s2);
			System.GC.KeepAlive(t2);
			System.GC.KeepAlive(s3);
			System.GC.KeepAlive(t3);

            return aimBool;
        }
    }
#pragma warning restore CA1707 // Do not use _ in identifier-name
}
