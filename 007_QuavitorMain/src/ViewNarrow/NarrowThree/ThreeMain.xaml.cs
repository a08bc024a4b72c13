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

namespace Quavitor.Main.ViewNarrow.NarrowThree
{
    /// <summary>
    /// 三码范围工具：条件、资源、开始与结果分页
    /// </summary>
    public partial class ThreeMain : UserControl
    {
        public ThreeMain()
        {
            InitializeComponent();
            ICore core = new CoreMeth();
            core.RegisteredContextMenu(P_ResourceResult);
            CT_ResourceNums.SetResourceBind(App.NarrowThreeProject.ResourceBindBinds);
            CT_ResourceHandle.BindResource(App.NarrowThreeProject.ResourceBindBinds, 3);
            DataContext = App.NarrowThreeProject;
            App.NarrowThreeProject.ResourceBindBinds.ResourceHandleEvent += new EventHandler(ResourceBindBinds_ResourceHandleEvent);
        }

        private void ResourceBindBinds_ResourceHandleEvent(object sender, EventArgs e)
        {
            StartNarrowThread(true);
        }

        private void StartNarrow_Click(object sender, RoutedEventArgs e)
        {
            StartNarrowThread(false);
        }

        /// <summary>
        /// Runs the filter (or the resource merge) on a background thread; the buttons stay off
        /// until the result is shown, and a resource change meanwhile is ignored, so two runs
        /// never fill the result list at once.
        /// </summary>
        private void StartNarrowThread(bool resourceHandle)
        {
            if (!P_ResourceResult.IsEnabled)
                return;
            P_ResourceResult.IsEnabled = false;
            Thread narrowThread = new Thread(() =>
            {
                ICore core = new CoreMeth();
                if (resourceHandle)
                    core.NarrowResourceHandle(ENarrowToolType.Narrow3D, App.NarrowThreeProject.ResourceBindBinds.ResourceHandle);
                else
                    core.StartNarrow(ENarrowToolType.Narrow3D);
                Application.Current.Dispatcher.Invoke(new Action(ShowNarrowResult));
            });
            narrowThread.IsBackground = true;
            narrowThread.Start();
        }

        private void ShowNarrowResult()
        {
            int count = App.NarrowThreeProject.NarrowResult.NarrowResultList.Count;
            DP_DataPager.MinDataPage = count < 1 ? 0 : 1;
            DP_DataPager.MaxDataPage = count / 1000 + (count % 1000 > 0 ? 1 : 0);
            DP_DataPager.SelectPage = count < 1 ? 0 : 1;
            TB_NarrowResult.ScrollToHome();
            P_ResourceResult.IsEnabled = true;
        }

        private void DataPager_DataPageChangle(object sender, RoutedEventArgs e)
        {
            // The pager sends the page number (from 1) as the sender; page 0 means no rows.
            int pageIndex = (int)sender;
            List<string[]> rows = App.NarrowThreeProject.NarrowResult.NarrowResultList;
            TB_NarrowResult.Text = pageIndex < 1 ? "" : string.Join(Environment.NewLine, rows.Skip(pageIndex * 1000 - 1000).Take(1000).Select(r => string.Join(",", r)));
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            List<string[]> rows = App.NarrowThreeProject.NarrowResult.NarrowResultList;
            switch (((MenuItem)sender).Tag.ToString())
            {
                case "01":
                    string separator = App.AppCoreProject.IsSemicolonSpiltResource ? ";" : Environment.NewLine;
                    Clipboard.SetDataObject(string.Join(separator, rows.Select(r => string.Join(",", r))), true);
                    TipPopup.DisplayTip("已复制！", TB_TabControl);
                    break;
                case "02":
                    CT_ResourceHandle.FillMatchA(rows.ToList());
                    break;
                case "11":
                    CT_ResourceHandle.FillMatchB(rows.ToList());
                    break;
            }
        }

        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            App.NarrowThreeProject.NarrowResult.ErrorIndexA = 0;
            App.NarrowThreeProject.NarrowResult.ErrorIndexB = 0;
            VisualTreeAccessor.ResetControls(P_Basics);
            VisualTreeAccessor.ResetControls(P_Matc);
            VisualTreeAccessor.ResetControls(P_Connect);
            CT_ResourceNums.刷新图表();
            GC.Collect();
        }
    }
}
