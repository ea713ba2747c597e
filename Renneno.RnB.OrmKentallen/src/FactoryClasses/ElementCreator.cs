using System;

namespace Renneno.RnB.OrmKentallen.FactoryClasses
{
	/// <summary>
	/// Helper class for creating and retrieving factory objects for specific typed entities and typed entity collections.	
	/// </summary>
	public class ElementCreator : SD.LLBLGen.Pro.ORMSupportClasses.ElementCreatorBase, SD.LLBLGen.Pro.ORMSupportClasses.IElementCreator, SD.LLBLGen.Pro.ORMSupportClasses.IElementCreatorCore
	{
		/// <summary>
		/// Creates the factory for the entity type received
		/// </summary>
		/// <param name="entityTypeValue">The entity type value to get the factory for</param>
		/// <returns>The IEntityFactory implementation for the entity type specified.</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(int entityTypeValue)
		{
			// The cast holds because GetFactoryImpl returns EntityFactoryFactory results, which
			// are IEntityFactory instances.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)GetFactoryImpl(entityTypeValue);
		}
		

		/// <summary>Retrieves the entity factory for the type of entity specified</summary>
		/// <param name="typeOfEntity">Type of entity to retrieve the factory for</param>
		/// <returns>
		/// The entity factory singleton for the entity type specified, or null if not available
		/// </returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory GetFactory(Type typeOfEntity)
		{
			// Null when the type is not registered in EntityFactoryFactory.
			return (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)GetFactoryImpl(typeOfEntity);
		}
		
		
		/// <summary>
		/// Creates a new and empty IEntityFields instance which is sufficiently large to contain all fields defined for the entity when a resultset consisting of all fields is received (e.g., SELECT * FROM ...)
		/// </summary>
		/// <param name="numberOfFields">Number of fields to initialize the EntityFields object to. If the actual number of fields is larger than this capacity, the object has to auto resize itself.</param>
		/// <returns>Empty Entity fields object (IEntityFields implementation)</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IEntityFields CreateResultsetFields(int numberOfFields)
		{
			// The capacity is only an initial size; the fields object resizes if more fields
			// arrive.
			return new Renneno.RnB.OrmKentallen.HelperClasses.ResultsetFields(numberOfFields);
		}

		
		/// <summary>Creates a new typelistFetchLogic instance in the form of a IDao implementation which is to be used for typed list fetches.</summary>
		/// <returns>New typelist fetch logic instance.</returns>
		public SD.LLBLGen.Pro.ORMSupportClasses.IDao GetTypedListDao()
		{
			return new Renneno.RnB.OrmKentallen.DaoClasses.TypedListDAO();
		}


        /// <summary>Creates a new IDynamicRelation implementation with the specified left operand derived table definition</summary>
        /// <param name="leftOperand">The left operand.</param>
        /// <returns>Instance of a IDynamicRelation implementation</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand)
		{
			return new Renneno.RnB.OrmKentallen.RelationClasses.DynamicRelation(leftOperand);
		}


        /// <summary>Creates a new IDynamicRelation implementation using a 5 operand base construction</summary>
        /// <param name="leftOperand">Defines the left operand of the relation</param>
        /// <param name="joinType">Defines the join type of the relation</param>
		/// <param name="rightOperand">Defines the right element of the relation</param>
		/// <param name="onClause">Defines the 'on' clause of the relation</param>
		/// <returns>Instance of a IDynamicRelation implementation</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint joinType, SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition rightOperand, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate onClause)
		{
			return new Renneno.RnB.OrmKentallen.RelationClasses.DynamicRelation(leftOperand, joinType, rightOperand, onClause);
		}

		
		/// <summary>Creates a new IDynamicRelation implementation using a full construction</summary>
		/// <param name="leftOperand">Defines the left operand of the relation</param>
		/// <param name="joinType">Defines the join type of the relation</param>
		/// <param name="rightOperandEntityName">Defines the name of the right operand entity of the relation</param>
		/// <param name="aliasRightOperand">Defines the alias to use for the right operand.</param>
		/// <param name="onClause">Defines the 'on' clause of the relation</param>
		/// <returns>Instance of a IDynamicRelation implementation</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(SD.LLBLGen.Pro.ORMSupportClasses.DerivedTableDefinition leftOperand, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate onClause)
		{
			// Enum.Parse is case-sensitive here and throws ArgumentException when the name matches
			// no EntityType member, for example a table name instead of an entity name.
			return new Renneno.RnB.OrmKentallen.RelationClasses.DynamicRelation(leftOperand, joinType, (Renneno.RnB.OrmKentallen.EntityType)Enum.Parse(typeof(Renneno.RnB.OrmKentallen.EntityType), rightOperandEntityName, false), aliasRightOperand, onClause);
		}
		

		/// <summary>Creates a new IDynamicRelation implementation using the entity names for the left and right operand instead of the derived table definitions.</summary>
		/// <param name="leftOperandEntityName">Name of the left operand entity name.</param>
		/// <param name="joinType">Type of the join.</param>
		/// <param name="rightOperandEntityName">Name of the right operand entity name.</param>
		/// <param name="aliasLeftOperand">Defines the alias to use for the left operand.</param>
		/// <param name="aliasRightOperand">Defines the alias to use for the right operand.</param>
		/// <param name="onClause">Defines the 'on' clause of the relation</param>
		/// <returns>
		/// Instance of a IDynamicRelation implementation
		/// </returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, SD.LLBLGen.Pro.ORMSupportClasses.JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate onClause)
		{
			// Both names go through a case-sensitive Enum.Parse, so either one being an unknown
			// entity name throws before the relation is built.
			return new Renneno.RnB.OrmKentallen.RelationClasses.DynamicRelation((Renneno.RnB.OrmKentallen.EntityType)Enum.Parse(typeof(Renneno.RnB.OrmKentallen.EntityType), leftOperandEntityName, false), joinType, (Renneno.RnB.OrmKentallen.EntityType)Enum.Parse(typeof(Renneno.RnB.OrmKentallen.EntityType), rightOperandEntityName, false), aliasLeftOperand, aliasRightOperand, onClause);
		}


        /// <summary>
        /// Returns the Singleton InheritanceInfoProvider instance
        /// </summary>
        /// <returns>The singleton InheritanceInfoProvider instance</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance()
		{
			// Hands out the shared instance, so all created objects see the same inheritance data.
			return Renneno.RnB.OrmKentallen.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>
		/// Creates the factory for the entity type received
		/// </summary>
		/// <param name="entityTypeValue">The entity type value to get the factory for</param>
		/// <returns>The IEntityFactory implementation for the entity type specified.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactoryCore GetFactoryImpl(int entityTypeValue)
		{
			// Casts without a range check; an undefined value fails inside
			// EntityFactoryFactory.GetFactory.
			return FactoryClasses.EntityFactoryFactory.GetFactory((Renneno.RnB.OrmKentallen.EntityType)entityTypeValue);
		}
		
		
		/// <summary>Retrieves the entity factory for the type of entity specified</summary>
		/// <param name="typeOfEntity">Type of entity to retrieve the factory for</param>
		/// <returns>
		/// The entity factory singleton for the entity type specified, or null if not available
		/// </returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactoryCore GetFactoryImpl(Type typeOfEntity)
		{
			return FactoryClasses.EntityFactoryFactory.GetFactory(typeOfEntity);
		}
	}
}
