/*
 * Forwards three raw pointers to a native intersection test and returns its answer, with no
 * wrapper object or native handle to manage.
 */
using System;

namespace BradaTo.SDK
{
    public class SeparatingAxisTheorem3D
    {

        public static bool HaveIntersection_KF(IntPtr bboxMinMax, IntPtr startXYZ, IntPtr endXYZ)
        {
            bool result = Djinee.SeparatingAxisTheorem3D_HaveIntersection_KF_Float64_Float64_Float64(bboxMinMax, startXYZ, endXYZ);
            return result;
        }
    }

}
