using System;
using System.Threading;

namespace BradaTo.SDK
{
    /// <summary>
    /// SoundPlanFacadesImporter import
    /// </summary>
    public class SoundPlanFacadesImporter
    {
        /// <summary>
        /// Number of the imported facadepoints
        /// </summary>
        public int GetNumFacadePoints()
        {
            // Facade point indices for every getter below run from 0 to this count minus 1; none
            // is range-checked here.
            int returnValue = Djinee.SoundPlanFacadesImporter_GetNumFacadePoints(instance);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Number of the floors at the given preview
        /// </summary>
        public int GetNumFloors(int facadePointIndex)
        {
            // The count refers to the facade point at the given index.
            int returnValue = Djinee.SoundPlanFacadesImporter_GetNumFloors_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the object number
        /// </summary>
        public int GetObjectID(int facadePointIndex)
        {
            int returnValue = Djinee.SoundPlanFacadesImporter_GetObjectID_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the point id
        /// </summary>
        public int GetPointID(int facadePointIndex)
        {
            int returnValue = Djinee.SoundPlanFacadesImporter_GetPointID_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the receptor point
        /// </summary>
        public UString GetPointName(int facadePointIndex)
        {
            // A zero pointer from the engine becomes null, so callers must check the name for
            // null.
            IntPtr returnValuenative = Djinee.SoundPlanFacadesImporter_GetPointName_IndexT(instance, facadePointIndex);
            UString returnValue = (IntPtr.Zero != returnValuenative) ? new UString(returnValuenative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the area of use (00 MI for mixed area)
        /// </summary>
        public int GetUsage(int facadePointIndex)
        {
            // Returned as an int code, not as the text shown in the source file.
            int returnValue = Djinee.SoundPlanFacadesImporter_GetUsage_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the house id
        /// </summary>
        public int GetHouseID(int facadePointIndex)
        {
            int returnValue = Djinee.SoundPlanFacadesImporter_GetHouseID_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the direction
        /// </summary>
        public UString GetDirection(int facadePointIndex)
        {
            // Like the point name, the direction may come back null.
            IntPtr returnValuenative = Djinee.SoundPlanFacadesImporter_GetDirection_IndexT(instance, facadePointIndex);
            UString returnValue = (IntPtr.Zero != returnValuenative) ? new UString(returnValuenative) : null;
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the rotation
        /// </summary>
        public Double GetRotation(int facadePointIndex)
        {
            // Values are returned as stored after parsing, with no conversion on the managed side.
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetRotation_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the position x coordinate
        /// </summary>
        public Double GetPositionX(int facadePointIndex)
        {
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetPositionX_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the y coordinate
        /// </summary>
        public Double GetPositionY(int facadePointIndex)
        {
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetPositionY_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the z coordinate
        /// </summary>
        public Double GetPositionZ(int facadePointIndex)
        {
            // Together with X and Y gives the stored position; the terrain height comes separately
            // from GetTerrainHeight.
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetPositionZ_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the terrain height
        /// </summary>
        public Double GetTerrainHeight(int facadePointIndex)
        {
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetTerrainHeight_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the immission chek for the day
        /// </summary>
        public Double GetLimitValueDay(int facadePointIndex)
        {
            // Day and night each have a limit, an immission value and a violation value, read from
            // separate columns.
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetLimitValueDay_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the immission value for the day
        /// </summary>
        public Double GetImmissionValueDay(int facadePointIndex)
        {
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetImmissionValueDay_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the difference between immission valie and immission chek day
        /// </summary>
        public Double GetViolationDay(int facadePointIndex)
        {
            // Read from the file as imported, not computed from the limit and immission values
            // here.
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetViolationDay_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the immission chek for the night
        /// </summary>
        public Double GetLimitValueNight(int facadePointIndex)
        {
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetLimitValueNight_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the immission value for the night
        /// </summary>
        public Double GetImmissionValueNight(int facadePointIndex)
        {
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetImmissionValueNight_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// read value for the difference between immission valie and immission chek night
        /// </summary>
        public Double GetViolationNight(int facadePointIndex)
        {
            // Read from the file as imported, not computed from the limit and immission values
            // here.
            Double returnValue = Djinee.SoundPlanFacadesImporter_GetViolationNight_IndexT(instance, facadePointIndex);
            GC.KeepAlive(this);
            return returnValue;
        }
        #region native checked factory

        // === TYPE THREAD-SAFE FACTORY === //
        private static SoundPlanFacadesImporterFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

        /// <summary>
        /// Retrieves an instance of the thread-safe factory for this type.
        /// </summary>
        public static SoundPlanFacadesImporterFactory Factory
        {
            get
            {
                SoundPlanFacadesImporterFactory ret = factoryInstance;

                if (null == ret)
                {
                    locker.EnterWriteLock();
                    if (null == factoryInstance)
                    {
                        // Created once under the write lock; later reads return the cached
                        // factory.
                        factoryInstance = new SoundPlanFacadesImporterFactory();
                    }
                    ret = factoryInstance;
                    locker.ExitWriteLock();
                }

                return ret;
            }
        }

        public class SoundPlanFacadesImporterFactory : DjineeFactory<SoundPlanFacadesImporter>
        {
            /// <summary>
            /// import csv file exported from souandplan caller functio is responsible to do a pre-clean
            /// of csv file (line 7 should content the data description.
            /// The import file should contain english number decimal point by convention.
            /// </summary>
            public SoundPlanFacadesImporter TryImport(Location csvFile)
            {
                // csvFile must not be null; its native pointer is read directly.
                IntPtr csvFilenative = csvFile.instance;

                // A zero pointer means the import failed, and TryImport then returns null instead
                // of throwing.
                IntPtr nativeInstancePtr = Djinee.SoundPlanFacadesImporter_Factory_TryImport_Location(csvFilenative);

                SoundPlanFacadesImporter ret = null;
                if (IntPtr.Zero != nativeInstancePtr)
                {
                    bool found = false;
                    // A reused wrapper keeps its own reference, so the one from the import is
                    // released.
                    ret = SoundPlanFacadesImporter.Factory.Get(out found, nativeInstancePtr);
                    if (found)
                    {
                        Djinee.SoundPlanFacadesImporter_Release(nativeInstancePtr);
                    }
                }

                // The file location stays alive until the native import has finished reading it.
                GC.KeepAlive(csvFile);

                return ret;
            }

            internal override SoundPlanFacadesImporter CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);

                return new SoundPlanFacadesImporter(native);
            }
        }
        #endregion

        // === NATIVE POINTER === //
        internal IntPtr instance = IntPtr.Zero;

        internal SoundPlanFacadesImporter(IntPtr native)
        {
            // The finalizer assumes a valid pointer, so zero is rejected here.
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }

        // === DTOR === //
        ~SoundPlanFacadesImporter()
        {
            if (IntPtr.Zero != instance)
            {
                // Releases the imported data when the wrapper is collected.
                Djinee.SoundPlanFacadesImporter_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
