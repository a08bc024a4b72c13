/*
 * Fills the main panel's child views once its hosting window has first rendered. On Loaded, the
 * control takes the shared app core project as its data context and hooks the window's
 * ContentRendered event. That handler runs AnalyDataInfo, then PlanBet.LoadPlanItems, and only
 * then sets MainWindowIsRendered. AnalyDataInfo reads the choice items from a core instance,
 * builds a plan list for PlanBet, and passes lists derived from the same items, or from an enum,
 * to the other views.
 */
using System.Windows;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.ClassTypes;
using System.Windows.Controls;
using System.Collections.Generic;
using System;
using System.Linq;
namespace Quavitor.Main.View
{
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : UserControl
    {
        /// <summary>
        /// 构造
        /// </summary>
        public MainPanel()
        {
            InitializeComponent();
            // GetWindow is called here rather than in the constructor because the control has no
            // parent window until it is in the visual tree.
            Loaded += (a, e) =>
            {
                DataContext = Safes.App.AppCoreProject;
                var win = Window.GetWindow(this);
                // With no hosting window, none of the data loading below runs and the flag is not
                // set by this control.
                if (win != null)
                {
                    win.ContentRendered += (a1, e2) =>
                    {
                        AnalyDataInfo();
                        PlanBet.LoadPlanItems();
                        Safes.App.AppCoreProject.MainWindowIsRendered = true;
                    };
                }
            };
        }
        /// <summary>
        /// Builds every list the child views show from one core instance created per call.
        /// </summary>
        private void AnalyDataInfo()
        {
            Core.ICore AppCore = new Core.CoreMeth();
            var choiceItemList = AppCore.GetChoiceItemList();
            // These groups are left out of the trend and sum views only; the plan list built below
            // still includes them.
            var delEnum = new EChoiceItemList_Group[] { 
                EChoiceItemList_Group.BuDinWeiDan
                ,EChoiceItemList_Group.RenXian
                ,EChoiceItemList_Group.DinZouZhiXian
            };
            List<CPlanListItem> cPlanListItems = new List<CPlanListItem>();
            // GroupBy keeps the order in which groups first appear, so items of one group sit next
            // to each other in the plan list.
            // Each plan type is listed twice: as it is, then as its kill variant, whose IsKill holds
            // the marker ViewPlan.MainPanel reads to open it with IsSure false.
            foreach (var group in choiceItemList.GroupBy(a => a.Value))
            {
                foreach (var item in group)
                {
                    cPlanListItems.Add(new CPlanListItem
                    {
                        Name = item.Key,
                        GroupItem = new SPlanListItemGroup
                        {
                            GroupName = item.Value,
                            IsOpenGroup = false
                        },
                        IsKill = ""
                    });
                }
                // For a group holding A and B, the two passes give A, B, A, B, and only the second
                // A and B carry the resource string in IsKill.
                foreach (var item in group)
                {
                    cPlanListItems.Add(new CPlanListItem
                    {
                        Name = item.Key,
                        GroupItem = new SPlanListItemGroup
                        {
                            GroupName = item.Value,
                            IsOpenGroup = false
                        },
                        IsKill = ResourceStrings.Strings.Get(8378)
                    });
                }
            }
            PlanBet.BindPlanList(cPlanListItems);
            ViewPlanTest.LoadPlanTests(AppCore.GetChoicePlanTest());
            ViewAllSee.SetChoiceCharts(AppCore.GetChoiceItemList_See());
            // One value for each enum name, and both views below receive this same list instance.
            var positionAnalay = Enum.GetNames(typeof(EChoiceItemPositionAnaly)).Select<string, EChoiceItemPositionAnaly>(a => (EChoiceItemPositionAnaly)Enum.Parse(typeof(EChoiceItemPositionAnaly), a)).ToList();
            ViewColdHeat.BindChoiceItems(positionAnalay);
            ViewMissing.LoadChoiceItems(positionAnalay);
            // The filter is deferred, and each ToList builds a separate list whose items leave
            // IsKill unset.
            var trendItems = choiceItemList.Where(a => !delEnum.Contains(a.Value));
            ViewIndexTrend.BindPlanList(trendItems.Select(a => new CPlanListItem() { Name = a.Key, GroupItem = new SPlanListItemGroup() { GroupName = a.Value, IsOpenGroup = false } }).ToList());
            var sumItems = choiceItemList.Where(a => !delEnum.Contains(a.Value));
            ViewIndexSum.LoadPlanItems(sumItems.Select(a => new CPlanListItem() { Name = a.Key, GroupItem = new SPlanListItemGroup() { GroupName = a.Value, IsOpenGroup = false } }).ToList());
        }

    }
}
