///////////////////////////////////////////////////////////////
// This is generated code.
//////////////////////////////////////////////////////////////
#pragma warning disable 1591
#pragma warning disable 1587
#pragma warning disable 1570
using System;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;


namespace Renneno.RnB.OrmKentallen.RelationClasses
{
	/// <summary>
	/// Dynamic relation implementation, for when multiple m:n relations exists between two entities.
	/// </summary>
	[Serializable()]
	public class DynamicRelation : DynamicRelationBase
	{
		/// <summary>
		/// CTor for a relationtype where there is no usual m:n between anything (or where it doesn't matter).
		/// </summary>
		/// <param name="leftOperand"></param>
		public DynamicRelation(DerivedTableDefinition leftOperand):base()
		{
			// A single derived table with no join: the join hint is None, both aliases are empty,
			// and there is no ON clause or right operand.
			InitClass(JoinHint.None, string.Empty, string.Empty, null, leftOperand, null);
		}


		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Join type.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="onClause">the ON clause for the two operands</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause):base()
		{
			// Derived tables carry their own alias, so both alias arguments are passed empty.
			InitClass(joinType, string.Empty, string.Empty, onClause, leftOperand, rightOperand);
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Join type.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">the ON clause for the two operands</param>
		public DynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, EntityType rightOperand, string aliasRightOperand, IPredicate onClause):base()
		{
			// The entity type is turned into an entity instance by the factory. Only the right
			// side gets an alias, because the left derived table already has one.
			InitClass(joinType, string.Empty, aliasRightOperand, onClause, leftOperand, GeneralEntityFactory.Create(rightOperand));
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="leftOperand">The left operand.</param>
		/// <param name="joinType">Join type.</param>
		/// <param name="rightOperand">The right operand.</param>
		/// <param name="aliasLeftOperand">The alias left operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">the ON clause for the two operands</param>
		public DynamicRelation(EntityType leftOperand, JoinHint joinType, EntityType rightOperand, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause):base()
		{
			// Both sides are entities, so both are created through the factory and aliased
			// separately. This allows the same entity to be joined to itself.
			InitClass(joinType, aliasLeftOperand, aliasRightOperand, onClause, GeneralEntityFactory.Create(leftOperand), GeneralEntityFactory.Create(rightOperand));
		}

		
		/// <summary>
		/// Gets the inheritance provider, implementation of abstract method from base
		/// </summary>
		/// <returns>The inheritance infoprovider of the hierarchies.</returns>
		protected override IInheritanceInfoProvider GetInheritanceProvider()
		{
			// This must be the same singleton the relations use, so joins resolve inheritance the
			// same way.
			return InheritanceInfoProviderSingleton.GetInstance();
		}
	}
}
