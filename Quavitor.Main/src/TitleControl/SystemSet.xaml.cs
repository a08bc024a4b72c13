/*
 * Creates a QuaviTordow window whose XAML bindings default to the shared App.AppCoreProject
 * object.
 */
using Quavitor.Control.QuaviTordow;
using Quavitor.Safes;
using System.Windows;
using System.Windows.Controls;
using Quavitor.CpApi;

namespace Quavitor.Main.TitleControl
{
    /// <summary>
    /// SystemSet.xaml 的交互逻辑
    /// </summary>
    public partial class SystemSet : QuaviTordow
    {
        public SystemSet()
        {
            InitializeComponent();
            // Child controls without their own DataContext inherit this, so their bindings read
            // and write App.AppCoreProject.
            this.DataContext = App.AppCoreProject;
        }
    }
}
