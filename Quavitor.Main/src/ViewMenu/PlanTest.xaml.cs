/*
 * Backs a WPF panel whose buttons act on the plan test project held in App.PlanTestProject. Copy
 * and send both gather the PlanTestItem behind every TestTemplate entry in AllPlanTestItems, in
 * list order, and turn them into one text block through FormatPlanTestSendText. Copy puts that
 * text on the clipboard, while send hands it to a PlanTestSender whose Completed event reports the
 * outcome. The setup button opens one of three modal dialogs, chosen by its Tag. Failures in copy
 * and send are caught and shown as tips over the main window instead of propagating.
 */
namespace Quavitor.Main.ViewMenu
{
    using Quavitor.Core;
    using Quavitor.Main.MenuWin;
    using Quavitor.Main.ViewPlanTest;
    using Quavitor.Safes;
    using Quavitor.CpApi;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Diagnostics;
    using PlanTestSending;

    public partial class PlanTest : UserControl
    {
        public PlanTest()
        {
            InitializeComponent();
            ICore core = new CoreMeth();
            // Hooks the context menu onto GD_MenuPanel1; this must follow InitializeComponent so
            // that the named element exists.
            core.RegisteredContextMenu(GD_MenuPanel1);
        }
        //复制按钮
        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<PlanTestItem> items = new List<PlanTestItem>();
                for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++)
                {
                    // Entries whose Content is not a TestTemplate are skipped, so a list without
                    // templates yields an empty items list that is still formatted and copied.
                    if (App.PlanTestProject.AllPlanTestItems[i].Content is TestTemplate)
                    {
                        items.Add((PlanTestItem)((TestTemplate)App.PlanTestProject.AllPlanTestItems[i].Content).DataContext);
                    }
                }

                ICore core = new CoreMeth();
                string output = core.FormatPlanTestSendText(items);
                // Passing true asks the clipboard to keep the text after this application exits.
                Clipboard.SetDataObject(output, true);

                TipPopup.DisplayTip(Local.获取方案测试画面的信息复制成功, Application.Current.MainWindow);
            }
            catch (Exception)
            {
                TipPopup.DisplayTip(Local.获取方案测试画面的信息复制失败, Application.Current.MainWindow);
            }
        }
        //设置按钮
        private void SetUp_Click(object sender, RoutedEventArgs e)
        {
            // The Tag picks the dialog; any Tag other than the three checked strings does nothing.
            string tag = ((Button)sender).Tag.ToString();
            if (tag == "奖励设置")
            {
                BonusSetUp bonusSetUp = new BonusSetUp();
                bonusSetUp.Owner = Application.Current.MainWindow;
                bonusSetUp.ShowDialog();
                return;
            }
            if (tag == "内容发送内容设置")
            {
                QQSendList qQSendList = new QQSendList(1);
                qQSendList.Owner = Application.Current.MainWindow;
                qQSendList.ShowDialog();
                return;
            }
            if (tag != "发送设置")
                return;
            MenuWin.SendPlanTestSetUp setUp = new MenuWin.SendPlanTestSetUp();
            setUp.Owner = Application.Current.MainWindow;
            setUp.ShowDialog();
            // The project is flagged as changed only when the dialog reports allowClose; otherwise
            // the flag keeps its previous value.
            if (setUp.allowClose)
            {
                App.PlanTestProject.IsQQSendPlanTestSetUpChanged = true;
            }
        }
        //QQ发送
        private void QQSend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<CSendsList> qQSendsLists = App.PlanTestProject.PlanTestQQSendsList;
                // Counts the entries marked IsSend. For example, three entries with one marked
                // give 1 and sending proceeds, while none marked shows the no-settings tip.
                int sendCount = qQSendsLists.Where(IsSendItem).Count();
                if (sendCount >= 1)
                {
                    PlanTestSender planTestSender = new PlanTestSender();
                    // Subscribed before Send is called, so the handler is attached even if Send
                    // raises Completed before returning.
                    planTestSender.Completed += OnSendCompleted;
                    List<PlanTestItem> items = new List<PlanTestItem>();
                    for (int i = 0; i < App.PlanTestProject.AllPlanTestItems.Count; i++)
                    {
                        if (App.PlanTestProject.AllPlanTestItems[i].Content is TestTemplate)
                        {
                            items.Add((PlanTestItem)((TestTemplate)App.PlanTestProject.AllPlanTestItems[i].Content).DataContext);
                        }
                    }
                    ICore core = new CoreMeth();
                    string output = core.FormatPlanTestSendText(items);
                    planTestSender.Send(output, App.PlanTestProject.QQSendPlanTestSetUp.SendImg);
                }
                else
                {
                    TipPopup.DisplayTip(Local.没有QQ发送设置, Application.Current.MainWindow);
                }
            }
            catch (Exception)
            {
                TipPopup.DisplayTip(Local.获取方案测试画面的QQ设置发送窗口打开失败, Application.Current.MainWindow);
            }
        }
        private static bool IsSendItem(CSendsList item)
        {
            return item.IsSend;
        }
        private static void OnSendCompleted(object sender, EventArgs e)
        {
            // Completed carries its result in sender as a path string. A null or empty path shows
            // a short failure tip; any other path is formatted into a message together with a line
            // break and shown in an error window.
            string path = (string)sender;
            if (string.IsNullOrEmpty(path))
            {
                TipPopup.DisplayTip(Local.获取方案测试图片设置失败, Application.Current.MainWindow);
                return;
            }
            path = string.Format(Local.获取方案测试图片设置失败信息, Environment.NewLine, path);
            MessageShow.ShowSendErrorWin(null, path, Local.获取方案测试QQ设置失败, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
    }
}
