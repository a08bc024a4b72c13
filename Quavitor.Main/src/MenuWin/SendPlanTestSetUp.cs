/*
 * A WPF window for editing the project's shared send set-up, with a live preview of what will be
 * sent. The constructor binds the window to that shared object and keeps a clone of it as a
 * snapshot. When the window closes with allowClose still false, the project's set-up is replaced
 * by that snapshot. Once content is rendered, the window listens for DataChangle and rebuilds the
 * preview from the project's template items until it is unloaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Quavitor.Control.QuaviTordow;
using Quavitor.Safes;
using Quavitor.Main.ViewPlanTest;
namespace Quavitor.Main.MenuWin
{
    /// <summary>
    /// SendPlanTestSetUp.xaml 的交互逻辑
    /// </summary>
    public partial class SendPlanTestSetUp : QuaviTordow
    {
        /// <summary>
        /// Read in Closing: false means the project's set-up is replaced by the snapshot.
        /// </summary>
        internal bool allowClose = false;
        Safes.SendPlanTestSetUp PlanSetUp;
        public SendPlanTestSetUp()
        {
            InitializeComponent();

            this.DataContext = Safes.App.PlanTestProject.QQSendPlanTestSetUp;
            this.ContentRendered += new EventHandler(SendPlanTestSetUp_ContentRendered);
            this.Closing += new System.ComponentModel.CancelEventHandler(SendPlanTestSetUp_Closing);
            // The clone records the set-up as it was when the window opened, before the bound
            // controls can edit it.
            this.PlanSetUp = (Safes.SendPlanTestSetUp)Safes.App.PlanTestProject.QQSendPlanTestSetUp.Clone();
            this.Unloaded += new RoutedEventHandler(FrmSendPlanTestSetUp_Unloaded);
        }
        void SendPlanTestSetUp_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.allowClose == false)
            {
                // Swaps the clone back into the project. The window's DataContext still points at
                // the edited object, not at this snapshot.
                Safes.App.PlanTestProject.QQSendPlanTestSetUp = this.PlanSetUp;
            }
            GC.Collect();
        }
        void FrmSendPlanTestSetUp_Unloaded(object sender, RoutedEventArgs e)
        {
            Safes.App.PlanTestProject.QQSendPlanTestSetUp.DataChangle -= new EventHandler(SendPlanTestSetUp_DataChangle);
        }
        void SendPlanTestSetUp_ContentRendered(object sender, EventArgs e)
        {
            Safes.App.PlanTestProject.QQSendPlanTestSetUp.DataChangle += new EventHandler(SendPlanTestSetUp_DataChangle);
            // Builds the preview once right away, so it shows before the first change event fires.
            SendPlanTestSetUp_DataChangle(null, new EventArgs());
        }

        void SendPlanTestSetUp_DataChangle(object sender, EventArgs e)
        {
            var r = new List<PlanTestItem>();
            // Walks the items in list order and keeps only those whose content is a TestTemplate,
            // taking each one's PlanTestItem from its DataContext.
            for (int i = 0; i < Safes.App.PlanTestProject.AllPlanTestItems.Count; i++)
            {
                if (Safes.App.PlanTestProject.AllPlanTestItems[i].Content is TestTemplate)
                {
                    r.Add((PlanTestItem)(Safes.App.PlanTestProject.AllPlanTestItems[i].Content as TestTemplate).DataContext);
                }

            }

            var my = new Core.CoreMeth();
            // Only one preview is refreshed per call. The control for the other mode keeps
            // whatever it last showed.
            if (Safes.App.PlanTestProject.QQSendPlanTestSetUp.SendText)
            {
                this.TB_DispalyText.Text = my.FormatPlanTestSendText(r);
            }
            else
                this.IMG_Content.Source = my.FormatPlanTestSendImg(r);
        }
        private void btReset_Click(object sender, RoutedEventArgs e)
        {
            // Setting the flag before Close makes Closing leave the edited set-up in the project.
            this.allowClose = true;
            this.Close();
        }
        private void btConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Closes with allowClose false, so Closing puts the snapshot back.
            this.Close();
        }
        private void btBackGround_Click(object sender, RoutedEventArgs e)
        {
            var c = new Control.ControlsMeth();
            // The cast needs the button's Background to be a SolidColorBrush. A null result leaves
            // the colour unchanged.
            var r = c.BackColorDialog((System.Windows.Media.SolidColorBrush)(sender as System.Windows.Controls.Button).Background);
            if (r == null)
                return;
            (sender as System.Windows.Controls.Button).Background = r;
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var c = new Control.ControlsMeth();
            // The TextBlock's Background must be a SolidColorBrush, which its binding to the
            // set-up's brush gives.
            var r = c.BackColorDialog((System.Windows.Media.SolidColorBrush)(((System.Windows.Controls.TextBlock)sender).Background));
            // A null result from the dialog leaves the current background as it is.
            if (r == null)
                return;
            (sender as System.Windows.Controls.TextBlock).Background = r;
        }
    }
}
