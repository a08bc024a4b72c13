using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Quavitor.Control.QuaviTordow;
using Quavitor.CpApi;
using Quavitor.Main.TitleControl;
using Quavitor.Main.ViewModel;
using Quavitor.Secu;

// StartPanel takes the lottery type from this Guid (ICore.GuidToLotteryType): gd11x5.
[assembly: Guid("559FD3E4-21E8-4741-9103-4EF24FA0F4E6")]

namespace Quavitor.Startup
{
    //彩票程序入口：服务地址取自配置文件，启动面板载入开奖数据后打开主窗体
    class App
    {
        static string[] _LoadValue;
        static QuaviTordow startWindow;

        [STAThread]
        static void Main(string[] args)
        {
            _LoadValue = args;
            // Without the entry the address built into QuavitorPath stays.
            string serAddress = ConfigurationManager.AppSettings["SerAddress"];
            if (!string.IsNullOrEmpty(serAddress))
                Quavitor.Safes.App.QuavitorPathProject.SerAddress = serAddress;

            Application application = new Application();
            application.DispatcherUnhandledException += OnUnhandledException;
            StartPanel startPanel = new StartPanel();
            startPanel._LoadValue = new List<string>(args);
            startPanel.LoadMain += OnLoadMain;
            startWindow = new QuaviTordow { Content = startPanel, Width = 480, Height = 360, WindowStartupLocation = WindowStartupLocation.CenterScreen };
            application.Run(startWindow);
        }

        static void OnLoadMain(object sender, EventArgs e)
        {
            DockPanel content = new DockPanel();
            Quavitor.Main.View.MenuItem menu = new Quavitor.Main.View.MenuItem();
            DockPanel.SetDock(menu, Dock.Top);
            content.Children.Add(menu);
            content.Children.Add(new Quavitor.Main.View.MainPanel());

            QuaviTordow mainWindow = new QuaviTordow { TitleControl = new TitleMemu(), Content = content, Width = 1200, Height = 800, WindowStartupLocation = WindowStartupLocation.CenterScreen };
            new LoadMainWin().Loading(mainWindow);
            Application.Current.MainWindow = mainWindow;
            mainWindow.Show();
            startWindow.Close();
        }

        /// <summary>
        /// AgainStartUpApp (TitleMemu's restart, AutoUpdateMonitor after twelve hours) starts the
        /// program again with the same arguments. Exit rather than Shutdown: the main window's
        /// Closing would ask again and save the settings the restart has just emptied.
        /// </summary>
        static void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (!(e.Exception.GetBaseException() is AgainStartUpApp))
                return;
            e.Handled = true;
            Process.Start(Environment.ProcessPath, _LoadValue);
            Environment.Exit(0);
        }
    }
}
