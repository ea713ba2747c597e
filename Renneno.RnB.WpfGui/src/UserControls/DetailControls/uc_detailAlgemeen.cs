/*
 * Edits a general settings entity: its location name, code and multilingual remark go in text
 * boxes, its input items in an Xceed data grid, and each participant in a tab of its own.
 * EntityToUI loads the entity, makes the grid and buttons read-only when the project is locked,
 * and rebuilds the participant tabs. UItoEntity pushes everything back, including every
 * participant tab's fields. Tabs are matched to participants by reference through TabItem.Tag, and
 * the buttons and grid keystrokes mark the parent dirty before the data layer changes the
 * collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using Xceed.Wpf.DataGrid;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.DataentryControls;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// Interaction logic for uc_detailAlgemeen.xaml
    /// </summary>
    public partial class UC_DetailAlgemeen : System.Windows.Controls.UserControl, IDisplayDetail
    {
        /// <summary>
        /// The setting shown now; every handler and UItoEntity works on it, so EntityToUI must run
        /// first.
        /// </summary>
        private SettingAlgemeenEntity m_setting;

        public UC_DetailAlgemeen()
        {
            InitializeComponent();
        }

        public void EntityToUI(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore entity)
        {
            m_setting = (SettingAlgemeenEntity)entity;

            // Ends a pending grid edit before the source is swapped, so the edit lands on the
            // previous setting's row.
            if (this.dataGridControl1.IsBeingEdited)
            {
                EndGridEditState();
            }

            // The project's lock flag drives read-only mode, and the three buttons below mirror
            // it.
            this.dataGridControl1.ReadOnly = m_setting.GetProject().IsVergrendeld;

            this.txtLocatieNaam.Text = m_setting.LocatieNaam;
            this.txtGlobiscode.Text = m_setting.GlobisCode;

            txtOpmerking.Text = m_setting.MultilingualExtender.Opmerking;
            txtOpmerking.SetMLteksten(m_setting.MultilingualExtender, enmMLTekstVeldId.Opmerkingen);
            
            // Items are sorted ascending by Sleutel before being bound, so the grid shows them in
            // that order.
            m_setting.AlgInvoerItem.Sort((int)AlgInvoerItemFieldIndex.Sleutel, System.ComponentModel.ListSortDirection.Ascending);
            this.dataGridControl1.ItemsSource = m_setting.AlgInvoerItem;


            this.btnAddGridRow.IsEnabled = !dataGridControl1.ReadOnly;
            this.btnDeleteGridRow.IsEnabled = !dataGridControl1.ReadOnly;
            this.btnAddParticipant.IsEnabled = !dataGridControl1.ReadOnly;

            
            SetTabcontrol();
        }

        public SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore UItoEntity
        {
            get
            {
                // Commits a pending grid edit first, so the last typed cell value is in the entity
                // that gets returned.
                EndGridEditState();
                
                m_setting.LocatieNaam = this.txtLocatieNaam.Text;
                m_setting.GlobisCode = this.txtGlobiscode.Text;
                m_setting.MultilingualExtender.Opmerking = txtOpmerking.Text;                
                
                // The getter is only read for its side effect of copying each tab's text boxes
                // into its participant. Every participant must have a tab, or the Content lookup
                // fails on the null that GetParticipantTab returns.
                foreach (AlgParticipantEntity algParticipant in (AlgParticipantCollection)m_setting.AlgParticipant)
                {
                    UC_DetailAlgemeenParticipantTab ucDetailAlgemeenParticipantTab = (UC_DetailAlgemeenParticipantTab)GetParticipantTab(algParticipant).Content;
                    ucDetailAlgemeenParticipantTab.UItoEntity.ToString();
                }
                
                return m_setting;
            }
        }


        private void btnAddParticipant_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The data layer creates the participant inside m_setting; a tab is then built and
                // selected for it.
                AlgParticipantEntity algPaticippant = MainDAL.AddAlgParticipant(m_setting);
                DirtyController.SetParentDirty(this);
                TabItem tabItem = CreateParticipantTab(algPaticippant);
                SelectParticipantTab(algPaticippant);
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        private void SetCurrentItemRelatedControls()
        {
            // Delete is enabled only when a current row exists and the grid is editable; add
            // depends on editability alone.
            AlgInvoerItemEntity algInvoerItemEntity = (AlgInvoerItemEntity)this.dataGridControl1.CurrentItem;
            this.btnDeleteGridRow.IsEnabled = (algInvoerItemEntity != null && !this.dataGridControl1.ReadOnly);
            this.btnAddGridRow.IsEnabled = !this.dataGridControl1.ReadOnly;
        }


        public void EndGridEditState()
        {
            this.dataGridControl1.EndEdit();
        }

        #region Event handlers

        // http://stackoverflow.com/questions/18635761/refreshing-xceed-c-sharp-wpf-grid/18654951#18654951
        private void DataRow_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.SetCurrentItemRelatedControls();
        }

        private void dataGridControl1_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Any key released in an editable grid counts as a change, even one that did not
                // alter a value.
                if (!this.dataGridControl1.ReadOnly)
                {
                    DirtyController.SetParentDirty(this);
                }
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        private void btnAddGridRow_Click(object sender, RoutedEventArgs e)
        {
            if (this.dataGridControl1.IsBeingEdited)
            {
                EndGridEditState();
            }

            DirtyController.SetParentDirty(this);


            // The new row is named from the count before adding, so with 3 items it is named "item
            // 4". It then becomes the current row.
            AlgInvoerItemEntity algInvoerItemEntity = MainDAL.AddAlgInvoerItem(m_setting, string.Format("item {0}", m_setting.AlgInvoerItem.Count + 1));


            this.dataGridControl1.CurrentItem = algInvoerItemEntity;
            this.SetCurrentItemRelatedControls();
        }

        private void btnDeleteGridRow_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.dataGridControl1.IsBeingEdited)
            {
                EndGridEditState();
            }

            DirtyController.SetParentDirty(this);

            AlgInvoerItemEntity algInvoerItemEntity = (AlgInvoerItemEntity)this.dataGridControl1.CurrentItem;

            // The tracker is created before removal so the collection records the removed entity
            // and does not just drop it.
            if (m_setting.AlgInvoerItem.RemovedEntitiesTracker == null)
            {
                m_setting.AlgInvoerItem.RemovedEntitiesTracker = new AlgInvoerItemCollection();
            }

            // Passes whatever row is current, so the state refresh afterwards disables delete once
            // no current row is left.
            MainDAL.RemoveItemFromCollection(m_setting, algInvoerItemEntity, false);
            this.SetCurrentItemRelatedControls();
        }

        #endregion

        /// <summary>
        /// Removes every tab except the first, which is kept, and adds one tab per participant
        /// sorted ascending by Rol. With 4 tabs the loop runs 3 times, always removing index 1.
        /// </summary>
        private void SetTabcontrol()
        {
            int i, k;

            
            i = this.tabControl1.Items.Count;
            for (k = 1; k < i; k++)
            {
                this.tabControl1.Items.RemoveAt(1);
            }

            ((AlgParticipantCollection)m_setting.AlgParticipant).Sort((int)AlgParticipantFieldIndex.Rol, System.ComponentModel.ListSortDirection.Ascending);

            foreach (AlgParticipantEntity participant in (AlgParticipantCollection)m_setting.AlgParticipant)
            {
                CreateParticipantTab(participant);
            }
        }


        /// <summary>
        /// The tab is given its content before EntityToUI runs, because the participant control
        /// builds its header through its Parent, which must then be this TabItem.
        /// </summary>
        private TabItem CreateParticipantTab(AlgParticipantEntity participant)
        {
            TabItem t = new TabItem();            
            UC_DetailAlgemeenParticipantTab d = new UC_DetailAlgemeenParticipantTab();

            t.Content = d;
            this.tabControl1.Items.Add(t);
            
            t.Tag = participant;

            d.EntityToUI(participant);

            // The participant control raises this event with the participant entity as its sender,
            // not with the control itself.
            d.DeleteTabRequested += new System.EventHandler(ucDetailAlgemeenParticipantTab_DeleteTabRequested);

            return t;
        }


        /// <summary>
        /// Compares by reference and returns null when no tab carries the participant.
        /// </summary>
        private TabItem GetParticipantTab(AlgParticipantEntity participant)
        {
            foreach (TabItem tabItem in this.tabControl1.Items)
            {
                if (tabItem.Tag == participant)
                {
                    return tabItem;
                }
            }
            return null;
        }

        private void SelectParticipantTab(AlgParticipantEntity participant)
        {
            GetParticipantTab(participant).IsSelected = true;
        }

        /// <summary>
        /// Reloads an existing tab's fields and header from the participant.
        /// </summary>
        private void RefreshParticipantTab(AlgParticipantEntity participant)
        {
            TabItem tabItem = GetParticipantTab(participant);
            UC_DetailAlgemeenParticipantTab ucDetailAlgemeenParticipantTab = (UC_DetailAlgemeenParticipantTab)tabItem.Content;
            ucDetailAlgemeenParticipantTab.EntityToUI(participant);
        }

        /// <summary>
        /// Removes the tab first, then marks the parent dirty and takes the participant out of the
        /// setting's collection.
        /// </summary>
        void ucDetailAlgemeenParticipantTab_DeleteTabRequested(object sender, EventArgs e)
        {
            AlgParticipantEntity algParticipantEntity = (AlgParticipantEntity)sender;
            TabItem tabItem = GetParticipantTab(algParticipantEntity);
            
            tabControl1.Items.Remove(tabItem);
            DirtyController.SetParentDirty(this);
            MainDAL.RemoveItemFromCollection(m_setting, algParticipantEntity, false);
        }

    }


}
