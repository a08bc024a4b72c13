/*
 * WPF code-behind that binds the control to the App-level AllSeeProject and handles two buttons,
 * each calling a chart-clearing method of a new CoreMeth through ICore.
 */
using System.Windows;
using System.Windows.Controls;
using Quavitor.Safes;
using Quavitor.Core;

namespace Quavitor.Main.ViewMenu
{
    /// <summary>
    /// AllSee.xaml 的交互逻辑
    /// </summary>
    public partial class AllSee : UserControl
    {
        /// <summary>
        /// 展示一个图表综合数据。
        /// </summary>
        public AllSee()
        {
            InitializeComponent();
            this.DataContext = App.AllSeeProject;
        }

        private void btnDelete_Click(object sender,RoutedEventArgs e)
        {
            ICore iCore = new CoreMeth();
            // Only the analysis type held in NowChoiceAnalyType is passed, whereas btnAdd_Click
            // calls ClearAllUserForcastChart with no argument.
            iCore.ClearUserForcastChart(App.AllSeeProject.NowChoiceAnalyType);
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ICore iCore = new CoreMeth();
            iCore.ClearAllUserForcastChart();
        }

    }
}
