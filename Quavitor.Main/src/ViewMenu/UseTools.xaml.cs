/*
 * A WPF user control whose radio buttons choose the app's current tool by parsing the clicked
 * button's Tag into an EToolType and storing it on the shared App.AppCoreProject.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Main.ViewMenu
{
    /// <summary>
    /// UseTools.xaml 的交互逻辑
    /// </summary>
    public partial class UseTools : System.Windows.Controls.UserControl
    {
        public UseTools()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each button's Tag must hold an EToolType member name, matched case-sensitively, or an
        /// integer string; any other text makes Enum.Parse throw.
        /// </summary>
        private void RadiaBut_Click(object sender, RoutedEventArgs e)
        {

            //枚举类型 EToolType 设置应用当前工具使用的类型  
            App.AppCoreProject.UseToolChoiceItem = (EToolType)Enum.Parse(typeof(EToolType), (sender as RadioButton).Tag.ToString());

        }


    }
}
