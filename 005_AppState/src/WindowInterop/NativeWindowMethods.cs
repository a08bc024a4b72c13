using System;
using System.Runtime.InteropServices;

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
    }
}
