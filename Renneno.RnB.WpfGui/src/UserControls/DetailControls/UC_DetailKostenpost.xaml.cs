/*
 * Shows a cost item in a detail pane, with a general tab for name, Samenloop, remark and phasing
 * controls, plus one tab per cost period, each hosting a UC_DetailKostenpostPeriodeTab. EntityToUI
 * fills the controls from either a period or its cost item, and UItoEntity writes them back and
 * has every period tab store its own input. Switching phasing on or off and ticking phase
 * checkboxes call MainDAL to change the period collection, then rebuild or adjust the tabs so
 * their order follows the sorted collection. m_skipEvents mutes the selection handler during a
 * rebuild, and KostenperiodeSelectedByUI fires when the user picks a phased period's tab.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.Tasks;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    /// <summary>
    /// Interaction logic for UC_DetailKostenpost.xaml
    /// </summary>
    public partial class UC_DetailKostenpost : UserControl, IDisplayDetail
    {
        public UC_DetailKostenpost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cost item on display; every handler and UItoEntity act on it, so EntityToUI must
        /// have run first.
        /// </summary>
        private KostenPostEntity m_kostenPost;
        /// <summary>
        /// Set only when EntityToUI received a period; that period's tab is then selected after the
        /// rebuild.
        /// </summary>
        private KostenPeriodeEntity m_kostenPeriode;
        /// <summary>
        /// True while SetTabcontrol removes and re-adds tabs, so tabControl1_SelectionChanged
        /// ignores the selection changes this causes.
        /// </summary>
        private bool m_skipEvents;

        /// <summary>
        /// Accepts either a KostenPeriodeEntity, whose KostenPost is shown and whose tab gets
        /// selected, or a KostenPostEntity, for which the previously selected period tab is
        /// restored when possible.
        /// </summary>
        public void EntityToUI(IEntityCore entity)
        {
            KostenPeriodeEntity kostenperiodeMem = null;

            if (entity is KostenPeriodeEntity)
            {
                m_kostenPeriode = (KostenPeriodeEntity)entity;
                m_kostenPost = m_kostenPeriode.KostenPost;
                kostenperiodeMem = null;
            }
            else if (entity is KostenPostEntity)
            {
                m_kostenPost = (KostenPostEntity)entity;
                m_kostenPeriode = null;
                // Read before SetTabcontrol clears the tabs, since SelectedKostenperiode looks at
                // the currently selected tab.
                kostenperiodeMem = this.SelectedKostenperiode;
            }

            txtNaam.Text = m_kostenPost.Naam;
            txtNaam.SetMLteksten(m_kostenPost.MultilingualExtender, enmMLTekstVeldId.Naam);
            txtSamenloop.Text = m_kostenPost.Samenloop.ToString();
            txtOpmerking.Text = m_kostenPost.MultilingualExtender.Opmerking;
            txtOpmerking.SetMLteksten(m_kostenPost.MultilingualExtender, enmMLTekstVeldId.Opmerkingen);

            // The phasing controls are set first, then the tabs are rebuilt from the current
            // periods; after that the selection goes to the passed period or to the general tab.
            SetFaseringControls();
            SetTabcontrol();
            if (m_kostenPeriode != null)
                SelectPeriodeTab(m_kostenPeriode);
            else
                tabAlgemeen.IsSelected = true;

            // For a new entity the name box gets focus with its text selected, ready to be
            // overwritten.
            if (entity.IsNew)
            {
                this.txtNaam.SetKeyboardFocus();
                this.txtNaam.SelectAll();
            }

            this.lblNCWresult.Content = string.Format("{0}: {1} ({2})", MUI.NCWabbr, m_kostenPost.NCWCalcResultText, m_kostenPost.NcwCalcResultRelText);
            
            // The remembered period is reselected only if it still has a tab after the rebuild; if
            // its phase no longer has a period, the general tab chosen above stays selected.
            if (kostenperiodeMem != null && GetPeriodeTab(kostenperiodeMem) != null)
                SelectPeriodeTab(kostenperiodeMem);
        }
        
        /// <summary>
        /// Writes the general fields back, then reads each period tab's UItoEntity only so that the
        /// tab stores its input in its period, discarding the result. The tab found for each period
        /// is used without a null check, so every period in the collection needs a tab.
        /// </summary>
        public IEntityCore UItoEntity
        {
            get
            {
                m_kostenPost.MultilingualExtender.Naam = txtNaam.Text;
                m_kostenPost.Samenloop = txtSamenloop.ValueSingle.Value;
                m_kostenPost.IsGefaseerd = radFaseringOn.IsCheckedEx.Value;
                m_kostenPost.MultilingualExtender.Opmerking = txtOpmerking.Text;
                foreach (KostenPeriodeEntity kostenperiode in m_kostenPost.KostenPeriode)
                {
                    TabItem tabItem = this.GetPeriodeTab(kostenperiode);
                    UC_DetailKostenpostPeriodeTab uc = (UC_DetailKostenpostPeriodeTab)tabItem.Content;
                    IEntityCore _ = uc.UItoEntity;
                }  
                return m_kostenPost;
            }
        }
        #region EventHandlers
        /// <summary>
        /// Serves both radio buttons. Switching off asks for confirmation and, on Cancel, puts the
        /// radios back to on; otherwise MainDAL changes the item's phasing and both the phasing
        /// controls and the tabs are rebuilt from the changed periods.
        /// </summary>
        private void radFasering_Changed(object sender, RoutedEventArgs e)
        {
            if (sender == radFaseringOff)
            {
                if (MessageBox.Show(MUI.UC_DetailKostenpost_FaseringOpheffingWarningMessage1, MUI.UC_DetailKostenpost_FaseringOpheffingWarningHeader, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.Cancel)
                {
                    radFaseringOn.IsCheckedEx = true;
                    radFaseringOff.IsCheckedEx = false;
                    return;
                }
                MainDAL.KostenpostSetOngefaseerd(m_kostenPost);
                SetFaseringControls();
                SetTabcontrol();
                return;
            }
            if (sender == radFaseringOn)
            {
                MainDAL.KostenpostSetGefaseerd(m_kostenPost);
                SetFaseringControls();
                SetTabcontrol();
                return;
            }
        }

        /// <summary>
        /// Shared by every phase checkbox built in SetFaseringControls; each box's Tag holds its
        /// FaseEntity. Checking adds a period and its tab, and unchecking removes them.
        /// </summary>
        private void chkFase_CheckedChanged(object sender, RoutedEventArgs e)
        {
            CheckBoxEx cb = (CheckBoxEx)sender;

            if (cb.IsCheckedEx.Value == true) // Add new KostenPeriode
            {
                AddKostenPeriode((FaseEntity)cb.Tag);
                // already sorted!
            }
            else                              //Remove KostenPeriode:
            {
                KostenPeriodeEntity konstenperiode;
                // Unchecking the only remaining period would leave none, so after confirmation the
                // item is made unphased instead. RefreshPeriodeTab then reloads the existing tab
                // of the period returned by KostenpostSetOngefaseerd, so that period must already
                // have a tab.
                if (m_kostenPost.KostenPeriode.Count == 1)
                {
                    if (MessageBox.Show(MUI.UC_DetailKostenpost_FaseringOpheffingWarningMessage2, MUI.UC_DetailKostenpost_FaseringOpheffingWarningHeader, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) 
                        == MessageBoxResult.Cancel)
                    {
                        cb.IsCheckedEx = true;
                        return;
                    }
                    konstenperiode = MainDAL.KostenpostSetOngefaseerd(m_kostenPost);
                    SetFaseringControls();
                    this.RefreshPeriodeTab(konstenperiode);
                }
                else
                    RemoveKostenPeriode((FaseEntity)cb.Tag);
            }
        }
        
        #endregion
        #region Manage Controls
        private void SetFaseringControls()
        {
            // grpFasering       bepaal: AL dan niet Visible gemaakt door Concreet/Generiek, en:
            // radFaseringOn     bepaal: Uit/Unset/Eenvoudig/Concreet
            // faseCheckboxPanel bepaal: Uit/Unset/Eenvoudig/Concreet

            grpFasering.Visibility = WpfUtils.GetComplexEenvoudigVisibility(m_kostenPost);
            radFaseringOn.IsCheckedEx = m_kostenPost.IsGefaseerd;
            radFaseringOff.IsCheckedEx = !m_kostenPost.IsGefaseerd;
            
            // The phase settings come from the cost item's group and decide whether phasing can be
            // offered at all.
            SettingFaseringEntity sf = m_kostenPost.KostenGroep.GetSettingFaseringConcreet();

            // When the group is unphased or defines no phases, the checkbox panel is hidden and
            // phasing cannot be switched on.
            if (sf.FaseringOptie == (int)enmFaseringsType.ongefaseerd || sf.Fase.Count == 0)
            {
                this.faseCheckboxPanel.Visibility = Visibility.Collapsed;
                radFaseringOn.IsEnabled = false;
            }
            else
            {
                this.faseCheckboxPanel.Visibility = Visibility.Visible;
                radFaseringOn.IsEnabled = true;
                // The checkboxes are shown in any case but can only be changed while the item is
                // phased.
                this.faseCheckboxPanel.IsEnabled = m_kostenPost.IsGefaseerd;

                // The panel is rebuilt from scratch on each call, with one box per phase in SortNr
                // order, ticked when the item already has a period for that phase.
                faseCheckboxPanel.Children.Clear();
                sf.Fase.SortOnSortNr();
                foreach (FaseEntity fe in sf.Fase)
                {
                    CheckBoxEx cb = new CheckBoxEx();
                    cb.Tag = fe;
                    cb.Content = fe.ToString();
                    
                    cb.IsCheckedEx = (m_kostenPost.GetPeriodeForFase(fe.FaseId) != null);
                    
                    // Handlers are attached only after the initial ticked state is set, so
                    // building the panel does not add or remove periods.
                    cb.Checked += new RoutedEventHandler(chkFase_CheckedChanged);
                    cb.Unchecked += new RoutedEventHandler(chkFase_CheckedChanged);

                    faseCheckboxPanel.Children.Add(cb);
                };
            }
        }

        /// <summary>
        /// Reuses the period returned by PullPeriodeFromKostenperiodeRET, or creates a new phased
        /// one when it returns null. The collection is sorted before CreatePeriodeTab because the
        /// tab's position is taken from the period's index in that collection.
        /// </summary>
        private KostenPeriodeEntity AddKostenPeriode(FaseEntity fase)
        {
            var kostenperiode = MainDAL.PullPeriodeFromKostenperiodeRET(m_kostenPost, fase);
            if (kostenperiode == null)
                kostenperiode = MainDAL.AddKostenperiodeGefaseerd(m_kostenPost, fase);

            m_kostenPost.KostenPeriode.SortOnSortNr();
            CreatePeriodeTab(kostenperiode);

            return kostenperiode;
        }

        /// <summary>
        /// The tab is found by its Tag and removed before the period leaves the collection; the
        /// result is always true.
        /// </summary>
        private bool RemoveKostenPeriode(FaseEntity fase)
        {
            KostenPeriodeEntity kostenperiode = m_kostenPost.GetPeriodeForFase(fase.FaseId);
            TabItem tabItem = this.GetPeriodeTab(kostenperiode);
            tabControl1.Items.Remove(tabItem);

            MainDAL.RemoveItemFromCollection(m_kostenPost, kostenperiode, false); //LLBLGen
            return true;
        }

        /// <summary>
        /// Write-only; passes the flag to each period tab present, skipping the general tab, whose
        /// Tag is not a period.
        /// </summary>
        public bool IsLookupKentalEnabled
        {
            set
            {
                foreach (TabItem tabItem in tabControl1.Items)
                {
                    if (tabItem.Tag is KostenPeriodeEntity)
                    {
                        UC_DetailKostenpostPeriodeTab uc = (UC_DetailKostenpostPeriodeTab)tabItem.Content;
                        uc.LookupKentalEnabled = value;
                    }
                }
            }
        }
        #endregion
        #region Manage Tabcontrol

        private void SetTabcontrol()
        {
            try
            {
                m_skipEvents = true;

                // Tab 0 is the general tab and stays. Removing index 1 kmax-1 times clears all
                // period tabs, e.g. with 4 tabs, three removals of index 1 leave only tab 0.
                int kmax = tabControl1.Items.Count;
                for (int k = 1; k < kmax; k++)              // Remove existing KostenPeriode TabPages
                    tabControl1.Items.RemoveAt(1);  // Watch out: remove tabitem(2) each time in order to remove all!

                // A failed sort only shows a message; the tabs are still created in the
                // collection's current order.
                try
                {
                    m_kostenPost.KostenPeriode.SortOnSortNr(); // Sort: LaatsteFase is LAST (at the end)!
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MUI.Fout + ": " + ex.Message, MUI.UC_DetailKostenpost_SorterenFasesKostenpost, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                foreach (KostenPeriodeEntity kostenperiode in m_kostenPost.KostenPeriode)
                    CreatePeriodeTab(kostenperiode);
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
        /// A period without FaseId is appended at the end; a phased period is inserted at its
        /// collection index plus one, which skips the general tab, e.g. index 0 becomes tab 1. The
        /// Tag is set before the period tab loads its data.
        /// </summary>
        private TabItem CreatePeriodeTab(KostenPeriodeEntity kostenperiode)
        {
            TabItem tabItem = new TabItem();
            UC_DetailKostenpostPeriodeTab uc = new UC_DetailKostenpostPeriodeTab();

            tabItem.Content = uc;
            if (kostenperiode.FaseId == null)
                tabControl1.Items.Add(tabItem);
            else
            {
                // find index in collection:
                KostenPeriodeCollection collectie = ((KostenPeriodeEntity)kostenperiode).KostenPost.KostenPeriode;
                int index = collectie.IndexOf(kostenperiode);
                tabControl1.Items.Insert(index + 1, tabItem);
            }
            tabItem.Tag = kostenperiode;
            uc.EntityToUI(kostenperiode);
            return tabItem;
        }

        /// <summary>
        /// Matches on reference equality of the Tag and returns null when no tab holds the period.
        /// </summary>
        private TabItem GetPeriodeTab(KostenPeriodeEntity kostenPeriode)
        {
            foreach (TabItem tabItem in tabControl1.Items)
                if (tabItem.Tag == kostenPeriode)
                    return tabItem;
            return null;
        }
        /// <summary>
        /// Expects the period to have a tab, since the found tab is used without a null check.
        /// </summary>
        private void SelectPeriodeTab(KostenPeriodeEntity kostenPeriode)
        {
            TabItem tabItem = this.GetPeriodeTab(kostenPeriode);
            tabItem.IsSelected = true;
        }

        private void RefreshPeriodeTab(KostenPeriodeEntity kostenPeriode)
        {
            TabItem tabItem = this.GetPeriodeTab(kostenPeriode);
            UC_DetailKostenpostPeriodeTab uc = (UC_DetailKostenpostPeriodeTab)tabItem.Content;
            uc.EntityToUI(kostenPeriode);
        }

        /// <summary>
        /// Raised with the selected period as sender and the SelectionChangedEventArgs as the event
        /// data.
        /// </summary>
        public event EventHandler KostenperiodeSelectedByUI;

        /// <summary>
        /// Returns null when the general tab is selected, because its Tag is not a period.
        /// </summary>
        public KostenPeriodeEntity SelectedKostenperiode
        { 
            get
            {
                if (((TabItem)tabControl1.SelectedItem).Tag is KostenPeriodeEntity)
                    return (KostenPeriodeEntity)((TabItem)tabControl1.SelectedItem).Tag;
                else
                    return null;
            }
        }

        /// <summary>
        /// Ignores changes made during a tab rebuild and those with no added item, and raises
        /// KostenperiodeSelectedByUI only for tabs of phased periods.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_skipEvents || e.AddedItems.Count == 0)
                return;

            if (e.AddedItems[0] is TabItem)
            {
                object tag = ((TabItem)e.AddedItems[0]).Tag;
                if (tag != null && tag is KostenPeriodeEntity)
                {
                    KostenPeriodeEntity kostenperiode = (KostenPeriodeEntity)tag;
                    if (kostenperiode.FaseId != null)
                        KostenperiodeSelectedByUI(((KostenPeriodeEntity)tag), e);
                        
                }
            }
        }
        #endregion
    }
}
