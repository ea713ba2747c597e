namespace Renneno.RnB.Tasks
{
	using Renneno.RnB.OrmRaming.EntityClasses;

	/// <summary>
	/// Helper class for <see cref="Task"/>. Handles the starting of and logging of the events of the <see cref="Task"/>.
	/// </summary>
	public partial class TaskManager
	{
		/// <summary>
		/// Raised with the outcome of a threaded run; the flag is true when the run succeeded.
		/// </summary>
		public event TaskThreadedRunCallbackDeleg TaskThreadedRunCallback;
		public event TaskMutationCreatedEventHandler TaskMutationCreateEvent;

		/// <summary>
		/// Static, so this one reference is shared by every TaskManager instance rather than held
		/// per instance.
		/// </summary>
		private static RnB.Tasks.TaskManager _taskManager;
		private TaskInfo _taskInfo;
	}

	/// <summary>
	/// Information about a task, held by the <see cref="TaskManager"/>.
	/// </summary>
	public class TaskInfo
	{
	}
}
