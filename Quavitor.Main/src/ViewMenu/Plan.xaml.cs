/*
 * Code-behind for a WPF user control whose buttons act on the shared App.PlanProject. The handlers
 * open modal dialogs, write each plan tab's grouped results out through CpApi, start a
 * PlanBetSender run over the QQ send entries, or copy CoreMeth's formatted send text to the
 * clipboard. Every handler that does work catches all exceptions and shows a TipPopup on the main
 * window instead of letting them propagate.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Diagnostics;
using PlanBetSending;
using Quavitor.Core;
using Quavitor.Main.MenuWin;
using Quavitor.Main.ViewPlan;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using Quavitor.CpApi;
#endregion

namespace Quavitor.Main.ViewMenu {
    /// <summary>
    ///     Interaction logic for Plan.xaml
    /// </summary>
    public partial class Plan : UserControl {
        public Plan() {
            InitializeComponent();
            // Binding to the same App.PlanProject instance that the handlers read keeps the XAML
            // bindings and the button logic on one shared state.
            DataContext = App.PlanProject;
            ICore core = new CoreMeth();
            // CoreMeth attaches its context menu to GD_MenuPanel2 once, when the control is built.
            core.RegisteredContextMenu(GD_MenuPanel2);
        }

        #region 自动录入操作
        private void Button_DisAllPlan(object sender, RoutedEventArgs e) {
            // Owning the dialog by the main window keeps it in front of that window, and
            // ShowDialog blocks until it closes.
            DisAllPlan frm = new DisAllPlan { Owner = Application.Current.MainWindow };
            frm.ShowDialog();
        }

        ///<summary>号码录单至excel文件</summary>
        private void Button_PlanDef(object sender, RoutedEventArgs e) {
            string defaultFileName = "";
            try {
                var filenamelst = new List<KeyValuePair<string, string>>();
                var filename = string.Empty;
                ICpApi cpapiTest = new CpApi.CpApi();
                var allresults = new List<string>();
                var saveTxt = string.Empty;
                // 取得默认文件名。
                foreach (TabItem tabItem in App.PlanProject.AllPlanItems) {
                    // Each tab's Content must be an ItemTemplate whose DataContext is a PlanItem;
                    // any other shape makes the cast throw, and the outer catch shows the failure
                    // tip.
                    var u = (PlanItem)((ItemTemplate)tabItem.Content).DataContext;
                    PublicExtendedFun.ToAnalyPosition(u.ChoiceItemName);
                    filename = u.TitleName;

                    var allreslist = u.AutoGroupResultList;
                    // Each entry's parts are joined with no separator, so the parts "1", "2", "3"
                    // become the line "123".
                    allresults = allreslist.Select(t => String.Concat(t)).ToList();
                    //主要是这段，把里面的string[]转换成需要的字符串
                    saveTxt = filename;

                    // The plan's TitleName is the key and its lines are joined by newlines; two
                    // tabs with the same title add two pairs with the same key.
                    filenamelst.Add(new KeyValuePair<String, string>(saveTxt,
                                                                     String.Join(
                                                                         Environment.NewLine, allresults)));
                }

                // With no plan tabs nothing is saved, and an error tip is shown instead.
                if (filenamelst.Count >= 1) {
                    cpapiTest.SaveFileToFolder(filenamelst, defaultFileName);
                } else {
                    TipPopup.DisplayTip("错误提示", Application.Current.MainWindow);
                }
            } catch (Exception) {
                TipPopup.DisplayTip("失败提示", Application.Current.MainWindow);
            }
        }

        ///<summary>号码录单至qq号码列表中</summary>
        private void Button_PlanAllQqsend(object sender, RoutedEventArgs e) {
            QQSendList frm = new QQSendList(0) { Owner = Application.Current.MainWindow };
            frm.ShowDialog();
        }

        private void Button_PlanQqSendToPlanSend(object sender, RoutedEventArgs e) {
            SendPlanSetUp frm = new SendPlanSetUp { Owner = Application.Current.MainWindow };
            frm.ShowDialog();
        }

        ///<summary>发排至QQ</summary>
        private void Button_PlanSendToQq(object sender, RoutedEventArgs e) {
            try {
                var qqsendlist = App.PlanProject.PlanBetQQSendsList;
                // Only entries flagged IsSend count, and at least one is needed before a send is
                // started.
                var flagPlanSendQQ = qqsendlist.Where(p => p.IsSend).Count();
                if (flagPlanSendQQ >= 1) {
                    var pp = new PlanBetSender();
                    // The completion handler is attached before ScheduleStart is called, and it
                    // reads the sender as an error string.
                    pp.AddPlanFinished(delegate(object s, EventArgs args) {
                                           string errMsg = (string)s;
                                           if (!String.IsNullOrEmpty(errMsg)) {
                                               errMsg = String.Format("{0}{1}", Environment.NewLine, errMsg);
                                               // When the error text is not empty it is shown on a
                                               // new line in an error window, and the return skips
                                               // the "finished" tip.
                                               MessageShow.ShowSendErrorWin(null, errMsg, "发送失败提示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                               return;
                                           }

                                           TipPopup.DisplayTip("投注已结束", Application.Current.MainWindow);
                                       });
                    pp.ScheduleStart(100);
                } else {
                    TipPopup.DisplayTip("投注至少有1条订号，才能开始投注!", Application.Current.MainWindow);
                }
            } catch (Exception) {
                TipPopup.DisplayTip("投注出现未知的错误!", Application.Current.MainWindow);
            }
        }

        ///<summary>号码录单至粘贴板</summary>
        private void Button_ClipBoard(object sender, RoutedEventArgs e) {
            try {
                ICore core = new CoreMeth();
                string outputbox = core.FormatAllPlanBetSendText();
                // Passing true asks the clipboard to keep the text after the application exits; a
                // failure, such as the clipboard being busy, is caught and shows the failure tip.
                Clipboard.SetDataObject(outputbox, true);
                TipPopup.DisplayTip("订号已复制依剪贴板", Application.Current.MainWindow);
            } catch (Exception) {
                TipPopup.DisplayTip("失败提示", Application.Current.MainWindow);
            }
        }

        #endregion
    }
}
