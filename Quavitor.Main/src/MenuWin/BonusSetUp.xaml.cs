/*
 * A dialog that edits the project's bonus setups in a grid bound straight to the live list. On
 * load it stores cloned copies of each item. Closing puts those copies back unless the save button
 * set isSaved before Close ran.
 */
using System.Windows;
using Quavitor.Control.QuaviTordow;
using Quavitor.Safes;
using System.ComponentModel;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
namespace Quavitor.Main.MenuWin
{
    public partial class BonusSetUp : QuaviTordow
    {
        bool isSaved =
 false;
        List<CBonusSetUp> originalBonusSetUps;
        public BonusSetUp() : base()
        {
            InitializeComponent
            ();
            // Button_Click later matches this tag to tell the save button apart.
            BT_Save.Tag = ResourceStrings.Strings.Get(350);
            Loaded += new RoutedEventHandler(BonusSetUp_Loaded) ;
            Closing += new CancelEventHandler(BonusSetUp_Closing)
            ;
        }

        void BonusSetUp_Closing(object sender, CancelEventArgs e)
        {
            if (!isSaved)
            {
                // The grid edited the live objects, so edits are dropped by swapping in the cloned
                // list.
                App.PlanTestProject.BonusSetUps
=originalBonusSetUps;
            }
        }

        void BonusSetUp_Loaded(object sender, RoutedEventArgs e)
        {
            DG_BonusSetList.ItemsSource =
                App.PlanTestProject.BonusSetUps
                    ;
            // Clones are needed because a plain list copy would share the objects the grid edits.
            originalBonusSetUps = App.PlanTestProject.BonusSetUps.Select
      (a => (CBonusSetUp)a.Clone()).ToList()
            ;
            DG_BonusSetList.LoadingRow +=
                  delegate (object rowSender, DataGridRowEventArgs args) {
                // GetIndex is zero-based, so the first row shows 1.
                args.Row.Header = args.Row.GetIndex() + 1
                ;
            }
            ;
        }

        void Button_Click(object sender, RoutedEventArgs e)
        {
            string tag = ((Button)sender).Tag.ToString();
            // Any other tag closes the dialog without saving.
            if (tag == ResourceStrings.Strings.Get
            (350))
            {
                isSaved = true;
            }
            Close();
        }
    }
}
