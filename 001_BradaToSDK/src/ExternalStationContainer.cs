/*
 * Wraps a native table in which each row holds three stations, named internal, incoming and
 * outgoing, and exposes lookups, edits and a remapping between route elements. Each method passes
 * the wrapper's native handle and plain values to a matching Djinee call. It then calls
 * GC.KeepAlive, so the finalizer, which releases the handle, cannot run during the native call.
 * Rows are addressed by an int index, and several edits pass an int result from native code
 * straight through. Wrappers are created only through the nested factory, which comes from the
 * lazily built Factory property.
 */
using System;

namespace BradaTo.SDK
{
    public class ExternalStationContainer
    {
        public int GetNumEntries()
        {
            int ret = Djinee.ExternalStationContainer_GetNumEntries(this.instance);

            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// All three ref values are copied to locals, handed to native code by ref, and then
        /// written back. The index selects the row and is not range-checked on the managed side.
        /// </summary>
        public void GetAt(ref double aimIntern, ref double aimIncoming, ref double aimOutgoing, int index)
        {
            double aim0 = aimIntern;
            double aim1 = aimIncoming;
            double aim2 = aimOutgoing;

            Djinee.ExternalStationContainer_GetAt_Float64_Float64_Float64_IndexT(this.instance, ref aim0, ref aim1, ref aim2, index);

            GC.KeepAlive(this);

            aimIntern = aim0;
            aimIncoming = aim1;
            aimOutgoing = aim2;
        }


        public int TryFindInternal(double internalStation)
        {
            int ret = Djinee.ExternalStationContainer_TryFindInternal_Float64(this.instance, internalStation);

            GC.KeepAlive(this);

            return ret;
        }


        public int SetInternalAt(int index, double newInternal)
        {
            int ret = Djinee.ExternalStationContainer_SetInternalAt_IndexT_Float64(this.instance, index, newInternal);

            GC.KeepAlive(this);

            return ret;
        }


        public void SetIncomingAt(int index, double newIncoming)
        {
            Djinee.ExternalStationContainer_SetIncomingAt_IndexT_Float64(this.instance, index, newIncoming);

            GC.KeepAlive(this);
        }


        public void SetOutgoingAt(int index, double newOutgoing)
        {
            Djinee.ExternalStationContainer_SetOutgoingAt_IndexT_Float64(this.instance, index, newOutgoing);

            GC.KeepAlive(this);
        }


        public void Clear()
        {
            Djinee.ExternalStationContainer_Clear(this.instance);

            GC.KeepAlive(this);
        }


        public int Add(double intern, double incoming, double outgoing)
        {
            int ret = Djinee.ExternalStationContainer_Add_Float64_Float64_Float64(this.instance, intern, incoming, outgoing);

            GC.KeepAlive(this);

            return ret;
        }


        public void RemoveAt(int index)
        {
            Djinee.ExternalStationContainer_RemoveAt_IndexT(this.instance, index);

            GC.KeepAlive(this);
        }


        public double GetExternal(double internalStation)
        {
            double ret = Djinee.ExternalStationContainer_GetExternal_Float64(this.instance, internalStation);

            GC.KeepAlive(this);

            return ret;
        }


        /// <summary>
        /// Returns the native success flag. aimInternal is overwritten with whatever native code
        /// stored in the local, even when the flag is false, so check the result before using it.
        /// </summary>
        public bool TryGetInternal(ref double aimInternal, double externalStation)
        {
            double aim0 = aimInternal;

            bool ret = Djinee.ExternalStationContainer_TryGetInternal_Float64_Float64(this.instance, ref aim0, externalStation);

            GC.KeepAlive(this);

            aimInternal = aim0;

            return ret;
        }


        public void Transform(RouteElement2D oldAchse, RouteElement2D newAchse, Transformer optTransformer)
        {
            // Null arguments are not rejected here. They are passed as zero pointers, so
            // optTransformer and either route element may be null from the wrapper's point of
            // view.
            var pOldAchse = oldAchse != null ? oldAchse.instance : IntPtr.Zero;
            var pNewAchse = newAchse != null ? newAchse.instance : IntPtr.Zero;
            var pOptTransformer = optTransformer != null ? optTransformer.instance : IntPtr.Zero;

            Djinee.ExternalStationContainer_Transform_RouteElement2D_RouteElement2D_Transformer(this.instance, pOldAchse, pNewAchse,
                    pOptTransformer);
            GC.KeepAlive(this);
            // Each non-null argument is kept alive until the native call returns. Its handle was
            // read before the call, and without this its finalizer could release that handle while
            // native code is still using it.
            if (oldAchse != null)
            {
                GC.KeepAlive(oldAchse);
            }


            if (newAchse != null)
            {
                GC.KeepAlive(newAchse);
            }


            if (optTransformer != null)
            {
                GC.KeepAlive(optTransformer);
            }
        }


        internal ExternalStationContainer(IntPtr native)
        {
            // Takes over one native reference. A zero pointer fails the assert, and the finalizer
            // later releases the stored handle.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        ~ExternalStationContainer()
        {
            if (IntPtr.Zero != instance)
            {
                // Zeroing the field after release marks the handle as gone, so it is not released
                // a second time.
                Djinee.ExternalStationContainer_Release(instance);
                instance = IntPtr.Zero;
            }
        }

        internal IntPtr instance = IntPtr.Zero;

        private static ExternalStationContainerFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public static ExternalStationContainerFactory Factory
        {
            get
            {
                // Lazy, double-checked creation of the single shared factory: first an unlocked
                // read, then a second test under the write lock, so only one factory is ever
                // stored.
                var r = factoryInstance;
                if (r == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new ExternalStationContainerFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }

        public class ExternalStationContainerFactory : DjineeFactory<ExternalStationContainer>
        {
            public ExternalStationContainer Get()
            {
                var native = Djinee.ExternalStationContainer_Factory_Get();
                if (IntPtr.Zero == native)
                    return null;

                // Get sets found when it returns a wrapper it already had for this pointer. That
                // wrapper keeps its own reference, so the extra reference produced by this call is
                // released.
                var managed = ExternalStationContainer.Factory.Get(out var found, native);
                if (found)
                    Djinee.ExternalStationContainer_Release(native);

                return managed;
            }


            internal override ExternalStationContainer CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new ExternalStationContainer(native);
            }
        }
    }
}
