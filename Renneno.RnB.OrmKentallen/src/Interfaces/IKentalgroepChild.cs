using Renneno.RnB.OrmKentallen.EntityClasses;

namespace Renneno.RnB.OrmKentallen.Interfaces
{
	/// <summary> Interface for KentalgroepChild</summary>
	public interface IKentalgroepChild : Common.Interfaces.INaam
	{
		/// <summary>
		/// The direct owning group of the item. This can be a nested group and not the project
		/// itself, which is why GetProject is a separate call.
		/// </summary>
		KentalGroepEntity KentalGroep { get; }

		/// <summary>Return project</summary>
		/// <returns>project Kentalgroep</returns>
		KentalGroepEntity GetProject();
	}
}
