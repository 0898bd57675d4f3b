using System;
using System.Runtime.CompilerServices;
using System.Windows;


namespace BradaTo.Framework
{
    public delegate void ThreadStopEvent();

    /// <summary>
    /// Subclasses override the hooks; the loop calls ThreadRun, then sleeps SleepTime ms, until
    /// StopThread is set or ThreadRun returns false.
    /// </summary>
    public abstract class Thread
    {
        /// <summary>
        /// If your thread handles UI or changes of visibility of UI, set this to true. Usually this is done in the constructor of your thread.
        /// </summary>
        protected bool IsUIThread = false;

        /// <summary>
        /// The custom name of the thread.
        /// </summary>
        public abstract string ThreadName { get; protected set; }

        /// <summary>
        /// Determines whether your thread is a background thread. If this
        /// is nonzero, you must make sure to terminate this thread properly,
        /// otherwise your application will not terminate itsself.
        /// Background threads are killed automatically when the main thread is exited.
        /// </summary>
        protected bool IsBackgroundThread = true;

        /// <summary>
        /// The sleeping time after the ThreadRun function was executed. 
        /// </summary>
        protected int SleepTime = 100;

        /// <summary>
        /// This function is wrapped inside a looped while thread
        /// and called until Stop was
        /// explicitly called or parent object was destroyed.
        /// </summary>
        /// <returns>Return true on success. If ThreadRun returns false, the thread gets terminated automatically.</returns>
        protected abstract bool ThreadRun();

        /// <summary>
        /// Suspends the current thread for the given number of milliseconds.
        /// </summary>
        /// <param name="milliseconds">The sleeping time in milliseconds.</param>
        public static void Sleep(int milliseconds)
        {
            // Hides nothing in this class; it forwards to System.Threading.Thread.Sleep so
            // subclasses can call Sleep without qualifying the namespace.
            System.Threading.Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// This is true after Open() was called succesfully and until
        /// the thread is closed using Close().
        /// </summary>
        public bool IsOpen { get; private set; } = false;

        /// <summary>
        /// Creates and starts the thread in a signaling way so you can be sure it is done correctly.
        /// </summary>
        /// <returns>Returns true on success.</returns>
        public virtual bool Open()
        {
            // A timeout of 0 means wait without limit for the start signal.
            return InternalStart(0);
        }

        /// <summary>
        /// Creates and starts the thread and waits at most the given timeout for it to signal its start.
        /// Returns false if Prepare() fails. Reaching the timeout is not reported, you have to check this by yourself!
        /// </summary>
        /// <param name="millisecondsTimeout">The timeout in milliseconds</param>
        /// <returns></returns>
        public bool Open(int millisecondsTimeout)
        {
            return InternalStart(millisecondsTimeout);
        }

        /// <summary>
        /// Closes the thread by requesting it to stop and waiting until it has stopped.
        /// Any allocated resources for the thread should be unallocated. To clean up the data after
        /// the termination of the thread, you can use the virtual function Shutdown().
        /// </summary>
        public virtual void Close()
        {
            // A timeout of 0 means wait without limit for the stop signal, so this blocks until
            // the loop has left and ThreadShutdown has returned.
            InternalStop(0);
        }
        public void Close(int millisecondsTimeout)
        {
            InternalStop(millisecondsTimeout);
        }
        /// <summary>
        /// If this is true, the function is called within the thread itself.
        /// </summary>
        public bool IsInThread { get { return TheThread == System.Threading.Thread.CurrentThread; } }

        /// <summary>
        /// This function is called before the thread function is started. In case this function returns false,
        /// the execution of the thread is stopped.
        /// </summary>
        /// <returns>Returns true on success. Otherwise the thread will be canceled.</returns>
        protected virtual bool Prepare()
        {
            return true;
        }

        /// <summary>
        /// Will be called at the beginning of the thread that started the thread. 
        /// </summary>
        /// <returns>Return true on success. Return false on failure to stop the thread.</returns>
        protected virtual bool ThreadPrepare()
        {
            return true;
        }

        /// <summary>
        /// This function is called AFTER the termination of the thread in its own thread. In this function you can make one last
        /// synchronous call (no timer etc.). After this call has returned, the thread will terminate.
        /// </summary>
        protected virtual void ThreadShutdown()
        {
        }

        /// <summary>
        /// This function is called in the end after the thread process has terminated. After this funciton execution
        /// has returned, no more resources of the thread should exist.
        /// </summary>
        protected virtual void Shutdown()
        {

        }

        /// <summary>
        /// Prepare runs on the calling thread; ThreadPrepare runs later on the new thread. The
        /// events are created before Start so the worker never sees them null.
        /// </summary>
        private bool InternalStart(int millisecondsTimeout)
        {
            Debugging.Assert(this, millisecondsTimeout >= 0);
            Debugging.Assert(this, !IsOpen);

            if (!Prepare()) return false;
            ThreadStarted = new System.Threading.AutoResetEvent(false);
            ThreadStopped = new System.Threading.AutoResetEvent(false);
            StopThread = false;
            TheThread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadWrapperFunction));

            // The apartment state can only be set before Start, so this must stay ahead of
            // TheThread.Start().
            if (IsUIThread)
                TheThread.SetApartmentState(System.Threading.ApartmentState.STA);

            TheThread.Start();
            // Name and IsBackground are set after Start; the worker may already be running
            // ThreadPrepare under the default name.
            TheThread.Name = ThreadName;
            TheThread.IsBackground = IsBackgroundThread;

            // wait for thread to signal "I'm up and running"
            if (millisecondsTimeout != 0)
                ThreadStarted.WaitOne(millisecondsTimeout);
            else
                ThreadStarted.WaitOne();

            // Set even when the timed wait ran out or ThreadPrepare failed, so IsOpen only reports
            // that Prepare succeeded.
            IsOpen = true;

            return IsOpen;
        }

        /// <summary>
        /// Callable only after a successful Open; otherwise ThreadStopped is null and the wait
        /// throws.
        /// </summary>
        private void InternalStop(int millisecondsTimeout)
        {
            Debugging.Assert(this, millisecondsTimeout >= 0);

            // The worker checks this flag once per loop pass, so stopping can take up to one
            // ThreadRun call plus SleepTime.
            StopThread = true;

            // wait for thread to signal "I'm down and closing"
            if (millisecondsTimeout != 0)
                ThreadStopped.WaitOne(millisecondsTimeout);
            else
                ThreadStopped.WaitOne();

            // After a timed wait that ran out, these references are dropped while the worker may
            // still be running and will later call Set on the event it already read.
            TheThread = null;
            ThreadStarted = null;
            ThreadStopped = null;
            Shutdown();
            IsOpen = false;
        }

        /// <summary>
        /// Holds the state whether the main thread has exited or Close was called and the thread is shutting down.
        /// </summary>
        protected bool StopThread { get; private set; }

        /// <summary>
        /// Holds the thread.
        /// </summary>
        protected System.Threading.Thread TheThread { get; private set; }


        /// <summary>
        /// An event fired when the thread has started.
        /// </summary>
        System.Threading.AutoResetEvent ThreadStarted { get; set; }

        /// <summary>
        /// An event fires when the thread has stopped.
        /// </summary>
        System.Threading.AutoResetEvent ThreadStopped { get; set; }

        private void ThreadWrapperFunction()
        {
            System.Threading.AutoResetEvent stoppedEvent = ThreadStopped;
            // A failed ThreadPrepare skips the loop but still signals start and runs
            // ThreadShutdown, so Open never hangs on it.
            if (!ThreadPrepare()) StopThread = true;
            ThreadStarted.Set();

            while (!StopThread)
            {
                bool exitframework = false;

                try
                {
                    // An exception leaves exitframework false, so answering Yes in the prompt
                    // keeps looping.
                    exitframework = !ThreadRun();
                }
                catch (Exception ex)
                {
                    //MessageBox console for unknown exception
                    string errorInEng = "";
                    // Wraps non-Exception objects thrown by other languages; the wrapped object is
                    // shown instead of the generic message.
                    if (ex is RuntimeWrappedException)
                    {
                        errorInEng = (ex as RuntimeWrappedException).WrappedException.ToString();
                        errorInEng += "\n";
                    }
                    else
                    {
                        errorInEng = ex.Message;
                        errorInEng += "\n";
                    }
                    errorInEng += ex.StackTrace;
                    // Message plus stack trace are cut to at most 25 lines so the message box
                    // stays readable.
                    string[] split = errorInEng.Split('\n');
                    errorInEng = "";
                    for (int i = 0; i < 25 && i < split.Length; i++)
                    {
                        errorInEng += split[i];
                        errorInEng += "\n";
                    }
                    errorInEng += "\nTry to continue?";

                    // The box blocks this worker thread until answered; the loop is paused
                    // meanwhile.
                    MessageBoxResult result = MessageBox.Show(errorInEng, "Unknown exception occured. Exception:", MessageBoxButton.YesNo);
                    if (result == MessageBoxResult.No)
                    {
                        // Rethrowing here ends the thread unhandled: ThreadShutdown, the GC calls
                        // and ThreadStopped.Set are skipped, so an untimed Close would block
                        // forever.
                        throw ex;
                    }
                    
                }

                if (exitframework) StopThread = true;
                // No sleep on the final pass, so stopping is not delayed by SleepTime.
                if (!StopThread)
                    System.Threading.Thread.Sleep(SleepTime);
            }

            // clean up thread specific stuff
            ThreadShutdown();

            // determine number of GC generations supported by the system
            int generations = GC.MaxGeneration;

            // force garbage collection
            GC.Collect(generations, GCCollectionMode.Forced);

            // wait for pending finalizers
            GC.WaitForPendingFinalizers();

            // Signalled only after ThreadShutdown and the forced collection, so Close returns
            // after all worker cleanup.
            stoppedEvent.Set();
            IsOpen = false;
        }
    }
}
