/*
 * A WPF user control that holds a block of resource text, lets the user clear, copy, paste or
 * import it from a file, and keeps the bound data item in step with it. Changing the text or
 * clicking the confirm button runs TextChangeEvent, which parses the text through
 * cpApi.LotteryFormat using the item's NarrowType and shows how many entries came back. UseType
 * switches which panels are visible, and ResetState empties the text and restores the default list
 * selection.
 */
using Quavitor.CpApi;
using Quavitor.Safes.NarrowBind;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Quavitor.Control.NarrowControls
{
    /// <summary>
    /// ConnectMatc.xaml 的交互逻辑
    /// </summary>
    public partial class ConnectMatc :System.Windows.Controls.UserControl
    {
        /// <summary>
        /// cp
        /// </summary>
        private ICpApi cpApi;

        public ConnectMatc()
        {
            InitializeComponent();
            // The instance is kept for TextChangeEvent, which runs on every text change.
            cpApi = new Quavitor.CpApi.CpApi();
        }

        /// <summary>
        /// 标题
        /// </summary>
        private string m_title = string.Empty;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return m_title; }
            set
            {
                m_title = value;
                // The getter returns the stored field, not whatever TB_Title currently shows.
                TB_Title.Text = value;
            }
        }

        /// <summary>
        /// Kind of save button the host asks for (ResourceHandle sets "GuidOption").
        /// </summary>
        public string SaveSetsButtonType { get; set; }

        /// <summary>
        /// It is registered without metadata, so the value is false until the host sets or binds
        /// it.
        /// </summary>
        public static readonly DependencyProperty IsListSelectedProperty =
            DependencyProperty.Register("IsListSelected", typeof(bool), typeof(ConnectMatc));

        /// <summary>
        /// Bound by the host: whether a list source is chosen.
        /// </summary>
        public bool IsListSelected
        {
            get { return (bool)GetValue(IsListSelectedProperty); }
            set { SetValue(IsListSelectedProperty, value); }
        }

        public static readonly DependencyProperty IsTreeSelectedProperty =
            DependencyProperty.Register("IsTreeSelected", typeof(bool), typeof(ConnectMatc));

        /// <summary>
        /// Bound by the host: whether a tree source is chosen.
        /// </summary>
        public bool IsTreeSelected
        {
            get { return (bool)GetValue(IsTreeSelectedProperty); }
            set { SetValue(IsTreeSelectedProperty, value); }
        }

        /// <summary>
        /// 使用方式
        /// </summary>
        private int m_useType;

        /// <summary>
        /// 使用方式
        /// </summary>
        public int UseType
        {
            get { return m_useType; }
            set {
                m_useType = value;
                // A value of 1 hides the confirm button and shows P_AllPosition, and 2 collapses
                // P_ChoiceControls. Any other value only stores the number. No branch undoes
                // another, so setting 1 and then 2 leaves both changes in place.
                if (value == 1)
                {
                    BT_IsSure.Visibility = System.Windows.Visibility.Collapsed;
                    P_AllPosition.Visibility = Visibility.Visible;

                }
                else if(value==2)
                {
                    P_ChoiceControls.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 清空、复制或粘贴内容
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag picks the action. A Tag matching none of the three cases
            // does nothing, and a null Tag throws here.
            string text = ((System.Windows.Controls.Button)sender).Tag.ToString();
            switch (text)
            {
                // 清空
                case "Clean":
                    {
                        // Assigning Text raises TextChanged, so the bound item is recalculated
                        // from the empty text. Paste and file import update it the same way.
                        TB_ResourceText.Text = null;
                        GC.Collect();
                        break;
                    }
                case "Copy":
                    {
                        var strCopy = TB_ResourceText.Text;
                        // Passing true keeps the copied text on the clipboard after the
                        // application exits.
                        Clipboard.SetDataObject(strCopy, true);

                        break;
                    }
                case "Paste":
                    {
                        TB_ResourceText.Text = Clipboard.GetText();

                        break;
                    }
            }
        }

        /// <summary>
        /// 从文件导入内容
        /// </summary>
        private void BT_ImportFile_Click(object sender, RoutedEventArgs e)
        {
            ICpApi api = new Quavitor.CpApi.CpApi();
            string content = string.Empty;
            // ReadTextFile fills content by reference. When it returns false, the current text is
            // left unchanged.
            if (api.ReadTextFile(ref content))
                TB_ResourceText.Text = content;
        }

        private void TB_ResourceText_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextChangeEvent();
        }
        private void BT_IsSure_Click(object sender, RoutedEventArgs e)
        {
            TextChangeEvent();
        }

        /// <summary>
        /// 字符串改变的时候
        /// </summary>
        private void TextChangeEvent()
        {
            // Only a NarrowResourceNumItem data context is handled. With any other context, text
            // changes update neither the item nor the count.
            if (this.DataContext is NarrowResourceNumItem)
            {
                var bindData =(NarrowResourceNumItem) this.DataContext;
                // NarrowValue is replaced with the parse result, and the label shows its Count.
                bindData.NarrowValue = cpApi.LotteryFormat(TB_ResourceText.Text,bindData.NarrowType);
                TB_NumberCount.Text = bindData.NarrowValue.Count.ToString();
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="list"></param>
        public void SetTextValue(List<string[]> list)
        {
            // Each array becomes one comma-joined line. For example, {"1","2"} and {"3"} give
            // "1,2" and "3" on separate lines. Setting Text then triggers recalculation.
            TB_ResourceText.Text = string.Join(Environment.NewLine, list.Select(r=> String.Join(",", r)));
        }

        /// <summary>
        /// 取消单选
        /// </summary>
        private void LB_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < LB_ValueList.Items.Count; i++)
            {
                // ContainerFromItem returns null for items whose containers are not generated yet,
                // and those items are skipped. The first item is deselected and every other item
                // is selected.
                var item = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]) as ListBoxItem;
                if (item != null) item.IsSelected = i == 0 ? false : true;
            }
        }

        /// <summary>
        /// 置空内容
        /// </summary>
        public void ResetState()
        {
            TB_ResourceText.Text = null;
            // Setting IsChecked from code does not raise Click, so TextChangeEvent is not called
            // from this line.
            BT_IsSure.IsChecked = true;
            for (int i = 0; i < LB_ValueList.Items.Count; i++)
            {
                var item = LB_ValueList.ItemContainerGenerator.ContainerFromItem(LB_ValueList.Items[i]) as ListBoxItem;
                if (item != null) item.IsSelected = i == 0 ? false : true;

            }
        }
    }

}
