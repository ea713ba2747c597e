using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.FactoryClasses
{
	/// <summary>Element creator object, used for creating sets / relations / groupings / predicates etc. on call.</summary>
	public class ElementCreator : ElementCreatorBase, IElementCreator
	{
		#region Methods for IElementCreator
		/// <summary>Gets the instance of the EntityFactory for the entity with the type name specified in the parameter</summary>
		/// <param name="entityTypeValue">value of the enum which represents the entity, for example: (int)ResultsetFieldsTestDataEntityType.EntityName</param>
		/// <returns>requested instance</returns>
		public IEntityFactory GetFactory(int entityTypeValue)
		{
			// The cast holds because GetFactoryImpl returns entries from EntityFactoryFactory,
			// which stores IEntityFactory instances.
			return (IEntityFactory)GetFactoryImpl(entityTypeValue);
		}
		
		/// <summary>Gets the instance of the factory specified. This is the same as calling GetThisFactory in the generated factories.</summary>
		/// <param name="typeOfEntity">Type of the entity.</param>
		/// <remarks>Preferred method of retrieving a factory. When code depends on generated code, directly use the generated GetFactory methods.</remarks>
		/// <returns>requested factory</returns>
		public IEntityFactory GetFactory(System.Type typeOfEntity)
		{
			// Returns null for a type not in the registry, so callers need to check for null.
			return (IEntityFactory)GetFactoryImpl(typeOfEntity);
		}
		
		/// <summary>Creates a new IResultsetFields instance with the specified amount of fields</summary>
		/// <param name="numberOfFields">The number of fields.</param>
		/// <returns>ready to use resultsetfields object</returns>
		public IEntityFields CreateResultsetFields(int numberOfFields)
		{
			// A new ResultsetFields object is made on every call with the requested number of
			// slots, which the caller then fills.
			return new Renneno.RnB.OrmRaming.HelperClasses.ResultsetFields(numberOfFields);
		}
		
		/// <summary>Creates a new, transactionalbe IDao instance with the type specified. Used for database activity</summary>
		/// <returns>ready to use Dao implementing object</returns>
		public IDao GetTypedListDao()
		{
			// A new DAO is returned on each call; the caller owns it and any transaction it joins.
			return new Renneno.RnB.OrmRaming.DaoClasses.TypedListDAO();
		}
		
		/// <summary>Creates a new, empty DynamicRelation instance.</summary>
		/// <param name="leftOperand">The left operand of the new relation</param>
		/// <returns>A new instance of DynamicRelation</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand)
		{
			return new Renneno.RnB.OrmRaming.RelationClasses.DynamicRelation(leftOperand);
		}
		
		/// <summary>Creates a new DynamicRelation instance.</summary>
		/// <param name="leftOperand">The left operand of the new relation</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperand">The right operand of the new relation</param>
		/// <param name="onClause">The on clause.</param>
		/// <returns>A new instance of DynamicRelation</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause)
		{
			return new Renneno.RnB.OrmRaming.RelationClasses.DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}
		
		/// <summary>Creates a new DynamicRelation instance.</summary>
		/// <param name="leftOperand">The left operand of the new relation</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The on clause.</param>
		/// <returns>A new instance of DynamicRelation</returns>
		public override IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause)
		{
			// The entity name is parsed case-sensitively against EntityType, so an unknown or
			// wrongly cased name throws ArgumentException.
			return new Renneno.RnB.OrmRaming.RelationClasses.DynamicRelation(leftOperand, joinType, (Renneno.RnB.OrmRaming.EntityType)Enum.Parse(typeof(Renneno.RnB.OrmRaming.EntityType), rightOperandEntityName, false), aliasRightOperand, onClause);
		}
		
		/// <summary>Creates a new DynamicRelation instance.</summary>
		/// <param name="leftOperandEntityName">Name of the left operand entity.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity.</param>
		/// <param name="aliasLeftOperand">The alias left operand.</param>
		/// <param name="aliasRightOperand">The alias right operand.</param>
		/// <param name="onClause">The on clause.</param>
		/// <returns>A new instance of DynamicRelation</returns>
		public override IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause)
		{
			// Both names are parsed with case-sensitive Enum.Parse; an invalid name on either side
			// throws before any relation is built.
			return new Renneno.RnB.OrmRaming.RelationClasses.DynamicRelation((Renneno.RnB.OrmRaming.EntityType)Enum.Parse(typeof(Renneno.RnB.OrmRaming.EntityType), leftOperandEntityName, false), joinType, (Renneno.RnB.OrmRaming.EntityType)Enum.Parse(typeof(Renneno.RnB.OrmRaming.EntityType), rightOperandEntityName, false), aliasLeftOperand, aliasRightOperand, onClause);
		}

		/// <summary>Obtains the instance of the inheritance info provider singleton</summary>
		/// <returns>The inheritance info provider</returns>
		public override IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			// Returns the shared singleton, so the same provider instance is used for every call.
			return Renneno.RnB.OrmRaming.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}
		#endregion

		/// <summary>Gets the instance of the EntityFactory for the entity with the type name specified in the parameter</summary>
		/// <param name="entityTypeValue">enum value of the entity for which the factory should be requested</param>
		/// <returns>requested instance</returns>
		protected override IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// The int is cast to EntityType without a range check. A value outside the enum still
			// reaches GeneralEntityFactory, gets a null entity back, and throws at GetType().
			return EntityFactoryFactory.GetFactory((EntityType)entityTypeValue);
		}
		
		/// <summary>Gets the instance of the factory specified. This is the same as calling GetThisFactory in the generated factories.</summary>
		/// <param name="typeOfEntity">Type of the entity.</param>
		/// <remarks>Preferred method of retrieving a factory. When code depends on generated code, directly use the generated GetFactory methods.</remarks>
		/// <returns>requested factory</returns>
		protected override IEntityFactoryCore GetFactoryImpl(System.Type typeOfEntity)
		{
			// Uses the registry that EntityFactoryFactory builds once, so the lookup adds no extra
			// allocation.
			return EntityFactoryFactory.GetFactory(typeOfEntity);
		}
	}
}
