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
	/// <summary>Implements the relations factory for the entity: SettingAlgemeen. </summary>
	public class SettingAlgemeenRelations
	{
		/// <summary>CTor</summary>
		public SettingAlgemeenRelations()
		{
		}
		
		/// <summary>Gets all relations of the SettingAlgemeenEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The list holds two 1:n relations to the child records first, then the m:1 relation
			// back to the owning KostenGroep.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.AlgInvoerItemEntityUsingSettingAlgemeenId);
			toReturn.Add(this.AlgParticipantEntityUsingSettingAlgemeenId);
			toReturn.Add(this.KostenGroepEntityUsingKostenGroepId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'SettingAlgemeenEntity' and the entity of type 'AlgInvoerItemEntity' over the 1:n relation they have, using the relation between the fields: SettingAlgemeen.SettingAlgemeenId - AlgInvoerItem.SettingAlgemeenId.</summary>
		public virtual IEntityRelation AlgInvoerItemEntityUsingSettingAlgemeenId
		{
			get
			{
				// The true flag marks SettingAlgemeen, the primary key side, as the start of this
				// relation to its input items.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "AlgInvoerItem", true);
				relation.AddEntityFieldPair(SettingAlgemeenFields.SettingAlgemeenId, AlgInvoerItemFields.SettingAlgemeenId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingAlgemeenEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("AlgInvoerItemEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'SettingAlgemeenEntity' and the entity of type 'AlgParticipantEntity' over the 1:n relation they have, using the relation between the fields: SettingAlgemeen.SettingAlgemeenId - AlgParticipant.SettingAlgemeenId.</summary>
		public virtual IEntityRelation AlgParticipantEntityUsingSettingAlgemeenId
		{
			get
			{
				// Participants hang off SettingAlgemeen in the same way as input items, each
				// joined on SettingAlgemeenId.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "AlgParticipant", true);
				relation.AddEntityFieldPair(SettingAlgemeenFields.SettingAlgemeenId, AlgParticipantFields.SettingAlgemeenId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingAlgemeenEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("AlgParticipantEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'SettingAlgemeenEntity' and the entity of type 'KostenGroepEntity' over the m:1 relation they have, using the relation between the fields: SettingAlgemeen.KostenGroepId - KostenGroep.KostenGroepId.</summary>
		public virtual IEntityRelation KostenGroepEntityUsingKostenGroepId
		{
			get
			{
				// This is the reverse of
				// KostenGroepRelations.SettingAlgemeenEntityUsingKostenGroepId: the same fields,
				// but the start side is the settings row.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "KostenGroep", false);
				// The KostenGroep primary key still comes first, even though the relation is read
				// from the settings side.
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, SettingAlgemeenFields.KostenGroepId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingAlgemeenEntity", true);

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
