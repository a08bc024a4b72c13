/*
 * Opens a QuaviTordow window on a dedicated background STA thread with its own dispatcher loop,
 * configured from an SAppEject. ShowOnStaThread stores the settings and starts the thread.
 * ThreadLoad builds the window, hosts the content URI in a FrameSite, sizes or maximizes it and
 * pumps messages until the Closed handler shuts that dispatcher down. Handlers added through
 * AddLoadedHandler run when the window loads, so they must be added before Loaded fires.
 */
using System;
using System.Windows;
using System.Threading;
using System.Windows.Threading;
using Quavitor.Safes;
using Quavitor.Control.QuaviTordow;
using Quavitor.Control.WebPanel;
using Quavitor.Bases.AppUserService;


namespace QuaviTordowLauncher
{
    class QuaviTordowHost
    {
        internal void ShowOnStaThread(SAppEject appEject)
        {
            AppEject = appEject;
            Thread xThread = new Thread(new ThreadStart(ThreadLoad));
            // WPF windows require an STA thread, and the background flag lets the process exit
            // without waiting for this one.
            xThread.SetApartmentState(ApartmentState.STA);
            xThread.IsBackground = true;
            xThread.Start();
        }

        #region ThreadLoad

        /// <summary>
        /// Subscribers receive a null sender rather than the window.
        /// </summary>
        private RoutedEventHandler LoadedFun;

        internal void AddLoadedHandler(RoutedEventHandler handler)
        {
            LoadedFun += handler;
        }
        private SAppEject AppEject;
        void ThreadLoad()
        {
            QuaviTordow XQuaviTordow = null;
            XQuaviTordow = new QuaviTordow();
            XQuaviTordow.Title = AppEject.WinTitle;
            XQuaviTordow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            XQuaviTordow.Content = new FrameSite(AppEject.ContentUri);
            // Only when both values are zero is the window maximized; otherwise both are applied
            // as given.
            if (AppEject.WinWidth != 0 || AppEject.WinHeight != 0)
            {
                XQuaviTordow.Width = AppEject.WinWidth;
                XQuaviTordow.Height = AppEject.WinHeight;
            }
            else
            {
                XQuaviTordow.WindowState = System.Windows.WindowState.Maximized;
            }
            XQuaviTordow.Loaded += new RoutedEventHandler(LoadedEvent);
            XQuaviTordow.Closed += new EventHandler(Window1_Closed);
            XQuaviTordow.Show();
            // Blocks this thread while it pumps window messages, until the dispatcher is shut down
            // on close.
            Dispatcher.Run();
        }

        void LoadedEvent(object sender, RoutedEventArgs e)
        {
            if (LoadedFun != null)
                LoadedFun(null, new RoutedEventArgs());
        }

        #endregion

        /// <summary>
        /// Shutdown at Background priority lets pending higher-priority work finish before
        /// Dispatcher.Run returns and the thread ends; clearing Content releases the FrameSite
        /// before the collection.
        /// </summary>
        static void Window1_Closed(object sender, EventArgs e)
        {
            ((Window)sender).Dispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
            ((Window)sender).Content = null;
            GC.Collect();
        }
    }
}
