using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Renneno.RnB.WpfGui.EventHandlers;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.UserControls.EntityControls;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.Tasks;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.WpfGui.UserControls.CollectionControls
{
    public partial class UC_BasiskentalList 
    {
        private RnBEntityEventHandler m_selectedEntityChangedByUIEventHandler;
        private KentalGroepEntity m_displayedKentalGroep;
        private bool m_skipEvents;

        public event RnBEntityEventHandler SelectedEntityChangedByUI
        {
            add
            {
                RnBEntityEventHandler _oldHandler;
                RnBEntityEventHandler _currentHandler = m_selectedEntityChangedByUIEventHandler;
                do
                {
                    _oldHandler = _currentHandler;
                    RnBEntityEventHandler _newHandler = (RnBEntityEventHandler)Delegate.Combine(_oldHandler, value);
                    // Delegates are immutable, so a new combined delegate is built and swapped in
                    // only if the field still holds the one read; if another thread changed it
                    // meanwhile, the loop retries with the newer value.
                    _currentHandler = System.Threading.Interlocked.CompareExchange<RnBEntityEventHandler>(ref m_selectedEntityChangedByUIEventHandler, _newHandler, _oldHandler);
                } while (_currentHandler != _oldHandler);
            }
            remove
            {
                RnBEntityEventHandler _oldHandler;
                RnBEntityEventHandler _currentHandler = m_selectedEntityChangedByUIEventHandler;
                do
                {
                    _oldHandler = _currentHandler;
                    RnBEntityEventHandler _newHandler = (RnBEntityEventHandler)Delegate.Remove(_oldHandler, value);
                    _currentHandler = System.Threading.Interlocked.CompareExchange<RnBEntityEventHandler>(ref m_selectedEntityChangedByUIEventHandler, _newHandler, _oldHandler);
                } while (_currentHandler != _oldHandler);
            }
        }

        public UC_BasiskentalList()
        {
            InitializeComponent();
        }

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // do not propagate these events if the skipEvents property has been turned on:
            if (m_skipEvents) return;

            try
            {
                // No listener call when nothing is selected, including while containers are not
                // yet generated.
                if (this.SelectedEntity == null) return;

                m_selectedEntityChangedByUIEventHandler(this.SelectedEntity);

                // only call for an actual user action:
                if (e.AddedItems.Count == 0) return;
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        //=====================================================================================
        /// <summary>
        /// Displays the root for the BasisKentalEntity.
        /// </summary>
        /// <param name="entity">entity expected is always a KentalGroepEntity, never a list</param>
        //=====================================================================================
        public void Display(IEntityCore entity)
        {
            try
            {
                // Any other entity type, or null, leaves the list as it is.
                if (entity is KentalGroepEntity)
                {
                    this.BindListview((KentalGroepEntity)entity);

                    // do not select first (via Items.MoveCurrentToFirst() as this will cause the ListItem's to be generated). 
                    this.SelectedEntity = null;
                }
                else if (entity is KentalEntity)
                {
                    // A single Kental shows its whole group, with that Kental selected.
                    BindListview(((KentalEntity)entity).KentalGroep);
                    SelectedEntity =  entity;
                }
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }

        //=====================================================================================
        /// <summary>
        /// Selects the Kental in the listview represented by kental.
        /// </summary>
        /// <value>The selected entity.</value>
        //=====================================================================================
        public SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore SelectedEntity
        {
            get
            {
                // Until the item containers exist, the getter reports no selection rather than
                // looking up a container.
                if (listView1.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    return null;    // otherwise an immediate unhandled ArgumentOutOfRangeException may be displayed.
                
                if (listView1.Items.CurrentItem == null)
                    return null;

                // The current item is the bound KentalEntity itself, also when its row is scrolled
                // out of view and has no container.
                return (KentalEntity)listView1.Items.CurrentItem;
            }

            set
            {
                // Changing SelectedIndex raises SelectionChanged; the flag makes that handler
                // return early, so only user picks reach listeners.
                this.m_skipEvents = true;

                if (value == null)
                {
                    listView1.SelectedIndex = -1;
                }
                else if (value is KentalEntity)
                // if the value matches the corresponding object in the listView's ItemSource, select it
                {
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        // Items are matched by KentalId, not by reference, so another instance of
                        // the same Kental still selects its row. If no row matches, the previous
                        // selection stays.
                        if (((KentalEntity)listView1.Items[i]).KentalId == ((KentalEntity)value).KentalId)
                        {
                            listView1.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                // otherwise clear the selection
                    listView1.SelectedIndex = -1;

                this.m_skipEvents = false;
            }
        }

        private void BindListview(KentalGroepEntity kentalGroep)
        {
            this.m_displayedKentalGroep = kentalGroep;

            // IMPORTANT: do NOT set ItemSource to the rbDb's Kental collection direclty
            // because this one is ALWAYS sorted per Kental.Fieldindex.Name, so unwanted sorting is displayed
            // A separate list should be created from the Kental collection and sortied accordingly
            this.m_displayedKentalGroep.Kental.SortOnSortNr();
            // The copy keeps the SortNr order as it is at bind time, whatever later happens to the
            // collection's order.
            List<KentalEntity> list = new System.Collections.Generic.List<KentalEntity>();
            foreach (KentalEntity item in this.m_displayedKentalGroep.Kental)
            {
                list.Add(item);
            }

            // Replacing ItemsSource can raise SelectionChanged, which must not reach listeners.
            this.m_skipEvents = true;
            listView1.ItemsSource = list;
            this.m_skipEvents = false;
        }

        public bool IsReadOnly
        {
            get { return !this.IsHitTestVisible; }
            // Read-only blocks both mouse input and keyboard focus; the getter reads only the
            // hit-test state.
            set { this.IsHitTestVisible = !value; this.Focusable = !value; }
        }
    }
}
