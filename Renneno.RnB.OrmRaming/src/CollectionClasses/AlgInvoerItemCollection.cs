using System;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of AlgInvoerItemEntity objects.</summary>
	[Serializable]
	public class AlgInvoerItemCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity>
	{
		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity"/> instances.</summary>
		public AlgInvoerItemCollection() : base(new Renneno.RnB.OrmRaming.FactoryClasses.AlgInvoerItemEntityFactory())
		{
		}

		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity"/> instances.</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public AlgInvoerItemCollection(System.Collections.Generic.IList<Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity> initialContents) : base(new Renneno.RnB.OrmRaming.FactoryClasses.AlgInvoerItemEntityFactory())
		{
			// Adds each given entity after the base constructor has bound the entity factory, so
			// the collection's type rules already apply.
			this.AddRange(initialContents);
		}

		/// <summary>CTor. Constructs a collection capable of storing <see cref="Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity"/> instances.</summary>
		/// <param name="entityFactoryToUse">The entity factory to associate with the <see cref="SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase{TEntity}"/> instance.</param>
		public AlgInvoerItemCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary>Protected Constructor for deserialization.</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected AlgInvoerItemCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Retrieves in this collection all AlgInvoerItemEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgInvoerItemEntity elements.<br/><br/>
		/// </param>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance)
		{
			// Falls back to the collection's own MaxNumberOfItemsToReturn and SortClauses, with no
			// filter and no paging (page number and page size 0).
			return GetMultiManyToOne(settingAlgemeenInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in this collection all AlgInvoerItemEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgInvoerItemEntity elements.<br/><br/>
		/// </param>
		/// <param name="filter">Extra filter to limit the resultset, can be null.</param>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Keeps the collection's default limit and sort order and adds only the caller's
			// filter; paging stays off with 0, 0.
			return GetMultiManyToOne(settingAlgemeenInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all AlgInvoerItemEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgInvoerItemEntity elements.<br/><br/>
		/// </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to sort the resultset, can be null.</param>
		/// <param name="filter">Extra filter to limit the resultset, can be null.</param>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Page number and page size 0 request the full result set with no paging.
			return GetMultiManyToOne(settingAlgemeenInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Retrieves in this collection all AlgInvoerItemEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/><br/><br/>
		/// This is the entity 
		/// to link with the other part of the relation, considering AlgInvoerItemEntity elements.<br/><br/>
		/// </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sortclauses to sort the resultset, can be null.</param>
		/// <param name="filter">Extra filter to limit the resultset, can be null.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The flag becomes true only when a parent instance is passed; a null parent skips the
			// relation.
			bool hasCallerId = false;
			hasCallerId |= (settingAlgemeenInstance != null);
			// With no parent the plain filtered fetch of the base class runs instead, so a null
			// filter there yields every row of the table.
			if(!hasCallerId)
			{
				// no related entity passed: fetch using the filter only.
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}

			// Unless clearing is suppressed, earlier contents are removed first, so the collection
			// then holds only this query's rows. With SuppressClearInGetMulti set, fetched rows
			// are added to the existing ones.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A new DAO is made for each call; the collection's Transaction is passed so the fetch
			// joins any running transaction.
			Renneno.RnB.OrmRaming.DaoClasses.AlgInvoerItemDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgInvoerItemDAO();
			// The parent instance is the relation to filter on and the extra filter narrows it
			// further. The DAO fills this collection via EntityFactoryToUse.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, settingAlgemeenInstance, pageNumber, pageSize);
		}

		/// <summary>Deletes from the database all AlgInvoerItemEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/>.</param>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance)
		{
			// Deletes directly in the database, inside the collection's transaction if any;
			// entities held in memory here stay in the collection.
			Renneno.RnB.OrmRaming.DaoClasses.AlgInvoerItemDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgInvoerItemDAO();
			// Returns the number of rows deleted, which may be 0 when the parent has no related
			// rows.
			return dao.DeleteMulti(this.Transaction, settingAlgemeenInstance);
		}
	
		/// <summary>Updates in the database all AlgInvoerItemEntity objects which are related to the passed in entity instance.</summary>
		/// <param name="settingAlgemeenInstance">Instance of type <see cref="Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity"/>.</param>
		/// <param name="entityWithNewValues">The entity with the new values to set in the matching entities.</param>
		public int UpdateMultiManyToOne(Renneno.RnB.OrmRaming.EntityClasses.AlgInvoerItemEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity settingAlgemeenInstance)
		{
			// Database-side bulk update under the collection's transaction; entities already
			// loaded here are not refreshed.
			Renneno.RnB.OrmRaming.DaoClasses.AlgInvoerItemDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgInvoerItemDAO();
			// Changed fields of entityWithNewValues are written to every row related to the
			// parent; the result is the affected row count.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, settingAlgemeenInstance);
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
			// Static method, so no collection transaction is passed; the DAO runs the query on its
			// own.
			Renneno.RnB.OrmRaming.DaoClasses.AlgInvoerItemDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgInvoerItemDAO();
			// The DAO takes the arguments in a different order: limit and sort first, then filter
			// and relations.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}
		
		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgInvoerItemFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// Aggregates over the whole table: no expression, filter, relations or group by.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgInvoerItemFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// Only the expression is added; without a filter the aggregate covers every row.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgInvoerItemFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			// The filter limits the rows aggregated; no relations or grouping are used.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgInvoerItemFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An appliced expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <param name="groupByClause">A GroupByCollection instance holding the expression filter for the GROUP BY statement.</param>
		/// <returns>the aggegrate value</returns>
		public object GetScalar(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Relations are null, so the group by clause can use only fields of this entity.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Retrieves a scalar value using an aggregate function directly on the database.</summary>
		/// <param name="fieldIndex">The AlgInvoerItemFieldIndex value of the field to select an aggregated value for</param>
		/// <param name="expressionToExecute">An applied expression, used in the aggregate. For example; aggregated function is Avg and expression is Field1 / Field2</param>
		/// <param name="aggregateToApply">The aggregate function to apply to the field.</param>
		/// <param name="filter">A predicate filter expression which will be applied to the aggregation</param>
		/// <param name="relations">RelationCollection with the relations to execute while retrieving the aggregate.</param>
		/// <param name="groupByClause">A GroupByCollection instance holding the expression filter for the GROUP BY statement.</param>
		/// <returns>the aggegrate value</returns>
		public virtual object GetScalar(Renneno.RnB.OrmRaming.AlgInvoerItemFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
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
			
			Renneno.RnB.OrmRaming.DaoClasses.AlgInvoerItemDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgInvoerItemDAO();
			// Runs in the collection's transaction; the caller must cast the untyped result to the
			// field's type.
			return dao.GetScalar(entityFields, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates a new instance of the DAO class for the entity type of this collection</summary>
		/// <returns>Instance of the dao class for this type of collection.</returns>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// Used by the base class for its own fetches and saves, so it must return the DAO of
			// this entity type.
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateAlgInvoerItemDAO();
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
