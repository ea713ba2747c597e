namespace Renneno.RnB.OrmKentallen.StoredProcedureCallerClasses
{
	/// <summary> Retrieval procedures container class. Container for all retrieval procedures as available in the used catalog.
	/// Contains a method for each retrieval procedure in the catalog. </summary>
	public class RetrievalProcedures
	{
		/// <summary>
		/// The private constructor stops instances. The catalog has no retrieval procedures, so the
		/// class has no members.
		/// </summary>
		private RetrievalProcedures()
		{
		}
	}
}
