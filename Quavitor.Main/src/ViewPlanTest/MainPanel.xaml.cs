/*
 * Runs the plan-test screen: a list of choice entries beside a tab control whose tabs are the
 * shared App.PlanTestProject.AllPlanTestItems collection. LoadPlanTests binds both controls and
 * wires the handlers. Picking a list entry focuses the tab already open for it or opens a new one.
 * Closing tabs passes each tab's plan item to SetPlanTestBet before the tab is removed. Project
 * events make every TestTemplate tab refresh its text. Tabs are matched by the ChoiceTestItem of
 * the PlanTestItem held as each tab content's DataContext.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Core.Converters;
using Quavitor.Safes.ClassTypes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Main.ViewPlanTest {
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : UserControl {
        public MainPanel() {
            InitializeComponent();
        }

        #region Evnt

        /// <summary>
        /// Call after the panel is built; it sets both ItemsSources and then subscribes to list,
        /// tab and project events.
        /// </summary>
        internal void LoadPlanTests(List<SChoicePlanTest> clist) {
            CT_ListViewGroup.ItemsSource = clist;
            AppServices.ImageLinkHandler.AttachImage(BT_AdvImg, "Advert/Chart.png");
            CT_ListViewGroup.SelectionChanged += CT_ListViewGroup_SelectionChanged;
            TB_PlanTestList.ItemsSource = App.PlanTestProject.AllPlanTestItems;
            TB_PlanTestList.DeleteTabItems += TB_PlanTestList_DeleteTabItems;
            App.AppCoreProject.LotteryDatacChanged += AppCoreProject_LotteryDatacChanged;
            App.PlanTestProject.QQSendPlanTestSetUpChanged += PlanTestProject_QQSendPlanTestSetUpChanged;
        }

        //QQ发送设置修改时触发
        void PlanTestProject_QQSendPlanTestSetUpChanged(object sender, EventArgs e)
        {
            // Tabs whose content is not a TestTemplate, such as the custom-send tab, are skipped.
            for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++)
            {
                if (App.PlanTestProject.AllPlanTestItems[i].Content is TestTemplate)
                {
                    TestTemplate tt = (TestTemplate)App.PlanTestProject.AllPlanTestItems[i].Content;
                    tt.UpdateDisplayText();
                }
            }
        }

        //期号发生改变时触发
        void AppCoreProject_LotteryDatacChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++)
            {
                if (App.PlanTestProject.AllPlanTestItems[i].Content is TestTemplate)
                {
                    TestTemplate tt = (TestTemplate)App.PlanTestProject.AllPlanTestItems[i].Content;
                    tt.RefreshPlanTestText();
                }
            }
        }

        void TB_PlanTestList_DeleteTabItems(object sender, RoutedEventArgs e) {
            try {
                // The tab control raises this event with the closing tabs as sender, so the sender
                // must be a List<TabItem>.
                List<TabItem> temList = (List<TabItem>)sender;
                ISetingInfo SetingPlan = new SetingInfo();
                for (int i = 0; i < temList.Count; i++) {
                    if (temList[i].Content is TestTemplate) {
                        PlanTestItem temPlanItem = (PlanTestItem)((TestTemplate)temList[i].Content).DataContext;
                        // Only TestTemplate tabs carry a PlanTestItem to hand to SetPlanTestBet;
                        // other tabs are just removed.
                        SetingPlan.SetPlanTestBet(temPlanItem);//-V3089
                    }

                    // The content is cleared before the tab leaves the shared collection, so the
                    // removed tab no longer holds its page.
                    temList[i].Content = null;
                    App.PlanTestProject.AllPlanTestItems.Remove(temList[i]);
                }
                GC.Collect();
            }
            catch (Exception) {
                // Any exception in the loop stops it, so tabs after the failing one stay open.
                Diagnostics.TipPopup.DisplayTip("未知错误，关闭选项卡失败。", TB_PlanTestList);
            }
        }

        void CT_ListViewGroup_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (CT_ListViewGroup.SelectedItem != null) {
                SChoicePlanTest cpt = (SChoicePlanTest)CT_ListViewGroup.SelectedItem;
                TabItem temTab = null;

                for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++) {

                    // Every tab's content is cast to UserControl with a PlanTestItem DataContext,
                    // so each tab added to the collection must follow that shape.
                    UserControl temp_uc = (UserControl)App.PlanTestProject.AllPlanTestItems[i].Content;
                    PlanTestItem temPlanItem = (PlanTestItem)temp_uc.DataContext;//-V3085

                    // Entry names are compared with the ChoiceTestItem stored on each open tab's
                    // plan item, so one entry maps to at most one tab opened here.
                    if (cpt.Name.Equals(temPlanItem.ChoiceTestItem)) {
                        temTab = App.PlanTestProject.AllPlanTestItems[i];
                        break;
                    }
                }

                if (temTab != null) {
                    TB_PlanTestList.SelectedItem = temTab;
                }
                else {
                    PlanTestItem newPlanItem = new PlanTestItem { ChoiceTestItem = cpt.Name, ChoiceTestItemGroupName = cpt.GroupItem.GroupName };
                    // The tab header is the enum's description text, produced by the same
                    // converter used in bindings.
                    string header = (string)new ConvertEnumToDescription().Convert(cpt.Name, null, null, null);
                    TabItem TB_New;

                    // The custom-send entry gets a SendCustomInfo page; every other entry gets a
                    // TestTemplate.
                    if (cpt.Name == EChoicePlanTestItem.ZiDinYi_ChuiFa) {
                        SendCustomInfo Wel = new SendCustomInfo();
                        Wel.SetDataContext(newPlanItem);
                        TB_New = new TabItem();
                        TB_New.Header = header;
                        TB_New.Content = Wel;
                    }
                    else {
                        TestTemplate LT = new TestTemplate();           //新建方案初始化服务类
                        LT.ShowPlanTestItem(newPlanItem);
                        TB_New = new TabItem();
                        TB_New.Header = header;
                        TB_New.Content = LT;
                    }

                    // Marking the tab selected before adding it makes the tab control show it as
                    // soon as it appears.
                    TB_New.IsSelected = true;
                    App.PlanTestProject.AllPlanTestItems.Add(TB_New);
                }
            }

            // Clearing the selection lets the same entry be clicked again; it raises this handler
            // once more with SelectedItem null, which the null check above skips.
            CT_ListViewGroup.SelectedIndex = -1;//注重：在清空选中时，前面的选中操作必须已经完成；否则不会有选中操作（但会使程序奔溃）
            GC.Collect();
        }
        #endregion
    }
}
