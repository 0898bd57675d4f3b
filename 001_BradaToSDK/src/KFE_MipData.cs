/*
 * Wraps a native mip-data handle. The nested factory creates it from a level count, a height and a
 * width, and SetLevel then hands native code a raw data pointer and byte count for one level at a
 * time. KFE_Texture.Factory.GetMIP takes this wrapper to build a texture. The factory maps a zero
 * native result to null, and the finalizer releases the handle.
 */
namespace BradaTo.SDK
{
    public class KFE_MipData
    {
        // The following methods were generated from KFE_MipData.h and function declarations in Primitive3DInterface.i
        
        #pragma warning disable 1591
        // void KFE_MipData_SetLevel(KFE_MipData *, IndexT, void *, SizeT)
        public void SetLevel(
                int level,
                System.IntPtr data,
                int numBytes)
        {
            // level, data and numBytes go to native code unchanged, so numBytes must describe the
            // memory that data points to, and the caller keeps that memory valid for the call.
            Djinee.KFE_MipData_SetLevel_IndexT_void_SizeT(instance, level, data, numBytes);
            System.GC.KeepAlive(this);
        }

        #pragma warning restore 1591

        /// <summary>
        /// Lazily creates the single factory; only a null read takes the lock, and the recheck
        /// inside it keeps one factory.
        /// </summary>
        public static KFE_MipDataFactory Factory
        {
            get
            {
                KFE_MipDataFactory t = factoryInstance;

                if (t == null)
                {
                    locker.EnterWriteLock();

                    // double checked locking
                    if (factoryInstance == null)
                    {
                        factoryInstance = new KFE_MipDataFactory();
                    }

                    t = factoryInstance;


                    locker.ExitWriteLock();
                }

                return t;
            }
        }

        public class KFE_MipDataFactory : BradaTo.SDK.DjineeFactory<BradaTo.SDK.KFE_MipData>
        {
            // KFE_MipData * KFE_MipData_Factory_Get(SizeT, SizeT, SizeT)
            public BradaTo.SDK.KFE_MipData Get(
                    int levels,
                    int height,
                    int width)
            {
                // The arguments keep the native order: levels, then height, then width, all passed
                // as plain ints.
                System.IntPtr __ret = Djinee.KFE_MipData_Factory_Get_SizeT_SizeT_SizeT(levels, height, width);
                BradaTo.SDK.KFE_MipData __retManaged;
                // A zero handle maps to null with nothing to release.
                if (System.IntPtr.Zero == __ret)
                {
                    __retManaged = null;
                }
                else
                {
                    bool found;
                    // The shared factory returns the wrapper for __ret and sets found.
                    __retManaged = (BradaTo.SDK.KFE_MipData.Factory.Get(out found, __ret));          
                    // The native reference is released only when the factory reused an existing wrapper
                    // for it.
                    if (found)
                    {
                        Djinee.KFE_MipData_Release(__ret);
                    }
                }
                
                return __retManaged;
            }

            /// <summary>
            /// Wraps a non-zero handle in a new mip-data object.
            /// </summary>
            internal override BradaTo.SDK.KFE_MipData CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native); 
                return new BradaTo.SDK.KFE_MipData(native);
            }
        }


        /// <summary>
        /// Handle owned by this wrapper; zero after release.
        /// </summary>
        internal System.IntPtr instance = System.IntPtr.Zero;

        internal KFE_MipData(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        /// <summary>
        /// Releases the native reference once and zeroes the handle, so a second pass does nothing.
        /// </summary>
        ~KFE_MipData()
        {
            if (System.IntPtr.Zero != instance)
            {
                Djinee.KFE_MipData_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        private static KFE_MipDataFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    }
}
