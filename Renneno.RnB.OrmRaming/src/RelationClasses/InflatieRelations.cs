using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming;             
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Inflatie. </summary>
	public class InflatieRelations
	{
		/// <summary>CTor</summary>
		public InflatieRelations()
		{
		}

		/// <summary>Gets all relations of the InflatieEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>Used by LLBLGen Pro runtime library.</remarks>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The list holds exactly one relation, so any relation added to this entity must also
			// be added here or the runtime will not see it.
			return new List<IEntityRelation>{ SettingFinancieelEntityUsingSettingFinancieelId};
	}
	
		/// <summary>Gets a relation for the 1:1 self servicing defined between InflatieEntity and SettingFinancieelEntity over the 1:1 relation they have, using the relation between the fields: Inflatie.SettingFinancieelId - SettingFinancieel.SettingFinancieelId</summary>
		public virtual IEntityRelation SettingFinancieelEntityUsingSettingFinancieelId
		{
			// A new relation object is built on every get, so callers can change or alias it
			// without affecting other queries.
			get 	
			{
				// "SettingFinancieel" is the name this relation is mapped under on the Inflatie
				// side.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, "SettingFinancieel", false);
				// The PK side field goes first and the FK side field second; swapping them turns
				// the direction of the relation around.
				relation.AddEntityFieldPair(SettingFinancieelFields.SettingFinancieelId, InflatieFields.SettingFinancieelId);
				// Inheritance info is looked up by entity name, so these strings must match the
				// entity names exactly.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFinancieelEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("InflatieEntity", true);
				return relation; 
			}
		}
		


		/// <summary>Returns null. As we don't have a subtype definition in this model, no specific subtype relation is available for the specified type.</summary>
		/// <remarks>Used by LLBLGen Pro runtime library</remarks>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null, as no subtypes exist for this entity.
			return null;
		}

		/// <summary>Returns null. As we don't have a subtype definition in this model, no specific supertype relation is available for the specified type.</summary>
		/// <remarks>Used by LLBLGen Pro runtime library</remarks>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null, as no supertype exists for this entity.
			return null;
		}
	}
}
