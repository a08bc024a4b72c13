/*
 * WPF code-behind that builds the XAML view and sets its DataContext to App.IndexTrendProject, so
 * bindings read from that object.
 */
using System.Windows.Controls;
using Quavitor.Safes;

namespace Quavitor.Main.ViewMenu
{
    /// <summary>
    /// IndexTrend.xaml 的交互逻辑
    /// </summary>
    public partial class IndexTrend : UserControl
    {
        /// <summary>
        /// 单项指数的变化资源。
        /// </summary>
        public IndexTrend()
        {
            InitializeComponent();
            this.DataContext = App.IndexTrendProject;
        }
    }
}
