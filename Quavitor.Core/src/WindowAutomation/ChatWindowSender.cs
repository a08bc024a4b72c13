using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using Quavitor.Safes;
using WindowInterop;

namespace WindowAutomation
{
    /// <summary>
    /// QQ聊天窗口: 列出打开的聊天窗口, 检测其状态, 经剪贴板把文字或图片粘贴到勾选的窗口并发送
    /// </summary>
    internal class ChatWindowSender
    {
        /// <summary>
        /// QQ聊天窗口的窗口类名
        /// </summary>
        private const string ChatWindowClass = "TXGuiFoundation";

        private const byte VK_RETURN = 0x0D;
        private const byte VK_CONTROL = 0x11;
        private const byte VK_V = 0x56;
        private const int SW_RESTORE = 9;

        /// <summary>
        /// 把新打开的聊天窗口加入列表 (已有的项保留其勾选), 再检测每项的窗口状态
        /// </summary>
        internal void LoadSendItems(List<CSendsList> sendsList)
        {
            foreach (string title in NativeWindowMethods.VisibleWindowTitles(ChatWindowClass))
            {
                if (!sendsList.Any(item => item.QQWindowName == title))
                    sendsList.Add(new CSendsList { QQWindowName = title });
            }
            SaveSendItems(sendsList);
        }

        /// <summary>
        /// 检测列表中每个聊天窗口是否仍打开
        /// </summary>
        internal void SaveSendItems(List<CSendsList> sendsList)
        {
            foreach (CSendsList item in sendsList)
                item.QQWindowState = FindChatWindow(item) != IntPtr.Zero;
        }

        /// <summary>
        /// 发送文字; 返回找不到窗口的项 (每行一个), 全部发出时为空
        /// </summary>
        internal string CopyTextThenSend(List<CSendsList> sendsList, string text, int sendSleep)
        {
            return SendToWindows(sendsList, () => Clipboard.SetText(text), sendSleep);
        }

        /// <summary>
        /// 发送图片; 返回值同 CopyTextThenSend
        /// </summary>
        internal string CopyImageThenSend(List<CSendsList> sendsList, BitmapSource img, int sendSleep)
        {
            return SendToWindows(sendsList, () => Clipboard.SetImage(img), sendSleep);
        }

        private string SendToWindows(List<CSendsList> sendsList, Action copy, int sendSleep)
        {
            List<string> errors = new List<string>();
            foreach (CSendsList item in sendsList.Where(a => a.IsSend).ToList())
            {
                IntPtr window = FindChatWindow(item);
                item.QQWindowState = window != IntPtr.Zero;
                if (window == IntPtr.Zero)
                {
                    errors.Add(item.QQWindowName);
                    continue;
                }
                // The clipboard needs an STA thread: the copy runs on the interface thread.
                Application.Current.Dispatcher.Invoke(copy);
                if (NativeWindowMethods.IsMinimized(window))
                    NativeWindowMethods.ShowWindowNonBlocking(window, SW_RESTORE);
                NativeWindowMethods.SwitchToWindow(window, true);
                Thread.Sleep(sendSleep);
                NativeWindowMethods.PressKeys(VK_CONTROL, VK_V);
                NativeWindowMethods.PressKeys(VK_RETURN);
                Thread.Sleep(sendSleep);
            }
            return string.Join(Environment.NewLine, errors);
        }

        private static IntPtr FindChatWindow(CSendsList item)
        {
            return string.IsNullOrEmpty(item.QQWindowName) ? IntPtr.Zero : NativeWindowMethods.FindWindowByTitle(ChatWindowClass, item.QQWindowName);
        }
    }
}
