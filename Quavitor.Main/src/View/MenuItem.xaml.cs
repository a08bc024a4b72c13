/*
 * Code-behind for a user control that uses the shared application core project as its data context
 * and attaches an image to one of its buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Quavitor.Bases;
using Quavitor.Safes;

namespace Quavitor.Main.View
{
    /// <summary>
    /// MenuItem.xaml 的交互逻辑
    /// </summary>
    public partial class MenuItem : UserControl
    {
        public MenuItem()
        {
            InitializeComponent();
            DataContext = App.AppCoreProject;
            new Base();
            AppServices.ImageLinkHandler.AttachImage(this.BT_AdvImg, "9988");
        }
    }
}
