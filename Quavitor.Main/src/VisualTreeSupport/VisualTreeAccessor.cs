/*
 * Static helpers that take untyped object arguments and cast them to the type they act on. Two
 * read a visual's children through VisualTreeHelper, five call ResetState on one control type
 * each, and one forwards to ResetControls.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Quavitor.Control.NarrowControls;
using Quavitor.Control;

namespace VisualTreeSupport
{
    internal partial class VisualTreeAccessor      //visiu路径工具
    {
        /// <summary>
        /// The index must lie from 0 to GetVisualChildCount(element) minus 1. For example, with 3
        /// children the valid indexes are 0, 1 and 2.
        /// </summary>
        internal static object GetVisualChild(object element, int index)
        {
            return System.Windows.Media.VisualTreeHelper.GetChild((System.Windows.DependencyObject)element, index);
        }

        internal static void ResetCompoundState(object element)
        {
            ((Quavitor.Control.NarrowControls.CompoundMatc)element).ResetState();
        }

        internal static void ResetConnectState(object element)
        {
            ((Quavitor.Control.NarrowControls.ConnectMatc)element).ResetState();
        }

        internal static void ResetListBoxState(object element)
        {
            ((Quavitor.Control.NarrowControls.ListBoxNarrow)element).ResetState();
        }

        internal static void ResetNumberState(object element)
        {
            ((Quavitor.Control.NarrowControls.NmuberMatcs)element).ResetState();
        }

        internal static void ResetPositionState(object element)
        {
            ((Quavitor.Control.NarrowControls.PositionMatc)element).ResetState();
        }

        /// <summary>
        /// Only forwards to ResetControls, so it behaves exactly as that method does.
        /// </summary>
        internal static void ResetVisualTree(object element)
        {
            ResetControls(element);
        }

        /// <summary>
        /// Casts the argument to DependencyObject before counting its children.
        /// </summary>
        internal static int GetVisualChildCount(object element)
        {
            return System.Windows.Media.VisualTreeHelper.GetChildrenCount((System.Windows.DependencyObject)element);
        }
    }
}
