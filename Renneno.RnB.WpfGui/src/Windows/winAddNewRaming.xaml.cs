/*
 * Dialog that collects the settings for a new project: its name, the price-level year, the data
 * language and the cost-group type, each exposed as a read-only property. The OK and Cancel
 * buttons hide the window instead of closing it, so these properties and MessageBoxResult can
 * still be read once the dialog is gone.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Renneno.RnB.Common;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    /// Interaction logic for winAddNewRaming.xaml
    /// </summary>
    public partial class winAddNewRaming : Window
    {
        /// <summary>
        /// Objectconstructor
        /// </summary>
        public winAddNewRaming()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Defaults the price level to the current year and the data language to the language
            // currently used for resources.
            this.txtPrijspeil.Text = DateTime.Now.Year.ToString();
            this.cmbDatataal.SelectedTaalIso = ApplicationRnB.AppCultureController.CurrentResourcingTaalIso;
        }

        public string NaamProject
        {
            get { return txtNaam.Text; }
        }

        public int JaarPrijspeil
        {
            // Falls back to the current year when the text is not a whole number, so "2019" gives
            // 2019 while "abc" or an empty box gives the current year.
            get { int jaar; return int.TryParse(txtPrijspeil.Text, out jaar) ? jaar : DateTime.Now.Year; }
        }

        public enmTaalIso DataTaal
        {
            get { return cmbDatataal.SelectedTaalIso; }
        }

        public enmKostenGroepType KostengroepType
        {
            get 
            {
                // Throws NotImplementedException when neither radio button is checked.
                if ((bool)radComplex.IsChecked) return enmKostenGroepType.projectComplex;
                if ((bool)radEenvoudig.IsChecked) return enmKostenGroepType.projectEenvoudig;

                throw new NotImplementedException();
            }
        }


        private MessageBoxResult m_messageboxResult;
        public MessageBoxResult MessageBoxResult
        {
            get { return m_messageboxResult; }
        }

        private void txtNaam_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Ignores changes that happen before the window has loaded.
            if (!this.IsLoaded) return;

            // OK is only enabled while the name contains at least one character.
            btnOK.IsEnabled = txtNaam.Text.Length > 0;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // With an empty name the result is left unchanged.
            if (txtNaam.Text.Length > 0) m_messageboxResult = MessageBoxResult.OK;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            m_messageboxResult = MessageBoxResult.Cancel;
            this.Hide();
        }
    }
}
