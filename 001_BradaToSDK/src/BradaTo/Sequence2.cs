/*
 * Wraps a handle to a sequence of SlotReceipt entries. The entries can be read whole through
 * GetItems, or one at a time through GetSize and GetItemAt. Sequence2 objects come from
 * SequenceStore3.TryRedeem, which wraps them through the Factory singleton below.
 */
using System;

namespace BradaTo
{
namespace SDK
{
public class Sequence2
{
    public Array_SlotReceipt GetItems()
    {
        System.IntPtr result_native = Djinee.Sequence2_GetItems(instance);
        // Unlike GetItemAt, this wraps the list handle directly with new Array_SlotReceipt, with
        // no factory and no isDerefed release; that wrapper's finalizer later releases the handle.
        Array_SlotReceipt result = (System.IntPtr.Zero != result_native) ? new Array_SlotReceipt(result_native) : null;
        GC.KeepAlive(this);
        return result;
    }

    public int GetSize()
    {
        int result = Djinee.Sequence2_GetSize(instance);
        GC.KeepAlive(this);
        return result;
    }

    public SlotReceipt GetItemAt(int index)
    {
        // index goes to Djinee unchecked. A zero handle for it comes back as null, so with GetSize
        // 2 the valid reads are indexes 0 and 1.
        System.IntPtr result_native = Djinee.Sequence2_GetItemAt_IndexT(instance, index);
        SlotReceipt result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = SlotReceipt.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.SlotReceipt_Release(result_native); }
        }
        GC.KeepAlive(this);
        return result;
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal Sequence2(System.IntPtr native)
    {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }
    ~Sequence2()
    {
        if (System.IntPtr.Zero != instance) {
            Djinee.Sequence2_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }

    private static Sequence2.Sequence2Factory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class Sequence2Factory : DjineeFactory<Sequence2>
    {
        internal override Sequence2 CreateManaged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            return new Sequence2(native);
        }
    }
    public static Sequence2.Sequence2Factory Factory {
        get {
            // Reads the cached factory without locking, and enters the write lock only to create
            // it the first time, rechecking inside so only one instance is kept.
            Sequence2Factory a = factoryInstance;
            if (null == a) {
                locker.EnterWriteLock();
                if (null == factoryInstance) {
                    factoryInstance = new Sequence2Factory();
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
