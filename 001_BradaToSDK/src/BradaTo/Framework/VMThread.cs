using BradaTo.Controls;
using BradaTo.SDK;
using System;
using System.Windows.Threading;

namespace BradaTo.Framework
{
    /// <summary>
    /// The VM thread is the UI thread of the windows (STA). Each pass runs the pushed tasks in
    /// order and then lets the WPF dispatcher of this thread handle its pending work.
    /// </summary>
    public class VMThread : Thread, IVM_Thread
    {
        public override string ThreadName { get; protected set; } = "VM Thread";

        /// <summary>
        /// Set before Close; the loop then ends after its current pass.
        /// </summary>
        public bool IsQuitRequested { get; set; } = false;

        /// <summary>
        /// Callable from any thread. Tasks always run later on the VM thread, also when pushed
        /// from it.
        /// </summary>
        public void PushTask(Action action)
        {
            lock (queue)
            {
                queue.Push(BagelTask.Factory.Get(action));
            }
        }

        protected override bool ThreadRun()
        {
            while (true)
            {
                BagelTask task;
                lock (queue)
                {
                    if (queue.NumPendingTasks == 0)
                    {
                        break;
                    }
                    task = queue.Pop();
                }
                task.Execute();
            }
            DoEvents();
            return !IsQuitRequested;
        }

        /// <summary>
        /// Runs the dispatcher until all its work above Background priority is done.
        /// </summary>
        private static void DoEvents()
        {
            var frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        #region FACTORY
        public class Factory
        {
            public static VMThread Get()
            {
                var inst = new VMThread();
                inst.IsUIThread = true;
                // Short, because the windows get their messages only between two passes.
                inst.SleepTime = 10;
                return inst;
            }
        }
        #endregion

        #region DATA MEMBER
        private ExecutionQueue queue = ExecutionQueue.Factory.Get();
        #endregion
    }
}
