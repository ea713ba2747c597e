using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Renneno.RnB.WpfGui.DataentryControls
{
    /// <summary>
    /// Basisklasse voor tb in eenformulier.
    /// Te gebruiken setdirtyevent ipv textchanged.  Dat laatste is ook trefwoord van WPF component
    /// </summary>
    public class RichTextBoxEx : RichTextBox, IMutableControl
    {
        [Serializable]
        public enum enmInputType : int
        {
            singles,
            integers,
            all
        }

        private bool m_onderdrukSetDirtyEvent = false;

        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            IsUndoEnabled = false;         
        }
        
        public RichTextBoxEx()
            : base()
        {
            this.AcceptsReturn = true;
            this.AcceptsTab = true;
        } 

        /// <summary>
        /// Read-only doubles as unmutable, which also stops the key handlers below from marking the
        /// form dirty.
        /// </summary>
        public bool IsUnmutable
        {
            get { return IsReadOnly; }
            set { IsReadOnly = value; }
        }

        /// <summary>
        /// Zet deze op True om gebeurtenissen binnenshuis te houden.
        /// </summary>
        [Category("Data"), DefaultValue(false), Description("True: baseform wordt niet geïnformeerd indien dit control dirty wordt.")]
        public bool OnderdrukSetDirtyEvent
        {
            get { return m_onderdrukSetDirtyEvent; }
            set { m_onderdrukSetDirtyEvent = value; }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Backspace and Delete change the text without producing text input.
            if (e.Key == Key.Back || e.Key == Key.Delete)
            {
                if (!IsUnmutable)
                {
                    // Unlike the other handlers, this one checks IsUnmutable first, but the effect
                    // is the same.
                    if (!m_onderdrukSetDirtyEvent)
                    {
                        DirtyController.SetParentDirty((FrameworkElement)this.Parent);
                    }
                }
            }
            base.OnKeyUp(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!IsUnmutable && !m_onderdrukSetDirtyEvent)
            {
                // Modifiers must equal Control exactly to skip, except for paste and cut. Ctrl+Shift
                // combinations, arrow keys and other keys that do not edit still mark the form dirty.
                if (Keyboard.Modifiers != ModifierKeys.Control || e.Key == Key.V || e.Key == Key.X)
                {
                   DirtyController.SetParentDirty((FrameworkElement)this.Parent);
                }
            }
            base.OnKeyDown(e);
        }
        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            // Typed characters mark the form dirty before the base class inserts them.
            if (!m_onderdrukSetDirtyEvent && !IsUnmutable)
            {
                DirtyController.SetParentDirty((FrameworkElement)this.Parent);
            }
            base.OnTextInput(e);
        }
   }
}
