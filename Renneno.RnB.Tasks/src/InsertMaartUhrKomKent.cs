namespace Renneno.RnB.Tasks
{
	using Renneno.Validations;
	using Renneno.RnB.OrmRaming.DatabaseSpecific;
	using Renneno.RnB.OrmRaming.EntityClasses;
	using Renneno.RnB.OrmRaming.FactoryClasses;
	using Renneno.RnB.OrmRaming.HelperClasses;

	/// <summary>
	/// Hulpklasse voor het inserten van een maatuhrtijd. De routine wordt aangeroepen vanuit taak.
	/// </summary>
	public partial class InsertMaartUhrKomKent
	{
	}
}
