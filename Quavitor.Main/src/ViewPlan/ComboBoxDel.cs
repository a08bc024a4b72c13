using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Quavitor.Main.ViewPlan
{
    /// <summary>
    /// A combo box whose items carry a delete button (like TabControlDel's tabs): a click on a
    /// button inside an item raises DeleteItem with that item's ComboBoxItem as the sender.
    /// </summary>
    public class ComboBoxDel : ComboBox
    {
        public event RoutedEventHandler DeleteItem;

        public ComboBoxDel()
        {
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ItemButton_Click));
        }

        private void ItemButton_Click(object sender, RoutedEventArgs e)
        {
            ComboBoxItem item = new Quavitor.CpApi.CpApi().FindVisualParent<ComboBoxItem>(e.OriginalSource as UIElement);
            if (item != null && DeleteItem != null)
            {
                DeleteItem(item, e);
            }
        }
    }
}
