/*
 * Shows one KentalEntity in a WPF detail form and writes the form back onto that same entity. The
 * form has minimum and maximum sections for frequency, cost per time, start year and end year.
 * EntityToUI keeps the entity in m_kental, clears every control and then fills each section from
 * the entity's Has flags and type codes. UItoEntity reads the controls back onto m_kental and
 * returns it, so EntityToUI must run first. The constructor attaches a Checked handler to every
 * radio button in the logical tree, and the check boxes turn their sections on or off. The apply
 * button raises ApplyKentalRequested with the loaded entity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.EventHandlers;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// Interaction logic for UC_DetailBasiskental.xaml.
    /// </summary>
    public partial class UC_DetailBasiskental : UserControl,IDisplayDetail
    {
        /// <summary>
        /// Raised only by btnApplyKental_Click, with m_kental as its argument, so a handler must be
        /// attached before the button can be clicked.
        /// </summary>
        public event RnBApplyKentalRequested ApplyKentalRequested;

        /// <summary>
        /// Set only by EntityToUI. UItoEntity changes this same instance and returns it rather than
        /// building a new entity, so callers of both members share one object.
        /// </summary>
        private KentalEntity m_kental;

        #region Initialisation

        public UC_DetailBasiskental()
        {
            // Must run before the registration below, because the named controls and their logical
            // tree are created here.
            InitializeComponent();
            // Walks the tree once, starting at this control, so a radio button added to the tree
            // later gets no Checked handler.
            RegisterEventRadiobuttonChecked(this);
        }
        /// <summary>
        /// show apply buttons (false|true)
        /// </summary>
        public bool KentalApplyModus
        {
            set
            {
                // Collapsed also frees the button's layout space, where Hidden would leave a gap.
                // The property has no getter, so callers cannot read this mode back.
                if (value)
                    btnApplyKental.Visibility = Visibility.Visible;
                else
                    btnApplyKental.Visibility = Visibility.Collapsed;
            }
        }
        #endregion Initialisation

        #region Methods

        /// <summary>
        /// reset to initial (empty) state
        /// </summary>
        private void ClearUI()
        {
            // Every check box, radio button and text box is put back to empty. EntityToUI relies
            // on this so that values from a previously shown entity do not stay in sections the
            // new entity leaves empty.
            chkHasFrequentieMin.IsCheckedEx = false;
            radJaarPerKeerMin.IsCheckedEx = false;
            radKeerPerJaarMin.IsCheckedEx = false;
            radEenmaligMin.IsCheckedEx = false;
            txtKeerPerJaarMin.Text = String.Empty;
            txtJaarPerKeerMin.Text = String.Empty;

            chkHasFrequentieMax.IsCheckedEx = false;
            radJaarPerKeerMax.IsCheckedEx = false;
            radKeerPerJaarMax.IsCheckedEx = false;
            radEenmaligMax.IsCheckedEx = false;
            txtKeerPerJaarMax.Text = String.Empty;
            txtJaarPerKeerMax.Text = String.Empty;

            chkHasKostenPerKeerMin.IsCheckedEx = false;
            radVastbedragMin.IsCheckedEx = false;
            radAlsPercMin.IsCheckedEx = false;
            radPerEenheidMin.IsCheckedEx = false;
            txtBedragEuroPerEenheidMin.Text = String.Empty;
            txtBedragEenheidMin.Text = String.Empty;
            txtBedragAantalAlsPercMin.Text = String.Empty;
            txtBedragEuroAlsPercMin.Text = String.Empty;
            txtBedragEuroVastbedragMin.Text = String.Empty;

            chkHasKostenPerKeerMax.IsCheckedEx = false;
            radVastbedragMax.IsCheckedEx = false;
            radAlsPercMax.IsCheckedEx = false;
            radPerEenheidMax.IsCheckedEx = false;
            txtBedragEuroPerEenheidMax.Text = String.Empty;
            txtBedragEenheidMax.Text = String.Empty;
            txtBedragAantalAlsPercMax.Text = String.Empty;
            txtBedragEuroAlsPercMax.Text = String.Empty;
            txtBedragEuroVastbedragMax.Text = String.Empty;

            chkHasStartjaarMin.IsCheckedEx = false;
            txtStartjaarNazorgjaarMin.Text = String.Empty;

            chkHasStartjaarMax.IsCheckedEx = false;
            txtStartjaarNazorgjaarMax.Text = String.Empty;

            chkHasEindjaarMin.IsCheckedEx = false;
            radEindjaarNazorgjaarMin.IsCheckedEx = false;
            radEindjaarEeuwigdurendMin.IsCheckedEx = false;
            txtEindjaarNazorgjaarMin.Text = String.Empty;

            chkHasEindjaarMax.IsCheckedEx = false;
            radEindjaarNazorgjaarMax.IsCheckedEx = false;
            radEindjaarEeuwigdurendMax.IsCheckedEx = false;
            txtEindjaarNazorgjaarMax.Text = String.Empty;
        }

        #region IDisplayDetail Members

        /// <summary>
        /// define kental entity and display all properties
        /// </summary>
        /// <param name="entity">The entity.</param>
        public void EntityToUI(IEntityCore entity)
        {
            // A direct cast, so any entity that is not a KentalEntity throws InvalidCastException
            // here, before any control is touched.
            m_kental = (KentalEntity)entity;
            ClearUI();

            // Each section follows the same pattern. A true Has flag checks the box, and a switch
            // on the stored type code selects the radio button and fills its text box. A code the
            // switch does not know, such as onbekend, unchecks the box again, so the section shows
            // as off.
            if (m_kental.HasFrequentieMin)
            {
                chkHasFrequentieMin.IsCheckedEx = true;
                switch ((enmFreqType)m_kental.FreqTypeMin)
                {
                    case enmFreqType.keerperjaar:
                        radKeerPerJaarMin.IsCheckedEx = true;
                        // FreqValueMin can be null, as UItoEntity shows by assigning null to it,
                        // and ToString on an empty nullable gives an empty string, so the box then
                        // stays blank.
                        txtKeerPerJaarMin.Text = m_kental.FreqValueMin.ToString();
                        break;
                    case enmFreqType.jaarperkeer:
                        radJaarPerKeerMin.IsCheckedEx = true;
                        txtJaarPerKeerMin.Text = m_kental.FreqValueMin.ToString();
                        break;
                    case enmFreqType.eenmalig:
                        // A one-time frequency has no number, so only the radio button is set.
                        radEenmaligMin.IsCheckedEx = true;
                        break;
                    default:
                        chkHasFrequentieMin.IsCheckedEx = false;
                        break;
                }
            }

            if (m_kental.HasFrequentieMax)
            {
                chkHasFrequentieMax.IsCheckedEx = true;
                switch ((enmFreqType)m_kental.FreqTypeMax)
                {
                    case enmFreqType.keerperjaar:
                        radKeerPerJaarMax.IsCheckedEx = true;
                        txtKeerPerJaarMax.Text = m_kental.FreqValueMax.ToString();
                        break;
                    case enmFreqType.jaarperkeer:
                        radJaarPerKeerMax.IsCheckedEx = true;
                        txtJaarPerKeerMax.Text = m_kental.FreqValueMax.ToString();
                        break;
                    case enmFreqType.eenmalig:
                        radEenmaligMax.IsCheckedEx = true;
                        break;
                    default:
                        chkHasFrequentieMax.IsCheckedEx = false;
                        break;
                }
            }

            // The label is rebuilt on every load from the MUI format string, the price-level year
            // of the entity's project and the MUI.exbtw text. Reaching the project goes through
            // KentalGroep, so the entity needs that related group.
            chkHasKostenPerKeerMin.Content = String.Format(MUI.KostenPerKeerMin,m_kental.KentalGroep.GetProject().JaarPrijspeil
                    ,MUI.exbtw);           
            if (m_kental.HasKostenPerKeerMin)
            {
                chkHasKostenPerKeerMin.IsCheckedEx = true;
                switch ((enmBedragType)m_kental.BedragTypeMin)
                {
                    case enmBedragType.pereenheid:
                        radPerEenheidMin.IsCheckedEx = true;
                        // The "#.00" format always shows two decimals but no forced leading digit:
                        // 12.5 becomes "12.50" and 0.5 becomes ".50", with the current culture's
                        // decimal separator. A null amount formats as an empty string.
                        txtBedragEuroPerEenheidMin.Text = String.Format("{0:#.00}", m_kental.BedragEuroMin);
                        txtBedragEenheidMin.Text = m_kental.BedragEenheidMin.ToString();
                        break;
                    case enmBedragType.alsPerc:
                        radAlsPercMin.IsCheckedEx = true;
                        // A percentage cost fills two boxes, the count from BedragAantalMin and
                        // the euro amount from BedragEuroMin.
                        txtBedragAantalAlsPercMin.Text = m_kental.BedragAantalMin.ToString();
                        txtBedragEuroAlsPercMin.Text = String.Format("{0:#.00}", m_kental.BedragEuroMin);
                        break;
                    case enmBedragType.vastbedrag:
                        radVastbedragMin.IsCheckedEx = true;
                        txtBedragEuroVastbedragMin.Text = String.Format("{0:#.00}", m_kental.BedragEuroMin);
                        break;
                    default:
                        chkHasKostenPerKeerMin.IsCheckedEx = false;
                        break;
                }
            }
            // The maximum label uses the same project year as the minimum label.
            chkHasKostenPerKeerMax.Content = String.Format(MUI.KostenPerKeerMax, m_kental.KentalGroep.GetProject().JaarPrijspeil
                , MUI.exbtw);
            if (m_kental.HasKostenPerKeerMax)
            {
                chkHasKostenPerKeerMax.IsCheckedEx = true;
                switch ((enmBedragType)m_kental.BedragTypeMax)
                {
                    case enmBedragType.pereenheid:
                        radPerEenheidMax.IsCheckedEx = true;
                        txtBedragEuroPerEenheidMax.Text = String.Format("{0:#.00}",m_kental.BedragEuroMax);
                        txtBedragEenheidMax.Text = m_kental.BedragEenheidMax.ToString();
                        break;
                    case enmBedragType.alsPerc:
                        radAlsPercMax.IsCheckedEx = true;
                        txtBedragAantalAlsPercMax.Text = m_kental.BedragAantalMax.ToString();
                        txtBedragEuroAlsPercMax.Text = String.Format("{0:#.00}", m_kental.BedragEuroMax);
                        break;
                    case enmBedragType.vastbedrag:
                        radVastbedragMax.IsCheckedEx = true;
                        txtBedragEuroVastbedragMax.Text = String.Format("{0:#.00}", m_kental.BedragEuroMax);
                        break;
                    default:
                        chkHasKostenPerKeerMax.IsCheckedEx = false;
                        break;
                }
            }

            // A start year has no type choice, only a check box and one year box.
            // chkHasXXX_Changed later enables or disables that box.
            if (m_kental.HasStartjaarMin)
            {
                chkHasStartjaarMin.IsCheckedEx = true;
                txtStartjaarNazorgjaarMin.Text = m_kental.StartjaarMin.ToString();
            }

            if (m_kental.HasStartjaarMax)
            {
                chkHasStartjaarMax.IsCheckedEx = true;
                txtStartjaarNazorgjaarMax.Text = m_kental.StartjaarMax.ToString();
            }

            if (m_kental.HasEindjaarMin)
            {
                chkHasEindjaarMin.IsCheckedEx = true;
                // An end year is either a follow-up year with a number or never-ending
                // (eeuwigdurend) with no year. Any other code unchecks the section.
                switch ((enmJaarType)m_kental.EindJaarTypeMin)
                {
                    case enmJaarType.nazorgjaar:
                        radEindjaarNazorgjaarMin.IsCheckedEx = true;
                        txtEindjaarNazorgjaarMin.Text = m_kental.EindjaarMin.ToString();
                        break;
                    case enmJaarType.eeuwigdurend:
                        radEindjaarEeuwigdurendMin.IsCheckedEx = true;
                        break;
                    default:
                        chkHasEindjaarMin.IsCheckedEx = false;
                        break;
                }
            }
            if (m_kental.HasEindjaarMax)
            {
                chkHasEindjaarMax.IsCheckedEx = true;
                switch ((enmJaarType)m_kental.EindJaarTypeMax)
                {
                    case enmJaarType.nazorgjaar:
                        radEindjaarNazorgjaarMax.IsCheckedEx = true;
                        txtEindjaarNazorgjaarMax.Text = m_kental.EindjaarMax.ToString();
                        break;
                    case enmJaarType.eeuwigdurend:
                        radEindjaarEeuwigdurendMax.IsCheckedEx = true;
                        break;
                    default:
                        chkHasEindjaarMax.IsCheckedEx = false;
                        break;
                }
            }

            // The name and text fields are copied unconditionally, with no Has flag.
            txtNaam.Text = m_kental.Naam;
            txtOmstandigheden.Text = m_kental.Omstandigheden;
            txtOpmerking.Text = m_kental.Opmerking;

            // Called only after every control is set, each with the section's Has flag. This is
            // the same WpfUtils call that chkHasXXX_Changed makes when a user toggles one of these
            // check boxes.
            WpfUtils.ResetRadioButtonGroep(grpFrequentieMin, m_kental.HasFrequentieMin);
            WpfUtils.ResetRadioButtonGroep(grpFrequentieMax, m_kental.HasFrequentieMax);
            WpfUtils.ResetRadioButtonGroep(grpKostenPerKeerMin, m_kental.HasKostenPerKeerMin);
            WpfUtils.ResetRadioButtonGroep(grpKostenPerKeerMax, m_kental.HasKostenPerKeerMax);
            WpfUtils.ResetRadioButtonGroep(grpEindjaarMin, m_kental.HasEindjaarMin);
            WpfUtils.ResetRadioButtonGroep(grpEindjaarMax, m_kental.HasEindjaarMax);

            // The start-year sections have no radio group, so the check box handler is called
            // directly to enable or disable their year boxes. The check box itself must be passed
            // as sender because the handler identifies the section by comparing the sender with
            // these fields.
            chkHasXXX_Changed(chkHasStartjaarMin, null);
            chkHasXXX_Changed(chkHasStartjaarMax, null);

            // For an entity not yet saved, the name box gets keyboard focus with its text
            // selected, so typing replaces it at once.
            if (entity.IsNew)
            {
                txtNaam.SetKeyboardFocus();
                txtNaam.SelectAll();
            }
        }

        /// <summary>
        /// to enable/disable kental apply
        /// </summary>
        public bool IsApplyKentalEnabled
        {
            get
            {
                // Only the enabled state. KentalApplyModus decides separately whether the button
                // is shown at all.
                return btnApplyKental.IsEnabled;
            }
            set
            {
                btnApplyKental.IsEnabled = value;
            }
        }
        /// <summary>
        /// convert UI to kental entity (and return) , readonly
        /// </summary>
        public IEntityCore UItoEntity
        {
            get
            {
                // An unchecked section gets type onbekend, while FreqValueMin keeps whatever it
                // held. In a checked section the chosen radio button sets the type and value. If
                // no radio button is chosen, the check box is unchecked here, so the Has flag
                // written further down is false. Example: checked, keerperjaar and "4" give
                // FreqTypeMin keerperjaar, FreqValueMin 4 and HasFrequentieMin true.
                if (chkHasFrequentieMin.IsCheckedEx.Value == false)
                {
                    m_kental.FreqTypeMin = (int)enmFreqType.onbekend;
                }
                else //chkHasFrequentieMin.IsCheckedEx == true
                {
                    if (radKeerPerJaarMin.IsCheckedEx.Value == true)
                    {
                        m_kental.FreqTypeMin = (int)enmFreqType.keerperjaar;
                        m_kental.FreqValueMin = txtKeerPerJaarMin.ValueInteger;
                    }
                    else if (radJaarPerKeerMin.IsCheckedEx.Value == true)
                    {
                        m_kental.FreqTypeMin = (int)enmFreqType.jaarperkeer;
                        m_kental.FreqValueMin = txtJaarPerKeerMin.ValueInteger;
                    }
                    else if (radEenmaligMin.IsCheckedEx.Value == true)
                    {
                        m_kental.FreqTypeMin = (int)enmFreqType.eenmalig;
                        // A one-time frequency clears any number stored earlier.
                        m_kental.FreqValueMin = null;
                    }
                    else
                        chkHasFrequentieMin.IsCheckedEx = false;
                }

                if (chkHasFrequentieMax.IsCheckedEx.Value == false)
                {
                    m_kental.FreqTypeMax = (int)enmFreqType.onbekend;
                }
                else //chkHasFrequentieMax.IsCheckedEx == true
                {
                    if (radKeerPerJaarMax.IsCheckedEx.Value == true)
                    {
                        m_kental.FreqTypeMax = (int)enmFreqType.keerperjaar;
                        m_kental.FreqValueMax = txtKeerPerJaarMax.ValueInteger;
                    }
                    else if (radJaarPerKeerMax.IsCheckedEx.Value == true)
                    {
                        m_kental.FreqTypeMax = (int)enmFreqType.jaarperkeer;
                        m_kental.FreqValueMax = txtJaarPerKeerMax.ValueInteger;
                    }
                    else if (radEenmaligMax.IsCheckedEx.Value == true)
                    {
                        m_kental.FreqTypeMax = (int)enmFreqType.eenmalig;
                        m_kental.FreqValueMax = null;
                    }
                    else
                        chkHasFrequentieMax.IsCheckedEx = false;
                }

                // Turning the cost off clears the type, euro amount and unit text. BedragAantalMin
                // is left as it was.
                if (chkHasKostenPerKeerMin.IsCheckedEx.Value == false)
                {
                    m_kental.BedragTypeMin = (int)enmBedragType.onbekend;
                    m_kental.BedragEuroMin = null;
                    m_kental.BedragEenheidMin = null;
                }
                else //chkHasKostenPerKeerMin.IsCheckedEx == true
                {
                    if (radPerEenheidMin.IsCheckedEx.Value == true)
                    {
                        m_kental.BedragTypeMin = (int)enmBedragType.pereenheid;
                        m_kental.BedragEuroMin = txtBedragEuroPerEenheidMin.ValueDecimal;
                        // The unit is stored as the raw text from the box, unlike the numeric
                        // fields, which use the typed Value properties.
                        m_kental.BedragEenheidMin = txtBedragEenheidMin.Text;
                    }
                    else if (radAlsPercMin.IsCheckedEx.Value == true)
                    {
                        m_kental.BedragTypeMin = (int)enmBedragType.alsPerc;
                        // The percentage count is read as a single-precision float and the euro
                        // amount as a decimal.
                        m_kental.BedragAantalMin = txtBedragAantalAlsPercMin.ValueSingle;
                        m_kental.BedragEuroMin = txtBedragEuroAlsPercMin.ValueDecimal;
                    }
                    else if (radVastbedragMin.IsCheckedEx.Value == true)
                    {
                        m_kental.BedragTypeMin = (int)enmBedragType.vastbedrag;
                        m_kental.BedragEuroMin = txtBedragEuroVastbedragMin.ValueDecimal;
                    }
                    else
                        chkHasKostenPerKeerMin.IsCheckedEx = false;
                }
                if (chkHasKostenPerKeerMax.IsCheckedEx.Value == false)
                {
                    m_kental.BedragTypeMax = (int)enmBedragType.onbekend;
                    m_kental.BedragEuroMax = null;
                    m_kental.BedragEenheidMax = null;
                }
                else //chkHasKostenPerKeerMax.IsCheckedEx == true
                {
                    if (radPerEenheidMax.IsCheckedEx.Value == true)
                    {
                        m_kental.BedragTypeMax = (int)enmBedragType.pereenheid;
                        m_kental.BedragEuroMax = txtBedragEuroPerEenheidMax.ValueDecimal;
                        m_kental.BedragEenheidMax = txtBedragEenheidMax.Text;
                    }
                    else if (radAlsPercMax.IsCheckedEx.Value == true)
                    {
                        m_kental.BedragTypeMax = (int)enmBedragType.alsPerc;
                        m_kental.BedragAantalMax = txtBedragAantalAlsPercMax.ValueSingle;
                        m_kental.BedragEuroMax = txtBedragEuroAlsPercMax.ValueDecimal;
                    }
                    else if (radVastbedragMax.IsCheckedEx.Value == true)
                    {
                        m_kental.BedragTypeMax = (int)enmBedragType.vastbedrag;
                        m_kental.BedragEuroMax = txtBedragEuroVastbedragMax.ValueDecimal;
                    }
                    else
                        chkHasKostenPerKeerMax.IsCheckedEx = false;
                }
                // Unlike the other sections, the start year is decided by whether the box yields
                // an integer, not by the check box. A checked box with an empty year is unchecked
                // here, so HasStartjaarMin becomes false, and StartjaarMin is overwritten only
                // when a year is present.
                if (txtStartjaarNazorgjaarMin.ValueInteger == null)
                {
                    chkHasStartjaarMin.IsCheckedEx = false;
                }
                else
                {
                    m_kental.StartjaarMin = txtStartjaarNazorgjaarMin.ValueInteger;
                }
                // The start-year type is always nazorgjaar, whatever the check box state.
                m_kental.StartjaarTypeMin = (int)enmJaarType.nazorgjaar;

                if (txtStartjaarNazorgjaarMax.ValueInteger == null)
                {
                    chkHasStartjaarMax.IsCheckedEx = false;
                }
                else
                {
                    m_kental.StartjaarMax = txtStartjaarNazorgjaarMax.ValueInteger;
                }
                m_kental.StartjaarTypeMax = (int)enmJaarType.nazorgjaar;

                // The end-year sections follow the frequency pattern: unchecked or never-ending
                // clears the year, and nazorgjaar takes it from the box.
                if (chkHasEindjaarMin.IsCheckedEx.Value == false)
                {
                    m_kental.EindJaarTypeMin = (int)enmJaarType.onbekend;
                    m_kental.EindjaarMin = null;
                }
                else //chkHasEindjaarMin.IsCheckedEx == true
                {
                    if (radEindjaarNazorgjaarMin.IsCheckedEx.Value == true)
                    {
                        m_kental.EindJaarTypeMin = (int)enmJaarType.nazorgjaar;
                        m_kental.EindjaarMin = txtEindjaarNazorgjaarMin.ValueInteger;
                    }
                    else if (radEindjaarEeuwigdurendMin.IsCheckedEx.Value == true)
                    {
                        m_kental.EindJaarTypeMin = (int)enmJaarType.eeuwigdurend;
                        m_kental.EindjaarMin = null;
                    }
                    else
                        chkHasEindjaarMin.IsCheckedEx = false;
                }
                if (chkHasEindjaarMax.IsCheckedEx.Value == false)
                {
                    m_kental.EindJaarTypeMax = (int)enmJaarType.onbekend;
                    m_kental.EindjaarMax = null;
                }
                else //chkHasEindjaarMax.IsCheckedEx == true
                {
                    if (radEindjaarNazorgjaarMax.IsCheckedEx.Value == true)
                    {
                        m_kental.EindJaarTypeMax = (int)enmJaarType.nazorgjaar;
                        m_kental.EindjaarMax = txtEindjaarNazorgjaarMax.ValueInteger;
                    }
                    else if (radEindjaarEeuwigdurendMax.IsCheckedEx.Value == true)
                    {
                        m_kental.EindJaarTypeMax = (int)enmJaarType.eeuwigdurend;
                        m_kental.EindjaarMax = null;
                    }
                    else
                        chkHasEindjaarMax.IsCheckedEx = false;
                }
                // The Has flags are written last because the branches above can uncheck a section
                // whose choice is incomplete. Reading the check boxes earlier would record the
                // state from before those corrections.
                m_kental.HasFrequentieMin = chkHasFrequentieMin.IsCheckedEx.Value;
                m_kental.HasFrequentieMax = chkHasFrequentieMax.IsCheckedEx.Value;
                m_kental.HasKostenPerKeerMin = chkHasKostenPerKeerMin.IsCheckedEx.Value;
                m_kental.HasKostenPerKeerMax = chkHasKostenPerKeerMax.IsCheckedEx.Value;
                m_kental.HasStartjaarMin = chkHasStartjaarMin.IsCheckedEx.Value;
                m_kental.HasStartjaarMax = chkHasStartjaarMax.IsCheckedEx.Value;
                m_kental.HasEindjaarMin = chkHasEindjaarMin.IsCheckedEx.Value;
                m_kental.HasEindjaarMax = chkHasEindjaarMax.IsCheckedEx.Value;


                m_kental.Naam = txtNaam.Text;
                m_kental.Omstandigheden = txtOmstandigheden.Text;
                m_kental.Opmerking = txtOpmerking.Text;

                // The getter also changes the UI, because it can uncheck boxes. Each read
                // therefore writes to both the entity and the form.
                return m_kental;
            }
        }

        #endregion IDisplayDetail Members

        /// <summary>
        /// Handles Checked for every radio button registered in the constructor.
        /// </summary>
        private void radiobuttonChecked(object sender, RoutedEventArgs e)
        {
            RadiobuttonEx selectedRadiobuton = (RadiobuttonEx)sender;
            // This requires each radio button to sit directly in a StackPanel that is the direct
            // child of a GroupBox. Any other nesting throws InvalidCastException here.
            GroupBox grpRadiobutton = (GroupBox)((StackPanel)(selectedRadiobuton.Parent)).Parent;
            // Passes the whole group box holding the newly checked radio button to
            // WpfUtils.UpdateDescendants, always with the same fixed flags.
            WpfUtils.UpdateDescendants(grpRadiobutton, false, false, true, true);
        }

        /// <summary>
        /// Recursively visit all controls and register the Checked-event of RadioButtonEx
        /// </summary>
        /// <param name="parentItem">control to start at</param>
        private void RegisterEventRadiobuttonChecked(FrameworkElement parentItem)
        {
            // LogicalTreeHelper also returns non-element children such as plain string content,
            // and the type tests skip them. A radio button's own children are not searched.
            foreach (object item in LogicalTreeHelper.GetChildren(parentItem))
            {
                if (item is RadiobuttonEx)
                {
                    ((RadiobuttonEx)item).Checked += new RoutedEventHandler(radiobuttonChecked);
                }
                else
                    if (item is FrameworkElement)
                    {
                        RegisterEventRadiobuttonChecked((FrameworkElement)item);
                    }
            }
        }

        /// <summary>
        /// Used for the Has check boxes. It expects the box to sit directly in a GroupBox whose
        /// Content is a StackPanel, and any exception, including a failed cast, goes to
        /// ApplicationRnB.HandleException.
        /// </summary>
        private void chkHasXXX_Changed(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBoxEx chkHasXXX = (CheckBoxEx)sender;
                GroupBox grpAll = (GroupBox)chkHasXXX.Parent;
                StackPanel spnAll = (StackPanel)grpAll.Content;
                CheckBoxEx senderCB = (CheckBoxEx)sender;

                // The two start-year boxes are recognised by reference and handled before the
                // generic path. They have no radio group, so they return early and never reach
                // ResetRadioButtonGroep.
                if (senderCB == chkHasStartjaarMin)
                {
                    if ((bool)senderCB.IsChecked)
                        txtStartjaarNazorgjaarMin.IsEnabled = true;
                    else
                    {
                        txtStartjaarNazorgjaarMin.IsEnabled = false;
                        // Unchecking also empties the year, so a year from before is not left in
                        // the disabled box.
                        txtStartjaarNazorgjaarMin.Text = String.Empty;
                    }
                    return;
                }
                if (senderCB == chkHasStartjaarMax)
                {
                    if ((bool)senderCB.IsChecked)
                        txtStartjaarNazorgjaarMax.IsEnabled = true;
                    else
                    {
                        txtStartjaarNazorgjaarMax.IsEnabled = false;
                        txtStartjaarNazorgjaarMax.Text = String.Empty;
                    }
                    return;
                }
                // Any other section resets its radio group according to the new checked state of
                // its box.
                WpfUtils.ResetRadioButtonGroep(grpAll, chkHasXXX.IsCheckedEx.Value);
            }
            catch (Exception exc)
            {
                ApplicationRnB.HandleException(exc);
            }
        }

        #endregion Methods

        #region WPF event handlers

        /// <summary>
        /// The event receives m_kental as EntityToUI left it. This click does not call UItoEntity,
        /// so edits in the form are not written onto the entity by the click itself.
        /// </summary>
        private void btnApplyKental_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An exception thrown while raising the event, including one from a subscriber, is
                // passed to ApplicationRnB.HandleException instead of propagating.
                ApplyKentalRequested(m_kental);
            }
            catch (Exception exc)
            {
                ApplicationRnB.HandleException(exc);
            }
        }
    }
}
#endregion WPF event handlers
