/*
 * Wraps a handle to a content store. TryPawn turns a Stream into a FileContentReceipt, and
 * TryRedeem turns such a receipt back into FileContent. A static helper opens a Stream for a
 * Location without needing a store. Each zero handle from Djinee is returned as null, and non-zero
 * results are wrapped through the result type's factory. Store instances are built by
 * CreateManaged on the lazily created Factory singleton, for example when
 * FileSnapshotStore.GetFileContentStore wraps a handle.
 */
using System;

namespace BradaTo
{
namespace SDK
{
public class FileContentStore
{
    public static Stream TryGetStreamFromLocation(
        Location wildFile
    )
    {
        // wildFile is read without a null check, so a null Location throws NullReferenceException
        // before Djinee is called.
        System.IntPtr wildFile_instance = wildFile.instance;
        System.IntPtr result_native = Djinee.FileContentStore_TryGetStreamFromLocation_Location(wildFile_instance);
        Stream result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed = false;
            result = Stream.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.Stream_Release(result_native); }
        }
        GC.KeepAlive(wildFile);
        return result;
    }

    public FileContentReceipt TryPawn(
        Stream datacontent
    )
    {
        // A null Stream goes to Djinee as a zero handle; a zero result means no receipt and gives
        // null.
        System.IntPtr datacontent_instance = (null != datacontent) ? datacontent.instance : System.IntPtr.Zero;
        System.IntPtr result_native = Djinee.FileContentStore_TryPawn_Stream(instance, datacontent_instance);
        FileContentReceipt result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = FileContentReceipt.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.FileContentReceipt_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != datacontent) { GC.KeepAlive(datacontent); }
        return result;
    }

    public FileContent TryRedeem(
        FileContentReceipt receipt
    )
    {
        System.IntPtr receipt_instance = (null != receipt) ? receipt.instance : System.IntPtr.Zero;
        // A null receipt is forwarded as a zero handle, and Djinee's result decides whether null
        // comes back.
        System.IntPtr result_native = Djinee.FileContentStore_TryRedeem_FileContentReceipt(instance, receipt_instance);
        FileContent result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = FileContent.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.FileContent_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != receipt) { GC.KeepAlive(receipt); }
        return result;
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal FileContentStore(System.IntPtr native)
    {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }
    ~FileContentStore()
    {
        // Releases the store handle when the wrapper is collected, then clears the field so this
        // wrapper holds nothing further to release.
        if (System.IntPtr.Zero != instance) {
            Djinee.FileContentStore_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }

    private static FileContentStore.FileContentStoreFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class FileContentStoreFactory : DjineeFactory<FileContentStore>
    {
        internal override FileContentStore CreateManaged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            return new FileContentStore(native);
        }
    }
    public static FileContentStore.FileContentStoreFactory Factory {
        get {
            // Double-checked creation: the field is read without the lock, and only when it is
            // null is the write lock taken and the field checked again. Two racing threads
            // therefore end up with the same factory.
            FileContentStoreFactory a = factoryInstance;
            if (null == a) {
                locker.EnterWriteLock();
                if (null == factoryInstance) {
                    factoryInstance = new FileContentStoreFactory();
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
