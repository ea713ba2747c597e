/*
 * Edits one general participant inside a TabItem: EntityToUI fills the text boxes and builds the
 * tab header, and UItoEntity copies the boxes back into the entity. The header shows the role
 * text, or a bracketed placeholder while the role is empty, and offers a delete button only when
 * the project is not locked. Confirming the delete raises DeleteTabRequested so the owning control
 * removes the tab and the participant.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.Main;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.ValidationRules;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// Interaction logic for uc_detailAlgemeenParticipantTab.xaml
    /// </summary>
    public partial class UC_DetailAlgemeenParticipantTab : System.Windows.Controls.UserControl, IDisplayDetail
    {
        /// <summary>
        /// Participant shown now; set by EntityToUI, which must run before UItoEntity or any header
        /// refresh.
        /// </summary>
        private AlgParticipantEntity m_algParticipant;
        /// <summary>
        /// Raised with the participant entity as sender and null arguments, after the user confirms
        /// the delete.
        /// </summary>
        public event EventHandler DeleteTabRequested;
        /// <summary>
        /// Header label built in code by SetTabHeader; RefreshTabHeaderText writes to it, so it
        /// must exist first.
        /// </summary>
        private TextBlock txtTabHeader;

        public UC_DetailAlgemeenParticipantTab()
        {
            InitializeComponent();
        }

        public void EntityToUI(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore entity)
        {
            m_algParticipant = (AlgParticipantEntity)entity;

            // Header is built before the fields are filled, and its text is set last because it
            // reads txtRol.
            SetTabHeader();

            this.txtRol.Text = m_algParticipant.Rol;
            this.txtNaam.Text = m_algParticipant.Naam;
            this.txtCp.Text = m_algParticipant.Cp;
            this.txtTel.Text = m_algParticipant.Tel;
            this.txtEmail.Text = m_algParticipant.Email;
            this.txtAdres.Text = m_algParticipant.Adres;
            this.txtReferentiecode.Text = m_algParticipant.Referentiecode;
            this.txtDossiernr.Text = m_algParticipant.Dossiernr;

            RefreshTabHeaderText();
        }

        /// <summary>
        /// Writes the text boxes straight back into the entity and returns that same instance; the
        /// header is left alone.
        /// </summary>
        public SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore UItoEntity
        {
            get
            {
                m_algParticipant.Rol = this.txtRol.Text;
                m_algParticipant.Naam = this.txtNaam.Text;
                m_algParticipant.Cp = this.txtCp.Text;
                m_algParticipant.Tel = this.txtTel.Text;
                m_algParticipant.Email = this.txtEmail.Text;
                m_algParticipant.Adres = this.txtAdres.Text;
                m_algParticipant.Referentiecode = this.txtReferentiecode.Text;
                m_algParticipant.Dossiernr = this.txtDossiernr.Text;

                return m_algParticipant;
            }
        }



        #region Tabheader

        private void RefreshTabHeaderText()
        {
            // With an empty role the header shows "<" plus the localized role label plus ">".
            this.txtTabHeader.Text = string.IsNullOrEmpty(this.txtRol.Text) ? string.Format("<{0}>", MUI.UC_DetailAlgemeenParticipantTab_Rol) : this.txtRol.Text;
        }

        /// <summary>
        /// Each call builds a new header panel and assigns it to the parent TabItem, replacing the
        /// old one, so this control must already be that tab's content. The delete button is only
        /// added while the owning project is not locked.
        /// </summary>
        private StackPanel SetTabHeader()
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;

            // Header tekst
            this.txtTabHeader = new TextBlock();
            this.txtTabHeader.Margin = new Thickness(2, 0, 2, 0);
            this.txtTabHeader.VerticalAlignment = VerticalAlignment.Center;
            this.txtTabHeader.Name = "txtTabHeader";
            sp.Children.Add(this.txtTabHeader);

            if (!m_algParticipant.SettingAlgemeen.GetProject().IsVergrendeld)
            {
                // kruisje
                Image image = TaskImageBroker.GetImage2("cross.png");
                Button button = new Button();
                button.Content = image;
                button.Height = 14;
                button.Width = 14;
                button.Margin = new Thickness(10, 0, 0, 0);
                button.Click += new RoutedEventHandler(btnDeleteTab_Click);
                sp.Children.Add(button); // button inside sp
            }

            // Assign stackpanel to header
            ((TabItem)this.Parent).Header = sp;

            return sp;
        }

        private void btnDeleteTab_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The event fires only when the user answers OK; Cancel leaves the tab and the
                // participant untouched.
                if (MessageBox.Show(MUI.UC_DetailAlgemeenParticipantTab_DeleteTabMessage, MUI.UC_DetailAlgemeenParticipantTab_DeleteTabHeader, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK)
                {
                    this.DeleteTabRequested(m_algParticipant, null);
                }
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        /// <summary>
        /// Keeps the header in step with the role while the user types.
        /// </summary>
        private void txtRol_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                RefreshTabHeaderText();
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }


        #endregion

    }


}
