///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.6
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.SqlTypes;

using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming;

namespace Renneno.RnB.OrmRaming.RelationClasses
{
	/// <summary>Represents a user defined (arbitrary) relation between two entities (or entity and a derived table). It can be placed in a RelationPredicateBucket object 
	/// and in that way be used to define arbitrary relations between entities. Is the concrete implementation of DynamicRelationBase.
	/// </summary>
	[Serializable]
	public class DynamicRelation : DynamicRelationBase
	{
		/// <summary>CTor. This overload will set the JoinHint to JoinHint.None.</summary>
		/// <param name="leftOperand">Left operand</param>
		public DynamicRelation(DerivedTableDefinition leftOperand) : base()
		{
			// Only a left operand is set, with no join type, aliases, ON clause or right operand,
			// so this form suits a relation that consists of a single derived table.
			InitClass(JoinHint.None, string.Empty, string.Empty, null, leftOperand, null);
		}

		/// <summary>CTor. This overload takes two derived tables as operands. No aliasses are applied.</summary>
		/// <param name="leftOperand">Left operand</param>
		/// <param name="joinType">Jointype to use.</param>
		/// <param name="rightOperand">Right operand.</param>
		/// <param name="onClause">OnClause predicate.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause) : base()
		{
			// Both aliases are empty because derived tables carry their own alias in their
			// definition.
			InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}

		/// <summary>CTor. This overload will take a derived table as left operand and use another entity as the right operand.</summary>
		/// <param name="leftOperand">Left operand</param>
		/// <param name="joinType">Jointype to use.</param>
		/// <param name="rightOperand">Right operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">OnClause predicate.</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause) : base()
		{
			// The right entity type is turned into an entity instance through the factory, and
			// only the right side gets an alias since the left side is a derived table.
			InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>CTor</summary>
		/// <param name="leftOperand">Left operand.</param>
		/// <param name="joinType">Jointype to use.</param>
		/// <param name="rightOperand">Right operand.</param>
		/// <param name="aliasLeftOperand">The alias left operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">OnClause predicate.</param>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause) : base()
		{
			// Both entity types are instantiated through the factory, so every EntityType value
			// passed here must be one the factory can create.
			InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, GeneralEntityFactory.Create(leftOperand), GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>Gets the InheritanceInfoProvider instance which is used to by this relation to determine sub type info.</summary>
		/// <returns>ready to use IInheritanceInfoProvider instance.</returns>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// Sub-type resolution uses the same shared singleton as the generated relation
			// classes, so dynamic and static relations agree on inheritance info.
			return InheritanceInfoProviderSingleton.GetInstance();
		}
	}
}
