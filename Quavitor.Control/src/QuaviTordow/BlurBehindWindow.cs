using System;
using System.Runtime.InteropServices;

namespace Quavitor.Control.QuaviTordow
{
    /// <summary>
    /// Asks the desktop window manager to blur what lies behind the window's client area.
    /// </summary>
    internal static class BlurBehindWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct DWM_BLURBEHIND
        {
            public int dwFlags;
            public bool fEnable;
            public IntPtr hRgnBlur;
            public bool fTransitionOnMaximized;
        }

        private const int DWM_BB_ENABLE = 1;

        [DllImport("dwmapi.dll")]
        private static extern int DwmEnableBlurBehindWindow(IntPtr hWnd, ref DWM_BLURBEHIND pBlurBehind);

        internal static void Enable(IntPtr handle)
        {
            DWM_BLURBEHIND blur = new DWM_BLURBEHIND();
            blur.dwFlags = DWM_BB_ENABLE;
            blur.fEnable = true;
            DwmEnableBlurBehindWindow(handle, ref blur);
        }
    }
}
