namespace Renneno.RnB.Tasks
{
	using Renneno.Validations;
	using Renneno.RnB.OrmRaming.DatabaseSpecific;
	using Renneno.RnB.OrmRaming.EntityClasses;
	using Renneno.RnB.OrmRaming.FactoryClasses;
	using Renneno.RnB.OrmRaming.HelperClasses;

	/// <summary>
	/// Hulpklasse voor het hernummeren van een unit. De routine wordt aangeroepen vanuit taak.
	/// </summary>
	public partial class RenumberUnits
	{
		/// <summary>
		/// A delegate with a return value yields only the last subscriber's result when several
		/// handlers are attached.
		/// </summary>
		public event RegelTaakRequestedByGuidEventHandler RegelTaakRequestedByGuidEvent;
	}
}
