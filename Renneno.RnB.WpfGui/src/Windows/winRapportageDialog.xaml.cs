using System;
using System.Windows;
using System.Windows.Controls;

using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.Common;
using Renneno.RnB.WpfGui.DataentryControls;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    /// Interaction logic for winRapportageDialog.xaml.
    /// </summary>
    public partial class winRapportageDialog : Window
    {
        #region Class Member Declarations
        private MessageBoxResult m_messageboxResult;
        private KostenGroepEntity m_project;
        #endregion

        /// <summary>
        /// Initializes a new instance of the winRapportageDialog class
        /// </summary>
        public winRapportageDialog()
        {
            InitializeComponent();
        }

        #region Private Methods
        /// <summary>
        /// Handles the Loaded event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void SetControls()
        {
            // Both captions take the year from the first SettingFinancieel entry, so the project
            // must be non-null and have at least one entry.
            radPrijspeilJaarAanvangNazorg.Content = string.Format(MUI.winRapportageDialog_PPaanvangNazorg, m_project.SettingFinancieel[0].AanvangsjaarNcwcalc.ToString());
            radPrijspeilInvoer.Content = string.Format(MUI.winRapportageDialog_PPinvoer, m_project.SettingFinancieel[0].JaarPrijspeil.ToString());
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Sets the project.
        /// </summary>
        /// <value>The project.</value>
        public KostenGroepEntity Project
        {
            set
            {
                // The project must be set before the dialog is shown, because the price-level
                // captions are filled here and nowhere else.
                m_project = value;
                SetControls();
            }
        }

        /// <summary>
        /// De antwoordwaarde uit deze dialog.
        /// </summary>
        public MessageBoxResult MessageBoxResult
        {
            // Stays MessageBoxResult.None, the enum default, until OK passes validation or Cancel
            // is clicked.
            get { return m_messageboxResult; }
        }


        
        /// <summary>
        /// Gets a value indicating whether the NCW report is included.
        /// </summary>
        /// <value>
        /// <c>true</c> if the NCW report is included; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeNCWRap
        {
            // The cast throws InvalidOperationException if IsChecked is null, which happens when
            // the check box is in its indeterminate state.
            get { return (bool)chkIncludeNCWrap.IsChecked; }
        }
        /// <summary>
        /// Gets a value indicating whether the budget report is included.
        /// </summary>
        /// <value>
        /// <c>true</c> if the budget report is included; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeBegrotingsrap
        {
            get { return (bool)chkIncludeBegrotingsrap.IsChecked; }
        }

        /// <summary>
        /// Gets the start nazorgjaar.
        /// </summary>
        /// <value>The start nazorgjaar.</value>
        public int? StartNazorgjaar
        {
            get { return txtStartNazorgjaar.ValueInteger; }
        }

        /// <summary>
        /// Number of years for the budget report, read as an integer from txtAantalJaar.
        /// </summary>
        public int? AantalJaar
        {
            get { return txtAantalJaar.ValueInteger; }
        }
        /// <summary>
        /// Price-level basis for the budget report. The three radio buttons share one group and the
        /// XAML checks radPrijspeilInvoer by default, so the throw is reached only if every option
        /// has been unchecked in code.
        /// </summary>
        public enmPrijsPeiltype PrijsPeiltype
        {
            get
            {
                // Only one button in the group can be checked at a time, so the order of these
                // tests does not change the result.
                if ((bool)radPrijspeilInvoer.IsChecked)
                    return enmPrijsPeiltype.invoer;
                else if ((bool)radPrijspeilJaaruitgave.IsChecked)
                    return enmPrijsPeiltype.jaaruitgave;
                else if ((bool)radPrijspeilJaarAanvangNazorg.IsChecked)
                    return enmPrijsPeiltype.aanvangnazorg;
                else throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Gets the jaren display.
        /// </summary>
        /// <value>The jaren display.</value>
        public enmJaarTypeRapportage JaarTypeRapportage
        {
            get
            {
                // The XAML checks radJarenDisplayInvoerformat by default, so one of the four
                // buttons is checked unless code clears them all.
                if ((bool)radJarenDisplayInvoerformat.IsChecked)
                    return enmJaarTypeRapportage.conformInvoer;
                else if ((bool)radJarenDisplayKalenderjaar.IsChecked)
                    return enmJaarTypeRapportage.kalenderjaar;
                else if ((bool)radJarenDisplayNazENkaljaar.IsChecked)
                    return enmJaarTypeRapportage.zowelNazJrAlsKalJr;
                else if ((bool)radJarenDisplayNazorgjaar.IsChecked)
                    return enmJaarTypeRapportage.nazorgjaar;
                else throw new InvalidOperationException();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The result becomes OK only when the budget input passes validation; otherwise
                // the dialog stays open so that the input can be corrected.
                if (ValidateUserInput())
                {
                    m_messageboxResult = MessageBoxResult.OK;

                    // Hide rather than Close keeps the window instance, so the caller can still
                    // read the selection properties and show the dialog again.
                    Hide();
                }
            }
            catch (Exception ex)
            {
                // A year that is no whole number throws while it is read; the message is shown
                // and the dialog stays open.
                Main.ApplicationRnB.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel always overrides any earlier OK from a previous showing of the same instance.
            m_messageboxResult = MessageBoxResult.Cancel;
            Hide();
        }
        /// <summary>
        /// Handles the Checked event of the chkIncludeNCWrap control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void chkIncludeNCWrap_Checked(object sender, RoutedEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Handles the Unchecked event of the chkIncludeNCWrap control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void chkIncludeNCWrap_Unchecked(object sender, RoutedEventArgs e)
        {
            EnableControls();
        }

        private void chkIncludeBegrotingsrap_Checked(object sender, RoutedEventArgs e)
        {
            EnableControls();
        }

        private void chkIncludeBegrotingsrap_Unchecked(object sender, RoutedEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Enables the controls.
        /// </summary>
        private void EnableControls()
        {
            // Returns until the window has loaded, so check-box changes during construction leave
            // the controls in their XAML state.
            if (!this.IsLoaded) return;
            
            radJarenDisplayInvoerformat.IsEnabled = (bool)chkIncludeNCWrap.IsChecked;
            radJarenDisplayKalenderjaar.IsEnabled = (bool)chkIncludeNCWrap.IsChecked;
            radJarenDisplayNazorgjaar.IsEnabled = (bool)chkIncludeNCWrap.IsChecked;
            
            
            txtAantalJaar.IsEnabled = (bool)chkIncludeBegrotingsrap.IsChecked;
            txtStartNazorgjaar.IsEnabled = (bool)chkIncludeBegrotingsrap.IsChecked;
            radPrijspeilInvoer.IsEnabled = (bool)chkIncludeBegrotingsrap.IsChecked;
            radPrijspeilJaaruitgave.IsEnabled = (bool)chkIncludeBegrotingsrap.IsChecked;
            radPrijspeilJaarAanvangNazorg.IsEnabled = (bool)chkIncludeBegrotingsrap.IsChecked;
        }
        #endregion

        /// <summary>
        /// An empty field is refused, the start year before the number of years, so at most one
        /// message is shown; text that is no whole number throws. When the budget report is not
        /// included this always returns true.
        /// </summary>
        private bool ValidateUserInput()
        {
            bool OK = true;
            if ((bool)chkIncludeBegrotingsrap.IsChecked)
            {
                if (StartNazorgjaar == null)
                {
                    MessageBox.Show(MUI.winRapportageDialog_ValidatieError1, MUI.Rapportage, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    OK = false;
                }
                else if (AantalJaar == null)
                {
                    MessageBox.Show(MUI.winRapportageDialog_ValidatieError2, MUI.Rapportage, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    OK = false;
                }
            }
            return OK;
        }
    }
}
