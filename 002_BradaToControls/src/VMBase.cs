/*
 * Base for view models whose change notifications fire only on one static view-model thread,
 * shared by every instance; requests from other threads are queued there. SetVMThread must run
 * before any instance exists.
 */
using System.Windows.Threading;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace BradaTo.Controls
{
    public abstract class VMBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        static IVM_Thread _VMThread;
        public static IVM_Thread VMThread { get { return _VMThread; } }

        public static void SetVMThread(IVM_Thread vmThread)
        {
            _VMThread = vmThread;
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            // From another thread the call queues itself with the same name and returns; the
            // queued run then passes this check.
            if (!VMThread.IsInThread)
            {
                VMThread.PushTask(
                    delegate() { RaisePropertyChanged(propertyName); }
                );
                return;
            }

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [Conditional("DEBUG")]
        public void VerifyPropertyName(string propertyName)
        {
            _ = TypeDescriptor.GetProperties(this)[propertyName];
        }

        protected VMBase()
        {
            // Reading VMThread makes a missing SetVMThread fail here at construction with a
            // NullReferenceException.
            _ = VMThread.IsInThread;
        }

    }
}
