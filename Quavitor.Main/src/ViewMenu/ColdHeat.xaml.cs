/*
 * WPF code-behind that builds the XAML view and sets its DataContext to App.ColdHeatProject, so
 * bindings read from that object.
 */
using System.Windows.Controls;
using Quavitor.Safes;

namespace Quavitor.Main.ViewMenu
{
    /// <summary>
    /// ColdHeat.xaml 的交互逻辑
    /// </summary>
    public partial class ColdHeat : UserControl
    {
        /// <summary>
        /// 冷热指数的显示资源。
        /// </summary>
        public ColdHeat()
        {
            InitializeComponent();
            this.DataContext = App.ColdHeatProject;
        }
    }
}
