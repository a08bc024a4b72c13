/*
 * A titled WPF control for matching positions to values. It dims the value list and shows a
 * tooltip until at least two positions are selected. It can clear both lists, or do a full reset
 * that also checks BT_IsSure.
 */
namespace Quavitor.Control.NarrowControls
{
    public partial class PositionMatc : System.Windows.Controls.UserControl
    {
        private string titl;
        public string Title
        {
            get
            {
                return this.titl;
            }
            set
            {
                this.titl = value;
                this.TB_Title.Text = value;
            }
        }

        public PositionMatc()
        {
            this.titl = System.String.Empty;
            this.InitializeComponent();
        }

        private void ResetMatching(System.Object objs, System.Windows.RoutedEventArgs es)
        {
            this.LB_PositionList.SelectedIndex = -1;
            this.LB_ValueList.SelectedIndex = -1;
        }

        private void SelectionChangedMatnt(System.Object objs, System.Windows.Controls.SelectionChangedEventArgs es)
        {
            // With zero or one selected position, the value list is half transparent; only its
            // look and tooltip change here.
            if (this.LB_PositionList.SelectedItems.Count < 2)
            {
                this.LB_ValueList.ToolTip = "请至少选择两个位置";
                this.LB_ValueList.Opacity = 0.5;
                return;
            }
            this.LB_ValueList.ToolTip = null;
            this.LB_ValueList.Opacity = 1;
        }

        public void ResetState()
        {
            this.LB_PositionList.SelectedIndex = -1;
            this.LB_ValueList.SelectedIndex = -1;
            // Beyond clearing both lists as ResetMatching does, a reset sets BT_IsSure back to
            // checked.
            this.BT_IsSure.IsChecked = true;
        }
    }
}
