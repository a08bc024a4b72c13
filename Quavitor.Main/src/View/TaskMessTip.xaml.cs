/*
 * Code-behind for a user control with no logic beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Quavitor.Main.View
{
    /// <summary>
    /// TaskMessTip.xaml 的交互逻辑
    /// </summary>
    public partial class TaskMessTip : UserControl
    {
        public TaskMessTip()
        {
            InitializeComponent();
        }
    }
}
