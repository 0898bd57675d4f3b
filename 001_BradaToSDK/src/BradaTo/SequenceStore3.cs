/*
 * Wraps a handle to a sequence store, which Factory.Connect opens on a TangleStore and which
 * reaches the SlotStore beneath it through GetSlotStore. The pawning methods build a
 * SequenceReceipt2 from one SlotReceipt or from an Array_SlotReceipt, or append to an existing
 * sequence receipt. TryRedeem turns a receipt into a Sequence2, whose items are again SlotReceipt
 * values. TrySetOrReplaceForBootstrapping sends a name and a receipt and returns Djinee's bool,
 * and TryBootstrap sends a name and returns a receipt or null. Each handle-returning method maps a
 * zero handle to null.
 */
using System;

namespace BradaTo
{
namespace SDK
{
public class SequenceStore3
{
    public SlotStore GetSlotStore()
    {
        // The slot store handle is wrapped through SlotStore.Factory and is released here only
        // when isDerefed is set.
        System.IntPtr result_native = Djinee.SequenceStore3_GetSlotStore(instance);
        SlotStore result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SlotStore.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SlotStore_Release(result_native); }
        }
        GC.KeepAlive(this);
        return result;
    }

    public SequenceReceipt2 TryPawnSingleton(
        SlotReceipt items
    )
    {
        // A null SlotReceipt is passed as a zero handle, and a zero result gives null instead of a
        // sequence receipt.
        System.IntPtr items_instance = (null != items) ? items.instance : System.IntPtr.Zero;
        System.IntPtr result_native = Djinee.SequenceStore3_TryPawnSingleton_SlotReceipt(instance, items_instance);
        SequenceReceipt2 result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SequenceReceipt2.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SequenceReceipt2_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != items) { GC.KeepAlive(items); }
        return result;
    }

    public SequenceReceipt2 TryPawn(
        Array_SlotReceipt items
    )
    {
        // Unlike TryPawnSingleton, the array argument is read without a null check, so null throws
        // NullReferenceException. The array can be filled with Array_SlotReceipt.Add before this
        // call.
        System.IntPtr items_instance = items.instance;
        System.IntPtr result_native = Djinee.SequenceStore3_TryPawn_Array_SlotReceipt(instance, items_instance);
        SequenceReceipt2 result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SequenceReceipt2.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SequenceReceipt2_Release(result_native); }
        }
        GC.KeepAlive(this);
        GC.KeepAlive(items);
        return result;
    }

    public SequenceReceipt2 TryAppendArray(
        SequenceReceipt2 ramaining_items,
        Array_SlotReceipt new_items
    )
    {
        // ramaining_items may be null and then reaches Djinee as a zero handle. new_items must be
        // non-null, because its handle is read directly.
        System.IntPtr ramaining_items_instance = (null != ramaining_items) ? ramaining_items.instance : System.IntPtr.Zero;
        System.IntPtr new_items_instance = new_items.instance;
        System.IntPtr result_native = Djinee.SequenceStore3_TryAppendArray_SequenceReceipt2_Array_SlotReceipt(instance, ramaining_items_instance, new_items_instance);
        SequenceReceipt2 result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SequenceReceipt2.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SequenceReceipt2_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != ramaining_items) { GC.KeepAlive(ramaining_items); }
        GC.KeepAlive(new_items);
        return result;
    }

    public SequenceReceipt2 TryAppendOne(
        SequenceReceipt2 ramaining_items,
        SlotReceipt new_items
    )
    {
        System.IntPtr ramaining_items_instance = (null != ramaining_items) ? ramaining_items.instance : System.IntPtr.Zero;
        // Both arguments may be null; each becomes a zero handle, and each real one is kept alive
        // until after the call.
        System.IntPtr new_items_instance = (null != new_items) ? new_items.instance : System.IntPtr.Zero;
        System.IntPtr result_native = Djinee.SequenceStore3_TryAppendOne_SequenceReceipt2_SlotReceipt(instance, ramaining_items_instance, new_items_instance);
        SequenceReceipt2 result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SequenceReceipt2.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SequenceReceipt2_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != ramaining_items) { GC.KeepAlive(ramaining_items); }
        if (null != new_items) { GC.KeepAlive(new_items); }
        return result;
    }

    public Sequence2 TryRedeem(
        SequenceReceipt2 receipt
    )
    {
        System.IntPtr receipt_instance = (null != receipt) ? receipt.instance : System.IntPtr.Zero;
        // The Sequence2 is wrapped through its factory, and with isDerefed set the raw handle is
        // released right after.
        System.IntPtr result_native = Djinee.SequenceStore3_TryRedeem_SequenceReceipt2(instance, receipt_instance);
        Sequence2 result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = Sequence2.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.Sequence2_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != receipt) { GC.KeepAlive(receipt); }
        return result;
    }

    public bool TrySetOrReplaceForBootstrapping(
        UString wellKnownName,
        SequenceReceipt2 receipt
    )
    {
        // wellKnownName is read directly and must be non-null. receipt may be null and is then
        // sent as a zero handle. The bool result is returned from Djinee unchanged.
        System.IntPtr wellKnownName_instance = wellKnownName.instance;
        System.IntPtr receipt_instance = (null != receipt) ? receipt.instance : System.IntPtr.Zero;
        bool result = Djinee.SequenceStore3_TrySetOrReplaceForBootstrapping_UString_SequenceReceipt2(instance, wellKnownName_instance, receipt_instance);
        GC.KeepAlive(this);
        GC.KeepAlive(wellKnownName);
        if (null != receipt) { GC.KeepAlive(receipt); }
        return result;
    }

    public SequenceReceipt2 TryBootstrap(
        UString wellKnownName
    )
    {
        System.IntPtr wellKnownName_instance = wellKnownName.instance;
        // Sends only the name; a zero handle back means no receipt and gives null.
        System.IntPtr result_native = Djinee.SequenceStore3_TryBootstrap_UString(instance, wellKnownName_instance);
        SequenceReceipt2 result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SequenceReceipt2.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SequenceReceipt2_Release(result_native); }
        }
        GC.KeepAlive(this);
        GC.KeepAlive(wellKnownName);
        return result;
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal SequenceStore3(System.IntPtr native)
    {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }
    ~SequenceStore3()
    {
        // Releases the store handle when the wrapper is collected and clears the field afterwards.
        if (System.IntPtr.Zero != instance) {
            Djinee.SequenceStore3_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }

    private static SequenceStore3.SequenceStore3Factory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class SequenceStore3Factory : DjineeFactory<SequenceStore3>
    {
        public SequenceStore3 Connect(
            TangleStore rawStore
        )
        {
            System.IntPtr rawStore_instance = (null != rawStore) ? rawStore.instance : System.IntPtr.Zero;
            // rawStore may be null and reaches Djinee as a zero handle. A zero result gives null;
            // otherwise the handle is wrapped through SequenceStore3.Factory.
            System.IntPtr result_native = Djinee.SequenceStore3_Factory_Connect_TangleStore(rawStore_instance);
            SequenceStore3 result;
            if (System.IntPtr.Zero == result_native) {
            	result = null;
            } else {
                bool isDerefed = false;
                result = SequenceStore3.Factory.Get(out isDerefed, result_native);
                if (isDerefed) { Djinee.SequenceStore3_Release(result_native); }
            }
            if (null != rawStore) { GC.KeepAlive(rawStore); }
            return result;
        }

        internal override SequenceStore3 CreateManaged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            return new SequenceStore3(native);
        }
    }

    public static SequenceStore3.SequenceStore3Factory Factory {
        get {
            // Creates the factory on first use under the write lock, with a recheck inside the
            // lock so racing callers get one shared instance.
            SequenceStore3Factory a = factoryInstance;
            if (null == a) {
                locker.EnterWriteLock();
                if (null == factoryInstance) {
                    factoryInstance = new SequenceStore3Factory();
                }
                a = factoryInstance;
                locker.ExitWriteLock();
            }
            return a;
        }
    }
}
}
}
