/*
 * Static helpers that send a route element, and for two of them a parameter value, to native code
 * and return the double it computes. The class holds no native handle of its own.
 */
using System;

namespace BradaTo.SDK
{
    public class Route040Helper
    {
        public static double GetRadiusOrNull(RouteElement2D elem, double parameter)
        {
            // A null element is sent as a zero pointer. A non-null element is kept alive until the
            // native call returns, so its finalizer cannot release the handle mid-call.
            var pElem = elem != null ? elem.instance : IntPtr.Zero;

            double ret = Djinee.Route040Helper_GetRadiusOrNull_RouteElement2D_Float64(pElem, parameter);
            if (elem != null)
            {
                GC.KeepAlive(elem);
            }


            return ret;
        }


        public static double GetTangentAngle(RouteElement2D elem, double parameter)
        {
            var pElem = elem != null ? elem.instance : IntPtr.Zero;

            double ret = Djinee.Route040Helper_GetTangentAngle_RouteElement2D_Float64(pElem, parameter);
            if (elem != null)
            {
                GC.KeepAlive(elem);
            }


            return ret;
        }


        public static double GetClothoidParameter(RouteElement2D elem)
        {
            var pElem = elem != null ? elem.instance : IntPtr.Zero;

            double ret = Djinee.Route040Helper_GetClothoidParameter_RouteElement2D(pElem);
            if (elem != null)
            {
                GC.KeepAlive(elem);
            }


            return ret;
        }
    }
}
