using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>
	/// Collection class for storing and retrieving <see cref="InflatieEntity"/> objects.
	/// </summary>
	[Serializable]
	public partial class InflatieCollection : EntityCollectionBase<InflatieEntity>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public InflatieCollection() : base(new InflatieEntityFactory())
		{
		}

		/// <summary>
		/// Constructor which creates a collection filled with the passed in entities.
		/// </summary>
		/// <param name="initialContents">IList of InflatieEntity objects to initially add to this Collection</param>
		public InflatieCollection(IList<InflatieEntity> initialContents) : base(new InflatieEntityFactory())
		{
			AddRange(initialContents);
		}

		/// <summary>
		/// Constructor which creates an empty collection and marks it with the passed factory to it, so the collection knows which type it is meant for the creation.
		/// </summary>
		/// <param name="entityFactoryToUse">Factory to use to make new entities for this Collection.</param>
		public InflatieCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>
		/// CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected InflatieCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		/// <summary>
		///  Retrieves a set of entities using a relation between the entity to fetch and the related entity passed in, or when used in a Prefetch, is between the passed in entity type and the related entity.
		/// </summary>
		/// <param name="settingFinancieelInstance"></param>
		public bool GetMultiManyToOne(IEntity settingFinancieelInstance)
		{
			// Falls through to the full overload with the collection's own limit and sort clauses
			// and no extra filter, so changing MaxNumberOfItemsToReturn or SortClauses on the
			// collection changes what this returns.
			return GetMultiManyToOne( settingFinancieelInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null );
		}
		/// <summary>
		///  Retrieves a set of entities using a relation between the entity to fetch and the related entity passed in, or when used in a Prefetch, is between the passed in entity type and the related entity.
		/// </summary>
		/// <param name="settingFinancieelInstance"></param>
		/// <param name="filter">Extra filter predicate expression to supply more filtering options.</param>
		public bool GetMultiManyToOne(IEntity settingFinancieelInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne( settingFinancieelInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter );
		}
		/// <summary>
		///  Retrieves a set of entities using a relation between the entity to fetch and the related entity passed in, or when used in a Prefetch, is between the passed in entity type and the related entity.
		/// </summary>
		/// <param name="settingFinancieelInstance"></param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (order by) which indicate how to sort the resultset.</param>
		/// <param name="filter">Extra filter predicate expression to supply more filtering options.</param>
		public bool GetMultiManyToOne(IEntity settingFinancieelInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Page number and page size of 0 mean no paging, so the whole result set up to the
			// item limit is returned.
			return GetMultiManyToOne( settingFinancieelInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		
		/// <summary>
		///  Retrieves a set of entities using a relation between the entity to fetch and the related entity passed in, or when used in a Prefetch, is between the passed in entity type and the related entity.
		/// </summary>
		/// <param name="settingFinancieelInstance"></param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (order by) which indicate how to sort the resultset.</param>
		/// <param name="filter">Extra filter predicate expression to supply more filtering options.</param>
		/// <param name="pageNumber">The page to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		public virtual bool GetMultiManyToOne(IEntity settingFinancieelInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The null check on the related instance picks the path: without a settings record,
			// the call falls back to the base GetMulti and nothing is restricted by relation.
			bool didFetch=false;
			didFetch  |= (settingFinancieelInstance != null);
			if(!didFetch)
			{
				// The relations argument is null here, so only the extra filter, the limit, the
				// sorting and the paging shape the query; a null filter with a zero limit means
				// the base class decides what is loaded.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Only the related path clears here; when SuppressClearInGetMulti is set, the
				// fetched rows are added to whatever the collection already holds, so repeated
				// calls can accumulate entities.
				if(!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				InflatieDAO dao = DAOFactory.CreateInflatieDAO();
				// The related settings instance, the extra filter and the paging are all passed
				// together, so the DAO combines the relation restriction with the caller's filter
				// rather than one replacing the other.
				return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, settingFinancieelInstance, pageNumber, pageSize);
			}
		}
		
		/// <summary>
		/// Deletes from the persistent storage all entities using a relation between the entity to delete and the related entity passed in, or when used in a Prefetch, is between the passed in entity type and the related entity.
		/// </summary>
		/// <param name="settingFinancieelInstance"></param>
		public int DeleteMultiManyToOne(IEntity settingFinancieelInstance)
		{
			InflatieDAO dao = DAOFactory.CreateInflatieDAO();
			// Deletes rows directly in the database through the collection's current transaction;
			// entities already held in this collection are not removed from it.
			return dao.DeleteMulti(this.Transaction, settingFinancieelInstance);
		}
		
		/// <summary>
		/// Updates in the persistent storage, all entities of type Inflatie using a relation between the entity to update and the related entity passed in, or when used in a Prefetch, is between the passed in entity type and the related entity.
		/// </summary>
		/// <param name="entityWithNewValues">Entity which contains the new values to apply to the entities (fields with NULL values are not updated)</param>
		/// <param name="settingFinancieelInstance"></param>
		public int UpdateMultiManyToOne(InflatieEntity entityWithNewValues, IEntity settingFinancieelInstance)
		{
			InflatieDAO dao = DAOFactory.CreateInflatieDAO();
			// Only fields of entityWithNewValues that carry a value are written to the rows tied
			// to the settings instance; fields left null are not updated. Loaded entities in this
			// collection keep their old values.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, settingFinancieelInstance);
		}

		/// <summary>
		/// Gets a DataTable containing the entity collection data.
		/// </summary>
		/// <param name="selectFilter">The select expression to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting.</param>
		/// <returns>DataTable with the specified resultset</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null);
		}

		/// <summary>
		/// Gets a DataTable containing the entity collection data.
		/// </summary>
		/// <param name="selectFilter">The select expression to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting.</param>
		/// <param name="relations">Set of relations to walk and optionally include in the query.</param>
		/// <returns>DataTable with the specified resultset</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Again 0 for page number and page size, so no paging is applied.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>
		/// Gets a DataTable containing the entity collection data.
		/// </summary>
		/// <param name="selectFilter">The select expression to apply.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The order by specifications for the sorting.</param>
		/// <param name="relations">Set of relations to walk and optionally include in the query.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the exposed resultset.</param>
		/// <returns>DataTable with the specified resultset</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			InflatieDAO dao = DAOFactory.CreateInflatieDAO();
			// Static, so it never uses a collection's transaction and runs on its own connection;
			// note the DAO takes the filter after the limit and sort, in a different order from
			// this signature.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>
		/// Retrieves in this InflatieCollection a set of aggregate values as defined in the fieldsToAggregate parameter. A typical query which uses this method is for example: count all InflatiePercentage values per KalJaarVanaf
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate on</param>
		/// <param name="aggregateToApply">Aggregate function to apply on the field specified.</param>
		/// <returns>The aggregate result asked for. On error a RunTime exception is thrown</returns>
		public object GetScalar(InflatieFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null); 
		}
		
		/// <summary>
		/// Retrieves in this InflatieCollection a set of aggregate values as defined in the fieldsToAggregate parameter. A typical query which uses this method is for example: count all InflatiePercentage values per KalJaarVanaf
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate on</param>
		/// <param name="expressionToExecute">For some aggregates a more complex query has to be performed. For example for a custom aggregate which for example simulates a custom aggregate function, it uses a combination of the available aggregate functions. This parameter can be used for these purposes. See the manual for examples on how to use this parameter</param>
		/// <param name="aggregateToApply">Aggregate function to apply on the field specified.</param>
		/// <returns>The aggregate result asked for. On error a RunTime exception is thrown</returns>
		public object GetScalar(InflatieFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null); 
		}
		
		/// <summary>
		/// Retrieves in this InflatieCollection a set of aggregate values, defined in the expression objects in the fieldsToAggregate parameter. A typical query which uses this method is for example: SELECT COUNT(NameOfField) FROM SomeTable GROUP BY SomeOtherField
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate on</param>
		/// <param name="expressionToExecute">For some aggregates a more complex query has to be performed. For example for a custom aggregate which for example simulates a custom aggregate function, it uses a combination of the available aggregate functions. This parameter can be used for these purposes. See the manual for examples on how to use this parameter</param>
		/// <param name="aggregateToApply">Aggregate function to apply on the field specified.</param>
		/// <param name="filter">Filter to filter out rows to aggregate on</param>
		/// <returns>The aggregate result asked for. On error a RunTime exception is thrown</returns>
		public object GetScalar(InflatieFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null); 
		}

		/// <summary>
		/// Retrieves in this InflatieCollection a set of aggregate values, defined in the expression objects in the fieldsToAggregate parameter. A typical query which uses this method is for example: SELECT COUNT(NameOfField) FROM SomeTable GROUP BY SomeOtherField
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate on</param>
		/// <param name="expressionToExecute">For some aggregates a more complex query has to be performed. For example for a custom aggregate which for example simulates a custom aggregate function, it uses a combination of the available aggregate functions. This parameter can be used for these purposes. See the manual for examples on how to use this parameter</param>
		/// <param name="aggregateToApply">Aggregate function to apply on the field specified.</param>
		/// <param name="filter">Filter to filter out rows to aggregate on</param>
		/// <param name="groupByClause">Group by clause to create groups to aggregate per group. Leave to null for no grouping</param>
		/// <returns>The aggregate result asked for. On error a RunTime exception is thrown</returns>
		public object GetScalar(InflatieFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause); 
		}

		/// <summary>
		/// Retrieves in this InflatieCollection a set of aggregate values, defined in the expression objects in the fieldsToAggregate parameter. A typical query which uses this method is for example: SELECT COUNT(NameOfField) FROM SomeTable JOIN SomeOtherTable ON Field1=Field2 JOIN ThirdTable ON SomeField=SomeOtherField WHERE SomeField='somevalue' ORDER BY Field ASC
		/// </summary>
		/// <param name="fieldIndex">Field to aggregate on</param>
		/// <param name="expressionToExecute">For some aggregates a more complex query has to be performed. For example for a custom aggregate which for example simulates a custom aggregate function, it uses a combination of the available aggregate functions. This parameter can be used for these purposes. See the manual for examples on how to use this parameter</param>
		/// <param name="aggregateToApply">Aggregate function to apply on the field specified.</param>
		/// <param name="filter">Filter to filter out rows to aggregate on</param>
		/// <param name="relations">The set of relations to walk</param>
		/// <param name="groupByClause">Group by clause to create groups to aggregate per group. Leave to null for no grouping</param>
		/// <returns>The aggregate result asked for. On error a RunTime exception is thrown</returns>
		public virtual object GetScalar(InflatieFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A single-field set is built so the query selects exactly one aggregated column,
			// making the result a scalar.
			EntityFields fields = new EntityFields(1);
			fields[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression already defined on the field is kept unless the caller passes one, so
			// a null expressionToExecute never erases a field's built-in expression.
			if(fields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fields[0].ExpressionToApply = expressionToExecute;
			}
			// Likewise the field's own aggregate survives when AggregateFunction.None is passed;
			// any other value overrides it.
			if(fields[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fields[0].AggregateFunctionToApply = aggregateToApply;
			}
			
			InflatieDAO dao = DAOFactory.CreateInflatieDAO();
			// Runs inside the collection's transaction when one is set, so the aggregate sees
			// uncommitted changes made in that transaction.
			return dao.GetScalar(fields, base.Transaction, filter, relations, groupByClause);
		}

		#region Custom InflatieCollection code

		/// <summary> CreateDAOInstance override
		/// </summary>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateInflatieDAO();
		}
		/// <summary> CreateTransaction override
		/// </summary>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions started by this collection use the framework's SQL Server transaction
			// type with the given isolation level and name.
			return new Transaction(levelOfIsolation, name);
		}
		#endregion

		#region Included Code

		#endregion
	}
}
