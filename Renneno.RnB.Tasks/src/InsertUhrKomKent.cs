namespace Renneno.RnB.Tasks
{
	using System.Windows;
	using Renneno.Validations;
	using Renneno.RnB.OrmRaming.DatabaseSpecific;
	using Renneno.RnB.OrmRaming.EntityClasses;
	using Renneno.RnB.OrmRaming.FactoryClasses;
	using Renneno.RnB.OrmRaming.HelperClasses;

	/// <summary>
	/// Hulpklasse voor het inserten van een kommentaar. De routine wordt aangeroepen vanuit taak.
	/// </summary>
	public partial class InsertUhrKomKent
	{
		/// <summary>
		/// Lets the caller supply the cost item by id; with several handlers only the last result
		/// counts.
		/// </summary>
		public event KostenPostRequestedByGuidEventHandler KostenPostByGuidRequestedEvent;
		/// <summary>
		/// Same lookup by name; an event with no subscribers is null.
		/// </summary>
		public event KostenPostRequestedByNaamEventHandler KostenPostByNaamRequestedEvent;
	}
}
