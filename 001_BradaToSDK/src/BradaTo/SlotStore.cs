/*
 * Wraps a handle to a slot store that Factory.TryLoad loads from a TangleStore. TryPawnNewSlot
 * turns a FileSnapshotReceipt into a SlotReceipt, and TryRedeem turns a SlotReceipt into a Slot.
 * GetFileSnapshotStore returns the store whose TryPawn produces those FileSnapshotReceipt values.
 * Each result that Djinee returns as a zero handle reaches the caller as null.
 */
using System;

namespace BradaTo
{
namespace SDK
{
public class SlotStore
{
    public FileSnapshotStore GetFileSnapshotStore()
    {
        // The snapshot store handle is wrapped through FileSnapshotStore.Factory, and the raw
        // handle is released when isDerefed is set.
        System.IntPtr result_native = Djinee.SlotStore_GetFileSnapshotStore(instance);
        FileSnapshotStore result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = FileSnapshotStore.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.FileSnapshotStore_Release(result_native); }
        }
        GC.KeepAlive(this);
        return result;
    }

    public SlotReceipt TryPawnNewSlot(
        FileSnapshotReceipt items
    )
    {
        // A null receipt is forwarded as a zero handle. The resulting SlotReceipt can go into an
        // Array_SlotReceipt for SequenceStore3.TryPawn, or straight to TryPawnSingleton.
        System.IntPtr items_instance = (null != items) ? items.instance : System.IntPtr.Zero;
        System.IntPtr result_native = Djinee.SlotStore_TryPawnNewSlot_FileSnapshotReceipt(instance, items_instance);
        SlotReceipt result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SlotReceipt.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SlotReceipt_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != items) { GC.KeepAlive(items); }
        return result;
    }

    public Slot TryRedeem(
        SlotReceipt receipt
    )
    {
        System.IntPtr receipt_instance = (null != receipt) ? receipt.instance : System.IntPtr.Zero;
        // A null receipt becomes a zero handle, and a zero result gives null instead of a Slot.
        System.IntPtr result_native = Djinee.SlotStore_TryRedeem_SlotReceipt(instance, receipt_instance);
        Slot result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = Slot.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.Slot_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != receipt) { GC.KeepAlive(receipt); }
        return result;
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal SlotStore(System.IntPtr native)
    {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }
    ~SlotStore()
    {
        // Releases the slot store handle when the wrapper is collected, then clears the field.
        if (System.IntPtr.Zero != instance) {
            Djinee.SlotStore_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }

    private static SlotStore.SlotStoreFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class SlotStoreFactory : DjineeFactory<SlotStore>
    {
        public SlotStore TryLoad(
            TangleStore rawStore
        )
        {
            // A null rawStore reaches Djinee as a zero handle. A zero result gives null, and any
            // other handle is wrapped through SlotStore.Factory.
            System.IntPtr rawStore_instance = (null != rawStore) ? rawStore.instance : System.IntPtr.Zero;
            System.IntPtr result_native = Djinee.SlotStore_Factory_TryLoad_TangleStore(rawStore_instance);
            SlotStore result;
            if (System.IntPtr.Zero == result_native) {
            	result = null;
            } else {
                bool isDerefed = false;
                result = SlotStore.Factory.Get(out isDerefed, result_native);
                if (isDerefed) { Djinee.SlotStore_Release(result_native); }
            }
            if (null != rawStore) { GC.KeepAlive(rawStore); }
            return result;
        }

        internal override SlotStore CreateManaged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            return new SlotStore(native);
        }
    }

    public static SlotStore.SlotStoreFactory Factory {
        get {
            // Creates the factory at most once: the lock is entered only while the cached field is
            // still null, and the field is checked again inside it.
            SlotStoreFactory a = factoryInstance;
            if (null == a) {
                locker.EnterWriteLock();
                if (null == factoryInstance) {
                    factoryInstance = new SlotStoreFactory();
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
