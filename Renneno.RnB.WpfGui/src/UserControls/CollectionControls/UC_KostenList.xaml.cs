/*
 * Shows the rows of one cost group (KostenGroepEntity) in a WPF ListView and keeps the selection
 * in step with an entity chosen elsewhere. Display maps a group, a group child or a period to its
 * cost group, rebuilds the rows through TaskCreateKostenlist, and then selects the row that
 * matches the entity. While code rebinds or selects, m_skipEvents is held true, so
 * SelectedEntityChangedByUI is raised only for selection changes made by the user. Double-clicking
 * a group row raises KostengroepDrillDownRequested. The IncludeAllChildKostenposten and SortOnNCW
 * setters rebuild the rows from the stored group.
 */
using System;
using Renneno.RnB.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.WpfGui.EventHandlers;
using Renneno.RnB.OrmRaming.Interfaces;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Renneno.RnB.WpfGui.UserControls.CollectionControls
{
    public partial class UC_KostenList : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Indicates the mode of the list.
        /// </summary>
        public enum enmListMode
        {
            defaultMode = 0,
            gevoeligheidsanalyseMode = 1
        }

        /// <summary>
        /// Raised from ListView_SelectionChanged only when events are not suppressed and a current
        /// entity exists.
        /// </summary>
        public event RnBEntityEventHandler SelectedEntityChangedByUI;
        public event RnBEntityEventHandler KostengroepDrillDownRequested;

        /// <summary>
        /// The group whose rows are bound, kept so the option setters can rebuild the same list; it
        /// is null after Display(null).
        /// </summary>
        KostenGroepEntity m_displayedKostenGroep = null;
        bool m_includeAllChildKostenposten = false;
        bool m_sortOnNCW = false;
        /// <summary>
        /// True while ItemsSource or SelectedIndex is changed by code, so the selection handler
        /// ignores those changes.
        /// </summary>
        bool m_skipEvents = false;

        #region Construction

        public UC_KostenList()
        {
            // In the designer the method returns before InitializeComponent, so the control shows
            // no content there.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            InitializeComponent();
        }

        private void ListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (m_skipEvents)
                return;

            try
            {
                // The getter yields null when there is no current item or when row containers are
                // not yet generated.
                if (SelectedEntity == null)
                    return;

                SelectedEntityChangedByUI(SelectedEntity);
            }
            catch (Exception exc)
            {
                // Exceptions thrown by subscribers end up here as well and go to the
                // application-wide handler.
                ApplicationRnB.HandleException(exc);
            }
        }

        #endregion

        public void Display(IEntityCore entity)
        {
            try
            {
                if (entity == null)
                {
                    this.BindListview1(null);
                    this.SelectedEntity = null;
                    return;
                }

                // An entity of any other type falls through all branches and leaves both the rows
                // and the selection as they were.
                if (entity is KostenGroepEntity)
                {
                    this.BindListview1((KostenGroepEntity)entity);
                    this.SelectedEntity = entity;
                }
                else if (entity is IKostengroepChild)
                {
                    this.BindListview1(((IKostengroepChild)entity).KostenGroep);
                    this.SelectedEntity = entity;
                }
                else if (entity is KostenPeriodeEntity)
                {
                    // A period has no direct group, so the lookup goes through its cost post to
                    // that post's group.
                    this.BindListview1(((KostenPeriodeEntity)entity).KostenPost.KostenGroep);
                    this.SelectedEntity = entity;
                }
            }
            catch (Exception exc)
            {
                ApplicationRnB.HandleException(exc);
            }
        }

        /// <summary>
        /// Returns a reference to the Entity displayed by the currently selected Collection Control row
        /// </summary>
        public IEntityCore SelectedEntity
        {
            get
            {
                // The getter reads Items.CurrentItem, not SelectedItem, and gives null until the
                // generator reports ContainersGenerated, for example just after ItemsSource was
                // replaced.
                if (ListView1.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated || ListView1.Items.CurrentItem == null)
                    return null;

                return ((KostenListRow)ListView1.Items.CurrentItem).Entity as IEntityCore;
            }
            set
            {
                // Suppresses the selection handler for each SelectedIndex assignment below.
                this.m_skipEvents = true;

                if (value == null)
                {
                    listView1.SelectedIndex = -1;
                }
                else if (value is KostenPostEntity)
                {
                    Guid kostenPostId = ((KostenPostEntity)value).KostenPostId;

                    // A post matches the first row that is either the post itself or a period with
                    // the same KostenPostId; if no row matches, SelectedIndex is not changed.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        EntityBase e = this.GetEntityAtRow(i);

                        if (e is KostenPostEntity && ((KostenPostEntity)e).KostenPostId == kostenPostId)
                        {
                            listView1.SelectedIndex = i;
                            break;
                        }
                        else if (e is KostenPeriodeEntity && ((KostenPeriodeEntity)e).KostenPostId == kostenPostId)
                        {
                            listView1.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else if (value is KostenPeriodeEntity)
                {
                    Guid kostenPeriodeId = ((KostenPeriodeEntity)value).KostenPeriodeId;

                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        EntityBase e = this.GetEntityAtRow(i);

                        if (e is KostenPeriodeEntity && ((KostenPeriodeEntity)e).KostenPeriodeId == kostenPeriodeId)
                        {
                            listView1.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else if (value is KostenGroepEntity)
                {
                    // A group can only be selected when one of the rows holds a group with that
                    // id.
                    Guid kostenGroepId = ((KostenGroepEntity)value).KostenGroepId;

                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        EntityBase e = this.GetEntityAtRow(i);

                        if (e is KostenGroepEntity && ((KostenGroepEntity)e).KostenGroepId == kostenGroepId)
                        {
                            listView1.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    // A value of any other type clears the selection in the same way as null.
                    listView1.SelectedIndex = -1;
                }

                this.m_skipEvents = false;
            }
        }

        /// <summary>
        /// Compares by reference, not by id, and returns -1 when no row holds that exact entity
        /// instance.
        /// </summary>
        private int GetRowIndexContainingEntity(EntityBase entity)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (this.GetEntityAtRow(i) == entity)
                    return i;
            }
            return -1;
        }

        private EntityBase GetEntityAtRow(int i)
        {
            // Every item is assumed to be a KostenListRow; the cast throws for any other item
            // type.
            return ((KostenListRow)listView1.Items[i]).Entity;
        }

        #region Binding
        private void BindListview1(KostenGroepEntity kostenGroep)
        {
            this.m_displayedKostenGroep = kostenGroep;

            // Run is called and then Result is read directly, so the rows are built before
            // ItemsSource is assigned.
            TaskCreateKostenlist task = new TaskCreateKostenlist();
            task.Run(this.m_displayedKostenGroep, this.m_includeAllChildKostenposten, this.m_sortOnNCW);
            List<KostenListRow> data = task.Result;

            // Assign data source
            this.m_skipEvents = true;
            listView1.ItemsSource = data;
            this.m_skipEvents = false;
        }
        #endregion

        public ListView ListView1
        {
            get { return this.listView1; }
        }

        /// <summary>
        /// Read-only is stored as hit-test visibility, so mouse input and keyboard focus are both
        /// blocked.
        /// </summary>
        public bool IsReadOnly
        {
            get { return !this.IsHitTestVisible; }
            set
            {
                this.IsHitTestVisible = !value;
                this.Focusable = !value;
            }
        }

        private void listView1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only group rows support drill-down; double-clicking a post or period row does
            // nothing.
            if (this.SelectedEntity is KostenGroepEntity)
                this.KostengroepDrillDownRequested(this.SelectedEntity as IEntityCore);
        }

        public bool IncludeAllChildKostenposten
        {
            get { return this.m_includeAllChildKostenposten; }
            set
            {
                this.m_includeAllChildKostenposten = value;
                // Rebuilds the rows with the new option and then selects the displayed group's own
                // row if it is in the list; if no group is shown, the list is cleared.
                this.Display(this.m_displayedKostenGroep);
            }
        }

        public bool SortOnNCW
        {
            get { return this.m_sortOnNCW; }
            set
            {
                this.m_sortOnNCW = value;
                // Same rebuild as IncludeAllChildKostenposten, with the new sort flag passed to
                // TaskCreateKostenlist.
                this.Display(this.m_displayedKostenGroep);
            }
        }
    }
}
