/*
 * Reports the current user info to a remote service once a minute and ends the application when
 * the service answers that the user state is not valid. Initialize creates the client base, hooks
 * a repeating timer and sends one report at once. Each tick forces a garbage collection when at
 * least three minutes have passed since the last one. It then builds a service client, subscribes
 * the completion handler and starts an asynchronous report. The handler unsubscribes itself and,
 * on success, moves to the WPF dispatcher to show the state message and exit.
 */
using System;
using System.Timers;
using Quavitor.Bases;
using Quavitor.Bases.AppUserService;
using Quavitor.Safes;

namespace FreeUserReporting
{
    class FreeUserReporter
    {
        IBase ClientBase;
        Timer TimerRun;
        DateTime TimerStart;
        public FreeUserReporter()
        {
            // The interval is in milliseconds, so ticks come every 60 seconds.
            TimerRun = new System.Timers.Timer(60 * 1000);
            TimerStart = DateTime.Now;
        }

        internal void Initialize()
        {
            ClientBase = new Base();
            TimerRun.Elapsed += new ElapsedEventHandler(TimerRun_Elapsed);
            TimerRun.Start();
            // The direct call sends the first report without waiting a full minute; the handler
            // never reads the null sender or args.
            TimerRun_Elapsed(null, null);
        }

        void TimerRun_Elapsed(object sender, ElapsedEventArgs e)
        {
            // TimerStart is reset after each collection, so with ticks at minutes 1, 2 and 3 the
            // first collection runs at 3 and the next at 6.
            if (DateTime.Now.Subtract(TimerStart).TotalMinutes >= 3)
            {
                GC.Collect();
                TimerStart = DateTime.Now;
            }
            FreeUserSerClient fSer = ClientBase.GetClientSer(Quavitor.Safes.App.QuavitorPathProject.SerAddress);
            fSer.FreeUserReportCompleted += new EventHandler<FreeUserReportCompletedEventArgs>(fSer_FreeUserReportCompleted);
            fSer.FreeUserReportAsync(Quavitor.Safes.App.AppCoreProject.UserInfo);
        }

        void fSer_FreeUserReportCompleted(object sender, FreeUserReportCompletedEventArgs e)
        {
            Action ShowMessageAct = null;
            ((FreeUserSerClient)sender).FreeUserReportCompleted -= fSer_FreeUserReportCompleted;
            // A failed call is dropped without notice, and the next tick simply tries again.
            if (e.Error == null)
            {
                ShowMessageAct = () =>
                {
                    if (!e.Result.UserState)
                    {
                        Quavitor.Safes.App.QuavitorPathProject.SerAddress = ResourceStrings.Strings.Get(4188);
                        Quavitor.Main.MessageShow.Show(null, e.Result.StateMessage, ResourceStrings.Strings.Get(1038), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                        Environment.Exit(0);
                    }
                };
                // Elapsed runs on a thread-pool thread, so the message box and exit are marshalled
                // to the UI thread.
                System.Windows.Application.Current.Dispatcher.Invoke(ShowMessageAct, new object[0]);
            }
        }
    }
}
