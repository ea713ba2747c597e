using System;
using System.Windows;


// uitbreidingen
using System.Windows.Controls;
using Renneno.RnB.WpfGui.DataentryControls;

namespace Renneno.RnB.WpfGui.DataentryControls
{
    /// <summary>
    /// RadioButton met requirement-icon voor verplichte velden.
    /// </summary>
    public class RadiobuttonEx : System.Windows.Controls.RadioButton, ICheckedEx, IMutableControl
    {

        // Dit wordt gebruikt om te voorkomen, dat OnChecked wordt aangeroepen, 
        // terwijl de IsChecked nog niet geheel is doorgevoerd.
        // Is het om en om toegewezen, dan wordt OnChecked al geraakt, terwijl de databindingn nog moet 
        // hebben plaatsgevonden. Het gevolg is, dat de aanroep van OnChecked in de databinding vastloopt,
        // omdat de checked nog niet is doorgevoerd.
        private bool m_blockCheckEvents = false;
        #region ctor, init, etc

        /// <summary>
        /// Set before base.BeginInit, so a HorizontalAlignment given in XAML, applied after
        /// BeginInit, still overrides this default.
        /// </summary>
        public override void BeginInit()
        {
            // Deze checkbox zijn steeds links uitlijnt.
            this.HorizontalAlignment = HorizontalAlignment.Left;
            base.BeginInit();
        }

        #endregion


        #region Wijzigingen

        /// <summary>
        /// Hierdoor kan de control 'dirty' worden gemaakt in de status
        /// </summary>
        protected override void OnChecked(RoutedEventArgs e)
        {            
            // While blocked, both the dirty marking and base.OnChecked, which raises the Checked
            // event, are skipped.
            if (!m_blockCheckEvents)
            {
                // Parent must be a FrameworkElement or null; a FrameworkContentElement parent
                // throws InvalidCastException.
                DirtyController.SetParentDirty((FrameworkElement)this.Parent);
                base.OnChecked(e);
            }
        }

        #endregion


        #region IsCheckedEx


        // In deze overbodige eigenschap, wordt tijdelijk de aanroep van OnChecked geblokkeerd.
        // Je kunt dus deze methode gebruiken, als je wilt tegengaan dat de aanroep OnChecked wordt gedaan,
        // tijdens het inlezen vand data. Welke controls dit op orde hebben, wordt hier terechtgelegd.
        public Nullable<Boolean> IsCheckedEx
        {
            // Gaat gewoon gelijk met IsChecked;

            get { return this.IsChecked; }
            set
            {
                lock (this)
                {
                    m_blockCheckEvents = true;
                    // Setting IsChecked to true calls OnChecked synchronously while the flag is
                    // set. Loading data this way therefore does not mark the form as changed.
                    this.IsChecked = value;
                    m_blockCheckEvents = false;
                }
            }
        }

        #endregion

        #region IsUnmutable

        public bool IsUnmutable
        {
            // Reports unmutable only when both hit testing and focus are off.
            get { return !this.IsHitTestVisible && !this.Focusable; }
            set
            { 
                this.IsHitTestVisible = !value;
                this.Focusable = !value;
            }
        }
        #endregion
    }

}
