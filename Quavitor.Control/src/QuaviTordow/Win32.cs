/*
 * Holds the native message numbers that the window hook in WinProc switches on.
 */
using System.Windows;

namespace Quavitor.Control.QuaviTordow
{
    internal class Win32
    {
        internal const int WM_GETMINMAXINFO = 0x0024;
        internal const int WM_NCHITTEST = 0x0084;
        internal const int WM_SETCURSOR = 0x0020;
    }
}
