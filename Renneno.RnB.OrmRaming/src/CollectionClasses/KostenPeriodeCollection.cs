using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of KostenPeriodeEntity</summary>
	[Serializable]
	public class KostenPeriodeCollection : EntityCollectionBase<KostenPeriodeEntity>, ISortNrCollection
	{
		/// <summary>Initializes a new instance of the <see cref="KostenPeriodeCollection"/> class.</summary>
		public KostenPeriodeCollection() : base(new KostenPeriodeEntityFactory())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="KostenPeriodeCollection"/> class.</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <remarks>This class will use the entity factory returned by Create{CollectionElementTypeName}Factory()</remarks>
		/// <exception cref="ArgumentNullException">If <paramref name="initialContents"/> is null.</exception>
		public KostenPeriodeCollection(IList<KostenPeriodeEntity> initialContents) : base(new KostenPeriodeEntityFactory())
		{
			AddRange(initialContents);
		}

		/// <summary>Initializes a new instance of the <see cref="EntityCollectionBase{TEntity}"/> class. If factory is null, a <see cref="EntityCollectionBase{TEntity}"/> will be initialized which will not produce entities.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public KostenPeriodeCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Constructor which is used during deserialization.</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Streaming Context</param>
		protected KostenPeriodeCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="Instance">target entity which is the related entity of entities in this collection.</param>
		/// <param name="kostenPostInstance">target entity which is the related entity of entities in this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity Instance, IEntity kostenPostInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses with no extra
			// filter. Page number and size 0 mean no paging, so every matching row up to the limit
			// is read.
			return GetMultiManyToOne(Instance, kostenPostInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="Instance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="kostenPostInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity Instance, IEntity kostenPostInstance, IPredicateExpression filter)
		{
			// Same as the two-target overload but with an extra predicate; the filter is combined
			// with the relation to the target entities, not used instead of it.
			return GetMultiManyToOne(Instance, kostenPostInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="Instance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="kostenPostInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity Instance, IEntity kostenPostInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Paging is switched off with page number and size 0; use the full overload to read
			// one page.
			return GetMultiManyToOne(Instance, kostenPostInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="Instance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="kostenPostInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(IEntity Instance, IEntity kostenPostInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// A fetch through the relation is needed only when at least one target entity is
			// given. With both targets null, the call falls through to a plain filtered GetMulti
			// on this collection's own table.
			bool requiresFetch=false;
			requiresFetch |= (Instance != null);
			requiresFetch |= (kostenPostInstance != null);
			if (!requiresFetch)
			{
				// if no target entities are specified we are actually doing a GetMulti(). 
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// The collection is emptied before filling unless SuppressClearInGetMulti is set.
				// With the flag set, fetched rows are appended to the entities already held, so
				// repeated calls accumulate duplicates rather than replacing the contents.
				if (!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				// SelfServicing.
				DaoClasses.KostenPeriodeDAO dao = FactoryClasses.DAOFactory.CreateKostenPeriodeDAO();
				// Both target entities go to the DAO together, and a null one is passed as is.
				// Only the non-null targets are expected to restrict the result, so one parent can
				// be given without the other.
				return dao.GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, Instance, kostenPostInstance, pageNumber, pageSize);
			}
		}
		/// <summary>Deletes all related poly data in DB in one go using a projection and optional filter. Useful for deleting 
		/// auto-deleted related entities or attributes in many-to-many relations without retrieving the related entities first.</summary>
		/// <param name="Instance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="kostenPostInstance">target entity which: the related entity of entities in this collection.</param>
		/// <returns>Amount of deleted entity rows.</returns>
		public int DeleteMultiManyToOne(IEntity Instance, IEntity kostenPostInstance)
		{
			// Deletes rows straight in the database without loading them, and the entities held in
			// this collection are not removed or updated. With both targets null, the filter
			// applied depends on the DAO.
			DaoClasses.KostenPeriodeDAO dao = FactoryClasses.DAOFactory.CreateKostenPeriodeDAO();
			return dao.DeleteMulti(this.Transaction, Instance, kostenPostInstance);
		}

		/// <summary>Updates all related poly data in DB in one go using a projection and optional filter. Useful for updating 
		/// auto-updated related entities or attributes in many-to-many relations without retrieving the related entities first.</summary>
		/// <param name="entityWithNewValues">Entity with new values only for the fields on which has to be filtered (e.g. MyEmployees,
		/// with an email adres specified) and a value set further on the target of the relation where the update has to be done.</param>
		/// <param name="Instance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="kostenPostInstance">target entity which: the related entity of entities in this collection.</param>
		/// <returns>Amount of updated entity rows.</returns>
		public int UpdateMultiManyToOne(KostenPeriodeEntity entityWithNewValues, IEntity Instance, IEntity kostenPostInstance)
		{
			DaoClasses.KostenPeriodeDAO dao = FactoryClasses.DAOFactory.CreateKostenPeriodeDAO();
			// Only the changed fields of entityWithNewValues are written, to every row related to
			// the given targets. Entities already loaded here keep their old values until fetched
			// again.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, Instance, kostenPostInstance);
		}

		/// <summary>Returns a datatable with the specified DataColumns and the rows for all entities found using the filter.</summary>
		/// <param name="selectFilter">Filter for the retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">ORDER BY clauses.</param>
		/// <returns>resultset tabular datatable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static, so it uses no transaction or sort settings of any instance. Relations null
			// and paging 0 give a flat query over this table only.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Returns a datatable with the specified DataColumns and the rows for all entities found using the filter.</summary>
		/// <param name="selectFilter">Filter for the retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">ORDER BY clauses.</param>
		/// <param name="relations">Relations to walk for the retrieval, in an ORMRelationCollection.</param>
		/// <returns>resultset tabular datatable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}

		/// <summary>Returns a datatable with the specified DataColumns and the rows for all entities found using the filter.</summary>
		/// <param name="selectFilter">Filter for the retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">ORDER BY clauses.</param>
		/// <param name="relations">Relations to walk for the retrieval, in an ORMRelationCollection.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>resultset tabular datatable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations, int pageNumber, int pageSize)
		{
			DaoClasses.KostenPeriodeDAO dao = FactoryClasses.DAOFactory.CreateKostenPeriodeDAO();
			// The DAO takes the filter after the sort clauses; the argument order differs from
			// this method's signature, so keep the mapping when changing either.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Gets the collection of entities of type 'KostenPeriodeEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Aggregate function to apply on field.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPeriodeFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Convenience form with no expression, filter, relations or grouping; e.g. Sum over an
			// amount field totals every cost period row in the table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Gets the collection of entities of type 'KostenPeriodeEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPeriodeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Gets the collection of entities of type 'KostenPeriodeEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <param name="filter">extra filter to limit the resultset.</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPeriodeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Gets the collection of entities of type 'KostenPeriodeEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <param name="filter">extra filter to limit the resultset.</param>
		/// <param name="groupByClause">GroupByCollection to group the records in the resultset which are counted</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPeriodeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Gets the collection of entities of type 'KostenPeriodeEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <param name="filter">extra filter to limit the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="groupByClause">GroupByCollection to group the records in the resultset which are counted</param>
		/// <returns>Scalar value calculated.</returns>
		public virtual object GetScalar(KostenPeriodeFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// A scalar query selects exactly one field; the field factory gives its default
			// expression and aggregate, which the checks below may override.
			EntityFields fieldsToSelect = new EntityFields(1);
			fieldsToSelect[0] = EntityFieldFactory.Create(fieldIndex);
			// A field's own expression is kept when the caller passes none. A given expression
			// always wins, and a null one clears the field only if it had none to begin with.
			if(fieldsToSelect[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToSelect[0].ExpressionToApply = expressionToExecute;
			}
			// Same rule for the aggregate: the caller's aggregate replaces the field's unless the
			// caller passes None, so None never removes an aggregate the field already carries.
			if(fieldsToSelect[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToSelect[0].AggregateFunctionToApply = aggregateToApply;
			}
			DaoClasses.KostenPeriodeDAO dao = FactoryClasses.DAOFactory.CreateKostenPeriodeDAO();
			// Runs inside this collection's Transaction when one is set, so the total sees
			// uncommitted changes made in that transaction. With a group by, more than one group
			// can match, yet only one value comes back.
			return dao.GetScalar(fieldsToSelect, this.Transaction, filter, relations, groupByClause);
		}

		#region Custom Collection code

		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>		
		protected override IDao CreateDAOInstance()
		{
			// The base class uses this to reach the cost period DAO for its own GetMulti and save
			// calls.
			return DAOFactory.CreateKostenPeriodeDAO();
		}

		/// <summary>Creates a new Transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>		
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		/// <summary>
		/// Sorts the rows in memory by the SortNr property name, without a database query. Always
		/// returns true, so the result gives no sign of whether sorting took place.
		/// </summary>
		public bool SortOnSortNr()
		{
			// Null comparer means the default comparison of the SortNr values is used, ascending.
			this.Sort("SortNr", ListSortDirection.Ascending, null);
			return true;
		}
		#endregion
	}
}
