/*
 * Runs a four-part number filter on a background thread, then shows the results 1000 rows per page
 * and offers copy, save, lookup and reset actions. Every part works on the shared list
 * App.NarrowFourProject.NarrowResult.NarrowResultList, where each row is a string array shown as
 * its pieces joined with no separator. NarrowToolStart clears the list and starts one worker, and
 * the worker fills the list through CoreMeth. When the worker ends, it marshals Jump onto the UI
 * thread to reset the pager, and SpiltToNumber renders one page into TB_NarrowResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Quavitor.Control;
using Quavitor.Safes;
using System.Text.RegularExpressions;
using System.Threading;
using Quavitor.Safes.EnumTypes;
using Quavitor.Safes.NarrowBind;
using Quavitor.Core;
using Quavitor.CpApi;

namespace Quavitor.Main.ViewNarrow.NarrowFour
{
    /// <summary>
    /// FourMain.xaml 的交互逻辑
    /// </summary>
    public partial class FourMain : UserControl
    {
        /// <summary>
        /// Worker thread of the latest filter run, kept so NarrowToolStart can refuse to start a
        /// second run while this one is still alive.
        /// </summary>
        private Thread m_NarrowThread;
        public FourMain()
        {
            ICore m_Core;
            this.InitializeComponent();
            //注册程序到菜单
            m_Core = new CoreMeth();
            // Attaches the context menu whose items are handled by MsgLeft_Click to the result
            // panel.
            m_Core.RegisteredContextMenu(this.P_ResourceResult);
            //设置默认值
            this.CT_ResourceNums.SetResourceBind(App.NarrowFourProject.ResourceBindBinds);
            //绑定资源分配器
            this.CT_ResourceHandle.BindResource(App.NarrowFourProject.ResourceBindBinds, 3);
            //绑定数据开始
            this.DataContext = App.NarrowFourProject;
            // Any later change to the resource binding reruns the filter in resource-handle mode
            // through ResourceHandle_DataContext.
            App.NarrowFourProject.ResourceBindBinds.ResourceHandleEvent += new EventHandler(ResourceHandle_DataContext);
        }
        #region 外部按钮控制

        /// <summary>
        /// 如果更改，进行联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResourceHandle_DataContext(object sender, EventArgs e)
        {
           // Passing true selects Thread_GetResource, which filters with the bound ResourceHandle
           // instead of the plain run.
           this.NarrowToolStart(true);
        }
        #endregion
        #region 右键菜单
        /// <summary>
        /// 菜单 右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgLeft_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<string> lstr = new List<string>();
                // The clicked menu item's Tag selects the action, and unknown tags do nothing.
                switch (((MenuItem)sender).Tag.ToString())
                {
                    case "CopyAll":
                        foreach (string[] str in App.NarrowFourProject.NarrowResult.NarrowResultList)
                        {
                            lstr.Add(string.Join("", str));
                        }
                        // When the app setting is on, rows are joined with the separator text
                        // instead of line breaks.
                        string separator = App.AppCoreProject.IsSemicolonSpiltResource ? "SEPARATOR_TEXT" : Environment.NewLine;
                        Clipboard.SetDataObject(string.Join(separator, lstr), true);
                        Diagnostics.TipPopup.DisplayTip("COPY_DONE_TEXT", this.TB_TabControl);
                        break;
                    case "SaveSelect":
                        // ToArray().ToList() hands over a new list, so the control does not hold
                        // the shared result list, though the row arrays inside are the same
                        // objects.
                        this.CT_ResourceHandle.FillMatchA(App.NarrowFourProject.NarrowResult.NarrowResultList.ToArray().ToList());
                        break;
                    case "SaveAll":
                        this.CT_ResourceHandle.FillMatchB(App.NarrowFourProject.NarrowResult.NarrowResultList.ToArray().ToList());
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception from any branch, not only the clipboard call, ends here and shows
                // this tip.
                Diagnostics.TipPopup.DisplayTip("赋值到剪贴板失败!", this);
            }
        }
        #endregion
        #region 同个资源下的取号操作
        private void ResourceNums_Start(object sender, RoutedEventArgs e)
        {
            //开始线程
            this.NarrowToolStart(false);
        }

        private void NarrowToolStart(bool useResourceHandle)
        {
            // Only one filter job runs at a time. A start while the previous thread still fills the
            // shared result list is ignored.
            if (this.m_NarrowThread != null && this.m_NarrowThread.IsAlive)
            {
                return;
            }
            // The list is emptied and the page reset to 0 before the worker starts, so the UI
            // shows no results from the previous run while the new one fills the list.
            App.NarrowFourProject.NarrowResult.NarrowResultList.Clear();
            //重置状态
            App.NarrowFourProject.NarrowResult.NarrowResultListLength = 0;
            this.DP_DataPager.SelectPage = 0;
            if (useResourceHandle)
            {
                this.m_NarrowThread = new Thread(new ParameterizedThreadStart(Thread_GetResource));
            }
            else
            {
                this.m_NarrowThread = new Thread(new ParameterizedThreadStart(Thread_UNGetResource));
            }
            // As a background thread, the worker does not keep the process alive when the
            // application closes.
            this.m_NarrowThread.IsBackground = true;
            this.m_NarrowThread.Start();
        }
        private void Thread_UNGetResource(object state)
        {
            ICore Tool = new CoreMeth();
            Tool.StartNarrow(ENarrowToolType.Narrow4D);
            // The pager and text box belong to the UI thread, so Jump is invoked through the
            // dispatcher only after StartNarrow has returned.
            Application.Current.Dispatcher.Invoke(new Action(this.JumpPage), new object[0]);
        }
        private void Thread_GetResource(object state)
        {
            ICore Tool = new CoreMeth();
            Tool.NarrowResourceHandle(ENarrowToolType.Narrow4D, App.NarrowFourProject.ResourceBindBinds.ResourceHandle);
            Application.Current.Dispatcher.Invoke(new Action(this.JumpPage), new object[0]);
        }

        private void JumpPage()
        {
            this.Jump();
        }
        private void Jump()
        {
            // With 2500 rows, the pager gets min 1, max 2 + 1 = 3 and selected page 1. With no
            // rows, all three values are 0.
            this.DP_DataPager.MinDataPage = ((App.NarrowFourProject.NarrowResult.NarrowResultList.Count < 1) ? 0 : 1);
            this.DP_DataPager.MaxDataPage = (App.NarrowFourProject.NarrowResult.NarrowResultList.Count / 1000) + (((App.NarrowFourProject.NarrowResult.NarrowResultList.Count % 1000) > 0) ? 1 : 0);
            this.DP_DataPager.SelectPage = ((App.NarrowFourProject.NarrowResult.NarrowResultList.Count < 1) ? 0 : 1);
            this.TB_NarrowResult.ScrollToHome();
            //垃圾回收机制
            GC.Collect();
        }
        private void SpiltToNumber(object sender, RoutedEventArgs e)
        {
            // The sender is the 1-based page number, not a UI element.
            int l_PageSelect = (int)sender;
            List<string> l_lstr_OutPut = new List<string>();
            if (App.NarrowFourProject.NarrowResult.NarrowResultList.Count >= 1)
            {
                // Page 3 starts at row index 2000.
                int l_PageHead = (l_PageSelect * 1000) - 1000;
                for (int i = l_PageHead; i < App.NarrowFourProject.NarrowResult.NarrowResultList.Count; i++)
                {
                    // Stops after 1000 rows, so the last page shows only what remains, for example
                    // 500 rows out of 2500.
                    if (l_lstr_OutPut.Count >= 1000) break;
                    l_lstr_OutPut.Add(string.Join("", App.NarrowFourProject.NarrowResult.NarrowResultList[i]));
                }
            }
            this.TB_NarrowResult.Text = string.Join(Environment.NewLine, l_lstr_OutPut);
            l_lstr_OutPut.Clear();
        }
        #endregion

        #region 下载保存方法
        private void BtnSubFile_Click(object sender, RoutedEventArgs e)
        {
            // Rows are flattened the same way they are displayed, one joined string per row.
            List<string> lists = App.NarrowFourProject.NarrowResult.NarrowResultList.Select((string[] m) =>
            {
                return string.Join("", m);
            }).ToList();
            ICpApi cp = new Quavitor.CpApi.CpApi();
            // The file name is fixed, and the dialog and writing are left to the CpApi
            // implementation.
            cp.SaveTextFile("OutPutMoney.txt", lists);
        }

        private void BtnFindMoney_Click(object sender, RoutedEventArgs e)
        {
            char[] onerow = null;
            List<int> l_ilist = new List<int>();
            string data;
            string msg;
            string[] ldata;
            int indx = 0;

            // Every distinct non-digit character in the input becomes a separator, so "03,07"
            // splits on ','. Only the two-digit pieces survive the length filter.
            onerow = Regex.Replace(this.TB_MoneyNum.Text, @"[0-9]", "")
                                            .Distinct()
                                            .ToArray();
            // Only two-character pieces are kept, and they are all digits since every other
            // character is a separator. For the input "03,07,3,11" this keeps 03, 07 and 11, drops
            // "3", and keeps the entered order.
            l_ilist = this.TB_MoneyNum.Text.Split(onerow)
                            .Where(m => m.Length == 2)
                            .Select(m => int.Parse(m))
                            .Distinct()
                            .ToList();
            //只保留1到11之间的号码
            l_ilist = l_ilist.Where(m => m >= 1 && m <= 11).ToList();
            // Numbers are padded back to two digits, so the kept values 3, 7 and 11 become
            // "030711", which is also written back into the input box.
            ldata = l_ilist.Select(m => m.ToString().PadLeft(2, '0')).ToArray();
            data = string.Join("", ldata);
            //赋予原值
            this.TB_MoneyNum.Text = data;
            //查找第一个匹配值
            indx = App.NarrowFourProject.NarrowResult.NarrowResultList.Select((string[] m) => string.Join("", m)).ToList().IndexOf(data);
            //如果未找到，返回
            if (indx < 0)
            {
                // The joined string must equal a whole row exactly, so a row holding the same
                // numbers in another order is not found.
                msg = string.Format("项目 {0} 在当前记录里未查询到，请检查!", data);
                MessageShow.Show(null, msg, "查询项目指定记录", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            //调整页码
            this.DP_DataPager.SelectPage = indx / 1000 + 1;
            this.TB_NarrowResult.Focus();
            // The position is searched in the text box's current text, which is then selected and
            // scrolled into view.
            indx = this.TB_NarrowResult.Text.IndexOf(data);
            this.TB_NarrowResult.Select(indx, data.Length);
            //定位值是否最佳位置
            this.TB_NarrowResult.ScrollToLine(this.TB_NarrowResult.GetLineIndexFromCharacterIndex(indx));
            msg = string.Format("项目 {0} 的取号记录", data);
            MessageShow.Show(null, msg, "查询项目指定记录", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
        #endregion

        #region 进入调节模式
        private void BtnReset_Click(object sender, RoutedEventArgs e)
        {
            // The error indices in the shared result are reset before each filter sub-control
            // clears its own settings.
            App.NarrowFourProject.NarrowResult.ErrorIndexA = 0;
            App.NarrowFourProject.NarrowResult.ErrorIndexB = 0;
            this.CT_FourBasics.ResetCustomControls();
            this.CT_FourMatc.ResetCustomControls();
            this.CT_FourConnectTwo.ResetCustomControls();
            this.CT_FourConnectThree.ResetCustomControls();
            this.CT_ResourceNums.刷新图表();
            GC.Collect();
        }
        #endregion
    }
}
