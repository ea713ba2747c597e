/*
 * Builds and maintains a WPF TreeView (tvw1) in which each node added here carries an ORM entity
 * in its Tag and shows a horizontal StackPanel header holding an Image named "Icon" and a
 * TextBlock named "TxtBlock". User actions on that tree are reported to the owner through events.
 * AddKostenGroepNode recursively builds a KostenGroepEntity subtree: setting nodes first, then
 * child groups, then KostenPost nodes, each sorted by SortNr. FindNode, SelectEntity,
 * ChangeTreeviewItem, ReOrder and DeleteNode locate nodes either by Tag reference or by LLBLGen
 * type name and id. Pressing the mouse on a node label starts a drag, DragOver draws an insertion
 * border and auto-scrolls, and Drop raises ApplyKentalRequested or MoveSortRequested. Programmatic
 * changes set m_skipEvents so that selection changes made by code do not raise
 * SelectedEntityChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Windows;
using System.Windows.Input;
using Renneno.RnB.Common;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.Interfaces;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.EventHandlers;
using Renneno.RnB.WpfGui.Main;
using System.Windows.Controls;

namespace Renneno.RnB.WpfGui.UserControls.CollectionControls
{
    /// <summary>
    /// Interaction logic for UC_KostenTree.xaml
    /// </summary>
    public partial class UC_KostenTree : UserControl
    {
        #region Events
        /// <summary>
        /// Raised by FireSelectedEntityChanged with the Tag of the selected node, or with null when
        /// nothing is selected.
        /// </summary>
        public event RnBEntityEventHandler SelectedEntityChanged;
        /// <summary>
        /// Raised by ContextmenuItem_Click with the clicked MenuItem's Name as action, the owning
        /// KostenGroepEntity and the node entity; both entity arguments are null for a click on
        /// empty tree space.
        /// </summary>
        public event RnBMutatieRequestedEventHandler1 MutatieRequested;
        /// <summary>
        /// Raised on a drop of a KentalEntity onto another node; the first argument is the target
        /// node's entity.
        /// </summary>
        public event RnBApplyKentalRequested1 ApplyKentalRequested;
        /// <summary>
        /// Raised on a drop of a KostenPost or KostenGroep onto a different node, with the target
        /// first and the dragged entity second.
        /// </summary>
        public event RnBMoveSortRequested MoveSortRequested;
        #endregion

        #region Class Members

        /// <summary>
        /// True while code changes the tree or selection, so tvw1_SelectedItemChanged returns early
        /// and the owner is not notified of selections it made itself.
        /// </summary>
        private bool m_skipEvents;
        /// <summary>
        /// Pointer position relative to tvw1 at drag start; HasMoved compares DragOver and Drop
        /// positions against it so that a press without movement is not treated as a drop.
        /// </summary>
        private System.Windows.Point m_dragstartMuisPositie;
        /// <summary>
        /// Element last under the pointer during a drag (e.Source of DragOver), kept so its border
        /// and background can be cleared before the next DragOver and on Drop.
        /// </summary>
        private object m_lastDraggedOverObject;
        /// <summary>
        /// Cache for the ScrollViewer inside tvw1's template, filled lazily by Tvw1ScrollViewer.
        /// </summary>
        private System.Windows.Controls.ScrollViewer m_scrollViewer;

        // Needed for synchronized scrolling of complex en eenvoudige tabs, see area 1
        private double m_horizontalOffsetBeforeUserClick = -1;

        #endregion // Class Members

        #region Class Interface

        #region Constructor

        /// <summary>
        /// The XAML sample items are cleared and drag-and-drop wiring is attached only at run time,
        /// so the designer still shows the XAML content.
        /// </summary>
        public UC_KostenTree()
        {
            InitializeComponent();
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                tvw1.Items.Clear();
                tvw1.Drop += tv1_Drop;
                // Passing false means this preview handler is skipped when an earlier handler has
                // already marked the mouse-down as handled.
                tvw1.AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(MouseLeftButtonDownx), false);
                tvw1.AllowDrop = true;
            }
        }

        #endregion // Constructor

        #region Drag+Drop

        /// <summary>
        /// Starts a drag only when the hit-tested element is a node's TextBlock label; presses on
        /// the icon or the expander arrow do not select or drag here.
        /// </summary>
        private void MouseLeftButtonDownx(object sender, MouseButtonEventArgs e)
        {
            var source = tvw1.InputHitTest(e.GetPosition(tvw1));
            DependencyObject hit = source as DependencyObject;

            if (hit is TextBlock)
            {
                // Walks TextBlock to StackPanel to TreeViewItem, which matches the header layout
                // built by TreeviewAddNode; this cast uses e.Source rather than the hit-test
                // result.
                TreeViewItem item = (TreeViewItem)((e.Source as TextBlock).Parent as StackPanel).Parent;
                // m_skipEvents is not set here, so this selection goes through
                // tvw1_SelectedItemChanged and the owner hears of it before the drag starts.
                item.IsSelected = true;
                if (SelectedEntity is KostenPostEntity || SelectedEntity is KostenGroepEntity)
                {
                    m_dragstartMuisPositie = e.GetPosition(tvw1);
                    // DoDragDrop blocks until the drop or cancel. Because the entity is passed as
                    // a plain object, WPF stores it under its type's full name, which is why Drop
                    // and DragOver look for a format containing "Entity".
                    DragDrop.DoDragDrop(tvw1, (EntityBase)item.Tag, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Only TextBlocks and TreeViewItems get the brush; any other element is ignored. In this
        /// class it is only used to restore a Transparent background.
        /// </summary>
        private void SetColor(object o, System.Windows.Media.Brush b)
        {
            if (o is TextBlock)
            {
                (o as TextBlock).Background = b;
            }
            else if (o is TreeViewItem)
            {
                (o as TreeViewItem).Background = b;
            }
        }

        /// <summary>
        /// Defaults to the top edge.
        /// </summary>
        private void SetBorder(object o, System.Windows.Media.Brush b)
        {
            SetBorder(o, b, true);
        }

        /// <summary>
        /// Draws a 3-unit line on the top or bottom edge of the node owning o; an Image or any
        /// other element leaves everything unchanged. For example, a black brush with top false
        /// gives Thickness(0,0,0,3), while a Transparent brush gives all zeros and so clears either
        /// line.
        /// </summary>
        private void SetBorder(object o, System.Windows.Media.Brush b, bool top)
        {
            TreeViewItem tviTarget;
            if (o is TextBlock)
            {
                tviTarget = ((o as TextBlock).Parent as StackPanel).Parent as TreeViewItem;
            }
            else if (o is TreeViewItem)
            {
                tviTarget = o as TreeViewItem;
            }
            else
            {
                return; // Image and other objects
            }

            tviTarget.BorderBrush = b;
            double borderThickness = 3;
            // Only a SolidColorBrush that is exactly Transparent counts as clearing; every other
            // brush draws the 3-unit line.
            if ((b is SolidColorBrush) && (b as SolidColorBrush).Color == System.Windows.Media.Colors.Transparent)
            {
                borderThickness = 0;
            }
            tviTarget.BorderThickness = new Thickness(0, top ? borderThickness : 0, 0, top ? 0 : borderThickness);
        }

        /// <summary>
        /// Exact Point equality, so even a sub-pixel shift counts as moved; only a drop at the very
        /// mouse-down position is ignored.
        /// </summary>
        private bool HasMoved(System.Windows.Point huidigeMuisPositie)
        {
            return (m_dragstartMuisPositie != huidigeMuisPositie);
        }

        /// <summary>
        /// Clears the drag highlight first, then resolves the dragged entity from the data formats
        /// and the target entity from e.Source. Silent returns happen when the pointer has not
        /// moved or the drop landed on the bare TreeView. A message box is shown for missing data,
        /// an unsupported source type or an unresolvable target. Dropping a node onto itself does
        /// nothing.
        /// </summary>
        private void tv1_Drop(object sender, DragEventArgs e)
        {
            // Reset eagerly no matter what happens during drop.
            ResetLastDraggedOverObjectVisuals();
            try
            {
                // This early return leaves e.Handled false.
                if (!HasMoved(e.GetPosition(tvw1)))
                {
                    return;
                }

                // Neem het gedropte data object van de drag operatie
                EntityBase dragSource = null;
                EntityBase dragTarget = null;
                string[] formats = e.Data.GetFormats();
                // When several formats contain "Entity", the last one in the list wins.
                foreach (string format in formats)
                {
                    if (format.Contains("Entity"))
                    {
                        dragSource = (EntityBase)e.Data.GetData(format);
                    }
                }

                if (dragSource == null)
                {
                    System.Windows.MessageBox.Show(MUI.UC_KostenTree_DragDropError1, MUI.UC_KostenTree_DragDropErrorHeader, MessageBoxButton.OK, MessageBoxImage.Hand);
                    e.Handled = true;
                    return;
                }

                // A KentalEntity can only arrive from a drag that MouseLeftButtonDownx did not
                // start, because that method only drags KostenPost or KostenGroep entities.
                if (dragSource is KentalEntity || dragSource is KostenPostEntity || dragSource is KostenGroepEntity)
                {
                    // Dit is toegestaan
                }
                else
                {
                    System.Windows.MessageBox.Show(MUI.UC_KostenTree_DragDropError3, MUI.UC_KostenTree_DragDropErrorHeader, MessageBoxButton.OK, MessageBoxImage.Hand);
                    e.Handled = true;
                    return;
                }

                // Stel vast wat het doel is van de drag operatie.
                if ((e.Source is System.Windows.Controls.TreeView))
                {
                    // Dit kan nooit het expliciete doelobject zijn; aanzien als no-drop-pointer
                    return;
                }
                else
                {
                    // Maps a label, an icon or an item to its Tag; any other element yields null
                    // and triggers the error message below.
                    dragTarget = GetEntity(e.Source);
                }

                if (dragTarget == null)
                {
                    System.Windows.MessageBox.Show(MUI.UC_KostenTree_DragDropError2, MUI.UC_KostenTree_DragDropErrorHeader, MessageBoxButton.OK, MessageBoxImage.Hand);
                    e.Handled = true;
                    return;
                }

                // SelfDragging
                if (dragTarget != dragSource)
                {
                    if (dragSource is KentalEntity)
                    {
                        // The target may be any node type; this control does not check whether the
                        // Kental fits that target.
                        ApplyKentalRequested(dragTarget, (KentalEntity)dragSource);
                    }
                    else
                    {
                        // A target that does not implement IKostengroepChild makes this cast
                        // throw, and the catch below passes the exception to HandleException.
                        MoveSortRequested((IKostengroepChild)dragTarget, (IKostengroepChild)dragSource);
                    }
                }
                e.Handled = true;
            }
            catch (Exception exc)
            {
                Main.ApplicationRnB.HandleException(exc);
            }
        }

        /// <summary>
        /// Relies on the header layout from TreeviewAddNode: Image and TextBlock inside a
        /// StackPanel that is the TreeViewItem's header. Every other element, including the
        /// TreeView itself, gives null.
        /// </summary>
        private static EntityBase GetEntity(object o)
        {
            if (o is TextBlock)
            {
                return (EntityBase)((TreeViewItem)((o as TextBlock).Parent as StackPanel).Parent).Tag;
            }

            if (o is Image)
            {
                return (EntityBase)((TreeViewItem)((o as Image).Parent as StackPanel).Parent).Tag;
            }

            if (o is TreeViewItem)
            {
                // for KeyNavigation
                return (EntityBase)((TreeViewItem)o).Tag;
            }

            return null;
        }

        #endregion // Drag+Drop

        #region Public Entity-methods

        /// <summary>
        /// Adds the group as a new root with its whole subtree, then selects, expands and scrolls
        /// to it without raising SelectedEntityChanged.
        /// </summary>
        public void DisplayEntity(KostenGroepEntity raming)
        {
            AddKostenGroepNode(null, raming, false);
            this.SelectEntity(raming);
        }

        #endregion // Public Entity-methods

        #region Public Selected*-Entity-methods

        /// <summary>
        /// Null when nothing is selected; otherwise the selected node's Tag, which throws if that
        /// Tag is not an EntityBase.
        /// </summary>
        public SD.LLBLGen.Pro.ORMSupportClasses.EntityBase SelectedEntity
        {
            get
            {
                if (tvw1.SelectedItem == null)
                {
                    return null;
                }
                else
                {
                    return (EntityBase)((TreeViewItem)tvw1.SelectedItem).Tag;
                }
            }
        }

        /// <summary>
        /// Searches the subtree under the selected node's parent first, which covers siblings and
        /// their descendants, and falls back to the whole tree. A missing node throws
        /// RnBExceptionOverig. Because m_skipEvents is set, the owner is not notified;
        /// FireSelectedEntityChanged re-raises the event when needed.
        /// </summary>
        public void SelectEntity(string llblgenEntityType, Guid entityId)
        {
            m_skipEvents = true;
            // the currently selected tvw may be of the same type and therefore, to be searched first
            TreeViewItem itemToBeSelected = null;
            // The parent check fails for root nodes, whose Parent is the TreeView, so for those
            // only the full-tree search runs.
            if ((tvw1.SelectedItem != null) && ((TreeViewItem)tvw1.SelectedItem).Parent != null && ((TreeViewItem)tvw1.SelectedItem).Parent is TreeViewItem)
            {
                itemToBeSelected = FindNode((TreeViewItem)((TreeViewItem)tvw1.SelectedItem).Parent, llblgenEntityType, entityId);
            }
            if (itemToBeSelected == null)
            {
                itemToBeSelected = FindNode(llblgenEntityType, entityId);
            }
            if (itemToBeSelected == null)
            {
                throw new RnBExceptionOverig(string.Format("{0} {1} {2}", llblgenEntityType, entityId, MUI.isNietGevondenInDeBoomstructuur));
            }
            itemToBeSelected.IsSelected = true;
            // Expanding shows the node's children, and BringIntoView scrolls the node into the
            // visible area.
            itemToBeSelected.IsExpanded = true;
            itemToBeSelected.BringIntoView();
            m_skipEvents = false;
        }

        /// <summary>
        /// Same lookup as the overload above, but it matches nodes by Tag reference rather than by
        /// type name and id.
        /// </summary>
        public void SelectEntity(IEntityCore entity)
        {
            m_skipEvents = true;
            // the currently selected tvw may be of the same type and therefore, to be searched first
            TreeViewItem itemToBeSelected = null;
            if ((tvw1.SelectedItem != null) && ((TreeViewItem)tvw1.SelectedItem).Parent != null && ((TreeViewItem)tvw1.SelectedItem).Parent is TreeViewItem)
            {
                itemToBeSelected = FindNode((TreeViewItem)((TreeViewItem)tvw1.SelectedItem).Parent, entity);
            }
            if (itemToBeSelected == null)
            {
                itemToBeSelected = FindNode(entity);
            }
            if (itemToBeSelected == null)
            {
                throw new RnBExceptionOverig(string.Format("{0} {1}", entity, MUI.isNietGevondenInDeBoomstructuur));
            }
            itemToBeSelected.IsSelected = true;
            itemToBeSelected.IsExpanded = true;
            itemToBeSelected.BringIntoView();
            m_skipEvents = false;
        }

        /// <summary>
        /// Collects the Tag of each root node, casting it to KostenGroepEntity; a root with any
        /// other Tag makes the cast throw.
        /// </summary>
        public KostenGroepCollection GetGeopendeRamingen()
        {
            KostenGroepCollection geopendeRamingen = new KostenGroepCollection();
            foreach (TreeViewItem tviTop in tvw1.Items) // for only one level
            {
                geopendeRamingen.Add((KostenGroepEntity)tviTop.Tag);
            }
            return geopendeRamingen;
        }

        #endregion // Public Selected*-Entity-methods

        #region Internal events

        /// <summary>
        /// Ignored during programmatic changes. Otherwise the current horizontal scroll offset is
        /// saved so that tvw1_LayoutUpdated can restore it after the click, and the owner is
        /// notified.
        /// </summary>
        private void tvw1_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (m_skipEvents)
            {
                return;
            }

            try
            {
                // Needed for no-horizontal-scroll-on-complex
                m_horizontalOffsetBeforeUserClick = Tvw1ScrollViewer.HorizontalOffset;
                FireSelectedEntityChanged();
            }
            catch (Exception exc)
            {
                Main.ApplicationRnB.HandleException(exc);
            }
        }

        /// <summary>
        /// Public so the owner can raise the notification after SelectEntity or TreeviewAddNode,
        /// which suppress it. Without subscribers this does nothing.
        /// </summary>
        public void FireSelectedEntityChanged()
        {
            if (SelectedEntityChanged == null)
            {
                return;
            }
            if (tvw1.SelectedItem == null)
            {
                SelectedEntityChanged(null);
            }
            else
            {
                EntityBase entity = (EntityBase)((TreeViewItem)tvw1.SelectedItem).Tag;
                SelectedEntityChanged(entity);
            }
        }

        /// <summary>
        /// The group of the selected node, or null when nothing is selected.
        /// </summary>
        public KostenGroepEntity SelectedKostengroep
        {
            get
            {
                return KostenGroep(SelectedEntity);
            }
        }

        /// <summary>
        /// A KostenGroepEntity is returned as is, and any other entity must be an IKostengroepChild
        /// whose KostenGroep is returned; other types throw InvalidCastException.
        /// GetBaseKostenGroep applies the same rule to EntityBase.
        /// </summary>
        public KostenGroepEntity KostenGroep(IEntityCore entity)
        {
            if (entity == null)
            {
                return null;
            }
            if (entity is KostenGroepEntity)
            {
                return (KostenGroepEntity)entity;
            }
            return ((IKostengroepChild)entity).KostenGroep;
        }

        #endregion // Internal events

        #region Context menu

        // context menuitems in/uitgeschakeld per situatie

        // handle rightclick dropdown menu for node
        private void TreeViewItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Handles the right-click for both the bare TreeView and a node. It records the target
            // entity in the shared menu's Tag for ContextmenuItem_Click and enables items by node
            // type, by IsVergrendeld of the owning group and by clipboard content.
            try
            {
                ContextMenu ctxMenu = (ContextMenu)Resources["contextMenu1"];
                WpfUtils.GetMenuItem(ctxMenu, "AddRaming").IsEnabled = true;
                WpfUtils.GetMenuItem(ctxMenu, "LoadRaming").IsEnabled = true;
                MenuItem miPlakkenCtx = WpfUtils.GetMenuItem(ctxMenu, "Paste");

                // Het rechtermuis event was niet op een node
                if (sender is TreeView)
                {
                    // A null Tag makes ContextmenuItem_Click pass null entity and group to
                    // MutatieRequested.
                    ctxMenu.Tag = null;
                    WpfUtils.GetMenuItem(ctxMenu, "CloseRaming").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenGroep").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenPost").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenPostAggr").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenPostNCW").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "AddSettingFasering").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "Delete").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "Cut").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "Copy").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "NodeKlapUit").IsEnabled = false;
                    WpfUtils.GetMenuItem(ctxMenu, "NodeKlapIn").IsEnabled = false;

                    // On empty tree space, paste is offered only for a KostenGroepEntity with
                    // IsProject on the clipboard.
                    if (Main.OrmEntityClipboard.HasData && Main.OrmEntityClipboard.EntityOnClipboard is KostenGroepEntity && ((KostenGroepEntity)Main.OrmEntityClipboard.EntityOnClipboard).IsProject)
                    {
                        miPlakkenCtx.IsEnabled = true;
                    }
                    else
                    {
                        miPlakkenCtx.IsEnabled = false;
                    }
                }
                else if (sender is TreeViewItem)
                {
                    TreeViewItem treeviewItem = (TreeViewItem)sender;
                    EntityBase entity = (EntityBase)treeviewItem.Tag;
                    ctxMenu.Tag = entity;
                    // This selection is not suppressed, so the owner receives
                    // SelectedEntityChanged for the right-clicked node.
                    treeviewItem.IsSelected = true;

                    KostenGroepEntity kostenGroep = null;

                    if (entity is KostenGroepEntity)
                    {
                        kostenGroep = (KostenGroepEntity)entity;
                    }
                    else if (entity is IKostengroepChild)
                    {
                        kostenGroep = ((IKostengroepChild)entity).KostenGroep;
                    }
                    else
                    {
                        kostenGroep = null;
                    }

                    // Algemene controles, v.w.b. enabled of niet
                    Visibility complexEenvoudigVisibility = Main.WpfUtils.GetComplexEenvoudigVisibility(kostenGroep);
                    // Both items take the visibility that GetComplexEenvoudigVisibility returns
                    // for the owning group.
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenPostAggr").Visibility = complexEenvoudigVisibility;
                    WpfUtils.GetMenuItem(ctxMenu, "AddSettingFasering").Visibility = complexEenvoudigVisibility;
                    // AddSettingFasering is enabled only while the group has no SettingFasering
                    // yet and is not IsVergrendeld, so this menu adds at most one per group.
                    if ((kostenGroep != null) && (kostenGroep.SettingFasering.Count == 0))
                    {
                        WpfUtils.GetMenuItem(ctxMenu, "AddSettingFasering").IsEnabled = !kostenGroep.IsVergrendeld;
                    }
                    else
                    {
                        WpfUtils.GetMenuItem(ctxMenu, "AddSettingFasering").IsEnabled = false;
                    }

                    WpfUtils.GetMenuItem(ctxMenu, "CloseRaming").IsEnabled = true;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenGroep").IsEnabled = !kostenGroep.IsVergrendeld;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenPost").IsEnabled = !kostenGroep.IsVergrendeld;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenPostAggr").IsEnabled = !kostenGroep.IsVergrendeld;
                    WpfUtils.GetMenuItem(ctxMenu, "AddKostenPostNCW").IsEnabled = !kostenGroep.IsVergrendeld;

                    bool isRamingnode = (entity is KostenGroepEntity) && ((entity as KostenGroepEntity).IsProject);
                    // For example, a SettingFasering node in an unlocked, non-project group gets
                    // Delete and Copy enabled but Cut disabled, while a SettingAlgemeen node gets
                    // none of the three.
                    bool isCopyEnabled =
                        !isRamingnode &&
                            !kostenGroep.IsVergrendeld &&
                            !(entity is SettingAlgemeenEntity) &&
                            !(entity is SettingFinancieelEntity);
                    bool isContentModificationAllowed =
                        !(entity is SettingAlgemeenEntity) &&
                            !(entity is SettingFinancieelEntity) &&
                            !kostenGroep.IsVergrendeld;
                    bool isCutEnabled = isContentModificationAllowed && !isRamingnode && !(entity is SettingFaseringEntity);

                    WpfUtils.GetMenuItem(ctxMenu, "Delete").IsEnabled = isContentModificationAllowed;
                    WpfUtils.GetMenuItem(ctxMenu, "Cut").IsEnabled = isCutEnabled;
                    WpfUtils.GetMenuItem(ctxMenu, "Copy").IsEnabled = isCopyEnabled;

                    // Copy and Cut headers show the entity's Naam in quotes; for other entity
                    // types the headers are not rewritten here.
                    if (entity is IKostengroepChild)
                    {
                        // Naam van het gekopieerde item laten zien in context menu
                        WpfUtils.GetMenuItem(ctxMenu, "Copy").Header = MUI.Kopieer + " '" + ((IKostengroepChild)entity).Naam + "'";
                        WpfUtils.GetMenuItem(ctxMenu, "Cut").Header = MUI.Knip + " '" + ((IKostengroepChild)entity).Naam + "'";
                    }

                    // Expand and collapse are enabled only when the node has children.
                    if (treeviewItem.Items.Count > 0)
                    {
                        WpfUtils.GetMenuItem(ctxMenu, "NodeKlapUit").IsEnabled = true;
                        WpfUtils.GetMenuItem(ctxMenu, "NodeKlapIn").IsEnabled = true;
                    }

                    // The first matching branch decides paste. A project-level KostenGroep on the
                    // clipboard is never pasted onto a node, SettingAlgemeen and SettingFinancieel
                    // only onto a project-level group, and any IKostengroepChild only into an
                    // unlocked group.
                    if (Main.OrmEntityClipboard.HasData)
                    {
                        IEntityCore entityOnClipboard = Main.OrmEntityClipboard.EntityOnClipboard;

                        bool isPasteRamingEnabled = (entityOnClipboard is KostenGroepEntity && ((KostenGroepEntity)entityOnClipboard).IsProject);

                        if (isPasteRamingEnabled)
                        {
                            miPlakkenCtx.IsEnabled = false;
                        }
                        else if (entityOnClipboard is SettingAlgemeenEntity && !kostenGroep.IsProject)
                        {
                            miPlakkenCtx.IsEnabled = false;
                        }
                        else if (entityOnClipboard is SettingFinancieelEntity && !kostenGroep.IsProject)
                        {
                            miPlakkenCtx.IsEnabled = false;
                        }
                        else if (entityOnClipboard is IKostengroepChild)
                        {
                            miPlakkenCtx.IsEnabled = (!kostenGroep.IsVergrendeld);
                        }
                        else
                        {
                            miPlakkenCtx.IsEnabled = false;
                        }
                    }
                    else
                    {
                        miPlakkenCtx.IsEnabled = false;
                        // When the clipboard is empty the plain header is restored; otherwise the
                        // block below overwrites it with the clipboard description.
                        miPlakkenCtx.Header = MUI.Plakken;
                    }
                }
                else
                {
                    // A sender that is neither a TreeView nor a TreeViewItem throws, and the catch
                    // hands the exception to HandleException.
                    throw new RnBExceptionOverig("onbekende conditie");
                }

                // Runs for both branches, so the paste header names the clipboard entry even when
                // paste is disabled.
                if (Main.OrmEntityClipboard.HasData)
                {
                    miPlakkenCtx.Header = string.Format("{0} '{1}'", MUI.Plakken, Main.OrmEntityClipboard.EntityDescription);
                }

                e.Handled = true;
            }
            catch (Exception exc)
            {
                Main.ApplicationRnB.HandleException(exc);
            }
        }

        // handle click contextmenu item
        private void ContextmenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The MenuItem's Name is the action string. NodeKlapUit and NodeKlapIn expand or
                // collapse the whole subtree locally with depth -1, and every other name goes to
                // the owner through MutatieRequested.
                ContextMenu ctxMenu = (ContextMenu)Resources["contextMenu1"];
                string entityAction = ((MenuItem)sender).Name;
                EntityBase entity = null;

                entity = (EntityBase)ctxMenu.Tag;
                KostenGroepEntity kostenGroep = GetBaseKostenGroep(entity);

                if (entityAction == "NodeKlapUit")
                {
                    ExpandNode(FindNode(entity), -1, true);
                }
                else if (entityAction == "NodeKlapIn")
                {
                    ExpandNode(FindNode(entity), -1, false);
                }
                else
                {
                    MutatieRequested(entityAction, kostenGroep, entity);
                }
            }
            catch (Exception exc)
            {
                Main.ApplicationRnB.HandleException(exc);
            }
            finally
            {
                // Runs whether the action succeeded or threw, so the wait cursor on the main
                // window is always switched off afterwards.
                RnbCursor.WaitOff(ApplicationRnB.WinMain);
            }
        }

        /// <summary>
        /// Null stays null, a KostenGroepEntity is returned itself, and any other entity is cast to
        /// IKostengroepChild for its KostenGroep.
        /// </summary>
        public static KostenGroepEntity GetBaseKostenGroep(EntityBase entity)
        {
            if (entity is KostenGroepEntity)
            {
                return (KostenGroepEntity)entity;
            }
            else if (entity != null)
            {
                return ((IKostengroepChild)entity).KostenGroep;
            }
            else
            {
                return null;
            }
        }

        #endregion // Context menu

        #region Public Tree-manipulators

        /// <summary>
        /// Group nodes are bold. SettingAlgemeen and SettingFinancieel nodes are added only for
        /// IsProject groups, while SettingFasering is added for any group, and each uses only
        /// element [0]. Children follow in fixed order: settings, then child groups, then posts,
        /// which is the grouping GetIndexOffset relies on. Only this node honours select;
        /// descendants are added unselected.
        /// </summary>
        public void AddKostenGroepNode(TreeViewItem parentTreeviewitem, KostenGroepEntity kostenGroepToAdd, bool select)
        {
            string treeviewNodeText = kostenGroepToAdd.Naam;
            TreeViewItem newTreeviewItem = TreeviewAddNode(parentTreeviewitem, kostenGroepToAdd, treeviewNodeText, true, TaskImageBroker.GetImageFilepath(kostenGroepToAdd), select, Visibility.Visible);

            // Add setting nodes.
            if (kostenGroepToAdd.IsProject && kostenGroepToAdd.SettingAlgemeen != null && (kostenGroepToAdd.SettingAlgemeen.Count != 0))
            {
                AddSettingAlgemeenNode(newTreeviewItem, kostenGroepToAdd.SettingAlgemeen[0], false);
            }
            if (kostenGroepToAdd.IsProject && kostenGroepToAdd.SettingFinancieel != null && (kostenGroepToAdd.SettingFinancieel.Count != 0))
            {
                AddSettingFinancieelNode(newTreeviewItem, kostenGroepToAdd.SettingFinancieel[0], false);
            }
            if (kostenGroepToAdd.SettingFasering != null && (kostenGroepToAdd.SettingFasering.Count != 0))
            {
                AddSettingFaseringNode(newTreeviewItem, kostenGroepToAdd.SettingFasering[0], false);
            }

            // Add children nodes of this node.
            kostenGroepToAdd.KostenGroepChildren.SortOnSortNr();
            foreach (KostenGroepEntity child in kostenGroepToAdd.KostenGroepChildren) // Recursive
            {
                AddKostenGroepNode(newTreeviewItem, child, false);
            }
            kostenGroepToAdd.KostenPost.SortOnSortNr();
            foreach (KostenPostEntity child in kostenGroepToAdd.KostenPost)
            {
                AddKostenpostNode(newTreeviewItem, child, false);
            }
        }

        // Variant van boven, handiger in bepaalde situaties
        public void AddKostenGroepNode2(KostenGroepEntity parentKostengroep, KostenGroepEntity kostenGroepToAdd, bool select)
        {
            // A parent node that is not found is allowed only for an IsProject group, which then
            // becomes a root because TreeviewAddNode adds a null parent to tvw1 directly.
            var parentTreeviewitem = FindNode(parentKostengroep);
            if (!kostenGroepToAdd.IsProject && parentTreeviewitem == null)
            {
                throw new RnBExceptionOverig(MUI.TreeviewItemNietGevonden);
            }
            AddKostenGroepNode(parentTreeviewitem, kostenGroepToAdd, select);
        }

        #region Kostenpost node

        /// <summary>
        /// Post nodes use normal weight, are always visible and show the entity's Naam.
        /// </summary>
        public void AddKostenpostNode(TreeViewItem parentTreeviewitem, KostenPostEntity kostenPostToAdd, bool setSelected)
        {
            string treeviewNodeText = kostenPostToAdd.Naam;

            TreeviewAddNode(parentTreeviewitem, kostenPostToAdd, treeviewNodeText, false, TaskImageBroker.GetImageFilepath(kostenPostToAdd), setSelected, Visibility.Visible);
        }

        /// <summary>
        /// Finds the parent group's node by reference and throws if it is not in the tree.
        /// </summary>
        public void AddKostenpostNode(KostenGroepEntity parentKostengroep, KostenPostEntity kostenPostToAdd, bool setSelected)
        {
            TreeViewItem nodeParentKostengroep = FindNode(parentKostengroep);
            if (nodeParentKostengroep == null)
            {
                throw new RnBExceptionOverig(MUI.TreeviewItemNietGevonden);
            }
            AddKostenpostNode(nodeParentKostengroep, kostenPostToAdd, setSelected);
        }

        #endregion // Kostenpost node

        #region SettingFinancieel node

        /// <summary>
        /// Setting nodes show a fixed MUI caption instead of an entity name.
        /// </summary>
        public void AddSettingFinancieelNode(TreeViewItem parentTreeviewitem, SettingFinancieelEntity settingToAdd, bool setSelected)
        {
            TreeviewAddNode(parentTreeviewitem, settingToAdd, MUI.InstellingenFinancieel, false, TaskImageBroker.GetImageFilepath(settingToAdd), setSelected, Visibility.Visible);
        }

        /// <summary>
        /// This overload, like the other setting overloads that take a group, always selects the
        /// new node.
        /// </summary>
        public void AddSettingFinancieelNode(KostenGroepEntity parentKostengroep, SettingFinancieelEntity settingToAdd)
        {
            TreeViewItem nodeParentKostengroep = FindNode(parentKostengroep);
            if (nodeParentKostengroep == null)
            {
                throw new RnBExceptionOverig(MUI.TreeviewItemNietGevonden);
            }
            AddSettingFinancieelNode(nodeParentKostengroep, settingToAdd, true);
        }

        #endregion // SettingFinancieel node

        #region SettingAlgemeen node

        public void AddSettingAlgemeenNode(TreeViewItem parentTreeviewitem, SettingAlgemeenEntity settingToAdd, bool setSelected)
        {
            TreeviewAddNode(parentTreeviewitem, settingToAdd, MUI.InstellingenAlgemeen, false, TaskImageBroker.GetImageFilepath(settingToAdd), setSelected, Visibility.Visible);
        }

        /// <summary>
        /// The parent node is found by reference; a group that is not in the tree throws.
        /// </summary>
        public void AddSettingAlgemeenNode(KostenGroepEntity parentKostengroep, SettingAlgemeenEntity settingToAdd)
        {
            TreeViewItem nodeParentKostengroep = FindNode(parentKostengroep);
            if (nodeParentKostengroep == null)
            {
                throw new RnBExceptionOverig(MUI.TreeviewItemNietGevonden);
            }
            AddSettingAlgemeenNode(nodeParentKostengroep, settingToAdd, true);
        }

        #endregion // SettingAlgemeen node

        #region SettingFasering node

        /// <summary>
        /// Unlike the other settings, the fasering node can be hidden, depending on
        /// GetComplexEenvoudigVisibility for the setting.
        /// </summary>
        public void AddSettingFaseringNode(TreeViewItem parentTreeviewitem, SettingFaseringEntity settingToAdd, bool setSelected)
        {
            Visibility complexEenvoudigVisibility = WpfUtils.GetComplexEenvoudigVisibility(settingToAdd);
            TreeviewAddNode(parentTreeviewitem, settingToAdd, MUI.InstellingenFasering, false, TaskImageBroker.GetImageFilepath(settingToAdd), setSelected, complexEenvoudigVisibility);
        }

        public void AddSettingFaseringNode(KostenGroepEntity parentKostengroep, SettingFaseringEntity settingToAdd)
        {
            TreeViewItem nodeParentKostengroep = FindNode(parentKostengroep);
            if (nodeParentKostengroep == null)
            {
                throw new RnBExceptionOverig(MUI.TreeviewItemNietGevonden);
            }
            AddSettingFaseringNode(nodeParentKostengroep, settingToAdd, true);
        }

        #endregion SettingFasering node

        // Sorteren tbv drag+drop node
        public void ReOrder(KostenPostEntity child)
        {
            // Moves an existing post node to match its index in the parent's KostenPost
            // collection. The node is removed before the offset is computed, so the offset counts
            // the remaining items. Example: items [SettingFasering, KG a, KP x, KP y, KP z] with z
            // now at entity index 0 gives 0 + offset 2 = 2, so z is inserted before x.
            TreeViewItem nodSrc = FindNode(child);
            KostenGroepEntity parent = child.KostenGroep;
            TreeViewItem nodDst = FindNode(parent);
            int pos = parent.KostenPost.IndexOf(child);
            nodDst.Items.Remove(nodSrc);
            pos += GetIndexOffset<KostenPostEntity>(nodDst);
            nodDst.Items.Insert(pos, nodSrc);
        }

        // Sorteren tbv drag+drop node
        public void ReOrder(KostenGroepEntity child)
        {
            // Same as the post variant, for child groups. Example: items [SettingAlgemeen,
            // SettingFinancieel, KG a, KG b, KP x] with b now first among the children gives 0 + 2
            // = 2, so b goes before a.
            TreeViewItem nodSrc = FindNode(child);
            KostenGroepEntity parent = child.KostenGroepParent;
            TreeViewItem nodDst = FindNode(parent);
            int pos = parent.KostenGroepChildren.IndexOf(child);
            nodDst.Items.Remove(nodSrc);
            pos += GetIndexOffset<KostenGroepEntity>(nodDst);
            nodDst.Items.Insert(pos, nodSrc);
        }

        /// <summary>
        /// Returns the index of the first direct child whose Tag is a T, or 0 when there is none;
        /// deeper levels are not scanned.
        /// </summary>
        private int GetIndexOffset<T>(TreeViewItem nodKostenGroep) where T : IEntity
        {
            for (int i = 0; i < nodKostenGroep.Items.Count; i++)
            {
                if (((TreeViewItem)nodKostenGroep.Items[i]).Tag is T)
                {
                    return i;
                }
            }

            return 0;
        }

        #endregion // Tree-manipulators

        #region Private Tree-manipulators

        // voegt CHILD of ROOT toe
        private TreeViewItem TreeviewAddNode(TreeViewItem parentNode, object tag, string text, bool fontBold, string imageResourceUri, bool setSelected, Visibility visibility)
        {
            // Builds the header as StackPanel[Image "Icon", TextBlock "TxtBlock"]. GetEntity,
            // SetBorder, MouseLeftButtonDownx and GetTreeviewImage depend on that order, and
            // ChangeTreeviewItem and ChangeTaal find the parts by those names. The node is
            // appended last under its parent, or under tvw1 when the parent is null. m_skipEvents
            // covers the selection below, and the finally resets it even if construction throws.
            try
            {
                m_skipEvents = true;

                TreeViewItem node = new TreeViewItem();
                node.Tag = tag;
                node.Visibility = visibility;
                StackPanel stackPanel = new StackPanel();
                stackPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
                // Uri(string) needs an absolute URI; a relative path throws UriFormatException.
                BitmapImage bitmapImage = new BitmapImage(new Uri(imageResourceUri));
                Image img = new Image();
                img.Name = "Icon";
                img.Source = bitmapImage;
                TextBlock txtBlock = new TextBlock();

                // Text goes through MultilingualExtender.Coerce here, in ChangeTreeviewItem and in
                // ChangeTaal alike.
                txtBlock.Text = MultilingualExtender.Coerce(text);
                txtBlock.Name = "TxtBlock";

                if (fontBold)
                {
                    txtBlock.FontWeight = FontWeights.Bold;
                }

                stackPanel.Children.Add(img);
                stackPanel.Children.Add(txtBlock);

                node.Header = stackPanel;

                if (parentNode == null)
                {
                    tvw1.Items.Add(node); // This is a Root-Node.
                }
                else
                {
                    parentNode.Items.Add(node); // This is a Child-Node
                }

                // Because m_skipEvents is set, selecting here does not notify the owner.
                if (setSelected)
                {
                    node.IsSelected = true;
                    node.IsExpanded = true;
                }

                //  treeView node Return for further modifications it may be required to modify the node directly after it has been created.
                //  e.g. editing the text, color, fontAttributes etc.
                return node;
            }
            catch
            {
                throw;
            }
            finally
            {
                m_skipEvents = false;
            }
        }

        /// <summary>
        /// A levelsToDigDown of -1 is what the context menu passes for the whole subtree.
        /// </summary>
        public void ExpandNode(TreeViewItem node, int levelsToDigDown, bool expand)
        {
            WpfUtils.ExpandNode(node, levelsToDigDown, expand);
        }

        /// <summary>
        /// Applies the expansion to every root node.
        /// </summary>
        public void ExpandTree(int levelsToDigDown, bool expand)
        {
            foreach (TreeViewItem tviTopLevelNode in tvw1.Items) // for only one level
            {
                ExpandNode(tviTopLevelNode, levelsToDigDown, expand);
            }
        }

        /// <summary>
        /// Returns the UriSource of the header image; this relies on the image being Children[0]
        /// and a BitmapImage built from a URI, as TreeviewAddNode does.
        /// </summary>
        public string GetTreeviewImage(TreeViewItem treeviewItem)
        {
            StackPanel parent = (StackPanel)treeviewItem.Header;
            Image img = (Image)parent.Children[0];
            BitmapImage bi = (BitmapImage)img.Source;

            string imagefilename = bi.UriSource.ToString();
            return imagefilename;
        }

        /// <summary>
        /// Replaces only the icon; text and Tag stay as they are.
        /// </summary>
        public void ChangeTreeviewItemImage(TreeViewItem treeviewItem, string newImageResourceUri)
        {
            StackPanel parent = (StackPanel)treeviewItem.Header;
            Image img = (Image)parent.Children[0];
            BitmapImage bi = new BitmapImage(new Uri(newImageResourceUri));
            img.Source = bi;
        }

        /// <summary>
        /// Re-reads Naam and the image path from the entity and keeps the existing Tag; the entity
        /// must implement IKostengroepChild.
        /// </summary>
        public void UpdateTreeviewItem(IEntityCore entity)
        {
            ChangeTreeviewItem(entity, ((IKostengroepChild)entity).Naam, null, TaskImageBroker.GetImageFilepath(entity));
        }

        /// <summary>
        /// Each null argument leaves that part of the node unchanged. The node is found by Tag
        /// reference and a missing node throws; the text and icon are located by the names given in
        /// TreeviewAddNode.
        /// </summary>
        public void ChangeTreeviewItem(IEntityCore entity, string newText, object newTag, string newImageResourceUri)
        {
            TreeViewItem selTvwItem = FindNode(entity);
            if (selTvwItem == null)
            {
                throw new RnBExceptionOverig(MUI.GeenItemGevondenInBoomstructuur + " " + entity.ToString());
            }

            if (newText != null)
            {
                TextBlock txtBlock = (TextBlock)LogicalTreeHelper.FindLogicalNode(selTvwItem, "TxtBlock");
                txtBlock.Text = MultilingualExtender.Coerce(newText);
            }
            if (newImageResourceUri != null)
            {
                Image img = (Image)LogicalTreeHelper.FindLogicalNode(selTvwItem, "Icon");
                img.Source = new BitmapImage(new Uri(newImageResourceUri));
            }
            if (newTag != null)
            {
                selTvwItem.Tag = newTag;
            }
        }

        /// <summary>
        /// Acts on the selected node only.
        /// </summary>
        public void ChangeTreeviewItemImage(string newImageResourceUri)
        {
            ChangeTreeviewItemImage((TreeViewItem)tvw1.SelectedItem, newImageResourceUri);
        }

        /// <summary>
        /// Only acts when something is selected; otherwise it does nothing.
        /// </summary>
        public void FocusSelectedItem()
        {
            if (tvw1.SelectedItem != null)
            {
                ((TreeViewItem)tvw1.SelectedItem).BringIntoView();
                ((TreeViewItem)tvw1.SelectedItem).Focus();
            }
        }

        /// <summary>
        /// Retranslates node texts from the selected node downward, rather than from the roots, for
        /// every node whose Tag is an IMultilingualEntity, then re-raises SelectedEntityChanged so
        /// the owner refreshes.
        /// </summary>
        public void ChangeTaal()
        {
            // The delegate is declared as null first so the lambda can refer to itself for
            // recursion; C# rejects use of an unassigned local.
            Action<TreeViewItem> actionTranslate = null;
            actionTranslate = node =>
            {
                if (node.Tag is IMultilingualEntity)
                {
                    TextBlock txtBlock = (TextBlock)LogicalTreeHelper.FindLogicalNode(node, "TxtBlock");
                    txtBlock.Text = MultilingualExtender.Coerce(((IMultilingualEntity)node.Tag).Naam);
                }

                if (node.HasItems)
                {
                    foreach (TreeViewItem i in node.Items)
                    {
                        actionTranslate(i);
                    }
                }
            };

            actionTranslate((TreeViewItem)tvw1.SelectedItem);
            FireSelectedEntityChanged();
        }

        /// <summary>
        /// The selected node is checked first as a shortcut. After that the search is depth-first
        /// and pre-order over the roots, matching through Utils.IsSame on type name and id, so
        /// another instance of the same row is also found.
        /// </summary>
        public TreeViewItem FindNode(string llblgenEntityType, Guid entityId)
        {
            if (tvw1.SelectedItem != null && Utils.IsSame((IEntity)((TreeViewItem)tvw1.SelectedItem).Tag, llblgenEntityType, entityId))
            {
                return (TreeViewItem)tvw1.SelectedItem;
            }

            TreeViewItem tviSearchResult = null;

            foreach (TreeViewItem tviCurrent in tvw1.Items) // for only one level
            {
                if (Utils.IsSame((IEntity)tviCurrent.Tag, llblgenEntityType, entityId))
                {
                    return tviCurrent;
                }
                if (tviCurrent.HasItems)
                {
                    tviSearchResult = FindNode(tviCurrent, llblgenEntityType, entityId);
                    if (tviSearchResult != null)
                    {
                        return tviSearchResult;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by reference, because Tag is an object compared to an interface; a different
        /// instance loaded for the same row is not found, which is what the type-and-id overload is
        /// for.
        /// </summary>
        public TreeViewItem FindNode(IEntityCore entity)
        {
            if (tvw1.SelectedItem != null && ((TreeViewItem)tvw1.SelectedItem).Tag == entity)
            {
                return (TreeViewItem)tvw1.SelectedItem;
            }

            TreeViewItem tviSearchResult = null;

            foreach (TreeViewItem tviCurrent in tvw1.Items) // for only one level
            {
                if (tviCurrent.Tag == entity)
                {
                    return tviCurrent;
                }
                if (tviCurrent.HasItems)
                {
                    tviSearchResult = FindNode(tviCurrent, entity);
                    if (tviSearchResult != null)
                    {
                        return tviSearchResult;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches only the descendants of parentNode, not parentNode itself, depth-first and
        /// pre-order.
        /// </summary>
        public TreeViewItem FindNode(TreeViewItem parentNode, IEntityCore entity)
        {
            TreeViewItem tviSearchResult = null;

            foreach (TreeViewItem tviCurrent in parentNode.Items) // only search down the tree
            {
                if (tviCurrent.Tag == entity)
                {
                    return tviCurrent;
                }
                if (tviCurrent.HasItems)
                {
                    tviSearchResult = FindNode(tviCurrent, entity);
                    if (tviSearchResult != null)
                    {
                        return tviSearchResult;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Descendant-only counterpart of the type-and-id search.
        /// </summary>
        public TreeViewItem FindNode(TreeViewItem parentNode, string llblgenEntityType, Guid entityId)
        {
            TreeViewItem tviSearchResult = null;

            foreach (TreeViewItem tviCurrent in parentNode.Items) // only search down the tree
            {
                if (Utils.IsSame((IEntity)tviCurrent.Tag, llblgenEntityType, entityId))
                {
                    return tviCurrent;
                }
                if (tviCurrent.HasItems)
                {
                    tviSearchResult = FindNode(tviCurrent, llblgenEntityType, entityId);
                    if (tviSearchResult != null)
                    {
                        return tviSearchResult;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The node is found by reference and a missing node throws. A KostenPeriodeEntity node is
        /// never removed; only its icon is refreshed from the entity. For other entities the next
        /// selection is determined while the node still has its parent and index, then the node is
        /// removed.
        /// </summary>
        public void DeleteNode(IEntityCore entity, bool selectAdjacentItemAfterDelete)
        {
            TreeViewItem itemToDelete = FindNode(entity);
            if (itemToDelete == null)
            {
                throw new RnBExceptionOverig(MUI.TreeviewItemNietGevonden);
            }

            if (entity is KostenPeriodeEntity)
            {
                ChangeTreeviewItemImage(itemToDelete, TaskImageBroker.GetImageFilepath(entity));
                return;
            }

            // Determine the next node to be selected, the procedure need to be started right after the node to be deleted.
            TreeViewItem itemToSelectAfterDelete = GetNextSelectedNode(itemToDelete);

            // Destroy node
            RemoveTreeviewItem(itemToDelete);

            // Select the next node
            if (itemToSelectAfterDelete != null)
            {
                if (selectAdjacentItemAfterDelete)
                {
                    // SelectEntity suppresses events, so the owner gets no SelectedEntityChanged
                    // for this adjacent selection.
                    SelectEntity((EntityBase)itemToSelectAfterDelete.Tag);
                }
            }
        }

        /// <summary>
        /// Removes the item from whichever collection owns it, the TreeView's for a root or the
        /// parent item's otherwise, with selection events suppressed.
        /// </summary>
        private void RemoveTreeviewItem(TreeViewItem item)
        {
            m_skipEvents = true;

            if (item.Parent is TreeView)
            {
                ((TreeView)item.Parent).Items.Remove(item);
            }
            else
            {
                ((TreeViewItem)item.Parent).Items.Remove(item);
            }

            m_skipEvents = false;
        }

        /// <summary>
        /// The rules are: the only child gives its parent, or null at root level; the last sibling
        /// gives the previous one; any other gives the next one. Example: with 4 siblings, deleting
        /// index 3 picks index 2 and deleting index 1 picks index 2. Because the items are
        /// TreeViewItems themselves, the generator maps each item to itself.
        /// </summary>
        private TreeViewItem GetNextSelectedNode(TreeViewItem itemToDelete)
        {
            TreeViewItem itemToSelectAfterDelete = null;

            ItemContainerGenerator container;
            int nodeCount = 0;
            if (itemToDelete.Parent is TreeView)
            {
                container = this.tvw1.ItemContainerGenerator;
                nodeCount = ((TreeView)itemToDelete.Parent).Items.Count;
            }
            else // Parent is a TreeViewItem
            {
                container = ((TreeViewItem)itemToDelete.Parent).ItemContainerGenerator;
                nodeCount = ((TreeViewItem)itemToDelete.Parent).Items.Count;
            }

            // the node to be deleted is the single item in this subtree
            if (nodeCount == 1)
            {
                if (itemToDelete.Parent is TreeView)
                {
                    itemToSelectAfterDelete = null;
                }
                else
                {
                    itemToSelectAfterDelete = (TreeViewItem)itemToDelete.Parent;
                }
            }
            else
            {
                int itemIndex = container.IndexFromContainer(itemToDelete);
                if (itemIndex == nodeCount - 1)
                {
                    itemToSelectAfterDelete = (TreeViewItem)container.ContainerFromIndex(itemIndex - 1);
                }
                else
                {
                    itemToSelectAfterDelete = (TreeViewItem)container.ContainerFromIndex(itemIndex + 1);
                }
            }
            return itemToSelectAfterDelete;
        }       

        /// <summary>
        /// Expects the ScrollViewer as the first child of tvw1's first visual child. A template
        /// without that shape yields null, and since null is not cached the lookup is retried on
        /// the next access.
        /// </summary>
        private ScrollViewer Tvw1ScrollViewer
        {
            get
            {
                if (m_scrollViewer == null)
                {
                    DependencyObject firstChild = System.Windows.Media.VisualTreeHelper.GetChild(tvw1, 0);
                    if (firstChild != null)
                    {
                        m_scrollViewer = System.Windows.Media.VisualTreeHelper.GetChild(firstChild, 0) as ScrollViewer;
                    }
                }

                return m_scrollViewer;
            }
        }

        // Auto scroll wanneer de muis over de uiterste boven/onderrand van het scherm gesleept wordt.
        private void ScrollVertical(Point mouseLocation)
        {
            if (Tvw1ScrollViewer == null)
            {
                return;
            }

            double scrollMultiplier = 0;

            if (Tvw1ScrollViewer.ViewportHeight - mouseLocation.Y < 20)
            {
                scrollMultiplier = 10 - ((Tvw1ScrollViewer.ViewportHeight - mouseLocation.Y) / 2.0);
            }
            else if (mouseLocation.Y < 20)
            {
                scrollMultiplier = -10 + (mouseLocation.Y / 2.0);
            }
            else
            {
                return;
            }

            double verticaleOffset = Tvw1ScrollViewer.VerticalOffset + scrollMultiplier;
            if (verticaleOffset < 0)
            {
                verticaleOffset = 0;
            }
            else if (verticaleOffset > Tvw1ScrollViewer.ScrollableHeight)
            {
                verticaleOffset = Tvw1ScrollViewer.ScrollableHeight;
            }
            Tvw1ScrollViewer.ScrollToVerticalOffset(verticaleOffset);
        }

        /// <summary>
        /// Does nothing while the pointer sits at the drag-start position. Otherwise it
        /// auto-scrolls, clears the previous highlight, remembers the current element and, for a
        /// KostenPost or KostenGroep dragged over a node of the same type, draws a black line.
        /// </summary>
        private void tvw1_DragOver(object sender, DragEventArgs e)
        {
            // Auto scroll wanneer een item naar de rand 'dragged' wordt
            if (HasMoved(e.GetPosition(tvw1)))
            {
                ScrollVertical(e.GetPosition(this));
            }
            else
            {
                return;
            }

            // Reset last known tag
            ResetLastDraggedOverObjectVisuals();

            // Neem het gedropte data object van de drag operatie
            EntityBase dragSource = null;
            string[] formats = e.Data.GetFormats();
            foreach (string format in formats)
            {
                if (format.Contains("Entity"))
                {
                    dragSource = (EntityBase)e.Data.GetData(format);
                }
            }

            // Stel vast wat het huidige doel is van de drag operatie.
            EntityBase dragTarget = GetEntity(e.Source);

            // Stored even when no line is drawn; resetting it later is harmless.
            m_lastDraggedOverObject = e.Source;

            // SelfDragging
            if (dragTarget != null
                && dragSource != null
                && dragTarget.GetType() == dragSource.GetType()
                && (dragSource is KostenPostEntity || dragSource is KostenGroepEntity))
            {
                // j is the target's index and i the source's index in their parent collections; j
                // < i draws the line on the top edge, otherwise on the bottom. Example: dragging
                // the post at index 3 over index 1 marks the top of the target.
                int i, j;
                if (dragSource is KostenPostEntity)
                {
                    KostenPostEntity kp = (KostenPostEntity)dragTarget;
                    j = kp.KostenGroep.KostenPost.IndexOf(kp);
                    KostenPostEntity kpNew = (KostenPostEntity)dragSource;
                    i = kpNew.KostenGroep.KostenPost.IndexOf(kpNew);
                }
                else
                {
                    KostenGroepEntity kg = (KostenGroepEntity)dragTarget;
                    j = kg.KostenGroep.KostenGroepChildren.IndexOf(kg);
                    KostenGroepEntity kgNew = (KostenGroepEntity)dragSource;
                    i = kgNew.KostenGroep.KostenGroepChildren.IndexOf(kgNew);
                }
                SetBorder(e.Source, new SolidColorBrush(Colors.Black), j < i);
            }
        }

        /// <summary>
        /// Restores a transparent background and zero border on the last element. The field is not
        /// cleared, so repeated resets are harmless.
        /// </summary>
        private void ResetLastDraggedOverObjectVisuals()
        {
            // Reset het visuele aspect van het laatst over gedragde object
            if (m_lastDraggedOverObject != null)
            {
                SetColor(m_lastDraggedOverObject, new SolidColorBrush(Colors.Transparent));
                SetBorder(m_lastDraggedOverObject, new SolidColorBrush(Colors.Transparent));
            }
        }

        // Area 1 Synchronized scrolling
        // Horizontaal scrollen na een klik door de gebruiker wordt teruggezet naar de oude positie.
        private void tvw1_LayoutUpdated(object sender, EventArgs e)
        {
            if (m_horizontalOffsetBeforeUserClick == -1)
            {
                return;
            }

            if (Tvw1ScrollViewer.HorizontalOffset != m_horizontalOffsetBeforeUserClick)
            {
                Tvw1ScrollViewer.ScrollToHorizontalOffset(m_horizontalOffsetBeforeUserClick);
                m_horizontalOffsetBeforeUserClick = -1; // Stop blocking
            }
        }

        #endregion // Private Tree-manipulators

        #endregion // Class Interface
    }
}
