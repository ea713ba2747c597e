#pragma warning disable 168, 169, 219, 693
using System;
using System.Windows.Threading;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Tasks;
using Renneno.CommonLib;
namespace Renneno.RnB.Tasks
{
	/// <summary>Task class which executes the actions for task 'Task_DeepFetchRaming'. </summary>
	public class TaskDeepFetchRaming : TaskBase
	{
		private KostenGroepEntity m_raming;
		
		/// <summary>CTor</summary>
		/// <param name="showUserInformer">TRUE if a form should be shown to inform the user about task progress</param>
		/// <param name="callBackMethod">Delegate of type TaskThreadedRunCallbackDeleg used in RunThreaded method contains callback method to execute after task is finished</param>
		/// <param name="callingThreadDispatcher">Dispatcher dedicated to calling thread</param>
		public TaskDeepFetchRaming(bool showUserInformer, TaskThreadedRunCallbackDeleg callBackMethod, Dispatcher callingThreadDispatcher) : base(showUserInformer, callBackMethod, callingThreadDispatcher)
		{
		}

		/// <summary>Runs the task synchronously, using the inherited ShowUserInformer property to determine if a UserInformerForm form should be shown to inform the user about the task's progress. </summary>
		/// <param name="raming">As KostenGroepEntity</param>
		/// <param name="datataal">Taal waarin labels worden getoond in raming</param>
		/// <returns>True when succeeded otherwise false</returns>
		public bool Run(KostenGroepEntity raming, enmTaalIso datataal)
		{
			m_raming = raming;
            // The language is set before the run so that names shown during traversal use it.
            m_raming.CurrentTaal = datataal;
			base.SetRunMethodOverload(1);
			return Validate() && Execute();
		}

		public override string TaskDescription			{ get { return MUI.TaskDeepFetchRaming_TaskDescription; } }
		
		/// <summary>
		/// Nothing is checked up front; problems are reported as messages during execution.
		/// </summary>
		protected override bool OnValidate(ref string errorTekst)
		{
			return true;
		}
		
		protected override bool OnExecute()
		{
            ExtraMessage(MUI.TaskDeepFetchRaming_ControleMeertaligeTeksten + "...", enmExtraMessageType.Info);
            MLTekstCleaner.DeleteGhostMLTekstRecords(DbUtils.CreateConnection());
            // Exactly one general and one financial setting are expected; a missing or extra one
            // is reported but the run still succeeds.
            if (m_raming.SettingAlgemeen == null || m_raming.SettingAlgemeen.Count != 1)
            {
                ExtraMessage(MUI.TaskDeepFetchRaming_Error1, enmExtraMessageType.Error);
            }
            if (m_raming.SettingFinancieel == null || m_raming.SettingFinancieel.Count != 1)
            {
                ExtraMessage(MUI.TaskDeepFetchRaming_Error2, enmExtraMessageType.Error);
            }
			Traverse(m_raming);
            return true; // Succeeded
		}

        /// <summary>
        /// Every group in the tree gets a save handler, so running this twice on the same tree
        /// makes each save report twice.
        /// </summary>
        private void Traverse(KostenGroepEntity kg)
        {
            try
            {
                kg.AfterSave += new EventHandler((s, e) => { MessageDoorgeefluik.DispatchMessage(MUI.Opslaan + " " + ((KostenGroepEntity)s).Naam); });

                ExtraMessage("- " + MUI.TaskDeepFetchRaming_ControleKostengroep + " '" + kg.GetFullName().ToUpper() + "' ...", enmExtraMessageType.Info);
                // Only the first phasing setting is listed.
                if (kg.SettingFasering != null && kg.SettingFasering.Count != 0)
                {
                    ExtraMessage("     - " + kg.SettingFasering[0], enmExtraMessageType.Info);
                    foreach (FaseEntity f in kg.SettingFasering[0].Fase)
                    {
                        ExtraMessage("         - " + f.MultilingualExtender.Naam, enmExtraMessageType.Info);
                    }
                }
                foreach (KostenPostEntity kp in kg.KostenPost)
                {
                    foreach (KostenPeriodeEntity cyc in kp.KostenPeriode)
                    {
                        ExtraMessage("     - " + cyc.Naam, enmExtraMessageType.Info);
                    }
                }
                foreach (KostenGroepEntity child in kg.KostenGroepChildren)
                {
                    Traverse(child);
                }
            }
            catch (Exception e)
            {
                ExtraMessage(e.Message, enmExtraMessageType.Error);
            }
        }
	}

}
