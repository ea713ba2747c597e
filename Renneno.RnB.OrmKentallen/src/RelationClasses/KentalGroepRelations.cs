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

	/// <summary>Implements the relations factory for the entity: KentalGroep. </summary>
	public class KentalGroepRelations
	{

		/// <summary>CTor</summary>
		public KentalGroepRelations()
		{
		}
		
		/// <summary>Gets all relations of the KentalGroepEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations() 
		{
			// A new list is built on each call. It holds one relation to Kental and both
			// directions of the parent/child self relation.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.KentalEntityUsingKentalGroepId);
			toReturn.Add(this.KentalGroepEntityUsingKentalGroepParentId);
			toReturn.Add(this.KentalGroepEntityUsingKentalGroepIdKentalGroepParentId);
			return toReturn;
		}


		/// <summary>Returns a new IEntityRelation object, between KentalGroepEntity and KentalEntity over the 1:n relation they have, using the relation between the fields: KentalGroep.KentalGroepId - Kental.KentalGroepId</summary>
		public virtual IEntityRelation KentalEntityUsingKentalGroepId
		{
			get
			{
				// Each getter returns a fresh relation object, so callers can alias or change it
				// without affecting others.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Kental", true);
				relation.AddEntityFieldPair(KentalGroepFields.KentalGroepId, KentalFields.KentalGroepId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalGroepEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between KentalGroepEntity and KentalGroepEntity over the 1:n self service relation they have, using the relation between the fields: KentalGroep.KentalGroepId - KentalGroep.KentalGroepParentId</summary>
		public virtual IEntityRelation KentalGroepEntityUsingKentalGroepParentId
		{
			get
			{
				// This is the children side: this group's KentalGroepId is matched against the
				// KentalGroepParentId of other groups.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "KentalGroepChildren", true);
				relation.AddEntityFieldPair(KentalGroepFields.KentalGroepId, KentalGroepFields.KentalGroepParentId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalGroepEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalGroepEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between KentalGroepEntity and KentalGroepEntity over the m:1 self service relation they have, using the relation between the fields: KentalGroep.KentalGroepId - KentalGroep.KentalGroepParentId</summary>
		public virtual IEntityRelation KentalGroepEntityUsingKentalGroepIdKentalGroepParentId
		{
			get
			{
				// This is the parent side, the m:1 counterpart of the relation above. The field
				// pair stays in the same order, with the PK field first; only the direction and
				// the PK/FK inheritance flags swap.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "KentalGroepParent", false);
				relation.AddEntityFieldPair(KentalGroepFields.KentalGroepId, KentalGroepFields.KentalGroepParentId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalGroepEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KentalGroepEntity", true);
				return relation;
			}
		}

		/// <summary>Returns all related entities of type 'KentalGroepEntity' using the relations the inheritance hierarchy has with other entities (totalizing per sub type), without any direct reference to a subtype, so all conditions have to go over the fields which are mapped onto each other. If this entity doesn't have subtypes this method behaves like GetAllRelations.</summary>
		/// <param name="subTypeEntityName">Name of the subtype for which all relations get returned</param>
		/// <remarks>Used for prefetch path logic.</remarks>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// There are no subtypes, so there is no subtype relation to return.
			return null;
		}

		/// <summary>Returns the supertype entity of this entity, if the entity indeed has a super type. If this entity doesn't have a super type, null is returned.</summary>
		/// <remarks>Used for prefetch path logic.</remarks>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// There is no supertype, so null signals that prefetch logic has no parent hierarchy
			// to follow.
			return null;
		}
	}
}
