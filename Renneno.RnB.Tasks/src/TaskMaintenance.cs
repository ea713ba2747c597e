namespace Renneno.RnB.Tasks
{
	using Renneno.RnB.OrmRaming.HelperClasses;
	using Renneno.RnB.OrmRaming.EntityClasses;

	/// <summary>
	/// Implements a taskreader for Web tasks.
	/// </summary>
	public partial class TaskMaintenance : Task
	{
	}
}
