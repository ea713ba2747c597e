/*
 * A dialog for changing the price-level year of a set of financial settings. Setting
 * SettingFinancieel puts the current year into the input box and shows a correction factor of 1.
 * Each text change recomputes the inflation factor from the current year to the typed year, and
 * enables OK only for four-character input. OK compares the years and asks for confirmation with
 * one of two warnings, chosen by chkCorrigeer, and the window is hidden afterwards. The caller
 * then reads MessageBoxResult, NieuwPrijspeil and CorrigeerBestaandePrijzen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.ConverterClasses;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.DatabaseSpecific;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.RnB.Tasks;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    /// Interaction logic for winWijzigPrijspeilInvoer.xaml
    /// </summary>
    public partial class winWijzigPrijspeilInvoer : Window
    {
        #region Members

        MessageBoxResult m_messageboxResult = MessageBoxResult.Cancel;
        SettingFinancieelEntity m_settingFinancieel = null;

        #endregion // Members

        #region  Construction

        public winWijzigPrijspeilInvoer()
        {
            InitializeComponent();
        }

        #endregion

        #region  Event handlers

        private void SetControls()
        {
            this.txtJaarPrijspeilNieuw.Text = m_settingFinancieel.JaarPrijspeil.ToString();
            // The box starts at the current year, so the factor from a year to itself is shown as
            // 1.
            this.lblCorrectieFactor.Content = string.Format("{0:#,##0.0000}", 1);
        }

        #endregion

        #region Properties

        public SettingFinancieelEntity SettingFinancieel
        {
            set { m_settingFinancieel = value;
                  SetControls();}
        }
        public MessageBoxResult MessageBoxResult
        {
            get { return m_messageboxResult; }
        }
        public bool CorrigeerBestaandePrijzen
        {
            get { return this.chkCorrigeer.IsChecked.Value; }
        }
        public int? NieuwPrijspeil
        {
            get { return this.txtJaarPrijspeilNieuw.ValueInteger; }
        }

        #endregion

        #region Event handlers help methods

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reset first so that an unchanged year, or a No answer to either warning, leaves
                // Cancel as the result.
                m_messageboxResult = MessageBoxResult.Cancel;

                if (ValidateUserInput())
                {
                    // If the typed year equals the current one, no warning is shown and the result
                    // stays Cancel.
                    if (this.txtJaarPrijspeilNieuw.ValueInteger.Value != this.m_settingFinancieel.JaarPrijspeil)
                    {
                        if (this.chkCorrigeer.IsChecked.Value)
                        {
                            if (MessageBox.Show(
                                    MUI.winWijzigPrijspeilInvoer_Warning1Message,
                                    MUI.winWijzigPrijspeilInvoer_WarningHeader,
                                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                 m_messageboxResult = MessageBoxResult.OK;
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(
                                    MUI.winWijzigPrijspeilInvoer_Warning2Message,
                                    MUI.winWijzigPrijspeilInvoer_WarningHeader,
                                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                 m_messageboxResult = MessageBoxResult.OK;
                            }
                        }
                    }
                }
                // The window is hidden whether or not the change was confirmed; the caller tells
                // the two apart through MessageBoxResult.
                this.Hide();
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            m_messageboxResult = System.Windows.MessageBoxResult.Cancel;
            this.Hide();
        }

        private void txtJaarPrijspeilNieuw_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        
        private bool ValidateUserInput()
        {
            bool isValid = true;
          
            return isValid;
        }

        private void SetLblCorrectieFactor()
        {
            this.lblCorrectieFactor.Content = string.Format("{0:#,##0.0000}", GetPPCorrectieFactor());
        }

        /// <summary>
        /// Only text of exactly four characters is treated as a year, and only then is OK enabled.
        /// For example, "20" while the user is typing gives 1 with OK disabled, while a full year
        /// gives the calculator's factor from the current year to that year.
        /// </summary>
        public double GetPPCorrectieFactor()
        {
            int jrprijspNieuw;
            InflatieCorrectieCalculator pc;
            double retVal;

            try
            {
                if (this.txtJaarPrijspeilNieuw.Text.Length == 4)
                {
                    jrprijspNieuw = this.txtJaarPrijspeilNieuw.ValueInteger.Value;
                    pc = new InflatieCorrectieCalculator(this.m_settingFinancieel);
                    this.btnOK.IsEnabled = true;
                    retVal = pc.GetInflatiefactor(this.m_settingFinancieel.JaarPrijspeil, jrprijspNieuw);
                }
                else
                {
                    this.btnOK.IsEnabled = false;
                    retVal = 1;
                }
            }
            catch (Exception ex)
            {
                Main.ApplicationRnB.HandleException(ex);
                this.btnOK.IsEnabled = false;
                // Any failure in parsing or calculation is reported, OK stays disabled, and the
                // label shows a factor of zero.
                retVal = 0;
            }

            return retVal;
        }

        /// <summary>
        /// Each keystroke recomputes the factor, and that also enables or disables OK as a side
        /// effect.
        /// </summary>
        private void txtJaarPrijspeilNieuw_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.SetLblCorrectieFactor();
        }
        #endregion
    }
}
