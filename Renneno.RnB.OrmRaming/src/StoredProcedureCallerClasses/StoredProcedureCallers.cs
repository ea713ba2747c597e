using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data.Common;
using Renneno.RnB.OrmRaming;

namespace Renneno.RnB.OrmRaming.StoredProcedureCallerClasses
{
	/// <summary>Class holding all stored procedure callers which only perform actions.</summary>
	public class ActionProcedures
	{
		/// <summary>
		/// The private constructor stops instances being made; the class is empty because no action
		/// procedures are mapped.
		/// </summary>
		private ActionProcedures()
		{
		}
	}

	/// <summary>Class holding all stored procedure callers which only perform retrievals.</summary>
	public class RetrievalProcedures
	{
		/// <summary>
		/// Also not instantiable; no retrieval procedures are mapped.
		/// </summary>
		private RetrievalProcedures()
		{
		}
	}
}
