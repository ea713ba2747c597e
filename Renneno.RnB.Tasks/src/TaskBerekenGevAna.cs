/*
 * Runs a sensitivity calculation for one cost group: first the base NCW calculation and cost list,
 * then a separate scenario for each of the interest, inflation and frequency values that is set.
 * Each scenario recalculates the group with only that value, builds a new cost list and pairs its
 * rows with the base rows. Each paired row records the scenario result, the base result and their
 * difference. Rows from all scenarios are collected into Result, so with two scenarios it holds
 * twice the base row count. The subtasks get no callback, so they run synchronously inside this
 * task's OnExecute.
 */
using System;
using System.Collections.Generic;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.Tasks
{
    public class TaskBerekenGevAna : TaskBase
    {
        #region Overrides
        #region Constructor
        public TaskBerekenGevAna(bool showUserInformer, TaskThreadedRunCallbackDeleg callBackMethod, System.Windows.Threading.Dispatcher callingThreadDispatcher )
            : base(showUserInformer, callBackMethod, callingThreadDispatcher )
        {

        }

        #endregion

        #region Overrides of TaskBase
        /// <summary>
        /// Stores the inputs before Validate and Execute, because OnExecute reads them from the
        /// fields. With a callback, Execute returns false at once, so the outcome comes through the
        /// callback and Result is filled only after that.
        /// </summary>
        public bool Run(KostenGroepEntity kostenGroep,
            GevAnaInfo gevAnaInfo)
        {
            SetRunMethodOverload(1);

            m_gevAnaInfo = gevAnaInfo;
            m_kostenGroep = kostenGroep;
            // Short-circuit: Execute is skipped when validation fails, although OnValidate here
            // always succeeds.
            return this.Validate() && this.Execute();

        }

        #region Properties

        public override string TaskDescription
        {
            get
            {
                return MUI.TaskBerekenGevAna_TaskDescription;
            }
        }

        #endregion

        protected override bool OnValidate(ref string errorTekst)
        {
            return true;
        }

        #endregion



        private KostenGroepEntity m_kostenGroep;
        private GevAnaInfo m_gevAnaInfo;
        #endregion

        #region Output
        /// <summary>
        /// Rows of all scenarios in the order they ran; each holds the scenario figures in the
        /// GevAna fields and the base figures in the normal fields.
        /// </summary>
        List<KostenListRow> m_kostenListOutput;
        #endregion

        #region Default 
        /// <summary>
        /// Base rows used as the reference for matching; the scenarios leave them unchanged.
        /// </summary>
        List<KostenListRow> m_kostenListDefault;
        TaskBerekenenNcw m_taskBerekenNCW;
        #endregion

        protected override bool OnExecute()
        {

            ExtraMessage("\n\n" +
                MUI.TaskBerekenGevAna_ExtraMsg1 + ":\n\n",
                enmExtraMessageType.Info);

            m_taskBerekenNCW = new TaskBerekenenNcw(true, null, null);
            // Passing null as the scenario gives the base calculation, from which the base cost
            // list below is built.
            m_taskBerekenNCW.Run(m_kostenGroep, true, false, null);

            // TaskCreateKostenList
            TaskCreateKostenlist taskKostenlist = new TaskCreateKostenlist(true, null, this.CallingThreadDispatcher);
            taskKostenlist.Run(m_kostenGroep, true, true);

            m_kostenListDefault = taskKostenlist.Result;

            // Make result list
            m_kostenListOutput = new List<KostenListRow>();

            // Do scenario calculation: return changed taks
            if (m_gevAnaInfo.deltaRente != null)
            {
                // Execute
                ExtraMessage(
                string.Format("\n\n{0} {1}:\n\n", MUI.TaskBerekenGevAna_GevAnaUitvoerenOp, MUI.Rente.ToLower()),
                enmExtraMessageType.Info);

                // Copies only the interest delta into a fresh object, so the inflation and
                // frequency settings do not apply in this run.
                GevAnaInfo gevAnaInfo = new GevAnaInfo();
                gevAnaInfo.deltaRente = m_gevAnaInfo.deltaRente;
                ExecuteScenario(gevAnaInfo);
            }
            if (m_gevAnaInfo.deltaInfl != null)
            {
                // Execute
                ExtraMessage(
                string.Format("\n\n{0} {1}:\n\n", MUI.TaskBerekenGevAna_GevAnaUitvoerenOp, MUI.Inflatie.ToLower()),
                enmExtraMessageType.Info);
                GevAnaInfo gevAnaInfo = new GevAnaInfo();
                gevAnaInfo.deltaInfl = m_gevAnaInfo.deltaInfl;
                ExecuteScenario(gevAnaInfo);
            }
            if (m_gevAnaInfo.factorFreq != null)
            {
                // Execute
                ExtraMessage(
                string.Format("\n\n{0} {1}:\n\n", MUI.TaskBerekenGevAna_GevAnaUitvoerenOp, MUI.Frequentie.ToLower()),
                enmExtraMessageType.Info);

                GevAnaInfo gevAnaInfo = new GevAnaInfo();
                gevAnaInfo.factorFreq = m_gevAnaInfo.factorFreq;
                ExecuteScenario(gevAnaInfo);
            }

            // Recalculate the base so the group holds the base values again
            m_taskBerekenNCW.Run(m_kostenGroep, true, false, null);

            return true;
        }

        /// <summary>
        /// Scenario test: only one of the passed values are passed to the calculation task
        /// </summary>
        void ExecuteScenario(GevAnaInfo gevAnaInfo)
        {
            // Calculate the test scenario
            m_taskBerekenNCW.Run(m_kostenGroep, true, false, gevAnaInfo);

            // Run taskCreateKostenlist for the scenario calculation
            TaskCreateKostenlist taskKLcalc = new TaskCreateKostenlist(false, null, this.CallingThreadDispatcher);
            // Built after the scenario recalculation changed the group in place, so its rows carry
            // the scenario figures.
            taskKLcalc.Run(m_kostenGroep, true, true);
            List<KostenListRow> greenCalcRows = taskKLcalc.Result;

            // Move calculation result to other field of default row, so KL of default is kept 
            // consistent, match with same referenced 'expression'
            KostenListRow gevAnaRow;
            foreach (KostenListRow defaultRow in m_kostenListDefault)
            {
                // Rows are paired by their referenced expression, so each base row finds its
                // counterpart in the scenario list.
                gevAnaRow = greenCalcRows.Find(KostenListRow.FindByRefPredicate(defaultRow));
                m_kostenListOutput.Add(gevAnaRow);

                gevAnaRow.GevAnaNCWcalcResult = gevAnaRow.NCWcalcResult;
                gevAnaRow.GevAnaNCWcalcResultText = gevAnaRow.NCWcalcResultText;
                gevAnaRow.GevAnaNCWcalcResultRelText = gevAnaRow.NCWcalcResultRelText;

                // The scenario row now carries the base figures as well, so one row shows both.
                gevAnaRow.NCWcalcResult = defaultRow.NCWcalcResult;
                gevAnaRow.NCWcalcResultText = defaultRow.NCWcalcResultText;
                gevAnaRow.NCWcalcResultRelText = defaultRow.NCWcalcResultRelText;

                // Difference in EURO
                gevAnaRow.GevAnaToenameNCWEuro = gevAnaRow.GevAnaNCWcalcResult.Value - gevAnaRow.NCWcalcResult.Value;

                // % toename
                if (defaultRow.NCWcalcResult == 0)
                {
                    // A base of zero gives positive infinity for any difference, including zero or
                    // a decrease.
                    gevAnaRow.GevAnaToenameNCWproc = float.PositiveInfinity;
                }
                else
                {
                    // Example: a base of 200 and a scenario of 210 give a difference of 10 and 100
                    // * 10 / 200 = 5 percent.
                    gevAnaRow.GevAnaToenameNCWproc = 100 * (float)(gevAnaRow.GevAnaToenameNCWEuro / defaultRow.NCWcalcResult.Value);
                }


                // Only one value is set per scenario, so exactly one branch applies. Example: a
                // delta of 1.5 gives "+1.5", 0.5 gives "0.5" and -1 gives "-1.0", since the plus
                // sign is added only from 1 upward and the format supplies the minus sign.
                if (gevAnaInfo.deltaInfl != null)
                {
                    gevAnaRow.GevAnaScenario =
                        MUI.TaskBerekenGevAna_InflatieAbbr +
                        string.Format(": {0}{1:0.0} ",
                            ((float)gevAnaInfo.deltaInfl < 1 ? "" : "+"),
                            gevAnaInfo.deltaInfl) +
                        MUI.TaskBerekenGevAna_ProcentpuntAbbr;
                }
                else if (gevAnaInfo.deltaRente != null)
                {
                    gevAnaRow.GevAnaScenario =
                        MUI.TaskBerekenGevAna_RenteAbbr +
                        string.Format(": {0}{1:0.0} ",
                        ((float)gevAnaInfo.deltaRente < 1 ? "" : "+"),
                        gevAnaInfo.deltaRente) +
                        MUI.TaskBerekenGevAna_ProcentpuntAbbr;
                }
                else if (gevAnaInfo.factorFreq != null)
                {
                    // Example: a factor of 2 gives ": * 2.0".
                    gevAnaRow.GevAnaScenario =
                        MUI.TaskBerekenGevAna_FreqAbbr +
                        string.Format(": * {0:0.0}", gevAnaInfo.factorFreq);
                }
                else
                {
                    throw new InvalidOperationException("Geen scenario opgegeven");
                }


            }

        }

        #region Result
        public List<KostenListRow> Result
        {
            get
            {
                return m_kostenListOutput;
            }
        }


        #endregion

    }
}
