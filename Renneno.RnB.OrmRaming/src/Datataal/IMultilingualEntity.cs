using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.Interfaces;

namespace Renneno.RnB.OrmRaming.Datataal
{
    /// <summary>
    /// Interface for Datataal.
    /// </summary>
    public interface IMultilingualEntity : IEntityExtra, IEntity, IEntityCore, IEditableObject, ICurrentTaal, IProjectGetter
	{
		/// <summary>
		/// Gets a reference to the MultilingualExtender
		/// </summary>
		MultilingualExtender MultilingualExtender { get; }
		
		/// <summary>
		/// Gets or sets the Naam field
		/// </summary>
		string Naam { get; set; }
	}
}
