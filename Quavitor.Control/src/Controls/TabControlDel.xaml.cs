/*
 * A WPF tab control that sizes its tab headers to share the width of the template's "panel" grid,
 * hides itself when it holds no tabs, and turns close-button clicks and context-menu commands into
 * a DeleteTabItems event carrying the TabItems to remove. It never removes tabs itself; that is
 * left to the event's handler. Widths are recalculated when the panel resizes or the items change,
 * but only after OnApplyTemplate has found the grid. The close handlers use the CpApi helper to
 * walk up from the clicked element to its TabItem.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Quavitor.CpApi;

namespace Quavitor.Control.Controls
{
    /// <summary>
    /// TabControlDel.xaml 的交互逻辑
    /// 自定义选项卡控件，附加功能：
    /// 1. 点击选项卡标头删除
    /// 2. 关闭选项卡、关闭其它选项卡、关闭全部选项卡菜单
    /// 3. 自动宽度
    /// </summary>
    public partial class TabControlDel : TabControl
    {
        /// <summary>
        /// 自定义选项卡关闭事件
        /// </summary>
        public event RoutedEventHandler DeleteTabItems;

        /// <summary>
        /// Set only when the template contains a Grid named "panel"; until then AdjustWidth does
        /// nothing.
        /// </summary>
        private Grid Panel;  // 选项卡容器
        private ICpApi cpApi;
        public ICpApi _cpApi
        {
            get
            {
                // Created lazily, so a CpApi instance exists only once a close action first needs
                // one.
                if (cpApi == null)
                {
                    cpApi = new Quavitor.CpApi.CpApi();
                }
                return cpApi;
            }
        }

        /// <summary>
        /// 初始化自定义选项卡控件
        /// </summary>
        public TabControlDel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 标记请求：模板关联
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // FindName returns null when the template has no such part, and the type check then
            // leaves Panel null.
            var panel = this.Template.FindName("panel", this);
            if (panel is Grid)
            {
                Panel = panel as Grid;
                Panel.SizeChanged += Panel_SizeChanged;
            }
        }

        /// <summary>
        /// 选项卡容器尺寸改变
        /// </summary>
        private void Panel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AdjustWidth();
        }

        /// <summary>
        /// 选项卡数量改变
        /// </summary>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            // Widths are adjusted before the IsLoaded check, so this also runs while items are
            // first added; only the visibility change waits until the control is loaded.
            AdjustWidth();
            if (!this.IsLoaded)
            {
                return;
            }
            // 没有选项卡时隐藏控件
            this.Visibility = this.Items.Count >= 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 调整选项卡的宽度
        /// </summary>
        private void AdjustWidth()
        {
            if (Panel == null)
            {
                return;
            }
            // Example: a 700-wide panel gives 690 usable; 3 tabs get 230 each, capped to 150; 10
            // tabs get 69 each.
            double headerWith = Panel.ActualWidth - 10;  // 选项卡的头部的有效宽度
            // With no items the quotient is not a usable width, but the loop below then has
            // nothing to set.
            double tabItemWidth = headerWith / this.Items.Count;  // 平均每个选项卡是的宽度
            if (tabItemWidth > 150)
            {
                tabItemWidth = 150;
            }
            if (this.Items.Count * tabItemWidth > headerWith)
            {
                int loop = (int)(headerWith / tabItemWidth);
                if (loop >= 1)
                {
                    tabItemWidth = headerWith / loop;
                }
            }
            // Enforces a minimum of 28, so many tabs can overflow the panel: 40 tabs in 690 give
            // 17.25, raised to 28, for 1120 in total.
            if (tabItemWidth < 28)
            {
                tabItemWidth = 28;
            }
            // Every item must be a TabItem, or the cast throws.
            for (int i = 0; i < this.Items.Count; i++)
            {
                // 改变选项卡的宽度
                ((TabItem)this.Items[i]).Width = tabItemWidth;
            }
        }
        /// <summary>
        /// 删除按钮单击事件
        /// </summary>
        /// <param name="sender">引发该事件的对象</param>
        /// <param name="e">事件参数</param>
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // The close button lives inside a tab header, so the owning TabItem is found by
            // walking up the visual tree.
            var currentTabItem = _cpApi.FindVisualParent<TabItem>((Button)sender);
            if (this.DeleteTabItems != null)
            {
                // The list is passed as the sender, so handlers read the tabs to close from sender
                // rather than from the control.
                this.DeleteTabItems(new List<TabItem> { currentTabItem }, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// 关闭菜单项单击
        /// </summary>
        /// <param name="sender">事件的发起者</param>
        /// <param name="e">事件参数</param>
        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            // The tag selects the action: "1" closes the tab, "2" closes the other tabs, "4"
            // closes all tabs; any other tag does nothing.
            string tag = ((MenuItem)sender).Tag.ToString();
            switch (tag)
            {
                case "1":  // 关闭当前
                    {
                        if (this.DeleteTabItems == null) { return; }
                        var menu = ((MenuItem)sender).Parent as ContextMenu;
                        // PlacementTarget is the element the menu opened on, so this finds the
                        // right-clicked tab, which need not be the selected one.
                        var currentTabItem = _cpApi.FindVisualParent<TabItem>(menu.PlacementTarget);
                        this.DeleteTabItems(new List<TabItem> { currentTabItem }, new RoutedEventArgs());
                        break;
                    }
                case "2":  // 关闭其它选项卡
                    {
                        if (this.DeleteTabItems == null) { return; }
                        var menu = ((MenuItem)sender).Parent as ContextMenu;
                        var currentTabItem = _cpApi.FindVisualParent<TabItem>(menu.PlacementTarget);
                        List<TabItem> otherTabItems = new List<TabItem>();
                        for (int i = 0; i < this.Items.Count; i++)
                        {
                            // Equals here compares each item with the right-clicked TabItem by
                            // reference.
                            if (!this.Items[i].Equals(currentTabItem))
                            {
                                otherTabItems.Add(this.Items[i] as TabItem);
                            }
                        }
                        this.DeleteTabItems(otherTabItems, new RoutedEventArgs());
                        break;
                    }
                case "4":  // 关闭全部选项卡
                    {
                        if (this.DeleteTabItems == null) { return; }
                        List<TabItem> allTabItems = new List<TabItem>();
                        for (int i = 0; i < this.Items.Count; i++)
                        {
                            // The list is filled before the event is raised, so handlers can
                            // remove tabs from Items while they go through it.
                            allTabItems.Add(this.Items[i] as TabItem);
                        }
                        this.DeleteTabItems(allTabItems, new RoutedEventArgs());
                        break;
                    }
            }
        }
    }
}
