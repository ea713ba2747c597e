/*
 * Shows a cost item that is entered as a single NCW amount. EntityToUI loads its name, remark,
 * Ncwinvoer and labels, and UItoEntity writes name, remark and amount back. ShowKansRisico marks a
 * negative amount and runs again after each write-back, so the label follows the stored value.
 */
using System.Windows.Controls;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.WpfGui.Main;
using System;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// Interaction logic for UC_DetailKostenpostNCW.xaml
    /// </summary>
    public partial class UC_DetailKostenpostNCW : UserControl, IDisplayDetail
    {
        /// <summary>
        /// Set by EntityToUI; UItoEntity and ShowKansRisico need it.
        /// </summary>
        private KostenPostEntity m_entity;

        public UC_DetailKostenpostNCW()
        {
            InitializeComponent();
            
        }

        public void EntityToUI(IEntityCore entity)
        {
            m_entity = (KostenPostEntity)entity;

            txtNaam.Text = m_entity.Naam;
            txtNaam.SetMLteksten(m_entity.MultilingualExtender, enmMLTekstVeldId.Naam);
            txtOpmerking.Text = m_entity.MultilingualExtender.Opmerking;
            txtOpmerking.SetMLteksten(m_entity.MultilingualExtender, enmMLTekstVeldId.Opmerkingen);
            // String.Format turns a null amount into an empty string, so an unset value shows as
            // an empty box.
            txtNCWinvoer.Text = String.Format("{0}", m_entity.Ncwinvoer);

            this.lblNaam.Content = MUI.UC_DetailKostenpostNCW_NaamRisico;
            this.lblInstructie.Text = MUI.UC_DetailKostenpostNCW_Invulinstructie + ", " + MUI.exbtw + ".";
            ShowKansRisico();

            if (entity.IsNew)
            {
                this.txtNaam.SetKeyboardFocus();
                this.txtNaam.SelectAll();
            }
        }

        public IEntityCore UItoEntity
        {
            get
            {
                m_entity.MultilingualExtender.Naam = txtNaam.Text;
                m_entity.MultilingualExtender.Opmerking = txtOpmerking.Text;
                m_entity.Ncwinvoer = txtNCWinvoer.ValueDecimal;
                ShowKansRisico();
                return m_entity;
            }
        }

        private void ShowKansRisico()
        {
            // Only a non-null negative amount gets the suffix, e.g. -500 shows " (" +
            // MUI.meevaller + ")", while null, zero or positive clear the label.
            lblKansRisico.Content = m_entity.Ncwinvoer != null && m_entity.Ncwinvoer < 0 ? String.Format(" ({0})", MUI.meevaller) : String.Empty;

            
        }


    }
}
