/*
 * Wraps a native 2D tesselator handle obtained from Polygon2DTesselator.Factory.Get. Triangulate
 * passes either a PolyMesh2D or a Polygon2D handle to the native tesselator. The count and getter
 * methods then read triangles, as index triples, and points, as new PointD2 wrappers, back from
 * the same native object. Every call keeps the wrapper alive across the native call, and the
 * finalizer releases the handle once.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Polygon2DTesselator
    {
        private static Polygon2DTesselatorFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class Polygon2DTesselatorFactory :DjineeFactory<Polygon2DTesselator>
        {
            public Polygon2DTesselator Get()
            {
                IntPtr native = Djinee.Polygon2DTesselator_Factory_Get();
                // A zero pointer from native creation gives null.
                if (IntPtr.Zero == native)
                {
                    return null;
                }
                else
                {
                    bool AlreadyExists = false;
                    Polygon2DTesselator managedObject = Polygon2DTesselator.Factory.Get(out AlreadyExists, native);
                    // An existing wrapper for the pointer already owns a handle, so the one just
                    // returned is released.
                    if( AlreadyExists )
                    {
                        Djinee.Polygon2DTesselator_Release(native);
                    }
                    return managedObject;
                }
            }

            internal override Polygon2DTesselator CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Polygon2DTesselator(native);
            }
        }

        public int GetNumTriangles()
        {
             int result = Djinee.Polygon2DTesselator_GetNumTriangles(instance);
             GC.KeepAlive(this);
             return result;
        }

        public void GetTriangleAt(ref int aimA, ref int aimB, ref int aimC, int triangleIndex)
        {
             // The caller's values go in through locals passed by reference, and whatever native
             // code writes for triangleIndex is copied back into aimA, aimB and aimC.
             int param_0 = aimA;
             int param_1 = aimB;
             int param_2 = aimC;
             Djinee.Polygon2DTesselator_GetTriangleAt_IndexT_IndexT_IndexT_IndexT(instance, ref param_0, ref param_1, ref param_2, triangleIndex);
             GC.KeepAlive(this);
             aimA = param_0;
             aimB = param_1;
             aimC = param_2;
        }

        public int GetNumPoints()
        {
             int result = Djinee.Polygon2DTesselator_GetNumPoints(instance);
             GC.KeepAlive(this);
             return result;
        }

        public PointD2 GetPointAt(int pointIndex)
        {
            IntPtr resultPtr = Djinee.Polygon2DTesselator_GetPointAt_IndexT(instance, pointIndex);
            // Each call builds a new PointD2 around the returned pointer, or returns null for
            // zero.
            PointD2 result = IntPtr.Zero != resultPtr ? new PointD2(resultPtr) : null;
            GC.KeepAlive(this);
            return result;
        }

        public void Triangulate(PolyMesh2D newMesh)
        {
            // Neither Triangulate overload checks for null, so a null argument throws before
            // native code is called; the argument is kept alive until the call returns.
            IntPtr newMeshRealNative = newMesh.instance;
             Djinee.Polygon2DTesselator_Triangulate_PolyMesh2D(instance, newMeshRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(newMesh);
        }

        public void Triangulate(Polygon2D newMesh)
        {
            // Same as the PolyMesh2D overload; C# picks between them by the argument's static
            // type, which chooses the native entry point.
            IntPtr newMeshRealNative = newMesh.instance;
             Djinee.Polygon2DTesselator_Triangulate_Polygon2D(instance, newMeshRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(newMesh);
        }

        public static Polygon2DTesselatorFactory Factory
        {
            get
            {
                // Unlocked read first; the lock and the second check run only while the factory is
                // still null.
                Polygon2DTesselatorFactory factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Polygon2DTesselatorFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Polygon2DTesselator(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Polygon2DTesselator()
        {
            // Releases the handle once and zeroes the field so it is not released again.
            if (IntPtr.Zero != instance)
            {
                Djinee.Polygon2DTesselator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

}
