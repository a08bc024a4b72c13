/*
 * A WPF window that runs a formula search for one plan item on a background thread and lets the
 * user keep or copy the results. The constructor copies the plan item's settings into the shared
 * App.PlanSearchProject, which serves as both the window's DataContext and the input and output of
 * the search. Start detaches the grid and clears the old results, then runs CoreMeth.FormulaSearch
 * on a worker thread. SearchCompleted then rebinds the grid on the UI thread. Selected or all
 * result rows can be appended to the plan item as formula items, up to 100, or copied to the
 * clipboard as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Quavitor.Safes;
using Quavitor.Safes.ClassTypes;
using System.Windows.Threading;
using System.Threading;
using Quavitor.Control.QuaviTordow;
using Quavitor.Core;
using Quavitor.Safes.EnumTypes;
using Quavitor.CpApi;
using Diagnostics;

namespace Quavitor.Main.ViewPlan
{
    /// <summary>
    /// SearchFormula.xaml 的交互逻辑
    /// </summary>
    public partial class SearchFormula : QuaviTordow
    {
        /// <summary>
        /// Plan whose FormulaItems receive the added results; it is set to null when the window
        /// closes.
        /// </summary>
        private PlanItem currentPlanItem;

        /// <summary>
        /// Most recently started worker, kept so a new search can wait for it before clearing the
        /// shared results.
        /// </summary>
        private Thread searchThread;

        #region 公共成员

        #region #构造 方案公式搜索(planItem, maxCodeCount)
        /// <summary>
        /// 方案公式搜索
        /// </summary>
        public SearchFormula(PlanItem planItem, int maxCodeCount)
        {
            InitializeComponent();

            currentPlanItem = planItem;

            this.Title += planItem.TitleName;

            this.Closing += new System.ComponentModel.CancelEventHandler(Window_Closing);

            DG_SearchResult.LoadingRow += new EventHandler<DataGridRowEventArgs>(DG_SearchResult_LoadingRow);

            // When the allowed maximum equals the control's minimum, there is only one possible
            // code count, so the control is disabled.
            TD_CodeCount.MaxValue = maxCodeCount;

            if (TD_CodeCount.MinValue == TD_CodeCount.MaxValue)
            {
                TD_CodeCount.IsEnabled = false;
            }

            //参数变量
            App.PlanSearchProject.ChoiceItemName = currentPlanItem.ChoiceItemName;
            // These values overwrite whatever an earlier window left in the shared project, so
            // each search starts from this plan item's settings.
            App.PlanSearchProject.ChoiceItemGroupName = currentPlanItem.ChoiceItemGroupName;
            App.PlanSearchProject.IsSure = currentPlanItem.IsSure;
            App.PlanSearchProject.CodeCount = currentPlanItem.CodeCount;
            App.PlanSearchProject.PlanCycle = currentPlanItem.PlanCycle;

            DataContext = Quavitor.Safes.App.PlanSearchProject;
        }

        /// <summary>
        /// 窗口关闭时
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only lowers the flag in the shared project; the worker thread is a background thread
            // and does not keep the process alive after the window is gone.
            App.PlanSearchProject.SearchState = false;

            DataContext = null;

            currentPlanItem = null;
        }

        /// <summary>
        /// 行事件
        /// </summary>
        private void DG_SearchResult_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // The row header is 1-based: the first row (index 0) shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        #endregion

        #region #开始搜索(sender, e)
        /// <summary>
        /// 开始搜索
        /// </summary>
        private void BT_StartSearch_Click(object sender, RoutedEventArgs e)
        {
            // Clears the sum from the previous search; SearchCompleted fills it again from the
            // shared project.
            TB_ForecastSum.Text = null;

            //设置
            BT_StartSearch.IsEnabled = false;
            BT_StopSearch.IsEnabled = true;

            //等待旧搜索结束
            if (searchThread != null)
            {
                // The start button stays disabled until the previous search has completed, so this
                // only waits for its thread to end before the shared result list is cleared.
                searchThread.Join();
            }

            // Join has already returned at this point, so no worker is still writing to the list
            // while it is cleared.
            App.PlanSearchProject.SearchResult.Clear();
            App.PlanSearchProject.SearchResultCount = 0;

            // The grid stays unbound while the worker fills SearchResult; SearchCompleted rebinds
            // it on the UI thread.
            DG_SearchResult.ItemsSource = null;
            P_SearchTip.Visibility = System.Windows.Visibility.Visible;

            //开启搜索搜索线程
            searchThread = new Thread(new ThreadStart(SearchPlan));
            searchThread.IsBackground = true;
            searchThread.Start();
        }
        #endregion

        #region #搜索方案(State)
        /// <summary>
        /// 搜索方案
        /// </summary>
        private void SearchPlan()
        {
            // Runs on the worker thread; the search reads its settings from App.PlanSearchProject
            // and leaves its results there.
            ICore core = new CoreMeth();
            core.FormulaSearch(App.PlanSearchProject);

            //搜索完毕
            Application.Current.Dispatcher.Invoke(new Action(SearchCompleted), new object[0]);
        }
        #endregion

        #region ##界面处理
        private void BT_StopSearch_Click(object sender, RoutedEventArgs e)
        {
            // The buttons are not reset here; they switch back only when SearchCompleted runs
            // after the worker returns.
            App.PlanSearchProject.SearchState = false;
        }

        private void BT_AddFormula_Click(object sender, RoutedEventArgs e)
        {
            AddFormulaItems(GetResultItems(false));
        }

        private void AddFormula_Click(object sender, RoutedEventArgs e)
        {
            string tag;
            // The menu item's Tag chooses the scope: "Selected" uses the highlighted rows, "All"
            // uses every row; any other tag does nothing.
            if ((tag = ((MenuItem)sender).Tag.ToString()) == "Selected")
            {
                AddFormulaItems(GetResultItems(false));
            }
            else if (tag == "All")
            {
                AddFormulaItems(GetResultItems(true));
            }
        }

        private void AddFormulaItems(List<SSearchResultItem> resultItems)
        {
            // An empty selection skips both the limit check and the name dialog.
            if (resultItems.Count > 0)
            {
                string message;

                //是否超出最大方案数量
                if (currentPlanItem.FormulaItems.Count >= 100)
                {
                    message = "搜索到方案组态已达到上限（100个）,请保存后进行下一步操作！";

                    MessageShow.Show(this, message, "", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                    return;
                }

                //方案名称
                FormulaName formulaNameWindow = new FormulaName(currentPlanItem);
                formulaNameWindow.Owner = this;
                formulaNameWindow.ShowDialog();

                // An empty or cancelled name from the dialog adds nothing.
                if (!string.IsNullOrEmpty(formulaNameWindow.EnteredName))
                {
                    //方案名
                    string formulaName = resultItems.Count <= 1 ? formulaNameWindow.EnteredName : string.Format("{0}_{1}", formulaNameWindow.EnteredName, 1);

                    for (int i = 0; i < resultItems.Count; i++)
                    {

                        currentPlanItem.FormulaItems.Add(new CFormulaItem()
                        {
                            Guid = resultItems[i].Guid,
                            FormulaName = formulaName,
                            StartIssue = resultItems[i].StartIssue,
                            FormulaCode = resultItems[i].FormulaCode,
                            AnalyIssueCount = Quavitor.Safes.App.PlanSearchProject.AnalyIssueCount,
                            CodeCount = Quavitor.Safes.App.PlanSearchProject.CodeCount,
                            PlanCycle = Quavitor.Safes.App.PlanSearchProject.PlanCycle
                        });

                        formulaName = string.Format("{0}_{1}", formulaNameWindow.EnteredName, i + 2);

                        // The cap is rechecked after each add, e.g. with 98 existing items and 5
                        // results only two are added, stopping at 100.
                        if (currentPlanItem.FormulaItems.Count >= 100)
                        {
                            break;
                        }
                    }

                    TipPopup.DisplayTip("已添加", this);
                }
            }
        }

        private void CopyValue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //复制数据
                List<SSearchResultItem> copyItems;
                StringBuilder copyText = new StringBuilder();

                // As in AddFormula_Click, the Tag selects the rows; an unknown tag yields an empty
                // list and nothing is copied.
                string tag = ((MenuItem)sender).Tag.ToString();
                if (tag == "Selected")
                {
                    copyItems = GetResultItems(false);
                }
                else if (tag == "All")
                {
                    copyItems = GetResultItems(true);
                }
                else
                {
                    copyItems = new List<SSearchResultItem>();
                }

                if (copyItems.Count >= 1)
                {
                    copyText = new StringBuilder();

                    for (int i = 0; i < copyItems.Count; i++)
                    {
                        // Each result becomes one line of its forecast values joined by "@"; the
                        // cast makes string.Join use its IEnumerable<string> overload.
                        copyText.Append(string.Join("@", (IEnumerable<string>)copyItems[i].ForecastValue) + Environment.NewLine);
                    }

                    // Passing true asks the clipboard to keep the text after this application
                    // exits.
                    Clipboard.SetDataObject(copyText.ToString(), true);
                }
            }
            catch (Exception)
            {
                // Any exception while building or placing the text is reported as a tip over the
                // grid rather than rethrown.
                TipPopup.DisplayTip("数据复制失败", DG_SearchResult);
            }
        }

        private List<SSearchResultItem> GetResultItems(bool all)
        {
            List<SSearchResultItem> listValue = new List<SSearchResultItem>();

            if (all)
            {
                // Items follows the grid's current view, so "All" uses the rows in the order they
                // are displayed.
                foreach (SSearchResultItem item in DG_SearchResult.Items)
                {
                    listValue.Add(item);
                }
            }
            else
            {
                foreach (SSearchResultItem item in DG_SearchResult.SelectedItems)
                {
                    listValue.Add(item);
                }
            }

            return listValue;
        }
        #endregion

        #endregion

        #region #私有成员

        #region #搜索完毕后()
        /// <summary>
        /// 搜索完毕
        /// </summary>
        private void SearchCompleted()
        {
            BT_StartSearch.IsEnabled = true;
            BT_StopSearch.IsEnabled = false;

            P_SearchTip.Visibility = System.Windows.Visibility.Collapsed;

            // Binding here, after the worker has finished, means the grid never observes the list
            // while the search thread changes it.
            DG_SearchResult.ItemsSource = App.PlanSearchProject.SearchResult;
            TB_ForecastSum.Text = App.PlanSearchProject.ForecastSum;

            // Preselecting the first row lets the selection-based add and copy act straight away.
            if (DG_SearchResult.Items.Count >= 1)
            {
                //默认选择第一项
                DG_SearchResult.SelectedIndex = 0;
            }

            GC.Collect();
        }
        #endregion

        #region #表格行右键菜单打开后(sender, e)
        /// <summary>
        /// 表格行右键菜单打开后
        /// </summary>
        private void DG_SearchResult_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled stops the context menu from opening on an empty grid.
            if (DG_SearchResult.Items.Count <= 0)
            {
                e.Handled = true;
            }

            ICpApi cpApi = new Quavitor.CpApi.CpApi();

            //选择当前行
            DataGridRow dataGridRow = cpApi.FindVisualParent<DataGridRow>(Mouse.DirectlyOver as UIElement);

            if (dataGridRow != null)
            {
                if (dataGridRow.IsSelected)
                {
                    //选中项
                    MI_AddSelectFormula.IsEnabled = true;
                    MI_CopySelectValue.IsEnabled = true;
                }
            }
            else
            {
                //未指向任何行时 禁止复制与添加
                MI_AddSelectFormula.IsEnabled = false;
                MI_CopySelectValue.IsEnabled = false;
            }
        }
        #endregion

        #region #表格行双击后(sender, e)
        /// <summary>
        /// 表格行双击后
        /// </summary>
        private void DG_SearchResult_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ICpApi cpApi = new Quavitor.CpApi.CpApi();
            // Finds the row under the pointer; a double-click outside any row is marked handled
            // and ignored.
            DataGridRow dataGridRow = cpApi.FindVisualParent<DataGridRow>(Mouse.DirectlyOver as UIElement);

            if (dataGridRow == null)
            {
                e.Handled = true;
                return;
            }
            // Adding from a row goes through the same path as the add button, using all currently
            // selected rows.
            if (dataGridRow.IsSelected)
            {
                if (e.ClickCount == 1)
                {
                    //默认添加
                    AddFormulaItems(GetResultItems(false));
                }
            }
        }
        #endregion

        #endregion
    }
}
