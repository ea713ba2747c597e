/*
 * A check box that marks its enclosing data-entry containers dirty whenever it is checked or
 * unchecked, and that can be locked against input. Code that loads a value sets IsCheckedEx
 * instead of IsChecked. That suppresses the dirty marking for the assignment. It also suppresses
 * the Checked or Unchecked event, because base.OnChecked and base.OnUnchecked are skipped.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renneno.RnB.WpfGui.DataentryControls
{
    public class CheckBoxEx : CheckBox, ICheckedEx, IMutableControl
    {
        public bool IsUnmutable
        {
            // Reports unmutable only when hit testing and focus are both off, which the setter
            // always switches together.
            get { return !IsHitTestVisible && !Focusable; }
            set
            {
                IsHitTestVisible = !value;
                Focusable = !value;
            }
        }

        private bool m_blockCheckEvents = false;
        protected override void OnChecked(RoutedEventArgs e)
        {
            if (!m_blockCheckEvents)
            {
                DirtyController.SetParentDirty((FrameworkElement)this.Parent);
                base.OnChecked(e);
            }
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            if (!m_blockCheckEvents)
            {
                DirtyController.SetParentDirty((FrameworkElement)this.Parent);
                base.OnUnchecked(e);
            }
        }

        public bool? IsCheckedEx
        {
            get
            {
                return this.IsChecked;
            }
            set
            {
                lock (this)
                {
                    m_blockCheckEvents = true;
                    this.IsChecked = value;
                    m_blockCheckEvents = false;
                }
            }
        }
    }
}
