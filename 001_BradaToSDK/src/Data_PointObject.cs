/*
 * Wraps a native point object made of optional parts plus two strings and two flags. The parts are
 * base, base object, site and height definitions, reference, component, scale/rotate and Autocad
 * data. Static TryImport and TryExport move arrays of these objects between native code and a CSV
 * Location. The part getters resolve each returned pointer through that part type's own factory
 * and release the pointer again when a wrapper is found. The nested factory builds a point object
 * from parts, strings and flags, and each wrapper's finalizer frees the handle it holds.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Data_PointObject
    {
        public static bool TryImport(out Array_Data_PointObject aimObjects, Location csvFile)
        {
            // aimObjects is assigned a new array from its factory before the native call, so the
            // out parameter is set even when the import returns false.
            aimObjects = Array_Data_PointObject.Factory.Get();
            IntPtr usedAimObjects = aimObjects.instance;
            IntPtr usedCSVFile = csvFile.instance;
            // The bool result comes straight from the native import. Both wrappers are kept alive
            // until it returns.
            bool result = Djinee.Data_PointObject_TryImport_Array_Data_PointObject_Location(ref usedAimObjects, usedCSVFile);
            GC.KeepAlive(aimObjects);
            GC.KeepAlive(csvFile);
            return result;
        }
        public static bool TryExport(Array_Data_PointObject objects, Location csvFile)
        {
            // objects and csvFile must be non-null, because their handles are read directly.
            IntPtr usedObjects = objects.instance;
            IntPtr usedCSVFile = csvFile.instance;
            bool result = Djinee.Data_PointObject_TryExport_Array_Data_PointObject_Location(usedObjects, usedCSVFile);
            GC.KeepAlive(objects);
            GC.KeepAlive(csvFile);
            return result;
        }
        public UString GetPointObjectType()
        {
            // A zero pointer yields null rather than an empty string.
            IntPtr result = Djinee.Data_PointObject_GetPointObjectType(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public UString GetPowerConnection()
        {
            IntPtr result = Djinee.Data_PointObject_GetPowerConnection(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public bool GetShowLocalZero()
        {
            // The flags come back as the native bool with no conversion.
            bool result = Djinee.Data_PointObject_GetShowLocalZero(instance);
            GC.KeepAlive(this);

            return result;
        }
        public bool GetShowDescription()
        {
            bool result = Djinee.Data_PointObject_GetShowDescription(instance);
            GC.KeepAlive(this);

            return result;
        }
        public Data_Base GetBase()
        {
            // A zero pointer means the part is absent and yields null. Otherwise Data_Base's
            // factory resolves the pointer, and when found is set, this pointer is released with
            // Data_Base_Release. The other part getters below follow the same pattern with their
            // own factory and release function.
            IntPtr result = Djinee.Data_PointObject_GetBase(instance);
            bool found = false;
            Data_Base value = IntPtr.Zero != result ? Data_Base.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_Base_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        public Data_Base_Object GetBaseObject()
        {
            IntPtr result = Djinee.Data_PointObject_GetBaseObject(instance);
            bool found = false;
            Data_Base_Object value = IntPtr.Zero != result ? Data_Base_Object.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_Base_Object_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        public Data_PO_SiteDefinition GetSiteDefinition()
        {
            IntPtr result = Djinee.Data_PointObject_GetSiteDefinition(instance);
            bool found = false;
            Data_PO_SiteDefinition value = IntPtr.Zero != result ? Data_PO_SiteDefinition.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_PO_SiteDefinition_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        public Data_PO_HeightDefinition GetHeightDefinition()
        {
            IntPtr result = Djinee.Data_PointObject_GetHeightDefinition(instance);
            bool found = false;
            Data_PO_HeightDefinition value = IntPtr.Zero != result ? Data_PO_HeightDefinition.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_PO_HeightDefinition_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        public Data_Reference GetReference()
        {
            IntPtr result = Djinee.Data_PointObject_GetReference(instance);
            bool found = false;
            Data_Reference value = IntPtr.Zero != result ? Data_Reference.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_Reference_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        public Data_Component GetComponent()
        {
            IntPtr result = Djinee.Data_PointObject_GetComponent(instance);
            bool found = false;
            Data_Component value = IntPtr.Zero != result ? Data_Component.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_Component_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        public Data_ScaleRotate GetScaleRotate()
        {
            IntPtr result = Djinee.Data_PointObject_GetScaleRotate(instance);
            bool found = false;
            Data_ScaleRotate value = IntPtr.Zero != result ? Data_ScaleRotate.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_ScaleRotate_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        public Data_Autocad GetAutocad()
        {
            // Resolves and releases through Data_Autocad's factory and release function. Mixing
            // them up with another part type's functions would release the wrong kind of native
            // object.
            IntPtr result = Djinee.Data_PointObject_GetAutocad(instance);
            bool found = false;
            Data_Autocad value = IntPtr.Zero != result ? Data_Autocad.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_Autocad_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        private static Data_PointObjectFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static Data_PointObjectFactory Factory
        {
            get
            {
                // Double-checked lazy creation under the write lock, so at most one factory is
                // created even when threads race.
                Data_PointObjectFactory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Data_PointObjectFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        public class Data_PointObjectFactory : DjineeFactory<Data_PointObject>
        {
            public Data_PointObject Get(Data_Base dataBase, Data_Base_Object baseObject, Data_PO_SiteDefinition site, Data_PO_HeightDefinition height, Data_Reference reference, Data_Component component, Data_ScaleRotate scaleRotate, Data_Autocad autocad, UString pointObjectType, UString powerConnection, bool showLocalZero, bool showDescription)
            {
                // Each optional part maps null to IntPtr.Zero, so the native side receives a zero
                // handle for an absent part. For example, passing only dataBase and autocad sends
                // real handles in positions one and eight and zeros in the six between.
                IntPtr ptrDataBase = dataBase != null ? dataBase.instance : IntPtr.Zero;
                IntPtr ptrBaseObject = baseObject != null ? baseObject.instance : IntPtr.Zero;
                IntPtr ptrSite = site != null ? site.instance : IntPtr.Zero;
                IntPtr ptrHeight = height != null ? height.instance : IntPtr.Zero;
                IntPtr ptrReference = reference != null ? reference.instance : IntPtr.Zero;
                IntPtr ptrComponent = component != null ? component.instance : IntPtr.Zero;
                IntPtr ptrScaleRotate = scaleRotate != null ? scaleRotate.instance : IntPtr.Zero;
                IntPtr ptrAutocad = autocad != null ? autocad.instance : IntPtr.Zero;
                // The two strings are not optional: their instance is read without a null check,
                // and null throws NullReferenceException.
                IntPtr ptrPointObjectType = pointObjectType.instance;
                IntPtr ptrPowerConnection = powerConnection.instance;
                // The argument order must match the native signature: eight part handles, then the
                // two string handles, then showLocalZero and showDescription.
                IntPtr result = Djinee.Data_PointObject_Factory_Get_Data_Base_Data_Base_Object_Data_PO_SiteDefinition_Data_PO_HeightDefinition_Data_Reference_Data_Component_Data_ScaleRotate_Data_Autocad_UString_UString_bool_bool(ptrDataBase, ptrBaseObject, ptrSite, ptrHeight, ptrReference, ptrComponent, ptrScaleRotate, ptrAutocad, ptrPointObjectType, ptrPowerConnection, showLocalZero, showDescription);
                bool found = false;
                Data_PointObject value = IntPtr.Zero != result ? Data_PointObject.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_PointObject_Release(result);
                }
                // Keeps every non-null argument reachable until the native call has returned, so
                // no finalizer can release a handle the call is still using.
                if (dataBase != null) { GC.KeepAlive(dataBase); }
                if (baseObject != null) { GC.KeepAlive(baseObject); }
                if (site != null) { GC.KeepAlive(site); }
                if (height != null) { GC.KeepAlive(height); }
                if (reference != null) { GC.KeepAlive(reference); }
                if (component != null) { GC.KeepAlive(component); }
                if (scaleRotate != null) { GC.KeepAlive(scaleRotate); }
                if (autocad != null) { GC.KeepAlive(autocad); }
                GC.KeepAlive(pointObjectType);
                GC.KeepAlive(powerConnection);
                return value;
            }
            /// <summary>
            /// Wraps a non-zero native pointer in a new Data_PointObject.
            /// </summary>
            internal override Data_PointObject CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_PointObject(native);
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Data_PointObject(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Releases the handle once and zeroes it.
        /// </summary>
        ~Data_PointObject()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_PointObject_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
