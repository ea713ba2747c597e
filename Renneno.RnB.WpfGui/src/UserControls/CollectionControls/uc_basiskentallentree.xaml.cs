/*
 * Shows kentalgroep and kental entities in the WPF TreeView tvw1, where each node's Tag holds its
 * entity and its Header is a horizontal StackPanel with an image named "Icon" followed by a
 * TextBlock named "TxtBlock". Groups are added recursively, with child groups first and then
 * kentallen, and later lookups find nodes by comparing Tag references depth-first. The
 * m_skipEvents flag is set around selection changes made by code, so that only user selections
 * raise SelectedEntityChangedByUI. A right-click enables context-menu items from the target node,
 * its group's lock state and the clipboard contents. A menu click either expands or collapses the
 * node here or is passed on through MutatieRequested with the item's name. Pressing on the text of
 * a kental node starts a copy drag-and-drop that carries the entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Vrednt = Renneno.RnB;
using Crnb = Renneno.RnB.OrmRaming.EntityClasses;
using Crpb = Renneno.RnB.OrmRaming.Properties;
using Krpb = Renneno.RnB.WpfGui.Properties;
using pkt = Renneno.RnB.WpfGui.Main;
using ekt = Renneno.RnB.WpfGui.EventHandlers;
using trpb = Renneno.RnB.Tasks;
namespace Renneno.RnB.WpfGui.UserControls.CollectionControls
{
    /// <summary>
    /// Interaction logic for UC_BasiskentallenTree.xaml
    /// </summary>
    public partial class UC_BasiskentallenTree
    {
        #region Events

        /// <summary>
        /// Wordt opgetreden indien Gebruiker een andere entiteit in de boomstructuur selecteert.
        /// </summary>
        public event ekt.RnBEntityEventHandler SelectedEntityChangedByUI;

        /// <summary>
        /// Opgetreden indien a.g.v. een selectie of verplaatsing een andere entiteit dan het geselecteerde entiteit
        /// in de boomstructuur gemuteerd moet worden. De waarde van SelectedEntity is nog niet veranderd.
        /// </summary>
        public event ekt.RnBMutatieRequestedEventHandler1 MutatieRequested;

        #endregion Events

        /// <summary>
        /// While true, tvw1_SelectedItemChanged returns at once, so selection changes made in
        /// SelectEntity, TreeviewAddNode and RemoveTreeviewItem raise no SelectedEntityChangedByUI;
        /// each of them sets it back to false when done.
        /// </summary>
        private bool m_skipEvents;

        #region UserControl ctors - defaults

        public UC_BasiskentallenTree()
        {
            InitializeComponent();

            // Items declared in the XAML are removed only at run time, so the designer still shows
            // them.
            if (!DesignerProperties.GetIsInDesignMode(this))
                tvw1.Items.Clear();
            tvw1.AllowDrop = true;
            // The tunnelling Preview event reaches the tree before any TreeViewItem handles the
            // press, so a drag can start from any node.
            tvw1.AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(MouseLeftButtonDownx));
        }

        #endregion UserControl ctors - defaults

        #region Properties

        /// <summary>
        /// Kentalgroepen van de hoogste treeviewItems
        /// </summary>
        public OrmKentallen.CollectionClasses.KentalGroepCollection GetGeopendeBasiskentallenlijsten()
        {
            // A new collection is built on each call, in the order of the top-level items; the
            // cast expects every top-level Tag to be a KentalGroepEntity.
            OrmKentallen.CollectionClasses.KentalGroepCollection lsts = new OrmKentallen.CollectionClasses.KentalGroepCollection();

            foreach (TreeViewItem tv in tvw1.Items)
            {
                lsts.Add((OrmKentallen.EntityClasses.KentalGroepEntity)tv.Tag);
    
            }

            return lsts;

        }

        #endregion Properties

        #region Private

        /// <summary>
        /// Method voor het starten van de drag drop controle
        /// </summary>
        private void MouseLeftButtonDownx(object sender, MouseButtonEventArgs e)
        {
            // Hit-tests at the mouse position; only a press on a node's name text (a TextBlock),
            // not on its icon, goes on to a drag.
            DependencyObject originalSource =
                tvw1.InputHitTest(e.GetPosition(tvw1)) as DependencyObject;
            // hit test succeeded, proceed with the drag-n-drop
            if (originalSource is TextBlock)
            {
                // this is the TreeViewItem we're dragging elsewhere
                TreeViewItem tvi = (TreeViewItem)((StackPanel)(e.Source as TextBlock).Parent).Parent;

                // Selecting first makes SelectedEntity refer to the pressed node; m_skipEvents is
                // false here, so this raises SelectedEntityChangedByUI.
                tvi.IsSelected = true;
                
                //Alleen kentals mogen gekoppeld worden 

                if (SelectedEntity is OrmKentallen.EntityClasses.KentalEntity)
                    DragDrop.DoDragDrop(tvw1, (EntityBase)tvi.Tag, DragDropEffects.Copy);
            }
        }

        #region Methods

        #region Public Methods

        /// <summary>
        /// Toont een entiteit m.b.v. de site map manager.
        /// </summary>
        /// <param name="raming"></param>
        public void DisplayEntity(OrmKentallen.EntityClasses.KentalGroepEntity raming)
        {
            // The whole subtree is built as a new top-level node without selection, then
            // SelectEntity selects, expands and scrolls to the root with events suppressed.
            AddKentalGroepNode(null, raming, false);
            SelectEntity(raming);
        }

        /// <summary>
        /// Geeft de geselecteerde entiteit terug.
        /// </summary>
        public IEntityCore SelectedEntity
        {
            // Returns the Tag of the selected node, or null when nothing is selected.
            get { return (tvw1.SelectedItem == null) ? null : (IEntityCore)((TreeViewItem)tvw1.SelectedItem).Tag; }
        }

        /// <summary>
        /// Selecteert de treeviewitem bij de opgegeven entiteit.
        /// </summary>
        /// <param name="entity"></param>
        public void SelectEntity(IEntityCore entity)
        {
            // Suppresses SelectedEntityChangedByUI for the whole search and selection, including
            // the case where the entity is not found.
            m_skipEvents = true;
            // The search starts under the parent of the current selection, so a sibling or its
            // descendants are found without walking the whole tree; the parent node itself is not
            // compared.
            TreeViewItem tvis = null;
            // sort of optimized search, first search in selected tree
            if (tvw1.SelectedItem != null && ((TreeViewItem)tvw1.SelectedItem).Parent != null
                       && ((TreeViewItem)tvw1.SelectedItem).Parent is TreeViewItem)
                tvis = FindNode((((TreeViewItem)tvw1.SelectedItem).Parent as TreeViewItem), entity);

            // Falls back to the full-tree search, which also checks the current selection and the
            // top-level nodes.
            if (tvis == null)
                tvis = FindNode(entity);

            if (tvis == null)
            {
                // The flag is cleared before throwing so that later user selections still raise
                // events.
                m_skipEvents = false;
                throw new Vrednt.Common.RnBExceptionOverig(entity.ToString() + " " + Vrednt.Common.MUI.isNietGevondenInDeBoomstructuur);
            }

            // Selecting, expanding and BringIntoView scroll the found node into sight with its
            // children open.
            tvis.IsSelected = true;
            tvis.IsExpanded = true;
            tvis.BringIntoView();
            m_skipEvents = false;
        }

        /// <summary>
        /// Klapt alle kinderen van de opgegeven node in of uit. Zie ook WpfUtils.ExpandNode.
        /// </summary>
        public void ExpandNode(TreeViewItem node, int levelsToDigDown, bool expand)
        {
            // The context-menu handler passes -1 as levelsToDigDown for both expand and collapse.
            pkt.WpfUtils.ExpandNode(node, levelsToDigDown, expand);
        }

        /// <summary>
        /// Klapt alle top nodes in/uit
        /// </summary>
        /// <param name="levelsToDigDown"></param>
        /// <param name="expand"></param>
        public void ExpandTree(int levelsToDigDown, bool expand)
        {
            // Applies the same depth and direction to each top-level node in turn.
            foreach (TreeViewItem tvi in tvw1.Items)
            {
                ExpandNode(tvi, levelsToDigDown, expand);
            }
        }
        #endregion

        #region Private Methods

        private void tvw1_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Selection changes made by code are ignored here.
            if (m_skipEvents) return;
            try
            {
                if (SelectedEntityChangedByUI != null)
                {
                    if (tvw1.SelectedItem == null)
                    {
                        // A cleared selection is reported to subscribers as null.
                        SelectedEntityChangedByUI(null);
                        return;
                    }

                    // Any node Tag is cast to EntityBase before it is passed to subscribers.
                    EntityBase entitySelected = (EntityBase)((TreeViewItem)tvw1.SelectedItem).Tag;
                    SelectedEntityChangedByUI(entitySelected);
                }
            }
            catch (Exception exc)
            {
                // Exceptions thrown by subscribers are passed to ApplicationRnB.HandleException
                // instead of escaping the WPF event.
                pkt.ApplicationRnB.HandleException(exc);
                                 
            }
        }

  
     
        /// <summary>
        /// Rechter muisklik op item in boomstructuur
        /// </summary>
        private void TreeViewItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The menu comes from the control's resources and keeps item state between
                // openings, so each branch below sets the flags it relies on; AddLijst is enabled
                // in every case.
                ContextMenu contextMenu = (ContextMenu)Resources["contextMenu1"];

                pkt.WpfUtils.GetMenuItem(contextMenu, "AddLijst").IsEnabled = true;

                // A right-click on the tree itself, outside any node, disables every node-related
                // item.
                if (sender is TreeView)
                {
                    pkt.WpfUtils.GetMenuItem(contextMenu, "AddKentalGroep").IsEnabled = false;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "AddKental").IsEnabled = false;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "Delete").IsEnabled = false;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "Copy").IsEnabled = false;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "CloseLijst").IsEnabled = false;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "NodeKlapUit").IsEnabled = false;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "NodeKlapIn").IsEnabled = false;
                    MenuItem paste = pkt.WpfUtils.GetMenuItem(contextMenu, "Paste");
                    // Paste at top level is enabled only when the clipboard holds a
                    // KentalGroepEntity with IsProject set, so only such a group can be pasted as
                    // a new list.
                    paste.IsEnabled = (pkt.OrmEntityClipboard.HasData && 
                                       pkt.OrmEntityClipboard.EntityOnClipboard is OrmKentallen.EntityClasses.KentalGroepEntity &&
                                       ((OrmKentallen.EntityClasses.KentalGroepEntity)pkt.OrmEntityClipboard.EntityOnClipboard).IsProject);

                }
                else if (sender is TreeViewItem)
                {
                    // A right-click on a node works on that node and its entity.
                    TreeViewItem tvi = (TreeViewItem)sender;
                    EntityBase ent = (EntityBase)tvi.Tag;
                    OrmKentallen.EntityClasses.KentalGroepEntity kg = null;


                    // Selecting the clicked node makes ContextmenuItem_Click, which reads
                    // tvw1.SelectedItem, act on it; this also raises SelectedEntityChangedByUI.
                    tvi.IsSelected = true; // geselecteerde moet terecht komen
                    // For a group, the lock state comes from the group itself and CloseLijst
                    // follows IsProject; for a kental, the lock state comes from its KentalGroep
                    // and CloseLijst stays disabled; any other Tag type throws
                    // NotImplementedException, which the catch below handles.
                    if (ent is OrmKentallen.EntityClasses.KentalGroepEntity)
                    {
                        kg = (OrmKentallen.EntityClasses.KentalGroepEntity)ent;
                        pkt.WpfUtils.GetMenuItem(contextMenu, "CloseLijst").IsEnabled = kg.IsProject;
                    }
                    else if (ent is OrmKentallen.EntityClasses.KentalEntity)
                    {
                        pkt.WpfUtils.GetMenuItem(contextMenu, "CloseLijst").IsEnabled = false;
                        kg = ((OrmKentallen.EntityClasses.KentalEntity)ent).KentalGroep;
                    }
                    else
                        throw new System.NotImplementedException();


                    // A locked group disables editing; for example a kental in a group with
                    // IsVergrendeld true gets AddKentalGroep, AddKental, Delete, Copy and Paste
                    // disabled.
                    pkt.WpfUtils.GetMenuItem(contextMenu, "AddKentalGroep").IsEnabled = !kg.IsVergrendeld;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "AddKental").IsEnabled = !kg.IsVergrendeld;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "Delete").IsEnabled = !kg.IsVergrendeld;
                    pkt.WpfUtils.GetMenuItem(contextMenu, "Copy").IsEnabled = !kg.IsVergrendeld;
                    MenuItem paste = pkt.WpfUtils.GetMenuItem(contextMenu, "Paste");
                    // Paste is reset to disabled with its plain header first, so an earlier header
                    // that shows a clipboard description does not stay.
                    paste.IsEnabled = false;
                    paste.Header = Vrednt.Common.MUI.Plakken;

                    // Expand and collapse are enabled only when the node has children.
                    if (tvi.Items.Count > 0)
                    {
                        pkt.WpfUtils.GetMenuItem(contextMenu, "NodeKlapUit").IsEnabled = true;
                        pkt.WpfUtils.GetMenuItem(contextMenu, "NodeKlapIn").IsEnabled = true;

                    }

                    
                    // Paste is allowed onto an unlocked node when the clipboard entity implements
                    // IKentalgroepChild and is not a project group; the header then shows the
                    // clipboard's EntityDescription in parentheses.
                    if (pkt.OrmEntityClipboard.HasData
                            && !kg.IsVergrendeld
                            && !(pkt.OrmEntityClipboard.EntityOnClipboard is OrmKentallen.EntityClasses.KentalGroepEntity && ((OrmKentallen.EntityClasses.KentalGroepEntity)pkt.OrmEntityClipboard.EntityOnClipboard).IsProject)
                            && pkt.OrmEntityClipboard.EntityOnClipboard is OrmKentallen.Interfaces.IKentalgroepChild)
                    {
                        paste.IsEnabled = true;
                        paste.Header = Vrednt.Common.MUI.Plakken + " (" + pkt.OrmEntityClipboard.EntityDescription + ")";
                    }


                }
                else
                    throw new Vrednt.Common.RnBExceptionOverig("onbekende conditie");

                // Marks the right-click as handled so that handlers further along the routed path
                // do not process it again.
                e.Handled = true;
            }
            catch (Exception exc)
            {
                Main.ApplicationRnB.HandleException(exc);

            }

        }

        /// <summary>
        /// Returns kentalgroup of selected entity
        /// </summary>
        public OrmKentallen.EntityClasses.KentalGroepEntity SelectedKentalgroep
        {
            get
            {
                // A selected group is returned as is; a selected kental returns the group it
                // belongs to.
                if (SelectedEntity is OrmKentallen.EntityClasses.KentalGroepEntity)
                    return (OrmKentallen.EntityClasses.KentalGroepEntity)SelectedEntity;
                else
                    return ((OrmKentallen.EntityClasses.KentalEntity)SelectedEntity).KentalGroep;


            }
        }

        /// <summary>
        /// Click op contextmenu
        /// </summary>
        private void ContextmenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EntityBase selectedEntity = null;
                OrmKentallen.EntityClasses.KentalGroepEntity selectedKentalGroup = null;

                // With no selection, both selectedEntity and selectedKentalGroup stay null and are
                // passed on as null.
                if (tvw1.SelectedItem != null)
                {
                    selectedEntity = ((EntityBase)((TreeViewItem)tvw1.SelectedItem).Tag);
                    if (selectedEntity is OrmKentallen.EntityClasses.KentalGroepEntity)
                        selectedKentalGroup = (OrmKentallen.EntityClasses.KentalGroepEntity)selectedEntity;
                    else
                    {
                        selectedKentalGroup = ((OrmKentallen.EntityClasses.KentalEntity)selectedEntity).KentalGroep;
          
                        //NodeKlapIn en NodeKlapUit zouden alsnog aan node moeten hangen
                        ((TreeViewItem)((TreeViewItem)tvw1.SelectedItem).Parent).IsSelected = true;
                    }

                }
                // The menu item's Name picks the action: the two expand and collapse names are
                // handled here over the whole depth (-1), and every other name, such as "Delete"
                // or "Paste", goes to MutatieRequested with the group and the entity.
                string menuItemName = ((MenuItem)sender).Name;
                if (menuItemName == "NodeKlapUit")
                    ExpandNode(FindNode(selectedEntity), -1, true);
                else if (menuItemName == "NodeKlapIn")
                    ExpandNode(FindNode(selectedEntity), -1, false);
                else
                    MutatieRequested(menuItemName, selectedKentalGroup, selectedEntity);

            }
            catch (Exception exc)
            {
                pkt.ApplicationRnB.HandleException(exc);
                
            }

        }

        private void AddEntityToGroup(IEntityCollection collection, EntityBase entity)
        {
            SelectedEntity.GetAllRelations();
            var c = new OrmKentallen.EntityClasses.KentalGroepEntity();          
        }


        /// <summary>
        /// Builds a node and then recurses over its content, so group A with child group B and
        /// kental K gives node A, then B with its own subtree, then K. Group text is bold, and only
        /// the root may be selected.
        /// </summary>
        public void AddKentalGroepNode(TreeViewItem parentTreeviewitem, OrmKentallen.EntityClasses.KentalGroepEntity kentalGroepToAdd, bool select)
        {
            TreeViewItem tvi = TreeviewAddNode(parentTreeviewitem, kentalGroepToAdd, kentalGroepToAdd.Naam, true, trpb.TaskImageBroker.GetImageFilepath(kentalGroepToAdd), select);

            // SortOnSortNr is called on each child collection before it is iterated, so siblings
            // are added in that sorted order.
            kentalGroepToAdd.KentalGroepChildren.SortOnSortNr();
            foreach (OrmKentallen.EntityClasses.KentalGroepEntity kg in kentalGroepToAdd.KentalGroepChildren )
            {
                AddKentalGroepNode(tvi, kg, false);
            }

            kentalGroepToAdd.Kental.SortOnSortNr();
            foreach (OrmKentallen.EntityClasses.KentalEntity k in kentalGroepToAdd.Kental)
            {
                AddKentalNode(tvi, k, false);
            }

        }

        /// <summary>
        /// Toevoegen kentalgroep onder het geselecteerde item in de treeview
        /// </summary>
        /// <param name="kentalGroepToAdd">kentalgroepentity te toevoegen kentalgroepentity</param> 
        /// <param name="select"></param>
        public void AddKentalGroepNode(OrmKentallen.EntityClasses.KentalGroepEntity kentalGroepToAdd, bool select)
        {
            // The selected node becomes the parent; with no selection the null parent makes the
            // group a top-level node.
            AddKentalGroepNode((TreeViewItem)tvw1.SelectedItem, kentalGroepToAdd, select);
        }

        /// <summary>
        /// Toevoegen kentalgroepkind aan treeview
        /// </summary>
        /// <param name="parentKentalgroep">Entiteit waar de kind aan toegevoegd moet worden</param>
        /// <param name="kentalGroepToAdd">En de kentalgroepkind</param> 
        /// <param name="select"></param>
        public void AddKentalGroepNode2(OrmKentallen.EntityClasses.KentalGroepEntity parentKentalgroep, OrmKentallen.EntityClasses.KentalGroepEntity kentalGroepToAdd, bool select)
        {
            // The parent node is found by reference on its Tag; if it is missing, the method
            // throws and adds nothing.
            TreeViewItem itm = FindNode(parentKentalgroep);
            if (itm == null)
                throw new Vrednt.Common.RnBExceptionOverig(Vrednt.Common.MUI.TreeviewItemNietGevonden);

            AddKentalGroepNode(itm, kentalGroepToAdd, select);
        }
   
        
        public void AddKentalNode(TreeViewItem parentTreeviewitem, OrmKentallen.EntityClasses.KentalEntity kentalPostToAdd, bool setSelected)
        {

            // Kental nodes are not bold and get no child nodes here.
            TreeviewAddNode(parentTreeviewitem, kentalPostToAdd, kentalPostToAdd.Naam, false, trpb.TaskImageBroker.GetImageFilepath(kentalPostToAdd), setSelected);

        }

        /// <summary>
        /// Toevoegen kental aan treeview
        /// </summary>
        /// <param name="kentalPostToAdd">te toevoegen kentalenitiet</param> 
     
        public void AddKentalNode(OrmKentallen.EntityClasses.KentalEntity kentalPostToAdd, bool setSelected)
        {
            // As with groups, having no selection adds the kental at top level.
            AddKentalNode((TreeViewItem)tvw1.SelectedItem, kentalPostToAdd, setSelected);
        }

        /// <summary>
        /// Toevoegen kental aan treeview
        /// </summary>
        /// <param name="parentKentalgroep">Entiteit waar de kind aan toegevoegd moet worden</param>
        /// <param name="kentalPostToAdd">En de kentalenitiet</param> 
        public void AddKentalNode(OrmKentallen.EntityClasses.KentalGroepEntity parentKentalgroep, OrmKentallen.EntityClasses.KentalEntity kentalPostToAdd, bool setSelected)
        {
            TreeViewItem itm = FindNode(parentKentalgroep);
            if (itm == null)
                throw new Vrednt.Common.RnBExceptionOverig(Vrednt.Common.MUI.TreeviewItemNietGevonden);

            AddKentalNode(itm, kentalPostToAdd, setSelected);
        }

        /// <summary>
        /// Voeg nieuwe tag aan treeview toe 
        /// </summary>
        /// <param name="parentNode">Node onder welke de tag wordt aangemaakt</param>
        /// <param name="tag">Tag voor toe te voegen node</param>
        /// <param name="text">Text van de node</param>
        /// <param name="fontBold">Is de text vet of niet</param>
        /// <param name="imageResourceUri">Afbeelding in de node</param>
        /// <param name="setSelected">Is de node geselecteerd of niet</param>
        /// <returns>De toegevoegde node</returns>
        private TreeViewItem TreeviewAddNode(TreeViewItem parentNode, object tag, string text, bool fontBold, string imageResourceUri, bool setSelected)
        {
            try
            {
                // Events stay suppressed while the node is added and possibly selected; the
                // finally block clears the flag even when an exception such as a bad image URI
                // occurs.
                m_skipEvents = true;

                TreeViewItem tvi = new TreeViewItem();

                tvi.Tag = tag;
                StackPanel sp = new StackPanel();
                sp.Orientation = Orientation.Horizontal;
                // new Uri(string) expects an absolute URI, such as the one TaskImageBroker
                // supplies, and throws UriFormatException for a relative one.
                BitmapImage bitmapImage = new BitmapImage(new Uri(imageResourceUri));
                Image image1 = new Image();
                // ChangeTreeviewItem looks these names up through LogicalTreeHelper, and
                // GetTreeviewImage expects the image to be the first child of the header.
                image1.Name = "Icon";
                image1.Source = bitmapImage;
                TextBlock textBlock = new TextBlock();
                // The display text goes through MultilingualExtender.Coerce here and again in
                // ChangeTreeviewItem on renames.
                textBlock.Text = OrmRaming.Datataal.MultilingualExtender.Coerce(text);
                textBlock.Name = "TxtBlock";
                if (fontBold)
                    textBlock.FontWeight = FontWeights.Bold;
                sp.Children.Add(image1);
                sp.Children.Add(textBlock);
                tvi.Header = sp;
                // A null parent adds the node at the top level of tvw1.
                if (parentNode == null)
                    tvw1.Items.Add(tvi);
                else
                     parentNode.Items.Add(tvi);                   

                // Selection and expansion happen while m_skipEvents is true, so they raise no UI
                // event.
                if (setSelected)
                {
                    tvi.IsSelected = true;
                    tvi.IsExpanded = true;
                }
                return tvi;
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
        /// Geeft de afbeeldings-URI van metgegeven TreeviewItem terug
        /// </summary>
        /// <param name="treeviewItem"></param>
        /// <returns></returns>
        public string GetTreeviewImage(TreeViewItem treeviewItem)
        {
            // Depends on the header layout from TreeviewAddNode: a StackPanel whose first child is
            // an Image with a BitmapImage source.
            StackPanel sp = (StackPanel)treeviewItem.Header;
            Image imgOrFldr = (Image)sp.Children[0];
            BitmapImage bmimg = (BitmapImage)imgOrFldr.Source;
            return bmimg.UriSource.ToString();
        }

        /// <summary>
        /// Verander de afbeelding van de treeview item (zoals bij validate)
        /// </summary>
        public void ChangeTreeviewItemImage(TreeViewItem treeviewItem, string newImageResourceUri)
        {
            StackPanel sp = (StackPanel)treeviewItem.Header;
            Image imgOrFldr = (Image)sp.Children[0];

            // Only the image source is replaced; the text and Tag of the node stay as they are.
            BitmapImage bitmapImage = new BitmapImage(new Uri(newImageResourceUri));
            imgOrFldr.Source = bitmapImage;
        }

        /// <summary>
        /// Verander de text van de treeview item (zoals bij nieuwe naam)
        /// </summary>
        public void UpdateTreeviewItem(IEntityCore entity)
        {

            // Re-reads Naam and the image path from TaskImageBroker, so both text and icon follow
            // the entity's current state; only kental and group entities are supported.
            if (entity is OrmKentallen.EntityClasses.KentalEntity)
                ChangeTreeviewItem(entity, ((OrmKentallen.EntityClasses.KentalEntity)entity).Naam, trpb.TaskImageBroker.GetImageFilepath(entity));
            else if (entity is OrmKentallen.EntityClasses.KentalGroepEntity)
                ChangeTreeviewItem(entity, ((OrmKentallen.EntityClasses.KentalGroepEntity)entity).Naam, trpb.TaskImageBroker.GetImageFilepath(entity));
            else
                throw new System.NotImplementedException();

        }        

        /// <summary>
        /// Verander de text op afbeelding van de treeview item (zoals bij nieuwe naam)
        /// </summary>
        private void ChangeTreeviewItem(IEntityCore entity, string newText, string newImageResourceUri)
        {

            // The node is found by reference on its Tag; if it is not there the method throws and
            // changes nothing.
            TreeViewItem tvi = FindNode(entity);
            if (tvi == null)
                throw new Vrednt.Common.RnBExceptionOverig(Vrednt.Common.MUI.GeenItemGevondenInBoomstructuur + " " + entity.ToString());

            // A null text or a null image URI leaves that part of the node unchanged.
            if (newText != null)
            {
                // Finds the named elements that TreeviewAddNode gave the header.
                TextBlock textBlock = (TextBlock)LogicalTreeHelper.FindLogicalNode(tvi, "TxtBlock");
                textBlock.Text = OrmRaming.Datataal.MultilingualExtender.Coerce(newText);
            }

            if (newImageResourceUri != null)
            {
                Image imgOrFldr = (Image)LogicalTreeHelper.FindLogicalNode(tvi, "Icon");
                imgOrFldr.Source = new BitmapImage(new Uri(newImageResourceUri));
            }



        }

        /// <summary>
        /// Verander de afbeelding van huidig geselecteerde item (zoals bij validate)
        /// </summary>
        public void ChangeTreeviewItemImage(string newImageResourceUri)
        {
            // Works on the node that is selected at the moment of the call.
            ChangeTreeviewItemImage((TreeViewItem)tvw1.SelectedItem, newImageResourceUri);
        }

        public void FocusSelectedItem()
        {
            // Only when a node is selected; otherwise nothing happens.
            if (tvw1.SelectedItem != null)
                ((TreeViewItem)tvw1.SelectedItem).Focus();  // leg focus nog expliciet
        }

        /// <summary>
        /// plakken in tree
        /// </summary>
        /// <param name="entiteitToCutCopy"></param>
        private void PasteTreeviewItem(IEntityCore entiteitToCutCopy)
        {
           //Selecteer Te kopieren treeview item
            TreeViewItem itmToCutCopy = FindNode(entiteitToCutCopy);
            //vind parent node
            TreeViewItem parent = null;
            // The old container of the source node is either a group node or the tree itself (null
            // parent).
            if (itmToCutCopy.Parent is TreeViewItem)
                parent = (TreeViewItem)itmToCutCopy.Parent;
            else if (itmToCutCopy.Parent is TreeView)
                parent = null;
            else
                throw new Vrednt.Common.RnBExceptionOverig("Onbekende conditie");

            //Nieuwe parent bepalen
            TreeViewItem newParent = (TreeViewItem)tvw1.SelectedItem;
            // The target must be a group node; if a kental is selected, its parent node is used,
            // and anything else throws.
            if (!(newParent.Tag is OrmKentallen.EntityClasses.KentalGroepEntity))
            {
                newParent = (TreeViewItem)newParent.Parent;
                if (!(newParent.Tag is OrmKentallen.EntityClasses.KentalGroepEntity))
                    throw new Vrednt.Common.RnBExceptionOverig(Vrednt.Common.MUI.BoomstructuurVerplaatsingError);
            }
            // On a cut (not a copy) the source node is removed from its old container; no node is
            // added under newParent here.
            if (!pkt.OrmEntityClipboard.IsCopying)
            { 
                if (parent == null)
                    tvw1.Items.Remove(itmToCutCopy);
                else
                    parent.Items.Remove(itmToCutCopy);
            }


        }

        /// <summary>
        /// Zoekt een node onder opgegeven parentNode m.b.v. de directory tag. 
        /// </summary>
        /// <param name="parentNode">Parent node waaronder gezocht moet worden</param>
        /// <param name="entity">Entiteit van de te zoeken node</param>
        /// <returns></returns>
        public TreeViewItem FindNode(TreeViewItem parentNode, IEntityCore entity)
        {
            // Depth-first pre-order search in which Tag is compared to entity by reference and the
            // first match wins; parentNode itself is not compared.
            TreeViewItem tviFound = null;

            foreach (TreeViewItem currentNode in parentNode.Items)
            {
                if (currentNode.Tag == entity)
                    return currentNode;
                else if (currentNode.HasItems)
                {
                    tviFound = FindNode(currentNode, entity);

                    if (tviFound != null) return tviFound;
                }
            }
            return null;
        }

        /// <summary>
        /// Zoekt een node in de volledige tree m.b.v. de directory tag. 
        /// </summary>
        /// <param name="entity">Entiteit van de te zoeken node</param>
        /// <returns></returns>
        public TreeViewItem FindNode(IEntityCore entity)
        {
            // A shortcut for the common case where the entity is the current selection; otherwise
            // the same depth-first search runs over every top-level node.
            if (tvw1.SelectedItem != null && ((TreeViewItem)tvw1.SelectedItem).Tag == entity) return (TreeViewItem)tvw1.SelectedItem;
            TreeViewItem tviFound = null;
            foreach (TreeViewItem currentNode in tvw1.Items)
            {
                if (currentNode.Tag == entity)
                    return currentNode;
                else if (currentNode.HasItems)
                {
                    tviFound = FindNode(currentNode, entity);

                    if (tviFound != null) return tviFound;
                }
            }
            return null;
        }

        /// <summary>
        /// Verwijderen node uit treeview
        /// </summary>
        /// <param name="entity">Entiteit van de te verwijderen node</param> 
        /// <param name="selectAdjacentItemAfterDelete">Na verwijderen het aangrenzende item selecteren</param> 
        public void DeleteNode(IEntityCore entity, bool selectAdjacentItemAfterDelete)
        {
            // The next node to select is found before removal, because it needs the deleted node's
            // index while it is still in its container.
            TreeViewItem tviDel = FindNode(entity);
            if (tviDel == null)
                throw new Vrednt.Common.RnBExceptionOverig(Vrednt.Common.MUI.TreeviewItemNietGevonden);
            TreeViewItem tvi = GetNextSelectedNode(tviDel);

            RemoveTreeviewItem(tviDel);

            // An adjacent node is selected only when one exists and the caller asked for it;
            // SelectEntity does so without raising SelectedEntityChangedByUI.
            if (tvi != null)
                if (selectAdjacentItemAfterDelete)
                    SelectEntity((EntityBase)tvi.Tag);
      

            
        }

        private void RemoveTreeviewItem(TreeViewItem item)
        {
     
            // Removes the node from the tree or from its parent node while UI selection events are
            // suppressed.
            m_skipEvents = true;
            if (item.Parent is TreeView)
                ((TreeView)item.Parent).Items.Remove(item);
            else
                ((TreeViewItem)item.Parent).Items.Remove(item);

            m_skipEvents = false;
        }

        /// <summary>
        /// Picks the node to select after a delete: the parent when the node is its only child
        /// (none at top level), otherwise the next sibling, or the previous one for the last
        /// sibling.
        /// </summary>
        private TreeViewItem GetNextSelectedNode(TreeViewItem itemToDelete)
        {
            TreeViewItem nextItemToSelect = null;
            ItemContainerGenerator icg;
            int treeviewItemsCount = 0;
            if (itemToDelete.Parent is TreeView)
            {
                icg = tvw1.ItemContainerGenerator;
                treeviewItemsCount = ((TreeView)itemToDelete.Parent).Items.Count;
            }
            else
            {
                icg = ((TreeViewItem)itemToDelete.Parent).ItemContainerGenerator;
                treeviewItemsCount = ((TreeViewItem)itemToDelete.Parent).Items.Count;
            }

            //if itemcount 1, worden parent selected
            if (treeviewItemsCount == 1)
            {
                if (itemToDelete.Parent is TreeView)
                    nextItemToSelect = null;
                else
                    nextItemToSelect = (TreeViewItem)itemToDelete.Parent;
            }
            else
            {
                // With three siblings at indexes 0 to 2, deleting 0 gives 1, deleting 1 gives 2
                // and deleting 2 gives 1; the nodes are their own containers, so
                // IndexFromContainer and ContainerFromIndex map them directly.
                int indexOldSelected = icg.IndexFromContainer(itemToDelete);
                if (indexOldSelected == treeviewItemsCount - 1)
                {
                    nextItemToSelect = (TreeViewItem)icg.ContainerFromIndex(indexOldSelected - 1);
                }
                else
                {
                    nextItemToSelect = (TreeViewItem)icg.ContainerFromIndex(indexOldSelected + 1);
                }
            }

            return nextItemToSelect;
    
        }

        #endregion Private Methods

        #endregion Methods 

        #endregion Private

    }

}
