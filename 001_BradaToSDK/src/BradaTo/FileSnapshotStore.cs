/*
 * Wraps a handle to a file snapshot store, which Factory.TryLoad builds on a TangleStore. TryPawn
 * combines a directory, a name without extension, an extension and a FileContentReceipt into a
 * FileSnapshotReceipt, and TryRedeem turns such a receipt into a FileSnapshot. The
 * FileContentReceipt argument has the type that FileContentStore.TryPawn returns, and
 * GetFileContentStore reaches that content store. Every Djinee result that is a zero handle is
 * returned as null.
 */
using System;

namespace BradaTo
{
namespace SDK
{
public class FileSnapshotStore
{
    public FileContentStore GetFileContentStore()
    {
        // The content store handle is wrapped through FileContentStore.Factory, and the raw handle
        // is released here when isDerefed is set.
        System.IntPtr result_native = Djinee.FileSnapshotStore_GetFileContentStore(instance);
        FileContentStore result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = FileContentStore.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.FileContentStore_Release(result_native); }
        }
        GC.KeepAlive(this);
        return result;
    }

    public FileSnapshotReceipt TryPawn(
        UString relativeDirectory,
        UString filnameWithoutExtension,
        UString filenameExtension,
        FileContentReceipt alreadyPawnedFileContent
    )
    {
        // The three UString arguments are read without null checks, so only
        // alreadyPawnedFileContent may be null; it is then passed as a zero handle.
        System.IntPtr relativeDirectory_instance = relativeDirectory.instance;
        System.IntPtr filnameWithoutExtension_instance = filnameWithoutExtension.instance;
        System.IntPtr filenameExtension_instance = filenameExtension.instance;
        System.IntPtr alreadyPawnedFileContent_instance = (null != alreadyPawnedFileContent) ? alreadyPawnedFileContent.instance : System.IntPtr.Zero;
        System.IntPtr result_native = Djinee.FileSnapshotStore_TryPawn_UString_UString_UString_FileContentReceipt(instance, relativeDirectory_instance, filnameWithoutExtension_instance, filenameExtension_instance, alreadyPawnedFileContent_instance);
        FileSnapshotReceipt result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = FileSnapshotReceipt.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.FileSnapshotReceipt_Release(result_native); }
        }
        // Every argument wrapper is kept reachable until after the Djinee call, so the collector
        // cannot reclaim any of them while their handles are in use.
        GC.KeepAlive(this);
        GC.KeepAlive(relativeDirectory);
        GC.KeepAlive(filnameWithoutExtension);
        GC.KeepAlive(filenameExtension);
        if (null != alreadyPawnedFileContent) { GC.KeepAlive(alreadyPawnedFileContent); }
        return result;
    }

    public FileSnapshot TryRedeem(
        FileSnapshotReceipt receipt
    )
    {
        System.IntPtr receipt_instance = (null != receipt) ? receipt.instance : System.IntPtr.Zero;
        // A null receipt reaches Djinee as a zero handle; a zero result gives null instead of a
        // FileSnapshot.
        System.IntPtr result_native = Djinee.FileSnapshotStore_TryRedeem_FileSnapshotReceipt(instance, receipt_instance);
        FileSnapshot result;
        if (System.IntPtr.Zero == result_native) {
        	result = null;
        } else {
            bool isDerefed;
            result = FileSnapshot.Factory.Get(out isDerefed, result_native);
            if (isDerefed) { Djinee.FileSnapshot_Release(result_native); }
        }
        GC.KeepAlive(this);
        if (null != receipt) { GC.KeepAlive(receipt); }
        return result;
    }

    internal System.IntPtr instance = System.IntPtr.Zero;
    internal FileSnapshotStore(System.IntPtr native)
    {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }
    ~FileSnapshotStore()
    {
        if (System.IntPtr.Zero != instance) {
            Djinee.FileSnapshotStore_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }

    private static FileSnapshotStore.FileSnapshotStoreFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class FileSnapshotStoreFactory : DjineeFactory<FileSnapshotStore>
    {
        /// <summary>
        /// Builds a snapshot store on a TangleStore. A null rawStore is passed as a zero handle,
        /// and a zero result gives null.
        /// </summary>
        public FileSnapshotStore TryLoad(
            TangleStore rawStore
        )
        {
            System.IntPtr rawStore_instance = (null != rawStore) ? rawStore.instance : System.IntPtr.Zero;
            System.IntPtr result_native = Djinee.FileSnapshotStore_Factory_TryLoad_TangleStore(rawStore_instance);
            FileSnapshotStore result;
            if (System.IntPtr.Zero == result_native) {
            	result = null;
            } else {
                bool isDerefed = false;
                // Wrapping goes through FileSnapshotStore.Factory, the same singleton this method
                // is called on.
                result = FileSnapshotStore.Factory.Get(out isDerefed, result_native);
                if (isDerefed) { Djinee.FileSnapshotStore_Release(result_native); }
            }
            if (null != rawStore) { GC.KeepAlive(rawStore); }
            return result;
        }

        internal override FileSnapshotStore CreateManaged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            return new FileSnapshotStore(native);
        }
    }

    public static FileSnapshotStore.FileSnapshotStoreFactory Factory {
        get {
            // Lazily creates the factory once: an unlocked read first, then a second check under
            // the write lock, so concurrent first calls share one instance.
            FileSnapshotStoreFactory a = factoryInstance;
            if (null == a) {
                locker.EnterWriteLock();
                if (null == factoryInstance) {
                    factoryInstance = new FileSnapshotStoreFactory();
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
