/*
 * Wraps a native container object held as a pointer: every call passes instance to the matching
 * Djinee function, and the finalizer releases the pointer. The nested factory's TryImport is the
 * only way shown to get a wrapper; it hands a Location and an optional RouteProtocoll to native
 * code and returns null when no object comes back. GetNumElements and GetAt expose the elements by
 * index, and the index is not range-checked on the managed side.
 */
namespace BradaTo.SDK
{
    public class AchseContainerTRA
    {
        public System.Int32 GetNumElements()
        {
            System.Int32 __ret = Djinee.AchseContainerTRA_GetNumElements(instance);
            // Keeps this wrapper reachable until the native call returns, so the finalizer cannot
            // release instance while the call still uses it.
            System.GC.KeepAlive(this);
            return __ret;
        }

        /// <summary>
        /// Reads eleven values for one element in a single native call. Each ref argument is copied
        /// into a local, the locals go to native code by reference, and the results are copied back
        /// only after the call returns, so the caller's current values are what native code sees on
        /// entry.
        /// </summary>
        public void GetAt(ref double aimRStart, ref double aimREnd, ref double aimRW, ref double aimHW, ref double aimAngle, ref double aimStation, ref System.Int32 aimKennzahl, ref double aimLength, ref double aimUStart, ref double aimUEnd, ref double aimC, System.Int32 index)
        {
            System.Double __aimRStartMarshal = aimRStart;
            System.Double __aimREndMarshal = aimREnd;
            System.Double __aimRWMarshal = aimRW;
            System.Double __aimHWMarshal = aimHW;
            System.Double __aimAngleMarshal = aimAngle;
            System.Double __aimStationMarshal = aimStation;
            System.Int32 __aimKennzahlMarshal = aimKennzahl;
            System.Double __aimLengthMarshal = aimLength;
            System.Double __aimUStartMarshal = aimUStart;
            System.Double __aimUEndMarshal = aimUEnd;
            System.Double __aimCMarshal = aimC;
            Djinee.AchseContainerTRA_GetAt_Float64_Float64_Float64_Float64_Float64_Float64_Int32_Float64_Float64_Float64_Float64_IndexT(instance, ref __aimRStartMarshal, ref __aimREndMarshal, ref __aimRWMarshal, ref __aimHWMarshal, ref __aimAngleMarshal, ref __aimStationMarshal, ref __aimKennzahlMarshal, ref __aimLengthMarshal, ref __aimUStartMarshal, ref __aimUEndMarshal, ref __aimCMarshal, index);
            System.GC.KeepAlive(this);
            aimRStart = __aimRStartMarshal;
            aimREnd = __aimREndMarshal;
            aimRW = __aimRWMarshal;
            aimHW = __aimHWMarshal;
            aimAngle = __aimAngleMarshal;
            aimStation = __aimStationMarshal;
            aimKennzahl = __aimKennzahlMarshal;
            aimLength = __aimLengthMarshal;
            aimUStart = __aimUStartMarshal;
            aimUEnd = __aimUEndMarshal;
            aimC = __aimCMarshal;
        }

        public static AchseContainerTRAFactory Factory
        {
            get
            {
                // Lazy creation: a read without the lock serves the common case, and only on null
                // is the write lock taken and factoryInstance checked again, so racing first
                // callers share one factory.
                AchseContainerTRAFactory localRef = factoryInstance;
                if (localRef == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new AchseContainerTRAFactory();
                    }

                    localRef = factoryInstance;
                    locker.ExitWriteLock();
                }

                return localRef;
            }
        }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal AchseContainerTRA(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~AchseContainerTRA()
        {
            // Releases the native object once and zeroes the pointer so this wrapper never
            // releases it twice.
            if (System.IntPtr.Zero != instance)
            {
                Djinee.AchseContainerTRA_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static AchseContainerTRAFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class AchseContainerTRAFactory : DjineeFactory<AchseContainerTRA>
        {
            public AchseContainerTRA TryImport(Location file, RouteProtocoll protocoll)
            {
                // file is read without a null check, so a null Location throws
                // NullReferenceException before native code runs; a null protocoll is sent as
                // IntPtr.Zero.
                System.IntPtr __fileMarshal = file.instance;
                System.IntPtr __protocollMarshal = protocoll != null ? protocoll.instance : System.IntPtr.Zero;
                System.IntPtr __ret = Djinee.AchseContainerTRA_Factory_TryImport_Location_RouteProtocoll(__fileMarshal, __protocollMarshal);
                AchseContainerTRA __retRet = default(AchseContainerTRA);
                if (System.IntPtr.Zero != __ret)
                {
                    System.Boolean found;
                    // When Factory.Get reports found, the reference TryImport just returned is
                    // surplus and is released.
                    __retRet = Factory.Get(out found, __ret);
                    if (found)
                        Djinee.AchseContainerTRA_Release(__ret);
                }
                System.GC.KeepAlive(file);
                if (protocoll != null)
                    System.GC.KeepAlive(protocoll);
                return __retRet;
            }

            internal override AchseContainerTRA CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new AchseContainerTRA(native);
            }
        }
    }
}
