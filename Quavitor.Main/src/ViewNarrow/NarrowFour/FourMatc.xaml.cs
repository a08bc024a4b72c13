/*
 * Handles a switcher item click on this user control in two steps, in order: it passes the
 * P_CustomCotrols element to VisualTreeAccessor.ResetControls, then forces a garbage collection.
 * Because of this order, the collection runs after the reset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Quavitor.Control.NarrowControls;
using Quavitor.Control;
using Quavitor.CpApi;
using Quavitor.Core;
using VisualTreeSupport;

namespace Quavitor.Main.ViewNarrow.NarrowFour
{
    public partial class FourMatc : UserControl
    {
        public FourMatc()
        {
            InitializeComponent();
        }
        void SwitcherAct_ItemClick(object sender, RoutedEventArgs e)
        {
            ResetCustomControls();
            // GC.Collect with no arguments forces an immediate, blocking collection of all
            // generations.
            CollectGarbage();
        }

        internal void ResetCustomControls()
        {
            ClearVisualTree(P_CustomCotrols);
        }

        internal static void CollectGarbage()
        {
            System.GC.Collect();
        }

        internal static void ClearVisualTree(object element)
        {
            VisualTreeAccessor.ResetControls(element);
        }
    }
}
