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
	/// <summary>Implements the relations factory for the entity: KostenGroep. </summary>
	public class KostenGroepRelations
	{
		/// <summary>CTor</summary>
		public KostenGroepRelations()
		{
		}
		
		/// <summary>Gets all relations of the KostenGroepEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Each call builds fresh relation objects through the property getters, so callers may
			// change the returned list and its relations without affecting later calls or other
			// callers.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			// The self-reference appears twice, once from the parent side here and once from the
			// child side in the last entry, so code walking this list sees KostenGroep on both
			// ends of two separate relations.
			toReturn.Add(this.KostenGroepEntityUsingKostenGroepParentId);
			toReturn.Add(this.KostenPostEntityUsingKostenGroepId);
			toReturn.Add(this.SettingAlgemeenEntityUsingKostenGroepId);
			toReturn.Add(this.SettingFaseringEntityUsingKostenGroepId);
			toReturn.Add(this.SettingFinancieelEntityUsingKostenGroepId);
			// This is the same field pair as the first entry, seen from the child side; it joins a
			// group to its parent instead of to its children.
			toReturn.Add(this.KostenGroepEntityUsingKostenGroepIdKostenGroepParentId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenGroepEntity' and the entity of type 'KostenGroepEntity' over the 1:n relation they have, using the relation between the fields: KostenGroep.KostenGroepId - KostenGroep.KostenGroepParentId.</summary>
		public virtual IEntityRelation KostenGroepEntityUsingKostenGroepParentId
		{
			get
			{
				// The name KostenGroepChildren is the navigator on the parent group; the final
				// true marks the primary key as the start side of this 1:n relation.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "KostenGroepChildren", true);
				// The first field is always the primary key side and the second the foreign key
				// side, here both on KostenGroep, which is what makes the relation a parent to
				// child link.
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, KostenGroepFields.KostenGroepParentId);
				// True asks for inheritance info of the primary key side; KostenGroep has no
				// supertype or subtype here, so the lookup describes no hierarchy.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenGroepEntity' and the entity of type 'KostenPostEntity' over the 1:n relation they have, using the relation between the fields: KostenGroep.KostenGroepId - KostenPost.KostenGroepId.</summary>
		public virtual IEntityRelation KostenPostEntityUsingKostenGroepId
		{
			get
			{
				// The relation is rebuilt on every property read, so repeated reads give distinct
				// objects and changing one leaves the others as they were.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "KostenPost", true);
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, KostenPostFields.KostenGroepId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenPostEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenGroepEntity' and the entity of type 'SettingAlgemeenEntity' over the 1:n relation they have, using the relation between the fields: KostenGroep.KostenGroepId - SettingAlgemeen.KostenGroepId.</summary>
		public virtual IEntityRelation SettingAlgemeenEntityUsingKostenGroepId
		{
			get
			{
				// A KostenGroep can own many SettingAlgemeen rows, joined on KostenGroepId; the
				// true flag puts the start of the relation on the group side.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "SettingAlgemeen", true);
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, SettingAlgemeenFields.KostenGroepId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingAlgemeenEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenGroepEntity' and the entity of type 'SettingFaseringEntity' over the 1:n relation they have, using the relation between the fields: KostenGroep.KostenGroepId - SettingFasering.KostenGroepId.</summary>
		public virtual IEntityRelation SettingFaseringEntityUsingKostenGroepId
		{
			get
			{
				// Same pattern as the general settings: the group is the primary key side and
				// SettingFasering holds the foreign key.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "SettingFasering", true);
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, SettingFaseringFields.KostenGroepId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFaseringEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenGroepEntity' and the entity of type 'SettingFinancieelEntity' over the 1:n relation they have, using the relation between the fields: KostenGroep.KostenGroepId - SettingFinancieel.KostenGroepId.</summary>
		public virtual IEntityRelation SettingFinancieelEntityUsingKostenGroepId
		{
			get
			{
				// Same pattern for the financial settings; only the foreign key entity and the
				// navigator name differ.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "SettingFinancieel", true);
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, SettingFinancieelFields.KostenGroepId);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingFinancieelEntity", false);

				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'KostenGroepEntity' and the entity of type 'KostenGroepEntity' over the m:1 relation they have, using the relation between the fields: KostenGroep.KostenGroepParentId - KostenGroep.KostenGroepId.</summary>
		public virtual IEntityRelation KostenGroepEntityUsingKostenGroepIdKostenGroepParentId
		{
			get
			{
				// The false flag puts the start of this m:1 relation on the child group, so the
				// join runs from a group to the parent it points at.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "KostenGroepParent", false);
				// The field order is the same as in the 1:n relation above; only the relation
				// type, the name and the start side change.
				relation.AddEntityFieldPair(KostenGroepFields.KostenGroepId, KostenGroepFields.KostenGroepParentId);
				// The boolean arguments are swapped compared with the 1:n relation above, because
				// the start side is now the foreign key side.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("KostenGroepEntity", true);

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
