namespace VisualTreeSupport
{
    internal partial class VisualTreeAccessor
    {
        /// <summary>
        /// Resets every narrow control below the element to its starting state; the walk stops at
        /// a narrow control, whose own parts it resets.
        /// </summary>
        internal static void ResetControls(object element)
        {
            for (int i = 0; i < GetVisualChildCount(element); i++)
            {
                object child = GetVisualChild(element, i);
                if (child is Quavitor.Control.NarrowControls.CompoundMatc)
                    ResetCompoundState(child);
                else if (child is Quavitor.Control.NarrowControls.ConnectMatc)
                    ResetConnectState(child);
                else if (child is Quavitor.Control.NarrowControls.ListBoxNarrow)
                    ResetListBoxState(child);
                else if (child is Quavitor.Control.NarrowControls.NmuberMatcs)
                    ResetNumberState(child);
                else if (child is Quavitor.Control.NarrowControls.PositionMatc)
                    ResetPositionState(child);
                else
                    ResetControls(child);
            }
        }
    }
}
