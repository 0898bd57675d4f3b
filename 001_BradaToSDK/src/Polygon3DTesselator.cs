/*
 * Wraps a native 3D tesselator handle obtained from Polygon3DTesselator.Factory.Get. Outlines and
 * holes are added as Polygon3D handles, and Triangulate runs on the native object and returns its
 * success flag. The point and triangle getters read the output back from that same object. Each
 * wrapper holds one native handle, kept alive across every call and released by the finalizer.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Polygon3DTesselator
    {
        private static Polygon3DTesselatorFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class Polygon3DTesselatorFactory :DjineeFactory<Polygon3DTesselator>
        {
            public Polygon3DTesselator Get()
            {
                IntPtr native = Djinee.Polygon3DTesselator_Factory_Get();
                // A zero pointer from native creation gives the caller null.
                if (IntPtr.Zero == native)
                {
                    return null;
                }
                else
                {
                    bool AlreadyExists = false;
                    Polygon3DTesselator managedObject = Polygon3DTesselator.Factory.Get(out AlreadyExists, native);
                    // When the pointer already has a wrapper, the duplicate handle is released so
                    // the wrapper's single release stays balanced.
                    if( AlreadyExists )
                    {
                        Djinee.Polygon3DTesselator_Release(native);
                    }
                    return managedObject;
                }
            }

            internal override Polygon3DTesselator CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Polygon3DTesselator(native);
            }
        }

        public void AddPolygon(Polygon3D polygon)
        {
            // polygon is dereferenced without a null check, so a null argument throws before the
            // native call.
            IntPtr polygonRealNative = polygon.instance;
             Djinee.Polygon3DTesselator_AddPolygon_Polygon3D(instance, polygonRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(polygon);
        }

        public void AddHole(Polygon3D hole)
        {
            // Same as AddPolygon but through the hole entry point; null throws here too.
            IntPtr holeRealNative = hole.instance;
             Djinee.Polygon3DTesselator_AddHole_Polygon3D(instance, holeRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(hole);
        }

        public bool Triangulate()
        {
             // The native success flag is returned as it is; the wrapper takes no action on false.
             bool result = Djinee.Polygon3DTesselator_Triangulate(instance);
             GC.KeepAlive(this);
             return result;
        }

        public int GetNumPoints()
        {
             int result = Djinee.Polygon3DTesselator_GetNumPoints(instance);
             GC.KeepAlive(this);
             return result;
        }

        public PointD3 GetPointAt(int pointIndex)
        {
            IntPtr resultPtr = Djinee.Polygon3DTesselator_GetPointAt_IndexT(instance, pointIndex);
            // A new PointD3 wraps each returned pointer, or null is returned for zero.
            PointD3 result = IntPtr.Zero != resultPtr ? new PointD3(resultPtr) : null;
            GC.KeepAlive(this);
            return result;
        }

        public int GetNumTriangles()
        {
             int result = Djinee.Polygon3DTesselator_GetNumTriangles(instance);
             GC.KeepAlive(this);
             return result;
        }

        public void GetTriangleAt(ref int aimA, ref int aimB, ref int aimC, int triangleIndex)
        {
             // Incoming values are passed by reference through locals, and whatever native code
             // writes for triangleIndex is copied back to the caller.
             int param_0 = aimA;
             int param_1 = aimB;
             int param_2 = aimC;
             Djinee.Polygon3DTesselator_GetTriangleAt_IndexT_IndexT_IndexT_IndexT(instance, ref param_0, ref param_1, ref param_2, triangleIndex);
             GC.KeepAlive(this);
             aimA = param_0;
             aimB = param_1;
             aimC = param_2;
        }

        public static Polygon3DTesselatorFactory Factory
        {
            get
            {
                // Double-checked creation under the write lock, so racing threads all receive one
                // factory.
                Polygon3DTesselatorFactory factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Polygon3DTesselatorFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Polygon3DTesselator(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Polygon3DTesselator()
        {
            // The handle is released once, then zeroed so a later run skips the release.
            if (IntPtr.Zero != instance)
            {
                Djinee.Polygon3DTesselator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

}
