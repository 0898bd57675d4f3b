/*
 * Wraps a native bundle record holding two unsigned counts and two VectorD2 values, which the
 * getters read through the stored handle. Wrappers come from a lazily created factory, either
 * through GetSingle with no arguments or from explicit counts and vectors. Each pointer the native
 * call returns goes through the DjineeFactory base, and when that base reports an existing
 * wrapper, the pointer is released again here. The finalizer frees the handle once the wrapper is
 * collected.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Data_Bundle
    {
        public UInt32 GetAnzahlX()
        {
            // The count getters pass the native uint through unchanged, with no range check in
            // this layer.
            uint result = Djinee.Data_Bundle_GetAnzahlX(instance);
            GC.KeepAlive(this);

            return result;
        }
        public UInt32 GetAnzahlY()
        {
            uint result = Djinee.Data_Bundle_GetAnzahlY(instance);
            GC.KeepAlive(this);

            return result;
        }
        public VectorD2 GetLichterAbstand()
        {
            IntPtr result = Djinee.Data_Bundle_GetLichterAbstand(instance);
            // The vector getters return null for a zero pointer. Otherwise they return a new
            // VectorD2 around it.
            VectorD2 value = IntPtr.Zero != result ? new VectorD2(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public VectorD2 GetProfilVerschiebung()
        {
            IntPtr result = Djinee.Data_Bundle_GetProfilVerschiebung(instance);
            VectorD2 value = IntPtr.Zero != result ? new VectorD2(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        private static Data_BundleFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static Data_BundleFactory Factory
        {
            get
            {
                // Lazy creation with a double check. Once the factory exists, callers take the
                // fast path and never touch the lock.
                Data_BundleFactory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Data_BundleFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        public class Data_BundleFactory : DjineeFactory<Data_Bundle>
        {
            public Data_Bundle GetSingle()
            {
                // The call takes no arguments. A zero result yields null, and a found wrapper
                // causes the fresh pointer to be released below.
                IntPtr result = Djinee.Data_Bundle_Factory_GetSingle();
                bool found = false;
                Data_Bundle value = IntPtr.Zero != result ? Data_Bundle.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_Bundle_Release(result);
                }
                return value;
            }
            public Data_Bundle GetBundle(uint anzahlX, uint anzahlY, VectorD2 lichterAbstand, VectorD2 profilVerschiebung)
            {
                // lichterAbstand and profilVerschiebung must be non-null, since their handles are
                // read without a check. anzahlX and anzahlY cross as plain values.
                IntPtr ptrLichterAbstand = lichterAbstand.instance;
                IntPtr ptrProfilVerschiebung = profilVerschiebung.instance;
                IntPtr result = Djinee.Data_Bundle_Factory_GetBundle_UInt32_UInt32_VectorD2_VectorD2(anzahlX, anzahlY, ptrLichterAbstand, ptrProfilVerschiebung);
                bool found = false;
                Data_Bundle value = IntPtr.Zero != result ? Data_Bundle.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_Bundle_Release(result);
                }
                // Keeps both vector wrappers reachable until the native call has returned, so
                // their finalizers cannot release the handles it was given.
                GC.KeepAlive(lichterAbstand);
                GC.KeepAlive(profilVerschiebung);
                return value;
            }
            internal override Data_Bundle CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Bundle(native);
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Bundle(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Frees the native handle once and zeroes it so it is not released twice.
        /// </summary>
        ~Data_Bundle()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_Bundle_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
