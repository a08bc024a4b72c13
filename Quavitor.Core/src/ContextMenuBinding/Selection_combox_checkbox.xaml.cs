/*
 * Walks a WPF visual tree and turns toggle buttons into either drop-down menu buttons or momentary
 * buttons. AttachMenuWiring starts a recursive walk through WireVisualTree and WireChildren, which
 * attach the event handlers defined here. The small static helpers only cast their object
 * arguments to WPF types and get or set one property or event. Each ContextMenu's PlacementTarget
 * links the menu back to its toggle, so the Click and Closed handlers can keep IsChecked and
 * IsOpen in step.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ContextMenuBinding
{
    internal class ToggleMenuBinder
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachMenuWiring(object root) {
            // Handlers are added with += on every call, so wiring the same tree twice makes each
            // handler run twice. Only elements that are in the visual tree at call time are
            // reached.
            WireVisualTree(root);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void WireChildren(object parent)
        {
            // The child count is read again on each pass through the loop condition.
            for (int i = 0; i < GetVisualChildCount(parent); i++)
            {
                Visual child = (Visual)GetVisualChild(parent, i);
                if (child == null)
                {
                    continue;
                }
                // CheckBox derives from ToggleButton, so it must be tested first. Checkboxes and
                // anything inside them are left untouched.
                if (child is CheckBox)
                {
                    continue;
                }
                // Non-toggle elements are searched recursively, but a toggle button's own
                // descendants are never visited.
                if (!(child is ToggleButton))
                {
                    WireVisualTree(child);
                    continue;
                }
                ToggleButton toggle = child as ToggleButton;
                // Every wired toggle gets this handler, with or without a menu, and it stops the
                // right-click context menu from opening.
                AddContextMenuOpening(toggle, new ContextMenuEventHandler(OnContextMenuOpening));
                // A toggle without a menu becomes momentary: it unchecks itself as soon as it is
                // checked. ClickMode.Release makes it act on mouse-up, like a normal button.
                if (GetContextMenu(toggle) == null)
                {
                    SetClickMode(toggle, ClickMode.Release);
                    AddChecked(toggle, new RoutedEventHandler(OnPlainToggleChecked));
                }
                else
                {
                    // With a menu, a left click drives the menu instead. Setting PlacementTarget
                    // positions the menu at the toggle and also lets OnContextMenuClosed find the
                    // toggle again.
                    SetPlacementTarget(GetContextMenu(toggle), toggle);
                    AddClick(toggle, new RoutedEventHandler(OnToggleClick));
                    AddContextMenuClosed(GetContextMenu(toggle), new RoutedEventHandler(OnContextMenuClosed));
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnContextMenuOpening(object sender, object e) {
            // Marking ContextMenuOpening as handled cancels the default opening of the context
            // menu.
            SetHandled(e, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnPlainToggleChecked(object sender, object e) {
            if (sender is ToggleButton)
            {
                var toggle = (ToggleButton)sender;
                toggle.IsChecked = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnToggleClick(object sender, object e) {
            var toggle = (ToggleButton)sender;
            // By the time Click is raised the toggle has already flipped its state, so checked
            // opens the menu and unchecked closes it. IsChecked is read with .Value, so it must
            // not be null here.
            SetMenuOpen(GetContextMenu(toggle), toggle.IsChecked.Value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnContextMenuClosed(object sender, object e) {
            var menu = (ContextMenu)sender;
            // However the menu closes, for example through a click outside it, the toggle is
            // unchecked so the next click opens the menu again. A placement target that is not a
            // ToggleButton is ignored.
            if (GetPlacementTarget(menu) is ToggleButton)
            {
                var toggle = (ToggleButton)GetPlacementTarget(menu);
                toggle.IsChecked = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WireVisualTree(object parent)
        {
            WireChildren(parent);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVisualChild(object parent, int index)
        {
            return VisualTreeHelper.GetChild((DependencyObject)parent, index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddContextMenuOpening(object element, object handler)
        {
            ((FrameworkElement)element).ContextMenuOpening += (ContextMenuEventHandler)handler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetContextMenu(object element)
        {
            // Returns null when the element has no context menu, which is how WireChildren chooses
            // the momentary branch.
            return ((FrameworkElement)element).ContextMenu;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlacementTarget(object menu, object target)
        {
            ((ContextMenu)menu).PlacementTarget = (UIElement)target;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClick(object button, object handler)
        {
            ((ButtonBase)button).Click += (RoutedEventHandler)handler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddContextMenuClosed(object menu, object handler)
        {
            ((ContextMenu)menu).Closed += (RoutedEventHandler)handler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClickMode(object button, System.Windows.Controls.ClickMode mode)
        {
            ((ButtonBase)button).ClickMode = mode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChecked(object toggle, object handler)
        {
            ((ToggleButton)toggle).Checked += (RoutedEventHandler)handler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetVisualChildCount(object parent)
        {
            return VisualTreeHelper.GetChildrenCount((DependencyObject)parent);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHandled(object args, bool handled)
        {
            ((System.Windows.RoutedEventArgs)args).Handled = handled;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMenuOpen(object menu, bool isOpen)
        {
            ((ContextMenu)menu).IsOpen = isOpen;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlacementTarget(object menu)
        {
            return ((ContextMenu)menu).PlacementTarget;
        }
    }
}
