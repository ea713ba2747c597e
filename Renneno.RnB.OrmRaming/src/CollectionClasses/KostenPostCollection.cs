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
	/// <summary>Collection class for storing and retrieving collections of KostenPostEntity</summary>
	[Serializable]
	public class KostenPostCollection : EntityCollectionBase<KostenPostEntity>, ISortNrCollection
	{
		/// <summary>Initializes a new instance of the <see cref="KostenPostCollection"/> class.</summary>
		public KostenPostCollection() : base(new KostenPostEntityFactory())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="KostenPostCollection"/> class.</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		/// <remarks>This class will use the entity factory returned by Create{CollectionElementTypeName}Factory()</remarks>
		/// <exception cref="ArgumentNullException">If <paramref name="initialContents"/> is null.</exception>
		public KostenPostCollection(IList<KostenPostEntity> initialContents) : base(new KostenPostEntityFactory())
		{
			AddRange(initialContents);
		}

		/// <summary>Initializes a new instance of the <see cref="EntityCollectionBase{TEntity}"/> class. If factory is null, a <see cref="EntityCollectionBase{TEntity}"/> will be initialized which will not produce entities.</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public KostenPostCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary>Constructor which is used during deserialization.</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Streaming Context</param>
		protected KostenPostCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="kostenGroepInstance">target entity which is the related entity of entities in this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity kostenGroepInstance)
		{
			// Collection's own limit and sort, no filter and no paging. A null cost group makes
			// this a plain GetMulti over all cost items.
			return GetMultiManyToOne(kostenGroepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="kostenGroepInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity kostenGroepInstance, IPredicateExpression filter)
		{
			// The filter narrows the result further; it does not replace the relation to the cost
			// group.
			return GetMultiManyToOne(kostenGroepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="kostenGroepInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity kostenGroepInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Paging is switched off with page number and size 0.
			return GetMultiManyToOne(kostenGroepInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to internal list of related entity collections</summary>
		/// <param name="kostenGroepInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(IEntity kostenGroepInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// Only one target relation exists here, so a fetch through the relation happens
			// exactly when kostenGroepInstance is not null.
			bool requiresFetch=false;
			requiresFetch |= (kostenGroepInstance != null);
			if (!requiresFetch)
			{
				// if no target entities are specified we are actually doing a GetMulti(). 
				return base.GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			else
			{
				// Unless SuppressClearInGetMulti is set, earlier contents are dropped first.
				// Otherwise the rows read are appended, and calling twice would hold each cost
				// item twice.
				if (!this.SuppressClearInGetMulti)
				{
					this.Clear();
				}
				// SelfServicing.
				DaoClasses.KostenPostDAO dao = FactoryClasses.DAOFactory.CreateKostenPostDAO();
				// Entities come from EntityFactoryToUse. A collection built with a null factory
				// produces no entities, so this fills nothing.
				return dao.GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, filter, kostenGroepInstance, pageNumber, pageSize);
			}
		}
		/// <summary>Deletes all related poly data in DB in one go using a projection and optional filter. Useful for deleting 
		/// auto-deleted related entities or attributes in many-to-many relations without retrieving the related entities first.</summary>
		/// <param name="kostenGroepInstance">target entity which: the related entity of entities in this collection.</param>
		/// <returns>Amount of deleted entity rows.</returns>
		public int DeleteMultiManyToOne(IEntity kostenGroepInstance)
		{
			DaoClasses.KostenPostDAO dao = FactoryClasses.DAOFactory.CreateKostenPostDAO();
			// Deletes in the database without loading entities, and the cost items held here stay
			// in the collection. Cost periods that refer to these items are not deleted by this
			// call.
			return dao.DeleteMulti(this.Transaction, kostenGroepInstance);
		}

		/// <summary>Updates all related poly data in DB in one go using a projection and optional filter. Useful for updating 
		/// auto-updated related entities or attributes in many-to-many relations without retrieving the related entities first.</summary>
		/// <param name="entityWithNewValues">Entity with new values only for the fields on which has to be filtered (e.g. MyEmployees,
		/// with an email adres specified) and a value set further on the target of the relation where the update has to be done.</param>
		/// <param name="kostenGroepInstance">target entity which: the related entity of entities in this collection.</param>
		/// <returns>Amount of updated entity rows.</returns>
		public int UpdateMultiManyToOne(KostenPostEntity entityWithNewValues, IEntity kostenGroepInstance)
		{
			DaoClasses.KostenPostDAO dao = FactoryClasses.DAOFactory.CreateKostenPostDAO();
			// Writes the changed fields of entityWithNewValues to every cost item of the given
			// group; the loaded entities are not refreshed.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, kostenGroepInstance);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to entity collection member of specified 
		/// entity instance. Collection member is a directed many-to-many/m:n relation</summary>
		/// <param name="faseInstance">target entity which is the related entity of entities in this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(IEntity faseInstance)
		{
			// Fetches cost items linked to the phase through their cost periods. An item with
			// several periods in the same phase is meant to appear once, but that depends on the
			// DAO query.
			return GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(faseInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to entity collection member of specified 
		/// entity instance. Collection member is a directed many-to-many/m:n relation</summary>
		/// <param name="faseInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(IEntity faseInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// No paging: page number and size 0.
			return GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(faseInstance, maxNumberOfItemsToReturn, sortClauses, 0, 0);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to entity collection member of specified 
		/// entity instance. Collection member is a directed many-to-many/m:n relation</summary>
		/// <param name="faseInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(IEntity faseInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, int pageNumber, int pageSize)
		{
			// Unlike the many-to-one fetch, there is no shortcut for a null phase: the collection
			// is cleared and the DAO is called anyway.
			if (!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}

			// SelfServicing.
			DaoClasses.KostenPostDAO dao = FactoryClasses.DAOFactory.CreateKostenPostDAO();
			// Runs in this collection's Transaction when set, so links created in that same
			// transaction are visible.
			return dao.GetMultiUsingFaseCollectionViaKostenPeriode(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, faseInstance, pageNumber, pageSize);
		}
		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to entity collection member of specified 
		/// entity instance. Collection member is a directed many-to-many/m:n relation</summary>
		/// <param name="faseInstance">target entity which is the related entity of entities in this collection.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetching the path for the entities in this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(IEntity faseInstance, IPrefetchPath prefetchPathToUse)
		{
			// Prefetch overload; there is no paging form with a prefetch path.
			return GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(faseInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, prefetchPathToUse);
		}

		/// <summary>Gets all entity element type specific multi polymorphic target entities, belonging to entity collection member of specified 
		/// entity instance. Collection member is a directed many-to-many/m:n relation</summary>
		/// <param name="faseInstance">target entity which: the related entity of entities in this collection.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="prefetchPathToUse">Prefetch path to use for prefetching the path for the entities in this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToManyUsingFaseCollectionViaKostenPeriode(IEntity faseInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPrefetchPath prefetchPathToUse)
		{
			// Same clear rule as above; with the flag set, the prefetched results are added to
			// what is already held.
			if (!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}

			// SelfServicing.
			DaoClasses.KostenPostDAO dao = FactoryClasses.DAOFactory.CreateKostenPostDAO();
			// The prefetch path loads related entities in extra queries after the main rows,
			// through the same transaction.
			return dao.GetMultiUsingFaseCollectionViaKostenPeriode(Transaction, this, maxNumberOfItemsToReturn, sortClauses, this.EntityFactoryToUse, faseInstance, prefetchPathToUse);
		}

		/// <summary>Returns a datatable with the specified DataColumns and the rows for all entities found using the filter.</summary>
		/// <param name="selectFilter">Filter for the retrieval.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">ORDER BY clauses.</param>
		/// <returns>resultset tabular datatable object</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Static; no instance sort or transaction, no relations, no paging.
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
			DaoClasses.KostenPostDAO dao = FactoryClasses.DAOFactory.CreateKostenPostDAO();
			// Filter is passed after the sort clauses; this DAO argument order must be kept.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Gets the collection of entities of type 'KostenPostEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Aggregate function to apply on field.</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPostFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// Totals over all cost item rows with the field's default expression unless
			// overridden.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Gets the collection of entities of type 'KostenPostEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPostFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Gets the collection of entities of type 'KostenPostEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <param name="filter">extra filter to limit the resultset.</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPostFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Gets the collection of entities of type 'KostenPostEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <param name="filter">extra filter to limit the resultset.</param>
		/// <param name="groupByClause">GroupByCollection to group the records in the resultset which are counted</param>
		/// <returns>Scalar value calculated.</returns>
		public object GetScalar(KostenPostFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Gets the collection of entities of type 'KostenPostEntity' which satisfy the predicate specified and
		/// have or don't have entities related which have to satisfy the predicate as well. 
		/// </summary>
		/// <param name="fieldIndex">Field to apply aggregate function on</param>
		/// <param name="expressionToExecute">Expression to execute for calculating the aggregate, use this instead of field specified in fieldIndex (field is mandatory)</param>
		/// <param name="aggregateToApply">AggregateFunction to apply</param>
		/// <param name="filter">extra filter to limit the resultset.</param>
		/// <param name="relations">The set of relations to walk to construct to total query.</param>
		/// <param name="groupByClause">GroupByCollection to group the records in the resultset which are counted</param>
		/// <returns>Scalar value calculated.</returns>
		public virtual object GetScalar(KostenPostFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// Only one field is selected, so the query returns a single value.
			EntityFields fieldsToSelect = new EntityFields(1);
			fieldsToSelect[0] = EntityFieldFactory.Create(fieldIndex);
			// A caller expression replaces the field's own; a null caller expression leaves an
			// existing one in place.
			if(fieldsToSelect[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToSelect[0].ExpressionToApply = expressionToExecute;
			}
			// A caller aggregate of None keeps the field's own aggregate; any other value replaces
			// it.
			if(fieldsToSelect[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToSelect[0].AggregateFunctionToApply = aggregateToApply;
			}
			DaoClasses.KostenPostDAO dao = FactoryClasses.DAOFactory.CreateKostenPostDAO();
			return dao.GetScalar(fieldsToSelect, this.Transaction, filter, relations, groupByClause);
		}

		#region Custom Collection code

		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object.</summary>		
		protected override IDao CreateDAOInstance()
		{
			// Lets base-class fetch and save code use the cost item DAO.
			return DAOFactory.CreateKostenPostDAO();
		}

		/// <summary>Creates a new Transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>		
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
		/// <summary>
		/// Sorts in memory by column index 3, not by name. If the order of the entity fields
		/// changes, this sorts on another field without any error. Always returns true.
		/// </summary>
		public bool SortOnSortNr()
		{
			this.Sort(3, ListSortDirection.Ascending);
			return true;
		}

        /// <summary>Retourneert de KostenPostEntity met het KostenPostId, indien niet gevonden: null.</summary>
        public KostenPostEntity GetKostenPostById(Guid id)
        {
            // Linear search over the loaded items only, with no database query; an item not yet
            // fetched is reported as null. The first match wins.
            foreach (KostenPostEntity kostenPost in this)
            {
                if (kostenPost.KostenPostId == id)
                    return kostenPost;
            }

            return null;
        }

        /// <summary>Retourneert de KostenPostEntity met de Naam, indien niet gevonden: null.</summary>
        public KostenPostEntity GetKostenPostByNaam(string naam)
        {
            // Exact, case-sensitive string comparison. With duplicate names the first in the
            // current order is returned, so the result depends on sorting. A null naam matches an
            // item whose Naam is null.
            foreach (KostenPostEntity kostenPost in this)
            {
                if (kostenPost.Naam == naam)
                    return kostenPost;
            }

            return null;
        }

        /// <summary>Retourneert alle KostenPostEntity die voor aggregatie bedoeld zijn.</summary>
        public List<KostenPostEntity> GetKostenpostenVoorAggregatie()
        {
            // The items meant for aggregation are the ones of type Aggregaat.
            return GetKostenPostenByType(Common.enmKostenpostType.standaardPost);
        }

        /// <summary>Retourneert alle KostenPostEntity die van het opgegeven type zijn.</summary>
        public List<KostenPostEntity> GetKostenPostenByType(Common.enmKostenpostType type)
        {
            // A fresh list is returned, never null; it is empty when nothing matches. The entities
            // in it are the same instances as in this collection.
            List<KostenPostEntity> returnValue = new List<KostenPostEntity>();

            foreach (KostenPostEntity kostenPost in this)
            {
                // KostenpostType is stored as an int, so the enum is cast for comparison. A stored
                // value that is not defined in the enum matches no type.
                if (kostenPost.KostenpostType == (int)type)
                    returnValue.Add(kostenPost);
            }

            return returnValue;
        }
		#endregion
	}
}
