/*
 * Wraps a native change-notice handle and forwards station and segment questions about an
 * alignment edit to Djinee. A lock-guarded, lazily created factory is shared across instances. The
 * finalizer releases the handle.
 */
using System;
using System.Threading;
namespace BradaTo.SDK
{
    public class IAlignmentChanged
    {
        /// <summary>
        /// Maps a station measured before the change to its value afterwards, as computed on the
        /// native side.
        /// </summary>
        public double UpdateStation(double oldStation) { double result = Djinee.IAlignmentChanged_UpdateStation_Float64(instance, oldStation); System.GC.KeepAlive(this); return result; }
        /// <summary>
        /// Reports whether the stretch from oldStart to oldEnd, in pre-change stations, was
        /// affected.
        /// </summary>
        public bool SegmentChanged(double oldStart, double oldEnd) { bool result = Djinee.IAlignmentChanged_SegmentChanged_Float64_Float64(instance, oldStart, oldEnd); System.GC.KeepAlive(this); return result; }
        public static IAlignmentChanged.IAlignmentChangedFactory Factory {
            get {
                // Unlocked first read, then a second check under the write lock, so only one
                // factory is ever stored.
                var r = factoryInstance;
                if (r == null) {
                    locker.EnterWriteLock();
                    if (factoryInstance == null) {
                        factoryInstance = new IAlignmentChanged.IAlignmentChangedFactory();
                    }
                    r = factoryInstance;
                    locker.ExitWriteLock();
                }
                return r;
            }
        }
        internal System.IntPtr instance = System.IntPtr.Zero;
        internal IAlignmentChanged(System.IntPtr native)
        {
            ILog.Assert(System.IntPtr.Zero != native);
            this.instance = native;
        }
        ~IAlignmentChanged()
        {
            if (System.IntPtr.Zero != instance)
            {
                // The handle is released once and then zeroed.
                Djinee.IAlignmentChanged_Release(instance);
                instance = System.IntPtr.Zero;
            }
        }
        private static IAlignmentChanged.IAlignmentChangedFactory factoryInstance = null;
        private static ReaderWriterLockSlim locker = new ReaderWriterLockSlim();
public class IAlignmentChangedFactory: DjineeFactory<IAlignmentChanged>
        {
            internal override IAlignmentChanged CreateManaged(System.IntPtr native)
            {
                ILog.Assert(System.IntPtr.Zero != native);
                return new IAlignmentChanged(native);
            }
        }
    }
}
