/*
 * Wraps a native Autocad data record behind an IntPtr handle and exposes its two text fields as
 * UString values. Instances come from the nested factory. Each Get calls the Djinee native layer,
 * then passes the returned pointer to the DjineeFactory base, which reports through found whether
 * a wrapper for it already exists. Both getters keep the wrapper alive until their native call
 * returns, and the finalizer releases the handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Data_Autocad
    {
        public UString GetAutocadSource()
        {
            // A zero pointer from the native side becomes null, not an empty UString, so callers
            // must check the result.
            IntPtr result = Djinee.Data_Autocad_GetAutocadSource(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            // Keeps this wrapper reachable until the native call above has returned, so the
            // finalizer cannot release instance while the call is using it.
            GC.KeepAlive(this);

            return value;
        }
        public UString GetAutocadHandle()
        {
            IntPtr result = Djinee.Data_Autocad_GetAutocadHandle(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        private static Data_AutocadFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static Data_AutocadFactory Factory
        {
            // Reads the field first without the lock. Only callers that see null take the write
            // lock and check again, so racing threads end up sharing one factory.
            get
            {
                Data_AutocadFactory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Data_AutocadFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        public class Data_AutocadFactory : DjineeFactory<Data_Autocad>
        {
            public Data_Autocad Get()
            {
                // When the factory reports an existing wrapper, it releases the pointer it was handed
                // here, so the existing wrapper does not hold an extra reference on top of its own.
                IntPtr result = Djinee.Data_Autocad_Factory_Get();
                bool found = false;
                Data_Autocad value = IntPtr.Zero != result ? Data_Autocad.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_Autocad_Release(result);
                }
                return value;
            }
            public Data_Autocad Get(UString autocadSource, UString autocadHandle)
            {
                // Both strings must be non-null: their instance is read directly, so a null
                // argument throws NullReferenceException before any native call.
                IntPtr ptrAutocadSource = autocadSource.instance;
                IntPtr ptrAutocadHandle = autocadHandle.instance;
                IntPtr result = Djinee.Data_Autocad_Factory_Get_UString_UString(ptrAutocadSource, ptrAutocadHandle);
                bool found = false;
                Data_Autocad value = IntPtr.Zero != result ? Data_Autocad.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_Autocad_Release(result);
                }
                GC.KeepAlive(autocadSource);
                GC.KeepAlive(autocadHandle);
                return value;
            }
            /// <summary>
            /// Wraps a non-zero native pointer in a new Data_Autocad; the constructor asserts the
            /// same condition again.
            /// </summary>
            internal override Data_Autocad CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Autocad(native);
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Autocad(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the native handle once and zeroes it, so a repeated pass through this code does
        /// nothing.
        /// </summary>
        ~Data_Autocad()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_Autocad_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
