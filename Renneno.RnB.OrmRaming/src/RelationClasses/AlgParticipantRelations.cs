///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.6
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: AlgParticipant. </summary>
	public class AlgParticipantRelations
	{
		/// <summary>CTor</summary>
		public AlgParticipantRelations()
		{
		}

		/// <summary>Gets all relations of the AlgParticipantEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of all relations for this entity</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// This list holds only the one m:1 relation to SettingAlgemeen, so adding a relation
			// property below without listing it here leaves it out of whatever walks all
			// relations.
			return new List<IEntityRelation>(){ SettingAlgemeenEntityUsingSettingAlgemeenId};
		}

		/// <summary>Returns a new IEntityRelation object, between AlgParticipantEntity and SettingAlgemeenEntity over the m:1 relation they have, using the relation between the fields:
		/// AlgParticipant.SettingAlgemeenId - SettingAlgemeen.SettingAlgemeenId
		/// </summary>
		public virtual IEntityRelation SettingAlgemeenEntityUsingSettingAlgemeenId
		{
			get
			{
				// A new relation object is built on every get, so callers can alias or change it
				// without affecting other queries that use the same property.
				IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "SettingAlgemeen", false);
				// The PK side field (SettingAlgemeen) comes first and the FK side field
				// (AlgParticipant) second; swapping them would reverse the join direction.
				relation.AddEntityFieldPair(HelperClasses.SettingAlgemeenFields.SettingAlgemeenId, HelperClasses.AlgParticipantFields.SettingAlgemeenId);
				relation.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingAlgemeenEntity", false);
				// The true flag marks AlgParticipant as the FK side for the inheritance lookup;
				// the PK side passes false.
				relation.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("AlgParticipantEntity", true);
				return relation;
			}
		}

		/// <summary>Returns the relation to the given sub-type entity.</summary>
		/// <returns>Null, this entity has no sub-types.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Callers must handle null, since no sub-type relation exists for any name passed in.
			return null;
		}

		/// <summary>Returns the relation to the SuperType entity.</summary>
		/// <returns>Null, this entity has no SuperType.</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
}
