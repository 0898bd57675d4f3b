/*
 * Wraps a native array of VehicleType items in a managed object that holds the array's handle in
 * instance and releases it in the finalizer. Factory.Get builds an array through the native
 * default constructor. Size, GetAt, Add and Clear each forward to a native call. Enumeration walks
 * the items through Size and GetAt, so the native array is the only storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable CS0105 // The using directive for '*' appeared previously in this namespace
using BradaTo.SDK;


namespace BradaTo.SDK {
public class Array_VehicleType : IEnumerable<VehicleType> {
    public IEnumerator<VehicleType> GetEnumerator() {
        // Size is read once, before the loop starts; with 3 items this yields GetAt(0), GetAt(1)
        // and GetAt(2), and each of those is a VehicleType wrapper or null.
        for(int i = 0, iEnd = Size(); i < iEnd; ++i) {
            yield return GetAt(i);
        }
    }
    
    System.Collections.IEnumerator
        IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }

////////////////////////////////////////////////////////////////////////////////
/// POINTER MANAGEMENT: public, internal, static, construction, factory
////////////////////////////////////////////////////////////////////////////////

    internal IntPtr instance = IntPtr.Zero;

    internal Array_VehicleType(IntPtr native) {
        ILog.Assert(IntPtr.Zero != native);
        instance = native;
    }

    /// <summary>
    /// The handle is zeroed after it is released, so the wrapper no longer refers to it.
    /// </summary>
    ~Array_VehicleType() {
        if (IntPtr.Zero != instance) {
            Djinee.Array_VehicleType_Release(instance);
            instance = IntPtr.Zero;
        }
    }

    public static class Factory {
        public static Array_VehicleType Get() {
            IntPtr native_instance = Djinee.Array_VehicleType_DefaultCTR();
            Array_VehicleType result = new Array_VehicleType(native_instance);
            return result;
        }
    }

    public int Size() {
        int result = Djinee.Array_VehicleType_Size(instance);
        GC.KeepAlive(this);
        return result;
    }

    public VehicleType GetAt(int index) {
        // A zero handle from the native side becomes a null item rather than an exception.
        IntPtr native_result = Djinee.Array_VehicleType_GetAt_IndexT(instance, index);
        VehicleType result;
        if (IntPtr.Zero == native_result) {
            result = null;
        } else {
            bool found = false;
            result = VehicleType.Factory.Get(out found, native_result);
            // Releases the extra reference only when the factory has reused an existing wrapper.
            if (found) {
                Djinee.VehicleType_Release(native_result);
            }
        }
        GC.KeepAlive(this);
        return result;
    }

    public void Add(VehicleType newItem) {
        // A null item is passed on as a zero handle.
        IntPtr native_newItem = newItem?.instance ?? IntPtr.Zero;
        Djinee.Array_VehicleType_Add_VehicleType(instance, native_newItem);
        GC.KeepAlive(this);
        if (null != newItem) GC.KeepAlive(newItem);
    }

    public void Clear() {
        Djinee.Array_VehicleType_Clear(instance);
        GC.KeepAlive(this);
    }
} // public class Array_VehicleType
} // namespace BradaTo.SDK
#pragma warning restore CS0105
