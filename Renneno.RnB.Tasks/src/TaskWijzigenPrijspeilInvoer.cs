/*
 * Changes the price-level year of a project and can first rescale its entered amounts before
 * recalculating. Run stores its arguments in fields, then Validate and Execute call back into
 * OnValidate and OnExecute. OnExecute walks the whole cost-group tree and multiplies each standard
 * cost period's BedragEuro by the correction factor. It then writes the new year into the first
 * financial setting and hands the project to TaskBerekenenNcw. The field m_ok is shared between
 * the period corrections and OnExecute, so one failed correction stops the recalculation.
 */
using System;

using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
    public class TaskWijzigenPrijspeilInvoer: TaskBase
    {
        double m_correctieFactor;
        KostenGroepEntity m_project;
        int m_nieuwPrijspeilJaar;
        bool m_corrigeerBestaandePrijzen;
        /// <summary>
        /// Becomes false once any period correction fails during the current execution, and is
        /// checked before recalculating.
        /// </summary>
        bool m_ok;

        public override string TaskDescription
        {
            get { return MUI.TaskWijzigenPrijspeilInvoer_TaskDescription; }
        }

        /// <summary>
        /// Only cost groups marked as a project pass, and errorTekst is left untouched when they
        /// do.
        /// </summary>
        protected override bool OnValidate(ref string errorTekst)
        {
            bool ok = true;
            if (!m_project.IsProject)
            {
                ok = false;
                errorTekst = String.Format(MUI.TaskWijzigenPrijspeilInvoer_ValidateError1, m_project);
            }
            return ok;
        }

        public TaskWijzigenPrijspeilInvoer() : base(false) { }

        public TaskWijzigenPrijspeilInvoer(bool showUserInformer, TaskThreadedRunCallbackDeleg callBackMethod = null,
                                           System.Windows.Threading.Dispatcher callingThreadDispatcher = null)
            : base(showUserInformer, callBackMethod, callingThreadDispatcher) {}

        public bool Run(KostenGroepEntity kostenGroep, int nieuwPrijspeilJaar, double correctieFactor, bool corrigeerBestaandePrijzen)
        {
            SetRunMethodOverload(1);

            m_correctieFactor = correctieFactor;
            m_nieuwPrijspeilJaar = nieuwPrijspeilJaar;
            m_project = kostenGroep;
            m_corrigeerBestaandePrijzen = corrigeerBestaandePrijzen;

            // Because of &&, Execute only runs when validation succeeded.
            return Validate() && Execute();
        }

        protected override bool OnExecute()
        {
            // Reset for each execution so that a failure from an earlier run does not block this
            // one.
            m_ok = true;

            if (m_corrigeerBestaandePrijzen)
                RefreshKostenpostenInGroep(m_project);

            ExtraMessage(String.Format(MUI.TaskWijzigenPrijspeilInvoer_ExtraMsg1, m_nieuwPrijspeilJaar.ToString()), enmExtraMessageType.Info);
            // The new year is written even when a correction failed. In that case only the
            // recalculation and save below are skipped.
            m_project.SettingFinancieel[0].JaarPrijspeil = m_nieuwPrijspeilJaar;

            if (m_ok) m_ok = RecalcNCWandSave(); 

            return m_ok;
        }

        private bool RecalcNCWandSave()
        {
            TaskBerekenenNcw task = new TaskBerekenenNcw(true, null, null);
            return task.Run(m_project, true, true, null);
        }

        /// <summary>
        /// Depth-first: the group's own cost periods are corrected first, then each child group in
        /// turn.
        /// </summary>
        private void RefreshKostenpostenInGroep(KostenGroepEntity kg)
        {
            ExtraMessage( "- " + kg.ToString().ToUpper(), enmExtraMessageType.Info);

            foreach (KostenPostEntity kp in kg.KostenPost)
                foreach (KostenPeriodeEntity kpe in kp.KostenPeriode)
                    RefreshKostenperiode(kpe);

            foreach (KostenGroepEntity child in kg.KostenGroepChildren)
                RefreshKostenpostenInGroep(child);
        }

        private void RefreshKostenperiode(KostenPeriodeEntity kostenPeriode)
        {
            // NCW and aggregation posts are only reported as warnings and are skipped without
            // setting m_ok to false.
            if (kostenPeriode.KostenPost.KostenpostType == (int)Common.enmKostenpostType.ncwPost)
            {
                ExtraMessage(INDENT + String.Format(MUI.TaskWijzigenPrijspeilInvoer_NcwPostNietPrijspeilCorrigeerbaar, kostenPeriode.ToString(), kostenPeriode.KostenPost.UserFriendlyTypeName), enmExtraMessageType.Warning);
            }
            else if (kostenPeriode.KostenPost.KostenpostType == (int)Common.enmKostenpostType.aggregatiePost)
            {
                ExtraMessage(INDENT + String.Format(MUI.TaskWijzigenPrijspeilInvoer_AggrPostNietPrijspeilCorrigeerbaar, kostenPeriode.ToString(), kostenPeriode.KostenPost.UserFriendlyTypeName), enmExtraMessageType.Warning);
            }
            else if (kostenPeriode.KostenPost.KostenpostType == (int)Common.enmKostenpostType.standaardPost)
            {
                // Periods with invalid input or no amount are left unchanged and count as
                // warnings, not failures.
                if (kostenPeriode.ValideerInvoer() == false)
                {
                    ExtraMessage(INDENT + String.Format(MUI.TaskWijzigenPrijspeilInvoer_InvoerfoutNietPrijspeilCorrigeerbaar, kostenPeriode.ToString()), enmExtraMessageType.Warning);
                    return;
                }

                if (!kostenPeriode.BedragEuro.HasValue)
                {
                    ExtraMessage(INDENT + String.Format(MUI.TaskWijzigenPrijspeilInvoer_GeenBedragIngevuldNietPrijspeilCorrigeerbaar, kostenPeriode.ToString()), enmExtraMessageType.Warning);
                    return;
                }
                try
                {
                    // The old text is captured before the amount changes so that the message can
                    // show the value before and after.
                    string PerKeerTextOld = kostenPeriode.PrijsPerKeerText;
                    // For example, factor 1.05 on an amount of 200 gives 210. Converting the
                    // double factor to decimal throws OverflowException for NaN, infinity or
                    // out-of-range values, and the catch below turns that into m_ok = false.
                    kostenPeriode.BedragEuro = (decimal)m_correctieFactor * kostenPeriode.BedragEuro.Value;
                    ExtraMessage( MUI.TaskWijzigenPrijspeilInvoer_PrijspeilCorrectieResultaat, (byte)enmExtraMessageType.Info,
                                  kostenPeriode.Naam, PerKeerTextOld, kostenPeriode.PrijsPerKeerText );
                }
                catch (Exception ex)
                {
                    m_ok = false;
                    ExtraMessage( MUI.TaskWijzigenPrijspeilInvoer_PrijspeilCorrectieFout + kostenPeriode.ToString() + "': " + ex.Message, enmExtraMessageType.Error );
                }
            }
            else
            {
                // An unknown post type is not caught here and ends the task with an exception.
                throw new NotImplementedException("Onbekend kostenposttype");
            }
        }
    }
}
