/*
 * Lets the user pick the data languages of a KostenGroepEntity, with one flag checkbox per
 * enmTaalIso value, and then saves the choice. Setting Raming builds the checkboxes and resets a
 * counter for each language, and checkbox events adjust those counters. OK turns the counters into
 * translation deletions, language adds and removes, and a database save. The window hides instead
 * of closing, and the caller reads MessageBoxResult to see which button was used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renneno.RnB.Tasks;
using System.Windows;
using Renneno.RnB.Common;
using Renneno.RnB.WpfGui.UserControls.CollectionControls;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.WpfGui.SummaryControls;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Windows.Controls;

namespace Renneno.RnB.WpfGui.Windows {
  public partial class winDatataalSelectie : Window {
    MessageBoxResult m_messageboxResult;
    KostenGroepEntity m_raming;
    /// <summary>
    /// Holds the net change per language since the checkboxes were built: 1 means newly checked, -1
    /// newly unchecked, 0 unchanged. For example, unchecking a loaded language gives -1, and
    /// checking it again brings it back to 0.
    /// </summary>
    readonly Dictionary<enmTaalIso, int> m_checkedTalen = new Dictionary<enmTaalIso, int>();

    // constructor
    public winDatataalSelectie() {
      InitializeComponent();
    }

    // public properties
    public KostenGroepEntity Raming {
      get { return m_raming; }
      set {
        m_raming = value;
        // Raming must be set before the window is used, since EntityToUI reads m_raming.
        EntityToUI();
      }
    }

    public MessageBoxResult MessageBoxResult {
      get { return m_messageboxResult; }
    }

    // private methods
    private void EntityToUI() {
      this.pnlAvailableFlags.Children.Clear();
      this.m_checkedTalen.Clear();
      foreach (string name in Enum.GetNames(typeof(enmTaalIso))) {
        enmTaalIso taal = (enmTaalIso)Enum.Parse(typeof(enmTaalIso), name);
        CheckBoxEx chk = new CheckBoxEx();
        chk.Name = "chk" + name;
        chk.Tag = taal;
        chk.Content = new Image() { Source = TaskImageBroker.GetBitmapImage("flags/" + name + ".png") };
        chk.Checked += chk_checkedChanged;
        chk.Unchecked += chk_checkedChanged;
        bool isChecked = m_raming.GetTalenAlsList().Contains(taal);
        chk.IsCheckedEx = isChecked;
        this.pnlAvailableFlags.Children.Add(chk);
        this.m_checkedTalen.Add(taal, 0);
      }
    }

    private void DeleteVertalingen() {
      ITransaction transact = MainDAL.GetTransactionMgr(new KostenGroepCollection().EntityFactoryToUse.ToString());

      // Only languages whose counter is -1, meaning unchecked since loading, lose their
      // translations.
      List<enmTaalIso> verwijderTalen = this.m_checkedTalen.Keys.Where(key => this.m_checkedTalen[key] == -1).ToList<enmTaalIso>();
      try {
        m_raming.MultilingualExtender.DeleteVertalingen(verwijderTalen, transact);
        transact.Commit();
      } catch {
        // The rethrow reaches btnOK_Click's handler, so the window stays open and the entity is
        // not saved.
        transact.Rollback();
        throw;
      }
    }

    private void UItoEntity() {
      // add or delete taal
      foreach (enmTaalIso key in this.m_checkedTalen.Keys) {
        if (this.m_checkedTalen[key] == 1)
          m_raming.AddTaal(key);
        else if (this.m_checkedTalen[key] == -1)
          m_raming.RemoveTaal(key);
      }
    }

    private void chk_checkedChanged(object sender, RoutedEventArgs e) {
      CheckBoxEx chk = (CheckBoxEx)sender;
      // IsChecked is read after the change, so a check adds 1 and an uncheck subtracts 1.
      this.m_checkedTalen[(enmTaalIso)chk.Tag] += (bool)chk.IsChecked ? 1 : -1;
    }

    // events
    private void btnOK_Click(object sender, RoutedEventArgs e) {
      try {
        List<CheckBoxEx> allFlags = WpfUtils.GetAllControlsOfType<CheckBoxEx>(this.pnlAvailableFlags);
        // At least one language must stay selected; otherwise a notice is shown and the window
        // stays open.
        if (!allFlags.Any(x => (bool)x.IsCheckedEx)) {
          MessageBox.Show(MUI.winDataTaal_Tenminste1TaalVerplicht, MUI.winTaal_DatataalHeader, MessageBoxButton.OK, MessageBoxImage.Asterisk);
          return;
        }

        // data
        if (this.m_checkedTalen.ContainsValue(-1)) {
          // Removing a language deletes its translations, so the user confirms first; that
          // deletion is committed before the entity is saved.
          if (MessageBox.Show(MUI.winDataTaal_TaalverwijderWaarschuwing, MUI.winTaal_DatataalHeader, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation)
            == MessageBoxResult.Cancel) { // rollback en return
            // Rebuilding from the unchanged entity also resets every counter to 0.
            EntityToUI();
            return;
          }
          // delete first
          DeleteVertalingen();
        }

        // save
        UItoEntity();
        string errMessage;
        bool success = MainDAL.EntityToDb(m_raming, false, out errMessage);
        if (!success) {
          MessageBox.Show(errMessage, MUI.winTaal_FoutBijOpslaan, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        // ok
        m_messageboxResult = MessageBoxResult.OK;
        // Hiding keeps the window object usable, so the caller can still read MessageBoxResult.
        Hide();
      }
      catch (Exception ex) {
        ApplicationRnB.HandleException(ex);
      }
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e) {
      // Cancel changes neither the entity nor the database.
      m_messageboxResult = MessageBoxResult.Cancel;
      Hide();
    }



  }
}
