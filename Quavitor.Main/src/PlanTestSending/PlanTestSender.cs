/*
 * Sends plan-test text, or an image rendered from it, to the QQ chat windows in
 * App.PlanTestProject.PlanTestQQSendsList on a background thread. Send stores the payload in a
 * field, and the thread method reads that field rather than its own argument. The thread then
 * reports back on the UI thread: first Completed with the error text, then SelectedQuName with the
 * windows it sent to.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Quavitor.Core;
using Quavitor.Safes;
using System.Windows.Media.Imaging;

namespace PlanTestSending
{
    /// <summary>
    ///  彩票计划测试数字或文本发送到QQ
    /// </summary>
    internal class PlanTestSender
    {
        Thread threadToportickon;
        EventHandler SendQQSucessEventHandle;
        object parameter;

        /// <summary>
        /// 发送结束，错误文本为 sender
        /// </summary>
        internal event EventHandler Completed
        {
            // The event is backed by a private delegate field so the thread methods can test it
            // for null and invoke it directly.
            add { SendQQSucessEventHandle += value; }
            remove { SendQQSucessEventHandle -= value; }
        }
        object bitImg;

        /// <summary>
        /// 发送结束，已发送的聊天窗口名（每行一个）为 sender
        /// </summary>
        internal event EventHandler SelectedQuName;

        void RaiseSelectedQuName()
        {
            if (SelectedQuName == null) return;
            // Keeps only entries marked IsSend whose QQWindowState is true; for example, windows A
            // and B give "A" and "B" on two lines.
            string sent = string.Join(Environment.NewLine, App.PlanTestProject.PlanTestQQSendsList.Where(a => a.IsSend && a.QQWindowState == true).Select(a => a.QQWindowName));
            Application.Current.Dispatcher.Invoke(new Action(() => SelectedQuName(sent, new EventArgs())));
        }

        /// <summary>
        /// 在子线程中发送文本到QQ中
        /// </summary>
        /// <param name="message"> 将要发送的文本</param>
        /// <param name="blIsImage">是否转换为图片后发送</param>
        internal void Send(String message, Boolean blIsImage)
        {
            if (String.IsNullOrEmpty(message))
            {
                // An empty or null message starts no thread, so neither event is raised.
                return;
            }

            ICore core = new CoreMeth();

            if (blIsImage == true)
            {
                // The image is rendered here on the calling thread, before the worker starts.
                bitImg = core.FormatPlanTestTxtToSendImg(message);

                threadToportickon = new Thread(new ParameterizedThreadStart(SendImgThread));
                // A background thread does not keep the process alive if the app exits mid-send.
                threadToportickon.IsBackground = true;
                threadToportickon.Start();
            }
            else
            {
                parameter = message;

                threadToportickon = new Thread(new ParameterizedThreadStart(SendTxtThread));
                threadToportickon.IsBackground = true;
                threadToportickon.Start();
            }
        }

        void SendTxtThread(object txt)
        {
            ICore core = new CoreMeth();
            string error = core.SendQQInfo(App.PlanTestProject.PlanTestQQSendsList, (string)parameter, 500);

            if (SendQQSucessEventHandle != null)
            {
                var _time = Application.Current.Dispatcher;
                _time.Invoke(new Action(() => SendQQSucessEventHandle(error, new EventArgs())));
            }
            // Runs after the Completed handlers return, because Dispatcher.Invoke blocks until
            // they finish.
            RaiseSelectedQuName();
        }

        void SendImgThread(object txt)
        {
            ICore core = new CoreMeth();
            string error = core.SendQQInfo(App.PlanTestProject.PlanTestQQSendsList, (BitmapSource)bitImg, 500);

            if (SendQQSucessEventHandle != null)
            {
                var _time = Application.Current.Dispatcher;
                _time.Invoke(new Action(() => SendQQSucessEventHandle(error, new EventArgs())));
            }
            RaiseSelectedQuName();
        }
    }
}
