/*
 * Wraps a native replacement record that exposes two strings, and creates such records through a
 * lazily built shared factory. GetTexture passes three string handles to native, then resolves the
 * returned handle through the factory's Get. When Get hands back a wrapper it already held, the
 * duplicate reference is dropped. Each instance owns its handle, and its finalizer releases it.
 */
using System;

namespace BradaTo.SDK
{
    public class KorFinReplacement
    {
        public UString GetKorFinName()
        {
            var _result = Djinee.KorFinReplacement_GetKorFinName(instance);
            // A zero handle becomes null; otherwise the string handle is wrapped in a new UString
            // on every call.
            var result = IntPtr.Zero != _result ? (new UString(_result)) : (null);
            GC.KeepAlive(this);
            return result;
        }
        public UString GetFile()
        {
            var _result = Djinee.KorFinReplacement_GetFile(instance);
            var result = IntPtr.Zero != _result ? (new UString(_result)) : (null);
            GC.KeepAlive(this);
            return result;
        }

        public static KorFinReplacement.KorFinReplacementFactory Factory
        {
            get { return  LazyFactory();}
        }

        internal IntPtr instance = IntPtr.Zero;
        internal KorFinReplacement(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~KorFinReplacement()
        {
            if(IntPtr.Zero != instance)
            {
                Djinee.KorFinReplacement_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        private static KorFinReplacement.KorFinReplacementFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// Double-checked creation: the unlocked read skips the lock once the factory exists. The
        /// second null test under the write lock stops two racing first callers from each building
        /// a factory.
        /// </summary>
        private static KorFinReplacement.KorFinReplacementFactory LazyFactory()
        {
            var f = factoryInstance;
            if (null == f)
            {
                locker.EnterWriteLock();
                if (null == factoryInstance)
                {
                    factoryInstance = new KorFinReplacementFactory(); ;
                }

                f = factoryInstance;
                locker.ExitWriteLock();
            }
            return f;
        }

        public class KorFinReplacementFactory : DjineeFactory<KorFinReplacement>
        {
            public KorFinReplacement GetTexture (UString id, UString korFinName, UString filename)

            {        
                
                // All three arguments are dereferenced without a null check, so a null one throws
                // NullReferenceException before native is called.
                var _id = id.instance;
                var _korFinName = korFinName.instance;
                var _filename = filename.instance;
                
                var _result = Djinee.KorFinReplacement_Factory_GetTexture_UString_UString_UString(_id, _korFinName, _filename);
                
                KorFinReplacement result;
                if (IntPtr.Zero == _result)
                {
                    result = null;
                }
                else
                {
                    bool found = false;
                    result = Factory.Get(out found, _result);
                    // The handle from native is released only when Get reports an existing wrapper.
                    // Keep this branch paired with the Get call.
                    if (found)
                    {
                        Djinee.KorFinReplacement_Release(_result);
                    }
                }
                // Keeping the argument wrappers alive until here stops their finalizers from
                // releasing the string handles while native still reads them.
                GC.KeepAlive(id);
                GC.KeepAlive(korFinName);
                GC.KeepAlive(filename);
                return result;
            }
            

            /// <summary>
            /// Wraps a handle in a new instance that takes it over; that instance's finalizer later
            /// releases it.
            /// </summary>
            internal override KorFinReplacement CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new KorFinReplacement(native);
            }

        }
    }
}
