using System;
using System.Windows;
using System.Windows.Controls;
using VisualTreeSupport;

namespace Quavitor.Main.ViewNarrow.NarrowFive
{
    /// <summary>
    /// 五码范围的三连条件
    /// </summary>
    public partial class FiveConnectThree : UserControl
    {
        public FiveConnectThree()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Reset();
            GC.Collect();
        }

        /// <summary>
        /// This is internal so a containing view can clear these controls without the button and
        /// without the forced collection.
        /// </summary>
        internal void Reset()
        {
            VisualTreeAccessor.ResetControls(P_CustomCotrols);
        }
    }
}
