///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 3.1
// Code is generated from templates: SD.TemplateBindings.SharedTemplates
//////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of SettingFinancieelEntity objects. <br/><br/></summary>
	[Serializable]
	public class SettingFinancieelCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmRaming.EntityClasses.SettingFinancieelEntity>
	{
		/// <summary>CTor</summary>
		public SettingFinancieelCollection() : base(new Renneno.RnB.OrmRaming.FactoryClasses.SettingFinancieelEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public SettingFinancieelCollection(IList<Renneno.RnB.OrmRaming.EntityClasses.SettingFinancieelEntity> initialContents) : base(new Renneno.RnB.OrmRaming.FactoryClasses.SettingFinancieelEntityFactory())
		{
			// AddRange runs after the base constructor has set up the factory, so the initial
			// contents are added to a fully built collection; a null list is passed on to AddRange
			// as it stands.
			this.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public SettingFinancieelCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary> CTor for deserialization</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Serialization context</param>
		protected SettingFinancieelCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }
		
		/// <summary> Gets multi-many related entities of type 'SettingFinancieelEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together.</summary>
		/// <param name="kostenGroepInstance">KostenGroepEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity kostenGroepInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses, no extra filter,
			// and page number and size 0, which the overload with paging receives unchanged.
			return GetMultiManyToOne(kostenGroepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary> Gets multi-many related entities of type 'SettingFinancieelEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together.</summary>
		/// <param name="filter">Extra filter to limit the SettingFinancieelEntity entities to retrieve when fetching the entities in this collection</param>
		/// <param name="kostenGroepInstance">KostenGroepEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity kostenGroepInstance, IPredicateExpression filter)
		{
			// Same defaults as the single-argument form, but the filter is AND-ed onto the
			// relation to the KostenGroep instance.
			return GetMultiManyToOne(kostenGroepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary> Gets multi-many related entities of type 'SettingFinancieelEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If no sorting is required, pass null.</param>
		/// <param name="filter">Extra filter to limit the SettingFinancieelEntity entities to retrieve when fetching the entities in this collection</param>
		/// <param name="kostenGroepInstance">KostenGroepEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity kostenGroepInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Page number and size 0 are passed, so the paging overload gets no page values from
			// this caller.
			return GetMultiManyToOne(kostenGroepInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		
		/// <summary> Gets multi-many related entities of type 'SettingFinancieelEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together. <br/><br/>
		/// If no related entity is passed, a normal fetch using the filter is performed.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If no sorting is required, pass null.</param>
		/// <param name="filter">Extra filter to limit the SettingFinancieelEntity entities to retrieve when fetching the entities in this collection</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <param name="kostenGroepInstance">KostenGroepEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(IEntity kostenGroepInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The flag starts false and is OR-ed with the null check, so it is true only when a
			// KostenGroep instance is given.
			bool validParameters = false;
			validParameters |= (kostenGroepInstance!=null);
			if(!validParameters)
			{
				// With no related instance this is an ordinary filtered fetch with no relations; a
				// null filter here means no filter at all is added.
				return GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			// Unless clearing is suppressed, earlier contents are dropped before the fetch, so the
			// collection holds only this result; with SuppressClearInGetMulti set, fetched rows
			// are added to what is already there.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A fresh DAO is made for every call, so no DAO state is shared between calls or
			// collections.
			Renneno.RnB.OrmRaming.DaoClasses.SettingFinancieelDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingFinancieelDAO());
			// The collection's current Transaction is passed, so the fetch joins any transaction
			// the collection takes part in.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, kostenGroepInstance, pageNumber, pageSize);
		}

		/// <summary> Deletes entities from the persistent storage which are related to the passed entity. Uses the relation setup named: SettingFinbyKostenGroep. 
		/// </summary>
		/// <param name="kostenGroepInstance">An instance of type KostenGroepEntity to use as a filter in a Delete Query.</param>
		/// <returns>the amount of entities deleted</returns>
		public int DeleteMultiManyToOne(IEntity kostenGroepInstance)
		{
			// The delete runs as one query against storage for all rows related to the instance
			// and does not touch the entities held in memory.
			Renneno.RnB.OrmRaming.DaoClasses.SettingFinancieelDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingFinancieelDAO());
			// The count returned is the number of rows the delete query removed, which may be
			// zero.
			return dao.DeleteMulti(this.Transaction, kostenGroepInstance);
		}

		/// <summary> Updates in the persistent storage the entities in this collection, using the FieldValues in the collection and the values of the fields in entityWithNewValues which are changed (IsDirty). The update is made in bulk fashion, meaning through a query. 
		/// </summary>
		/// <param name="entityWithNewValues">Entity with new values to set.</param>
		/// <param name="kostenGroepInstance">An instance of type KostenGroepEntity to use as a filter in an Update Query.</param>
		/// <returns>the amount of entities affected</returns>
		public int UpdateMultiManyToOne(Renneno.RnB.OrmRaming.EntityClasses.SettingFinancieelEntity entityWithNewValues, IEntity kostenGroepInstance)
		{
			// Only the fields that are changed (IsDirty) in entityWithNewValues are written, in
			// one update query filtered on the KostenGroep instance.
			Renneno.RnB.OrmRaming.DaoClasses.SettingFinancieelDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingFinancieelDAO());
			// The in-memory entities are not refreshed by this bulk update; they keep their old
			// values until fetched again.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, kostenGroepInstance);
		}

		/// <summary> Gets a datatable with all rows for the correctly typed entities given by the fields passed in.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset with before returning it. If no sorting is required, pass null.</param>
		/// <param name="selectFilter">The predicate to use as a filter for the query.</param>
		/// <returns>Datatable with the results</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// No relations and page number and size 0 are passed on to the paging overload.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary> Gets a datatable with all rows for the correctly typed entities given by the fields passed in.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset with before returning it. If no sorting is required, pass null.</param>
		/// <param name="selectFilter">The predicate to use as a filter for the query.</param>
		/// <param name="relations">IRelationCollection to use when passing in an RelationPredicateBucket. null if not applicable.</param>
		/// <returns>Datatable with the results</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			// Page number and size 0 are passed on with the given relations.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary> Gets a datatable with all rows for the correctly typed entities given by the fields passed in.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset with before returning it. If no sorting is required, pass null.</param>
		/// <param name="selectFilter">The predicate to use as a filter for the query.</param>
		/// <param name="relations">IRelationCollection to use when passing in an RelationPredicateBucket. null if not applicable.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>Datatable with the results</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Static, so it uses no collection state and no Transaction; the query runs outside
			// any transaction the collection may have.
			Renneno.RnB.OrmRaming.DaoClasses.SettingFinancieelDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingFinancieelDAO());
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <returns>the aggregate value calculated</returns>
		public object GetScalar(SettingFinancieelFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// No expression, filter, relations or group-by, so the aggregate runs over all rows of
			// the entity.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="expressionToExecute">The expression to execute, which is either a field or a function, e.g. CustomerFieldIndex.CompanyName + CustomerFieldIndex.CompanyName</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <returns>the aggregate value calculated</returns>
		public object GetScalar(SettingFinancieelFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// Expression is applied to the field before aggregation; no filter, relations or
			// group-by.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="expressionToExecute">The expression to execute, which is either a field or a function, e.g. CustomerFieldIndex.CompanyName + CustomerFieldIndex.CompanyName</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <param name="filter">The filter to apply</param>
		/// <returns>the aggregate value calculated</returns>
		public object GetScalar(SettingFinancieelFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			// Filter limits the rows aggregated; no relations or group-by.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="expressionToExecute">The expression to execute, which is either a field or a function, e.g. CustomerFieldIndex.CompanyName + CustomerFieldIndex.CompanyName</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <param name="filter">The filter to apply</param>
		/// <param name="groupByClause">Group By clause to use for an aggregate query with a Group By.</param>
		/// <returns>the aggregate value calculated</returns>
		public object GetScalar(SettingFinancieelFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// The relations argument is null, so the filter and group-by may only refer to fields
			// of this entity.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="expressionToExecute">The expression to execute, which is either a field or a function, e.g. CustomerFieldIndex.CompanyName + CustomerFieldIndex.CompanyName</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <param name="filter">The filter to apply</param>
		/// <param name="relations">The relations to walk (in set notation, e.g. 'Customer, Order, OrderDetail' )</param>
		/// <param name="groupByClause">Group By clause to use for an aggregate query with a Group By.</param>
		/// <returns>the aggregate value calculated</returns>
		public virtual object GetScalar(SettingFinancieelFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A fields set with exactly one field, so the query returns a single value.
			EntityFields fieldsToSelect = new EntityFields(1);
			fieldsToSelect[0] = EntityFieldFactory.Create(fieldIndex);
			// An expression already on the field is kept only when no new one is given; a non-null
			// argument always replaces it.
			if(fieldsToSelect[0].ExpressionToApply==null || expressionToExecute!=null)
			{
				fieldsToSelect[0].ExpressionToApply = expressionToExecute;
			}
			// An aggregate already on the field is kept unless a function other than None is
			// passed; None does not clear an existing one.
			if(fieldsToSelect[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToSelect[0].AggregateFunctionToApply = aggregateToApply;
			}
			Renneno.RnB.OrmRaming.DaoClasses.SettingFinancieelDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingFinancieelDAO());
			// Runs in the collection's current Transaction; the result is an object that may be
			// null or DBNull when no rows match.
			return dao.GetScalar(fieldsToSelect, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates a new DAO instance so code in the base class can use the proper DAO object.</summary>
		/// <returns>a new DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			// The base class calls this to get the DAO matching this entity type.
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingFinancieelDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>a new transaction object</returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			// The base class calls this when the collection has to start its own transaction.
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}

		#region Included Code

		#endregion
	}
}
