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
	/// <summary>Implements the relations factory for the entity: AlgInvoerItem. </summary>
	public class AlgInvoerItemRelations
	{
		/// <summary>CTor</summary>
		public AlgInvoerItemRelations()
		{
		}
		
		/// <summary>Gets all relations of the AlgInvoerItemEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a List<IEntityRelation> with all the relations for the entity.</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// An input item has only its parent relation; SettingAlgemeenRelations holds the
			// reverse 1:n relation.
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.SettingAlgemeenEntityUsingSettingAlgemeenId);
			return toReturn;
		}


		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, for the relation between the entity of type 'AlgInvoerItemEntity' and the entity of type 'SettingAlgemeenEntity' over the m:1 relation they have, using the relation between the fields: AlgInvoerItem.SettingAlgemeenId - SettingAlgemeen.SettingAlgemeenId.</summary>
		public virtual IEntityRelation SettingAlgemeenEntityUsingSettingAlgemeenId
		{
			get
			{
				// The false flag makes the input item, the foreign key side, the start of this
				// relation to its SettingAlgemeen row.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "SettingAlgemeen", false);
				relation.AddEntityFieldPair(SettingAlgemeenFields.SettingAlgemeenId, AlgInvoerItemFields.SettingAlgemeenId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("SettingAlgemeenEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("AlgInvoerItemEntity", true);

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
