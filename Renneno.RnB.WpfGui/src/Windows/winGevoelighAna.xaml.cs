/*
 * A dialog that runs a sensitivity analysis on a cost group, or on the whole estimate of its
 * project. Setting Kostengroep sets up the scope radio buttons. OK collects the changes for
 * interest, inflation and frequency that are ticked, filled in and non-zero into a GevAnaInfo,
 * then starts a TaskBerekenGevAna with a completion callback. The callback only acts for the most
 * recently started task, and shows the rows in ucList1 on the UI thread. Cancel and Close hide the
 * window instead of closing it, and typing in an input box ticks or clears its checkbox.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.DatabaseSpecific;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.Tasks;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    /// Interaction logic for winGevoelighAna.xaml
    /// </summary>
    public partial class winGevoelighAna : Window
    {
        #region Members

        MessageBoxResult m_messageboxResult = MessageBoxResult.Cancel;
        KostenGroepEntity m_kostenGroep = null;
        /// <summary>
        /// Holds the most recently started task, so results from a task that was started earlier
        /// and then replaced by a new OK click can be told apart and ignored.
        /// </summary>
        TaskBerekenGevAna m_taskBerekenGevAna = null;

        #endregion // Members

        #region  Construction

        public winGevoelighAna()
        {
            InitializeComponent();
        }

        #endregion

        #region  Event handlers

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Standaardwaarden instellen
            this.txtFactorFreq.ValueSingle = 1.2f;
            this.txtDeltaRente.ValueSingle = -1f;
            this.txtDeltaInfl.ValueSingle = 1f;
        }

        /// <summary>
        /// When the group is the project's own root group, both scopes mean the same thing, so the
        /// group option is hidden and the estimate scope is chosen; otherwise the group is named
        /// and chosen by default.
        /// </summary>
        private void SetControls()
        {
            // Scope van de analyse activeren dit kan de KostenGroep zelf zijn en de raming
            if (m_kostenGroep.KostenGroepId == m_kostenGroep.GetProject().KostenGroepId)
            {
                this.radScopeIsKostengroep.Visibility = Visibility.Hidden;
                this.radScopeIsRaming.IsChecked = true;
            }
            else
            {
                this.radScopeIsKostengroep.Visibility = Visibility.Visible;
                this.radScopeIsKostengroep.Content = m_kostenGroep.Naam;
                this.radScopeIsKostengroep.IsChecked = true;
            }
        }

        #endregion

        #region Properties

        public KostenGroepEntity Kostengroep
        {
            // SetControls dereferences the group right away, so a null value fails here, and the
            // window's controls must already exist.
            set { m_kostenGroep = value;
                  SetControls();}
        }
        public MessageBoxResult MessageBoxResult
        {
            get { return m_messageboxResult; }
        }
        
        #endregion

        #region Event handlers help methods

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            GevAnaInfo aParams;
            try
            {
                if (ValidateUserInput())
                {
                    // A field that is not ticked, is empty or is exactly zero is left at the
                    // default of GevAnaInfo; for example, interest ticked with -1 sets deltaRente
                    // to -1, but 0 leaves it unset.
                    aParams = new GevAnaInfo();    

                    if (this.chkRente.IsChecked.Value)
                    {
                        if (this.txtDeltaRente.ValueSingle != null)
                        {
                            if (this.txtDeltaRente.ValueSingle != 0)
                            {
                                aParams.deltaRente = this.txtDeltaRente.ValueSingle.Value; 
                            }
                        }
                    }

                    if (this.chkInfl.IsChecked.Value)
                    {
                        if (this.txtDeltaInfl.ValueSingle != null)
                        {
                            if (this.txtDeltaInfl.ValueSingle != 0)
                            {
                                aParams.deltaInfl = this.txtDeltaInfl.ValueSingle.Value; 
                            }
                        }
                    }

                    if (this.chkFreq.IsChecked.Value)
                    {
                        if (this.txtFactorFreq.ValueSingle != null)
                        {
                            if (this.txtFactorFreq.ValueSingle != 0)
                            {
                                aParams.factorFreq = this.txtFactorFreq.ValueSingle.Value; 
                            }
                        }
                    }                    

                    // The variable is declared before the lambda so the callback can capture it
                    // and compare it with m_taskBerekenGevAna; if OK is clicked twice, the first
                    // task's callback sees a different task and does nothing.
                    TaskBerekenGevAna task = null;
                    task = new TaskBerekenGevAna(true,
                                                 ok => { if (task == m_taskBerekenGevAna) this.GevAnaCompleted(ok); },
                                                 this.Dispatcher);
                    m_taskBerekenGevAna = task;
                    // The estimate scope runs on the project returned by the group, and the group
                    // scope runs on the group itself.
                    if (this.radScopeIsRaming.IsChecked.Value)
                    {
                        m_taskBerekenGevAna.Run(this.m_kostenGroep.GetProject(), aParams);
                    }
                    else
                    {
                        m_taskBerekenGevAna.Run(this.m_kostenGroep, aParams);
                    }
                
                }
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }
        /// <summary>
        /// The callback may arrive on another thread, so the work is marshalled through Invoke; the
        /// window is shown again in case it was hidden, and a failed run shows an empty list
        /// instead of stale rows.
        /// </summary>
        private void GevAnaCompleted (bool ok) 
        {
            this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                                   new Action(delegate()
                                              { this.Show();
                                                if (ok) { this.ucList1.Display(this.m_taskBerekenGevAna.Result); }
                                                else { this.ucList1.Display(new List<KostenListRow>()); }}));
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            m_messageboxResult = System.Windows.MessageBoxResult.Cancel;
            this.Hide();
        }

        private void EnableControls()
        {
            if (this.IsLoaded)
            {
            }
        }

        private bool ValidateUserInput()
        {
            bool isValid = true;
          
            return isValid;
        }

        #endregion

        /// <summary>
        /// Hiding keeps the instance and its last results, so the caller can show the same window
        /// again.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Any text ticks the matching checkbox and clearing the text clears it; btnOK_Click reads
        /// a value only when its box is ticked.
        /// </summary>
        private void txtFactorFreq_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.chkFreq.IsChecked = ((TextBoxEx)sender).Text != string.Empty;
        }

        private void txtDeltaRente_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.chkRente.IsChecked = ((TextBoxEx)sender).Text != string.Empty;
        }

        private void txtDeltaInfl_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.chkInfl.IsChecked = ((TextBoxEx)sender).Text != string.Empty;
        }
    }
}
