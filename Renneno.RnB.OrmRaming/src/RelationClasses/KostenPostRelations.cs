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
	/// <summary>Implements the relations factory for the entity: KostenPost. </summary>
	public class KostenPostRelations
	{
		/// <summary>CTor</summary>
		public KostenPostRelations()
		{
		}
		
		/// <summary>Gets all relations of the KostenPostEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// A cost item has many cost periods and belongs to one KostenGroep.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.KostenPeriodeEntityUsingKostenPostId);
			toReturn.Add(this.KostenGroepEntityUsingKostenGroepId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenPostEntity' and the entity of type 'KostenPeriodeEntity' over the 1:n relation they have, using the relation between the fields: KostenPost.KostenPostId - KostenPeriode.KostenPostId.</summary>
		public virtual IEntityRelation KostenPeriodeEntityUsingKostenPostId
		{
			get
			{
				// This is the reverse of KostenPeriodeRelations.KostenPostEntityUsingKostenPostId,
				// with KostenPost as the start side.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "KostenPeriode", true);
				relation.AddEntityFieldPair(KostenPostFields.KostenPostId, KostenPeriodeFields.KostenPostId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPostEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPeriodeEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenPostEntity' and the entity of type 'KostenGroepEntity' over the m:1 relation they have, using the relation between the fields: KostenPost.KostenGroepId - KostenGroep.KostenGroepId.</summary>
		public virtual IEntityRelation KostenGroepEntityUsingKostenGroepId
		{
			get
			{
				// The KostenGroep navigator on a cost item is filled through this m:1 relation,
				// using KostenPost.KostenGroepId.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "KostenGroep", false);
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, KostenPostFields.KostenGroepId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPostEntity", true);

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
