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

	/// <summary>Implements the relations factory for the entity: Kental. </summary>
	public class KentalRelations
	{

		/// <summary>CTor</summary>
		public KentalRelations()
		{
		}
		
		/// <summary>Gets all relations of the KentalEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			// The only relation is the m:1 link to the owning group.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.KentalGroepEntityUsingKentalGroepId);
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between KentalEntity and KentalGroepEntity over the m:1 relation they have, using the relation between the fields: Kental.KentalGroepId - KentalGroep.KentalGroepId</summary>
		public virtual IEntityRelation KentalGroepEntityUsingKentalGroepId
		{
			get
			{
				// The field pair is given PK first, so KentalGroep.KentalGroepId comes before
				// Kental.KentalGroepId, matching the 1:n relation in KentalGroepRelations.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "KentalGroep", false);
				relation.AddEntityFieldPair(KentalGroepFields.KentalGroepId, KentalFields.KentalGroepId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalGroepEntity", false);
				// Kental holds the foreign key, so it is set as the FK side here.
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalEntity", true);
				return relation;
			}
		}

		/// <summary>Returns all related entities of type 'KentalEntity' using the relations the inheritance hierarchy has with other entities (totalizing per sub type), without any direct reference to a subtype, so all conditions have to go over the fields which are mapped onto each other. If this entity doesn't have subtypes this method behaves like GetAllRelations.</summary>
		/// <param name="subTypeEntityName">Name of the subtype for which all relations get returned</param>
		/// <remarks>Used for prefetch path logic.</remarks>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}

		/// <summary>Returns the supertype entity of this entity, if the entity indeed has a super type. If this entity doesn't have a super type, null is returned.</summary>
		/// <remarks>Used for prefetch path logic.</remarks>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
}
