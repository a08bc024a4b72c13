/*
 * Handles the commands of the title-bar menu control: lazily opening a reusable assistant window,
 * showing the settings and about dialogs modally over the main window, opening links chosen by a
 * menu item's Tag, restarting after confirmation, and saving a screenshot of the main window. The
 * constructor registers a context menu on the menu panel once, when the control is created. The
 * assistant window is kept in one field and reused for the life of the control.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Diagnostics;
using Quavitor.Bases.AppUserService;
using Quavitor.Core;
using Quavitor.CpApi;
using Quavitor.Format;
using Quavitor.Safes;
using Quavitor.Control;
namespace Quavitor.Main.TitleControl
{
    /// <summary>
    /// TitleMemu.xaml 的交互逻辑
    /// </summary>
    public partial class TitleMemu : UserControl
    {
        /// <summary>
        /// Null until the assistant button is first clicked; after that it holds the one window
        /// instance that later clicks bring back.
        /// </summary>
        private LotteyData _lotteryData;

        public TitleMemu()
        {
            InitializeComponent();

            #region 卡片菜单
            ICore core = new CoreMeth();
            core.RegisteredContextMenu(GD_MenuPanel);
            #endregion
        }


        /// <summary>
        /// 显示三十功能框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LotteryAssist_Button_Click(object sender, RoutedEventArgs e)
        {
            if (_lotteryData == null)
            {
                _lotteryData = new LotteyData();
                // Closing is cancelled and the window hidden instead, because WPF cannot show a
                // closed window again; this keeps the cached instance usable for later clicks.
                _lotteryData.Closing += (s, s1) =>
                                        {
                                            ((Window) s).Hide();
                                            s1.Cancel = true;
                                        };
                _lotteryData.Show();
            }
            else
            {
                _lotteryData.ShowActivate();
            }
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemSet(object sender, RoutedEventArgs e)
        {
            var systemSet = new SystemSet();
            // Setting Owner keeps the modal dialog tied to the main window.
            systemSet.Owner = Application.Current.MainWindow;
            systemSet.ShowDialog();
        }


        private void Uri_Mennu(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tag is read as text and compared; a null Tag throws here and, like a failed
                // launch, is silently absorbed by the empty catch.
                var tag = (((MenuItem) sender).Tag).ToString();
                if (tag == "TaoBao")
                {
                    // UseShellExecute lets the system's default handler open the link.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://shop.example/index.htm") { UseShellExecute = true });
                    return;
                }
                if (tag == "Mail")
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mailto:support@shop.example") { UseShellExecute = true });
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 重新启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Restart(object sender, RoutedEventArgs e)
        {
            // Only an OK answer continues; Cancel or closing the box leaves the program untouched.
            if (MessageShow.Show(null, string.Format("您确定退行程序再重新启动？{0}这可能会丢失数据!", Environment.NewLine), "重新启动", MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK)
            {
                ISetingInfo setInfo = new SetingInfo();
                // Settings are emptied before the exception is thrown, so they are cleared before
                // control leaves this handler.
                setInfo.EmptySetting();
                throw new AgainStartUpApp();

            }
        }


        /// <summary>
        /// 打开网站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Http_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's Tag is matched against each entry's UriName; with no match, an empty
            // string is passed to OpenUri.
            var sAppUri = App.AppCoreProject.AppUris.FirstOrDefault(a => a.UriName == ((MenuItem) sender).Tag.ToString());
            string str = sAppUri != null ? sAppUri.Uri : "";
            ExtendedFun.OpenUri(str);
        }

        /// <summary>
        /// 软件说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void About_Click(object sender, RoutedEventArgs e)
        {
            var about = new About();
            about.Owner = Application.Current.MainWindow;
            about.ShowDialog();
        }


        /// <summary>
        /// 保存截图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveShowImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ICpApi api = new Quavitor.CpApi.CpApi();
                api.SaveFrameworkElementToImage(Application.Current.MainWindow);
            }
            catch (Exception)
            {
                // Any failure while saving the image shows this tip over the main window instead
                // of propagating.
                TipPopup.DisplayTip("此控件截图出错,原因未知或此控件在手机下无法截图.", Application.Current.MainWindow);
            }
        }





    }
}
