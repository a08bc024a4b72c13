using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Diagnostics;
using Quavitor.Core;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using VisualTreeSupport;

namespace Quavitor.Main.ViewNarrow.NarrowTwo
{
    /// <summary>
    /// TwoMain.xaml 的交互逻辑
    /// </summary>
    public partial class TwoMain : UserControl
    {
        /// <summary>
        /// This field is kept so a new run can be refused while the last one is still alive.
        /// </summary>
        private Thread narrowResultThread;
        public TwoMain()
        {
            InitializeComponent();
            //注册程序到菜单
            ICore core = new CoreMeth();
            core.RegisteredContextMenu(P_ResourceResult);
            //窄化资源数据绑定
            CT_ResourceNums.SetResourceBind(App.NarrowTwoProject.ResourceBindBinds);
            CT_ResourceHandle.BindResource(App.NarrowTwoProject.ResourceBindBinds, 2);
            DataContext = App.NarrowTwoProject;
            App.NarrowTwoProject.ResourceBindBinds.ResourceHandleEvent += new EventHandler(ResourceBindBinds_ResourceHandleEvent);
        }

        #region 点击菜单常规事件
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            List<string[]> rows = App.NarrowTwoProject.NarrowResult.NarrowResultList;
            // Tags other than these three do nothing.
            switch (((MenuItem)sender).Tag.ToString())
            {
                case "01":
                    //行之间的分隔符按系统设置
                    string separator = App.AppCoreProject.IsSemicolonSpiltResource ? ";" : Environment.NewLine;
                    // Cells are joined by commas, then rows by the separator. With semicolons on,
                    // rows {1,2} and {3,4} give "1,2;3,4". Passing true keeps the data after the
                    // app exits.
                    Clipboard.SetDataObject(string.Join(separator, rows.Select(r => string.Join(",", r))), true);
                    TipPopup.DisplayTip("已复制！", TB_TabControl);
                    break;
                case "02":
                    // A copy is handed over, so clearing the result list on the next run leaves it
                    // intact.
                    CT_ResourceHandle.FillMatchA(rows.ToList());
                    break;
                case "11":
                    CT_ResourceHandle.FillMatchB(rows.ToList());
                    break;
            }
        }
        #endregion

        #region 加速 Or 普通
        private void RestartNarrowThread(bool action)
        {
            //上次窄化未完成时不再开始
            if (narrowResultThread != null && narrowResultThread.IsAlive) { return; }
            // Clearing happens on the UI thread before the worker starts, so the display shows
            // only rows from this run.
            App.NarrowTwoProject.NarrowResult.NarrowResultList.Clear();
            App.NarrowTwoProject.NarrowResult.NarrowResultListLength = 0;
            DP_DataPager.SelectPage = 0;
            narrowResultThread = action ? new Thread(updateForCtp) : new Thread(updateNarrowResult);
            // A background thread does not keep the process alive at exit.
            narrowResultThread.IsBackground = true;
            narrowResultThread.Start();
        }
        #endregion

        #region 更新窄化结果
        private void updateNarrowResult(object obj)
        {
            ICore core = new CoreMeth();
            core.StartNarrow(ENarrowToolType.Narrow2D);
            // Invoke waits for the display to finish, so the thread counts as alive until then and
            // a new start is refused.
            Application.Current.Dispatcher.Invoke(new Action(ShowNarrowResult));
        }

        private void updateForCtp(object obj)
        {
            ICore core = new CoreMeth();
            core.NarrowResourceHandle(ENarrowToolType.Narrow2D, App.NarrowTwoProject.ResourceBindBinds.ResourceHandle);
            Application.Current.Dispatcher.Invoke(new Action(ShowNarrowResult));
        }
        #endregion

        #region 显示结果
        private void ShowNarrowResult()
        {
            //无结果时页码为0，否则从第1页开始
            int count = App.NarrowTwoProject.NarrowResult.NarrowResultList.Count;
            DP_DataPager.MinDataPage = count < 1 ? 0 : 1;
            // Pages hold 1000 rows. 1500 rows give 1 + 1 = 2 pages, 1000 give 1, and none give 0.
            DP_DataPager.MaxDataPage = count / 1000 + (count % 1000 > 0 ? 1 : 0);
            DP_DataPager.SelectPage = count < 1 ? 0 : 1;
            TB_NarrowResult.ScrollToHome();
            GC.Collect();
        }
        #endregion

        #region 数据换页
        private void DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The pager sends the page number as the sender, so the cast needs a boxed int.
            int pageIndex = (int)sender;///获取当前选择的页码，0表示无结果
            List<string[]> rows = App.NarrowTwoProject.NarrowResult.NarrowResultList;
            // Page 2 skips 1000 rows and shows rows 1001 to 1500 of a 1500-row result.
            TB_NarrowResult.Text = pageIndex < 1 ? "" : string.Join(Environment.NewLine, rows.Skip(pageIndex * 1000 - 1000).Take(1000).Select(r => string.Join(",", r)));
        }
        #endregion

        #region 清空所有设置
        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            App.NarrowTwoProject.NarrowResult.ErrorIndexA = 0;
            App.NarrowTwoProject.NarrowResult.ErrorIndexB = 0;
            VisualTreeAccessor.ResetControls(P_Basics);
            VisualTreeAccessor.ResetControls(P_Matc);
            CT_ResourceNums.刷新图表();
            GC.Collect();
        }
        #endregion

        #region ResourceBindBinds资源处理事件完毕后调用
        private void ResourceBindBinds_ResourceHandleEvent(object sender, EventArgs e)
        {
            RestartNarrowThread(true);
        }
        #endregion

        #region 开始窄化
        private void StartNarrow_Click(object sender, RoutedEventArgs e)
        {
            RestartNarrowThread(false);
        }
        #endregion
    }
}
