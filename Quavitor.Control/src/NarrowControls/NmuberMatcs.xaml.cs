/*
 * A titled WPF control with a number list and a value list. Buttons whose Tag names an action
 * select all numbers, clear them, or call ResetState, which can also be called from outside.
 */
namespace Quavitor.Control.NarrowControls
{
    public partial class NmuberMatcs : System.Windows.Controls.UserControl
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
                // Keeps the stored field and the shown title in step; it relies on
                // InitializeComponent having created TB_Title.
                TB_Title.Text = value;
            }
        }

        public NmuberMatcs()
        {
            this.titl = System.String.Empty;
            this.InitializeComponent();
        }

        private void Num_Clicked(object objs, System.Windows.RoutedEventArgs es)
        {
            System.String str = ((System.Windows.Controls.Button)objs).Tag.ToString();
            // Tags other than these three fall through and do nothing.
            switch (str)
            {
                case "SelectAll":
                    {
                        this.LB_NumberList.SelectAll();
                        break;
                    }

                case "SelectNone":
                    {
                        this.LB_NumberList.SelectedIndex = -1;
                        break;
                    }

                case "Reset":
                    {
                        this.ResetState();
                        break;
                    }
            }
        }

        public void ResetState()
        {
            this.LB_NumberList.SelectedIndex = -1;
            // Items with no generated container give null from ContainerFromItem and are skipped,
            // keeping their state.
            for (System.Int32 item = 0; item < this.LB_ValueList.Items.Count; item++)
            {
                System.Windows.Controls.ListBoxItem listItem = this.LB_ValueList.ItemContainerGenerator.ContainerFromItem(this.LB_ValueList.Items[
                            item]) as System.Windows.Controls.ListBoxItem;
                if (listItem != null)
                {
                    // Deselects the first value and selects every other one; for example, with
                    // four values, items 1 to 3 end up selected.
                    listItem.IsSelected = item == 0 ? false : true;
                }
            }
        }
    }
}
