/*
 * Moves a group entity's name, remark and price-level year between the entity and this detail
 * form, in both directions. EntityToUI stores the entity and fills the controls, and UItoEntity
 * later writes the edited values back into that same stored instance, so EntityToUI must run
 * first. Top-level (project) groups get an editable year and a lock-status panel. Lower groups
 * show their project's year read-only. The lock button only raises VergrendelingRequested, and the
 * host handles it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Renneno.RnB.Common;
using Renneno.RnB.Common.DataManagers;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.WpfGui.DataentryControls;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
  /// <summary>
  /// Interaction logic for UC_DetailKentalGroep.xaml
  /// </summary>
  public partial class UC_DetailKentalGroep : UserControl, IDisplayDetail
  {
    public event EventHandler VergrendelingRequested;
    /// <summary>
    /// Set by EntityToUI and read by UItoEntity and the lock-button handler; it stays null until
    /// EntityToUI has run.
    /// </summary>
    private KentalGroepEntity m_entity;

    public void EntityToUI(SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore entity)
    {
      m_entity = (KentalGroepEntity)entity;

      this.txtNaam.Text = m_entity.Naam;
      this.txtOpmerking.Text = m_entity.Opmerking;

      if (m_entity.IsProject)
      {
        // The "{0:0}" format prints the year with no decimals, so 2021 becomes "2021".
        this.txtPrijspeilInvoer.Text = String.Format("{0:0}", m_entity.JaarPrijspeil);
        this.txtPrijspeilInvoer.IsEnabled = true;

        this.lblNaam.Content = MUI.UC_DetailKentalGroep_NaamBasiskentallenLijst;
        this.pnlVergrendeling.Visibility = Visibility.Visible;

        // controleer of we met vergrendeling werken.
        if (m_entity.SessieOntgrendeld)
        {
          // The session unlock is checked before the locked flag, so a locked group that was
          // unlocked for this session shows the session-unlocked text.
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
      }
      else
      {
        // The year is read from the owning project and the box is disabled; UItoEntity only writes
        // the year for project groups, so this value is never stored on a lower group.
        this.txtPrijspeilInvoer.Text = String.Format("{0:0}", m_entity.GetProject().JaarPrijspeil);
        this.txtPrijspeilInvoer.IsEnabled = false;

        this.lblNaam.Content = MUI.UC_DetailKentalGroep_NaamBasiskentallenGroep;
        this.pnlVergrendeling.Visibility = Visibility.Collapsed;
      }

      // For a new entity the name gets focus and is fully selected, so typing replaces it.
      if (entity.IsNew)
      {
        this.txtNaam.SetKeyboardFocus();
        this.txtNaam.SelectAll();
      }
    }


    public SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore UItoEntity
    {
      get
      {
        // Each read of this property writes the controls into the stored entity and may show a
        // message box, so it has side effects and is not a plain getter.
        m_entity.Naam = this.txtNaam.Text;

        // For an existing top-level group the year is written back only when it really changed,
        // and only after the user has seen the warning with the old and new year.
        if (!m_entity.IsNew && m_entity.IsProject && m_entity.JaarPrijspeil != this.txtPrijspeilInvoer.ValueInteger.Value)
        {
          // The template gets the old year, the new year and a double line break as its third
          // argument; for example, changing 2019 to 2021 shows both years and then stores 2021.
          string boodschap = String.Format(MUI.UC_DetailKentalGroep_AanpassingPrijspeilWarningMessage, m_entity.JaarPrijspeil, this.txtPrijspeilInvoer.ValueInteger.Value, "\n\n");
          MessageBox.Show(boodschap, MUI.UC_DetailKentalGroep_AanpassingPrijspeilWarningHeader, MessageBoxButton.OK, MessageBoxImage.Asterisk);
          m_entity.JaarPrijspeil = this.txtPrijspeilInvoer.ValueInteger.Value;
        }
        else if (m_entity.IsNew && m_entity.IsProject && this.txtPrijspeilInvoer.ValueInteger.HasValue)
        {
          // A new project group takes the year only when the box holds an integer; otherwise the
          // entity keeps its current year.
          m_entity.JaarPrijspeil = this.txtPrijspeilInvoer.ValueInteger.Value;
        }

        m_entity.Opmerking = this.txtOpmerking.Text;

        return m_entity;
      }
    }


    public UC_DetailKentalGroep()
    {
      InitializeComponent();
    }

    private void btnWijzigPrijspeil_Click(object sender, RoutedEventArgs e)
    {}

    public bool EnableVergrendelButton
    {
      set { this.btnVergrendelingToggle.IsEnabled = value; }
    }

    private void btnVergrendelingToggle_Click(object sender, RoutedEventArgs e)
    {
      // The stored entity is passed as sender, so the handler knows which group to lock or unlock.
      this.VergrendelingRequested(m_entity, null);
    }

  }
}
