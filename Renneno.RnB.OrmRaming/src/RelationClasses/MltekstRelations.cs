using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Mltekst. </summary>
	public class MltekstRelations
	{
		/// <summary>CTor</summary>
		public MltekstRelations()
		{
		}

		/// <summary>Gets all relations of the MltekstEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// This entity has no relations, so the list is always empty.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between MltekstEntity and the specified subtype entity.</summary>
		/// <param name="subTypeEntityName">Name of the subtype entity to get the relation object for.</param>
		/// <returns>the requested IEntityRelation object</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null, since MltekstEntity has no subtypes.
			return null;
		}

		/// <summary>Returns the IEntityRelation object for the relation which models the hierarchy from super type to this type.</summary>
		/// <returns></returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null, since MltekstEntity has no supertype.
			return null;
		}
	}
}
