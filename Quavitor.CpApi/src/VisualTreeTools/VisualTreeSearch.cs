namespace VisualTreeTools
{
    class VisualTreeSearch
    {
        /// <summary>
        /// Walks up through parents, starting with the element itself, so a match on the start
        /// element is returned. Returns default once a parent is null or not a UIElement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T FindAncestor<T>(object a) where T : class
        {
            for (System.Windows.UIElement b = (System.Windows.UIElement)a;
                 b != null;
                 b =
                     System.Windows.Media.VisualTreeHelper.GetParent(b) as
                         System.Windows.UIElement)
            {
                T windows = b as T;
                if (windows != null)
                {
                    return windows;
                }
            }

            return default(T);
        }

        /// <summary>
        /// Searches depth-first, testing each child before its subtree, and returns the first
        /// match. The start element itself is never tested.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T FindDescendant<T>(object a) where T : class
        {
            T child;
            child = default(T);

            for (int i = System.Windows.Media.VisualTreeHelper.GetChildrenCount(
                     (System.Windows.DependencyObject)a), o = 0;
                 o < i;
                 o++)
            {
                System.Windows.Media.Visual vsl =
                    (System.Windows.Media.Visual)System.Windows.Media.VisualTreeHelper.GetChild(
                        (System.Windows.DependencyObject)a, o);
                child = vsl as T;

                // If the child is not of the requested type
                if (child == null)
                {
                    // recursively drill down the tree
                    child = VisualTreeSearch.FindDescendant<T>(vsl);
                }

                // If the child is found, break so we do not overwrite the found child. 
                if (child != null)
                {
                    break;
                }
            }

            return child;
        }
    }
}
