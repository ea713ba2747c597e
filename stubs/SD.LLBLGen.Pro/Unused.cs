// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses, LinqSupportClasses),
// written from RnB's callers. This file: what generated code reaches but no RnB job uses (LINQ
// metadata, the element creator, dynamic relations, prefetch paths): only what compiles it.
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	public interface IElementCreatorCore
	{
		IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance();
	}

	public interface IElementCreator : IElementCreatorCore
	{
		IEntityFactory GetFactory(int entityTypeValue);
		IEntityFactory GetFactory(Type typeOfEntity);
		IEntityFields CreateResultsetFields(int numberOfFields);
		IDao GetTypedListDao();
	}

	public abstract class ElementCreatorBase : IElementCreatorCore
	{
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand);
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, DerivedTableDefinition rightOperand, IPredicate onClause);
		public abstract IDynamicRelation CreateDynamicRelation(DerivedTableDefinition leftOperand, JoinHint joinType, string rightOperandEntityName, string aliasRightOperand, IPredicate onClause);
		public abstract IDynamicRelation CreateDynamicRelation(string leftOperandEntityName, JoinHint joinType, string rightOperandEntityName, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause);
		public abstract IInheritanceInfoProvider ObtainInheritanceInfoProviderInstance();
		protected abstract IEntityFactoryCore GetFactoryImpl(int entityTypeValue);
		protected abstract IEntityFactoryCore GetFactoryImpl(Type typeOfEntity);
	}

	public class DerivedTableDefinition { }

	[Serializable]
	public abstract class DynamicRelationBase : IDynamicRelation
	{
		protected DynamicRelationBase() { }

		public string AliasStartEntity { get; set; }
		public string AliasEndEntity { get; set; }
		public IPredicate OnClause { get; private set; }
		public object LeftOperand { get; private set; }
		public object RightOperand { get; private set; }

		protected void InitClass(JoinHint joinType, string aliasLeftOperand, string aliasRightOperand, IPredicate onClause, object leftOperand, object rightOperand)
		{
			AliasStartEntity = aliasLeftOperand; AliasEndEntity = aliasRightOperand;
			OnClause = onClause; LeftOperand = leftOperand; RightOperand = rightOperand;
		}

		protected abstract IInheritanceInfoProvider GetInheritanceProvider();
	}

	[Serializable]
	public class PrefetchPathElement : IPrefetchPathElement
	{
		/// <summary>
		/// Only propertyName and relation are kept. The collection, filter, sorter, limit and
		/// entity types that the library's element carries are dropped.
		/// </summary>
		public PrefetchPathElement(IEntityCollection retrievalCollection, IEntityRelation relation, int destinationEntityType, int toFetchEntityType, int maxAmountOfItemsToReturn, ISortExpression sorter, IPredicateExpression filter, IRelationCollection filterRelations, string propertyName, RelationType typeOfRelation)
		{
			PropertyName = propertyName;
			Relation = relation;
		}

		public string PropertyName { get; private set; }
		public IEntityRelation Relation { get; private set; }
	}
}

namespace SD.LLBLGen.Pro.LinqSupportClasses
{
	public interface IDataSource { }

	public interface ILinqMetaData
	{
		IDataSource GetQueryableForEntity(int typeOfEntity);
	}

	public class FunctionMappingStore { }

	public class DataSource<TEntity> : IDataSource
	{
		/// <summary>
		/// All arguments are ignored, and this DataSource queries nothing, unlike the library's
		/// queryable source.
		/// </summary>
		public DataSource(ITransaction transactionToUse, IElementCreator elementCreator, FunctionMappingStore customFunctionMappings, Context contextToUse) { }
	}
}
