/*
 * WPF code-behind that builds the XAML view and sets its DataContext to App.IndexSumProject, so
 * bindings read from that object.
 */
using System.Windows.Controls;
using Quavitor.Safes;

namespace Quavitor.Main.ViewMenu
{
    /// <summary>
    /// IndexSum.xaml 的交互逻辑
    /// </summary>
    public partial class IndexSum : UserControl
    {
        /// <summary>
        /// 三项指数之和的资源
        /// </summary>
        public IndexSum()
        {
            InitializeComponent();
            this.DataContext = App.IndexSumProject;
        }
    }
}
