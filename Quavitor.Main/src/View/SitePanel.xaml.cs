/*
 * Shows a web page only while the control is visible: each time it becomes visible it builds a new
 * frame from the configured site address, and it drops that frame when hidden.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Control.WebPanel;
using Quavitor.Bases.AppUserService;
using Quavitor.Bases;
using Quavitor.Safes;

namespace Quavitor.Main.View
{
    /// <summary>
    /// SitePanel.xaml 的交互逻辑
    /// </summary>
    public partial class SitePanel : UserControl
    {
        public SitePanel()
        {
            InitializeComponent();
            DataContext = App.AppCoreProject;
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(SitePanel_IsVisibleChanged);
        }

        void SitePanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                SAppUri site = App.AppCoreProject.AppUris.FirstOrDefault(a => a.UriName == "SiteUrl");
                // A missing entry and an empty address both fall through to the built-in fallback
                // below.
                string uri = site != null ? site.Uri : "";
                if (String.IsNullOrEmpty(uri))
                {
                    uri = "http://www.quavitor.cn/help/main?l=99&tt=";
                }

                this.Content =new FrameSite( uri);
            }
            else
            {
                // Clearing the content lets go of the frame, so the next show creates a fresh one.
                this.Content= null;
            }
        }
    }
}
