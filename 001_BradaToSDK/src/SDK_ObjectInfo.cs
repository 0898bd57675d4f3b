/*
 * Wraps a native per-object info record that holds attribute values. Callers can list its
 * attribute sets and the attributes outside any set, then read a value by passing an SDK_Attribute
 * to one of the typed TryGet methods. Each TryGet returns whether the native side produced a
 * value. Numbers and bools travel in and out through a ref local; strings, times, references and
 * friend lists come back in a wrapper created before the call and passed by pointer.
 */
namespace BradaTo.SDK {
    public class SDK_ObjectInfo {
        public void GetAttributeSets(out Array_SDK_AttributeSet aimAttributeSets) {
            // The array wrapper is created here, so the out parameter is always set, and its
            // pointer is what the native call receives.
            aimAttributeSets = Array_SDK_AttributeSet.Factory.Get();
            var aimPtr = aimAttributeSets.instance;
            Djinee.SDK_ObjectInfo_GetAttributeSets_Array_SDK_AttributeSet(instance, ref aimPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(aimAttributeSets);
        }

        public void GetUnrelatedAttributes(out Array_SDK_Attribute aimAttributes) {
            aimAttributes = Array_SDK_Attribute.Factory.Get();
            var aimPtr = aimAttributes.instance;
            Djinee.SDK_ObjectInfo_GetUnrelatedAttributes_Array_SDK_Attribute(instance, ref aimPtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(aimAttributes);
        }

        public bool TryGetValue_Float64(ref double aimValue, SDK_Attribute attribute) {
            var value = aimValue;
            // A null attribute is allowed and is passed on as a zero pointer; how that is handled
            // is left to the native call.
            var attributePtr = attribute != null ? attribute.instance : System.IntPtr.Zero;
            var ret = Djinee.SDK_ObjectInfo_TryGetValue_Float64_Float64_SDK_Attribute(instance, ref value, attributePtr);
            System.GC.KeepAlive(this);
            // The local is copied back after the call, so the caller sees any change the native
            // side made. On a false result, the value passed in may come back unchanged.
            aimValue = value;
            if (attribute != null)
                System.GC.KeepAlive(attribute);
            return ret;
        }

        public bool TryGetValue_Int64(ref long aimValue, SDK_Attribute attribute) {
            var value = aimValue;
            var attributePtr = attribute != null ? attribute.instance : System.IntPtr.Zero;
            var ret = Djinee.SDK_ObjectInfo_TryGetValue_Int64_Int64_SDK_Attribute(instance, ref value, attributePtr);
            System.GC.KeepAlive(this);
            aimValue = value;
            if (attribute != null)
                System.GC.KeepAlive(attribute);
            return ret;
        }

        public bool TryGetValue_UString(out UString aimValue, SDK_Attribute attribute) {
            // The UString is created before the call and handed back through the out parameter
            // even when the method returns false, so check the bool before using its contents.
            aimValue = UString.Factory.Get();
            var aimPtr = aimValue.instance;
            var attributePtr = attribute != null ? attribute.instance : System.IntPtr.Zero;
            var ret = Djinee.SDK_ObjectInfo_TryGetValue_UString_UString_SDK_Attribute(instance, ref aimPtr, attributePtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(aimValue);
            if (attribute != null)
                System.GC.KeepAlive(attribute);
            return ret;
        }

        public bool TryGetValue_Bool(ref bool aimValue, SDK_Attribute attribute) {
            var value = aimValue;
            var attributePtr = attribute != null ? attribute.instance : System.IntPtr.Zero;
            var ret = Djinee.SDK_ObjectInfo_TryGetValue_Bool_Bool_SDK_Attribute(instance, ref value, attributePtr);
            System.GC.KeepAlive(this);
            aimValue = value;
            if (attribute != null)
                System.GC.KeepAlive(attribute);
            return ret;
        }

        public bool TryGetValue_CalendarTime(out CalendarTime aimValue, SDK_Attribute attribute) {
            // Same pattern as the string getter, with a CalendarTime wrapper that exists whatever
            // the result.
            aimValue = CalendarTime.Factory.Get();
            var aimPtr = aimValue.instance;
            var attributePtr = attribute != null ? attribute.instance : System.IntPtr.Zero;
            var ret = Djinee.SDK_ObjectInfo_TryGetValue_CalendarTime_CalendarTime_SDK_Attribute(instance, ref aimPtr, attributePtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(aimValue);
            if (attribute != null)
                System.GC.KeepAlive(attribute);
            return ret;
        }

        public bool TryGetReference(out Guid aimObjectID, SDK_Attribute attribute) {
            // The out parameter is a Guid, the same type SDK_InfoDB.TryGetInfoObject takes as its
            // lookup key.
            aimObjectID = Guid.Factory.Get();
            var aimPtr = aimObjectID.instance;
            var attributePtr = attribute != null ? attribute.instance : System.IntPtr.Zero;
            var ret = Djinee.SDK_ObjectInfo_TryGetReference_Guid_SDK_Attribute(instance, ref aimPtr, attributePtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(aimObjectID);
            if (attribute != null)
                System.GC.KeepAlive(attribute);
            return ret;
        }

        public bool TryGetFriends(out Array_Guid aimFriendIDs, SDK_Attribute attribute) {
            // Friend ids come back in an Array_Guid wrapper created before the call, so the out
            // parameter is non-null even when the method returns false.
            aimFriendIDs = Array_Guid.Factory.Get();
            var aimPtr = aimFriendIDs.instance;
            var attributePtr = attribute != null ? attribute.instance : System.IntPtr.Zero;
            var ret = Djinee.SDK_ObjectInfo_TryGetFriends_Array_Guid_SDK_Attribute(instance, ref aimPtr, attributePtr);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(aimFriendIDs);
            if (attribute != null)
                System.GC.KeepAlive(attribute);
            return ret;
        }

        public static SDK_ObjectInfoFactory Factory { get {
            var ret = factoryInstance;
            if (ret == null) {
                // Only the first callers reach this lock; once the factory is stored, the unlocked
                // read above returns it directly.
                locker.EnterWriteLock();
                if (factoryInstance == null)
                    factoryInstance = new SDK_ObjectInfoFactory();
                ret = factoryInstance;
                locker.ExitWriteLock();
            }
            return ret;
        } }

        internal System.IntPtr instance = System.IntPtr.Zero;

        internal SDK_ObjectInfo(System.IntPtr native) {
            ILog.Assert(System.IntPtr.Zero != native);
            instance = native;
        }

        ~SDK_ObjectInfo() {
            if (System.IntPtr.Zero != instance) {
                Djinee.SDK_ObjectInfo_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }

        static SDK_ObjectInfoFactory factoryInstance = null;
        static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();

        public class SDK_ObjectInfoFactory : DjineeFactory<SDK_ObjectInfo> {
            internal override SDK_ObjectInfo CreateManaged(System.IntPtr native) {
                ILog.Assert(System.IntPtr.Zero != native);
                return new SDK_ObjectInfo(native);
            }

            public SDK_ObjectInfoFactory() {
            }
        }
    }
}
