/*
 * Wraps a native triangle mesh handle and forwards every operation to a Djinee function with the
 * stored pointer. Meshes come from Mesh.Factory.Get, or from the static TryUnion, TryDifference
 * and TryIntersection, which combine two meshes in native code and wrap the resulting pointer
 * through the same factory. Geometry enters as single points and index triples or as raw
 * caller-owned vertex and index buffers. It leaves through point getters, index triples or copies
 * into caller buffers. Each wrapper releases its handle in its finalizer.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Mesh
    {
        private static MeshFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class MeshFactory :DjineeFactory<Mesh>
        {
            public Mesh Get()
            {
                IntPtr native = Djinee.Mesh_Factory_Get();
                // A zero pointer from native creation becomes null for the caller.
                if (IntPtr.Zero == native)
                {
                    return null;
                }
                else
                {
                    bool AlreadyExists = false;
                    Mesh managedObject = Mesh.Factory.Get(out AlreadyExists, native);
                    // If the factory already holds a wrapper for this pointer, the new handle is
                    // released so that wrapper's single release stays balanced.
                    if( AlreadyExists )
                    {
                        Djinee.Mesh_Release(native);
                    }
                    return managedObject;
                }
            }

            /// <summary>
            /// Builds the wrapper for the DjineeFactory base; a zero pointer fails the assert.
            /// </summary>
            internal override Mesh CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Mesh(native);
            }
        }

        public int GetNumPoints()
        {
             int result = Djinee.Mesh_GetNumPoints(instance);
             // Keeps this wrapper reachable until the native call returns, so the finalizer cannot
             // release the handle in the middle of it.
             GC.KeepAlive(this);
             return result;
        }

        public PointD3 GetPointAt(int index)
        {
            IntPtr resultPtr = Djinee.Mesh_GetPointAt_IndexT(instance, index);
            // Each call wraps the returned pointer in a new PointD3; repeated calls do not share
            // one object through a factory.
            PointD3 result = IntPtr.Zero != resultPtr ? new PointD3(resultPtr) : null;
            GC.KeepAlive(this);
            return result;
        }

        public int GetNumTriangles()
        {
             int result = Djinee.Mesh_GetNumTriangles(instance);
             GC.KeepAlive(this);
             return result;
        }

        public void GetTriangleIndicesAt(ref int aimA, ref int aimB, ref int aimC, int index)
        {
             // The incoming values of aimA, aimB and aimC are passed through locals by reference,
             // and whatever native code writes is copied back, so all three outputs for the given
             // triangle index come from one native call.
             int param_0 = aimA;
             int param_1 = aimB;
             int param_2 = aimC;
             Djinee.Mesh_GetTriangleIndicesAt_IndexT_IndexT_IndexT_IndexT(instance, ref param_0, ref param_1, ref param_2, index);
             GC.KeepAlive(this);
             aimA = param_0;
             aimB = param_1;
             aimC = param_2;
        }

        public void AddTriangles(int numIndices, IntPtr indices, int numVertices, IntPtr vertices)
        {
             // indices and vertices are raw addresses passed as given; the wrapper neither pins
             // nor checks them, so the caller must keep both buffers valid for the whole call.
             Djinee.Mesh_AddTriangles_Int32_Int32_Int32_KFE_Vertex(instance, numIndices, indices, numVertices, vertices);
             GC.KeepAlive(this);
        }

        public void AddTriangles(int numIndices, IntPtr indices, int numVertices, IntPtr vertices, MatrixD44 transformation)
        {
            // transformation is dereferenced without a null check, so null throws before native
            // code runs.
            IntPtr transformationRealNative = transformation.instance;
             Djinee.Mesh_AddTriangles_Int32_Int32_Int32_KFE_Vertex_MatrixD44(instance, numIndices, indices, numVertices, vertices, transformationRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(transformation);
        }

        public void GetRawVertices(IntPtr aimVertexBuffer, int numVertices)
        {
             // Native code writes into aimVertexBuffer, which the caller supplies and owns; the
             // wrapper does not compare numVertices with the buffer's real size.
             Djinee.Mesh_GetRawVertices_KFE_Vertex_SizeT(instance, aimVertexBuffer, numVertices);
             GC.KeepAlive(this);
        }

        public void GetRawTriangles(IntPtr aimIndexBuffer, int numIndices, int indexOffset)
        {
             // aimIndexBuffer, numIndices and indexOffset pass through unchanged, with no checking
             // in the wrapper.
             Djinee.Mesh_GetRawTriangles_Int32_SizeT_Int32(instance, aimIndexBuffer, numIndices, indexOffset);
             GC.KeepAlive(this);
        }

        public bool IsClosed()
        {
             bool result = Djinee.Mesh_IsClosed(instance);
             GC.KeepAlive(this);
             return result;
        }

        public double GetVolume()
        {
             double result = Djinee.Mesh_GetVolume(instance);
             GC.KeepAlive(this);
             return result;
        }

        public static Mesh TryUnion(Mesh a, Mesh b)
        {
            // Either input may be null and is then passed as a zero pointer; whether a zero
            // pointer comes back for that case is decided by native code.
            IntPtr aRealNative = (null != a) ? a.instance : IntPtr.Zero;
            IntPtr bRealNative = (null != b) ? b.instance : IntPtr.Zero;
            IntPtr native = Djinee.Mesh_TryUnion_Mesh_Mesh(aRealNative, bRealNative);
            Mesh result;
            // A zero pointer from the native operation becomes null, so the result can be null
            // even when both inputs are non-null.
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool AlreadyExists = false;
                // The result goes through Mesh.Factory, and if a wrapper for that pointer already
                // exists, the extra handle is released so that wrapper still holds exactly one.
                result = Mesh.Factory.Get(out AlreadyExists, native);
                if( AlreadyExists )
                {
                    Djinee.Mesh_Release(native);
                }
            }
            // Only non-null inputs are kept alive, and only until after the native call and the
            // wrapping of its result.
            if( null != a )
            {
                GC.KeepAlive(a);
            }
            if( null != b )
            {
                GC.KeepAlive(b);
            }
            return result;
        }

        public static Mesh TryDifference(Mesh a, Mesh b)
        {
            IntPtr aRealNative = (null != a) ? a.instance : IntPtr.Zero;
            IntPtr bRealNative = (null != b) ? b.instance : IntPtr.Zero;
            // Same null handling and wrapping as TryUnion; a and b are passed in the same order to
            // the difference entry point.
            IntPtr native = Djinee.Mesh_TryDifference_Mesh_Mesh(aRealNative, bRealNative);
            Mesh result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool AlreadyExists = false;
                result = Mesh.Factory.Get(out AlreadyExists, native);
                if( AlreadyExists )
                {
                    Djinee.Mesh_Release(native);
                }
            }
            if( null != a )
            {
                GC.KeepAlive(a);
            }
            if( null != b )
            {
                GC.KeepAlive(b);
            }
            return result;
        }

        public static Mesh TryIntersection(Mesh a, Mesh b)
        {
            IntPtr aRealNative = (null != a) ? a.instance : IntPtr.Zero;
            IntPtr bRealNative = (null != b) ? b.instance : IntPtr.Zero;
            // Same pattern as TryUnion, using the intersection entry point.
            IntPtr native = Djinee.Mesh_TryIntersection_Mesh_Mesh(aRealNative, bRealNative);
            Mesh result;
            if (IntPtr.Zero == native)
            {
                result = null;
            }
            else
            {
                bool AlreadyExists = false;
                result = Mesh.Factory.Get(out AlreadyExists, native);
                if( AlreadyExists )
                {
                    Djinee.Mesh_Release(native);
                }
            }
            if( null != a )
            {
                GC.KeepAlive(a);
            }
            if( null != b )
            {
                GC.KeepAlive(b);
            }
            return result;
        }

        public PointD3Array GetPoints()
        {
            IntPtr resultPtr = Djinee.Mesh_GetPoints(instance);
            // A new PointD3Array wraps the pointer, or null is returned for zero.
            PointD3Array result = IntPtr.Zero != resultPtr ? new PointD3Array(resultPtr) : null;
            GC.KeepAlive(this);
            return result;
        }

        public void MakePositiveInXY()
        {
             Djinee.Mesh_MakePositiveInXY(instance);
             GC.KeepAlive(this);
        }

        public void CollapsePointsXYZ(double roundValue)
        {
             // roundValue goes to native code unchanged and the mesh is modified in place.
             Djinee.Mesh_CollapsePointsXYZ_Float64(instance, roundValue);
             GC.KeepAlive(this);
        }

        public int AddPoint(PointD3 point)
        {
            // A null point throws here before the native call; the native integer result is
            // returned as it is.
            IntPtr pointRealNative = point.instance;
            int result = Djinee.Mesh_AddPoint_PointD3(instance, pointRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(point);
            return result;
        }

        public void AddTriangle(int a, int b, int c)
        {
             // a, b and c are passed to native code with no range check in the wrapper.
             Djinee.Mesh_AddTriangle_IndexT_IndexT_IndexT(instance, a, b, c);
             GC.KeepAlive(this);
        }

        public void Optimize(double tolerance)
        {
             Djinee.Mesh_Optimize_Float64(instance, tolerance);
             GC.KeepAlive(this);
        }

        public void Transform(Transformer transformer)
        {
            // A null transformer is sent as a zero pointer instead of throwing.
            IntPtr transformerRealNative = (null != transformer) ? transformer.instance : IntPtr.Zero;
             Djinee.Mesh_Transform_Transformer(instance, transformerRealNative);
             GC.KeepAlive(this);
             if( null != transformer )
             {
                 GC.KeepAlive(transformer);
             }
        }

        public static MeshFactory Factory
        {
            get
            {
                // Double-checked creation: an unlocked read, then the lock and a second null
                // check, so racing threads share one factory.
                MeshFactory factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new MeshFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Mesh(IntPtr native)
        {
            // Rejects a zero pointer, since every method and the finalizer use instance as a live
            // handle.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Mesh()
        {
            // The handle is released once, and the zeroed field keeps any later run from releasing
            // it again.
            if (IntPtr.Zero != instance)
            {
                Djinee.Mesh_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

}
