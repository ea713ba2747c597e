/*
 * Shows and edits a cost group's phasing setting. The choices are concrete phases, the parent
 * group's phasing, or none, plus an editable grid of phases. EntityToUI loads the entity into the
 * grid and radio buttons. The event handlers then change the shared m_setting and its Fase
 * collection in place and mark the parent dirty through DirtyController. UItoEntity writes the
 * radio choice and remark back and returns the same entity. EnableButtons is called after every
 * change so that the move, add and delete buttons follow the current row, the lock state and the
 * chosen option.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Xceed.Wpf.DataGrid;
using Renneno.RnB.Common;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.Tasks;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.WpfGui.Windows;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// Interaction logic for UC_DetailInstellingenFasering.xaml
    /// </summary>
    public partial class UC_DetailInstellingenFasering : UserControl, IDisplayDetail
    {

        #region Class members

        /// <summary>
        /// Set by EntityToUI and used by every other method, so no handler may run before an entity
        /// has been loaded.
        /// </summary>
        SettingFaseringEntity m_setting;

        #endregion

        #region Constructor

        public UC_DetailInstellingenFasering()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void EntityToUI(IEntityCore entity)
        {
            // Volgende statement cancelled de edit state van de verzameling. Bij het weer uitlezen,
            // crasht de applicatie dáárom.
            if(dataGridControl1.IsBeingEdited)
                EndGridEditState();

            // Sorting comes before CheckSortNummers because that check only compares neighbouring
            // items, which finds duplicates only in a sorted list.
            m_setting = (SettingFaseringEntity)entity;
            m_setting.Fase.SortOnSortNr();

            // Runs before the grid is bound, so any renumbering is already in place when the rows
            // first appear.
            CheckSortNummers();

            // Opmerking en vertalingen
            txtOpmerking.Text = m_setting.MultilingualExtender.Opmerking;
            txtOpmerking.SetMLteksten(m_setting.MultilingualExtender, enmMLTekstVeldId.Opmerkingen);

            // The grid edits the Fase collection directly, so cell edits, additions and removals
            // land on the entity without a separate copy step.
            dataGridControl1.ItemsSource = m_setting.Fase;

            SetFaseringsControls();
        }

        /// <summary>
        /// Walks adjacent pairs of the sorted phases; for example, numbers 0,1,1,2 flag items 1 and
        /// 2. If the user says Yes, the loop stops and normalizes the whole collection once. If the
        /// user says No, an information box follows and scanning goes on, so each further duplicate
        /// pair asks again.
        /// </summary>
        private void CheckSortNummers()
        {
            // A delicate populating method might have resulted in duplicate sortnummers.
            // Check the collection and repair if the user agrees.
            bool isPerformSortnrRepair = false;
            for(int i = 1; i < m_setting.Fase.Count; i++)
            {
                if(m_setting.Fase[i].SortNr == m_setting.Fase[i - 1].SortNr)
                {
                    string msg = string.Format(MUI.UC_DetailInstellingenFasering_SortNrErrorMessage,
                        m_setting.Fase[i - 1].MultilingualExtender.Naam,
                        m_setting.Fase[i].MultilingualExtender.Naam, m_setting.Fase[i].SortNr);

                    if(MessageBox.Show(msg, MUI.UC_DetailInstellingenFasering_SortNrErrorHeader,
                        MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        isPerformSortnrRepair = true;
                        break;
                    }
                    else
                    {
                        MessageBox.Show(MUI.UC_DetailInstellingenFasering_SortNrErrorCancelled,
                            MUI.UC_DetailInstellingenFasering_SortNrErrorHeader, MessageBoxButton.OK,
                            MessageBoxImage.Information);
                    }
                }
            }

            if(isPerformSortnrRepair)
                MainDAL.SortNrNormalize(m_setting.Fase, true);
        }

        /// <summary>
        /// Commits any pending grid edit first, then maps the radio buttons to FaseringOptie: 1
        /// concrete, 2 parent's phasing, 3 none. The same mapping is read back in
        /// SetFaseringsControls. It throws when none of the three is checked.
        /// </summary>
        public IEntityCore UItoEntity
        {
            get
            {
                EndGridEditState();

                if((bool)radFaseringVirtueel.IsCheckedEx)
                    m_setting.FaseringOptie = 2;
                else if((bool)radFaseringGeen.IsCheckedEx)
                    m_setting.FaseringOptie = 3;
                else if((bool)radFaseringConcreet.IsCheckedEx)
                    m_setting.FaseringOptie = 1;
                else
                    throw new NotImplementedException();

                m_setting.MultilingualExtender.Opmerking = txtOpmerking.Text;

                return m_setting;
            }
        }

        /// <summary>
        /// A project-level cost group has no parent, so the parent-phasing option is disabled and
        /// shown without a name. Otherwise the label names the cost group that holds the concrete
        /// phasing, found from the parent. The grid can be edited only under option 1, and it is
        /// read-only whenever the project is locked.
        /// </summary>
        private void SetFaseringsControls()
        {
            if(m_setting.KostenGroep.IsProject)
            {
                radFaseringVirtueel.Content = MUI.UC_DetailInstellingenFasering_GebruikFaseringBovenliggendeKostengroep;
                radFaseringVirtueel.IsEnabled = false;
            }
            else
            {
                radFaseringVirtueel.Content =
                        MUI.UC_DetailInstellingenFasering_GebruikFaseringBovenliggendeKostengroep +
                        " '" + m_setting.KostenGroep.KostenGroepParent.GetSettingFaseringConcreet().KostenGroep.Naam + "';";
                radFaseringVirtueel.IsEnabled = true;
            }

            radFaseringConcreet.IsCheckedEx = m_setting.FaseringOptie == 1 ? true : false;
            radFaseringGeen.IsCheckedEx = m_setting.FaseringOptie == 3 ? true : false;
            radFaseringVirtueel.IsCheckedEx = m_setting.FaseringOptie == 2 ? true : false;
            dataGridControl1.IsEnabled = m_setting.FaseringOptie == 1 ? true : false;

            dataGridControl1.ReadOnly = m_setting.GetProject().IsVergrendeld;

            EnableButtons();
        }

        /// <summary>
        /// The message is built before the sender is examined because the same text is used on both
        /// refusal paths. If the group contains phase-dependent cost items, any change is refused.
        /// SetFaseringsControls then puts the radios back from m_setting, whose FaseringOptie has
        /// not changed yet because only UItoEntity writes it. Without such items, only the grid's
        /// enabled state follows the new choice.
        /// </summary>
        private void radFasering_Changed(object sender, RoutedEventArgs e)
        {
            KostenGroepEntity kostenGroep = m_setting.KostenGroep;
            string msg = string.Format(MUI.UC_DetailInstellingenFasering_FaseringInstelErrorMessage,
            kostenGroep.GetSettingFaseringConcreet().KostenGroep.Naam);

            // Check if faseringsinstelling changes and complies with restrictions. Remember that
            // the radiobutton event handlers fire recursively: if the user sets radFaseringGeen, the
            // event handler will also be triggered for radFaseringGeen:IsChecked = false.
            if(sender == radFaseringGeen || sender == radFaseringVirtueel)
            {
                if(m_setting.KostenGroep.BevatFaseAfhankelijkeKostenposten())
                {
                    MessageBox.Show(msg, MUI.UC_DetailInstellingenFasering_FaseringInstelErrorHeader,
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    SetFaseringsControls();
                }
                else
                {
                    dataGridControl1.IsEnabled = false;
                }
            }
            else if(sender == radFaseringConcreet)
            {
                if(m_setting.KostenGroep.BevatFaseAfhankelijkeKostenposten())
                {
                    MessageBox.Show(msg, MUI.UC_DetailInstellingenFasering_FaseringInstelErrorHeader,
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    SetFaseringsControls();
                }
                else
                {
                    dataGridControl1.IsEnabled = true;
                }
            }
            else
                throw new NotImplementedException();

            EnableButtons();
        }

        /// <summary>
        /// The move buttons assume that sort numbers run from 0 to Count-1. With three phases,
        /// SortNr 0 disables Up and SortNr 2 disables Down. A phase can be deleted only when no
        /// cost periods exist for it, the project is unlocked and the concrete option is checked.
        /// The tooltip explains which case applies.
        /// </summary>
        private void EnableButtons()
        {
            bool isVergrendeld = m_setting.GetProject().IsVergrendeld;
            FaseEntity faseEntity = (FaseEntity)dataGridControl1.CurrentItem;
            btnSortMoveUp.IsEnabled = !isVergrendeld && faseEntity != null && faseEntity.SortNr > 0;
            btnSortMoveDown.IsEnabled = !isVergrendeld && faseEntity != null && faseEntity.SortNr < (m_setting.Fase.Count - 1);

            // kostenposten zijn aangemaakt op deze fase => niet te verwijderen; niet bewerken.
            if(faseEntity == null)
                btnDeleteGridRow.IsEnabled = false;
            else if(faseEntity.SettingFasering.KostenGroep.GetAllKostenperiodes(faseEntity.FaseId).Count == 0)
            {
                btnDeleteGridRow.IsEnabled = !isVergrendeld && ((bool)radFaseringConcreet.IsCheckedEx);
                btnDeleteGridRow.ToolTip = string.Format(MUI.UC_DetailInstellingenFasering_VerwijderFaseTooltip1, faseEntity.MultilingualExtender.Naam);
            }
            else
            {
                btnDeleteGridRow.IsEnabled = false;
                btnDeleteGridRow.ToolTip = string.Format(MUI.UC_DetailInstellingenFasering_VerwijderFaseTooltip2, faseEntity.MultilingualExtender.Naam);
            }

            btnAddGridRow.IsEnabled = !isVergrendeld && ((bool)radFaseringConcreet.IsCheckedEx);
        }

        /// <summary>
        /// If EndEdit throws ArgumentNullException, the edit is cancelled and pending cell changes
        /// are dropped instead of committed. Any other exception is passed on to the caller.
        /// </summary>
        public void EndGridEditState()
        {
            // Get the FaseEntity and save its datafields.
            try { dataGridControl1.EndEdit(); }
            catch(ArgumentNullException)
            {
                dataGridControl1.CancelEdit();
                return;
            }
            catch
            {
                throw;
            }
        }

        private void DataRow_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EnableButtons();
        }

        /// <summary>
        /// Any key released in an editable grid marks the parent dirty, including keys that change
        /// nothing.
        /// </summary>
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

        private void btnSortMove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both move buttons share this handler, and the sender decides the direction.
                bool isMoveDown = (sender == btnSortMoveDown);

                // Pending cell edits are committed before the reorder so they stay with the row
                // being moved.
                EndGridEditState();
                FaseEntity faseEntity = (FaseEntity)dataGridControl1.CurrentItem;

                DirtyController.SetParentDirty(this);
                MainDAL.ChangeSortNr<FaseEntity>(m_setting.Fase, faseEntity, isMoveDown, false);

                EnableButtons();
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
                // The default name is the phase text followed by the new count; with three phases
                // the new one is numbered 4. The duration starts at 1.
                FaseEntity faseEntity = MainDAL.AddFase(m_setting, string.Format("{0} {1}", MUI.Fase, m_setting.Fase.Count + 1));
                faseEntity.Duur = 1;
                // Selecting the new row makes EnableButtons judge the buttons for it.
                dataGridControl1.CurrentItem = faseEntity;

                EnableButtons();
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

                DirtyController.SetParentDirty(this);
                FaseEntity faseEntity = (FaseEntity)dataGridControl1.CurrentItem;
                // LLBLGen places entities removed from a collection into its
                // RemovedEntitiesTracker, so the tracker is created before the removal to record
                // the deleted phase.
                if(m_setting.Fase.RemovedEntitiesTracker == null)
                    m_setting.Fase.RemovedEntitiesTracker = new FaseCollection();
                MainDAL.RemoveItemFromCollection(m_setting, faseEntity, false);

                EnableButtons();
            }
            catch(Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        private void btnVertalingen_Click(object sender, RoutedEventArgs e)
        {
            // Each row's translation button carries its own FaseEntity as CommandParameter, so the
            // handler works on that row even if it is not the current one.
            FaseEntity faseEntity = (FaseEntity)((Button)sender).CommandParameter;
            dataGridControl1.CurrentItem = faseEntity;

            winVertaalFormSmall winMl = new winVertaalFormSmall();
            winMl.Owner = ApplicationRnB.WinMain;
            // The dialog receives the normalized name translations and opens read-only when the
            // grid is read-only, that is, when the project is locked.
            winMl.EntityToUI(faseEntity.MultilingualExtender.GetMLtekstenFullyNormalized(enmMLTekstVeldId.Naam), dataGridControl1.ReadOnly);
            winMl.ShowDialog();

            if(winMl.IsDirty)
            {
                DirtyController.SetParentDirty(this);

                // Refresh naam listitem.
                DataRow dataRow = dataGridControl1.GetContainerFromItem(faseEntity) as DataRow;
                // The grid row does not pick up the changed name by itself, so the Naam cell is
                // overwritten with the new value.
                dataRow.Cells["Naam"].Content = faseEntity.MultilingualExtender.Naam;
            }
        }

        #endregion

    }

}
