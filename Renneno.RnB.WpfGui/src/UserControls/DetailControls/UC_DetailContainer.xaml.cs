/*
 * Shows one entity in a detail pane. EntityToUI takes an entity, works out from its project
 * whether it is locked, sets a type name and image, and reuses or creates the matching detail
 * control inside cctDetails. The lock flag, the dirty flag and the display entity together fix one
 * toolbar state: readingNoData, reading, writing or readOnly. That state drives the Save, Undo,
 * Copy and Delete buttons, some buttons on the child controls, and AllowCommandExecution. Toolbar
 * clicks and requests from the child controls are not acted on here but raised again as this
 * control's own events.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.DataAccess;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.Interfaces;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.Interfaces;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.EventHandlers;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// De UC_DetailContainer heeft de volgende werking:
    /// 
    /// 1: Via EntityToUI() wordt een entity aangeboden (bijvoorbeeld als er links in de browse een Entiteit wordt geklikt).
    ///    De container stelt vast of het record vergrendeld is, toont plaatje en naam van de entity en laadt de bijbehorende UC_Detail* control.
    /// 
    /// 2: Wanneer de dirty state verandert, worden de knoppen van de CRUD toolbar aangepast en wordt DirtyChanged afgevuurd.
    /// 
    /// 3: De gebruiker drukt op een van de toolbar knoppen (save/copy/undo/delete):
    ///    UC_DetailContainer vuurt dan het event EditActieRequested af; de browse control handelt de actie verder af.
    /// </summary>
    public partial class UC_DetailContainer : UserControl, IDirty {

        /// <summary>
        /// Starts as readingNoData, the state for an empty pane. It is recomputed by EntityToUI and
        /// by the IsDirty setter, and read by SetCrudToolbar and AllowCommandExecution.
        /// </summary>
        private enmCrudToolBarState m_crudToolbarState = enmCrudToolBarState.readingNoData;
        private bool m_isDirty;
        /// <summary>
        /// Holds the control currently placed in cctDetails, or null when no entity is shown.
        /// </summary>
        private IDisplayDetail m_detailControl;
        private IEntityCore m_displayEntity;
        /// <summary>
        /// True when the shown entity's project is locked. It forces readOnly over every other
        /// toolbar state.
        /// </summary>
        private bool m_isUndirtyable;

        /// <summary>
        /// Klassenstandaard constructor
        /// </summary>
        public UC_DetailContainer() {
            // In the designer the constructor stops before InitializeComponent, so no named child
            // elements exist there and EntityToUI must not run.
            if (DesignerProperties.GetIsInDesignMode(this)) { return; }

            InitializeComponent();
            // Loading null puts the pane in its empty state: a "no item selected" label, no image,
            // no detail control, clean and readingNoData.
            EntityToUI(null);
        }

        #region Publieke methods en properties


        /// <summary>
        /// With getFromUI true the entity is rebuilt from the detail control's edits and replaces
        /// the stored one. This needs a detail control, which EntityToUI only leaves in place for a
        /// non-null entity. With false, the entity last loaded or last read back is returned.
        /// </summary>
        public IEntityCore GetDisplayEntity(bool getFromUI) {
            if (getFromUI) {
                m_displayEntity = m_detailControl.UItoEntity;
            }
            return m_displayEntity;
        }

        /// <summary>
        /// Loads an entity into the pane in a fixed order: lock check, toolbar state, name and
        /// image, detail control, dirty flag, handing the entity to the detail control, the lock on
        /// child controls, the toolbar, and finally EntityLoaded. Passing null clears the pane.
        /// </summary>
        public void EntityToUI(IEntityCore entity) {
            m_displayEntity = entity;

            #region Vaststellen of record vergrendelt is
            m_isUndirtyable = false;
            // The lock comes from the entity's project, reached through either project interface.
            // Any other non-null entity type throws here, so every entity further down has passed
            // this check.
            if (m_displayEntity != null) {
                if (m_displayEntity is IProjectGetter) {
                    m_isUndirtyable = ((IProjectGetter) m_displayEntity).GetProject().IsVergrendeld;
                } else if (m_displayEntity is IKentalgroepChild) {
                    m_isUndirtyable = ((IKentalgroepChild) m_displayEntity).GetProject().IsVergrendeld;
                } else {
                    throw new NotImplementedException();
                }
            }
            #endregion

            #region Categorisatie van display entity tbv plaatje en naam

            // A locked record is readOnly even when it is new or dirty. Otherwise an unsaved or
            // changed entity is writing, e.g. a new cost group gives writing, and a saved
            // unchanged one gives reading.
            if (m_isUndirtyable) {
                m_crudToolbarState = enmCrudToolBarState.readOnly;
            } else {
                if (m_displayEntity == null) {
                    m_crudToolbarState = enmCrudToolBarState.readingNoData;
                } else if (m_displayEntity.IsDirty || m_displayEntity.IsNew) {
                    m_crudToolbarState = enmCrudToolBarState.writing;
                } else {
                    m_crudToolbarState = enmCrudToolBarState.reading;
                }
            }

            // The NCW result icon shows only for entities with NCW results whose calculation
            // succeeded. Every other entity, including null, collapses it.
            if (m_displayEntity is INCWResult) {
                imgNCWCalcResult.Visibility = (((INCWResult) m_displayEntity).NcwCalcResultTypeST == enmNCWcalcResultType.calculatieSuccesvol ? Visibility.Visible : Visibility.Collapsed);
            } else {
                imgNCWCalcResult.Visibility = Visibility.Collapsed;
            }

            #endregion

            #region Selectie van juiste plaatje en naam

            if (m_displayEntity == null) {
                lblEntityNaam.Content = string.Format("<{0}>", MUI.GeenItemGeselecteerd);
                imgEntityType.Source = null;
            } else if (m_displayEntity is KostenPeriodeEntity) { // Geeft plaatje en overall naam van de kostengroep cq kostenpost
                lblEntityNaam.Content = ((KostenPeriodeEntity) m_displayEntity).KostenPost.UserFriendlyTypeName;
                imgEntityType.Source = TaskImageBroker.GetBitmapImage(((KostenPeriodeEntity) m_displayEntity).KostenPost);
            } else if (m_displayEntity is IKostengroepChild) {          // Alle objeclassen onder de kostengroep hebben deze Interface. Zie OrmRaming\Interfaces\IKostenGroepChild
                lblEntityNaam.Content = ((IKostengroepChild) m_displayEntity).UserFriendlyTypeName;
                imgEntityType.Source = TaskImageBroker.GetBitmapImage(m_displayEntity);
            } else if (m_displayEntity is KentalGroepEntity) {
                lblEntityNaam.Content = ((KentalGroepEntity) m_displayEntity).UserFriendlyTypeName;
                imgEntityType.Source = TaskImageBroker.GetBitmapImage(m_displayEntity);
            } else if (m_displayEntity is KentalEntity) {
                lblEntityNaam.Content = ((KentalEntity) m_displayEntity).UserFriendlyTypeName;
                imgEntityType.Source = TaskImageBroker.GetBitmapImage(m_displayEntity);
            } else {
                // Entities that passed the lock check but match none of these branches stop here.
                throw new NotImplementedException();
            }

            #endregion

            #region een extra icoontje tonen wanneer locked

            imgIsUndirtyable.Visibility = m_isUndirtyable ? Visibility.Visible : Visibility.Collapsed;
            #endregion

            #region Aan de hand hiervan instantiëren van DetailControl
            // Takes whatever control is already shown, so a following entity of the same kind
            // reuses it. The cast throws if the content is not an IDisplayDetail.
            m_detailControl = (cctDetails.Content == null ? null : (IDisplayDetail) cctDetails.Content);

            if (m_displayEntity == null) {
                m_detailControl = null;
                cctDetails.Content = m_detailControl;
            } else if (m_displayEntity is KentalEntity) {
                // A new control is made only when the shown one is missing or of another type. Its
                // event handlers are therefore attached once per instance, and reloading an entity
                // of the same kind adds no second subscription.
                if (m_detailControl == null || !(m_detailControl is UC_DetailBasiskental)) {
                    m_detailControl = new UC_DetailBasiskental();
                    ((UC_DetailBasiskental) m_detailControl).ApplyKentalRequested += new RnBApplyKentalRequested(UC_DetailContainer_ApplyKentalRequested);
                    cctDetails.Content = m_detailControl;
                }
            } else if (m_displayEntity is KentalGroepEntity) {
                if (m_detailControl == null || !(m_detailControl is UC_DetailKentalGroep)) {
                    m_detailControl = new UC_DetailKentalGroep();
                    cctDetails.Content = m_detailControl;
                    ((UC_DetailKentalGroep) m_detailControl).VergrendelingRequested += new EventHandler(UC_DetailContainer_VergrendelingRequested);
                }
            } else if (m_displayEntity is KostenPostEntity) {
                // NCW cost items get the NCW form. Aggregation and standard items share the
                // ordinary cost item form.
                switch (((KostenPostEntity) m_displayEntity).KostenpostType) {
                    // Type values other than the three listed leave the switch without changing
                    // the control, so whatever control is already shown stays.
                    case (int)enmKostenpostType.ncwPost:
                        if (m_detailControl == null || !(m_detailControl is UC_DetailKostenpostNCW)) {
                            m_detailControl = new UC_DetailKostenpostNCW();
                            cctDetails.Content = m_detailControl;
                        }
                        break;
                    case (int)enmKostenpostType.aggregatiePost:
                    case (int)enmKostenpostType.standaardPost:
                        if (m_detailControl == null || !(m_detailControl is UC_DetailKostenpost)) {
                            m_detailControl = new UC_DetailKostenpost();
                            ((UC_DetailKostenpost) m_detailControl).KostenperiodeSelectedByUI += new EventHandler(UC_DetailContainer_KostenperiodeSelectedByUI);
                            cctDetails.Content = m_detailControl;
                        }
                        break;
                }
            } else if (m_displayEntity is KostenPeriodeEntity) {
                // Cost periods use the same control as ordinary cost items, so moving between a
                // cost item and one of its periods keeps the existing instance.
                if (m_detailControl == null || !(m_detailControl is UC_DetailKostenpost)) {
                    m_detailControl = new UC_DetailKostenpost();
                    ((UC_DetailKostenpost) m_detailControl).KostenperiodeSelectedByUI += new EventHandler(UC_DetailContainer_KostenperiodeSelectedByUI);
                    cctDetails.Content = m_detailControl;
                }
            } else if (m_displayEntity is KostenGroepEntity) {
                if (m_detailControl == null || !(m_detailControl is UC_DetailKostenGroep)) {
                    m_detailControl = new UC_DetailKostenGroep();
                    cctDetails.Content = m_detailControl;
                    ((UC_DetailKostenGroep) m_detailControl).KostengroepTypeComplexRequested += new EventHandler(UC_DetailContainer_KostengroepTypeComplexRequested);
                    ((UC_DetailKostenGroep) m_detailControl).VergrendelingRequested += new EventHandler(UC_DetailContainer_VergrendelingRequested);
                    ((UC_DetailKostenGroep) m_detailControl).OpenVertaalformRequested += new EventHandler(UC_DetailContainer_OpenVertaalformRequested);
                    ((UC_DetailKostenGroep) m_detailControl).DatataalChanged += new EventHandler(UC_DetailContainer_DatataalChanged);
                }
            } else if (m_displayEntity is SettingAlgemeenEntity) {
                if (m_detailControl == null || !(m_detailControl is UC_DetailAlgemeen)) {
                    m_detailControl = new UC_DetailAlgemeen();
                    cctDetails.Content = m_detailControl;
                }
            } else if (m_displayEntity is SettingFinancieelEntity) {
                if (m_detailControl == null || !(m_detailControl is UC_DetailInstellingenFinancieel)) {
                    m_detailControl = new UC_DetailInstellingenFinancieel();
                    cctDetails.Content = m_detailControl;
                }
            } else if (m_displayEntity is SettingFaseringEntity) {
                if (m_detailControl == null || !(m_detailControl is UC_DetailInstellingenFasering)) {
                    m_detailControl = new UC_DetailInstellingenFasering();
                    cctDetails.Content = m_detailControl;
                }
            } else if (m_displayEntity is FaseEntity) {
                // Phases and phasing settings share one control, so switching between them reuses
                // it.
                if (m_detailControl == null || !(m_detailControl is UC_DetailInstellingenFasering)) {
                    m_detailControl = new UC_DetailInstellingenFasering();
                    cctDetails.Content = m_detailControl;
                }
            } else {
                throw new NotImplementedException();
            }
            #endregion

            #region Entity wijzigen voor eventuele wijzigingen vanuit andere controls
            // Geen dirty state -> undirty check op wijzigingen.
            IsDirty = (m_displayEntity == null) ? false : (m_displayEntity.IsDirty || m_displayEntity.IsNew);
            #endregion

            #region Van m_detailControl de child controls wel/niet undirtyable maken, afhankelijk van wijze van locking; Entity toekennen aan DetailControl
            if (m_displayEntity != null) {
                // Only reached with a non-null entity, which by now has a detail control of the
                // matching type.
                m_detailControl.EntityToUI(m_displayEntity);
            }
            // Runs after the detail control is placed in cctDetails and filled. The lock flag is
            // passed even for null, in which case it is false.
            DirtyController.SetIDirtyChildsUndirtyable(this, m_isUndirtyable);
            #endregion

            #region CRUD toolbar knoppen instellen
            SetCrudToolbar();
            #endregion

            #region Entityloaded event afvuren zodat Browse control zijn verzameling DisplayEntities weer opnieuw kan opbouwen
            // The loaded entity, possibly null, is passed as the sender with no event arguments.
            if (EntityLoaded != null) { EntityLoaded(m_displayEntity, null); }
            #endregion
        }

        public new event EventHandler EntityLoaded;



        #region IDirty interface

        /// <summary>
        /// Dirty means the shown entity has unsaved edits or is new. Only a real change of value
        /// recomputes the toolbar state, raises DirtyChanged and refreshes the buttons.
        /// </summary>
        public bool IsDirty {
            get { return m_isDirty; }
            set {
                if (value == m_isDirty) { return; }

                m_isDirty = value;
                // Dirty maps to writing and clean maps to reading, unless the record is locked (readOnly)
                // or nothing is shown (readingNoData). Both Save/Undo and Copy/Delete
                // follow from this state.
                m_crudToolbarState = (m_isUndirtyable ? enmCrudToolBarState.readOnly
                    : m_displayEntity == null ? enmCrudToolBarState.readingNoData
                    : (m_isDirty ? enmCrudToolBarState.writing : enmCrudToolBarState.reading));

                // Event vuren naar Browse control en andere die hiernaar luisteren
                if (DirtyChanged != null) { DirtyChanged(IsDirty, null); }

                // Runs after m_crudToolbarState is updated, so the buttons reflect the new dirty
                // value.
                SetCrudToolbar();

                // vanwege bug: Als dit niet wordt gereset dan kan je alsnog muteren!
                if (m_detailControl is UC_DetailKostenGroep) {
                    ((UC_DetailKostenGroep) m_detailControl).EnableVergrendelButton = !m_isDirty;
                    ((UC_DetailKostenGroep) m_detailControl).EnableDatataalButton = !m_isDirty;
                }
            }
        }

        public new event EventHandler DirtyChanged;

        #endregion 

        #region Publieke properties

        /// <summary>
        /// Gives read access to the shown detail control, or null when the pane is empty.
        /// </summary>
        public IDisplayDetail DetailControl {
            get {
                return m_detailControl;
            }
        }
        #endregion

        #region Publieke methods

        /// <summary>
        /// Answers from the same state that drives the buttons. In readOnly every command is
        /// refused, including ones not listed, before the throw at the end is reached. Otherwise
        /// Save and Undo need writing, Copy and Delete need reading, and New is allowed in reading
        /// or readingNoData. For example, a clean unlocked entity allows New, Copy and Delete but
        /// not Save.
        /// </summary>
        public bool AllowCommandExecution(ICommand cmd) {
            if (m_crudToolbarState == enmCrudToolBarState.readOnly) {
                return false;
            }

            if (cmd == ApplicationCommands.Save) {
                return (m_crudToolbarState == enmCrudToolBarState.writing)
                    ;
            } else if (cmd == ApplicationCommands.New) {
                return (m_crudToolbarState == enmCrudToolBarState.reading)
                    || (m_crudToolbarState == enmCrudToolBarState.readingNoData);
            } else if (cmd == ApplicationCommands.Undo) {
                return (m_crudToolbarState == enmCrudToolBarState.writing)
                    ;
            } else if (cmd == ApplicationCommands.Copy) {
                return (m_crudToolbarState == enmCrudToolBarState.reading)
                    ;
            } else if (cmd == ApplicationCommands.Delete) {
                return (m_crudToolbarState == enmCrudToolBarState.reading)
                    ;
            } else {
                // Any command other than these five throws, unless the record is readOnly.
                throw new NotImplementedException();
            }
        }

        #endregion

        #endregion

        #region Handlers voor events in UI

        /// <summary>
        /// These handlers pass a child control's request on unchanged, with the original sender and
        /// arguments. Nothing is raised when no one listens.
        /// </summary>
        private void UC_DetailContainer_KostengroepTypeComplexRequested(object sender, EventArgs e) {
            if (KostengroepTypeComplexRequested != null) { KostengroepTypeComplexRequested(sender, e); }
        }

        private void UC_DetailContainer_VergrendelingRequested(object sender, EventArgs e) {
            if (VergrendelingRequested != null) { VergrendelingRequested(sender, e); }
        }

        private void UC_DetailContainer_OpenVertaalformRequested(object sender, EventArgs e) {
            if (OpenVertaalformRequested != null) { OpenVertaalformRequested(sender, e); }
        }

        private void UC_DetailContainer_DatataalChanged(object sender, EventArgs e) {
            if (DataTaalChanged != null) { DataTaalChanged(sender, e); }
        }

        /// <summary>
        /// Raised without a null check, so a listener must be attached before the kental control
        /// can raise this request.
        /// </summary>
        private void UC_DetailContainer_ApplyKentalRequested(KentalEntity kental) {
            ApplyKentalRequested(kental); // Dit event wordt doorgestuurd naar het kentalentoepassingsform. Zie UC_Browse_Main
        }

        private void UC_DetailContainer_KostenperiodeSelectedByUI(object sender, EventArgs e) {
            // Raised without a null check, so a listener must be attached before the cost item
            // control reports a selected cost period.
            KostenperiodeSelected(sender, e);
        }

        /// <summary>
        /// Sets the buttons from m_crudToolbarState alone. Save and Undo are enabled only while
        /// writing, and Delete and Copy only while reading. In readingNoData and readOnly all four
        /// are disabled.
        /// </summary>
        private void SetCrudToolbar() {
            btnSave.IsEnabled = (m_crudToolbarState == enmCrudToolBarState.writing)
                ;
            btnUndo.IsEnabled = (m_crudToolbarState == enmCrudToolBarState.writing)
                ;
            btnDelete.IsEnabled = (m_crudToolbarState == enmCrudToolBarState.reading)
                ;
            btnCopy.IsEnabled = (m_crudToolbarState == enmCrudToolBarState.reading)
                ;

            // Buttons on the child controls follow the same state. Applying a kental is also
            // enabled for readOnly, so a locked kental can still be applied while it cannot be
            // edited.
            if (m_detailControl is UC_DetailKostenpost) {
                ((UC_DetailKostenpost) m_detailControl).IsLookupKentalEnabled = (m_crudToolbarState == enmCrudToolBarState.reading);
            } else if (m_detailControl is UC_DetailBasiskental) {
                ((UC_DetailBasiskental) m_detailControl).IsApplyKentalEnabled = (m_crudToolbarState == enmCrudToolBarState.reading)
                    || (m_crudToolbarState == enmCrudToolBarState.readOnly);
            } else if (m_detailControl is UC_DetailKostenGroep) {
                ((UC_DetailKostenGroep) m_detailControl).EnableUpgradecomplexButton = (m_crudToolbarState == enmCrudToolBarState.reading);
                ((UC_DetailKostenGroep) m_detailControl).EnableDatataalButton = (m_crudToolbarState == enmCrudToolBarState.reading);
            }
        }

        /// <summary>
        /// The four toolbar buttons share this handler, and the sender decides which action is
        /// raised. The action is raised without a null check, and any exception, including one from
        /// the listener, goes to the application handler instead of leaving this click handler.
        /// </summary>
        private void CrudToolbar_Click(object sender, RoutedEventArgs e) {
            try {
                // Bubbel omhoog dat er een actie is uitgevoerd op de displayenity; UC_Browse_Main.HandleOnEditActieRequested() vangt dit event op.
                if (sender == btnCopy) {
                    EditActieRequested(enmEditActie.copy);
                } else if (sender == btnDelete) {
                    EditActieRequested(enmEditActie.delete);
                } else if (sender == btnUndo) {
                    EditActieRequested(enmEditActie.undo);
                } else if (sender == btnSave) {
                    EditActieRequested(enmEditActie.save);
                }
            } catch (Exception e2) {
                ApplicationRnB.HandleException(e2);
            }
        }
        #endregion

        #region Publieke Events

        /// <summary>
        /// These events pass on requests from child controls. The container itself only forwards
        /// them and does not act on them.
        /// </summary>
        public event RnBApplyKentalRequested ApplyKentalRequested;
        /// <summary>
        /// Raised with the chosen action whenever Copy, Delete, Undo or Save is clicked.
        /// </summary>
        public event RnBEditActieRequestedEventHandler EditActieRequested;
        public event EventHandler KostenperiodeSelected; // Moet door UC_Browse tbv Browse salto
        public event EventHandler KostengroepTypeComplexRequested; // Moet door UC_Browse tbv Upgradekostengroeptypecomplex
        public event EventHandler VergrendelingRequested; // Moet door UC_Browse tbv Vergrendeling
        public event EventHandler OpenVertaalformRequested; // Moet door UC_Browse tbv Vertaalformulier
        /// <summary>
        /// Forwards the data language change reported by the cost group control.
        /// </summary>
        public event EventHandler DataTaalChanged;
        #endregion
    }
}
