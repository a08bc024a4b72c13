using Quavitor.Control.QuaviTordow;
using System.Windows.Threading;
using System.Windows;
using System.Collections.Concurrent;

namespace Quavitor.Main.EjectWin
{
    /// <summary>
    /// Advertisement.xaml 的交互逻辑
    /// </summary>
    public partial class Advertisement : QuaviTordow
    {
        /// <summary>
        /// Builds the window from Advertisement.xaml; the window defines no content or handlers of
        /// its own.
        /// </summary>
        public Advertisement()
        {
            InitializeComponent();
        }
    }
}
