/*
 * Walks the WPF logical tree in two directions. Upward, it sets IsDirty on every IDirty ancestor.
 * Downward, it switches every IMutableControl descendant between editable and unmutable.
 */
using System.Windows;

namespace Renneno.RnB.WpfGui.DataentryControls
{
    class DirtyController
    {
        public static void SetParentDirty(FrameworkElement parentControl)
        {
            if (parentControl is IDirty) ((IDirty)parentControl).IsDirty = true;
            // The parent chain ends at the root, where Parent is null. The IDirty test above is
            // false for null, so that call does nothing.
            if (parentControl == null) return;
            SetParentDirty((FrameworkElement)parentControl.Parent);
        }

        public static void SetIDirtyChildsUndirtyable(FrameworkElement parentItem, bool isUndirtyable)
        {
            foreach (var child in LogicalTreeHelper.GetChildren(parentItem))
            {
                // Children that are not UIElements, such as plain text content, are skipped before
                // the cast below.
                if (!(child is UIElement)) continue;
                if (child is IMutableControl) ((IMutableControl)child).IsUnmutable = isUndirtyable;
                SetIDirtyChildsUndirtyable((FrameworkElement)child, isUndirtyable);
            }
        }
    }
}
