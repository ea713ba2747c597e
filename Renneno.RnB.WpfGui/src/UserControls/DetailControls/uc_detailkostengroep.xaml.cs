/*
 * Shows a cost group entity in a detail form and writes the edited name and remark back through
 * its multilingual extender. For project-level groups it also shows the group type, the lock state
 * and the current data language, and it limits the language choice to the group's own languages.
 * For saved groups it builds a text summary of the path, the depth and the cost item counts, plus
 * a calculated result. The buttons do little work here: the upgrade, lock and translation actions
 * raise events with the entity as sender, and language changes raise DatataalChanged with the
 * language code. EntityToUI must run before any other member, because they all use the entity it
 * stores.
 */
using System;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.DbManagers;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.Windows;

using MessageBox = System.Windows.MessageBox;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
  /// <summary>
  /// Interaction logic for UC_DetailKostenGroep.xaml
  /// </summary>
  public partial class UC_DetailKostenGroep : UserControl, IDisplayDetail
  {
    public event EventHandler KostengroepTypeComplexRequested;
    public event EventHandler VergrendelingRequested;
    public event EventHandler DatataalChanged;
    public event EventHandler OpenVertaalformRequested;

    /// <summary>
    /// Set by EntityToUI and used by every handler and by UItoEntity; the Enable properties check
    /// it for null, but the handlers do not.
    /// </summary>
    private KostenGroepEntity m_entity;

    public UC_DetailKostenGroep()
    {
      this.InitializeComponent();
    }

    public void EntityToUI(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore entity)
    {
      m_entity = (KostenGroepEntity)entity;

      // A new manager is created on each call only to read the file name that the label shows.
      DbManagerRamingenFile myDbManager = new DbManagerRamingenFile();
      this.lblRamingenBestandsnaam.Text = myDbManager.CurrentAppSettingsSdfFileBestand;

      this.txtNaam.Text = m_entity.Naam;
      // SetMLteksten links the text box to the extender field, so the box can offer the texts in
      // each language.
      this.txtNaam.SetMLteksten(m_entity.MultilingualExtender, enmMLTekstVeldId.Naam);

      this.txtOpmerking.Text = m_entity.MultilingualExtender.Opmerking;
      this.txtOpmerking.SetMLteksten(m_entity.MultilingualExtender, enmMLTekstVeldId.Opmerkingen);

      if (m_entity.IsProject)
      {
        this.lblNaam.Content = MUI.UC_DetailKostenGroep_NaamKostenRaming;
        this.pnlKostengroepType.Visibility = Visibility.Visible;

        // Only the complex and simple types are handled, and any other value throws; the upgrade
        // button is visible only for simple groups.
        switch ((enmKostenGroepType)m_entity.KostenGroepType)
        {
          case enmKostenGroepType.projectComplex:
            this.lblKostengroepType.Content = MUI.RamingtypeComplex;
            this.btnUpgradeComplex.Visibility = Visibility.Hidden;
            break;
          case enmKostenGroepType.projectEenvoudig:
            this.lblKostengroepType.Content = MUI.RamingtypeEenvoudig;
            this.btnUpgradeComplex.Visibility = Visibility.Visible;
            break;
          default:
            throw new NotImplementedException();
        }

        this.pnlVergrendeling.Visibility = Visibility.Visible;

        // controleer of we met vergrendeling werken.
        if (m_entity.SessieOntgrendeld)
        {
          // As in the lock check elsewhere, the session unlock wins over the locked flag.
          this.lblVergrendeling.Content = MUI.sessieOntgrendeld;
        }
        else if (m_entity.IsVergrendeld)
        {
          this.lblVergrendeling.Content = MUI.vergrendeld;
        }
        else
        {
          this.lblVergrendeling.Content = MUI.geenVergrendeling;
        }

        switch ((enmKostenGroepType)m_entity.KostenGroepType)
        {
          case enmKostenGroepType.projectComplex:
            this.lblKostengroepType.Content = MUI.RamingtypeComplex;
            this.btnUpgradeComplex.Visibility = Visibility.Hidden;
            break;
          case enmKostenGroepType.projectEenvoudig:
            this.lblKostengroepType.Content = MUI.RamingtypeEenvoudig;
            this.btnUpgradeComplex.Visibility = Visibility.Visible;
            break;
          default:
            throw new NotImplementedException();
        }


        // kies de datataal voor de huidige raming
        this.cmbDatataalCurrent.SelectedTaalIso = m_entity.CurrentTaal;
        // The combo first shows the current language, then EnableItems limits the selectable items
        // to the languages in this group's list.
        this.cmbDatataalCurrent.EnableItems(m_entity.GetTalenAlsList());

        this.pnlDatataal.Visibility = Visibility.Visible;

      }
      else
      {
        // Below project level, the type, lock and language panels are all collapsed.
        this.lblNaam.Content = MUI.UC_DetailKostenGroep_NaamKostenGroep;
        this.pnlKostengroepType.Visibility = Visibility.Collapsed;
        this.pnlVergrendeling.Visibility = Visibility.Collapsed;
        this.pnlDatataal.Visibility = Visibility.Collapsed;
      }

      // als het een nieuw item is, selecteer de naam zodat het overschreven kan worden
      if (entity.IsNew)
      {
        this.txtNaam.SetKeyboardFocus();
        this.txtNaam.SelectAll();
        // New groups return here, so they never get a summary and the upgrade button stays
        // disabled.
        this.lblSamenvatting.Content = MUI.UC_DetailKostenGroep_GeenInfoBeschikbaar;
        this.btnUpgradeComplex.IsEnabled = false;
        return;
      }

      // maak samenvatting
      StringBuilder sbSamenvatting = new StringBuilder();
      // The summary lists the full path, the distance up to project level, the depth below, the
      // item count here and including subgroups, and finally the calculated result with its
      // relative text.
      sbSamenvatting.Append(MUI.UC_DetailKostenGroep_NaamInclusiefPad + " " + m_entity.GetFullName() + "\n");
      sbSamenvatting.Append("\n");
      sbSamenvatting.Append(MUI.UC_DetailKostenGroep_AantalKostengroepenBovenliggend + ": " + m_entity.GetAfstandTotAanProjectniveau() + "\n");
      sbSamenvatting.Append(MUI.UC_DetailKostenGroep_AantalKostengroepenOnderliggend + ": " + m_entity.GetSubChildrenDiepte() + "\n");
      sbSamenvatting.Append("\n");
      sbSamenvatting.Append(MUI.UC_DetailKostenGroep_AantalKostengroepenDeze + ": " + m_entity.KostenPost.Count + "\n");
      sbSamenvatting.Append(MUI.UC_DetailKostenGroep_AantalKostengroepenDezeInclOnderliggende + ": " + m_entity.GetAllKostenpostenCount() + "\n");
      sbSamenvatting.Append("\n");
      sbSamenvatting.Append(String.Format("{0}: {1} ({2})", MUI.NCWfull_BTWsuffix, m_entity.NCWCalcResultText, m_entity.NcwCalcResultRelText));
      this.lblSamenvatting.Content = sbSamenvatting.ToString();
    }

    public bool EnableUpgradecomplexButton
    {
      // The button is enabled only when the value is true, an entity is loaded and that entity is
      // not locked; for example, passing true for a locked group still disables it.
      set { this.btnUpgradeComplex.IsEnabled = value && m_entity != null && !m_entity.IsVergrendeld; }
    }

    public bool EnableVergrendelButton
    {
      set { this.btnVergrendelingToggle.IsEnabled = value; }
    }

    public bool EnableDatataalButton
    {
      // One flag drives the settings button, the combo and the translation button together.
      set
      {
        this.btnDatataalInstellen.IsEnabled = value;
        this.cmbDatataalCurrent.IsEnabled = value;
        this.btnOpenVertaalForm.IsEnabled = value;
      }
    }

    public SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore UItoEntity
    {
      get
      {
        // Name and remark go through the multilingual extender, so they land in the currently
        // selected language.
        m_entity.MultilingualExtender.Naam = this.txtNaam.Text;
        m_entity.MultilingualExtender.Opmerking = this.txtOpmerking.Text;
        return m_entity;
      }
    }


    private void btnUpgradeComplex_Click(object sender, RoutedEventArgs e)
    {
      if (MessageBox.Show(String.Format(MUI.UC_DetailKostenGroep_MaakComplexWarningMessage, m_entity.Naam), MUI.UC_DetailKostenGroep_MaakComplexWarningHeader, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
      {
          // The event is raised only when the user confirms with OK; Cancel leaves everything
          // unchanged.
          this.KostengroepTypeComplexRequested(m_entity, null);
      }
    }

    private void btnVergrendelingToggle_Click(object sender, RoutedEventArgs e)
    {
      VergrendelingRequested(m_entity, null);
    }

    private void btnOpenVertaalForm_OnClick(object sender, RoutedEventArgs e)
    {
      OpenVertaalformRequested(m_entity, null);
    }

    private void BtnDatataalInstellen_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        // The dialog edits this entity's language list and is owned by the main window, so it
        // stays on top of it.
        var winDatataalSelectie = new winDatataalSelectie();
        winDatataalSelectie.Raming = m_entity;
        winDatataalSelectie.Owner = ApplicationRnB.WinMain;

        winDatataalSelectie.ShowDialog();
        if (winDatataalSelectie.MessageBoxResult == MessageBoxResult.OK)
        {
          // If the current language was removed, the first remaining language becomes current and
          // listeners are told; for example, current "fr" with list ["nl","en"] becomes "nl". An
          // empty list makes [0] fail, which ends in the catch below.
          if (!m_entity.GetTalenAlsList().Contains(m_entity.CurrentTaal))
          {
            m_entity.CurrentTaal = m_entity.GetTalenAlsList()[0];
            this.EntityToUI(m_entity);
            this.FireDatataalChanged();
          }
          else
            this.EntityToUI(m_entity);
        }
      }
      catch (Exception ex)
      {
        // Any failure while changing the languages is shown as an error box and not rethrown.
        MessageBox.Show(MUI.Fout + ": " + ex.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    private void CmbCurrent_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // EntityToUI sets the combo to the current language, so this check stops that programmatic
      // selection from raising a spurious change.
      if (m_entity.CurrentTaal != this.cmbDatataalCurrent.SelectedTaalIso)
      {
        m_entity.CurrentTaal = this.cmbDatataalCurrent.SelectedTaalIso;
        this.FireDatataalChanged();
      }
    }

    private void FireDatataalChanged()
    {
      if (this.DatataalChanged != null)
      {
        // The null check lets the form work with no subscribers; unlike the other events, the
        // sender here is the language code, not the entity.
        this.DatataalChanged(m_entity.CurrentTaal, null);
      }
    }
  }
}
