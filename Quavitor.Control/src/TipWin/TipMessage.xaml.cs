using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace Quavitor.Control.TipWin
{
    /// <summary>
    /// The tip shown in a popup; it closes its popup a few seconds after the last text was shown.
    /// </summary>
    public partial class TipMessage : UserControl
    {
        private DispatcherTimer closeTimer;

        public TipMessage()
        {
            InitializeComponent();
            closeTimer = new DispatcherTimer();
            closeTimer.Interval = TimeSpan.FromSeconds(3);
            closeTimer.Tick += CloseTimer_Tick;
        }

        public void ShowToolTip(string text)
        {
            TB_Tip.Text = text;
            // A new text restarts the time the tip stays open.
            closeTimer.Stop();
            closeTimer.Start();
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            Popup popup = Parent as Popup;
            if (popup != null)
            {
                popup.IsOpen = false;
            }
        }
    }
}
