/*
 * Wraps a native discretization that Discretization.Factory.Get creates from a start and an end
 * value, and forwards each query to Djinee with the stored handle. Element count and values,
 * interval lookup and overlap queries read from that object, while RefineByMinStepSize changes it
 * in place, so later reads reflect the refinement. Queries with two outputs copy them through
 * local variables passed by reference.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Discretization
    {
        private static DiscretizationFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class DiscretizationFactory :DjineeFactory<Discretization>
        {
            public Discretization Get(double start, double end)
            {
                // start and end go to native code unchanged; a zero pointer back yields null.
                IntPtr native = Djinee.Discretization_Factory_Get_Float64_Float64(start, end);
                if (IntPtr.Zero == native)
                {
                    return null;
                }
                else
                {
                    bool AlreadyExists = false;
                    Discretization managedObject = Discretization.Factory.Get(out AlreadyExists, native);
                    // The extra handle is released when a wrapper for the pointer already exists,
                    // so that wrapper still owns exactly one.
                    if( AlreadyExists )
                    {
                        Djinee.Discretization_Release(native);
                    }
                    return managedObject;
                }
            }

            internal override Discretization CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Discretization(native);
            }
        }

        public int GetNumElements()
        {
             int result = Djinee.Discretization_GetNumElements(instance);
             GC.KeepAlive(this);
             return result;
        }

        public double GetAt(int index)
        {
             // Keeps this wrapper alive until the native read returns, so the finalizer cannot
             // release the handle mid-call.
             double result = Djinee.Discretization_GetAt_IndexT(instance, index);
             GC.KeepAlive(this);
             return result;
        }

        public int FindIntervalIndex(double parameter)
        {
             int result = Djinee.Discretization_FindIntervalIndex_Float64(instance, parameter);
             GC.KeepAlive(this);
             return result;
        }

        public  bool GetOverlapedIndices(ref int aimStartIndex, ref int aimEndIndex, double start, double end)
        {
             // The caller's current values are copied in and passed by reference, and whatever
             // native code leaves in them is copied back after the call, along with the returned
             // flag; if native code writes nothing, the caller's values come back unchanged.
             int param_0 = aimStartIndex;
             int param_1 = aimEndIndex;
             bool result = Djinee.Discretization_GetOverlapedIndices_IndexT_IndexT_Float64_Float64(instance, ref param_0, ref param_1, start, end);
             GC.KeepAlive(this);
             aimStartIndex = param_0;
             aimEndIndex = param_1;
             return result;
        }

        public void RefineByMinStepSize(double minStepSize)
        {
             // Modifies the native object in place, so counts and values read before this call may
             // no longer match it.
             Djinee.Discretization_RefineByMinStepSize_Float64(instance, minStepSize);
             GC.KeepAlive(this);
        }

        public static DiscretizationFactory Factory
        {
            get
            {
                // Unlocked read first; the write lock and the second null check run only until the
                // factory exists.
                DiscretizationFactory factory = factoryInstance;
                if (factory == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new DiscretizationFactory();
                    }
                    factory = factoryInstance;
                    locker.ExitWriteLock();
                }
                return factory;
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Discretization(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        ~Discretization()
        {
            // Releases the handle once, then zeroes it so a later run skips the release.
            if (IntPtr.Zero != instance)
            {
                Djinee.Discretization_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }

}
