/*
 * Shows a modal-style prompt with a caption, message text, up to two buttons and an optional
 * system icon, and reports which button was pressed. A caller sets the window up through one of
 * the ShowTip overloads before showing it. Each overload writes a MessageBoxResult name into the
 * Tag of each visible button. Button_Click parses the clicked button's Tag back into backResult
 * and closes the window, so the caller reads backResult after the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Quavitor.Control.TipWin
{
    /// <summary>
    /// MessageWin.xaml 的交互逻辑
    /// </summary>
    public partial class MessageWin : QuaviTordow.QuaviTordow
    {
        #region 属性定义
        /// <summary>
        /// Holds the outcome for the caller; it starts as None (the enum's zero value) and stays
        /// None if the window closes without a button click.
        /// </summary>
        public MessageBoxResult backResult = new MessageBoxResult();
        #endregion
        #region 构造函数
        /// <summary>
        /// MessageWin构造函数
        /// </summary>
        public MessageWin()
        {
            InitializeComponent();
        }
        #endregion
        #region 显示提示

        #region button点击
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string key = ((Button)sender).Tag.ToString();
            backResult = MessageBoxResult.None;
            // When the Tag text is not a MessageBoxResult name, TryParse sets backResult to the
            // enum's default, None.
            Enum.TryParse<MessageBoxResult>(key, out backResult);
            this.Close();
        }
        #endregion

        #region 只显示Tip
        /// <summary>
        /// Sets up the simplest form: one OK button and the default caption, with the second button
        /// hidden.
        /// </summary>
        public void ShowTip(string tip)
        {
            this.Title = "提示";
            Text_Tip.Text = tip;
            BT_OK.Content = "确定";
            BT_OK.Tag = MessageBoxResult.OK.ToString();
            BT_Close.Visibility = System.Windows.Visibility.Collapsed;
        }
        #endregion
        #region 显示提示
        public void ShowTip(string tip, string title, MessageBoxButton button, MessageBoxImage image)
        {
            this.Title = title;
            Text_Tip.Text = tip;
            MessageBoxButton BUTTON = button;

            // For YesNoCancel, neither button's Content, Tag nor Visibility is changed here.
            switch (BUTTON)
            {
                case MessageBoxButton.OK:
                    BT_Close.Visibility = System.Windows.Visibility.Collapsed;
                    BT_OK.Content = "确定";
                    BT_OK.Tag = MessageBoxResult.OK.ToString();
                    break;
                case MessageBoxButton.OKCancel:
                    BT_OK.Content = "确定";
                    BT_OK.Tag = MessageBoxResult.OK.ToString();
                    BT_Close.Content = "取消";
                    BT_Close.Tag = MessageBoxResult.Cancel.ToString();
                    break;
                case MessageBoxButton.YesNo:
                    BT_OK.Content = "是";
                    BT_OK.Tag = MessageBoxResult.Yes.ToString();
                    BT_Close.Content = "否";
                    BT_Close.Tag = MessageBoxResult.No.ToString();
                    break;
                case MessageBoxButton.YesNoCancel:
                    break;
            }

            // MessageBoxImage shares values across names (Warning equals Exclamation, Error and
            // Stop equal Hand, Information equals Asterisk), so these checks also cover those
            // aliases. None falls through to the Information icon.
            if (image == MessageBoxImage.Exclamation)
            {
                IMG_ico.Source = IconToSourceHandle(SystemIcons.Exclamation);
            }
            else if (image == MessageBoxImage.Question)
            {
                IMG_ico.Source = IconToSourceHandle(SystemIcons.Question);
            }
            else if (image == MessageBoxImage.Hand)
            {
                IMG_ico.Source = IconToSourceHandle(SystemIcons.Error);
            }
            else if (image == MessageBoxImage.Asterisk)
            {
                IMG_ico.Source = IconToSourceHandle(SystemIcons.Asterisk);
            }
            else
            {
                IMG_ico.Source = IconToSourceHandle(SystemIcons.Information);
            }
        }
        #region
        /// <summary>
        /// Icon to ImageSource
        /// </summary>
        private ImageSource IconToSourceHandle(System.Drawing.Icon icon)
        {
            System.Drawing.Bitmap bitmap = icon.ToBitmap();
            // Converts the GDI+ bitmap to a native bitmap handle so the WPF interop call can read
            // its pixels.
            IntPtr hBitmap = bitmap.GetHbitmap();
            ImageSource imageSource;
            // Int32Rect.Empty copies the whole bitmap, and IntPtr.Zero passes no palette.
            imageSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            return imageSource;
        }
        #endregion
        #endregion
        #endregion
    }
}
