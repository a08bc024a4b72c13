/*
 * Gives a borderless WPF window its own caption, resize edges and minimize, maximize and close
 * buttons by hooking its native message loop. Once the handle exists, OnSourceInitialized installs
 * WinProc. WinProc answers hit tests from the cursor position and the template parts, and it
 * clamps the maximized size to the monitor work area. It also reacts to certain WM_SETCURSOR
 * values by bringing a visible owned window forward or flashing it. The template parts are only
 * looked up on Loaded, so a hit test before then skips the caption and button checks. Button
 * wiring depends on MyWindowStyle and TitleControl being set before the window loads.
 */
using Quavitor.CpApi;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Quavitor.Control.QuaviTordow
{
    /// <summary>
    /// Window whose chrome comes from the QuaviTordowStyle style and the _quavitor_tmpAppWindow
    /// template. The parts that LoadCompleted stores are read later by the hook and by FlashWindow.
    /// </summary>
    public class QuaviTordow : Window
    {
        /// <summary>
        /// Template parts resolved in LoadCompleted; they stay null until the Loaded event fires.
        /// </summary>
        private Border borderWindow;
        private Border titleBar;
        private Button btnClose;
        private Button btnMin;
        private CheckBox chkMax;
        private ContentPresenter titlePresenter;
        /// <summary>
        /// Size in device-independent units of the square corner zones that resize diagonally;
        /// single edges use the smaller shadowWidth.
        /// </summary>
        private readonly int borderWidth = 14;
        /// <summary>
        /// Thickness of the left, right and bottom resize strips; the top strip uses shadowWidth -
        /// 5, which is 2.
        /// </summary>
        private readonly int shadowWidth = 7;

        /// <summary>
        /// Last cursor position in screen pixels from GetCursorPos, with the same point converted
        /// to window coordinates below; both are overwritten on every hit test.
        /// </summary>
        private POINT cursorPoint;
        private Point CurPointToWindow;
        /// <summary>
        /// Optional content for the title presenter; when it is set before loading, the control box
        /// is collapsed.
        /// </summary>
        public FrameworkElement TitleControl { get; set; }
        /// <summary>
        /// Chooses which caption buttons stay visible and get handlers; it is read once in
        /// LoadCompleted, so later changes have no effect.
        /// </summary>
        public EWindowStyle MyWindowStyle { get; set; }

        public QuaviTordow()
        {
            // Merges the shared style dictionary into application resources so that the style
            // lookup here and the template lookup in LoadCompleted can find their keys;
            // Application.Current must exist.
            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("/Quavitor.Control;component/resource/style/help.xaml", UriKind.Relative)) as ResourceDictionary);
            Style = (Style)Application.Current.Resources["QuaviTordowStyle"];
            // Template parts only exist after the template is applied, so their lookup waits for
            // Loaded.
            Loaded += new RoutedEventHandler(MainWindow_Loaded);
            MinHeight = 70;
            MinWidth = 220;
        }
        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LoadCompleted();
        }
        private void LoadCompleted()
        {
            // Looks up named parts with this window as the templated parent. A part of another
            // type throws on the cast. A missing part yields null, and a null button makes the
            // wiring below throw.
            ControlTemplate t = (ControlTemplate)Application.Current.Resources["_quavitor_tmpAppWindow"];
            borderWindow = (Border)t.FindName("_quavitor_wd", this);
            titleBar = (Border)t.FindName("_quavitor_tb", this);
            btnMin = (Button)t.FindName("_quavitor_bnMin", this);
            chkMax = (CheckBox)t.FindName("_quavitor_bnMax", this);
            btnClose = (Button)t.FindName("_quavitor_bnClose", this);
            titlePresenter = (ContentPresenter)t.FindName("_quavitor_tlc", this);
            // The buttons keep their own Visibility when the box is collapsed, so they are still
            // wired below and still tested by CheckControl.
            if (TitleControl != null)
            {
                StackPanel spControlBox = (StackPanel)t.FindName("_quavitor_bcc", this);
                spControlBox.Visibility = Visibility.Collapsed;
                titlePresenter.Content = TitleControl;
            }
            btnClose.Click += new RoutedEventHandler(quavitor_bnClose_Click);

            // ToolWindowMin and ToolWindowMax both show only the close button, and ToolWindowMin
            // also narrows it to 28; neither style gets minimize or maximize handlers.
            if (MyWindowStyle == EWindowStyle.ToolWindowMin)
            {
                btnClose.Width = 28;
                btnMin.Visibility = Visibility.Collapsed;
                chkMax.Visibility = Visibility.Collapsed;
            }
            else if (MyWindowStyle == EWindowStyle.ToolWindowMax)
            {
                btnMin.Visibility = Visibility.Collapsed;
                chkMax.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Minimize goes through the native state setter on the handle of the window that
                // hosts the button, not through WindowState.
                ICpApi api = new Quavitor.CpApi.CpApi();
                btnMin.Click += (sender, args) => api.SetWindowState(new WindowInteropHelper(Window.GetWindow(btnMin)).Handle, 2);
                if (MyWindowStyle == EWindowStyle.ToolWindowEx)
                {
                    btnClose.Width = 28;
                    chkMax.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Decides by reading WindowState at click time: a maximized window gets state
                    // 1, and any other state gets 3.
                    chkMax.Click += (sender, args) =>
                    {
                        IntPtr handle = new WindowInteropHelper(Window.GetWindow(btnMin)).Handle;
                        if (WindowState == WindowState.Maximized)
                        {
                            api.SetWindowState(handle, 1);
                        }
                        else
                        {
                            api.SetWindowState(handle, 3);
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Runs once the native handle exists, which is the earliest point where an HwndSource hook
        /// can be added.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource source;
            // The null check leaves the window without the hook if no HwndSource is found.
            source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                source.AddHook(WinProc);
            }
            // Blur behind is enabled only for resizable windows.
            if (ResizeMode != ResizeMode.NoResize)
            {
                var helper = new WindowInteropHelper(this);
                var handle = helper.Handle;
                BlurBehindWindow.Enable(handle);
            }
        }
        /// <summary>
        /// Only hit testing can return a nonzero result; the other two cases just set handled and
        /// fall through to IntPtr.Zero.
        /// </summary>
        private IntPtr WinProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            int nMsg = msg;
            switch (nMsg)
            {
                case Win32.WM_NCHITTEST:
                    return Win32_WM_NCHITTEST(lParam, ref handled);
                case Win32.WM_SETCURSOR:
                    // If OnLBDown marks the message handled, the default cursor processing for it
                    // is skipped.
                    OnLBDown(lParam, ref handled);
                    break;
                case Win32.WM_GETMINMAXINFO:
                    WmGetMinMaxInfo(hwnd, lParam);
                    // Leaves handled false so default processing continues with the adjusted
                    // MINMAXINFO written back into lParam.
                    handled = false;
                    break;
                default:
                    break;
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Maps the cursor to window coordinates and picks a code in this order: caption controls,
        /// corners, edges, caption, client. Returning zero with handled false lets the normal
        /// client hit test run, so buttons receive their clicks.
        /// </summary>
        private IntPtr Win32_WM_NCHITTEST(IntPtr lparam, ref bool handled)
        {
            GetCursorPos(out cursorPoint);
            CurPointToWindow = PointFromScreen(new Point(cursorPoint.X, cursorPoint.Y));
            // A maximized window has no resize edges; only the title bar outside the caption
            // controls acts as a caption, so the window can still be dragged by it.
            if (WindowState == WindowState.Maximized)
            {
                if (titleBar != null && CurPointToWindow.Y <= titleBar.ActualHeight)
                {
                    if (CheckControl(CurPointToWindow))
                    {
                        handled = false;
                        return IntPtr.Zero;
                    }
                    handled = true;
                    return new IntPtr((int)HitTest.HTCAPTION);
                }
                handled = false;
                return IntPtr.Zero;
            }
            // Checked before the corners so that a caption button inside a 14-unit corner zone
            // still gets clicks.
            if (titleBar != null && CurPointToWindow.Y <= titleBar.ActualHeight && CheckControl(CurPointToWindow))
            {
                handled = false;
                return IntPtr.Zero;
            }
            // Corners come first. For a 400x300 window, a cursor at (390, 5) gives 400 - 390 = 10
            // <= 14 and 5 <= 14, so HTTOPRIGHT is returned before any single-edge test.
            if (CurPointToWindow.X <= borderWidth && CurPointToWindow.Y <= borderWidth)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTTOPLEFT);
            }
            else if (CurPointToWindow.X <= borderWidth && ActualHeight - CurPointToWindow.Y <= borderWidth)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTBOTTOMLEFT);
            }
            else if (CurPointToWindow.Y <= borderWidth && ActualWidth - CurPointToWindow.X <= borderWidth)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTTOPRIGHT);
            }
            else if (ActualWidth - CurPointToWindow.X <= borderWidth && ActualHeight - CurPointToWindow.Y <= borderWidth)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTBOTTOMRIGHT);
            }
            else if (CurPointToWindow.X <= shadowWidth)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTLEFT);
            }
            else if (ActualWidth - CurPointToWindow.X <= shadowWidth)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTRIGHT);
            }
            else if (CurPointToWindow.Y <= shadowWidth - 5)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTTOP);
            }
            else if (ActualHeight - CurPointToWindow.Y <= shadowWidth)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTBOTTOM);
            }
            else if (titleBar != null && CurPointToWindow.Y <= titleBar.ActualHeight)
            {
                handled = true;
                return new IntPtr((int)HitTest.HTCAPTION);
            }
            else
            {
                handled = false;
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Sets the maximized position and size to the work area of the window's monitor, relative
        /// to the monitor origin. For a monitor at (0,0)-(1920,1080) with a work area of
        /// (0,0)-(1920,1040), ptMaxPosition becomes (0,0) and ptMaxSize becomes (1920,1040). If no
        /// monitor is returned, the structure is written back unchanged.
        /// </summary>
        internal static void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
        {
            var lMmi = (MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(MINMAXINFO));

            var monitor = MonitorFromWindow(hwnd, 2);
            if (monitor != IntPtr.Zero)
            {
                MONITORINFO oMonitorInfo = new MONITORINFO();
                GetMonitorInfo(monitor, oMonitorInfo);
                RECT rcWork = oMonitorInfo.rcWork;
                RECT rcMonitor = oMonitorInfo.rcMonitor;
                lMmi.ptMaxPosition.X = Math.Abs(rcWork.Left - rcMonitor.Left);
                lMmi.ptMaxPosition.Y = Math.Abs(rcWork.Top - rcMonitor.Top);
                lMmi.ptMaxSize.X = Math.Abs(rcWork.Right - rcWork.Left);
                lMmi.ptMaxSize.Y = Math.Abs(rcWork.Bottom - rcWork.Top);
            }

            // PtrToStructure returned a copy, so the edited values must be written back into the
            // caller's buffer.
            Marshal.StructureToPtr(lMmi, lParam, true);
        }

        /// <summary>
        /// Returns true when the point lies over any visible close, maximize, minimize or
        /// title-presenter element; it tests them in that order and stops at the first hit.
        /// </summary>
        private bool CheckControl(Point point)
        {
            bool boo = false;
            if (!boo && btnClose.Visibility == Visibility.Visible)
            {
                boo = CheckControlXY(btnClose, point);
            }
            if (!boo && chkMax.Visibility == Visibility.Visible)
            {
                boo = CheckControlXY(chkMax, point);
            }
            if (!boo && btnMin.Visibility == Visibility.Visible)
            {
                boo = CheckControlXY(btnMin, point);
            }
            if (!boo && titlePresenter.Visibility == Visibility.Visible)
            {
                boo = CheckControlXY(titlePresenter, point);
            }
            return boo;
        }
        /// <summary>
        /// Builds the element's box in window coordinates. The Rect's Width and Height receive the
        /// right and bottom edges, and the test compares against them as edges. A 28x20 button at
        /// (360,0) matches X in 360..388 and Y in 0..20.
        /// </summary>
        private bool CheckControlXY(FrameworkElement t, Point p)
        {
            Point mOrgPos;
            Rect mBtnRect;

            mOrgPos = t.TransformToAncestor(this).Transform(new Point(0, 0));
            mBtnRect = new Rect(mOrgPos.X, mOrgPos.Y, mOrgPos.X + t.ActualWidth, mOrgPos.Y + t.ActualHeight);

            if (p.X >= mBtnRect.X && p.Y >= mBtnRect.Y && p.X <= mBtnRect.Width && p.Y <= mBtnRect.Height)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Acts only on three specific lParam values. For those, if this window is active or owns
        /// no windows, flashing is allowed; otherwise it is not. Any other value leaves handled
        /// false.
        /// </summary>
        private void OnLBDown(IntPtr lParam, ref bool handled)
        {
            int lParamint = lParam.ToInt32();
            switch (lParamint)
            {
                case 33685502:
                case 33882110:
                case 34078718:
                    {
                        if (IsActive || OwnedWindows.Count < 1)
                        {
                            handled = ChangeWindowsState(true);
                        }
                        else
                        {
                            handled = ChangeWindowsState(false);
                        }
                        break;
                    }
                default:
                    {
                        handled = false;
                        break;
                    }
            }
            return;
        }
        /// <summary>
        /// Goes through the application's windows and acts on the first one that yields a visible
        /// owned window. A minimized one is restored and activated. An already focused or active
        /// QuaviTordow flashes. Otherwise it is activated and, if flash is set and it is a
        /// QuaviTordow, flashed. The result becomes handled: true after a restore or a plain
        /// activation, false after flashing or when nothing is found.
        /// </summary>
        private bool ChangeWindowsState(bool flash)
        {
            foreach (Window window in Application.Current.Windows)
            {
                Window owned = GetVisibleOwnedWindow(window);
                if (owned == null)
                {
                    continue;
                }
                if (owned.WindowState == WindowState.Minimized)
                {
                    owned.WindowState = WindowState.Normal;
                    if (!owned.Activate())
                    {
                        owned.Focus();
                    }
                    return true;
                }
                if ((owned.IsFocused || owned.IsActive) && owned is QuaviTordow)
                {
                    (owned as QuaviTordow).FlashWindow();
                    return false;
                }
                if (!owned.Activate())
                {
                    owned.Focus();
                }
                if (flash && owned is QuaviTordow)
                {
                    (owned as QuaviTordow).FlashWindow();
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Follows the first visible owned window at each level down to a window that owns none,
        /// and returns that window only if it has an owner and is visible. A top-level window that
        /// owns nothing yields null, as does a window whose owned windows are all hidden.
        /// </summary>
        private Window GetVisibleOwnedWindow(Window window)
        {
            if (window.OwnedWindows.Count >= 1)
            {
                foreach (Window owned in window.OwnedWindows)
                {
                    if (owned.IsVisible)
                    {
                        return GetVisibleOwnedWindow(owned);
                    }
                }
                return null;
            }
            if (window.Owner != null && window.IsVisible)
            {
                return window;
            }
            return null;
        }
        /// <summary>
        /// Pulses the border colour and the close button background together. Each animation runs
        /// 100 ms forward and back, five times, about one second in all, and FillBehavior.Stop
        /// restores the original values afterwards. Both brushes must be SolidColorBrush, or the
        /// cast or the colour path fails.
        /// </summary>
        private void FlashWindow()
        {
            ColorAnimation borderAnimation = new ColorAnimation();
            borderAnimation.From = Color.FromArgb(255, 255, 255, 255);
            borderAnimation.To = Color.FromArgb(220, 255, 255, 255);
            borderAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(100d));
            borderAnimation.AutoReverse = true;
            borderAnimation.RepeatBehavior = new RepeatBehavior(5d);
            Storyboard borderStoryboard = new Storyboard();
            borderStoryboard.FillBehavior = FillBehavior.Stop;
            borderStoryboard.Children.Add(borderAnimation);
            // Path (0).(1) resolves to BorderBrush.Color, which animates the colour inside the
            // existing brush.
            Storyboard.SetTargetProperty(borderAnimation, new PropertyPath("(0).(1)", Border.BorderBrushProperty, SolidColorBrush.ColorProperty));
            borderStoryboard.Begin(borderWindow);

            Color closeColor = ((SolidColorBrush)btnClose.Background).Color;
            ColorAnimation closeAnimation = new ColorAnimation();
            closeAnimation.From = Color.FromArgb(255, 203, 62, 62);
            // The close button swings between a fixed opaque red and its own colour at alpha 128.
            closeAnimation.To = Color.FromArgb(128, closeColor.R, closeColor.G, closeColor.B);
            closeAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(100d));
            closeAnimation.AutoReverse = true;
            closeAnimation.RepeatBehavior = new RepeatBehavior(5d);
            Storyboard closeStoryboard = new Storyboard();
            closeStoryboard.FillBehavior = FillBehavior.Stop;
            closeStoryboard.Children.Add(closeAnimation);
            Storyboard.SetTargetProperty(closeAnimation, new PropertyPath("(0).(1)", Button.BackgroundProperty, SolidColorBrush.ColorProperty));
            closeStoryboard.Begin(btnClose);
        }

        /// <summary>
        /// Reads the DWM colorization as a packed ARGB int; with PreserveSig false, a failing
        /// HRESULT becomes an exception.
        /// </summary>
        [DllImport("dwmapi.dll", EntryPoint = "DwmGetColorizationColor", PreserveSig = false)]
        public static extern void DwmGetColorizationColor(out int pcrColorization, [MarshalAs(UnmanagedType.Bool)] out bool pfOpaqueBlend);

        /// <summary>
        /// Replaces the cp_Colorization application resource with the current DWM colour. On a
        /// little-endian machine, BitConverter yields the bytes blue, green, red, alpha, so indices
        /// 2, 1 and 0 give red, green and blue, and alpha is dropped.
        /// </summary>
        private void ApplyColorization()
        {
            int pcrColorization;
            bool pfOpaqueBlend;
            DwmGetColorizationColor(out pcrColorization, out pfOpaqueBlend);
            byte[] rgb = BitConverter.GetBytes(pcrColorization);
            Application.Current.Resources.Remove("cp_Colorization");
            var color = Color.FromRgb(rgb[2], rgb[1], rgb[0]);
            Application.Current.Resources.Add("cp_Colorization", new SolidColorBrush(color));
        }
        /// <summary>
        /// Does the same refresh as ApplyColorization, but only after the template is loaded, when
        /// state is 2 and when DWM reports opaque blending; in any other case it returns without
        /// touching resources.
        /// </summary>
        private void UpdateColorization(int state)
        {
            int pcrColorization;
            bool pfOpaqueBlend;
            if (btnClose == null)
            {
                return;
            }
            if (state != 2)
            {
                return;
            }
            DwmGetColorizationColor(out pcrColorization, out pfOpaqueBlend);
            if (!pfOpaqueBlend)
            {
                return;
            }
            byte[] rgb = BitConverter.GetBytes(pcrColorization);
            var color = Color.FromRgb(rgb[2], rgb[1], rgb[0]);
            Application.Current.Resources.Remove("cp_Colorization");
            Application.Current.Resources.Add("cp_Colorization", new SolidColorBrush(color));
        }

        /// <summary>
        /// Returns the cursor position in screen pixels, which PointFromScreen then turns into
        /// device-independent window units.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos", CharSet = CharSet.Auto)]
        private static extern bool GetCursorPos(out POINT pt);

        [DllImport("user32", EntryPoint = "GetMonitorInfo")]
        internal static extern bool GetMonitorInfo(IntPtr hMonitor, MONITORINFO lpmi);

        [DllImport("user32", EntryPoint = "MonitorFromWindow")]
        internal static extern IntPtr MonitorFromWindow(IntPtr handle, int flags);

        /// <summary>
        /// Managed class passed by reference. cbSize is filled in the constructor because
        /// GetMonitorInfo needs it set before it fills in the rectangles.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal class MONITORINFO
        {
            public int cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public int dwFlags;
            public MONITORINFO()
            {
                cbSize = Marshal.SizeOf(typeof(MONITORINFO));
            }
        }

        /// <summary>
        /// Two ints in native POINT order, used both by GetCursorPos and inside MINMAXINFO.
        /// </summary>
        internal struct POINT
        {
            public int X;
            public int Y;
            public POINT(int lX, int lY)
            {
                X = lX;
                Y = lY;
            }
        }
        /// <summary>
        /// Native rectangle stored as four edges; equality and hashing compare all four.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
            public static readonly RECT Empty;
            public RECT(RECT rect)
            {
                Left = rect.Left;
                Top = rect.Top;
                Right = rect.Right;
                Bottom = rect.Bottom;
            }

            public RECT(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
            }

            public int Width
            {
                get { return Math.Abs(Right - Left); }
            }
            public int Height
            {
                get { return Bottom - Top; }
            }
            public bool IsEmpty
            {
                get { return Left >= Right || Top >= Bottom; }
            }
            public override string ToString()
            {
                if (this == RECT.Empty)
                {
                    return "Rect [Empty]";
                }
                return "Rect [(x,y)=(" + Left + "," + Top + "), (w,h)=(" + Right + ", " + Bottom + ")]";
            }
            public override bool Equals(Object obj)
            {
                if (!(obj is RECT))
                {
                    return false;
                }
                return (this == (RECT)obj);
            }
            public override int GetHashCode()
            {
                return Left.GetHashCode() + Top.GetHashCode() + Right.GetHashCode() + Bottom.GetHashCode();
            }
            public static bool operator ==(RECT a, RECT b)
            {
                return (((a.Left == b.Left) && (a.Top == b.Top)) && (a.Right == b.Right)) && (a.Bottom == b.Bottom);
            }
            public static bool operator !=(RECT a, RECT b)
            {
                return !(a == b);
            }
        }

        /// <summary>
        /// Field order mirrors the native MINMAXINFO so PtrToStructure and StructureToPtr map it
        /// directly; only ptMaxSize and ptMaxPosition are changed here.
        /// </summary>
        internal struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        /// <summary>
        /// Read in LoadCompleted. None and any undefined value show all three buttons. ToolWindowEx
        /// hides maximize. ToolWindowMax and ToolWindowMin hide both minimize and maximize.
        /// </summary>
        public enum EWindowStyle
        {
            None = 0,
            ToolWindowMax = 1,
            ToolWindowEx = 2,
            ToolWindowMin = 3
        }

        private void quavitor_bnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hit-test codes returned from WM_NCHITTEST; Windows treats them as a caption drag or a
        /// resize from the matching edge or corner.
        /// </summary>
        public enum HitTest
        {
            /// <summary>
            /// 在窗口之外或透明。
            /// </summary>
            HTERROR = -2,
            /// <summary>
            /// 透明。从鼠标消息的冒泡顺序来看，在此窗口下面的窗口应被测试。如果没有其他的窗口，则应用程序接到一条带有 HTNOWHERE 值（而不是这个值）的 WM_NCHITTEST 消息。
            /// </summary>
            HTTRANSPARENT = -1,
            /// <summary>
            /// 在背景上，或分隔带边框的窗口之间的边上（在有标题的窗口中，不是在菜单、滚动条或大小调整边框上）。
            /// </summary>
            HTNOWHERE = 0,
            /// <summary>
            /// 在工作区窗口中。
            /// </summary>
            HTCLIENT = 1,
            /// <summary>
            /// 在标题栏中。
            /// </summary>
            HTCAPTION = 2,
            /// <summary>
            /// 在窗口菜单中或在子窗口的关闭按钮中。
            /// </summary>
            HTSYSMENU = 3,
            /// <summary>
            /// 在大小调整框（右下角）中。
            /// </summary>
            HTGROWBOX = 4,
            /// <summary>
            /// 在大小调整框（右下角）中。
            /// </summary>
            HTSIZE = HTGROWBOX,
            /// <summary>
            /// 在菜单中。
            /// </summary>
            HTMENU = 5,
            /// <summary>
            /// 在水平滚动条中。
            /// </summary>
            HTHSCROLL = 6,
            /// <summary>
            /// 在垂直滚动条中。
            /// </summary>
            HTVSCROLL = 7,
            /// <summary>
            /// 在最小化按钮中。
            /// </summary>
            HTMINBUTTON = 8,
            /// <summary>
            /// 在最小化按钮中。
            /// </summary>
            HTREDUCE = HTMINBUTTON,
            /// <summary>
            /// 在最大化按钮中。
            /// </summary>
            HTMAXBUTTON = 9,
            /// <summary>
            /// 在最大化按钮中。
            /// </summary>
            HTZOOM = HTMAXBUTTON,
            /// <summary>
            /// 在左边框上。
            /// </summary>
            HTLEFT = 10,
            /// <summary>
            /// 在左边框上。
            /// </summary>
            HTSIZEFIRST = HTLEFT,
            /// <summary>
            /// 在右边框上。
            /// </summary>
            HTRIGHT = 11,
            /// <summary>
            /// 在上边框上。
            /// </summary>
            HTTOP = 12,
            /// <summary>
            /// 在左上边框上。
            /// </summary>
            HTTOPLEFT = 13,
            /// <summary>
            /// 在右上边框上。
            /// </summary>
            HTTOPRIGHT = 14,
            /// <summary>
            /// 在下边框上。
            /// </summary>
            HTBOTTOM = 15,
            /// <summary>
            /// 在左下边框上。
            /// </summary>
            HTBOTTOMLEFT = 16,
            /// <summary>
            /// 在右下边框上。
            /// </summary>
            HTBOTTOMRIGHT = 17,
            /// <summary>
            /// 在没有大小调整边框的窗口的边框上。
            /// </summary>
            HTBORDER = 18,
            /// <summary>
            /// 在右下边框上。
            /// </summary>
            HTSIZELAST = HTBOTTOMRIGHT,
            HTOBJECT = 19,
            /// <summary>
            /// 在关闭按钮中。
            /// </summary>
            HTCLOSE = 20,
            /// <summary>
            /// 在帮助按钮中。
            /// </summary>
            HTHELP = 21,
        }
    }
}
