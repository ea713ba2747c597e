using System;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of RnBsettingEntity objects.</summary>
	[Serializable]
	public class RnBsettingCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmRaming.EntityClasses.RnBsettingEntity>
	{
		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.RnBsettingEntity"/> instances.</summary>
		public RnBsettingCollection() : base(new Renneno.RnB.OrmRaming.FactoryClasses.RnBsettingEntityFactory())
		{
		}

		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.RnBsettingEntity"/> instances.</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public RnBsettingCollection(System.Collections.Generic.IList<Renneno.RnB.OrmRaming.EntityClasses.RnBsettingEntity> initialContents) : base(new Renneno.RnB.OrmRaming.FactoryClasses.RnBsettingEntityFactory())
		{
			// Adds each given entity after the base constructor has bound the entity factory.
			this.AddRange(initialContents);
		}

		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.RnBsettingEntity"/> instances.</summary>
		/// <param name="entityFactoryToUse">The entity factory to associate with the <see cref="SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase{TEntity}"/> instance.</param>
		public RnBsettingCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Protected Constructor for deserialization.</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected RnBsettingCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}


		/// <summary>Retrieves in bulk the DataTable equivalent of the objects within the database which match the filter passed in. If no filter is specified, all objects are retrieved</summary>
		/// <param name="selectFilter">The filter to apply. When not specified or null, a full table resultset will be produced.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specification for the resultset, when not specified no ordering will be applied</param>
		/// <returns>A DataTable object containing the resultset</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// No relations and no paging: page number and page size 0 return all matching rows up
			// to the given maximum.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}
		
		/// <summary>Retrieves in bulk the DataTable equivalent of the objects within the database which match the filter passed in. If no filter is specified, all objects are retrieved</summary>
		/// <param name="selectFilter">The filter to apply. When not specified or null, a full table resultset will be produced.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specification for the resultset, when not specified no ordering will be applied</param>
		/// <param name="relations">Extra's to join to the base filter resultset, to allow sorting on/filtering on related elements</param>
		/// <returns>A DataTable object containing the resultset</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Same as the full overload with paging switched off by page number and page size 0.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Retrieves in bulk the DataTable equivalent of the objects within the database which match the filter passed in. If no filter is specified, all objects are retrieved</summary>
		/// <param name="selectFilter">The filter to apply. When not specified or null, a full table resultset will be produced.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum amount of items to return</param>
		/// <param name="sortClauses">The order by specification for the resultset, when not specified no ordering will be applied</param>
		/// <param name="relations">Extra's to join to the base filter resultset, to allow sorting on/filtering on related elements</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>A DataTable object containing the resultset</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Static method, so no collection transaction exists to pass; the DAO runs the query
			// on its own.
			Renneno.RnB.OrmRaming.DaoClasses.RnBsettingDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateRnBsettingDAO();
			// The DAO takes the arguments in a different order than this method: limit and sort
			// first, then filter and relations.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The RnBsettingFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.RnBsettingFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// Aggregates over the whole table: no expression, filter, relations or group by.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The RnBsettingFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.RnBsettingFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// Only the expression is added; without a filter the aggregate covers every row.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The RnBsettingFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.RnBsettingFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			// The filter limits the rows aggregated; no relations or grouping are used.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The RnBsettingFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <param name="groupByClause">A GroupByCollection instance holding the expression filter for the GROUP BY statement.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.RnBsettingFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Relations are null, so the group by clause can use only fields of this entity.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The RnBsettingFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An applied expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <param name="relations">RelationCollection with the relations to execute while retrieving the aggregate.</param>
		/// <param name="groupByClause">A GroupByCollection instance holding the expression filter for the GROUP BY statement.</param>
		/// <returns>the aggegrate value</returns>
		public virtual object GetScalar(Renneno.RnB.OrmRaming.RnBsettingFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// A field set of exactly one field, because a scalar query selects a single column.
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields entityFields = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			entityFields[0] = Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// A passed expression replaces any expression on the field; a null one leaves an
			// existing expression in place.
			if(entityFields[0].ExpressionToApply == null || expressionToExecute != null)
			{
				entityFields[0].ExpressionToApply = expressionToExecute;
			}
			// AggregateFunction.None from the caller keeps the field's own aggregate; any other
			// value replaces it.
			if(entityFields[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None || aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				entityFields[0].AggregateFunctionToApply = aggregateToApply;
			}
			
			Renneno.RnB.OrmRaming.DaoClasses.RnBsettingDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateRnBsettingDAO();
			// Runs in the collection's transaction; the untyped result must be cast by the caller.
			return dao.GetScalar(entityFields, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates a new instance of the DAO class for the entity type of this collection</summary>
		/// <returns>Instance of the dao class for this type of collection.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// Used by the base class for its own fetches and saves, so it must return the DAO of
			// this entity type.
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateRnBsettingDAO();
		}

		/// <summary>Creates a new transaction object with the given isolation level and name.</summary>
		/// <returns>Instance of transaction.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions the base class creates for this collection always use the local
			// Transaction helper class.
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}
	}
}
