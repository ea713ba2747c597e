namespace Renneno.RnB.OrmKentallen.StoredProcedureCallerClasses
{
	/// <summary> Action procedures container class. Container for all action procedures as available in the used catalog.
	/// Contains a method for each action procedure in the catalog. </summary>
	public class ActionProcedures
	{
		/// <summary>
		/// The private constructor stops instances. The catalog has no action procedures, so the
		/// class has no members.
		/// </summary>
		private ActionProcedures()
		{
		}
	}
}
