using Quavitor.Control.QuaviTordow;
using System.Windows;

namespace Quavitor.Main.EjectWin
{
    /// <summary>
    /// Extension.xaml 的交互逻辑
    /// </summary>
    public partial class Extension : QuaviTordow
    {
        /// <summary>
        /// Builds the window from Extension.xaml; no content or behaviour is added here.
        /// </summary>
        public Extension()
        {
            InitializeComponent();
        }
    }
}
