using System.Windows.Controls;

namespace Quavitor.Control.WebPanel
{
    /// <summary>
    /// Shows a web page (help, site and pop-up pages) in WPF's WebBrowser.
    /// </summary>
    public class FrameSite : UserControl
    {
        public FrameSite(string uri)
        {
            WebBrowser browser = new WebBrowser();
            Content = browser;
            browser.Navigate(uri);
        }
    }
}
