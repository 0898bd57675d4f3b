/*
 * Wraps a native route record with start and end node names and, for each end, a delta arc length
 * and a delta height. The factory creates one either with no arguments or from all six values. It
 * resolves the native pointer through the DjineeFactory base and releases the pointer again when a
 * wrapper is found. The getters read fields through the stored handle, and the finalizer releases
 * it.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Data_Route
    {
        public UString GetStartNode()
        {
            IntPtr result = Djinee.Data_Route_GetStartNode(instance);
            // A zero pointer yields null, so a route without a start node gives null, not an empty
            // string.
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public UString GetEndNode()
        {
            IntPtr result = Djinee.Data_Route_GetEndNode(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public double GetStartDeltaArcLength()
        {
            // The four delta getters return the native double unchanged. This layer checks neither
            // sign nor range.
            double result = Djinee.Data_Route_GetStartDeltaArcLength(instance);
            GC.KeepAlive(this);

            return result;
        }
        public double GetStartDeltaHeight()
        {
            double result = Djinee.Data_Route_GetStartDeltaHeight(instance);
            GC.KeepAlive(this);

            return result;
        }
        public double GetEndDeltaArcLength()
        {
            double result = Djinee.Data_Route_GetEndDeltaArcLength(instance);
            GC.KeepAlive(this);

            return result;
        }
        public double GetEndDeltaHeight()
        {
            double result = Djinee.Data_Route_GetEndDeltaHeight(instance);
            GC.KeepAlive(this);

            return result;
        }
        private static Data_RouteFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static Data_RouteFactory Factory
        {
            get
            {
                // Lazy, double-checked creation of the shared factory. Later calls return the
                // field without locking.
                Data_RouteFactory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Data_RouteFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        public class Data_RouteFactory : DjineeFactory<Data_Route>
        {
            public Data_Route Get()
            {
                // Returns null when the native side gives a zero pointer. Otherwise the result is
                // resolved and a found pointer is released.
                IntPtr result = Djinee.Data_Route_Factory_Get();
                bool found = false;
                Data_Route value = IntPtr.Zero != result ? Data_Route.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_Route_Release(result);
                }
                return value;
            }
            public Data_Route Get(UString startNode, UString endNode, double startDeltaArcLength, double startDeltaHeight, double endDeltaArcLength, double endDeltaHeigth)
            {
                // startNode and endNode must be non-null, because their handles are read without a
                // check.
                IntPtr ptrStartNode = startNode.instance;
                IntPtr ptrEndNode = endNode.instance;
                // The four doubles are positional: start arc length, start height, end arc length,
                // end height. Swapping two of them would still compile and store the wrong values.
                IntPtr result = Djinee.Data_Route_Factory_Get_UString_UString_Float64_Float64_Float64_Float64(ptrStartNode, ptrEndNode, startDeltaArcLength, startDeltaHeight, endDeltaArcLength, endDeltaHeigth);
                bool found = false;
                Data_Route value = IntPtr.Zero != result ? Data_Route.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_Route_Release(result);
                }
                // Keeps both strings reachable until the native call has returned.
                GC.KeepAlive(startNode);
                GC.KeepAlive(endNode);
                return value;
            }
            /// <summary>
            /// Wraps a non-zero pointer in a new Data_Route.
            /// </summary>
            internal override Data_Route CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Route(native);
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Route(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the native handle once and zeroes it.
        /// </summary>
        ~Data_Route()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_Route_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
