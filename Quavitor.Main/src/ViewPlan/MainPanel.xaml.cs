/*
 * Manages a tabbed set of plans: choosing an entry in the grouped list opens or focuses a tab
 * holding an ItemTemplate, and every tab lives in App.PlanProject.AllPlanItems. BindPlanList sets
 * the list sources and hooks selection, deletion, formula-complete and lottery-data-changed
 * events. LoadPlanItems restores saved plans as tabs and reselects the stored index. On new
 * lottery data every tab restarts its search; on formula completion with any send entry enabled, a
 * delayed sender starts and reports through PlanBetSender_SendCompleted.
 */
namespace Quavitor.Main.ViewPlan
{
    using Diagnostics;
    using Quavitor.Core.Converters;
    using Quavitor.Format;
    using Quavitor.Safes;
    using Quavitor.Safes.ClassTypes;
    using PlanBetSending;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// 计划列表控件
    /// </summary>
    public partial class MainPanel : UserControl
    {
        public MainPanel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 初始化计划面板
        /// </summary>
        internal void BindPlanList(List<CPlanListItem> itemplanList)
        {
            CT_ListViewGroup.ItemsSource = itemplanList;
            // Each call adds another subscription here and on the project events below.
            CT_ListViewGroup.SelectionChanged += ListViewGroup_SelectionChanged;

            AppServices.ImageLinkHandler.AttachImage(BT_AdvImg, ResourceStrings.Strings.Get(8324));

            this.DataContext = App.PlanProject;
            TB_PlanList.ItemsSource = App.PlanProject.AllPlanItems;
            TB_PlanList.DeleteTabItems += new RoutedEventHandler(TB_PlanList_DeleteTabItems);
            // Keeps the project's current index in step with the tabs; it becomes -1 when no tab
            // is selected.
            TB_PlanList.SelectionChanged += (a, e) => App.PlanProject.NowPlanItemIndex = TB_PlanList.SelectedIndex;
            App.PlanProject.FormulaComplete += (a, e) =>
            {
                try
                {
                    // A sender is created only if at least one send entry has IsSend set; its
                    // delay is SendSleep seconds turned into milliseconds, e.g. 5 becomes 5000.
                    int result1 = App.PlanProject.PlanBetQQSendsList.Where(sendItem => sendItem.IsSend).Count();
                    if (result1 >= 1)
                    {
                        PlanBetSender planBetSender = new PlanBetSender();
                        planBetSender.AddPlanFinished(new EventHandler(PlanBetSender_SendCompleted));
                        planBetSender.ScheduleStart(App.PlanProject.QQSendPlanBetSetUp.SendSleep * 1000);
                    }
                }
                catch (Exception)
                {
                    // A failure while building or starting the sender becomes a tip over the main
                    // window instead of escaping the event.
                    TipPopup.DisplayTip(ResourceStrings.Strings.Get(3464), Application.Current.MainWindow);
                }
            };
            App.AppCoreProject.LotteryDatacChanged += (a, e) =>
            {
                if (App.PlanProject.AllPlanItems.Count >= 1)
                {
                    for (int i = 0; i < App.PlanProject.AllPlanItems.Count; i++)
                    {
                        // Each tab's content is cast to ItemTemplate, so every entry in
                        // AllPlanItems must hold one; FormulaUpComplete is set only after all
                        // searches restart.
                        ItemTemplate item = (ItemTemplate)App.PlanProject.AllPlanItems[i].Content;
                        item.StartSearch(false);
                    }
                    App.PlanProject.FormulaUpComplete = true;
                }
            };
        }

        private static void PlanBetSender_SendCompleted(object sender, EventArgs e)
        {
            // The sender argument carries error text: non-empty text is shown in an error box
            // after a newline, while empty or null gives a success tip only if the main window is
            // visible.
            string message = (string)sender;
            if (!string.IsNullOrEmpty(message))
            {
                message = string.Format(ResourceStrings.Strings.Get(3586), Environment.NewLine, message);
                MessageShow.ShowSendErrorWin(null, message, ResourceStrings.Strings.Get(3644), MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            else if (Application.Current.MainWindow.IsVisible)
            {
                TipPopup.DisplayTip(ResourceStrings.Strings.Get(8500), Application.Current.MainWindow);
            }
        }

        /// <summary>
        /// 计划面板载入
        /// </summary>
        internal void LoadPlanItems()
        {
            try
            {
                List<PlanItem> planl = null;
                int s = 0;
                ISetingInfo FileHelper = new SetingInfo();
                // GetPlan fills both the plan list and the saved tab index through ref parameters.
                FileHelper.GetPlan(ref planl, ref s);
                // An empty result resets the group list to its first entry and adds no tabs; any
                // exception during loading does the same.
                if (planl.Count < 1)
                {
                    CT_ListViewGroup.SelectedIndex = 0;
                    return;
                }
                for (int i = 0; i < planl.Count; i++)
                {
                    // Each saved plan becomes a tab titled with its TitleName, holding an
                    // ItemTemplate bound to that plan.
                    TabItem tempTabitem = new TabItem();
                    ItemTemplate Framwork1 = new ItemTemplate();
                    Framwork1.SetPlanItem(planl[i]);
                    tempTabitem.Header = planl[i].TitleName;
                    tempTabitem.Content = Framwork1;
                    App.PlanProject.AllPlanItems.Add(tempTabitem);
                }
                TB_PlanList.SelectedIndex = s;
            }
            catch (Exception)
            {
                CT_ListViewGroup.SelectedIndex = 0;
            }
        }

        void TB_PlanList_DeleteTabItems(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tab control passes the tabs to remove as the sender, which must be a
                // List<TabItem>; clearing Content detaches each ItemTemplate first.
                System.Collections.Generic.List<TabItem> items = (System.Collections.Generic.List<TabItem>)sender;
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].Content = null;
                    App.PlanProject.AllPlanItems.Remove(items[i]);
                }
                GC.Collect();
            }
            catch (Exception)
            {
                TipPopup.DisplayTip(ResourceStrings.Strings.Get(7484), TB_PlanList);
            }
        }

        void ListViewGroup_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // The resets to -1 below raise this event again with no selection, and this branch
            // ends that re-entry.
            if (CT_ListViewGroup.SelectedItem == null)
            {
                CT_ListViewGroup.SelectedIndex = -1;
                GC.Collect();
                return;
            }
            // No new plan is opened once ten tabs exist; the message asks the user to delete
            // earlier instances.
            if (App.PlanProject.AllPlanItems.Count >= 10)
            {
                //实例设定清理
                string s = "实例上限达到了10个，使删除之前的实例";
                MessageShow.Show(null, s, "系统建议", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                CT_ListViewGroup.SelectedIndex = -1;
                GC.Collect();
                return;
            }
            CPlanListItem itemSender = (CPlanListItem)CT_ListViewGroup.SelectedItem;
            TabItem item = null;
            // The IsKill text sets IsSure; a tab matches only if both plan name and this flag
            // agree, so one name can have two tabs.
            bool isSure = !itemSender.IsKill.Contains(ResourceStrings.Strings.Get(8378));
            foreach (var item2 in App.PlanProject.AllPlanItems)
            {
                PlanItem itempl = (PlanItem)((ItemTemplate)item2.Content).DataContext;
                if (itemSender.Name.Equals(itempl.ChoiceItemName) && itempl.IsSure.Equals(isSure))
                {
                    item = item2;
                    break;
                }
            }
            if (item != null)
            {
                this.TB_PlanList.SelectedItem = item;
            }
            else
            {
                string[] tabname = ((string)new ConvertToDescription_EPlanNumb().Convert(itemSender.Name, null, itemSender.IsKill, null)).Split(' ');
                // With two or more words the result is "second(first)", e.g. "A B" gives "B(A)";
                // otherwise the first word alone is used.
                string strname = tabname.Length < 2 ? tabname[0] : string.Format("{1}({0})", tabname[0], tabname[1]);
                PlanItem newPlanItem = new PlanItem() { TitleName = strname, ChoiceItemName = itemSender.Name, ChoiceItemGroupName = itemSender.GroupItem.GroupName, IsSure = isSure };
                ItemTemplate Framwork1 = new ItemTemplate();
                Framwork1.ShowPlanItem(newPlanItem);
                TabItem tempTabitem = new TabItem();
                tempTabitem.Header = strname;
                tempTabitem.Content = Framwork1;
                tempTabitem.IsSelected = true;
                App.PlanProject.AllPlanItems.Add(tempTabitem);
            }
            // Clearing the selection lets the same entry be picked again to raise this event.
            CT_ListViewGroup.SelectedIndex = -1;
            GC.Collect();
        }
    }
}
