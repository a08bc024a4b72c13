/*
 * Wires a window's Loaded and Closing events to drive start-up and shutdown. On load it titles the
 * window, reads saved settings through SetingInfo and may open a help window, while a handler on
 * the core's rendered event waits on the shared shutWindow flag before starting the update monitor
 * and reporter and showing eject windows. On close it asks for confirmation, then signs the user
 * out, writes settings back and ends the process.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Safes;
using Quavitor.Format;
using Quavitor.Bases;
using Quavitor.Control.WebPanel;
using Quavitor.Main.ViewPlanTest;
using Quavitor.Bases.AppUserService;
using Quavitor.Main.EjectWin;
using QuaviTordowLauncher;
using FreeUserReporting;
using AutoUpdateTimers;

namespace Quavitor.Main.ViewModel
{
	public class LoadMainWin
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LoadMainWin() {
			
		}
		/// <summary>
		/// Set true once the help step is over: at once when no WinType 0 eject exists, otherwise
		/// when the help host raises its loaded handler.
		/// </summary>
		private Boolean shutWindow = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Loading(Window appWindow)
        {
            // 窗体加载完成事件
            appWindow.Loaded += ((object a, RoutedEventArgs e) =>
            {
                var appCore = Quavitor.Safes.App.AppCoreProject;

                // 载入时自动定位到彩种
				String title = appCore.LotteryType.ToDescription ();

                appWindow.Title = title;

                appCore.MainWindowIsRenderedEvent += (object va, EventArgs ve) =>
                {
                    // Polls every 20 ms, so update monitoring and reporting only start after
                    // shutWindow has been set.
                    while (!shutWindow)
                    {
                        Thread.Sleep(20);
                    }

                    new AutoUpdateMonitor().Start();
                    new FreeUserReporter().Initialize();

                    Application.Current.MainWindow.Activate();
                    Application.Current.MainWindow.Topmost = false;

                    // 弹出窗口列表
                    var ejectCalc = appCore.AppEjects.Where(x => x.WinType == 1).FirstOrDefault();
					// Only the first eject with WinType 1 is shown; ShowDialog blocks, so the
					// WinType 2 message below opens only after this one closes.
					if (ejectCalc != null) {
						var webpanel = new Extension() {
							Width = ejectCalc.WinWidth, Height = ejectCalc.WinHeight, Title = ejectCalc.WinTitle
						};
						webpanel.Content = new FrameSite(ejectCalc.ContentUri);
						webpanel.Owner = Application.Current.MainWindow;
						webpanel.ShowDialog();
					}

                    var eject = appCore.AppEjects.Where(x => x.WinType == 2).FirstOrDefault();
                    if (eject != null) {
						var win = new MessageWin(eject.ContentText, eject.ContentUri) {
							Width = eject.WinWidth, Height = eject.WinHeight, Title = eject.WinTitle,
							Owner = Application.Current.MainWindow
						};
						win.ShowDialog();
					}
                };

                var planINfo = new SetingInfo();
                planINfo.GetMenu();
                planINfo.GetPlanSearch();
                planINfo.GetQqSendPlanBet();
                planINfo.GetQqSendPlanTest();
                planINfo.GetBonusPlanTest();
                planINfo.GetLotteryCalc();

                var helpEject = appCore.AppEjects.Where(x => x.WinType == 0).FirstOrDefault();
                // With no WinType 0 eject there is no help window to wait for, so the flag is
                // released here and nothing further runs.
                if (helpEject == null) {
					shutWindow = true;
					return;
				}

                var helpHost = new QuaviTordowHost();
                helpHost.AddLoadedHandler((object sender, RoutedEventArgs args) =>
                {
                    shutWindow = true;
                });
                helpHost.ShowOnStaThread(helpEject);
            });

            appWindow.Closing += new System.ComponentModel.CancelEventHandler(delegate (object a, System.ComponentModel.CancelEventArgs e)
            {
				string tintMessage = string.Format("退出这个 {0} 彩种吗？", appWindow.Title);

				var t = MessageShow.Show(null, tintMessage, "提示", MessageBoxButton.OKCancel, 
					MessageBoxImage.Question);

				if (t == MessageBoxResult.OK)
				{
					// The try has no catch: if sign-out or any save throws, the finally still
					// calls Environment.Exit(0), so later saves are skipped.
					try {
						IBase BaseIs = new Base();
						var freeUserSser = BaseIs.GetClientSer(Quavitor.Safes.App.QuavitorPathProject.SerAddress);
						freeUserSser.FreeUserOutAsync(Quavitor.Safes.App.AppCoreProject.UserInfo);
						freeUserSser.Close();


						var planINfo = new SetingInfo();
						planINfo.SetApp();
						planINfo.SetMenu();
						planINfo.SetPlan();
						planINfo.SetPlanSearch();
						planINfo.SetQqSendPlanBet();
						planINfo.SetQqSendPlanTest();
						planINfo.SetBonusPlanTest();
						planINfo.SetLotteryCalc();

						// Only tabs whose content is a TestTemplate are saved, each through its
						// DataContext cast to PlanTestItem.
						foreach (TabItem planTitle in Quavitor.Safes.App.PlanTestProject.AllPlanTestItems) {
							if (planTitle.Content is TestTemplate) {
								var test = (TestTemplate)planTitle.Content;
								planINfo.SetPlanTestBet((PlanTestItem) test.DataContext);
							}
						}
					}
					finally {
						Environment.Exit(0);
					}
				} else {
					// Any answer other than OK cancels the close and keeps the window open.
					e.Cancel = true;
					return;
				}
			});
        }
	}
}
