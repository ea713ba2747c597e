///////////////////////////////////////////////////////////////////////////////
// This is generated code. Any change you make will be lost. 
// LLBLGen Pro code generator code wizard: Entity Relation Class using SD.LLBLGen.Pro.CodeGenerator.Using.Gemini.DotNet20 code generator, Build 1.0.2907.38728
///////////////////////////////////////////////////////////////////////////////
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: SettingFinancieel. </summary>
	public class SettingFinancieelRelations
	{
		/// <summary>CTor</summary>
		public SettingFinancieelRelations()
		{
		}
		
		/// <summary>Gets all relations of the SettingFinancieelEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The financial settings link down to inflation records and up to their KostenGroep.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.InflatieEntityUsingSettingFinancieelId);
			toReturn.Add(this.KostenGroepEntityUsingKostenGroepId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'SettingFinancieelEntity' and the entity of type 'InflatieEntity' over the 1:n relation they have, using the relation between the fields: SettingFinancieel.SettingFinancieelId - Inflatie.SettingFinancieelId.</summary>
		public virtual IEntityRelation InflatieEntityUsingSettingFinancieelId
		{
			get
			{
				// Inflation rows are children of one SettingFinancieel row and are joined on
				// SettingFinancieelId.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Inflatie", true);
				relation.AddEntityFieldPair(SettingFinancieelFields.SettingFinancieelId, InflatieFields.SettingFinancieelId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFinancieelEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("InflatieEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'SettingFinancieelEntity' and the entity of type 'KostenGroepEntity' over the m:1 relation they have, using the relation between the fields: SettingFinancieel.KostenGroepId - KostenGroep.KostenGroepId.</summary>
		public virtual IEntityRelation KostenGroepEntityUsingKostenGroepId
		{
			get
			{
				// This relation mirrors the one in KostenGroepRelations; keep the field pair in
				// step with that one if either is regenerated.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "KostenGroep", false);
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, SettingFinancieelFields.KostenGroepId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFinancieelEntity", true);

				return relation;
			}
		}
		#endregion

		/// <summary>Gets the inheritance relation object for an inheritance hierarchy down (subtype relation). This method will always return NULL, unless overriden on this or on a subtype relations factory.</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// no subtype relations present
			return null;
		}

		/// <summary>Gets the inheritance relation object for an inheritance hierarchy up (supertype relation). This method will always return NULL, unless overriden by SetupSupertypeRelation of a relations factory of a subtype.</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// no supertype
			return null;
		}
	}
}
