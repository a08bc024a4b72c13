/*
 * Shows analysis chart choices in a side list and places a view for the selected choice inside
 * BD_MainDataGrid. SetChoiceCharts binds the list and attaches the selection, project data and
 * lottery data handlers. A selection trims the cached data of the outgoing choice, records the new
 * choice in App.AllSeeProject.NowChoiceAnalyType and builds a view from its group and name. The
 * data and lottery change handlers rerun SetAnalyChart on that shared current choice.
 */
namespace Quavitor.Main.ViewAllSee
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using Quavitor.Control;
    using Quavitor.Control.Controls;
    using Quavitor.Core;
    using Quavitor.Safes;
    using Quavitor.Safes.ClassTypes;

    /// <summary>MainPanel.xaml 的交互逻辑</summary>
    public partial class MainPanel : UserControl
    {
        public MainPanel()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Wires the panel: the constructor attaches no handlers, so selections and data changes
        /// are only handled after this runs. Each call adds every handler again with +=.
        /// </summary>
        internal void SetChoiceCharts(List<SChoiceAnalyChart> Choices)
        {
            this.CT_ListViewGroup.ItemsSource = Choices;
            this.CT_ListViewGroup.SelectionChanged += this.CT_ListViewGroup_SelectionChanged;
            App.AllSeeProject.DataChangle += this.AllSeeProject_DataChangle;
            App.AppCoreProject.LotteryDatacChanged += this.MainPanel_LotteryDatacChanged;
            AppServices.ImageLinkHandler.AttachImage(this.BT_AdvImg, "Images/活动链接.jpg");
        }

        private void MainPanel_LotteryDatacChanged(object sender, EventArgs e)
        {
            // No view has been placed yet (no selection so far), so there is nothing to recompute
            // for.
            if (this.BD_MainDataGrid.Child == null)
            {
                return;
            }
            ICore Core = new CoreMeth();
            Core.SetAnalyChart(App.AllSeeProject.NowChoiceAnalyType);
        }

        #region Choice子组成员更换时

        private void AllSeeProject_DataChangle(object sender, EventArgs e)
        {
            ICore Core = new CoreMeth();
            Core.SetAnalyChart(App.AllSeeProject.NowChoiceAnalyType);
        }
        #endregion

        #region 分析树选中事件
        private void CT_ListViewGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 侧栏选择了子成员
            if (this.CT_ListViewGroup.SelectedItem == null)
            {
                return;
            }
            // 页面使用中，释放数量过大
            int removeCount = App.AllSeeProject.AnalyDataDic[
                App.AllSeeProject.NowChoiceAnalyType.Name].Count - 8;
            // Keeps only the last 8 entries for the outgoing choice. For example, with 11 entries
            // removeCount is 3, and index 0 is removed three times. With 8 or fewer entries the
            // count is zero or negative and the loop does nothing. The lookup needs a current
            // choice whose name is already a key in AnalyDataDic.
            for (int i = 0; i < removeCount; i++)
            {
                App.AllSeeProject.AnalyDataDic[
                App.AllSeeProject.NowChoiceAnalyType.Name].RemoveAt(0);
            }
            // Reassigned only after trimming, so the trim applies to the previous choice and not
            // the new one.
            App.AllSeeProject.NowChoiceAnalyType =
            (SChoiceAnalyChart)this.CT_ListViewGroup.SelectedItem;
            this.SetAnalyData(App.AllSeeProject.NowChoiceAnalyType);
            // Forces a collection so the removed entries and the replaced view can be reclaimed
            // right away.
            GC.Collect();
        }

        #endregion

        #region 预建平台
        /// <summary>
        /// Only the fifth group also looks at the choice name, choosing between the chart view and
        /// the red-mark view. An unknown group or name leaves MainData null, and the current view
        /// stays on screen.
        /// </summary>
        private void SetAnalyData(SChoiceAnalyChart analyType)
        {
            UserControl MainData = null;
            SChoiceAnalyChartGroup NowGroupType = analyType.GroupItem;
            Quavitor.Safes.EnumTypes.EChoiceAnalyChart_Group GroupType = NowGroupType.GroupName;
            Quavitor.Safes.EnumTypes.EChoiceAnalyChart MyEnumType;
            switch (GroupType)
            {
                case Safes.EnumTypes.EChoiceAnalyChart_Group.一术盘路:
                    MainData = new OneSee(analyType.Name);
                    break;
                case Safes.EnumTypes.EChoiceAnalyChart_Group.二术盘路:
                    MainData = new TwoSee(analyType.Name);
                    break;
                case Safes.EnumTypes.EChoiceAnalyChart_Group.三术盘路:
                    MainData = new ThreeSee(analyType.Name);
                    break;
                case Safes.EnumTypes.EChoiceAnalyChart_Group.四术盘路:
                    MainData = new FourSee(analyType.Name);
                    break;
                case Safes.EnumTypes.EChoiceAnalyChart_Group.五术盘路:
                    MyEnumType = analyType.Name;
                    switch (MyEnumType)
                    {
                        case Safes.EnumTypes.EChoiceAnalyChart.五术盘路_图表:
                            MainData = new FiveChart(analyType.Name);
                            break;
                        case Safes.EnumTypes.EChoiceAnalyChart.五术盘路_飘红助记:
                            MainData = new FiveSee(analyType.Name);
                            break;
                        default:
                            MainData = null;
                            break;
                    }
                    break;
                default:
                    MainData = null;
                    break;
            }
            if (MainData != null)
            {
                // Recomputes the chart for the current choice before the new view is attached to
                // the border.
                ICore Core = new CoreMeth();
                Core.SetAnalyChart(App.AllSeeProject.NowChoiceAnalyType);
                this.BD_MainDataGrid.Child = null;
                this.BD_MainDataGrid.Child = MainData;
            }
        }
        #endregion

    }
}
