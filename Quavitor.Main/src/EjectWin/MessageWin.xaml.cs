using Quavitor.Control.QuaviTordow;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Quavitor.Main.EjectWin
{
    /// <summary>
    /// MessageWin.xaml 的交互逻辑
    /// </summary>
    public partial class MessageWin : QuaviTordow
    {
        /// <summary>
        /// An empty or null contentUri falls back to Message.CompanySite, so the link text is never
        /// left blank by this constructor.
        /// </summary>
        public MessageWin(string contentTxt, string contentUri)
        {
            InitializeComponent();

            //加载内容文本
            TB_DispalyNotice.Text = contentTxt;

            //判断是否有Uri
            if (!string.IsNullOrEmpty(contentUri)) TB_CompanySite.Text = contentUri;
            else TB_CompanySite.Text = Main.Child.Other.Message.CompanySite;
        }

        //启动浏览器打开公司网站
        private void TB_CompanySite_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Opens whatever text the link block currently shows, so changing that text changes
            // the target.
            ExtendedFun.OpenUri(TB_CompanySite.Text);
        }
    }
}
