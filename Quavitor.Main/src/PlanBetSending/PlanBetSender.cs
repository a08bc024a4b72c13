/*
 * Schedules a one-shot timer that, when it fires, switches to the UI dispatcher, reads the send
 * settings, formats either the plan bet text or an image through CoreMeth, and hands the sending
 * to a background thread. The formatted content and the send interval are stored in fields that
 * the thread reads afterwards. When sending returns, the handlers registered through
 * AddPlanFinished are invoked on the UI dispatcher, with the returned error string passed as
 * sender.
 */
using System;
using System.Threading;
using System.Windows;
using Quavitor.Core;
using Quavitor.Safes;
namespace PlanBetSending
{
    internal class PlanBetSender
    {
        /// <summary>
        ///     定时器
        /// </summary>
        private object TimerSendQQShow;
        /// <summary>
        ///     发送QQ信息
        /// </summary>
        private object ThreadRunSendQQ;
        /// <summary>
        ///     发送失败
        /// </summary>
        private object SendQQInfoError;
        /// <summary>
        ///     发送QQ文本
        /// </summary>
        private object SendQQInfo_Text;
        /// <summary>
        ///     发送QQ图片
        /// </summary>
        private object SendQQInfo_Image;
        /// <summary>
        ///     发送时间
        /// </summary>
        private int SendSpan = 100;
        /// <summary>
        ///     构造
        /// </summary>
        public PlanBetSender()
        {
        }
        /// <summary>
        ///     发送结束（含失败）时的处理，错误文本为 sender
        /// </summary>
        internal void AddPlanFinished(EventHandler handler)
        {
            // Delegate.Combine treats a null first argument as empty, so the first handler becomes
            // the whole list and later handlers are appended in call order.
            SendQQInfoError = Delegate.Combine((Delegate)SendQQInfoError, handler);
        }
        /// <summary>
        ///     定时启动发送QQ
        /// </summary>
        /// <param name="msec">定时时间（毫秒）</param>
        internal void ScheduleStart(int msec)
        {
            // Only the first call creates the timer, and the field is never cleared, so later
            // calls are ignored and one instance sends at most once.
            if (TimerSendQQShow == null)
            {
                // A period of -1 makes the callback fire once, msec milliseconds later, on a
                // thread-pool thread.
                TimerSendQQShow = new System.Threading.Timer(_StartSendQQInfoShow, null, msec, -1);
            }
        }
        /// <summary>
        ///     启动发送QQ
        /// </summary>
        private void _StartSendQQInfoShow(object f)
        {
            (TimerSendQQShow as System.Threading.Timer).Change(-1, -1);
            // Invoke blocks the pool thread until StartSendQQ has finished on the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(StartSendQQ), new object[0]);
        }
        /// <summary>
        ///     启动发送QQ
        /// </summary>
        private void StartSendQQ()
        {
            // The interval is copied into a field so the worker thread uses the value in effect
            // when sending starts.
            SendSpan = App.PlanProject.QQSendPlanBetSetUp.SendSpan;
            ICore format = new CoreMeth();

            // Text takes precedence: if both flags are set, only text is sent, and if neither is
            // set, nothing is sent and the finished handlers are never called.
            if (App.PlanProject.QQSendPlanBetSetUp.SendText)
            {
                SendQQInfo_Text = format.FormatAllPlanBetSendText();
                ThreadRunSendQQ = new Thread(new ParameterizedThreadStart(_SendQQInfoText));
                ((Thread)ThreadRunSendQQ).IsBackground = true;
                ((Thread)ThreadRunSendQQ).Start();
                return;
            }

            if (App.PlanProject.QQSendPlanBetSetUp.SendImg)
            {
                SendQQInfo_Image = format.FormatAllPlanBetSendImg();
                ThreadRunSendQQ = new Thread(new ParameterizedThreadStart(_SendQQInfoImage));
                ((Thread)ThreadRunSendQQ).IsBackground = true;
                ((Thread)ThreadRunSendQQ).Start();
                return;

            }

        }

        /// <summary>
        ///     发送QQ信息,文本
        /// </summary>
        private void _SendQQInfoText(object f)
        {
            ICore format = new CoreMeth();
            string error = null;

            // The text field was set before the thread started, so the worker reads the content
            // formatted on the UI thread.
            error = format.SendQQInfo(App.PlanProject.PlanBetQQSendsList, SendQQInfo_Text as string, SendSpan);


            // The handler list is read only after sending, so handlers added while sending is in
            // progress are still notified.
            if (SendQQInfoError != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(delegate ()
                {
                    ((EventHandler)SendQQInfoError)(error, new EventArgs());
                }
                ), new object[0]);
            }

        }
        /// <summary>
        ///     发送QQ信息，图片
        /// </summary>
        private void _SendQQInfoImage(object f)
        {
            ICore format = new CoreMeth();
            string error = null;
            error = format.SendQQInfo(App.PlanProject.PlanBetQQSendsList, SendQQInfo_Image as System.Windows.Media.Imaging.BitmapSource, SendSpan);

            if (SendQQInfoError != null)
            {
                // The image path notifies the same handlers the same way as the text path, so they
                // cannot tell which kind of content was sent.
                Application.Current.Dispatcher.Invoke(new Action(delegate ()
                {
                    ((EventHandler)SendQQInfoError)(error, new EventArgs());
                }
                ), new object[0]);
            }
        }
    }
}
