/*
 * Computes an NCW result for cost periods by discounting their cash-flow incidents, and writes the
 * result, a result type and a run id onto each period. Run selects one period, all periods of a
 * post, or all posts of a group (optionally including child groups and saving). OnExecute builds
 * one InflatieCorrectieCalculator and one run id, shared by every period of that run.
 * RefreshKostenperiode copies the entered value for NCW posts. For other posts it validates input,
 * checks the aftercare years, builds incidents with TaskBepaalCashflowIncidenten and sums their
 * discounted amounts, recording a failure type when a step fails.
 */
using System;
using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;

namespace Renneno.RnB.Tasks
{
    public class TaskBerekenenNcw : TaskBase
    {
        private KostenPostEntity m_kostenPost;
        private KostenGroepEntity m_kostenGroep;
        private KostenPeriodeEntity m_kostenPeriode;
        private InflatieCorrectieCalculator m_inflCorrCalculator;
        /// <summary>
        /// Used only by the group overload: m_recurse descends into KostenGroepChildren and m_save
        /// stores the group afterwards.
        /// </summary>
        private bool m_recurse;
        private bool m_save;
        /// <summary>
        /// Created fresh per Execute and stamped on every period the run touches, on success and
        /// failure alike, so all periods of one run share it.
        /// </summary>
        private Guid? m_ncwRunId;
        private GevAnaInfo? m_gevAnaInfo;
        private decimal m_ncwResult;
        public TaskBerekenenNcw() : base(false)
        {
        }
        public TaskBerekenenNcw(bool showUserInformer,
            TaskThreadedRunCallbackDeleg callBackMethod = null,
            System.Windows.Threading.Dispatcher callingThreadDispatcher = null) : base(showUserInformer, callBackMethod, callingThreadDispatcher)
        {
        }
        public bool Run(KostenPeriodeEntity kostenperiode)
        {
            SetRunMethodOverload(1);
            m_kostenPeriode = kostenperiode;
            return Validate() && Execute();
        }
        public bool Run(KostenPostEntity kostenpost)
        {
            SetRunMethodOverload(2);
            m_kostenPost = kostenpost;
            return Validate() && Execute();
        }
        /// <summary>
        /// Only this overload sets GevAnaInfo; its deltaRente shifts the discount rate and its
        /// factorFreq is passed to the cash-flow task.
        /// </summary>
        public bool Run(KostenGroepEntity kostenGroep, bool recurse, bool save, GevAnaInfo? gevAnaInfo)
        {
            SetRunMethodOverload(3);
            m_kostenGroep = kostenGroep;
            m_recurse = recurse;
            m_save = save;
            m_gevAnaInfo = gevAnaInfo;
            return Validate() && Execute();
        }
        public override string TaskDescription => MUI.TaskBerekenenNCW_TaskDescription;

        protected override bool OnValidate(ref string errorTekst)
        {
            return true;
        }
        protected override bool OnExecute()
        {
            m_ncwResult = 0;
            m_ncwRunId = Guid.NewGuid();
            if (RunMethodOverload == 1)
            {
                // The calculator is built once per run from the entry object's financial setting
                // and is reused for every period, including recursed groups and linked aggregation
                // posts.
                m_inflCorrCalculator = new InflatieCorrectieCalculator(m_kostenPeriode.GetSettingFinancieel(), m_gevAnaInfo);
                RefreshKostenperiode(m_kostenPeriode);
            }
            else if (RunMethodOverload == 2)
            {
                m_inflCorrCalculator = new InflatieCorrectieCalculator(m_kostenPost.GetSettingFinancieel(), m_gevAnaInfo);
                foreach (KostenPeriodeEntity t in
                    m_kostenPost.KostenPeriode)
                {
                    RefreshKostenperiode(t);
                }
            }
            else if (RunMethodOverload == 3)
            {
                m_inflCorrCalculator = new InflatieCorrectieCalculator(m_kostenGroep.GetSettingFinancieel(), m_gevAnaInfo);
                RefreshKostenpostenInGroep(m_kostenGroep);
                // Saving happens after all periods are refreshed; a failed save throws
                // RnBExceptionOverig with the DAL error text.
                if (m_save)
                {
                    ExtraMessage(MUI.Opslaan + " " + m_kostenGroep, 0);
                    string errorText;
                    bool succes = MainDAL.EntityToDb(m_kostenGroep, false, out errorText);
                    if (!succes)
                    {
                        throw new RnBExceptionOverig(string.Format(MUI.TaskBerekenenNCW_Error1, m_kostenGroep, errorText));
                    }
                }
            }
            return true;
        }

        private void RefreshKostenpostenInGroep(KostenGroepEntity kg)
        {
            ExtraMessage("- " + kg.ToString().ToUpper(), 0);
            foreach (KostenPostEntity kpost in kg.KostenPost)
            {
                foreach (KostenPeriodeEntity kostenPeriode in kpost.KostenPeriode)
                {
                    RefreshKostenperiode(kostenPeriode);
                }
            }

            // Child groups are handled depth-first, after the group's own posts.
            if (m_recurse)
            {
                foreach (KostenGroepEntity kostenGroep in kg.KostenGroepChildren)
                {
                    RefreshKostenpostenInGroep(kostenGroep);
                }
            }
        }

        private void RefreshKostenperiode(KostenPeriodeEntity kostenPeriode)
        {
            if (kostenPeriode.KostenPost.KostenpostType == (byte)enmKostenpostType.ncwPost)
            {
                // An NCW post without an entered value gets result type 0 and result 0.
                if (!kostenPeriode.KostenPost.Ncwinvoer.HasValue)
                {
                    kostenPeriode.NcwcalcResultType = 0;
                    kostenPeriode.NcwcalcResult = 0;
                    kostenPeriode.NcwRunId = m_ncwRunId;
                    ExtraMessage(
                        $"    > {kostenPeriode.Naam}: {MUI.TaskBerekenenNCW_ExtraMsg1}",
                        1);
                }
                else
                {
                    kostenPeriode.NcwcalcResult = kostenPeriode.KostenPost.Ncwinvoer.Value;
                    kostenPeriode.NcwRunId = m_ncwRunId;
                    kostenPeriode.NcwcalcResultType = (byte)enmNCWcalcResultType.calculatieSuccesvol;
                    ExtraMessage(
                        $"    > {kostenPeriode.Naam}: {MUI.TaskBerekenenNCW_ExtraMsg2} {kostenPeriode.KostenPost.UserFriendlyTypeName}"
                        , 0);
                }
            }
            else{ 
            // In a group run, the group loop already visits every post of the group, aggregation
            // posts included, so linked aggregation posts are refreshed here only for period and
            // post runs.
            if (RunMethodOverload != 3 && kostenPeriode.KostenPost.KostenpostType == (byte)enmKostenpostType.standaardPost)
            {
                // voor deelposten die het gevolg zijn van een koppelingsaggrpost de kostenperioden bijwerken
                var dpCol = kostenPeriode.KostenPost.KostenGroep.KostenPost.GetKostenPostenByType(
                        enmKostenpostType.aggregatiePost);
                foreach (KostenPostEntity deelPost in dpCol)
                {
                    // Every aggregation post of the same group that is coupled to this standard
                    // post has its periods recalculated before this period itself.
                    if (AggrFormula.IsGekoppeld(deelPost, kostenPeriode.KostenPost))
                    {
                        
                        ExtraMessage(
                            INDENT +
                            string.Format(MUI.TaskBerekenenNCW_ExtraMsg3, kostenPeriode.Naam, deelPost.UserFriendlyTypeName, deelPost.Naam),
                            0);
                        
                        foreach (KostenPeriodeEntity deelKostenPeriode in deelPost.KostenPeriode)
                        {
                            RefreshKostenperiode(deelKostenPeriode);
                        }
                    }
                }
            }

            // Invalid input gives result type 0 and result 0 and stops before any cash flow is
            // built.
            if (!kostenPeriode.ValideerInvoer())
            {
                kostenPeriode.NcwcalcResultType = 0;
                kostenPeriode.NcwcalcResult = 0;
                kostenPeriode.NcwRunId = m_ncwRunId;
                ExtraMessage(INDENT + string.Format(MUI.TaskBerekenenNCW_ExtraMsg4, kostenPeriode.Naam),
                    1);
                return;
            }
            SettingFinancieelEntity setting_financieel = kostenPeriode.GetSettingFinancieel();

            float rente = setting_financieel.Rente;
            // deltaRente is divided by 100 before being added to the setting's rente, which enters
            // Math.Pow(1 + rente, ...) below as a fraction.
            if (m_gevAnaInfo?.deltaRente != null) rente += m_gevAnaInfo.Value.deltaRente.Value / 100;
            try
            {
                // Called only to see whether the first and last aftercare years can be determined;
                // the values are discarded, and an exception marks the period preCalculationError.
                kostenPeriode.NazorgjaarEersteUitgave();
                kostenPeriode.NazorgjaarLaatsteUitgave();
            }
            catch (System.Exception)
            {
                kostenPeriode.NcwcalcResult = 0;
                kostenPeriode.NcwRunId = m_ncwRunId;
                kostenPeriode.NcwcalcResultType = (byte)enmNCWcalcResultType.preCalculationError;// 10;
                ExtraMessage(
                    INDENT + string.Format(MUI.TaskBerekenenNCW_ExtraMsg5, kostenPeriode.Naam),
                    2);
                return;
            }
            try
            {
                var ncw = (decimal)0;
                bool doGevAna = false;
                if (m_gevAnaInfo?.factorFreq != null) doGevAna = true;
                // doGevAna is passed as the task's showUserInformer flag and is true only when
                // factorFreq has a value.
                var t = new TaskBepaalCashflowIncidenten(doGevAna);
                // A false return marks calculationError; exceptions from the task, such as
                // aggregation formula errors that throw because this task has no RnBAggrpostInfo
                // subscriber, are caught below with the same result type.
                if (!t.Run(kostenPeriode, m_inflCorrCalculator, m_gevAnaInfo))
                {
                    ExtraMessage(INDENT + string.Format(MUI.TaskBerekenenNCW_Error2, t.TaskDescription, kostenPeriode.ToString()),
                        2);
                    kostenPeriode.NcwcalcResult = 0;
                    kostenPeriode.NcwRunId = m_ncwRunId;
                    kostenPeriode.NcwcalcResultType = (byte)enmNCWcalcResultType.calculationError;// 20;
                    return;
                }
                else
                {
                    foreach (CashflowIncident cfi in kostenPeriode.CashflowIncidenten)
                    {
                        // Only incidents that fall in the aftercare period count towards the NCW.
                        if (cfi.ValtInNazorgperiode)
                        {
                            decimal jaarBedragPPjaarVanUitgave = cfi.JaarBedragPPjaarVanUitgave;
                            // Each amount at its spending-year price level is divided by (1 +
                            // rente) raised to the years since AanvangsjaarNcwcalc plus
                            // constHALFJAAR; with rente 0.03 and KalJaar two years after the start
                            // year, the divisor is 1.03^(2 + constHALFJAAR).
                            decimal jaarBedragNCW = jaarBedragPPjaarVanUitgave /
                                                    (decimal)System.Math.Pow(1 + rente,
                                                        cfi.KalJaar + Constants.constHALFJAAR - setting_financieel.AanvangsjaarNcwcalc);
                            ncw += jaarBedragNCW;
                        }
                    }
                    kostenPeriode.NcwcalcResult = ncw;
                    kostenPeriode.NcwRunId = m_ncwRunId;
                    kostenPeriode.NcwcalcResultType = (byte)enmNCWcalcResultType.calculatieSuccesvol; // 1;
                    ExtraMessage(
                        INDENT + string.Format(MUI.TaskBerekenenNCW_ExtraMsg6, kostenPeriode.Naam, kostenPeriode.NCWCalcResultText),
                        0);
                }
            }
            catch (System.Exception e)
            {
                // An exception in this block leaves result 0 with calculationError and a logged
                // message, and does not stop the remaining periods.
                kostenPeriode.NcwcalcResult = 0;
                kostenPeriode.NcwRunId = m_ncwRunId;
                kostenPeriode.NcwcalcResultType = (byte)enmNCWcalcResultType.calculationError; // 20;
                ExtraMessage(INDENT + string.Format(MUI.TaskBerekenenNCW_ExtraMsg7, kostenPeriode.Naam, e.Message), 2);
            }
        }
        }
        public decimal Result => m_ncwResult;
    }
}
