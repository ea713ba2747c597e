using Renneno.RnB.Common.Interfaces;

namespace Renneno.RnB.OrmRaming.Interfaces
{
	/// <summary>
	/// Interface for Kostengroep children
	/// </summary>
	public interface IKostengroepChild : INaam, IProjectGetter
	{
		/// <summary>
		/// Gets the parent Kostengroep
		/// </summary>
		EntityClasses.KostenGroepEntity KostenGroep { get; }
	}

	/// <summary>
	/// Interface for objects that can return their project
	/// </summary>
	public interface IProjectGetter
	{
		/// <summary>
		/// Gets the parent Kostengroep
		/// </summary>
		EntityClasses.KostenGroepEntity GetProject();
	}
}
