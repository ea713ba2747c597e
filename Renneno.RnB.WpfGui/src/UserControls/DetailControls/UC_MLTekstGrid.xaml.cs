/*
 * Shows a list of multilingual text entities in an Xceed grid for editing, one row per text, and
 * hands the same sequence back on request. EntityToUI binds the sequence and sets read-only mode.
 * UItoEntity first ends any open cell edit, so the returned entities carry what was typed. A key
 * release during an editable edit reports the control to DirtyController, and resizing keeps the
 * text column filling the width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.Main;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.ValidationRules;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
	public partial class UC_MLTekstGrid : UserControl ,  IDirty
	{

        /// <summary>
        /// The sequence bound as ItemsSource is the same one that UItoEntity returns.
        /// </summary>
        private IEnumerable<IMltekstEntity> _mlTeksten;

        public UC_MLTekstGrid()
        {
            this.InitializeComponent();
        }

        public void EntityToUI(IEnumerable<IMltekstEntity> mlTeksten, bool isUnmutable)
        {
            _mlTeksten = mlTeksten;
            // Ends an open edit before the source is swapped, so it is not left pending against
            // the old items.
            if (dataGridControl1.IsBeingEdited)
                EndGridEditState();
            dataGridControl1.ItemsSource = _mlTeksten;
            dataGridControl1.ReadOnly = isUnmutable;
        }

        public IEnumerable<IMltekstEntity> UItoEntity
        {
            get
            {
                EndGridEditState();
                return _mlTeksten;
            }
        }

        #region grid events
        private void dataGridControl1_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            if (e.WidthChanged == true)
            {
                // Example: a grid 600 wide with an 80 wide language column gives a text column of
                // 600 - 80 - 45 = 475.
                colTekst.Width = new ColumnWidth((dataGridControl1.ActualWidth - (double)(colTaalId.Width) - 45));
            }
        }
        private void SetCurrentItemRelatedControls()
        {
        }

        public void  EndGridEditState()
        {
            dataGridControl1.EndEdit();
      }
        #endregion

        private void DataRow_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            SetCurrentItemRelatedControls();
        }
		private void dataGridControl1_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
			try
			{
				// Only an editable grid with an edit in progress reports to DirtyController; keys
				// pressed outside an edit don't.
				if (dataGridControl1.ReadOnly == false && dataGridControl1.IsBeingEdited)
					DirtyController.SetParentDirty(this);
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
		}

        #region IDirty Members

        public bool IsDirty { get; set; }

        #endregion
    }

    #region XCeedValidators
    public class XCeedCellValidatieRule1 : CellValidationRule
    {
        /// <summary>
        /// Accepts every value: the result is always valid, with no error content.
        /// </summary>
        public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo, CellValidationContext cellValidationContext)
        {
            return new System.Windows.Controls.ValidationResult(true, null);
        }
    }
    #endregion
}
