///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
using System.Collections.Generic;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmKentallen.RelationClasses
{
	// Relation class for method support in entities, can't be generated inside the entity classes. 

	/// <summary>Implements the relations factory for the entity: RnBsetting. </summary>
	public class RnBsettingRelations
	{

		/// <summary>CTor</summary>
		public RnBsettingRelations()
		{
		}
		
		/// <summary>Gets all relations of the RnBsettingEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			// RnBsetting is a standalone key/value entity with no relations, so an empty list is
			// returned rather than null. Callers can enumerate the result without a null check.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			return toReturn;
		}

		/// <summary>Returns all related entities of type 'RnBsettingEntity' using the relations the inheritance hierarchy has with other entities (totalizing per sub type), without any direct reference to a subtype, so all conditions have to go over the fields which are mapped onto each other. If this entity doesn't have subtypes this method behaves like GetAllRelations.</summary>
		/// <param name="subTypeEntityName">Name of the subtype for which all relations get returned</param>
		/// <remarks>Used for prefetch path logic.</remarks>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// There are no subtypes, so this is always null.
			return null;
		}

		/// <summary>Returns the supertype entity of this entity, if the entity indeed has a super type. If this entity doesn't have a super type, null is returned.</summary>
		/// <remarks>Used for prefetch path logic.</remarks>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// There is no supertype, so this is always null.
			return null;
		}
	}
}
