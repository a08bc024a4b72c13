/*
 * A WPF control that shows one plan test item and lets the user build, run and send betting tests
 * for it. ShowPlanTestItem must run first: it stores the item, creates the core and cpApi helpers,
 * fills the position list from enum names and hooks the input source. That source is a text box
 * parsed by cpApi.LotteryFormat, or a LocationTemplate panel for the two DinMa kinds, and either
 * one writes PlanTestItem.ResourceData. Executing collects the selected positions and asks the
 * PlanCycleOk dialog for a betting item, which is appended to BettingTestList. Every change to
 * that list reruns core.StartPlanTest and refreshes the formatted text that the send button hands
 * to PlanTestSender.
 */
using Quavitor.Bases;
using Quavitor.Core;
using Quavitor.CpApi;
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Diagnostics;
using PlanTestSending;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;


namespace Quavitor.Main.ViewPlanTest {
    
    
    /// <summary>
    /// TestTemplate
    /// </summary>
    public partial class TestTemplate : System.Windows.Controls.UserControl {

        /// <summary>
        /// The item on display, set by ShowPlanTestItem; every handler below reads it and assumes
        /// that call has already happened.
        /// </summary>
        private Quavitor.Safes.PlanTestItem PlanTestItem;

        private Quavitor.CpApi.ICpApi cpApi;

        private Quavitor.Core.ICore core;

        /// <summary>
        /// The last cycle dialog opened by BtnExecute_Click; its BettingItem is null when the
        /// dialog produced no betting item.
        /// </summary>
        private PlanCycleOk cycleOk;

        private System.Windows.Controls.ScrollViewer scrollViewer;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public TestTemplate() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wires the control to one item. The list subscriptions and the creation of core come
        /// before the final StartPlanTest call, which needs both.
        /// </summary>
        internal void ShowPlanTestItem(Quavitor.Safes.PlanTestItem item) {
            Quavitor.Format.ISetingInfo setingInfo = new Quavitor.Format.SetingInfo();
            bool defaultBetting = setingInfo.GetPlanTestBet(item);
            this.PlanTestItem = item;
            this.DataContext = item;
            DG_BettingTestResult.ItemsSource = this.PlanTestItem.BettingTestList;
            // Any add, remove or clear on the list from here on reruns the test and rewrites the
            // display text.
            this.PlanTestItem.BettingTestList.CollectionChanged += BettingTestList_CollectionChanged;
            DG_BettingTestResult.LoadingRow += dataGrid_LoadingRow;
            core = new Quavitor.Core.CoreMeth();
            cpApi = new Quavitor.CpApi.CpApi();

            // Default selection for a fresh item; it applies only to names that pass the filter
            // below and is replaced when the item already has saved positions.
            var tempSelectItemList = new List<EPlanTestPosition> {
                EPlanTestPosition.ZhiXian_ErMin_12,
                EPlanTestPosition.ZhiXian_SanMin_123,
                EPlanTestPosition.ZhiXian_SiMin_1234,
                EPlanTestPosition.ZhiXian_WuMin_12345,
                EPlanTestPosition.DinMa_BuDinWei_WuWei,
                EPlanTestPosition.DinMa_DinWei
            };
            var positionString = Enum.GetNames(typeof(EPlanTestPosition));

            // Keeps only enum names containing the chosen test item's name and not containing
            // "_Ignore"; for ZhiXian_SanMin, ZhiXian_SanMin_123 passes. The Tag keeps the raw name
            // so it can be parsed back later.
            for (int i = 0; i < positionString.Length; i++) {
                string name = positionString[i];
                if (!name.Contains(this.PlanTestItem.ChoiceTestItem.ToString())) {
                    continue;
                }
                if (name.Contains("_Ignore")) {
                    continue;
                }
                EPlanTestPosition enumPosition = (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), name);

                LB_TestPositionList.Items.Add(new ListBoxItem() {
                        Content = PublicExtendedFun.ToDescription(enumPosition),
                        Tag = name,
                        IsSelected = tempSelectItemList.Contains(enumPosition)});
            }

            // For the two DinMa kinds, input comes from a LocationTemplate that raises
            // SelectionItemChanged, and the delete/copy buttons are hidden. The text box's
            // TextChanged is not hooked in this case, so its text is never parsed.
            if (this.PlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_DinWei
                || this.PlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_BuDinWei) {
                P_ResourcePanel.Child = null;
                LocationTemplate tempPanel = new LocationTemplate(this.PlanTestItem.ChoiceTestItem);
                tempPanel.SelectionItemChanged += executetemplate_SelectionItemChanged;
                P_ResourcePanel.Child = tempPanel;
                P_DeleteAndCopyButton.Visibility = Visibility.Collapsed;
            }
            else {
                TB_ResourceData.TextChanged += TB_ResourceData_TextChanged;
            }

            // The DataGrid's template is searched for its ScrollViewer part. If none is found,
            // scrollViewer stays null and every scroll-to-end is skipped.
            object templatePart = DG_BettingTestResult.Template.FindName("DG_ScrollViewer", DG_BettingTestResult);
            if (templatePart != null && templatePart is ScrollViewer) {
                scrollViewer = (ScrollViewer)templatePart;
            }

            // Only these three kinds allow picking several positions and show the select-all
            // panel; BTN_TruncationData_Click does nothing while the list is in Single mode.
            if (this.PlanTestItem.ChoiceTestItem == EChoicePlanTestItem.ZhiXian_ErMin
                || this.PlanTestItem.ChoiceTestItem == EChoicePlanTestItem.ZhiXian_SanMin
                || this.PlanTestItem.ChoiceTestItem == EChoicePlanTestItem.ZhiXian_SiMin) {
                LB_TestPositionList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
                P_ChoiceAll.Visibility = Visibility.Visible;
            }

            // Saved positions win over the defaults: each list entry's Tag is parsed back to the
            // enum and selected only if the item already holds it.
            if (this.PlanTestItem.TestPositionList.Count >= 1) {
                foreach (ListBoxItem item2 in LB_TestPositionList.Items) {
                    EPlanTestPosition position = (EPlanTestPosition)Enum.Parse(typeof(EPlanTestPosition), item2.Tag.ToString());
                    item2.IsSelected = this.PlanTestItem.TestPositionList.Contains(position);
                }
            }

            // With no betting items there is nothing to compute, so the display text is left
            // untouched.
            if (this.PlanTestItem.BettingTestList.Count < 1) {
                return;
            }
            core.StartPlanTest(this.PlanTestItem);
            if (scrollViewer != null) {
                scrollViewer.ScrollToEnd();
            }
            this.UpdateDisplayText();
            GC.Collect();
        }

        /// <summary>
        /// Fires for adds from BtnExecute_Click, for single deletes and for the full clear, so the
        /// text always matches the list.
        /// </summary>
        private void BettingTestList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            core.StartPlanTest(PlanTestItem);
            this.UpdateDisplayText();
        }

        /// <summary>
        /// Recomputes and redraws without a list change, for callers outside this control.
        /// </summary>
        internal void RefreshPlanTestText() {
            core.StartPlanTest(PlanTestItem);
            this.UpdateDisplayText();
        }

        /// <summary>
        /// formatType is the number of digits per entry for each ZhiXian kind, e.g. ZhiXian_SanMin
        /// gives 3; any other kind passes 0. The count shown is the number of entries LotteryFormat
        /// returns.
        /// </summary>
        private void TB_ResourceData_TextChanged(object sender, TextChangedEventArgs e) {
            int formatType = 0;
            switch (PlanTestItem.ChoiceTestItem) {
                case EChoicePlanTestItem.ZhiXian_ErMin:
                    formatType = 2;
                    break;
                case EChoicePlanTestItem.ZhiXian_SanMin:
                    formatType = 3;
                    break;
                case EChoicePlanTestItem.ZhiXian_SiMin:
                    formatType = 4;
                    break;
                case EChoicePlanTestItem.ZhiXian_WuMin:
                    formatType = 5;
                    break;
            }
            PlanTestItem.ResourceData = cpApi.LotteryFormat(TB_ResourceData.Text, formatType);
            TB_NumberCount.Text = PlanTestItem.ResourceData.Count.ToString();
        }

        /// <summary>
        /// The sender is expected to be the selection itself as a List&lt;string[]&gt;. The count
        /// is the number of non-empty strings across all arrays, e.g. [["1",""],["2","3"]] gives 3.
        /// </summary>
        private void executetemplate_SelectionItemChanged(object sender, System.Windows.RoutedEventArgs e) {
            PlanTestItem.ResourceData = (List<string[]>)sender;
            TB_NumberCount.Text = PlanTestItem.ResourceData.Sum((a) => { return a.Count((b) => { return !string.IsNullOrEmpty(b); }); }).ToString();
        }

        private void BtnExecute_Click(object sender, System.Windows.RoutedEventArgs e) {
            // The position list is rebuilt from the current selection before validation, so it
            // keeps this selection even when a check below stops the run.
            this.PlanTestItem.TestPositionList.Clear();
            foreach (ListBoxItem item2 in LB_TestPositionList.Items) {
                if (!item2.IsSelected) {
                    continue;
                }
                EPlanTestPosition temp;
                if (!Enum.TryParse<EPlanTestPosition>(item2.Tag.ToString(), out temp)) {
                    continue;
                }
                this.PlanTestItem.TestPositionList.Add(temp);
            }

            // No selected position: a tip is shown and nothing is run.
            if (this.PlanTestItem.TestPositionList.Count <= 0) {
                TipPopup.DisplayTip("合买暂不支持模拟", P_ResourcePanel);
                return;
            }

            // Uses the same non-empty string count as the panel's counter; with nothing entered a
            // tip is shown and the dialog is not opened.
            if (PlanTestItem.ResourceData.Sum((a) => { return a.Count((b) => { return !string.IsNullOrEmpty(b); }); }) <= 0) {
                TipPopup.DisplayTip("此次采集方式暂无效果", P_ResourcePanel);
                return;
            }

            // Modal; execution resumes here only after the dialog closes.
            cycleOk = new PlanCycleOk(PlanTestItem);
            cycleOk.Owner = Application.Current.MainWindow;
            cycleOk.ShowDialog();

            if (cycleOk.BettingItem == null) {
                return;
            }
            // Adding raises CollectionChanged, so the test is rerun and the text refreshed before
            // the input is cleared below.
            PlanTestItem.BettingTestList.Add(cycleOk.BettingItem);

            if (PlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_DinWei
                || PlanTestItem.ChoiceTestItem == EChoicePlanTestItem.DinMa_BuDinWei) {
                ((LocationTemplate)P_ResourcePanel.Child).ClearSelections();
            }
            else {
                // Setting the text to null raises TextChanged, which parses the now empty text and
                // resets the count.
                TB_ResourceData.Text = null;
            }

            if (scrollViewer != null) {
                scrollViewer.ScrollToEnd();
            }
            GC.Collect();
        }

        internal void UpdateDisplayText() {

            // The formatter takes a list, so the single item is wrapped; the box is then scrolled
            // so its last line is visible.
            TB_DispalyText.Text = core.FormatPlanTestSendText(new List<Quavitor.Safes.PlanTestItem> {
                this.PlanTestItem
            });

            TB_DispalyText.ScrollToEnd();

        }
        # region 显示投注结果
        /// <summary>
        /// 数据列表加载行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based positions, set when each row is loaded.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        //双击出弹窗
        private void DataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Quavitor.CpApi.ICpApi cpApiobj = new Quavitor.CpApi.CpApi();
            //选中后轮询是否是行点击
            var myDataRow = cpApiobj.FindVisualParent<System.Windows.Controls.DataGridRow>(Mouse.DirectlyOver as System.Windows.UIElement);
            if (myDataRow == null)
            {
                e.Handled = true;
                return;
            }
            if (myDataRow.IsSelected == false) return;
            // The details dialog opens only for a selected row and only when ClickCount equals 1.
            if (e.ClickCount != 1) return;
            //获取选中投注行的item
            var bettingDetails = new BettingDetails((CBettingItem)myDataRow.Item);
            bettingDetails.Owner = Application.Current.MainWindow;
            bettingDetails.ShowDialog();
        }

        private void BTN_CopyResourceData_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag selects the action: "All" empties the text box, "None" pastes
            // clipboard text into it, "Copy" places its text on the clipboard (kept after the
            // application exits), and the clear-all tag asks for confirmation first.
            var tag = ((System.Windows.Controls.Button)sender).Tag.ToString();
            switch (tag)
            {
                case "All":
                    TB_ResourceData.Text = null;
                    break;
                case "None":
                    TB_ResourceData.Text = Clipboard.GetText();
                    break;
                case "Copy":
                    Clipboard.SetDataObject(TB_ResourceData.Text, true);
                    break;
                case "ClearAllBettingTestListButton":
                    string messageBoxNotice = "您确认要删除所有投注信息";
                    MessageBoxResult messageBoxResult = MessageShow.Show(null, messageBoxNotice,
                        "订单详情数据",
                        MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (messageBoxResult != MessageBoxResult.OK)
                    {
                        break;
                    }
                    // Clearing triggers CollectionChanged and a rerun; the cached tests for this
                    // choice are then deleted as well.
                    PlanTestItem.BettingTestList.Clear();
                    Quavitor.Format.ICacheInfo cacheInfo = new Quavitor.Format.CacheInfo();
                    cacheInfo.DeletePlanTestCache(PlanTestItem.ChoiceTestItem);
                    break;
            }
        }

        private void BTN_TruncationData_Click(object sender, RoutedEventArgs e)
        {
            if (LB_TestPositionList.SelectionMode == System.Windows.Controls.SelectionMode.Single)
            {
                return;
            }
            string tag = ((System.Windows.Controls.Button)sender).Tag.ToString();
            switch (tag)
            {
                case "All":
                    LB_TestPositionList.SelectAll();
                    break;
                case "None":
                    // A SelectedIndex of -1 deselects every entry; "All" selects every entry.
                    LB_TestPositionList.SelectedIndex = -1;
                    break;
            }
        }

        private void BTN_DeleteSelectedBettingTest_Click(object sender, RoutedEventArgs e)
        {
            // Each delete button's Tag carries the Id of its betting item, compared as a string.
            var bettingItem = PlanTestItem.BettingTestList.FirstOrDefault(item => item.Id.Equals(((System.Windows.Controls.Button)sender).Tag.ToString()));
            if (bettingItem == null)
            {
                return;
            }

            var result = MessageShow.Show(null, "您确认要删除当前所选投注信息?", "订单详情数据", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Question);
            if (result != MessageBoxResult.OK)
            {
                return;
            }

            PlanTestItem.BettingTestList.Remove(bettingItem);

            // LoadingRow numbers only rows as they load, so the remaining rows are renumbered
            // here; rows without a generated container give null and are skipped. Deleting the 2nd
            // of 4 rows leaves headers 1, 2, 3.
            DataGridRow row = null;
            foreach (object rowItem in DG_BettingTestResult.Items)
            {
                row = DG_BettingTestResult.ItemContainerGenerator.ContainerFromItem(rowItem) as DataGridRow;
                if (row == null)
                {
                    continue;
                }
                row.Header = row.GetIndex() + 1;
            }
        }

        private void BTN_Send_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Quavitor.Safes.MenuPlanTest menuPlanTest = Quavitor.Safes.App.PlanTestProject;
                // Sending needs at least one entry in PlanTestQQSendsList with IsSend set;
                // otherwise only a tip is shown.
                var sendCount = menuPlanTest.PlanTestQQSendsList.Count(l => l.IsSend);
                if (sendCount > 0)
                {
                    string betoper = TB_DispalyText.Text;
                    // The text counts as empty if nothing is left after removing that fixed notice
                    // phrase; the result arrives later through Completed.
                    if (!string.IsNullOrEmpty(betoper.Replace("未发送成功的订单已清除", "")))
                    {
                        var planTestSender = new PlanTestSender();
                        planTestSender.Completed += PlanTestSender_Completed;
                        bool flag = menuPlanTest.QQSendPlanTestSetUp.SendImg;
                        planTestSender.Send(betoper, flag);
                    }
                    else
                    {
                        TipPopup.DisplayTip("投注内容不可为空", this);
                    }
                }
                else
                {
                    TipPopup.DisplayTip("请稍候,正在清除目录中的投注信息...", this);
                }
            }
            catch (Exception)
            {
                // Any exception during setup or sending is reduced to a tip; the exception itself
                // is dropped.
                TipPopup.DisplayTip("清除发生错误", this);
            }
        }

        private void PlanTestSender_Completed(object sender, EventArgs e)
        {
            // The sender carries the result text; an empty result shows a tip, otherwise it is
            // shown in a message box under a heading line.
            string BetOperMessage = (string)sender;
            if (string.IsNullOrEmpty(BetOperMessage))
            {
                TipPopup.DisplayTip("暂无违禁方案", this);
                return;
            }
            BetOperMessage = string.Format("发送结果:{0}{1}", Environment.NewLine, BetOperMessage);
            MessageShow.Show(this, BetOperMessage, "清除消息", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        #endregion
    }
}
