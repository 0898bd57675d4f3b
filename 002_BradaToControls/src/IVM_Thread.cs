using System;
using System.Windows;
using System.Windows.Threading;

namespace BradaTo.Controls
{
    /// <summary>
    /// Reports whether the caller runs in the thread, and queues actions onto it.
    /// </summary>
    public interface IVM_Thread
    {
        bool IsInThread { get; }
        void PushTask(Action action);
    }
}
