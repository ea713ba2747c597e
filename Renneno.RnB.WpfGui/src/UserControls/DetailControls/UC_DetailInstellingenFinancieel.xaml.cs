/*
 * Shows and edits a cost group's financial setting: the interest rate, the starting year for the
 * net present value calculation, the price level year, a remark, and a grid of inflation rows
 * sorted by starting year. EntityToUI fills the controls from the shared m_setting and binds the
 * grid to its Inflatie collection, and UItoEntity writes the fields back. Grid buttons and key
 * presses change the collection in place and mark the parent dirty. Changing the price level goes
 * through a dialog and a task, after which the whole view is reloaded from the entity.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.Tasks;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.WpfGui.Windows;


namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// Interaction logic for UC_DetailInstellingenFinancieel.xaml
    /// </summary>
    public partial class UC_DetailInstellingenFinancieel : UserControl, IDisplayDetail
    {
        #region Class members

        SettingFinancieelEntity m_setting;

        #endregion

        #region Constructor

        public UC_DetailInstellingenFinancieel()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void EntityToUI(IEntityCore entity)
        {
            m_setting = (SettingFinancieelEntity)entity;

            if(dataGridControl1.IsBeingEdited)
                EndGridEditState();

            // Rente is stored as a fraction and shown as a percentage with two decimals: 0.035
            // becomes 3.50, formatted with the current culture. UItoEntity divides by 100 again.
            txtRente.Text = string.Format("{0:0.00}", m_setting.Rente * 100.0F);
            txtAanvangsjaarInflatie.Text = string.Format("{0:0}", m_setting.AanvangsjaarNcwcalc);
            // The price level year is shown in a label, not in an editable field, so it changes
            // only when btnWijzigPrijspeil leads to a reload.
            lblPrijspeilInvoer.Content = string.Format("{0:0}", m_setting.JaarPrijspeil);
            txtOpmerking.Text = m_setting.MultilingualExtender.Opmerking;
            txtOpmerking.SetMLteksten(m_setting.MultilingualExtender, enmMLTekstVeldId.Opmerkingen);

            // Rows are put in ascending order of KalJaarVanaf before binding, so the grid shows
            // the inflation periods in calendar order.
            m_setting.Inflatie.Sort(InflatieFields.KalJaarVanaf.FieldIndex, ListSortDirection.Ascending);
            dataGridControl1.ItemsSource = m_setting.Inflatie;

            dataGridControl1.ReadOnly = m_setting.GetProject().IsVergrendeld;
            btnAddGridRow.IsEnabled = !dataGridControl1.ReadOnly;
            btnDeleteGridRow.IsEnabled = !dataGridControl1.ReadOnly;

            btnWijzigPrijspeil.IsEnabled = !m_setting.GetProject().IsVergrendeld;
            btnWijzigPrijspeil.Visibility = WpfUtils.GetComplexEenvoudigVisibility(m_setting);
            // The read-only price level panel is shown whenever the change button is not Visible,
            // so the two replace each other.
            pnlPrijspeilEenvoudig.Visibility = (btnWijzigPrijspeil.Visibility == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;
        }

        public IEntityCore UItoEntity
        {
            get
            {
                EndGridEditState();

                float rente = (float)txtRente.ValueSingle.Value / 100.0F;
                m_setting.Rente = rente;
                m_setting.AanvangsjaarNcwcalc = txtAanvangsjaarInflatie.ValueInteger.Value;
                // The year is parsed back from the label text set in EntityToUI.
                m_setting.JaarPrijspeil = int.Parse(lblPrijspeilInvoer.Content.ToString());
                m_setting.MultilingualExtender.Opmerking = txtOpmerking.Text;

                return m_setting;
            }
        }

        /// <summary>
        /// Delete needs a selected row, and both buttons stay off while the grid is read-only.
        /// </summary>
        private void SetCurrentItemRelatedControls()
        {
            InflatieEntity inflatieEntity = (InflatieEntity)dataGridControl1.CurrentItem;
            btnDeleteGridRow.IsEnabled = !dataGridControl1.ReadOnly && inflatieEntity != null;
            btnAddGridRow.IsEnabled = !dataGridControl1.ReadOnly;
        }

        public void EndGridEditState()
        {
            dataGridControl1.EndEdit();
        }

        private void DataRow_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            SetCurrentItemRelatedControls();
        }

        private void dataGridControl1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if(!dataGridControl1.ReadOnly)
                    DirtyController.SetParentDirty(this);
            }
            catch(Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        private void btnAddGridRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if(dataGridControl1.IsBeingEdited)
                    EndGridEditState();

                DirtyController.SetParentDirty(this);
                InflatieEntity inflatieEntity = MainDAL.AddInflatie(m_setting);
                dataGridControl1.CurrentItem = inflatieEntity;
                SetCurrentItemRelatedControls();
            }
            catch(Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        private void btnDeleteGridRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if(dataGridControl1.IsBeingEdited)
                    EndGridEditState();

                InflatieEntity inflatieEntity = (InflatieEntity)dataGridControl1.CurrentItem;
                // The inflation row that starts at the required year cannot be deleted. The
                // handler returns before marking the parent dirty, so the refusal changes nothing.
                if(inflatieEntity.KalJaarVanaf == Constants.INFLATIE_VERPLICHTJAAR)
                {
                    MessageBox.Show(MUI.UC_DetailInstellingenFinancieel_DeleteInflatieErrorMessage,
                        MUI.UC_DetailInstellingenFinancieel_DeleteInflatieErrorHeader, MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                DirtyController.SetParentDirty(this);
                // The tracker is created first so that LLBLGen can record the removed inflation
                // row in it.
                if(m_setting.Inflatie.RemovedEntitiesTracker == null)
                    m_setting.Inflatie.RemovedEntitiesTracker = new InflatieCollection();
                MainDAL.RemoveItemFromCollection(m_setting, inflatieEntity, false);
                SetCurrentItemRelatedControls();
            }
            catch(Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        private void btnWijzigPrijspeil_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EndGridEditState();

                winWijzigPrijspeilInvoer winWijzigPrijspeil = new winWijzigPrijspeilInvoer();
                winWijzigPrijspeil.Owner = ApplicationRnB.WinMain;
                winWijzigPrijspeil.SettingFinancieel = m_setting;
                winWijzigPrijspeil.ShowDialog();

                // The task runs only when the dialog was confirmed with OK. It gets the new price
                // level, the correction factor and the flag for correcting existing prices.
                if(winWijzigPrijspeil.MessageBoxResult == MessageBoxResult.OK)
                {
                    TaskWijzigenPrijspeilInvoer task = new TaskWijzigenPrijspeilInvoer(true);
                    task.Run(m_setting.KostenGroep, winWijzigPrijspeil.NieuwPrijspeil.Value, winWijzigPrijspeil.GetPPCorrectieFactor(), winWijzigPrijspeil.CorrigeerBestaandePrijzen);                    
                    // Reloads every control from m_setting so that the label and other fields show
                    // what the task changed.
                    EntityToUI(m_setting);
                }
            }
            catch(Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        #endregion

    }

}
