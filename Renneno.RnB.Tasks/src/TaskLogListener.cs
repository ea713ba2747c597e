namespace Renneno.RnB.Tasks
{
	using System.Windows.Forms;
	using Renneno.RnB.OrmRaming.EntityClasses;

	/// <summary>
	/// Helper class which extends <see cref="RnBLogger"/> in order to be able to write
	/// taskloggings to the core <see cref="TaskLogEntity"/>.
	/// </summary>
	public partial class TaskLogListener : RnBLogger
	{
	}

	/// <summary>
	/// Base of the loggers that write task loggings.
	/// </summary>
	public class RnBLogger
	{
	}
}
