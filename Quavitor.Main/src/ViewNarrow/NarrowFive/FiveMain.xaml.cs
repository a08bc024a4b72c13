/*
 * A WPF user control that runs the Narrow5D narrowing on a background thread and pages, copies,
 * locates and exports the rows in App.NarrowFiveProject.NarrowResult.NarrowResultList, which every
 * handler here shares. Both the start button and the bind object's ResourceHandleEvent go through
 * RestartNarrowThread. It empties the list and starts one worker, which calls the core and then
 * runs ShowNarrowResult on the UI thread to set the pager bounds. The page-change handler then
 * fills TB_NarrowResult with up to 1000 comma-joined rows per page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Threading;
using Diagnostics;
using Quavitor.Control;
using Quavitor.Core;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;
using Quavitor.CpApi;

namespace Quavitor.Main.ViewNarrow.NarrowFive
{
    /// <summary>
    /// FiveMain.xaml 的交互逻辑
    /// </summary>
    public partial class FiveMain : UserControl
    {
        /// <summary>
        /// The last worker started; RestartNarrowThread checks IsAlive on it before starting
        /// another.
        /// </summary>
        private Thread narrowResultThread;
        public FiveMain()
        {
            InitializeComponent();
            #region 核心
            Quavitor.Core.ICore core = new Quavitor.Core.CoreMeth();
            #endregion
            core.RegisteredContextMenu(P_ResourceResult);
            CT_ResourceNums.SetResourceBind(App.NarrowFiveProject.ResourceBindBinds);//窄化资源数据绑定

            CT_ResourceHandle.BindResource(App.NarrowFiveProject.ResourceBindBinds, 5);
            DataContext = App.NarrowFiveProject;
            // Each time the bind object raises ResourceHandleEvent, a run using its ResourceHandle
            // starts, without the start button being pressed.
            App.NarrowFiveProject.ResourceBindBinds.ResourceHandleEvent += new EventHandler(ResourceBindBinds_ResourceHandleEvent);
        }

        #region 点击菜单常规事件
        private void MenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The menu item's Tag picks the action. Any exception, such as a null Tag or a
                // clipboard failure, ends in the "no data" tip.
                string type = ((MenuItem)sender).Tag.ToString();
                switch (type)
                {
                    case "01":
                        List<string> items1 = new List<string>();
                        foreach (string[] item in App.NarrowFiveProject.NarrowResult.NarrowResultList)
                        {
                            items1.Add(string.Join(",", item));
                        }
                        // Each row is joined with commas, and rows are separated by ";" or a
                        // newline depending on the app setting; rows {"01","02"} and {"03","04"}
                        // give "01,02;03,04".
                        string separator = App.AppCoreProject.IsSemicolonSpiltResource ? ";" : System.Environment.NewLine;
                        // With true, the copied text stays on the clipboard after the application
                        // exits.
                        Clipboard.SetDataObject(string.Join(separator, items1), true);
                        TipPopup.DisplayTip("已复制！", TB_TabControl);
                        break;
                    case "02":
                        // ToList hands over a new list object, so FillMatchA and FillMatchB do not
                        // get the shared list itself.
                        CT_ResourceHandle.FillMatchA(App.NarrowFiveProject.NarrowResult.NarrowResultList.ToList());
                        break;
                    case "11":
                        CT_ResourceHandle.FillMatchB(App.NarrowFiveProject.NarrowResult.NarrowResultList.ToList());
                        break;
                    default:
                        break;
                }
            }
            catch (Exception) { 
                TipPopup.DisplayTip("暂无数据！", this);
            }
        }
        #endregion

        #region 加速 Or 普通
        private void RestartNarrowThread(bool action)
        {
            // A start while the earlier run still fills the shared result list is ignored, so two
            // threads never fill it at the same time.
            if (narrowResultThread != null && narrowResultThread.IsAlive) { return; }
            // Results and the page are reset before the worker starts, so nothing from the earlier
            // run stays counted or selected.
            App.NarrowFiveProject.NarrowResult.NarrowResultList.Clear();
            App.NarrowFiveProject.NarrowResult.NarrowResultListLength = 0;
            DP_DataPager.SelectPage = 0;
            if (action)
            {
                // true calls core.NarrowResourceHandle with the bind's ResourceHandle; false calls
                // core.StartNarrow. Both end by running ShowNarrowResult.
                narrowResultThread = new Thread(updateForCtp);///Ctp自动更新线程
            }
            else
            {
                narrowResultThread = new Thread(updateNarrowResult);///系统自动更新线程
            }
            // A background thread does not keep the process alive when the window closes.
            narrowResultThread.IsBackground = true;
            narrowResultThread.Start();
        }
        #endregion

        #region 更新窄化结果（后台休眠线程）
        private void updateNarrowResult(object obj)
        {
            #region 确保NarrowResult正常工作
            Quavitor.Core.ICore core = new Quavitor.Core.CoreMeth();
            core.StartNarrow(ENarrowToolType.Narrow5D);///通知窄化策略工作
            // ShowNarrowResult reads the list only after StartNarrow has returned, and Invoke
            // waits until it has run on the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(ShowNarrowResult), new object[0]);
            #endregion
        }
        #endregion

        #region 更新Ctp
        private void updateForCtp(object obj)
        {
            #region 
            Quavitor.Core.ICore core = new Quavitor.Core.CoreMeth();
            core.NarrowResourceHandle(ENarrowToolType.Narrow5D, App.NarrowFiveProject.ResourceBindBinds.ResourceHandle);
            Application.Current.Dispatcher.Invoke(new Action(ShowNarrowResult), new object[0]);
            #endregion
        }
        #endregion

        #region 显示结果的核心逻辑
        private void ShowNarrowResult()
        { 
            // The page count is the row count divided by 1000, rounded up: 2500 rows give 2 full
            // pages plus 1 for the remainder, so 3. An empty list gives min, max and selected page
            // all 0.
            DP_DataPager.MinDataPage = App.NarrowFiveProject.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;
            int DataPageCount = App.NarrowFiveProject.NarrowResult.NarrowResultList.Count / 1000;
            if (App.NarrowFiveProject.NarrowResult.NarrowResultList.Count % 1000 > 0)
            {
                DataPageCount++;
            }
            DP_DataPager.MaxDataPage = DataPageCount;
            DP_DataPager.SelectPage = App.NarrowFiveProject.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;

            TB_NarrowResult.ScrollToHome();
            // Forces a collection after a run that may have dropped a large earlier list.
            GC.Collect();///强制清除不可用引用内存
        }
        #endregion

        #region 数据换页
        private void DataPager_DataPageChangle(object sender, System.Windows.RoutedEventArgs e)
        {
            // The sender is the page number itself, not a control.
            int pageIndex = (int)sender;///获取当前选择的页码
            List<string> items = new List<string>();
            // Page n starts at (n-1)*1000, so page 2 starts at 1000. Page 0, sent when the list
            // is empty, would start at -1000: the count check keeps the loop from running then.
            if (App.NarrowFiveProject.NarrowResult.NarrowResultList.Count >= 1)
            {
                // For page 3 of 2500 rows, i runs from 2000 to 2499 and adds 500 rows. A full page
                // stops at 1000 rows.
                for (int i = pageIndex * 1000 - 1000; i < App.NarrowFiveProject.NarrowResult.NarrowResultList.Count; i++)
                {
                    items.Add(string.Join(",", App.NarrowFiveProject.NarrowResult.NarrowResultList[i]));
                    if (items.Count >= 1000) { break; };
                }
            }
            TB_NarrowResult.Text = string.Join(Environment.NewLine, items);
            items.Clear();
        }
        #endregion

        #region 导出
        private void Export_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            List<string> items = new List<string>();
            foreach (string[] item in App.NarrowFiveProject.NarrowResult.NarrowResultList)
            {
                // Export joins a row's fields with no separator, unlike copy and the page text:
                // {"01","02"} is written as "0102".
                items.Add(string.Concat(item));
            }
            Quavitor.CpApi.ICpApi api = new Quavitor.CpApi.CpApi();
            api.SaveTextFile("窄化结果.txt", items);
        }
        #endregion

        #region 选中并获取焦点
        private void Locate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Every character that is not a digit becomes a separator. Only two-digit pieces
            // between separators are kept.
            char[] chars = Regex.Replace(TB_MoneyNum.Text, "[0-9]", "").Distinct().ToArray();
            List<int> lines = TB_MoneyNum.Text
                .Split(chars)
                .Where(l => l.Length == 2)
                .Select(l => int.Parse(l))
                .Distinct()
                .ToList();
            lines = lines.Where(l => l >= 1 && l <= 11).ToList();
            string[] items = lines.Select(l => l.ToString().PadLeft(2, '0')).ToArray();

            string item = string.Join(",", items);
            // The normalized text is written back, so the box shows exactly the string being
            // searched for.
            TB_MoneyNum.Text = item;

            // Rows are joined with commas, as the typed item and the page text are.
            List<string> narrowResultList = App.NarrowFiveProject.NarrowResult.NarrowResultList.Select(a => string.Join(",", a)).ToList();
            // An exact string match: numbers keep the order they were typed in, so "05,03" does
            // not match a row stored as "03,05".
            int indexOf = narrowResultList.IndexOf(item);

            if (indexOf < 0)
            {
                item = string.Format("暂无：{0}。", item);
                MessageShow.Show(
                    null,
                    item,
                    "消息",
                    MessageBoxButton.OK,
                    MessageBoxImage.Information
                );
                return;
            }

            // Pages are 1-based and show 1000 rows each: index 0-999 is on page 1, index 1000 on
            // page 2.
            DP_DataPager.SelectPage = indexOf / 1000 + 1;
            TB_NarrowResult.Focus();

            // The search is in the current page text, and the first occurrence is selected.
            indexOf = TB_NarrowResult.Text.IndexOf(item);
            TB_NarrowResult.Select(indexOf, item.Length);

            int LineIndex = TB_NarrowResult.GetLineIndexFromCharacterIndex(indexOf);
            // Scrolling to the selection's line makes it visible in a long page.
            TB_NarrowResult.ScrollToLine(LineIndex);

            item = string.Format("已定位：{0}。", item);
            MessageShow.Show(
                null,
                item,
                "消息",
                MessageBoxButton.OK,
                MessageBoxImage.Information
            );
        }
        #endregion

        #region 清空所有设置
        private void Clear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both error indexes are reset before the child controls are reset and the chart is
            // refreshed.
            App.NarrowFiveProject.NarrowResult.ErrorIndexA = 0;
            App.NarrowFiveProject.NarrowResult.ErrorIndexB = 0;

            CT_FiveBasics.GC_Loaded();
            CT_FiveMatc.Reset();
            CT_FiveConnectTwo.Reset();
            CT_FiveConnectThree.Reset();
            CT_FiveConnectFour.Reset();
            CT_ResourceNums.刷新图表();
            GC.Collect();
        }
        #endregion

        #region ResourceBindBinds资源处理事件完毕后调用
        private void ResourceBindBinds_ResourceHandleEvent(object sender, EventArgs e)
        {
            // The event path uses the ResourceHandle run.
            RestartNarrowThread(true);
        }
        #endregion

        #region 开始窄化
        private void StartNarrow_Click(object sender, RoutedEventArgs e)
        {
            // The button path uses core.StartNarrow.
            RestartNarrowThread(false);
        }
        #endregion
    }
}
