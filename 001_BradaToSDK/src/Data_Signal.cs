/*
 * Wraps a native signal record built from optional parts plus four strings and a negative flag.
 * The parts are base, base object, site and height definitions, and reference. Static TryImport
 * and TryExport move arrays of signals between native code and a CSV Location. The part getters
 * resolve returned pointers through each part type's factory and release a pointer when a wrapper
 * for it is found. The nested factory builds a signal from parts, strings and flag the same way,
 * and each wrapper's finalizer frees its handle.
 */
using System;
using System.Threading;

namespace BradaTo.SDK
{
    public class Data_Signal
    {
        public static bool TryImport(out Array_Data_Signal aimSignals, Location csvFile)
        {
            // aimSignals is assigned a new array from its factory before the native call, so the
            // out parameter is set whatever the import returns.
            aimSignals = Array_Data_Signal.Factory.Get();
            IntPtr usedAimSignals = aimSignals.instance;
            IntPtr usedCSVFile = csvFile.instance;
            bool result = Djinee.Data_Signal_TryImport_Array_Data_Signal_Location(ref usedAimSignals, usedCSVFile);
            GC.KeepAlive(aimSignals);
            GC.KeepAlive(csvFile);
            return result;
        }
        public static bool TryExport(Array_Data_Signal signals, Location csvFile)
        {
            // signals and csvFile must be non-null, because their handles are read directly. The
            // bool result comes straight from the native export.
            IntPtr usedSignals = signals.instance;
            IntPtr usedCSVFile = csvFile.instance;
            bool result = Djinee.Data_Signal_TryExport_Array_Data_Signal_Location(usedSignals, usedCSVFile);
            GC.KeepAlive(signals);
            GC.KeepAlive(csvFile);
            return result;
        }
        public UString GetSignalType()
        {
            // The four string getters return null for a zero pointer.
            IntPtr result = Djinee.Data_Signal_GetSignalType(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public UString GetSignalBautype()
        {
            IntPtr result = Djinee.Data_Signal_GetSignalBautype(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public UString GetMastType()
        {
            IntPtr result = Djinee.Data_Signal_GetMastType(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public UString GetModell()
        {
            IntPtr result = Djinee.Data_Signal_GetModell(instance);
            UString value = IntPtr.Zero != result ? new UString(result) : null;
            GC.KeepAlive(this);

            return value;
        }
        public bool GetNegativ()
        {
            // The flag comes back as the native bool with no conversion.
            bool result = Djinee.Data_Signal_GetNegativ(instance);
            GC.KeepAlive(this);

            return result;
        }
        public Data_Base GetBase()
        {
            // A zero pointer means the part is absent and yields null. Otherwise the part's
            // factory resolves it, and when found is set, the pointer is released with that part's
            // own release function. The other part getters below follow the same pattern.
            IntPtr result = Djinee.Data_Signal_GetBase(instance);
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
            IntPtr result = Djinee.Data_Signal_GetBaseObject(instance);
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
            IntPtr result = Djinee.Data_Signal_GetSiteDefinition(instance);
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
            IntPtr result = Djinee.Data_Signal_GetHeightDefinition(instance);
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
            // Resolves through Data_Reference's factory and releases with Data_Reference_Release,
            // matching the part type.
            IntPtr result = Djinee.Data_Signal_GetReference(instance);
            bool found = false;
            Data_Reference value = IntPtr.Zero != result ? Data_Reference.Factory.Get(out found, result) : null;
            if (found)
            {
                Djinee.Data_Reference_Release(result);
            }
            GC.KeepAlive(this);

            return value;
        }
        private static Data_SignalFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
        public static Data_SignalFactory Factory
        {
            get
            {
                // Reads the field without the lock and only takes the write lock to create the
                // factory on first use, rechecking inside.
                Data_SignalFactory result = factoryInstance;
                if (result == null)
                {
                    locker.EnterWriteLock();
                    if (factoryInstance == null)
                    {
                        factoryInstance = new Data_SignalFactory();
                    }
                    result = factoryInstance;
                    locker.ExitWriteLock();
                }
                return result;
            }
        }
        public class Data_SignalFactory : DjineeFactory<Data_Signal>
        {
            public Data_Signal Get(Data_Base dataBase, Data_Base_Object baseObject, Data_PO_SiteDefinition site, Data_PO_HeightDefinition height, Data_Reference belongTo, UString signalType, UString singalBautype, UString mastType, UString modell, bool negative)
            {
                // Optional parts map null to IntPtr.Zero. For example, passing only belongTo sends
                // four zero handles followed by one real handle.
                IntPtr ptrDataBase = dataBase != null ? dataBase.instance : IntPtr.Zero;
                IntPtr ptrBaseObject = baseObject != null ? baseObject.instance : IntPtr.Zero;
                IntPtr ptrSite = site != null ? site.instance : IntPtr.Zero;
                IntPtr ptrHeight = height != null ? height.instance : IntPtr.Zero;
                IntPtr ptrBelongTo = belongTo != null ? belongTo.instance : IntPtr.Zero;
                // The four strings are required: their instance is read without a null check, and
                // null throws NullReferenceException.
                IntPtr ptrSignalType = signalType.instance;
                IntPtr ptrSignalBautype = singalBautype.instance;
                IntPtr ptrMastType = mastType.instance;
                IntPtr ptrNodel = modell.instance;
                // The argument order must match the native signature: five part handles, four
                // string handles, then negative.
                IntPtr result = Djinee.Data_Signal_Factory_Get_Data_Base_Data_Base_Object_Data_PO_SiteDefinition_Data_PO_HeightDefinition_Data_Reference_UString_UString_UString_UString_bool(ptrDataBase, ptrBaseObject, ptrSite, ptrHeight, ptrBelongTo, ptrSignalType, ptrSignalBautype, ptrMastType, ptrNodel, negative);
                bool found = false;
                Data_Signal value = IntPtr.Zero != result ? Data_Signal.Factory.Get(out found, result) : null;
                if (found)
                {
                    Djinee.Data_Signal_Release(result);
                }
                // Keeps each non-null argument reachable until after the native call, so no
                // finalizer can release a handle in use.
                if (dataBase != null) { GC.KeepAlive(dataBase); }
                if (baseObject != null) { GC.KeepAlive(baseObject); }
                if (site != null) { GC.KeepAlive(site); }
                if (height != null) { GC.KeepAlive(height); }
                if (belongTo != null) { GC.KeepAlive(belongTo); }
                GC.KeepAlive(signalType);
                GC.KeepAlive(singalBautype);
                GC.KeepAlive(mastType);
                GC.KeepAlive(modell);
                return value;
            }
            /// <summary>
            /// Wraps a non-zero native pointer in a new Data_Signal.
            /// </summary>
            internal override Data_Signal CreateManaged(IntPtr native)
            {
                ILog.Assert(IntPtr.Zero != native);
                return new Data_Signal(native);
            }
        }
        internal IntPtr instance = IntPtr.Zero;
        internal Data_Signal(IntPtr native)
        {
            ILog.Assert(IntPtr.Zero != native);
            instance = native;
        }
        /// <summary>
        /// Frees the native handle once and zeroes it so it is not released twice.
        /// </summary>
        ~Data_Signal()
        {
            if (IntPtr.Zero != instance)
            {
                Djinee.Data_Signal_Release(instance);
                instance = IntPtr.Zero;
            }
        }
    }
}
