/*
 * Hosts one shared window for browsing and editing lists of basis-kentallen, using a tree
 * (ucTree1), a list (ucList1) and a detail panel (ucDetail1) that are resynced to the same entity
 * after each change. The static Show creates or reuses that instance, connects it to the kentallen
 * data file, can select a kental by id, and sizes the layout. The static m_isApplyModus is pushed
 * into the detail control after each selection, so a chosen kental can be sent out through
 * ApplyKentalRequestedSTATIC. Tree context-menu mutations and detail or command edit actions go
 * through MainDAL, after which list and detail follow the tree's selection. Closing by the user
 * only hides the window, so its state survives until Show is called again.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.Interfaces;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.EventHandlers;
using Renneno.RnB.WpfGui.Filemanagers;
using Renneno.RnB.WpfGui.UserControls.DetailControls;
using Renneno.RnB.WpfGui.Windows;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.WpfGui.DbManagers;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.WpfGui.UserControls.BasiskentalDetails;

namespace Renneno.RnB.WpfGui.Main
{
    /// <summary>
    /// Interaction logic for winBasiskentallen.xaml
    /// Data en basis-kentallen.
    /// </summary>
    public partial class winBasiskentallen : Window
    {
        /// <summary>
        /// Raised by ucDetail1_ApplyKentalRequested with the kental the user picked. Being static,
        /// its subscribers stay attached even when Show replaces the window instance.
        /// </summary>
        public static event RnBApplyKentalRequested ApplyKentalRequestedSTATIC;
        /// <summary>
        /// The single shared window. Show replaces it when it is null or no longer loaded, and
        /// CloseForm sets it back to null.
        /// </summary>
        static winBasiskentallen m_winBasisKentalInstance;
        /// <summary>
        /// Set on every Show call and copied into the detail control by SetDetailcontrolApplyMode
        /// after each selection or mutation. It therefore governs all later detail views until Show
        /// is called again.
        /// </summary>
        static bool m_isApplyModus;
        /// <summary>
        /// Holds the project-level groups (IsProject true) sorted by SortNr, filled by
        /// FetchKentallenlijsten. It stays null until a fetch has run, which LookupKental checks
        /// for.
        /// </summary>
        KentalGroepCollection m_basiskentallenLijsten;
        // Constructor.

        DbManagerKentallenFile m_dbManagerKentallenFile;

        /// <summary>
        /// Registers a handler for the routed undo click raised by any TextBoxEx inside this
        /// window, sending it to TextBoxExOngedaanClick. It also collapses the debug import button,
        /// so its handler cannot be reached from the normal layout.
        /// </summary>
        public winBasiskentallen()
        {
            InitializeComponent();
            m_dbManagerKentallenFile = new DbManagerKentallenFile();
            this.AddHandler(TextBoxEx.OngedaanClickRoutedEvent, new RoutedEventHandler(TextBoxExOngedaanClick));

            btnDEBUG_RefreshIPOChecklist.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Toon het basiskentallenscherm.
        /// Dit is een singleton:
        /// (a) verberg (en toon) het scherm als het 
        /// basiskentallenscherm voor apply wordt gebruikt
        /// (b) toon het scherm en focus erop, indien 
        /// het nog niet getoond wordt of het nog niet het focus heeft.
        /// </summary>
        /// <param name="isApplyModus">hernoemen of voegKentallenInRamingToe</param>
        public static void Show(bool isApplyModus, Guid? lookupKentalId)
        {
            // instel basiskental mode
            m_isApplyModus = isApplyModus;

            // A window that is gone or unloaded cannot be shown again, so a new one is built. If
            // connecting fails, the method returns before the DragEnter wiring, the lookup and the
            // layout steps, and the unshown instance is rebuilt on the next call because it never
            // became loaded.
            if (m_winBasisKentalInstance == null || !m_winBasisKentalInstance.IsLoaded)
            {
                m_winBasisKentalInstance = new winBasiskentallen();
                if (!m_winBasisKentalInstance.ConnectToDb()) return;
                m_winBasisKentalInstance.DragEnter += new System.Windows.DragEventHandler(m_winBasisKentalInstance_DragEnter);
                m_winBasisKentalInstance.Show();
            }
            else
            {
                // Reuse path: the window may be hidden (by Window_Closing or an apply), minimised
                // or inactive. Each of these conditions is undone separately.
                if (m_winBasisKentalInstance.Visibility != Visibility.Visible) m_winBasisKentalInstance.Show();
                if (m_winBasisKentalInstance.WindowState == WindowState.Minimized) m_winBasisKentalInstance.WindowState = WindowState.Normal;
                if (!m_winBasisKentalInstance.IsActive) m_winBasisKentalInstance.Focus();

            }

            // Lookup Kental
            if (lookupKentalId.HasValue)
            {
                // Runs after connecting, so m_basiskentallenLijsten has been fetched on both
                // connect paths before the search starts.
                m_winBasisKentalInstance.LookupKental(lookupKentalId);
            }

            //Configure view
            if (m_isApplyModus)
            {
                //ApplyModus
                m_winBasisKentalInstance.Height = 700;
                m_winBasisKentalInstance.Width = 1000;
                // In both modes the detail panel is made visible, the splitter row is fixed at 3
                // pixels and the detail row is auto-sized. Only the height set just above differs:
                // 700 in apply mode and 800 otherwise, with the width 1000 in each.
                m_winBasisKentalInstance.ucDetail1.Visibility = Visibility.Visible;
                m_winBasisKentalInstance.rowSplitter.Height = new GridLength(3);
                m_winBasisKentalInstance.rowDetail.Height = GridLength.Auto;
            }
            else
            {
                //Basiskentallenmode
                m_winBasisKentalInstance.Height = 800;
                m_winBasisKentalInstance.Width = 1000;
                m_winBasisKentalInstance.ucDetail1.Visibility = Visibility.Visible;
                m_winBasisKentalInstance.rowSplitter.Height = new GridLength(3);
                m_winBasisKentalInstance.rowDetail.Height = GridLength.Auto;
            }
        }
        /// <summary>
        /// Does nothing when there is no loaded instance. Otherwise it calls Close and drops the
        /// static reference, so the next Show builds a new window.
        /// </summary>
        public static void CloseForm()
        {
            if (m_winBasisKentalInstance != null && m_winBasisKentalInstance.IsLoaded)
            {
                m_winBasisKentalInstance.Close();
                m_winBasisKentalInstance = null;
            }
        }

        /// <summary>
        /// Shows one group in tree, list and detail, then sets the expansion of its tree node. The
        /// group whose id matches the fixed id string is expanded only when the current resourcing
        /// language is nl; for any other group doExpand is always true. For example, that group
        /// with a non-nl language gives isKaderwet true and doExpand false.
        /// </summary>
        private void DisplayEntity(KentalGroepEntity kentalGroep)
        {
            ucTree1.DisplayEntity(kentalGroep);
            ucList1.Display(kentalGroep);
            ucDetail1.EntityToUI(kentalGroep);

            // MESSY_CODE Mooi zou zijn als deze hierarchie niet gekneld in de Kental* hive bestond, 
            // maar als aparte kenmerkgroep onder een hardcoded object met onveranderbare GUID en maar 1 niveau df
            bool isKaderwet = (kentalGroep.KentalGroepId.ToString() == "7443f050-b8fc-4158-9921-3aed6a09b9de");
            
            // Expand the treeitem in current cultuur by default
            bool doExpand = !(isKaderwet && ApplicationRnB.AppCultureController.CurrentResourcingTaalIso  != enmTaalIso.nl); ;
            // Acts on whichever node tvw1 has selected after the three display calls above,
            // passing doExpand through to ExpandNode.
            ucTree1.ExpandNode((TreeViewItem)ucTree1.tvw1.SelectedItem, -1, doExpand);
        
        }

        /// <summary>
        /// This handler is static because Show attaches it to the shared instance. It only
        /// activates the window when a drag enters it, and it reports any error in a message box
        /// instead of letting it escape the drag event.
        /// </summary>
        private static void m_winBasisKentalInstance_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (!m_winBasisKentalInstance.IsActive) m_winBasisKentalInstance.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MUI.Fout + ": " + ex.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Pas het basiskentallen scherm toe om dbfiles te openen, sorteren en createren.
        /// </summary>
        /// <returns>als de connectie is geslaged</returns>
        private bool ConnectToDb()
        {
            // The wait cursor is cleared in the finally block on every path. OpenFilemanagerRnbK
            // also clears it before its modal dialog, so no busy cursor shows while the user is
            // choosing.
            RnbCursor.WaitOn(this);
            try
            {
                string errorMessage = string.Empty;
                // If the direct connect fails, the file manager lets the user pick a list. Its OK
                // path has already displayed the chosen group, so only the fetch follows and
                // DisplayAllEntities is not called.
                if (!m_dbManagerKentallenFile.ConnectToDb(out errorMessage))
                {
                    // Connectie niet geslaagd
                    bool fileManagementWasSuccessful = OpenFilemanagerRnbK(false);
                    if (!fileManagementWasSuccessful)
                    {
                        MessageBox.Show(MUI.WinMainBasiskental_KoppelingBasiskentallenbestandErrorMessage, MUI.KoppelingAanDatafile, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // Fetch kentallenlijsten en ga nog 1 keer door hier
                    FetchKentallenlijsten();
                }
                else
                {
                    // Connectie direct geslaagd
                    FetchKentallenlijsten();
                    // A direct connect shows every fetched project list and then selects the first
                    // one.
                    DisplayAllEntities();
                }
                return true;
            }
            catch
            {
                // Any exception is swallowed and reported as a failed connect, so Show returns
                // without showing the window.
                return false;
            }
            finally
            {
                RnbCursor.WaitOff(this);
            }
        }

        /// <summary>
        /// Runs the modal file manager, owned by the main window. With excludeReedsGeopendeRamingen
        /// true, it is filled from the lists the tree reports via GetGeopendeBasiskentallenlijsten;
        /// otherwise it is filled from the default data file. It returns true only when the dialog
        /// ends with OK, after the selected group has been displayed.
        /// </summary>
        private bool OpenFilemanagerRnbK(bool excludeReedsGeopendeRamingen)
        {
            // Start opendatafile dialoog
            FilemanagerRnbK filemanagerRnbK = new FilemanagerRnbK();
            filemanagerRnbK.Owner = ApplicationRnB.WinMain;
            if (excludeReedsGeopendeRamingen)
            {
                // Haal nu geopende basiskentallenbestanden uit lijst
                filemanagerRnbK.EntityToUI(ucTree1.GetGeopendeBasiskentallenlijsten(), filemanagerRnbK.lvwEntities);
            }
            else
            {
                // Toon alle in recentlijst bestanden
                filemanagerRnbK.FetchFromDefaultDatafile_And_EntityToUI();
            }
            // Clears the wait cursor before the modal dialog blocks, because the caller's finally
            // block only runs after the dialog closes.
            RnbCursor.WaitOff(this);
            filemanagerRnbK.ShowDialog();

            // Als kentallenlijst geopened is in file
            if (filemanagerRnbK.MessageBoxResult == MessageBoxResult.OK)
            {
                DisplayEntity(filemanagerRnbK.SelectedEntity);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces m_basiskentallenLijsten with all groups whose IsProject is true, sorted
        /// ascending by SortNr. The 0 passed to GetMulti means no limit on the number of rows
        /// returned.
        /// </summary>
        private void FetchKentallenlijsten()
        {
            // Fetch
            IPredicateExpression f = new PredicateExpression(KentalGroepFields.IsProject == true);
            ISortExpression s = new SortExpression(new SortClause(KentalGroepFields.SortNr, SortOperator.Ascending));
            m_basiskentallenLijsten = new KentalGroepCollection();
            m_basiskentallenLijsten.GetMulti(f, 0, s);
        }

        /// <summary>
        /// Each fetched list goes through DisplayEntity, which leaves the last one shown. The first
        /// list, the one with the lowest SortNr, is then reselected in all three controls. With no
        /// lists, nothing is selected.
        /// </summary>
        private void DisplayAllEntities()
        {
            foreach (KentalGroepEntity kentalGroep in m_basiskentallenLijsten)
            {
                DisplayEntity(kentalGroep);
            }

            if (m_basiskentallenLijsten.Count > 0)
            {
                ucTree1.SelectEntity(m_basiskentallenLijsten[0]);
                ucList1.Display(m_basiskentallenLijsten[0]);
                ucDetail1.EntityToUI(m_basiskentallenLijsten[0]);
            }
        }

        /// <summary>
        /// Searches the fetched lists in SortNr order and stops at the first group whose GetKental
        /// returns a match, then syncs tree, list and detail to that kental. A null collection and
        /// an id that is not found each show an information message with the id in the title. A
        /// null id does nothing after the collection check.
        /// </summary>
        private void LookupKental(Guid? lookupKentalId)
        {
            KentalEntity kental = null;

            if (m_basiskentallenLijsten == null)
            {
                MessageBox.Show(MUI.WinMainBasiskental_LookupKentalError1Message, string.Format(MUI.WinMainBasiskental_LookupKentalErrorHeader, lookupKentalId.ToString()), MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            
            if (lookupKentalId.HasValue)
            {
                //* doorzoek alle lijsten
                foreach (KentalGroepEntity kentalgroepEn in m_basiskentallenLijsten)
                {
                    kental = kentalgroepEn.GetKental(lookupKentalId.Value);
                    if (kental != null) break;
                }
                if (kental != null)
                {
                    ucTree1.SelectEntity(kental);
                    ucList1.Display(kental);
                    ucDetail1.EntityToUI(kental);
                }
                else
                {
                    // * toon bericht
                    MessageBox.Show(MUI.WinMainBasiskental_LookupKentalError2Message, string.Format(MUI.WinMainBasiskental_LookupKentalErrorHeader, lookupKentalId.ToString()), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Handles the tree's Delete mutation. Both validation and the user's confirmation must
        /// pass, and the entity is cast to IKentalgroepChild to reach its owning group. The node is
        /// removed from the tree only after the data-layer delete succeeds, and list and detail
        /// then follow the tree's new selection.
        /// </summary>
        private void DeleteEntity(IEntityCore entity)
        {
            string errorMessage;

            if (MainDAL.ValidateDeleteEntity(entity, out errorMessage))
            {
                if ( MessageBox.Show(String.Format("'{0}' {1}.", entity.ToString(), MUI.volledigeVerwijderingWarning), MUI.VerwijderenItem, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
                {
                    // Verwijder via loadstrategie indien aanwezig; a failed delete keeps the node
                    if (!MainDAL.DeleteAndRemoveItemFromCollection(((IKentalgroepChild)entity).KentalGroep, entity, out errorMessage))
                    {
                        MessageBox.Show(MUI.Fout + ": " + errorMessage, MUI.VerwijderenItem, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    // Verwijder in GUI
                    ucTree1.DeleteNode(entity, true);
                    ucList1.Display(ucTree1.SelectedEntity);
                    ucDetail1.EntityToUI(ucTree1.SelectedEntity);
                }
            }
            else
            {
                MessageBox.Show(errorMessage, MUI.VerwijderenItem, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        #region ucList1 EventHandlers

        /// <summary>
        /// A selection in the list drives tree and detail, and the entity is cast to KentalEntity
        /// for the tree. Apply mode is set again because the detail control's type is checked anew
        /// after each EntityToUI.
        /// </summary>
        private void ucList1_SelectedEntityChangedByUI(IEntityCore entity)
        {
            ucTree1.SelectEntity((KentalEntity)entity);
            ucDetail1.EntityToUI(entity);
            SetDetailcontrolApplyMode();
        }

        #endregion

        #region ucTree1 EventHandlers

        /// <summary>
        /// A selection in the tree drives list and detail, mirroring the list handler.
        /// </summary>
        private void ucTree1_SelectedEntityChangedByUI(IEntityCore entity)
        {
            ucList1.Display(entity);
            ucDetail1.EntityToUI(entity);
            SetDetailcontrolApplyMode();
        }

        /// <summary>
        /// Only a UC_DetailBasiskental has the KentalApplyModus flag; for any other detail control
        /// nothing is set. The flag is read through the static instance, not through this.
        /// </summary>
        private void SetDetailcontrolApplyMode()
        {
            if (m_winBasisKentalInstance.ucDetail1.DetailControl is UC_DetailBasiskental)
            {
                ((UC_DetailBasiskental)m_winBasisKentalInstance.ucDetail1.DetailControl).KentalApplyModus = m_isApplyModus;
            }
        }

        /// <summary>
        /// Dispatches the tree's context-menu commands by name. objBaseKentalgroep is cast to a
        /// group up front and is the target for adds and pastes, while currentEntity is the node
        /// acted on for cut, copy and delete. Any unlisted name throws, and apply mode is set on
        /// the detail control after every command that completes.
        /// </summary>
        private void ucTree1_MutatieRequested(string mutation, IEntityCore objBaseKentalgroep, IEntityCore currentEntity)
        {
            KentalGroepEntity selectedKentalgroep = (KentalGroepEntity)objBaseKentalgroep;
            string defaultName = string.Empty;

            switch (mutation)
            {
                // Creates a new top-level list by passing a null parent, and gives it its own root
                // node.
                case "AddLijst":
                    defaultName = MUI.WinMainBasiskental_NieuweBasiskentallenlijst;
                    KentalGroepEntity kentalGroep = MainDAL.AddKentalGroep(null, defaultName);
                    this.ucTree1.AddKentalGroepNode(null, kentalGroep, true);
                    this.ucList1.Display(ucTree1.SelectedEntity);
                    this.ucDetail1.EntityToUI(ucTree1.SelectedEntity);
                    break;

                // Creates a subgroup under the selected group and adds its node under that group
                // in the tree.
                case "AddKentalGroep":
                    defaultName = MUI.WinMainBasiskental_NieuweGroep;
                    KentalGroepEntity newKentalGroep = MainDAL.AddKentalGroep(selectedKentalgroep, defaultName);
                    this.ucTree1.AddKentalGroepNode(newKentalGroep, true);
                    this.ucList1.Display(ucTree1.SelectedEntity);
                    this.ucDetail1.EntityToUI(ucTree1.SelectedEntity);
                    break;

                // The catch rethrows unchanged, so if AddKental fails, the tree, list and detail
                // are left as they were.
                case "AddKental":
                    defaultName = MUI.WinMainBasiskental_NieuwBasiskental;
                    try
                    {
                        KentalEntity kental = MainDAL.AddKental(selectedKentalgroep, defaultName);
                        this.ucTree1.AddKentalNode(kental, true);
                        this.ucList1.Display(ucTree1.SelectedEntity);
                        this.ucDetail1.EntityToUI(ucTree1.SelectedEntity);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;

                // Only project-level lists can be closed; for a nested group, an exception
                // carrying the localized message is thrown.
                case "CloseLijst":
                    KentalGroepEntity lijst = selectedKentalgroep;
                    if (!lijst.IsProject)
                    {
                        throw new Exception(MUI.WinMainBasiskental_SluitError);
                    }
                    else
                    {
                        CloseProject(lijst);
                    }
                    break;

                // Cut and Copy only record the entity and a flag in the shared OrmEntityClipboard;
                // nothing changes until Paste.
                case "Cut":
                    OrmEntityClipboard.EntityOnClipboard = currentEntity;
                    OrmEntityClipboard.IsCopying = false;
                    break;

                case "Copy":
                    OrmEntityClipboard.EntityOnClipboard = currentEntity;
                    OrmEntityClipboard.IsCopying = true;
                    break;

                // A cut project-level list cannot be pasted and only shows a message. A copied
                // group is cloned under the target via GetClone, and a cut group is moved by
                // setting its parent id to the target's id. The node is then added to the tree
                // under the target.
                case "Paste":
                    if (OrmEntityClipboard.EntityOnClipboard is KentalGroepEntity)
                    {
                        KentalGroepEntity groepInClipboard = (KentalGroepEntity)OrmEntityClipboard.EntityOnClipboard;
                        if (groepInClipboard.IsProject && !OrmEntityClipboard.IsCopying)
                        {
                            MessageBox.Show(MUI.WinMainBasiskental_KentallenVerplaatsErrorMessage, MUI.WinMainBasiskental_KentallenVerplaatsErrorHeader, MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        else
                        {
                            if (OrmEntityClipboard.IsCopying)
                                groepInClipboard = groepInClipboard.GetClone(selectedKentalgroep, true, true);
                            else
                                groepInClipboard.KentalGroepParentId = selectedKentalgroep.KentalGroepId;

                            this.ucTree1.AddKentalGroepNode2(selectedKentalgroep, groepInClipboard, true);
                        }
                    }
                    else if (OrmEntityClipboard.EntityOnClipboard is KentalEntity)
                    {
                        KentalEntity kentalInClipboard = (KentalEntity)OrmEntityClipboard.EntityOnClipboard;
                        if (OrmEntityClipboard.IsCopying)
                        {
                            kentalInClipboard = kentalInClipboard.GetClone(true, true);
                            MainDAL.AddKental(selectedKentalgroep, kentalInClipboard);
                        }
                        else
                        {
                            kentalInClipboard.KentalGroepId = selectedKentalgroep.KentalGroepId;
                        }
                        this.ucTree1.AddKentalNode(selectedKentalgroep, kentalInClipboard, true);
                    }
                    else
                        throw new RnBExceptionOverig("onbekende conditie mbt " + currentEntity.ToString());

                    // Reached only when a group or a kental was pasted; any other clipboard
                    // content, including none, throws first.
                    this.ucList1.Display(this.ucTree1.SelectedEntity);
                    this.ucDetail1.EntityToUI(this.ucTree1.SelectedEntity);
                    break;

                // Goes through validation and confirmation in DeleteEntity.
                case "Delete":
                    DeleteEntity(currentEntity);
                    break;
                default:
                    throw new RnBExceptionOverig("nog niet geïmplementeerd");
            }
            SetDetailcontrolApplyMode();
        }

        /// <summary>
        /// Removes the list's node from the tree and resyncs list and detail to the tree's new
        /// selection. Used by the CloseLijst command, and by the lock handler before it displays
        /// the list again.
        /// </summary>
        private void CloseProject(KentalGroepEntity kentallenLijst)
        {
            ucTree1.DeleteNode(kentallenLijst, true);
            ucList1.Display(ucTree1.SelectedEntity);
            ucDetail1.EntityToUI(ucTree1.SelectedEntity);
        }

        #endregion

        #region ucDetail1 EventHandlers

        /// <summary>
        /// Carries out an edit action from the detail panel, the command bindings or the textbox
        /// undo click. Cut and copy fill the same OrmEntityClipboard used by the tree's Cut, Copy
        /// and Paste, so an entity copied here can be pasted from the tree. Any action not handled
        /// below throws.
        /// </summary>
        private void DoEditActie(enmEditActie editActie)
        {
            IEntityCore displayedEntity = null;
            enmPersistResult action;
            string errorMsg;
            bool success;
            string errorMessage;

            switch (editActie)
            {
                // Opslaan ongedaan
                case enmEditActie.save:
                    displayedEntity = ucDetail1.GetDisplayEntity(true);
                    // IsNew is read before saving because a successful save clears it, which lets
                    // the GUI tell an insert from an update afterwards.
                    action = displayedEntity.IsNew ? enmPersistResult.InsertPersisted : enmPersistResult.UpdatePersisted;

                    // Opslaan naar db
                    success = MainDAL.EntityToDb(displayedEntity, true, out errorMsg);

                    // Het object is opgeslagen
                    if (success)
                    {
                        // Verwerken wijzigingen in GUI
                        if (action == enmPersistResult.InsertPersisted)
                        {
                            //Nieuwe naam bovenin ruimtenlijst zetten
                            ucTree1.UpdateTreeviewItem(displayedEntity);
                            // After an insert, the list is also redrawn for the new entity; an
                            // update only refreshes the tree item. In either case IsDirty is then
                            // reset. A failed save shows the message with the type's user-friendly
                            // name and leaves the entity dirty.
                            ucList1.Display(displayedEntity);
                        }
                        else if (action == enmPersistResult.UpdatePersisted)
                        {
                            ucTree1.UpdateTreeviewItem(displayedEntity);
                        }
                        else
                        { throw new NotImplementedException(); }

                        //Geen veranderingen aanwezig in het entity dat we afgebeeld hebben.
                        ucDetail1.IsDirty = false;
                    }
                    else
                    {
                        // Opslaan is mislukt, geef reden...
                        MessageBox.Show(errorMsg, MUI.Opslaan + " " + ((INaam)displayedEntity).UserFriendlyTypeName, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    break;

                // Wijzigingen ongedaan maken
                case enmEditActie.undo:
                    // A new entity has no stored state to refetch, so undo removes it from its
                    // group's collection and its tree node, then shows the tree's new selection. A
                    // persisted entity is refetched and shown again. A new entity that is not a
                    // group child throws.
                    displayedEntity = ucDetail1.GetDisplayEntity(false);
                    // Is het entity al eens persistent geweest?
                    if (displayedEntity.IsNew)
                    {
                        // Als het nieuw is werkt refetch niet, dus dan verwijderen we het maar!
                        if (displayedEntity is IKentalgroepChild)
                        {
                            MainDAL.RemoveItemFromCollection(((IKentalgroepChild)displayedEntity).KentalGroep, displayedEntity, false);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                        ucTree1.DeleteNode(displayedEntity, true);
                        ucList1.SelectedEntity = ucTree1.SelectedEntity;
                        ucDetail1.EntityToUI(ucTree1.SelectedEntity);
                    }
                    else
                    {
                        MainDAL.Refetch(displayedEntity);
                        ucDetail1.EntityToUI(displayedEntity);
                    }
                    ucDetail1.IsDirty = false;
                    break;

                // knip
                case enmEditActie.cut:
                    // Cut and copy differ only in the IsCopying flag that Paste reads later.
                    displayedEntity = ucDetail1.GetDisplayEntity(false);
                    // Plaats entity in clipboard
                    OrmEntityClipboard.EntityOnClipboard = displayedEntity;
                    OrmEntityClipboard.IsCopying = false;
                    break;

                // kopieer
                case enmEditActie.copy:
                    displayedEntity = ucDetail1.GetDisplayEntity(false);
                    // Plaats entity in clipboard
                    OrmEntityClipboard.EntityOnClipboard = displayedEntity;
                    OrmEntityClipboard.IsCopying = true;
                    break;

                // Nieuw kental
                case enmEditActie.add:
                    // When a group is displayed, the new kental goes into it; for a group child,
                    // it goes into that child's group. Any other displayed type adds nothing.
                    displayedEntity = ucDetail1.GetDisplayEntity(false);
                    if (displayedEntity is KentalGroepEntity)
                    {
                        AddKental((KentalGroepEntity)displayedEntity);
                    }
                    else if (displayedEntity is IKentalgroepChild)
                    {
                        AddKental(((IKentalgroepChild)displayedEntity).KentalGroep);
                    }
                    break;

                // Kental verwijderen
                case enmEditActie.delete:
                    // Same flow as DeleteEntity, but the entity comes from the detail panel and a
                    // failed delete ends the action with break, keeping the node.
                    displayedEntity = ucDetail1.GetDisplayEntity(false);

                    // toon waarschuwing
                    if (MainDAL.ValidateDeleteEntity(displayedEntity, out errorMessage))
                    {
                        if (MessageBox.Show(String.Format("'{0}' {1}.", displayedEntity, MUI.volledigeVerwijderingWarning), MUI.VerwijderenItem, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
                        {
                            // Verwijder in db; a failed delete keeps the node
                            if (!MainDAL.DeleteAndRemoveItemFromCollection(((IKentalgroepChild)displayedEntity).KentalGroep, displayedEntity, out errorMessage))
                            {
                                MessageBox.Show(MUI.Fout + ": " + errorMessage, MUI.VerwijderenItem, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                break;
                            }
                            // Verwijder in GUI
                            ucTree1.DeleteNode(displayedEntity, true);
                            ucList1.Display(ucTree1.SelectedEntity);
                            ucDetail1.EntityToUI(ucTree1.SelectedEntity);
                        }
                    }
                    else
                    {
                        MessageBox.Show(errorMessage, MUI.VerwijderenItem, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    break;
                default:
                    throw new RnBExceptionOverig("nog niet geïmplementeerd");
            }
        }

        /// <summary>
        /// Creates a kental with the default localized name in the given group, adds its node, and
        /// shows the tree's selection in list and detail. Exceptions propagate unchanged.
        /// </summary>
        private void AddKental(KentalGroepEntity kentalGroep)
        {
            try
            {
                KentalEntity kental = MainDAL.AddKental(kentalGroep, MUI.WinMainBasiskental_NieuwBasiskental);
                this.ucTree1.AddKentalNode(kentalGroep, kental, true);
                this.ucList1.Display(ucTree1.SelectedEntity);
                this.ucDetail1.EntityToUI(ucTree1.SelectedEntity);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The detail panel passes the kental as sender; it is cast to KentalEntity and selected in
        /// the list.
        /// </summary>
        private void ucDetail1_KentalSelected(object sender, EventArgs e)
        {
            ucList1.SelectedEntity = (KentalEntity)sender;
        }

        /// <summary>
        /// Verstuur geselecteerde kental naar aanvragende scherm (apply modus)
        /// </summary>
        /// <param name="kental"></param>
        private void ucDetail1_ApplyKentalRequested(KentalEntity kental)
        {
            // Raises the static event with the chosen kental, then hides the window, so the
            // instance stays alive for the next Show.
            ApplyKentalRequestedSTATIC(kental);
            Hide();
        }

        /// <summary>
        /// Registreer of er wijzigingen in het scherm zijn 
        /// (voor beveiliging file sluiten en andere sneaky acties die de wijzigingen kunnen gooien, gebeurt door eigenaar detailcontrol)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucDetail1_DirtyChanged(object sender, EventArgs e)
        {
            // The detail control passes its dirty state as a boxed bool in sender. While dirty,
            // the tree is disabled and the list read-only, so the selection cannot move away from
            // unsaved edits.
            bool isDirty = (bool)sender;

            ucTree1.IsEnabled = !isDirty;
            ucList1.IsReadOnly = isDirty;
        }

        private void ucDetail1_EditActieRequested(enmEditActie editActie)
        {
            DoEditActie(editActie);
        }

        #endregion

        #region Togglbuttons event handlers
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Availability of every bound command is decided entirely by the detail control.
            e.CanExecute = ucDetail1.AllowCommandExecution(e.Command);
        }

        /// <summary>
        /// Maps five application commands to edit actions; any other command throws
        /// NotImplementedException. That exception, like any error from DoEditActie, goes to
        /// ApplicationRnB.HandleException, and e.Handled is then left unset.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ApplicationCommands.Save)
                {
                    DoEditActie(enmEditActie.save);
                }
                else if (e.Command == ApplicationCommands.Undo)
                {
                    DoEditActie(enmEditActie.undo);
                }
                else if (e.Command == ApplicationCommands.Delete)
                {
                    DoEditActie(enmEditActie.delete);
                }
                else if (e.Command == ApplicationCommands.Copy)
                {
                    DoEditActie(enmEditActie.copy);
                }
                else if (e.Command == ApplicationCommands.New)
                {
                    DoEditActie(enmEditActie.add);
                }
                else
                {
                    throw new NotImplementedException();
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        /// <summary>
        /// Undo from a TextBoxEx button follows the same availability rule as the Undo command.
        /// </summary>
        private void TextBoxExOngedaanClick(object sender, RoutedEventArgs e)
        {
            if (ucDetail1.AllowCommandExecution(ApplicationCommands.Undo))
            {
                DoEditActie(enmEditActie.undo);
            }
        } 
        #endregion

        #region Button Event Handlers
        /// <summary>
        /// Opens the file manager filled with the tree's open lists; its return value is not used
        /// here.
        /// </summary>
        private void btnBestandsBeheerKentallen_Click(object sender, RoutedEventArgs e)
        {
            OpenFilemanagerRnbK(true);
        }
        #endregion btnBestandsbeheerKentallen

        #region IPOChecklist
        /// <summary>
        /// Debug: importeer de IPO-checklist in de geselecteerde basiskentallennode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDEBUG_RefreshIPOChecklist_Click(object sender, RoutedEventArgs e)
        {
            // Runs only when the selected group has the fixed id also tested in DisplayEntity. The
            // culture id and data file path are fixed values passed to TaskImportIPOChecklist.Run.
            if (ucTree1.SelectedKentalgroep.KentalGroepId.ToString() != "7443f050-b8fc-4158-9921-3aed6a09b9de")
            {
                MessageBox.Show("DEBUGMSG: Selecteer de ipo-checklist basiskentallennode");
            }
            else 
            {
                TaskImportIPOChecklist taskImportIPOChecklist = new TaskImportIPOChecklist();
                int cultureId = 2; // Nederlands
                string datafilePath =  "DEBUGMSG: D:\\Projects\\opdr RnB\\Importeren IPO Checklist\\dbIPOCL2008GeenWw.mdb";
                taskImportIPOChecklist.Run(ucTree1.SelectedKentalgroep, datafilePath, cultureId);
            }
        }
        #endregion

        /// <summary>
        /// The detail panel sends the group to lock or unlock as sender. After the modal
        /// winVergrendeling is confirmed with OK, a group unlocked for the session is redrawn in
        /// the detail panel; otherwise the list is closed in the tree and shown again through
        /// DisplayEntity. Cancel changes nothing, and any exception is shown in a message box.
        /// </summary>
        private void ucDetail1_VergrendelingRequested(object sender, EventArgs e)
        {
            try
            {
                // * haal Entity op
                KentalGroepEntity vergrendelbaar = (KentalGroepEntity)sender;
                // * Create vergrendelscherm met entity
                winVergrendeling winVergrendeling = new winVergrendeling();
                winVergrendeling.VergrendelbareEntity = vergrendelbaar;
                winVergrendeling.Owner = ApplicationRnB.WinMain;
                winVergrendeling.ShowDialog();
                // * indien geconfirmeerd
                if (winVergrendeling.MessageBoxResult == MessageBoxResult.OK)
                {
                    //     * indien ontgrendeld, toon entity opnieuw
                    if (vergrendelbaar.SessieOntgrendeld)
                    {
                        ucDetail1.EntityToUI(vergrendelbaar);
                    }
                    else
                    {
                        //     * zoniet, sluit de lijst en toon hem opnieuw
                        CloseProject((KentalGroepEntity)vergrendelbaar);
                        DisplayEntity((KentalGroepEntity)vergrendelbaar);

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MUI.Fout + ": " + ex.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close is always cancelled and the window hidden instead, so the shared instance
            // stays loaded and Show can reuse it. When the detail panel has unsaved changes, a
            // message is shown first.
            Owner = ApplicationRnB.WinMain;

            if (ucDetail1.IsDirty)
            {
                MessageBox.Show(MUI.AfsluitBlokkadeError, MUI.Afsluiten + " " + this.Title, MessageBoxButton.OK, MessageBoxImage.Information);
                e.Cancel = true;
            }
            e.Cancel = true;
            this.Hide();
        }
    }
}
