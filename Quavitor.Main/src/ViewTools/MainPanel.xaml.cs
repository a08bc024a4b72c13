/*
 * Hosts tool tabs in a tab control and opens or reselects one tab per tool type when the app-wide
 * tool choice changes. Once a tool tab exists, it removes an advertisement panel from the chart
 * grid. When the app-wide lottery data changes, it resets the splits of the split tool's tab if
 * one is open. On first load it attaches an image to a button.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Main.ViewTools
{
    /// <summary>
    /// 工具选项卡主面板
    /// </summary>
    public partial class MainPanel : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MainPanel()
        {
            this.InitializeComponent();

            Loaded += this.MainPanel_Loaded;

            # region 用途切换
            // The sender carries the chosen tool as an EToolType. Tabs are matched by comparing
            // each tab's Tag string with the enum name, so the Tag set when a tab is created must
            // stay x.ToString().
            Quavitor.Safes.App.AppCoreProject.UseToolChoiceItemChanged += (a, e) =>
            {
                Quavitor.Safes.EnumTypes.EToolType x = (Quavitor.Safes.EnumTypes.EToolType)a;
                TabItem tab = null;
                foreach (TabItem i in TB_Tools.Items)
                {
                    if (i.Tag.ToString().Equals(x.ToString()))
                    {
                        tab = i;
                    }
                }

                // Reselecting an existing tab and returning means a second request for the same
                // tool never adds a duplicate tab.
                if (tab != null)
                {
                    TB_Tools.SelectedItem = tab;

                    // 清除无用引用 
                    GC.Collect();
                    return;
                }

                // 新建
                switch (x)
                {
                    case Safes.EnumTypes.EToolType.LotteryCalc:
                        this.TB_Tools.Items.Add(new TabItem { Content = new LotteryCalc(), Tag = x.ToString(), IsSelected = true });
                        break;
                    case Quavitor.Safes.EnumTypes.EToolType.LotteryPushCalc:
                        this.TB_Tools.Items.Add(new TabItem { Content = new LotteryPushCalc(), Tag = x.ToString(), IsSelected = true });
                        break;
                    case Safes.EnumTypes.EToolType.LotteryProbaCalc:
                        this.TB_Tools.Items.Add(new TabItem { Content = new LotteryProbaCalc(), Tag = x.ToString(), IsSelected = true });
                        break;
                    case Safes.EnumTypes.EToolType.LotterySplit:
                        this.TB_Tools.Items.Add(new TabItem { Content = new LotterySplit(), Tag = x.ToString(), IsSelected = true });
                        break;
                    // Other tool types add no tab, so Items.Count may still be 0 below and the ad
                    // panel then stays.
                    default:
                        break;
                }

                // 已打开工具时移除广告板
                if (this.TB_Tools.Items.Count >= 1)
                {
                    this.GD_ChartRoot.Children.Remove(this.P_AvdPanel);
                }

                // 清除无用引用 
                GC.Collect();
            };
            # endregion

            # region 彩种变化
            // The loop stops after the first tab tagged LotterySplit, so only that tab's splits
            // are reset.
            Quavitor.Safes.App.AppCoreProject.LotteryDatacChanged += (a, e) =>
            {
                foreach (TabItem i in this.TB_Tools.Items)
                {
                    if (i.Tag.ToString().Equals(Quavitor.Safes.EnumTypes.EToolType.LotterySplit.ToString()))
                    {
                        LotterySplit data = (LotterySplit)i.Content;
                        data.ResetSplits();
                        break;
                    }
                }
            };
            
            # endregion
        }

        private void MainPanel_Loaded(object a, RoutedEventArgs e)
        {
            // 保证只执行一次
            Loaded -= this.MainPanel_Loaded;

            AppServices.ImageLinkHandler.AttachImage(BT_AdvImg, @"pack://siteoforigin:,,,/res/pic_验证码失效.png");
        }
    }
}
