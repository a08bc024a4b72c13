/*
 * Opens modal message windows centred on the window that holds a given element, or on the
 * application's main window if none is found. Show and ShowErrorDialog each create a new
 * MessageWin and return its backResult after it closes. ShowSendErrorWin keeps one static window
 * while its dialog is open. A call made during that time, for example from code that runs while
 * ShowDialog blocks, only updates the open window's text and does not stack a second dialog.
 * GetOwnerWindow also restores a minimised owner so the centred dialog is visible.
 */
using System.Windows;
using System.Runtime.CompilerServices;

namespace Quavitor.Main
{
    public class MessageShow
    {
        /// <summary>
        /// Holds a window only between opening and closing the dialog in ShowSendErrorWin.
        /// </summary>
        static Control.TipWin.MessageWin messageWin = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowSendErrorWin(UIElement ui,string tip, string title, MessageBoxButton button, MessageBoxImage image)
        {
            if (messageWin == null)
            {
                messageWin = new Control.TipWin.MessageWin();
                messageWin.Owner = GetOwnerWindow(ui);
                messageWin.WindowStartupLocation =  WindowStartupLocation.CenterOwner;
                messageWin.ShowTip(tip, title, button, image);
                messageWin.ShowDialog();
                // ShowDialog blocks until the window closes, and the field is cleared afterwards
                // so the next call opens a new window.
                messageWin = null;
            }
            else
            {
                // Reuses the open dialog, so this call returns at once with no result of its own.
                messageWin.ShowTip(tip, title, button, image);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MessageBoxResult Show(UIElement ui,string tip, string title, MessageBoxButton button, MessageBoxImage image)
        {
            Control.TipWin.MessageWin mess = new Control.TipWin.MessageWin();
            mess.Owner = GetOwnerWindow(ui);
            mess.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            mess.ShowTip(tip, title, button, image);
            mess.ShowDialog();
            return mess.backResult;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MessageBoxResult ShowErrorDialog(object ui, object tip)
        {
            Control.TipWin.MessageWin mess = new Control.TipWin.MessageWin();
            mess.Owner = GetOwnerWindow(ui);
            mess.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // tip is cast to string, so a non-string argument throws InvalidCastException; the
            // title, button and icon are fixed.
            mess.ShowTip((string)tip, "提示", MessageBoxButton.OK, MessageBoxImage.Information);
            mess.ShowDialog();
            return mess.backResult;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Window GetOwnerWindow(object target)
        {
            Window mainWindow = null;

            if (target == null)
            {
                mainWindow = Application.Current.MainWindow;
            }
            else
            {
                if (target is Window)
                    mainWindow = (Window)target;
                else
                    mainWindow = Window.GetWindow((DependencyObject)target);
            }

            // A missing owner, or one that is not loaded yet, is replaced by the application's
            // main window.
            if (mainWindow == null || !mainWindow.IsLoaded)
                mainWindow = Application.Current.MainWindow;
            // Restores a minimised owner so that CenterOwner places the dialog over a window that
            // can be seen.
            if (mainWindow.WindowState == WindowState.Minimized)
            {
                mainWindow.WindowState = WindowState.Normal;
            }
            return mainWindow;
        }
    }
}
