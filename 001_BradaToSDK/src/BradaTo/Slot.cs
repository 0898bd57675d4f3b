/*
 * Wraps a handle to a slot. GetIdentification returns its SlotID, and GetWhatIsAtSlot returns the
 * FileSnapshotReceipt that Djinee reports for it. Slot objects come from SlotStore.TryRedeem. Both
 * getters map a zero handle to null and release the raw handle when the result factory sets
 * isDerefed.
 */
using System;

namespace BradaTo
{
namespace SDK
{
public class Slot
{
    public SlotID GetIdentification()
    {
        // A zero handle from Djinee gives a null SlotID rather than a wrapper.
        System.IntPtr result_native = Djinee.Slot_GetIdentification(instance);
        SlotID result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SlotID.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SlotID_Release(result_native); }
        }
        GC.KeepAlive(this);
        return result;
    }

    public FileSnapshotReceipt GetWhatIsAtSlot()
    {
        // The receipt returned here has the type that FileSnapshotStore.TryRedeem takes, which
        // turns it into a FileSnapshot.
        System.IntPtr result_native = Djinee.Slot_GetWhatIsAtSlot(instance);
        FileSnapshotReceipt result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = FileSnapshotReceipt.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.FileSnapshotReceipt_Release(result_native); }
        }
        GC.KeepAlive(this);
        return result;
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal Slot(System.IntPtr native)
    {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }
    ~Slot()
    {
        if (System.IntPtr.Zero != instance) {
            // Releasing the handle, then zeroing the field, ties the handle's lifetime to the
            // collection of this wrapper.
            Djinee.Slot_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }

    private static Slot.SlotFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class SlotFactory : DjineeFactory<Slot>
    {
        internal override Slot CreateManaged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            return new Slot(native);
        }
    }
    public static Slot.SlotFactory Factory {
        get {
            // Lazy singleton: the unlocked read avoids the lock once the factory exists, and the
            // check under the write lock keeps a single instance.
            SlotFactory a = factoryInstance;
            if (null == a) {
                locker.EnterWriteLock();
                if (null == factoryInstance) {
                    factoryInstance = new SlotFactory();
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
