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
	/// <summary>Implements the relations factory for the entity: Fase. </summary>
	public class FaseRelations
	{
		/// <summary>CTor</summary>
		public FaseRelations()
		{
		}
		
		/// <summary>Gets all relations of the FaseEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// A phase links down to its cost periods and up to the SettingFasering row it belongs
			// to.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.KostenPeriodeEntityUsingFaseId);
			toReturn.Add(this.SettingFaseringEntityUsingSettingFaseringId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'FaseEntity' and the entity of type 'KostenPeriodeEntity' over the 1:n relation they have, using the relation between the fields: Fase.FaseId - KostenPeriode.FaseId.</summary>
		public virtual IEntityRelation KostenPeriodeEntityUsingFaseId
		{
			get
			{
				// The empty name means the Fase side has no navigator for its periods, so this
				// relation serves joins and filters but not a property on Fase.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "", true);
				relation.AddEntityFieldPair(FaseFields.FaseId, KostenPeriodeFields.FaseId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FaseEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPeriodeEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'FaseEntity' and the entity of type 'SettingFaseringEntity' over the m:1 relation they have, using the relation between the fields: Fase.SettingFaseringId - SettingFasering.SettingFaseringId.</summary>
		public virtual IEntityRelation SettingFaseringEntityUsingSettingFaseringId
		{
			get
			{
				// Phases belong to one SettingFasering row through Fase.SettingFaseringId.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "SettingFasering", false);
				relation.AddEntityFieldPair(SettingFaseringFields.SettingFaseringId, FaseFields.SettingFaseringId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFaseringEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FaseEntity", true);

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
