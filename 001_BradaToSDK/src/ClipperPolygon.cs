/*
 * Wraps a native clipper polygon handle. ClipperPolygon.Factory.Get(initialeSize) asks native code
 * for a polygon and maps the pointer to a managed wrapper, and each method forwards the stored
 * pointer to a Djinee function. Points go in with Add and come out with GetPointAt as PointD2
 * objects, and RemoveAt deletes a point by index. The area, perimeter, bounding box and hole
 * queries read from the same handle, and the finalizer releases it once.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class ClipperPolygon
    {
        private static ClipperPolygonFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class ClipperPolygonFactory :DjineeFactory<ClipperPolygon>
        {
            public ClipperPolygon Get(int initialeSize)
            {
                // initialeSize goes to native code unchanged; a zero pointer back means creation
                // failed and null is returned.
                IntPtr native = Djinee.ClipperPolygon_Factory_Get_SizeT(initialeSize);
                if (IntPtr.Zero == native)
                {
                    return null;
                }
                else
                {
                    bool AlreadyExists = false;
                    ClipperPolygon managedObject = ClipperPolygon.Factory.Get(out AlreadyExists, native);
                    // An existing wrapper for this pointer keeps its own handle, so the extra
                    // handle returned by this call is released.
                    if( AlreadyExists )
                    {
                        Djinee.ClipperPolygon_Release(native);
                    }
                    return managedObject;
                }
            }

            /// <summary>
            /// Wrapper construction used by the DjineeFactory base; a zero pointer fails the
            /// assert.
            /// </summary>
            internal override ClipperPolygon CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ClipperPolygon(native);
            }
        }

        public BBox2D GetBBox()
        {
            IntPtr resultPtr = Djinee.ClipperPolygon_GetBBox(instance);
            // Each call returns a new BBox2D wrapper around the returned pointer, or null for a
            // zero pointer.
            BBox2D result = IntPtr.Zero != resultPtr ? new BBox2D(resultPtr) : null;
            // Holds this wrapper alive across the native call so its finalizer cannot release the
            // handle while native code is using it.
            GC.KeepAlive(this);
            return result;
        }

        public int GetNumPoints()
        {
             int result = Djinee.ClipperPolygon_GetNumPoints(instance);
             GC.KeepAlive(this);
             return result;
        }

        public PointD2 GetPointAt(int index)
        {
            IntPtr resultPtr = Djinee.ClipperPolygon_GetPointAt_IndexT(instance, index);
            PointD2 result = IntPtr.Zero != resultPtr ? new PointD2(resultPtr) : null;
            GC.KeepAlive(this);
            return result;
        }

        public void Add(PointD2 point)
        {
            // A null point throws here, before any native call, unlike ClipperMesh.Add, which
            // passes zero for a null polygon.
            IntPtr pointRealNative = point.instance;
             Djinee.ClipperPolygon_Add_PointD2(instance, pointRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(point);
        }

        public void RemoveAt(int index)
        {
             // index is passed without any range check in the wrapper; range handling is left to
             // native code.
             Djinee.ClipperPolygon_RemoveAt_IndexT(instance, index);
             GC.KeepAlive(this);
        }

        public double GetArea()
        {
             double result = Djinee.ClipperPolygon_GetArea(instance);
             GC.KeepAlive(this);
             return result;
        }

        public double GetPerimeter()
        {
             double result = Djinee.ClipperPolygon_GetPerimeter(instance);
             GC.KeepAlive(this);
             return result;
        }

        public  bool IsHole()
        {
             bool result = Djinee.ClipperPolygon_IsHole(instance);
             GC.KeepAlive(this);
             return result;
        }

        public static ClipperPolygonFactory Factory
        {
            get
            {
                // Double-checked creation: an unlocked read first, then the lock and a second null
                // check, so racing threads end up with the same factory.
                ClipperPolygonFactory factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ClipperPolygonFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal ClipperPolygon(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~ClipperPolygon()
        {
            // Release happens once, and the zeroed field stops any repeat.
            if (IntPtr.Zero != instance)
            {
                Djinee.ClipperPolygon_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

}
