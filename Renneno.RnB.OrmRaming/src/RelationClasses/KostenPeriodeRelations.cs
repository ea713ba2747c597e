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
	/// <summary>Implements the relations factory for the entity: KostenPeriode. </summary>
	public class KostenPeriodeRelations
	{
		/// <summary>CTor</summary>
		public KostenPeriodeRelations()
		{
		}
		
		/// <summary>Gets all relations of the KostenPeriodeEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// A cost period sits between a phase and a cost item and refers to both through
			// foreign keys.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.FaseEntityUsingFaseId);
			toReturn.Add(this.KostenPostEntityUsingKostenPostId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenPeriodeEntity' and the entity of type 'FaseEntity' over the m:1 relation they have, using the relation between the fields: KostenPeriode.FaseId - Fase.FaseId.</summary>
		public virtual IEntityRelation FaseEntityUsingFaseId
		{
			get
			{
				// The empty name matches the Fase side, so neither end of this pair has a
				// navigator and the link is used only through explicit relations.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "", false);
				relation.AddEntityFieldPair(FaseFields.FaseId, KostenPeriodeFields.FaseId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("FaseEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPeriodeEntity", true);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenPeriodeEntity' and the entity of type 'KostenPostEntity' over the m:1 relation they have, using the relation between the fields: KostenPeriode.KostenPostId - KostenPost.KostenPostId.</summary>
		public virtual IEntityRelation KostenPostEntityUsingKostenPostId
		{
			get
			{
				// A cost period refers to its cost item through KostenPeriode.KostenPostId.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "KostenPost", false);
				relation.AddEntityFieldPair(KostenPostFields.KostenPostId, KostenPeriodeFields.KostenPostId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPostEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPeriodeEntity", true);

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
