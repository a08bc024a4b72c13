using System;
using System.Windows;
using System.Windows.Controls;
using VisualTreeSupport;

namespace Quavitor.Main.ViewNarrow.NarrowFour
{
    /// <summary>
    /// 四码范围的三连条件
    /// </summary>
    public partial class FourConnectThree : UserControl
    {
        public FourConnectThree()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ResetCustomControls();
            GC.Collect();
        }

        /// <summary>
        /// This is internal so a containing view can clear these controls without the button and
        /// without the forced collection.
        /// </summary>
        internal void ResetCustomControls()
        {
            VisualTreeAccessor.ResetControls(P_CustomCotrols);
        }
    }
}
