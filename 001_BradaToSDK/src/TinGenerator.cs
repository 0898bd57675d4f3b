/*
 * Wraps a native TIN generator handle from TinGenerator.Factory.Get. Input is added as raw point
 * buffers or as Polyline3D and Polygon3D handles, Generate runs on the native object, and
 * TryGetHeight queries a height at an x, y position from that same object. Each wrapper keeps its
 * handle alive across calls and releases it in its finalizer.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class TinGenerator
    {
        private static TinGeneratorFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class TinGeneratorFactory :DjineeFactory<TinGenerator>
        {
            public TinGenerator Get()
            {
                // A zero pointer from native creation becomes null.
                IntPtr native = Djinee.TinGenerator_Factory_Get();
                if (IntPtr.Zero == native)
                {
                    return null;
                }
                else
                {
                    bool AlreadyExists = false;
                    TinGenerator managedObject = TinGenerator.Factory.Get(out AlreadyExists, native);
                    // An existing wrapper for the pointer keeps its own handle, so this extra one
                    // is released.
                    if( AlreadyExists )
                    {
                        Djinee.TinGenerator_Release(native);
                    }
                    return managedObject;
                }
            }

            internal override TinGenerator CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new TinGenerator(native);
            }
        }

        public  void AddPoints(IntPtr xyz, int numPoints, VectorD3 delta)
        {
            // xyz is a raw address passed unchanged, and the caller must keep it valid for the
            // call; a null delta throws before native code runs.
            IntPtr deltaRealNative = delta.instance;
             Djinee.TinGenerator_AddPoints_Float64_SizeT_VectorD3(instance, xyz, numPoints, deltaRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(delta);
        }

        public void AddPolyline(Polyline3D polyline)
        {
            // polyline is dereferenced without a null check, so null throws before the native
            // call.
            IntPtr polylineRealNative = polyline.instance;
             Djinee.TinGenerator_AddPolyline_Polyline3D(instance, polylineRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(polyline);
        }

        public void AddPolygon(Polygon3D polygon)
        {
            IntPtr polygonRealNative = polygon.instance;
             Djinee.TinGenerator_AddPolygon_Polygon3D(instance, polygonRealNative);
             GC.KeepAlive(this);
             GC.KeepAlive(polygon);
        }

        public void Generate()
        {
             Djinee.TinGenerator_Generate(instance);
             GC.KeepAlive(this);
        }

        public bool TryGetHeight(ref double aimHeight, double x, double y)
        {
             // The caller's incoming aimHeight goes in through a local by reference and is copied
             // back afterwards, so if native code does not write it, the old value remains; the
             // flag comes straight from native code.
             double param_0 = aimHeight;
             bool result = Djinee.TinGenerator_TryGetHeight_Float64_Float64_Float64(instance, ref param_0, x, y);
             GC.KeepAlive(this);
             aimHeight = param_0;
             return result;
        }

        public static TinGeneratorFactory Factory
        {
            get
            {
                // Unlocked read first; the write lock and the second check make sure only one
                // factory is created.
                TinGeneratorFactory factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new TinGeneratorFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal TinGenerator(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~TinGenerator()
        {
            // Releases the handle once, and the zeroed field keeps any later run from releasing it
            // again.
            if (IntPtr.Zero != instance)
            {
                Djinee.TinGenerator_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

}
