/*
 * Binds this view to the shared NarrowFiveProject and lets a button reset the controls inside
 * P_CustomCotrols.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Quavitor.Main.ViewNarrow.NarrowFive
{
    public partial class FiveBasics : UserControl
    {
        public FiveBasics()
        {
            InitializeComponent();

            this.DataContext = Safes.App.NarrowFiveProject;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            GC_Loaded();
            // Collecting right after the reset lets objects released by it be reclaimed at once.
            GC.Collect();
        }

        internal void GC_Loaded()
        {
            VisualTreeSupport.VisualTreeAccessor.ResetControls(P_CustomCotrols);
        }
    }
}
