///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 3.1
// Code is generated from templates: SD.TemplateBindings.SharedTemplates
//////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.ComponentModel;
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
	/// <summary>Collection class for storing and retrieving collections of FaseEntity objects. <br/><br/></summary>
	[Serializable]
	public class FaseCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmRaming.EntityClasses.FaseEntity>, 
	Renneno.RnB.Common.Interfaces.ISortNrCollection
	
	{
		/// <summary>CTor</summary>
		public FaseCollection() : base(new Renneno.RnB.OrmRaming.FactoryClasses.FaseEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="initialContents">The initial contents of this collection.</param>
		public FaseCollection(IList<Renneno.RnB.OrmRaming.EntityClasses.FaseEntity> initialContents) : base(new Renneno.RnB.OrmRaming.FactoryClasses.FaseEntityFactory())
		{
			// AddRange runs after the base constructor has set up the factory, so the initial
			// contents are added to a fully built collection.
			this.AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public FaseCollection(IEntityFactory entityFactoryToUse) : base(entityFactoryToUse)
		{
		}
		
		/// <summary> CTor for deserialization</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Serialization context</param>
		protected FaseCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }
		
		/// <summary> Gets multi-many related entities of type 'FaseEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together.</summary>
		/// <param name="settingFaseringInstance">SettingFaseringEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity settingFaseringInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses, no extra filter,
			// and page number and size 0.
			return GetMultiManyToOne(settingFaseringInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary> Gets multi-many related entities of type 'FaseEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together.</summary>
		/// <param name="filter">Extra filter to limit the FaseEntity entities to retrieve when fetching the entities in this collection</param>
		/// <param name="settingFaseringInstance">SettingFaseringEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity settingFaseringInstance, IPredicateExpression filter)
		{
			// Same defaults as the single-argument form, with the filter AND-ed onto the relation
			// to the SettingFasering instance.
			return GetMultiManyToOne(settingFaseringInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}

		/// <summary> Gets multi-many related entities of type 'FaseEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If no sorting is required, pass null.</param>
		/// <param name="filter">Extra filter to limit the FaseEntity entities to retrieve when fetching the entities in this collection</param>
		/// <param name="settingFaseringInstance">SettingFaseringEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(IEntity settingFaseringInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			// Page number and size 0 are passed on to the paging overload.
			return GetMultiManyToOne(settingFaseringInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		
		/// <summary> Gets multi-many related entities of type 'FaseEntity' to the passed entity using the relation specified with FilterBucket(s). Filters are used for the 'recursive' part of the query (the part below the relation) and are AND-ed together. <br/><br/>
		/// If no related entity is passed, a normal fetch using the filter is performed.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset. If no sorting is required, pass null.</param>
		/// <param name="filter">Extra filter to limit the FaseEntity entities to retrieve when fetching the entities in this collection</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <param name="settingFaseringInstance">SettingFaseringEntity instance to be used as a qualifier for the relations to navigate</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool GetMultiManyToOne(IEntity settingFaseringInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// The flag ends true only when a SettingFasering instance is given.
			bool validParameters = false;
			validParameters |= (settingFaseringInstance!=null);
			if(!validParameters)
			{
				// With no related instance this is an ordinary filtered fetch without relations.
				return GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}
			// Unless clearing is suppressed, earlier contents are dropped, so the collection holds
			// only this result; otherwise results are appended.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			// A fresh DAO is made for every call.
			Renneno.RnB.OrmRaming.DaoClasses.FaseDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateFaseDAO());
			// The collection's current Transaction is passed, so the fetch joins any transaction
			// the collection takes part in.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, settingFaseringInstance, pageNumber, pageSize);
		}

		/// <summary> Deletes entities from the persistent storage which are related to the passed entity. Uses the relation setup named: SettingFaseringByToepassenFase. 
		/// </summary>
		/// <param name="settingFaseringInstance">An instance of type SettingFaseringEntity to use as a filter in a Delete Query.</param>
		/// <returns>the amount of entities deleted</returns>
		public int DeleteMultiManyToOne(IEntity settingFaseringInstance)
		{
			// One delete query for all rows related to the instance; the entities held in memory
			// are not removed.
			Renneno.RnB.OrmRaming.DaoClasses.FaseDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateFaseDAO());
			return dao.DeleteMulti(this.Transaction, settingFaseringInstance);
		}

		/// <summary> Updates in the persistent storage the entities in this collection, using the FieldValues in the collection and the values of the fields in entityWithNewValues which are changed (IsDirty). The update is made in bulk fashion, meaning through a query. 
		/// </summary>
		/// <param name="entityWithNewValues">Entity with new values to set.</param>
		/// <param name="settingFaseringInstance">An instance of type SettingFaseringEntity to use as a filter in an Update Query.</param>
		/// <returns>the amount of entities affected</returns>
		public int UpdateMultiManyToOne(Renneno.RnB.OrmRaming.EntityClasses.FaseEntity entityWithNewValues, IEntity settingFaseringInstance)
		{
			// Only fields changed (IsDirty) in entityWithNewValues are written, in one update
			// query filtered on the SettingFasering instance; the in-memory entities are not
			// refreshed.
			Renneno.RnB.OrmRaming.DaoClasses.FaseDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateFaseDAO());
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, settingFaseringInstance);
		}

		/// <summary> Gets a datatable with all rows for the correctly typed entities given by the fields passed in.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">Sort clauses to sort the resultset with before returning it. If no sorting is required, pass null.</param>
		/// <param name="selectFilter">The predicate to use as a filter for the query.</param>
		/// <returns>Datatable with the results</returns>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// No relations and page number and size 0 are passed on.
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
			// Static, so it runs without the collection's Transaction.
			Renneno.RnB.OrmRaming.DaoClasses.FaseDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateFaseDAO());
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <returns>the aggregate value calculated</returns>
		public object GetScalar(FaseFieldIndex fieldIndex, AggregateFunction aggregateToApply)
		{
			// No expression, filter, relations or group-by, so the aggregate runs over all Fase
			// rows.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}

		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="expressionToExecute">The expression to execute, which is either a field or a function, e.g. CustomerFieldIndex.CompanyName + CustomerFieldIndex.CompanyName</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <returns>the aggregate value calculated</returns>
		public object GetScalar(FaseFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply)
		{
			// Expression is applied before aggregation; no filter, relations or group-by.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}
		
		/// <summary>Calculates and returns the aggregate based on the field specified, using the aggregate function specifed. If a filter is specified the calculation is done over the rows specified by the filter only.</summary>
		/// <param name="fieldIndex">Field which has to be calculated</param>
		/// <param name="expressionToExecute">The expression to execute, which is either a field or a function, e.g. CustomerFieldIndex.CompanyName + CustomerFieldIndex.CompanyName</param>
		/// <param name="aggregateToApply">The aggregate function to apply over the field</param>
		/// <param name="filter">The filter to apply</param>
		/// <returns>the aggregate value calculated</returns>
		public object GetScalar(FaseFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter)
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
		public object GetScalar(FaseFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IGroupByCollection groupByClause)
		{
			// The relations argument is null, so the filter and group-by may only use Fase fields.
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
		public virtual object GetScalar(FaseFieldIndex fieldIndex, IExpression expressionToExecute, AggregateFunction aggregateToApply, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			// Exactly one field is selected, so the query returns a single value.
			EntityFields fieldsToSelect = new EntityFields(1);
			fieldsToSelect[0] = EntityFieldFactory.Create(fieldIndex);
			// An existing expression is kept only when none is passed; a non-null argument always
			// replaces it.
			if(fieldsToSelect[0].ExpressionToApply==null || expressionToExecute!=null)
			{
				fieldsToSelect[0].ExpressionToApply = expressionToExecute;
			}
			// An existing aggregate is kept unless a function other than None is passed.
			if(fieldsToSelect[0].AggregateFunctionToApply == AggregateFunction.None || aggregateToApply != AggregateFunction.None)
			{
				fieldsToSelect[0].AggregateFunctionToApply = aggregateToApply;
			}
			Renneno.RnB.OrmRaming.DaoClasses.FaseDAO dao = (Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateFaseDAO());
			// Runs in the collection's Transaction; the result may be null or DBNull when no rows
			// match.
			return dao.GetScalar(fieldsToSelect, this.Transaction, filter, relations, groupByClause);
		}

		/// <summary>Creates a new DAO instance so code in the base class can use the proper DAO object.</summary>
		/// <returns>a new DAO instance</returns>
		protected override IDao CreateDAOInstance()
		{
			// The base class calls this to get the DAO for Fase.
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateFaseDAO();
		}

		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation">The level of isolation.</param>
		/// <param name="name">The name.</param>
		/// <returns>a new transaction object</returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			// The base class calls this when it has to start its own transaction.
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}

		#region Included Code

		#region ISortNrCollection Members

        /// <summary>
        /// Sorts the items already in memory, lowest SortNr first, without a database query; always
        /// returns true.
        /// </summary>
        public bool SortOnSortNr()
        {
            // The field index is cast to int because the base Sort takes the index of the field to
            // sort on.
            this.Sort((int) FaseFieldIndex.SortNr, ListSortDirection.Ascending);
            return true;
        }

        /// <summary>
        /// Returns the item with the highest SortNr that is still below the SortNr of the given
        /// phase, or null if there is none; the list need not be sorted. Example: SortNr 1, 3, 5
        /// and a phase with 4 gives the item with 3.
        /// </summary>
        public Renneno.RnB.OrmRaming.EntityClasses.FaseEntity GetVorigeFase(Renneno.RnB.OrmRaming.EntityClasses.FaseEntity fase)
        {
            // Stays null when no item has a lower SortNr, such as for the first phase.
            Renneno.RnB.OrmRaming.EntityClasses.FaseEntity vorigeFase = null;
            foreach (var entity in this)
            {
                // Strictly lower, so the given phase itself and items with the same SortNr are
                // never picked; with duplicate SortNr values below, the first one met in the list
                // wins.
                if (entity.SortNr < fase.SortNr)
                {
                    // Keeps the closest lower SortNr seen so far.
                    if (vorigeFase == null || entity.SortNr > vorigeFase.SortNr)
                        vorigeFase = entity;
                }
            }
            // Because of the strict comparison above this reference check cannot match; the result
            // stands as found.
            if (vorigeFase == fase)
                vorigeFase = null;
            return vorigeFase; // in case there's no vorigeFase
        }

        /// <summary>
        /// Linear search over the items in memory; returns the first match, or null when no item
        /// has this id, without querying the database.
        /// </summary>
        public Renneno.RnB.OrmRaming.EntityClasses.FaseEntity GetById(Guid faseId)
        {
            foreach (var entity in this)
                if (entity.FaseId == faseId)
                    return entity;
            return null;
        }

		#endregion

		#endregion
	}
}
