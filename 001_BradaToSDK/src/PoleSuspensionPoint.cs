/*
 * Wraps a native pole suspension point handle. Callers can reach the Pole and PylonPoint of this
 * suspension point, read the pylon point name, its own name and Guid, and convert it to the more
 * general SuspensionPoint view. Related objects come back as handles and are wrapped through their
 * type's factory, with the returned handle released when a wrapper already existed. Names and the
 * Guid are wrapped anew on each call. The shared PoleSuspensionPointFactory also supplies wrappers
 * for Array_PoleSuspensionPoint and SuspensionPoint.AsType_PoleSuspensionPoint.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// The internal constructor takes an existing handle, so callers obtain instances through
    /// PoleSuspensionPointFactory or through methods that return this type.
    /// </summary>
    public class PoleSuspensionPoint
    {                                   
        /// <summary>
        /// Tries to get the Pole of this suspension point
        /// </summary>
        /// <returns>The pole or <c>null</c>, if not found</returns>
        public Pole TryGetPole()
        {
                        
            // A zero handle, meaning no pole was found, becomes null.
            nint retVal_n = Djinee.PoleSuspensionPoint_TryGetPole(instance);

            Pole retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = Pole.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // An existing Pole wrapper is returned as it is, and the extra handle is released.
                if (retVal_alreadyExisted) Djinee.Pole_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);

            return retVal_m;
        }

        /// <summary>
        /// Tries to get the PylonPoint of this suspension point.
        /// </summary>
        /// <returns>The pylon point or <c>null</c>, if not found</returns>
        public PylonPoint TryGetPylonPoint()
        {
                        
            nint retVal_n = Djinee.PoleSuspensionPoint_TryGetPylonPoint(instance);

            PylonPoint retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = PylonPoint.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // Same handling, using PylonPoint.Factory and PylonPoint_Release.
                if (retVal_alreadyExisted) Djinee.PylonPoint_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);

            return retVal_m;
        }

        public UString GetPylonPointName()
        {
           
            // Returns only the name, as a new UString on each call, without wrapping the
            // PylonPoint; a zero handle gives null.
            nint retVal_n = Djinee.PoleSuspensionPoint_GetPylonPointName(instance);

            var retVal_m = (IntPtr.Zero != retVal_n) ? (new UString(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public Guid GetGuid()
        {
            
            // A new Guid wrapper on each call; null for a zero handle.
            nint retVal_n = Djinee.PoleSuspensionPoint_GetGuid(instance);

            var retVal_m = (IntPtr.Zero != retVal_n) ? (new Guid(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public UString GetName()
        {
            
            nint retVal_n = Djinee.PoleSuspensionPoint_GetName(instance);

            var retVal_m = (IntPtr.Zero != retVal_n) ? (new UString(retVal_n)) : (null);

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public bool IsType_SuspensionPoint()
        {
                        
            // Boolean answer only; AsType_SuspensionPoint below returns the wrapper or null.
            var retVal_n = Djinee.PoleSuspensionPoint_IsType_SuspensionPoint(instance);

            GC.KeepAlive(this);

            return retVal_n;
        }

        public SuspensionPoint AsType_SuspensionPoint()
        {
            
            nint retVal_n = Djinee.PoleSuspensionPoint_AsType_SuspensionPoint(instance);

            SuspensionPoint retVal_m;
            if (IntPtr.Zero != retVal_n)
            {
                bool retVal_alreadyExisted;
                retVal_m = SuspensionPoint.Factory.Get(out retVal_alreadyExisted, retVal_n);
                // The SuspensionPoint wrapper comes from SuspensionPoint.Factory, so an
                // already-wrapped handle is released here.
                if (retVal_alreadyExisted) Djinee.SuspensionPoint_Release(retVal_n);
            }
            else
            {
                retVal_m = null;
            }

            GC.KeepAlive(this);;

            return retVal_m;
        }

        public static PoleSuspensionPointFactory Factory
        {
            get
            {
                // Same double-checked creation as the other factories: no lock once set, and the
                // write lock and check run only while it is null.
                PoleSuspensionPointFactory tmp = factoryInstance;
                if (null == tmp)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new PoleSuspensionPointFactory();
                    }
                    tmp = factoryInstance;
                    locker.ExitWriteLock();
                }
                return tmp;
            }
        }

        private static PoleSuspensionPointFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        public class PoleSuspensionPointFactory : DjineeFactory<PoleSuspensionPoint>
        {                             
            internal override PoleSuspensionPoint CreateManaged(nint native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new PoleSuspensionPoint(native);
            }
        }

        internal  nint instance = IntPtr.Zero;
        internal PoleSuspensionPoint(nint native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~PoleSuspensionPoint()
        {
            if (IntPtr.Zero != instance)
            {
                // Guarded release, then the handle is zeroed so it is not released twice.
                Djinee.PoleSuspensionPoint_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
