/*
 * Extension helpers that open a string as a web address through the operating system's default
 * handler and bring a WPF window to the front, both swallowing every exception so callers see no
 * failure.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

public static class ExtendedFun
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void OpenUri(this string uri)
    {
        try
        {
            if (string.IsNullOrEmpty(uri))
            {
                uri = "https://go.microsoft.com/fwlink/?LinkID=834590";
            }
            uri = uri.ToLower();
            if (!uri.Contains("http"))
            {
                uri = "https://" + uri;
            }
            // UseShellExecute lets the shell pick the registered handler for the address.
            Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
        }
        catch (Exception)
        { }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ShowActivate(this Window window)
    {
        try
        {
            // A minimized window is restored first so Activate or Show brings it up at normal
            // size.
            if (window.WindowState == WindowState.Minimized)
            {
                window.WindowState = WindowState.Normal;
            }
            if (window.IsVisible)
            {
                window.Activate();
            }
            else
            {
                window.Show();
            }
        }
        catch (Exception)
        { }
    }
}
