/*
 * Wraps a native suspension point handle and gives its Guid and name. It also checks at run time
 * whether the point can be viewed as a SuspensionPoint or as a PoleSuspensionPoint. AsType results
 * pass through the target type's factory, with the returned handle released when that factory
 * already had a wrapper, while the Guid and name are wrapped anew on each call. Together with
 * PoleSuspensionPoint.AsType_SuspensionPoint, this lets callers move in both directions between
 * the two views.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class SuspensionPoint
    {
        /// <summary>
        /// The GUID of this suspension point.
        /// </summary>
        /// <returns>The GUID</returns>
        public Guid GetGuid()
        {
            nint retVal_n = Djinee.SuspensionPoint_GetGuid(instance);

            // A zero handle yields null; otherwise a new Guid is built on every call.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new Guid(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// The name of the suspension point. Empty if no name.
        /// </summary>
        /// <returns>The name</returns>
        public UString GetName()
        {
            nint retVal_n = Djinee.SuspensionPoint_GetName(instance);

            // A zero handle gives null, which is distinct from the empty name described above.
            var retVal_m = (IntPtr.Zero != retVal_n) ? (new UString(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Does this dynamic cast to a SuspensionPoint?
        /// </summary>
        /// <returns>true if it is</returns>
        public bool IsType_SuspensionPoint()
        {
                        
            // Answers without building a wrapper; AsType_SuspensionPoint gives the wrapper itself.
            var retVal_n = Djinee.SuspensionPoint_IsType_SuspensionPoint(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        /// <summary>
        /// Dynamic casts to a SuspensionPoint.
        /// </summary>
        /// <returns>The new SuspensionPoint or <c>null</c>, if not possible</returns>
        public SuspensionPoint AsType_SuspensionPoint()
        {
            
            nint retVal_n = Djinee.SuspensionPoint_AsType_SuspensionPoint(instance);

            SuspensionPoint retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                // The unqualified Factory is this class's own shared SuspensionPointFactory.
                retVal_m = Factory.Get(out retVal_alreadyExisted, retVal_n);
                // If that factory had already wrapped the handle, the duplicate is released and
                // the existing wrapper is returned.
                if (retVal_alreadyExisted) Djinee.SuspensionPoint_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        /// <summary>
        /// Does this dynamic cast to a PoleSuspensionPoint?
        /// </summary>
        /// <returns>true if it is</returns>
        public bool IsType_PoleSuspensionPoint()
        {
                        
            // Answers without creating a PoleSuspensionPoint wrapper.
            var retVal_n = Djinee.SuspensionPoint_IsType_PoleSuspensionPoint(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        /// <summary>
        /// Dynamic casts to a PoleSuspensionPoint.
        /// </summary>
        /// <returns>The new PoleSuspensionPoint or <c>null</c>, if not possible</returns>
        public PoleSuspensionPoint AsType_PoleSuspensionPoint()
        {
            nint retVal_n = Djinee.SuspensionPoint_AsType_PoleSuspensionPoint(instance);

            PoleSuspensionPoint retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                // Crosses to PoleSuspensionPoint.Factory, the same factory that
                // Array_PoleSuspensionPoint.GetAt uses for that type.
                retVal_m = PoleSuspensionPoint.Factory.Get(out retVal_alreadyExisted, retVal_n);
                if (retVal_alreadyExisted) Djinee.PoleSuspensionPoint_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public static SuspensionPointFactory Factory
        {
            get
            {
                // The factory is read without the lock first. The write lock and second null check
                // run only until the factory exists, so a single instance is created.
                SuspensionPointFactory tmp = factoryInstance;
                if (null == tmp)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new SuspensionPointFactory();
                    }
                    tmp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmp;
            }
        }

        private static SuspensionPointFactory factoryInstance = null;
        /// <summary>
        /// Protects only the one-time creation of factoryInstance.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class SuspensionPointFactory : DjineeFactory<SuspensionPoint>
        {                             
            /// <summary>
            /// Wraps a non-zero handle in a new SuspensionPoint, which releases it in its
            /// finalizer.
            /// </summary>
            internal override SuspensionPoint CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new SuspensionPoint(native);
            }
        }

        /// <summary>
        /// Handle owned by this wrapper; the finalizer releases it once and zeroes it.
        /// </summary>
        internal  nint instance = IntPtr.Zero;
        internal SuspensionPoint(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~SuspensionPoint()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.SuspensionPoint_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
