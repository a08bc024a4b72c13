using System.Windows.Controls;

namespace Quavitor.Control.NarrowControls
{
    /// <summary>
    /// The plain list box of the narrow tools; ResetState clears its choice like the other narrow
    /// pickers.
    /// </summary>
    public class ListBoxNarrow : ListBox
    {
        public void ResetState()
        {
            this.SelectedIndex = -1;
        }
    }
}
