/*
 * Lets the user review and edit the translations of all multilingual texts below a
 * KostenGroepEntity. EntityToUI collects the texts and pivots them into a DataTable with one row
 * per entity type, entity and field and one column per language, then binds that table to the
 * master list. The selected row's texts go to the detail control uC_InlineVertalen1. Save writes
 * the detail texts and copies them back into the pivot row, while undo copies the pivot row back
 * into the entities. IsDirty switches the toolbar between reading and writing and locks the master
 * list while edits are pending. EntityToUI must run first, since every other path uses _raming,
 * _tekstenAll and _talenIso.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.Windows
{
    public partial class winVertaalformBig : Window ,  IDirty  
    {
        /// <summary>
        /// Every text under the raming, filled by AppendAllDescendantMLTeksten; the pivot rows and
        /// the detail selection are derived from it.
        /// </summary>
        private MltekstCollection _tekstenAll;
        /// <summary>
        /// Deferred query over _tekstenAll for the selected pivot row; save, undo and the selection
        /// event all work on it.
        /// </summary>
        private IEnumerable<IMltekstEntity>_mlTekstenForDetailcontrol;

        private List<enmTaalIso> _talenIso;
        private bool _isUnmutable;
        /// <summary>
        /// Table bound to the master list; its rows hold the last loaded or saved text per language
        /// and are the source for undo.
        /// </summary>
        private DataTable  listviewSourceData;
        /// <summary>
        /// Raised after a selection, with the entity that owns the first detail text as sender and
        /// null arguments.
        /// </summary>
        public event EventHandler SelectedEntityChangedByUI;

        #region ctor
        public winVertaalformBig()
    		{
      			 InitializeComponent();
        }
		#endregion

		#region public

        public void EntityToUI(KostenGroepEntity raming, bool isUnmutable)
        {
            _raming = raming;
            _isUnmutable = isUnmutable;
            SetCrudToolbar();

            _talenIso = _raming.GetTalenAlsList();
            _tekstenAll = new MltekstCollection();
            _raming.AppendAllDescendantMLTeksten(_tekstenAll);
            listviewSourceData = GetAsPivottable();
            AddColumns();
            // Keeps the selection handler out while the source is bound, so it neither fills the
            // detail nor raises SelectedEntityChangedByUI.
            m_skipEvents = true;
            this.PivottedMasterGrid.ItemsSource = listviewSourceData.DefaultView;
            m_skipEvents = false;
            // With no rows, the detail control keeps whatever it showed before.
            if (PivottedMasterGrid.Items.Count > 0)
            {
                PivottedMasterGrid.SelectedIndex = 0;
                DetailEntityToUI();
            }

        }
        private void AddColumns()
        {
            foreach (enmTaalIso taal in _talenIso)
            {
                GridViewColumn newColumn = new GridViewColumn();
                // The binding path matches the "TekstTaal" + language column names that
                // GetAsPivottable builds, with the enum name as suffix.
                newColumn.DisplayMemberBinding = new System.Windows.Data.Binding("TekstTaal" + taal);
                Image img = TaskImageBroker.GetImage2("flags/" + taal + ".png");
                img.Height = 16;
                img.Width = 16;
                newColumn.Header = img;
                this.gridView1.Columns.Add(newColumn);
            }
        }
        private DataTable GetAsPivottable()
        {
            DataTable pivotTable = new DataTable();
            pivotTable.Columns.Add("PivotRowId", typeof(string));
            pivotTable.Columns.Add("VeldNaam", typeof(string));

            foreach (enmTaalIso taal in _talenIso)
                pivotTable.Columns.Add("TekstTaal" + taal, typeof(string));


            Dictionary<string, DataRow> dPivotRows = new Dictionary<string, DataRow>();
            foreach (IMltekstEntity m in _tekstenAll)
            {
                if (string.IsNullOrEmpty(m.Tekst))
                    continue;
                // The key joins type, entity id and field with '|'; for example type 2, entity g
                // and field 7 give "2|g|7". DetailEntityToUI splits it back in that order.
                string key = string.Join("|", m.EntiteitTypeId, m.EntiteitId, m.VeldId);
                DataRow dr;
                if (dPivotRows.ContainsKey(key))
                    dr = (DataRow)dPivotRows[key];
                else
                {
                    // A new row is only tracked in the dictionary here; it enters the table in the
                    // loop below.
                    dr = pivotTable.NewRow();
                    dr["PivotRowId"] = key;
                    dPivotRows.Add(key, dr);
                }
                dr["VeldNaam"] = Utils.GetMLVeldnaam((enmMLTekstVeldId)m.VeldId);
                dr["TekstTaal" + (enmTaalIso)m.TaalId] = m.Tekst;
            }
            foreach (DataRow row in dPivotRows.Values)
            {
                // Stays true while every language cell counts as unfilled by
                // MltekstEntity.IsOningevuldeTekst, and rows where all cells do are left out of
                // the table.
                bool isNietInviewModus = true;
                foreach (enmTaalIso taal in _talenIso)
                {
                    // A language with no text holds DBNull in its cell, which ToString turns into
                    // an empty string.
                    string s = row["TekstTaal" + taal].ToString();
                    isNietInviewModus = isNietInviewModus && MltekstEntity.IsOningevuldeTekst(s);
                }
                if (!isNietInviewModus)
                    pivotTable.Rows.Add(row);
            }
            return pivotTable;
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void listView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_skipEvents)
                return;
            try
            {
                DetailEntityToUI();
                if (SelectedEntityChangedByUI != null)
                {
                    // The owner is looked up from the first detail text's Id, so First throws if
                    // the selection has no texts, and the catch below handles it.
                    var e2 = _raming.FindEntityFromMLTekst(_mlTekstenForDetailcontrol.First().Id) as IEntityCore;
                    e2.IsDirty = false; // to avoid sa part in IsDirty test. Not by the ORM business rules itself to avoid extra db action
                    SelectedEntityChangedByUI(e2, null);
                }
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex); 
            }
        }
        public string SelectedPivotRowId
        {
            get
            {
                // Returns null when the list has no current item, which DetailEntityToUI treats as
                // nothing to show.
                if (PivottedMasterGrid.Items.CurrentItem == null)
                    return null;
                else
                    return ((DataRowView)PivottedMasterGrid.Items.CurrentItem)["PivotRowId"].ToString();
            }
        }
        private void DetailEntityToUI()
        {
            if (SelectedPivotRowId == null)
                return;
            string[] s = this.SelectedPivotRowId.Split('|');
            // Parses the key parts back into the byte type and field ids and the entity Guid; a
            // key that does not fit this shape throws here.
            enmMLEntiteitTypeID entiteitTypeId = (enmMLEntiteitTypeID)byte.Parse(s[0]);
            Guid entiteitId = Guid.Parse(s[1]);
            enmMLTekstVeldId veldId = (enmMLTekstVeldId)byte.Parse(s[2]);

            // The filter is deferred, so each enumeration reads _tekstenAll again; ordering by
            // TaalId fixes the language order in the detail grid.
            _mlTekstenForDetailcontrol = _tekstenAll.Where(x => x.EntiteitTypeId == (byte)entiteitTypeId && x.EntiteitId == entiteitId && x.VeldId == (byte)veldId).OrderBy(x => x.TaalId);
            uC_InlineVertalen1.EntityToUI(_mlTekstenForDetailcontrol, _isUnmutable);
        }
        private void listView1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged == true)
            {
                // Splits the width left after the field name column and a 30 margin evenly over
                // the other columns. Example: width 630, field column 150 and two languages give
                // (630 - 150 - 30) / 2 = 225 each.
                double d = (PivottedMasterGrid.ActualWidth - colVeldnaam.Width - 30) / (gridView1.Columns.Count - 1);
                foreach (GridViewColumn c in gridView1.Columns)
                    if (c != colVeldnaam)
                        c.Width = d;
            }
        }
        #endregion
        #region IDirty
        public bool IsDirty
        {
            get { return m_isDirty; }
            set
            {
                // Setting the same value does nothing, so the toolbar and the list change only on
                // a real change.
                if (value == m_isDirty)
                    return;
                this.m_isDirty = value;
                this.m_crudToolbarState = m_isDirty ? enmCrudToolBarState.writing : enmCrudToolBarState.reading;
                SetCrudToolbar();
                // While dirty, the master list is disabled, so the selection cannot move away from
                // unsaved detail edits.
                PivottedMasterGrid.IsEnabled = !m_isDirty;
            }
        }
        #endregion
        #region internal proc
        /// <summary>
        /// Starts as readingNoData; only the IsDirty setter changes it, to writing or reading.
        /// </summary>
        private enmCrudToolBarState m_crudToolbarState = enmCrudToolBarState.readingNoData;
        private bool m_skipEvents;
        private bool m_isDirty = false;
        private KostenGroepEntity _raming;

        void SetCrudToolbar()
        {
            // Save and undo are enabled only in the writing state.
            this.btnSave.IsEnabled = (m_crudToolbarState == enmCrudToolBarState.writing);
            this.btnUndo.IsEnabled = (m_crudToolbarState == enmCrudToolBarState.writing);
        }
        private void CrudToolbar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender == this.btnUndo)
                    DoEditActie(enmEditActie.undo); 
                else if (sender == this.btnSave)
                    DoEditActie(enmEditActie.save);
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }
        private void DoEditActie(enmEditActie editActie)
        {
            switch (editActie)
            {
                case enmEditActie.save:
                    // Ends the detail grid's edit first, so the saved entities hold the typed
                    // value.
                    uC_InlineVertalen1.EndGridEditState();
                    PivottedMasterGrid.Focus();
                    DatataalDAL.SaveTeksten(_mlTekstenForDetailcontrol);
                    // Copies the saved texts into the pivot row, so the master list and any later
                    // undo reflect them.
                    TekstToPivotrow();
                    // Runs the selection path again to reload the detail and raise
                    // SelectedEntityChangedByUI.
                    listView1_SelectionChanged(null, null);
                    break;
                case enmEditActie.undo:
                    uC_InlineVertalen1.EndGridEditState();
                    btnOK.Focus();
                    // Languages with no stored text read back from the pivot row as empty strings.
                    PivotrowToTekst(); // voor compleet herstellen 
                    DetailEntityToUI();
                    break;
                default:
                    throw (new NotImplementedException());
            }
            // Both actions end clean, which returns the toolbar to reading and enables the master
            // list again.
            IsDirty = false;
        }
        private void PivotrowToTekst()
        {
            // Takes the first table row whose PivotRowId matches the current selection.
            DataRow dr = listviewSourceData.Select("PivotRowId = '" + SelectedPivotRowId + "'")[0];
            foreach (IMltekstEntity entity in _mlTekstenForDetailcontrol)
            {
                entity.Tekst = (dr["TekstTaal" + (enmTaalIso)entity.TaalId].ToString());
            }
        }
        private void TekstToPivotrow()
        {
            DataRow dr = listviewSourceData.Select("PivotRowId = '" + SelectedPivotRowId + "'")[0];
            foreach (IMltekstEntity entity in _mlTekstenForDetailcontrol)
            {
                dr["TekstTaal" + (enmTaalIso)entity.TaalId] = entity.Tekst;
            }
        }
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = AllowCommandExecution(e.Command);
        }
        public bool AllowCommandExecution(ICommand cmd)
        {
            // The readOnly state blocks every command before the checks for each command.
            if ((m_crudToolbarState == enmCrudToolBarState.readOnly))
                return false;
            if (cmd == ApplicationCommands.Save)
                return (m_crudToolbarState == enmCrudToolBarState.writing);
            else if (cmd == ApplicationCommands.Undo)
                return (m_crudToolbarState == enmCrudToolBarState.writing);
            else
                throw new NotImplementedException();
        }
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ApplicationCommands.Save)
                    DoEditActie(enmEditActie.save);
                else if (e.Command == ApplicationCommands.Undo)
                    DoEditActie(enmEditActie.undo);
                else
                    throw new NotImplementedException();
                // The command is marked handled only after the action succeeds; if it fails, the
                // exception goes to HandleException instead.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }

        }

        #endregion
    }
}
