/*
 * Wraps a native parameter mapping holding indexed Bridge_PredefinedProperty entries, each
 * reported together with a PropertyDefinitionType. Callers count entries with GetNumProperties,
 * read them by index with GetPropertyAt, and add one with TryAddProperty. Values are read and
 * written through typed TryGetPropertyValue_ and SetPropertyValue_ pairs for UString, 64-bit float
 * and Guid. Enums cross to native code as int. Each call keeps this wrapper alive until it
 * returns, and the finalizer releases the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaTo.SDK {
    public class ParameterMapping
    {
        public int GetNumProperties()
        {
            int __ret = (int)(Djinee.ParameterMapping_GetNumProperties((this.instance)));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public void GetPropertyAt(ref Bridge_PredefinedProperty aimProperty, ref PropertyDefinitionType aimType, int index)
        {
            // Both enums are copied in as int and passed by ref. After the call they are cast
            // back, so the caller's variables receive the entry at index, and a value native code
            // leaves unchanged comes back as passed.
            int aimPropertyVal = (int) aimProperty;
            int aimTypeVal = (int) aimType;
            // index goes to native code as given, with no range check against GetNumProperties
            // here.
            Djinee.ParameterMapping_GetPropertyAt_Bridge_PredefinedProperty_PropertyDefinitionType_IndexT((this.instance), ref aimPropertyVal, ref aimTypeVal, index);
            System.GC.KeepAlive(this);
            aimProperty = (Bridge_PredefinedProperty)aimPropertyVal;
            aimType = (PropertyDefinitionType)aimTypeVal;
        }
        public bool TryAddProperty(Bridge_PredefinedProperty prop)
        {
            int propVal = (int) prop;
            bool __ret = (bool)(Djinee.ParameterMapping_TryAddProperty_Bridge_PredefinedProperty((this.instance), propVal));
            System.GC.KeepAlive(this);
            return __ret;
        }
        public bool TryGetPropertyValue_UString(out UString aimValue, Bridge_PredefinedProperty prop)
        {
            // aimValue is assigned a new UString from its factory before the call, so the out
            // parameter is set even when the method returns false. Its handle is what native code
            // receives.
            aimValue = UString.Factory.Get();
            IntPtr aimValueVal = (aimValue).instance;
            int propVal = (int) prop;
            bool __ret = (bool)(Djinee.ParameterMapping_TryGetPropertyValue_UString_UString_Bridge_PredefinedProperty((this.instance), ref aimValueVal, propVal));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((UString)aimValue);
            return __ret;
        }
        public bool TryGetPropertyValue_Float64(ref double aimValue, Bridge_PredefinedProperty prop)
        {
            // The caller's value is copied in and copied back after the call whatever the bool
            // result is. On false it holds whatever native code left, for example the caller's
            // original 0.0 if it was untouched.
            double aimValueVal = (double) aimValue;
            int propVal = (int) prop;
            bool __ret = (bool)(Djinee.ParameterMapping_TryGetPropertyValue_Float64_Float64_Bridge_PredefinedProperty((this.instance), ref aimValueVal, propVal));
            System.GC.KeepAlive(this);
            aimValue = aimValueVal;
            return __ret;
        }
        public bool TryGetPropertyValue_Guid(out Guid aimValue, Bridge_PredefinedProperty prop)
        {
            // As in the UString variant, a new Guid from Guid.Factory is assigned before the call,
            // and its handle is passed to native code.
            aimValue = Guid.Factory.Get();
            IntPtr aimValueVal = (aimValue).instance;
            int propVal = (int) prop;
            bool __ret = (bool)(Djinee.ParameterMapping_TryGetPropertyValue_Guid_Guid_Bridge_PredefinedProperty((this.instance), ref aimValueVal, propVal));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((Guid)aimValue);
            return __ret;
        }
        public void SetPropertyValue_UString(Bridge_PredefinedProperty prop, UString value)
        {
            int propVal = (int) prop;
            // value is not null-checked, so a null UString throws NullReferenceException before
            // the native call.
            IntPtr valueAsIntPtr = (value).instance;
            Djinee.ParameterMapping_SetPropertyValue_UString_Bridge_PredefinedProperty_UString((this.instance), propVal, valueAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((UString)value);
        }
        public void SetPropertyValue_Float64(Bridge_PredefinedProperty prop, double value)
        {
            int propVal = (int) prop;
            // The double is passed by value, so only this wrapper needs KeepAlive.
            Djinee.ParameterMapping_SetPropertyValue_Float64_Bridge_PredefinedProperty_Float64((this.instance), propVal, value);
            System.GC.KeepAlive(this);
        }
        public void SetPropertyValue_Guid(Bridge_PredefinedProperty prop, Guid value)
        {
            int propVal = (int) prop;
            IntPtr valueAsIntPtr = (value).instance;
            Djinee.ParameterMapping_SetPropertyValue_Guid_Bridge_PredefinedProperty_Guid((this.instance), propVal, valueAsIntPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive((Guid)value);
        }
        /// <summary>
        /// Native handle owned by this wrapper. It is zeroed by the finalizer after release.
        /// </summary>
        internal IntPtr instance = System.IntPtr.Zero;
        internal ParameterMapping(IntPtr native)
        {
            ILog.Assert((System.IntPtr.Zero != native));
            this.instance = native;
        }

        private static ParameterMappingFactory factoryInstance = null;
        private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
        public class ParameterMappingFactory : DjineeFactory<ParameterMapping>
        {

            /// <summary>
            /// Override of DjineeFactory that wraps a nonzero handle in a new ParameterMapping.
            /// </summary>
            internal override ParameterMapping CreateManaged(IntPtr native) {
                ILog.Assert((System.IntPtr.Zero != native));
                return new ParameterMapping(native);
            }
        }

        public static ParameterMappingFactory Factory { get {
            // The field is read without a lock, and on null it is checked again under the write
            // lock so that only one factory is created.
            var instance = factoryInstance;
            if (instance == null) {
                locker.EnterWriteLock();
                if (factoryInstance == null) {
                    factoryInstance = new ParameterMappingFactory();
                    
                }
                instance = factoryInstance;
                locker.ExitWriteLock();
            }
            return instance;
        } }

        ~ParameterMapping() {
            // A nonzero handle is released once and then zeroed.
            if (System.IntPtr.Zero != instance) {
                Djinee.ParameterMapping_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

    }
}
