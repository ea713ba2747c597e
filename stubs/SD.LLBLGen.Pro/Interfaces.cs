// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses), which no registry
// serves: only the types and members that RnB's generated and own code call, written from those
// callers. This file: the interfaces and enums of the entity, collection, field and query model.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>
	/// Several enums here hold only some of the library's values. EntityState has no OutOfSync.
	/// InheritanceHierarchyType has only None, without the target-per-entity kinds. JoinHint has
	/// none of Inner, Left, Right or Cross. AggregateFunction has none of Count, Sum, Avg, Min or
	/// Max. ComparisonOperator has only Equal, without NotEqual or the ordering comparisons.
	/// SortOperator has only Ascending, without Descending.
	/// </summary>
	public enum EntityState { New, Fetched, Deleted }
	public enum RelationType { OneToMany, ManyToOne, OneToOne, ManyToMany }
	public enum InheritanceHierarchyType { None }
	public enum JoinHint { None }
	public enum AggregateFunction { None }
	public enum ComparisonOperator { Equal }
	public enum SortOperator { Ascending }
	public enum SqlServerCompatibilityLevel { }

	public interface ITransactionalElement
	{
		ITransaction Transaction { get; set; }
		bool ParticipatesInTransaction { get; }
		/// <summary>Called by the transaction when it commits, before the element leaves it.</summary>
		void TransactionCommit();
		/// <summary>Called by the transaction when it rolls back: an entity restores the state it had before it was saved in it.</summary>
		void TransactionRollback();
	}

	public interface ITransaction : IDisposable
	{
		void Add(ITransactionalElement element);
		void Remove(ITransactionalElement element);
		void Commit();
		void Rollback();
		IDbConnection ConnectionToUse { get; }
		IDbTransaction PhysicalTransaction { get; }
		IsolationLevel TransactionIsolationLevel { get; }
		string Name { get; }
	}

	public interface IFieldInfo
	{
		string Name { get; }
		string ContainingObjectName { get; }
		Type DataType { get; }
		bool IsPrimaryKey { get; }
		bool IsForeignKey { get; }
		bool IsReadOnly { get; }
		bool IsNullable { get; }
		int FieldIndex { get; }
		int MaxLength { get; }
		byte Scale { get; }
		byte Precision { get; }
	}

	public interface IFieldPersistenceInfo
	{
		string SourceCatalogName { get; }
		string SourceSchemaName { get; }
		string SourceObjectName { get; }
		string SourceColumnName { get; }
		bool SourceColumnIsNullable { get; }
		int SourceColumnDbType { get; }
		int SourceColumnMaxLength { get; }
		bool IsIdentity { get; }
		TypeConverter TypeConverterToUse { get; }
	}

	public interface IExpression { }
	public interface IGroupByCollection : IList { }
	public interface IValidator { }
	public interface IInheritanceInfo { }
	public interface ITypeDefaultValue { object DefaultValue(Type defaultValueType); }

	public interface IEntityFieldCore : IFieldInfo
	{
		object CurrentValue { get; set; }
		object DbValue { get; }
		bool IsNull { get; }
		bool IsChanged { get; set; }
		string ObjectAlias { get; set; }
		string Alias { get; set; }
		IExpression ExpressionToApply { get; set; }
		AggregateFunction AggregateFunctionToApply { get; set; }
		void ForcedCurrentValueWrite(object value);
		IEntityFieldCore Clone();
	}

	public interface IEntityField : IEntityFieldCore, IFieldPersistenceInfo { }

	public interface IEntityFieldsCore : IEnumerable
	{
		int Count { get; }
		bool IsDirty { get; set; }
		EntityState State { get; set; }
		List<IEntityFieldCore> PrimaryKeyFields { get; }
	}

	public interface IEntityFields : IEntityFieldsCore
	{
		IEntityField this[int index] { get; set; }
		IEntityField this[string name] { get; }
		IEntityFields Clone();
		IEntityFields CloneAsDirty();
	}

	public interface IEntityCore : INotifyPropertyChanged
	{
		bool IsNew { get; set; }
		bool IsDirty { get; set; }
		string LLBLGenProEntityName { get; }
		int LLBLGenProEntityTypeValue { get; }
		List<IEntityRelation> GetAllRelations();
	}

	public interface IEntity : IEntityCore, ITransactionalElement
	{
		IEntityFields Fields { get; set; }
		List<IEntityField> PrimaryKeyFields { get; }
		Context ActiveContext { get; set; }
		event EventHandler AfterSave;
		bool Save();
		bool Save(bool recurse);
		bool Save(IPredicate updateRestriction, bool recurse);
		bool Delete();
		bool Refetch();
		IEntityFactory GetEntityFactory();
		List<IEntityCollection> GetMemberEntityCollections();
		List<IEntity> GetDependingRelatedEntities();
		List<IEntity> GetDependentRelatedEntities();
		void SetRelatedEntity(IEntity relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity relatedEntity, string fieldName);
		void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne);
		void SetRelatedEntityProperty(string propertyName, IEntity entity);
	}

	public interface IEntityCollectionCore : IList
	{
		bool ContainsDirtyContents { get; }
	}

	/// <summary>Non-generic: a typed collection may add IEnumerable&lt;T&gt; of its own without making LINQ calls ambiguous.</summary>
	public interface IEntityCollection : IEntityCollectionCore, ITransactionalElement, IBindingList
	{
		new IEntity this[int index] { get; set; }
		IEntityFactory EntityFactoryToUse { get; set; }
		IEntityCollection RemovedEntitiesTracker { get; set; }
		Context ActiveContext { get; set; }
		long MaxNumberOfItemsToReturn { get; set; }
		ISortExpression SortClauses { get; set; }
		bool SuppressClearInGetMulti { get; set; }
		bool GetMulti(IPredicate selectFilter);
		int SaveMulti();
		int SaveMulti(bool recurse);
		int DeleteMulti();
		void AddRange(IEntityCollection entitiesToAdd);
		void SetContainingEntityInfo(IEntity containingEntity, string containingEntityFieldName);
	}

	public interface IEntityFactoryCore
	{
		string ForEntityName { get; }
		IEntityFields CreateFields();
	}

	public interface IEntityFactory : IEntityFactoryCore
	{
		IEntity Create();
		IEntity Create(IEntityFields fields);
		IEntityCollection CreateEntityCollection();
		IEntity CreateEntityFromEntityTypeValue(int entityTypeValue);
		IRelationCollection CreateHierarchyRelations(string objectAlias);
		IEntityFactory GetEntityFactory(object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
	}

	public interface IFieldInfoProvider
	{
		IFieldInfo GetFieldInfo(string elementName, int fieldIndex);
		IFieldInfo GetFieldInfo(string elementName, string elementFieldName);
		IEntityFields GetEntityFields(IInheritanceInfoProvider inheritanceInfoProvider, IPersistenceInfoProvider persistenceInfoProvider, string entityName);
		IEntityFieldCore[] GetEntityFieldsArray(string entityName, IPersistenceInfoProvider persistenceInfoProvider);
	}

	public interface IPersistenceInfoProvider
	{
		IFieldPersistenceInfo GetFieldPersistenceInfo(string elementName, string fieldName);
	}

	public interface IInheritanceInfoProvider
	{
		IInheritanceInfo GetInheritanceInfo(string entityName, bool forFieldOfEntity);
		IRelationCollection GetHierarchyRelations(string entityName, string objectAlias);
		IEntityFactoryCore GetEntityFactory(string entityName, object[] fieldValues, Dictionary<string, int> entityFieldStartIndexesPerEntity);
		IEntityFieldCore[] GetEntityFields(string entityName);
	}

	public interface IPredicate
	{
		bool Negate { get; set; }
	}

	public interface IPredicateExpression : IPredicate
	{
		IPredicateExpression Add(IPredicate predicateToAdd);
		IPredicateExpression AddWithAnd(IPredicate predicateToAdd);
		int Count { get; }
	}

	public interface ISortClause
	{
		IEntityFieldCore FieldToSortCore { get; }
		string ObjectAlias { get; set; }
	}

	public interface ISortExpression : IList
	{
		new ISortClause this[int index] { get; }
		int Add(ISortClause clause);
	}

	public interface IRelation
	{
		string AliasStartEntity { get; set; }
		string AliasEndEntity { get; set; }
	}

	public interface IEntityRelation : IRelation
	{
		RelationType TypeOfRelation { get; }
		string MappedFieldName { get; }
		bool StartEntityIsPkSide { get; }
		int AmountFields { get; }
		IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		void AddEntityFieldPair(IEntityField primaryKeyField, IEntityField foreignKeyField);
		IEntityField GetPKEntityFieldCore(int index);
		IEntityField GetFKEntityFieldCore(int index);
		void SetAliases(string aliasStartEntity, string aliasEndEntity);
	}

	public interface IDynamicRelation : IRelation { }

	public interface IRelationCollection : IList
	{
		new IRelation this[int index] { get; }
		int Add(IRelation relationToAdd);
		IRelation Add(IEntityRelation relationToAdd, string aliasRelationEndEntity);
		IRelation Add(IEntityRelation relationToAdd, string aliasRelationStartEntity, string aliasRelationEndEntity, JoinHint hint);
	}

	public interface IPrefetchPath { }
	public interface IPrefetchPathElement { }

	/// <summary>The data access object of one entity type; DaoBase is the one implementation.</summary>
	public interface IDao
	{
		bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize);
		void FetchExisting(IEntity entityToFetch, ITransaction containingTransaction, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields);
		bool AddNew(IEntityFields fields, ITransaction containingTransaction);
		bool UpdateExisting(IEntityFields fields, ITransaction containingTransaction);
		bool UpdateExisting(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction);
		bool DeleteExisting(IEntityFields fields, ITransaction containingTransaction);
		int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IPredicate updateFilter);
		int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter);
	}

	public interface IActionQuery
	{
		IDbCommand Command { get; }
		IDbConnection Connection { get; }
		int Execute();
	}
}
