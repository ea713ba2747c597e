/*
 * Dialog for choosing the application language, either Dutch (nl-NL) or English (en-GB). When the
 * window loads, the radio buttons show the current resourcing culture. On OK the chosen culture is
 * compared with the current formatting and resourcing cultures. If either one differs and the user
 * confirms, both are set to the choice and the application restarts. The change is refused with a
 * message when the main window does not allow closing.
 */
using System;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    /// Interaction logic for winAppCulture.xaml
    /// </summary>
    public partial class winAppCulture : Window
    {
        public winAppCulture()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            EntityToUI();
        }

        private void EntityToUI()
        {
            // The enum name is turned into a culture name by swapping the underscore for a hyphen,
            // so nl_NL is compared as "nl-NL".
            radNederlands.IsCheckedEx = ApplicationRnB.AppCultureController.CurrentResourcingCulture.Name == enmCultureKnown.nl_NL.ToString().Replace("_", "-");
            radEngels.IsCheckedEx = ApplicationRnB.AppCultureController.CurrentResourcingCulture.Name == enmCultureKnown.en_GB.ToString().Replace("_", "-");
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CultureInfo ci = UItoEntity();

                // If the choice matches both current cultures, nothing happens and the window
                // stays open.
                if (ci.Name != ApplicationRnB.AppCultureController.CurrentFormattingCulture.Name ||
                    ci.Name != ApplicationRnB.AppCultureController.CurrentResourcingCulture.Name)
                {
                    // A restart needs the main window to close, so when closing is blocked the
                    // user is told and no setting is changed.
                    if (!ApplicationRnB.WinMain.AllowClosing)
                    {
                        MessageBox.Show(MUI.AfsluitBlokkadeError, MUI.Afsluiten + " " + MUI.ApplicatieNaam, MessageBoxButton.OK, MessageBoxImage.Information);
                        this.Close();

                        return;
                    }

                    if (MessageBox.Show(MUI.NieuweInstellingenNaRestart, MUI.WijzigApplicatietaal, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The same culture is passed for both formatting and resourcing, and the
                        // new settings only take effect after the restart.
                        ApplicationRnB.AppCultureController.ChangeSettings(ci, ci);
                        ApplicationRnB.Restart();
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the culture, changing the settings or restarting is
                // passed to the application-wide handler.
                ApplicationRnB.HandleException(ex);
            }
        }

        private CultureInfo UItoEntity()
        {
            if (radNederlands.IsCheckedEx == true) return ApplicationRnB.AppCultureController.CreateSpecificCulture(enmCultureKnown.nl_NL);
            if (radEngels.IsCheckedEx == true) return ApplicationRnB.AppCultureController.CreateSpecificCulture(enmCultureKnown.en_GB);

            // Reached only when neither radio button is checked.
            throw new NotImplementedException();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
