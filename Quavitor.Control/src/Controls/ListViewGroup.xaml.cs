/*
 * A ListView subclass that groups its items by the property named in GroupName and shows
 * HeaderName in a template text block. OnApplyTemplate rebuilds the list of per-group toggle
 * buttons, and each button adds itself when it loads. The clear button unchecks every registered
 * toggle button. GroupName must be set before ItemsSource is assigned, because grouping is only
 * added when the source changes. The template must be applied before the Loaded and Click handlers
 * run, since they use the list it creates.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Windows.Data;
using System.Windows.Controls.Primitives;


namespace Quavitor.Control.Controls
{
    /// <summary>
    /// 组合列表模块（ListView）
    /// </summary>
    public partial class ListViewGroup : ListView
    {
        #region 定义变量

        /// <summary>
        /// 组别名称【必填】
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 列头名称
        /// </summary>
        public string HeaderName { get; set; }

        /// <summary>
        /// 标签=》在每一列头组中右侧添加勾选的复选框，依此来选中改组所有数据行。
        /// List为存放动态添加的所有CheckBox对象。
        /// </summary>
        private List<ToggleButton> _toggleButtons;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ListViewGroup()
        {
            // Empty defaults make both the template and source handlers treat grouping as off
            // unless GroupName is set.
            this.GroupName = string.Empty;
            this.HeaderName = string.Empty;  
            InitializeComponent();
        }

        /// <summary>
        /// 当模板visual被添加时，通过OnApplyTemplate()方法完成数据绑定和数据的改变。
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            #region 设置列组中列头名称

            // A fresh list on each template application drops buttons registered under an earlier
            // template.
            _toggleButtons = new List<ToggleButton>();
            //模板中查找到的元素
            object temp = null;
            //从自定义的列表组(ListViewGroup)的模板中获取名为dataTemplate01的元素（用于显示列头名称）
            //this.Template.FindName方法的nameScope参数不能为null
            temp = this.Template.FindName("dataTemplate01", this);
            //当该元素为TextBlock时，则将HeaderName赋值到其文本中
            if (temp != null && temp is TextBlock)
            {
                //把temp强制转换为TextBlock对象，然后对文本赋值
                (temp as TextBlock).Text = this.HeaderName;
            }

            // 未设置组别名称时，隐藏取消勾选列组中CheckBox的按钮
            if (string.IsNullOrEmpty(this.GroupName))
            {
                // Without a group name there are no group toggles to clear, so the clear button is
                // hidden.
                temp = this.Template.FindName("dataTemplate1", this);
                if (temp is Button)
                {
                    (temp as Button).Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            #endregion  
          
        }

        /// <summary>
        /// 数据源不为空时，对数据源进行转换的处理（分组）
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            var view = (CollectionView)CollectionViewSource.GetDefaultView(this.ItemsSource);
            if (!string.IsNullOrEmpty(this.GroupName))
            {
                if (view != null)
                {
                    if (newValue != null)
                    {
                        // The group name is used as a property path on each item; for example,
                        // "Dept" puts items with equal Dept values under one group header.
                        PropertyGroupDescription group = new PropertyGroupDescription(this.GroupName);
                        view.GroupDescriptions.Add(group);
                    }
                    else
                    {
                        view.GroupDescriptions.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 勾选列组中复选框时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleButton1_Loaded(object sender, RoutedEventArgs e)
        {
            ToggleButton cb = (ToggleButton)sender;
            // Loaded can fire again for the same element when it re-enters the visual tree, so the
            // check keeps each button listed once.
            if (!_toggleButtons.Contains(cb))
            {
                _toggleButtons.Add(cb);
            }
        }

        /// <summary>
        /// 点击取消复选框的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Every registered button is set to false whatever its state; with three groups and
            // two checked, all three end unchecked.
            for (int i = 0; i < _toggleButtons.Count; i++)
            {
                _toggleButtons[i].IsChecked = false;
            }
        }
    }
}
