/*
 * Keeps one tab per narrow tool type in TB_Tools, building a tool's view on first request and
 * reselecting its existing tab on later ones. The constructor subscribes to the shared project's
 * choice-changed event, whose handler finds a tab by its Tag string or creates one through
 * AddToolTab. The first time any tab exists, P_AvdPanel is removed from GD_ChartRoot.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Quavitor.Core;
using Quavitor.Safes; using Quavitor.Safes.EnumTypes;

namespace Quavitor.Main.ViewNarrow
{
    public partial class MainPanel : UserControl
    {
		public MainPanel()
		{
			InitializeComponent();

            this.Loaded += new RoutedEventHandler(MainPanel_Loaded);
            Safes.App.NarrowToolProject.NarrowToolChoiceItemChanged += new EventHandler(App_NarrowToolProject_NarrowToolChoiceItemChanged);
		}

		void MainPanel_Loaded(object sender, RoutedEventArgs e)
		{
			// Unhooking here means the image is attached only on the first Loaded, although WPF
			// can raise Loaded again when the control re-enters the tree.
			this.Loaded -= new RoutedEventHandler(MainPanel_Loaded);
			AppServices.ImageLinkHandler.AttachImage(BT_AdvImg, ResourceDictionaryUris.Big_AdvImg);
		}

        private void App_NarrowToolProject_NarrowToolChoiceItemChanged(object sender, EventArgs e)
        {
            // The event passes the chosen tool type as sender, so any other sender type makes this
            // cast throw.
            ENarrowToolType ntc=(ENarrowToolType)sender;
            TabItem found = null;
            foreach (TabItem item in TB_Tools.Items)
            {
                // Tags hold the enum name set in AddToolTab, so a Narrow3D choice matches the tab
                // tagged "Narrow3D".
                if( item.Tag.ToString()==ntc.ToString())
                {
                    found = item;
                }
            }

            if (found != null)
            {
                TB_Tools.SelectedItem = found;
                return;
            }
            
            // Binding formatting runs only when a tool's tab does not exist yet, before its view
            // is built.
            ICore _icore = new CoreMeth();
            _icore.FormatNarrowBinding(ntc);

            // Values not listed here add no tab.
            switch (ntc)
            {
                case ENarrowToolType.Narrow2D:
                    AddToolTab(ntc, new NarrowTwo.TwoMain());
                    break;
                case ENarrowToolType.Narrow3D:
                    AddToolTab(ntc, new NarrowThree.ThreeMain());
                    break;
                case ENarrowToolType.Narrow4D:
                    AddToolTab(ntc, new NarrowFour.FourMain());
                    break;
                case ENarrowToolType.Narrow5D:
                    AddToolTab(ntc, new NarrowFive.FiveMain());
                    break;
            }

            if (TB_Tools.Items.Count < 1)
            {
                return;
            }
            GD_ChartRoot.Children.Remove(P_AvdPanel);
        }

        private void AddToolTab(ENarrowToolType ntc, object content)
        {
            TabItem tab = new TabItem();
            tab.Content = content;
            tab.Tag = ntc.ToString();
            // Selecting before adding makes the new tab the current one.
            tab.IsSelected = true;
            TB_Tools.Items.Add(tab);
        }
    }
}
