using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace cymetix.talviza.Helpers
{
    /// <summary>
    /// Lookups in the visual tree, and in the logical tree where an element has no visual parent.
    /// </summary>
    public static class WpfHelper
    {
        /// <summary>
        /// First descendant of type T named childName, depth first; an empty name takes the first
        /// descendant of type T. Null when there is none.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, string childName) where T : DependencyObject
        {
            int count = parent is Visual || parent is Visual3D ? VisualTreeHelper.GetChildrenCount(parent) : 0;
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found && (string.IsNullOrEmpty(childName) || (child as FrameworkElement)?.Name == childName))
                    return found;

                found = FindChild<T>(child, childName);
                if (found != null)
                    return found;
            }

            return null;
        }

        /// <summary>
        /// Every descendant of type T, depth first.
        /// </summary>
        public static List<T> FindChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            List<T> result = new List<T>();
            int count = parent is Visual || parent is Visual3D ? VisualTreeHelper.GetChildrenCount(parent) : 0;
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found)
                    result.Add(found);
                result.AddRange(FindChildren<T>(child));
            }

            return result;
        }

        /// <summary>
        /// The element itself when it is a T, else its nearest T ancestor; null when there is none.
        /// </summary>
        public static T FindAncestorOrSelf<T>(DependencyObject child) where T : DependencyObject
        {
            while (child != null && !(child is T))
            {
                child = getParent(child);
            }

            return child as T;
        }

        /// <summary>
        /// The topmost ancestor, or the element itself when it has no parent. The walk stops below
        /// a Popup, so for popup content the element placed in the popup is returned.
        /// </summary>
        public static DependencyObject FindRootOrSelf(DependencyObject child)
        {
            while (true)
            {
                DependencyObject parent = LogicalTreeHelper.GetParent(child) ?? getParent(child);
                if (parent == null || parent is Popup)
                    return child;
                child = parent;
            }
        }

        static DependencyObject getParent(DependencyObject child)
        {
            DependencyObject parent = child is Visual || child is Visual3D ? VisualTreeHelper.GetParent(child) : null;
            return parent ?? LogicalTreeHelper.GetParent(child);
        }
    }
}
