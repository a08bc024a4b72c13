/*
 * A WPF user control for composing custom plan text. The text can be filled from a preview of the
 * project's plan items, edited with clear, paste and copy buttons, and sent. Sending first checks
 * that at least one entry in the shared QQ send list is marked IsSend and that the text is not
 * empty. It then passes the text and the image-format choice to a PlanTestSender, whose
 * SelectedQuName event reports the groups that were reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Quavitor.CpApi;
using Quavitor.Safes;
using Quavitor.Core;
using Quavitor.Control.Controls;
using Diagnostics;
using PlanTestSending;

namespace Quavitor.Main.ViewPlanTest
{
    /// <summary>
    /// SendCustomInfo.xaml 的交互逻辑
    /// </summary>
    public partial class SendCustomInfo : UserControl
    {
        /// <summary>
        /// Removed before the emptiness check, so text that holds only this placeholder counts as
        /// empty; for example, "{群名}" becomes "" and is rejected.
        /// </summary>
        private const string QuNameCode = "{群名}";

        public SendCustomInfo()
        {
            InitializeComponent();
        }

        internal void SetDataContext(PlanTestItem item)
        {
            this.DataContext = item;
        }

        #region 发送方法====================================================
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Quavitor.Safes.App.PlanTestProject.PlanTestQQSendsList.Where(a => { return a.IsSend; }).Count() <= 0)
                {
                    TipPopup.DisplayTip("请确认待发送计划，已存在【发送QQ】内！", this);
                    return;
                }

                string sendt = TB_CustomPlanText.Text;
                if (string.IsNullOrEmpty(sendt.Replace(QuNameCode, "")))
                {
                    TipPopup.DisplayTip("请先输入要发送的内容。", this);
                    return;
                }
                PlanTestSender planSender = new PlanTestSender();
                // Subscribed before Send so the handler receives the event raised while sending.
                planSender.SelectedQuName += new EventHandler(SelectQuNameBox_SelectedQuName);
                bool? imgFormat = RD_ImgFormat.IsChecked;
                // An unchecked or indeterminate radio button both mean false.
                planSender.Send(sendt, imgFormat.HasValue ? imgFormat.Value : false);
            }
            catch (Exception)
            {
                // Any exception from the checks or the send ends here, and the exception itself is
                // discarded.
                TipPopup.DisplayTip("发送时发生意外，请重试或重启本软件。", this);
            }
        }

        private void SelectQuNameBox_SelectedQuName(object sender, EventArgs e)
        {
            // The event's sender is the text listing the groups, not an object; an empty value
            // means no group mapping was chosen.
            string showname = (string)sender;
            if (string.IsNullOrEmpty(showname))
            {
                TipPopup.DisplayTip("请先选择组名与QQ群的对照。", this);
                return;
            }
            showname = string.Format("计划已发送至以下群：{0}{1}", Environment.NewLine, showname);
            MessageShow.Show(this, showname, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 预览
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ICore core = new CoreMeth();
            List<PlanTestItem> li = new List<PlanTestItem>();
            for (int i = 0; i < Quavitor.Safes.App.PlanTestProject.AllPlanTestItems.Count; i++)
            {
                // Only items whose Content is a TestTemplate contribute, and the template's
                // DataContext is cast to PlanTestItem.
                if (!(Quavitor.Safes.App.PlanTestProject.AllPlanTestItems[i].Content is TestTemplate))
                {
                    continue;
                }
                li.Add((PlanTestItem)((TestTemplate)Quavitor.Safes.App.PlanTestProject.AllPlanTestItems[i].Content).DataContext);
            }
            // When SendText is off, the preview leaves the text box unchanged.
            if (Quavitor.Safes.App.PlanTestProject.QQSendPlanTestSetUp.SendText)
            {
                TB_CustomPlanText.Text = core.FormatPlanTestSendText(li);
            }
        }

        /// <summary>
        /// 清空、粘贴、复制
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // The button's Tag selects the action, and any other tag does nothing.
            string d = ((System.Windows.Controls.Button)sender).Tag.ToString();
            switch (d)
            {
                //0:清空
                case "0":
                    {
                        TB_CustomPlanText.Text = null;
                    } break;
                //1:粘贴
                case "1":
                    {
                        TB_CustomPlanText.Text = Clipboard.GetText();
                    } break;
                //2:复制
                case "2":
                    {
                        // Passing true keeps the copied text on the clipboard after the
                        // application exits.
                        Clipboard.SetDataObject(TB_CustomPlanText.Text, true);
                    } break;
            }
        }
        #endregion
    }
}
