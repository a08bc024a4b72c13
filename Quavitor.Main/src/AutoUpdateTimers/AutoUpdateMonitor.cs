/*
 * Polls every 30 seconds to keep the draw data current, timing everything from the last successful
 * load. Each tick runs on a timer thread. It first checks for 12 hours without a successful load,
 * which ends in a restart prompt on the UI thread. Otherwise, when auto-update is on and no
 * request is pending, it issues one request and waits for Refreshed to clear the pending flag.
 */
using System;
using Quavitor.Core;
using Quavitor.CpApi;
using Quavitor.Main;
using Quavitor.Safes;
using System.Timers;
using System.Windows.Threading;
using System.Windows;
using Scheduling;

namespace AutoUpdateTimers
{
    /// <summary>
    /// 定时自动更新开奖数据
    /// </summary>
    internal class AutoUpdateMonitor : LotteryDataLoader
    {
        DateTime oldDateTime;
        Timer timer;
        /// <summary>
        /// True while a request from a tick is pending; OnLoadCompleted clears it whatever the
        /// outcome.
        /// </summary>
        bool isExecutedDisPlayWin;

        internal void Start()
        {
            // The draws were loaded at start, so the update clock starts now; a tick every 30 s.
            oldDateTime = DateTime.Now;
            timer = new Timer(30 * 1000);
            Refreshed += new EventHandler(OnLoadCompleted);
            timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            timer.Start();
        }

        void OnLoadCompleted(object sender, EventArgs e)
        {
            isExecutedDisPlayWin = false;

            // The sender carries the load result as a bool. Only success moves the clock, so
            // failures keep counting toward the 10-minute and 12-hour limits.
            if ((bool)sender == true)
                oldDateTime = DateTime.Now;
        }

        void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DateTime newDateTime = DateTime.Now;
            TimeSpan sinceUpdate = newDateTime.Subtract(oldDateTime);

            if (sinceUpdate.TotalHours >= 12)
            {
                // Elapsed runs off the UI thread, so the message box must go through the
                // dispatcher.
                var _time = Application.Current.Dispatcher;
                _time.Invoke(new Action(ShowRestartMessage), new object[0]);
                return;
            }

            if (!Quavitor.Safes.App.AppCoreProject.AutoUpLottery)
            {
                return;
            }

            if (isExecutedDisPlayWin)
            {
                return;
            }

            isExecutedDisPlayWin = true;

            var _32 = DateTime.Now.Subtract(oldDateTime);
            // For example, if the last success was 15 minutes ago this calls
            // RequestLotteryIndexes; if it was 5 minutes ago it calls RequestNewestLottery.
            if (_32.TotalMinutes >= 10)
            {
                RequestLotteryIndexes();
                return;
            }

            RequestNewestLottery();
        }

        void ShowRestartMessage()
        {
            timer.Stop();

            Quavitor.Safes.App.QuavitorPathProject.SerAddress = ResourceStrings.Strings.Get(4188);

            MessageShow.Show(null, ResourceStrings.Strings.Get(4222), ResourceStrings.Strings
                                                    .Get(1038), MessageBoxButton.OK, MessageBoxImage.Warning);

            throw new AgainStartUpApp();
        }
    }
}
