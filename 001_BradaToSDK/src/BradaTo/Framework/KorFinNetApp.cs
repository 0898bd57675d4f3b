/*
 * Owns the application's lifetime and its windows. The factory creates a VM thread, registers it
 * as the one VMBase uses, and subscribes to the host's requests. Startup opens that thread and
 * creates the view model, main window and progress window on it. Window work from menu commands
 * and host requests is pushed to the same thread as tasks. Shutdown tears the windows down there,
 * waits for that task to finish, then closes the thread.
 */
using System.Windows;
using BradaTo.Controls;
using BradaTo.SDK;

namespace BradaTo.Framework
{
    public class KorFinNetApp : IApp
    {
        public void StartAboutWindow()
        {
            // Each call creates and shows a new About window on the VM thread.
            vmThread.PushTask(() =>
            {
                var win = new AboutWindow(AboutVM.Factory.Get(ApplicationName));
                win.Show();
            });
        }

        public void RequestAppExit()
        {
            // Exit only clears the main content and hides the window; the threads and windows stay
            // alive until Shutdown.
            AppVM.MainControl = null;
            MainWindow.Hide();
        }

        public void Startup()
        {
            vmThread.Open();

            // The windows are created inside a VM-thread task, so they are made on that thread.
            vmThread.PushTask(() =>
            {
                AppColorTheme theme = BagelApp.GetSingleton().GetColorTheme();

                AppVM = KorFinNetVM.Factory.Get(theme, this);
                MainWindow = new KorFinNetWindow(AppVM);
                MainWindow.Activate();
                // The closing handler turns closing into hiding, so the window can be shown again
                // on a ShowMainWindow request.
                MainWindow.Closing += OnMainWindowClosing;

                ProgressWindowVM vm = ProgressWindowVM.Factory.Get(OnStartProgress, OnEndProgress);
                ProgressWindow = new BradaTo.Controls.ProgressWindow(vm);
                ProgressWindow.Activate();
            });
        }

        public void Shutdown()
        {
            // Setting App to null also unsubscribes OnAppRequest through the App setter.
            DatabaseServer = null;
            App = null;
            WpfApp = null;

            vmThread.PushTask(() =>
            {
                ShutdownVmThread();
                GCHelper.ForceGarbageCollection();
                vmThreadIsFinished = true;
            });

            // Wait until vmThread did its job
            while (!vmThreadIsFinished)
            {
                // Polls every 10 ms until the pushed task sets vmThreadIsFinished, so the thread
                // is not closed before the windows are released.
                Thread.Sleep(10);
            }
            vmThread.IsQuitRequested = true;
            vmThread.Close();
            vmThread = null;
        }

        public void StartAlignmentOptimization()
        {
            // Without a project, the main control is left as it is.
            var KorFinProject = App.TryGetKorFinProject();
            if (KorFinProject == null)
            {
                return;
            }

            var provider = KorFinProject.GetObjectRequester().AsType_ObjectProvider();
            AppVM.MainControl = AlignmentOptimizationVM.Factory.Get(provider);
        }

        #region FACTORY
        public class Factory
        {
            public static KorFinNetApp Get(BagelApp app)
            {
                ILog.Assert(app != null);
                var inst = new KorFinNetApp();
                inst.vmThread = VMThread.Factory.Get();
                // Registered before any view model is created, because view models and TrimThread
                // push their work through VMBase's thread.
                VMBase.SetVMThread(inst.vmThread);
                inst.App = app;
                inst.WpfApp = new WpfApplication();
                inst.DatabaseServer = NetSqlServer.Factory.Get(SqlServer.Instance());
                return inst;
            }
        }
        #endregion

        #region IMPLEMENTATION
        private void OnMainWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindow.Hide();
            // Cancelling keeps the window object for reuse; ShutdownVmThread removes this handler
            // first so that its Close really closes the window.
            e.Cancel = true;
        }

        private void OnAppRequest(BagelHandlerArgs arg)
        {
            ILog.Assert(arg != null);
            // Only ShowMainWindow is handled; other request types are ignored.
            if (arg.Request.GetRequestType() == BagelRequestType.ShowMainWindow)
            {
                vmThread.PushTask(() =>
                {
                    BringWindowToFront(MainWindow);
                });
            }
        }

        private void OnStartProgress()
        {
            BringWindowToFront(ProgressWindow);
        }

        private void OnEndProgress()
        {
            ProgressWindow.Visibility = Visibility.Hidden;
        }

        private void BringWindowToFront(Window window)
        {
            window.Visibility = Visibility.Visible;
            // Going through Minimized before Show and back to Normal leaves the window visible and
            // in Normal state, whatever state it had before.
            window.WindowState = WindowState.Minimized;
            window.Show();
            window.WindowState = WindowState.Normal;
        }

        private void ShutdownVmThread()
        {
            // Unhooking first is required; otherwise the closing handler would cancel this Close.
            MainWindow.Closing -= OnMainWindowClosing;
            MainWindow.Close();
            MainWindow = null;
            ProgressWindow.Close();
            // Clearing DataContext detaches the progress view model from the closed window.
            ProgressWindow.DataContext = null;
            ProgressWindow = null;
            AppVM = null;
        }
        #endregion

        #region DATA MEMBER
        private KorFinNetVM AppVM { get; set; }
        private WpfApplication WpfApp { get; set; }
        private KorFinNetWindow MainWindow { get; set; } = null;
        private ProgressWindow ProgressWindow { get; set; } = null;
        private bool vmThreadIsFinished = false;
        private NetSqlServer DatabaseServer { get; set; }

        #region BAGEL HANDLER

        private BagelApp app;
        private VMThread vmThread;

        private BagelApp App
        {
            get { return app; }
            set
            {
                if (app != null)
                {
                    app.OnRequest -= OnAppRequest;
                }
                app = value;
                if (app != null)
                {
                    app.OnRequest += OnAppRequest;
                }
            }
        }
        #endregion
        #endregion

        private string ApplicationName { get; } = "KorFin.Net";
    }
}
