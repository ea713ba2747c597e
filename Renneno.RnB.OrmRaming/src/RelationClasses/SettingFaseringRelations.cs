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
	/// <summary>Implements the relations factory for the entity: SettingFasering. </summary>
	public class SettingFaseringRelations
	{
		/// <summary>CTor</summary>
		public SettingFaseringRelations()
		{
		}
		
		/// <summary>Gets all relations of the SettingFaseringEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Phase settings link down to their phases and up to the owning KostenGroep.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.FaseEntityUsingSettingFaseringId);
			toReturn.Add(this.KostenGroepEntityUsingKostenGroepId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'SettingFaseringEntity' and the entity of type 'FaseEntity' over the 1:n relation they have, using the relation between the fields: SettingFasering.SettingFaseringId - Fase.SettingFaseringId.</summary>
		public virtual IEntityRelation FaseEntityUsingSettingFaseringId
		{
			get
			{
				// Fase rows are joined on SettingFaseringId; this is the reverse of
				// FaseRelations.SettingFaseringEntityUsingSettingFaseringId.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Fase", true);
				relation.AddEntityFieldPair(SettingFaseringFields.SettingFaseringId, FaseFields.SettingFaseringId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFaseringEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FaseEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'SettingFaseringEntity' and the entity of type 'KostenGroepEntity' over the m:1 relation they have, using the relation between the fields: SettingFasering.KostenGroepId - KostenGroep.KostenGroepId.</summary>
		public virtual IEntityRelation KostenGroepEntityUsingKostenGroepId
		{
			get
			{
				// Same m:1 pattern as the other settings entities, joined on
				// SettingFasering.KostenGroepId.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "KostenGroep", false);
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, SettingFaseringFields.KostenGroepId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFaseringEntity", true);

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
