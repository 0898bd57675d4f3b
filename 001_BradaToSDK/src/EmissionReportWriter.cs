using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// Wraps a native report writer; every method hands raw native pointers to the engine, so each
    /// argument must stay reachable until the call returns.
    /// </summary>
    public class EmissionReportWriter
    {
        /// <summary>
        /// Write a CSV file with a report on the Road Emissions
        /// </summary>
        /// <param name="name">name of the file to write</param>
        /// <param name="sections">an array of road sections, generated bei RoadSegmentation2D</param>
        public void WriteShortCSV(UString name, Array_EmissionSection sections)
        {
            IntPtr instancenative0 = name.instance;
            IntPtr instancenative1 = sections.instance;
            // Neither argument is null-checked; a null name or sections throws
            // NullReferenceException before the native call.
            Djinee.EmissionReportWriter_WriteShortCSV_UString_Array_EmissionSection(instance, instancenative0, instancenative1);
            // The finalizer releases the native pointer, so this and the arguments are kept alive
            // past the native call to stop a collection from freeing them mid-call.
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            GC.KeepAlive(sections);
        }

        /// <summary>
        /// Write a CSV file with a report on the Road Emissions
        /// </summary>
        /// <param name="name">name of the file to write</param>
        /// <param name="sections">an array of road sections, generated bei RoadSegmentation2D</param>
        public void WriteExtendedCSV(UString name, Array_EmissionSection sections)
        {
            IntPtr instancenative0 = name.instance;
            IntPtr instancenative1 = sections.instance;
            Djinee.EmissionReportWriter_WriteExtendedCSV_UString_Array_EmissionSection(instance, instancenative0, instancenative1);
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            GC.KeepAlive(sections);
        }

        /// <summary>
        /// Write a CSV file with a report on the Road Emissions
        /// </summary>
        /// <param name="name">name of the file to write</param>
        /// <param name="sections">an array of road sections, generated bei RoadSegmentation2D</param>
        /// <param name="junctionPoints">an array of the junction points of the road sections</param>
        public void WriteExtendedCSV(UString name, Array_EmissionSection sections, Array_RoadJunctionPoint junctionPoints)
        {
            IntPtr instancenative0 = name.instance;
            IntPtr instancenative1 = sections.instance;
            IntPtr instancenative2 = junctionPoints.instance;
            // Unlike the two-argument overload, this one also passes junction points;
            // junctionPoints must not be null.
            Djinee.EmissionReportWriter_WriteExtendedCSV_UString_Array_EmissionSection_Array_RoadJunctionPoint(instance, instancenative0, instancenative1, instancenative2);
            GC.KeepAlive(this);
            GC.KeepAlive(name);
            GC.KeepAlive(sections);
            GC.KeepAlive(junctionPoints);
        }
        #region native checked factory

        // === TYPE THREAD-SAFE FACTORY === //
        private static EmissionReportWriterFactory factoryInstance = null;
        /// <summary>
        /// A write lock is used even though only one thread ever creates the factory; no read lock
        /// is taken on the fast path.
        /// </summary>
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        /// <summary>
        /// Retrieves an instance of the thread-safe factory for this type.
        /// </summary>
        public static EmissionReportWriterFactory Factory
        {
            get
            {
                // Reading the field once and checking it again under the lock means the factory is
                // created at most once, even when several threads race here.
                EmissionReportWriterFactory ret = factoryInstance;

                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        factoryInstance = new EmissionReportWriterFactory();
                    }
                    ret = factoryInstance;
                    // If the constructor threw, the lock would never be released because there is
                    // no try/finally.
                    locker.ExitWriteLock();
                }

                return ret;
            }
        }

        public class EmissionReportWriterFactory : DjineeFactory<EmissionReportWriter>
        {
            public EmissionReportWriter TryGet(Location file)
            {
                IntPtr filenative = file.instance;

                // Returns null when the native side hands back a zero pointer.
                IntPtr nativeInstancePtr = Djinee.EmissionReportWriter_Factory_TryGet_Location(filenative);

                EmissionReportWriter ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    // The base factory may hand back an existing wrapper for the same pointer;
                    // when it reports a reused one the extra native reference from the call is
                    // released here.
                    ret = EmissionReportWriter.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        Djinee.EmissionReportWriter_Release(nativeInstancePtr);
                    }
                }

                GC.KeepAlive(file);

                return ret;
            }

            internal override EmissionReportWriter CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                // Only called with non-zero pointers; the assert documents that contract.
                return new EmissionReportWriter(native);
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        /// <summary>
        /// Takes ownership of one native reference, which the finalizer releases.
        /// </summary>
        internal EmissionReportWriter(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        // === DTOR === //
        ~EmissionReportWriter()
        {
            if (IntPtr.Zero != instance)
            {
                // Zeroing the pointer after release keeps a repeated finalizer pass from releasing
                // twice.
                Djinee.EmissionReportWriter_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
