namespace Renneno.RnB.Tasks
{
	using System;
	using Renneno.RnB.OrmRaming.EntityClasses;

	/// <summary>
	/// Requests a <see cref="KostenPostEntity"/> by its id.
	/// </summary>
	public delegate KostenPostEntity KostenPostRequestedByGuidEventHandler(Guid Id);

	/// <summary>
	/// Requests a <see cref="KostenPostEntity"/> by its name.
	/// </summary>
	public delegate KostenPostEntity KostenPostRequestedByNaamEventHandler(string Naam);

	/// <summary>
	/// Callback invoked when a threaded task run has finished.
	/// </summary>
	public delegate void TaskThreadedRunCallbackDeleg(bool ok);

	/// <summary>
	/// Raised when a task has created a mutation.
	/// </summary>
	public delegate void TaskMutationCreatedEventHandler();

	/// <summary>
	/// Requests a rule task by its id.
	/// </summary>
	public delegate Task RegelTaakRequestedByGuidEventHandler(Guid Id);
}
