/*
 * Wraps a native clipper mesh handle in a managed object and forwards each query or edit to a
 * matching Djinee function, passing the stored pointer. Instances come from ClipperMesh.Factory, a
 * lazily created singleton whose Get asks native code for a new mesh and turns the pointer into a
 * managed wrapper through the inherited DjineeFactory lookup. Polygons read back with GetPolygonAt
 * go through ClipperPolygon.Factory the same way. Each wrapper holds one native handle and
 * releases it in its finalizer.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class ClipperMesh
    {
        /// <summary>
        /// Created on the first read of Factory and then shared by all callers; null until then.
        /// </summary>
        private static ClipperMeshFactory factoryInstance = null;
        /// <summary>
        /// Guards only the creation of factoryInstance; reads of an existing factory skip it.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class ClipperMeshFactory :DjineeFactory<ClipperMesh>
        {
            public ClipperMesh Get()
            {
                IntPtr native = Djinee.ClipperMesh_Factory_Get();
                // A zero pointer from native creation means no mesh was produced, so the caller
                // gets null instead of a wrapper.
                if (IntPtr.Zero == native)
                {
                    return null;
                }
                else
                {
                    bool AlreadyExists = false;
                    ClipperMesh managedObject = ClipperMesh.Factory.Get(out AlreadyExists, native);
                    // When a wrapper for this pointer already exists, the handle just obtained is
                    // released at once, since the existing wrapper's finalizer releases only the
                    // one handle it stored.
                    if( AlreadyExists )
                    {
                        Djinee.ClipperMesh_Release(native);
                    }
                    return managedObject;
                }
            }

            /// <summary>
            /// Builds the wrapper for a pointer on behalf of the DjineeFactory base; the assert
            /// rejects a zero pointer, which every wrapper method would otherwise pass on to native
            /// code.
            /// </summary>
            internal override ClipperMesh CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ClipperMesh(native);
            }
        }

        public Guid GetID()
        {
            IntPtr resultPtr = Djinee.ClipperMesh_GetID(instance);
            // A zero pointer yields null; otherwise the pointer is wrapped in a new Guid object,
            // not looked up through a factory.
            Guid result = IntPtr.Zero != resultPtr ? new Guid(resultPtr) : null;
            // Keeps this wrapper reachable until the native call has returned, so the finalizer
            // cannot release the handle while native code is still using it.
            GC.KeepAlive(this);
            return result;
        }

        public void SetID(Guid id)
        {
            // id is dereferenced without a null check, so passing null throws before native code
            // is reached.
            IntPtr idRealNative = id.instance;
             Djinee.ClipperMesh_SetID_Guid(instance, idRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(id);
        }

        public int GetTotalNumPoints()
        {
             int result = Djinee.ClipperMesh_GetTotalNumPoints(instance);
             GC.KeepAlive(this);
             return result;
        }

        public int GetNumPolygons()
        {
             int result = Djinee.ClipperMesh_GetNumPolygons(instance);
             GC.KeepAlive(this);
             return result;
        }

        public ClipperPolygon GetPolygonAt(int index)
        {
             IntPtr native = Djinee.ClipperMesh_GetPolygonAt_IndexT(instance, index);
             ClipperPolygon result;
             // Same null and existing-wrapper handling as the factory Get, but through
             // ClipperPolygon.Factory and ClipperPolygon_Release.
             if (IntPtr.Zero == native)
             {
                 result = null;
             }
             else
             {
                 bool AlreadyExists = false;
                 result = ClipperPolygon.Factory.Get(out AlreadyExists, native);
                 if( AlreadyExists )
                 {
                     Djinee.ClipperPolygon_Release(native);
                 }
             }
             GC.KeepAlive(this);
             return result;
        }

        public void Add(ClipperPolygon poly)
        {
            // A null polygon is passed to native code as a zero pointer instead of throwing.
            IntPtr polyRealNative = (null != poly) ? poly.instance : IntPtr.Zero;
             Djinee.ClipperMesh_Add_ClipperPolygon(instance, polyRealNative);
             GC.KeepAlive(this);
             if( null != poly )
             {
                 GC.KeepAlive(poly);
             }
        }

        public BBox2D GetBBox()
        {
            IntPtr resultPtr = Djinee.ClipperMesh_GetBBox(instance);
            BBox2D result = IntPtr.Zero != resultPtr ? new BBox2D(resultPtr) : null;
            GC.KeepAlive(this);
            return result;
        }

        public double GetArea()
        {
             double result = Djinee.ClipperMesh_GetArea(instance);
             GC.KeepAlive(this);
             return result;
        }

        public double GetAreaFills()
        {
             double result = Djinee.ClipperMesh_GetAreaFills(instance);
             GC.KeepAlive(this);
             return result;
        }

        public double GetAreaHoles()
        {
             double result = Djinee.ClipperMesh_GetAreaHoles(instance);
             GC.KeepAlive(this);
             return result;
        }

        public double GetPerimeter()
        {
             double result = Djinee.ClipperMesh_GetPerimeter(instance);
             GC.KeepAlive(this);
             return result;
        }

        public static ClipperMeshFactory Factory
        {
            get
            {
                // The field is read once without locking; only when it is still null do the write
                // lock and the second check make sure just one factory is created, even if several
                // threads race here.
                ClipperMeshFactory factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ClipperMeshFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal ClipperMesh(IntPtr native)
        {
            // A zero pointer is rejected because the finalizer and all methods treat instance as a
            // live handle.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~ClipperMesh()
        {
            // Zeroing instance after release makes this check fail on any later run, so the handle
            // is not released twice.
            if (IntPtr.Zero != instance)
            {
                Djinee.ClipperMesh_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

}
