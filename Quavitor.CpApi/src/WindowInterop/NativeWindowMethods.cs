using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace WindowInterop
{
    class NativeWindowMethods
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMinimized(System.IntPtr a)
        {
            return IsIconic(a);
        }

        /// <summary>
        /// Posts the show command (an SW_ value) to the window's thread and returns without
        /// waiting, so a hung target does not block the caller. The result reports whether the
        /// request was started.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShowWindowNonBlocking(System.IntPtr a, int b)
        {
            return ShowWindowAsync(a, b);
        }

        /// <summary>
        /// The first argument is the class name and the second is the title. Null matches any
        /// value, and IntPtr.Zero means no window was found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr FindWindowByTitle(object a, object b)
        {
            return FindWindow((string)a, (string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr DesktopWindowHandle()
        {
            return GetDesktopWindow();
        }

        /// <summary>
        /// May return IntPtr.Zero while activation is changing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr ForegroundWindowHandle()
        {
            return GetForegroundWindow();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SwitchToWindow(System.IntPtr a, bool b)
        {
            SwitchToThisWindow(a, b);
        }

        /// <summary>
        /// Titles of the visible top-level windows of the given class, in Z order; windows with an
        /// empty title are left out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<string> VisibleWindowTitles(string className)
        {
            List<string> titles = new List<string>();
            EnumWindows(delegate (IntPtr hWnd, IntPtr lParam)
            {
                StringBuilder text = new StringBuilder(256);
                if (!IsWindowVisible(hWnd) || GetClassName(hWnd, text, text.Capacity) == 0 || text.ToString() != className)
                    return true;
                text.Clear();
                if (GetWindowText(hWnd, text, text.Capacity) > 0)
                    titles.Add(text.ToString());
                return true;
            }, IntPtr.Zero);
            return titles;
        }

        /// <summary>
        /// Presses the keys in order and releases them in reverse order, so {Ctrl, V} types Ctrl+V
        /// into the foreground window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PressKeys(params byte[] keys)
        {
            foreach (byte key in keys)
                keybd_event(key, 0, 0, UIntPtr.Zero);
            for (int i = keys.Length - 1; i >= 0; i--)
                keybd_event(keys[i], 0, 2, UIntPtr.Zero);
        }
    }
}
