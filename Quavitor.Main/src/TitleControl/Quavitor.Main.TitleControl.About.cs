using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Quavitor.Control;
using Quavitor.Bases.AppUserService;
using Quavitor.Safes.Quavitors;
using Quavitor.Format;

namespace Quavitor.Main.TitleControl
{
    /// <summary>
    /// 关于
    /// </summary>
    public partial class About : Quavitor.Control.QuaviTordow.QuaviTordow
    {
        public About()
        {
            this.InitializeComponent();
            // The named text blocks are filled when the window loads, and each property getter
            // below runs again on every load.
            this.Loaded += (a_, e_) =>
            {
                Title = string.Format(ResourceStrings.Strings.Get(1046), ProductTitle);
                TB_ProductName.Text = ProductTitle;
                TB_ProductVersion.Text = ProductVersion;
                TB_CompanyName.Text = ResourceStrings.Strings.Get(1062);
                // Takes the first app URI whose name equals resource string 1176, and if there is
                // none, the site text falls back to resource string 204.
                Quavitor.Bases.AppUserService.SAppUri site = Safes.App.AppCoreProject.AppUris.FirstOrDefault(a => a.UriName == ResourceStrings.Strings.Get(1176));
                TB_CompanySite.Text = site != null ? site.Uri : ResourceStrings.Strings.Get(204);
                TB_CompanyAttribute.Text = CompanyAttribute;
            };
        }

        private void OnLinkMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes the clicked TextBlock's own displayed text as the URI to open.
            ExtendedFun.OpenUri(((TextBlock)sender).Text);
        }

        private string ProductTitle
        {
            get
            {
                object[] pp = Application.ResourceAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // Uses resource string 1443 when the resource assembly has no
                // AssemblyTitleAttribute, and otherwise the first attribute's title.
                if (pp.Length == 0) return ResourceStrings.Strings.Get(1443);
                return (pp[0] as AssemblyTitleAttribute).Title;
            }
        }


        private string CompanyAttribute
        {
            get
            {
                object[] pp = Application.ResourceAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (pp.Length == 0) return ResourceStrings.Strings.Get(1455);
                return (pp[0] as AssemblyCopyrightAttribute).Copyright;
            }
        }

        private string ProductVersion
        {
            get
            {
                // Creates a new core object on every read and looks up the version for the app's
                // current LotteryType.
                Quavitor.Core.ICore c = new Quavitor.Core.CoreMeth();
                return c.GetLotteryVersion(Safes.App.AppCoreProject.LotteryType);

            }
        }
    }
}
