/*
 * Wraps a handle to the base store on which the other stores are opened, through
 * FileSnapshotStore.Factory.TryLoad, SlotStore.Factory.TryLoad and SequenceStore3.Factory.Connect.
 * It has no public instance methods of its own. It is obtained from
 * Factory.TryConnectToLocalFilesystem and carries the handle until its finalizer releases it.
 */
using System;

namespace BradaTo
{
namespace SDK
{
public class TangleStore
{
    private static TangleStore.TangleStoreFactory factoryInstance = null;
    private static System.Threading.ReaderWriterLockSlim locker = new System.Threading.ReaderWriterLockSlim();
    public class TangleStoreFactory : DjineeFactory<TangleStore>
    {
        public TangleStore TryConnectToLocalFilesystem(
            Location directory
        )
        {
            // directory is read without a null check, so a null Location throws
            // NullReferenceException; a zero handle from Djinee gives null.
            System.IntPtr directory_instance = directory.instance;
            System.IntPtr result_native = Djinee.TangleStore_Factory_TryConnectToLocalFilesystem_Location(directory_instance);
            TangleStore result;
            if (System.IntPtr.Zero == result_native) {
            	result = null;
            } else {
                bool isDerefed = false;
                result = TangleStore.Factory.Get(out isDerefed, result_native);
                if (isDerefed) { Djinee.TangleStore_Release(result_native); }
            }
            GC.KeepAlive(directory);
            return result;
        }

        internal override TangleStore CreateManaged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            return new TangleStore(native);
        }
    }

    public static TangleStore.TangleStoreFactory Factory {
        get {
            // The unlocked read returns the cached factory once it exists. The write lock and
            // recheck are only reached while it is still null.
            TangleStoreFactory a = factoryInstance;
            if (null == a) {
                locker.EnterWriteLock();
                if (null == factoryInstance) {
                    factoryInstance = new TangleStoreFactory();
                }
                a = factoryInstance;
                locker.ExitWriteLock();
            }
            return a;
        }
    }
    internal System.IntPtr instance = System.IntPtr.Zero;
    internal TangleStore(System.IntPtr native)
    {
        ILog.Assert(System.IntPtr.Zero != native);
        instance = native;
    }
    ~TangleStore()
    {
        // Clearing the field after the release leaves the wrapper holding no handle.
        if (System.IntPtr.Zero != instance) {
            Djinee.TangleStore_Release(instance);
            instance = System.IntPtr.Zero;
        }
    }

}
}
}
