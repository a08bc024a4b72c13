/*
 * WPF code-behind that builds the XAML view and sets its DataContext to App.MissingProject, so
 * bindings read from that object.
 */
using System.Windows.Controls;
using Quavitor.Safes;

namespace Quavitor.Main.ViewMenu
{
    /// <summary>
    /// Missing.xaml 的交互逻辑
    /// </summary>
    public partial class Missing : UserControl
    {
        /// <summary>
        /// 遗漏指数的显示资源。
        /// </summary>
        public Missing()
        {
            InitializeComponent();
            this.DataContext = App.MissingProject;
        }
    }
}
