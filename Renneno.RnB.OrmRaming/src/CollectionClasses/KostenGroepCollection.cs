using System;
using System.Collections.Generic;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for schema object 'Kosten_groep'.<br/><br/></summary>
	[Serializable]
	public class KostenGroepCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmRaming.EntityClasses.KostenGroepEntity>, Renneno.RnB.Common.Interfaces.ISortNrCollection
	{
		/// <summary>CTor</summary>
		public KostenGroepCollection()
			: base(new Renneno.RnB.OrmRaming.FactoryClasses.KostenGroepEntityFactory())
		{
		}
		
		/// <summary>CTor.<br/><br/>Will short circuit the sequential passed in. This constructor should be used not for 
		/// normal use cases, it is used by the LLBLGen framework itself. Use the CTor with 
		/// no parameters instead.</summary>
		/// <param name="initialContents">Short cut - supposed to contain the initial contents of the collection. Be very careful		///		when using this ctor.</param>
		public KostenGroepCollection(IList<Renneno.RnB.OrmRaming.EntityClasses.KostenGroepEntity> initialContents)
			: base(new Renneno.RnB.OrmRaming.FactoryClasses.KostenGroepEntityFactory())
		{
			// The items are added through AddRange after the base constructor runs, so the
			// collection starts empty and then takes the given list's entities in list order.
			AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use which is responsible for creating new entity objects of the actual type by this collection class</param>
		public KostenGroepCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
			: base(entityFactoryToUse)
		{
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected KostenGroepCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor

			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepKostenGroep (many to one). This overload wil not apply a filter and try to
		/// load all related entities available.<br/><br/>Will throw a PrefetchPathElementTypeMismatchException if the type
		/// of the passed in entity is not of a type where this collection contains entities which are the target of this relation.</summary>
		/// <param name="kostenGroepParentInstance">Entity which should be used as parent (related entity on the 'one'-side) to fetch the 
		/// related entities for this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepParentInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses, with no filter,
			// and page number and size of 0, which means no paging.
			return GetMultiManyToOne(kostenGroepParentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepKostenGroep (many to one)</summary>
		/// <param name="kostenGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KostenGroepKostenGroep relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KostenGroepKostenGroep, MaxNumberOfItemsToReturn=0, NoPrefetchPathOverride)</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepParentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Only the filter is added here; the limit and sort order still come from the
			// collection's current property values.
			return GetMultiManyToOne(kostenGroepParentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}
			
		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepKostenGroep (many to one)</summary>
		/// <param name="kostenGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order on the resultset. Use the SortExpression class to build sorting specifications.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KostenGroepKostenGroep relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KostenGroepKostenGroep, NoPrefetchPathOverride)</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepParentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Passes page number and size of 0, so the limit and sort given here apply to one
			// unpaged fetch.
			return GetMultiManyToOne(kostenGroepParentInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		
		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepKostenGroep (many to one)</summary>
		/// <param name="kostenGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order on the resultset. Use the SortExpression class to build sorting specifications.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KostenGroepKostenGroep relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KostenGroepKostenGroep)</remarks>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepParentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// Only a null parent counts as missing input, so any non-null entity of any type
			// passes this check and reaches the DAO.
			bool validatedInput = false;
			validatedInput |= kostenGroepParentInstance != null;
			if(!validatedInput)
			{
				// With no parent the call falls back to a plain filtered fetch over the whole
				// table, so a null parent loads every row that matches the filter rather than
				// none.
				return GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}

			// When SuppressClearInGetMulti is set, the fetched rows are added to what the
			// collection already holds, so repeated calls can leave entities from earlier fetches
			// in place.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}

			// create concrete DAO instance 
			Renneno.RnB.OrmRaming.DaoClasses.KostenGroepDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateKostenGroepDAO();
			// The collection passes itself in as the target, so the DAO fills this instance in
			// place, and the result only reports success, not the number of rows.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, kostenGroepParentInstance, pageNumber, pageSize);
		}

		/// <summary>Deletes all related entities in the database by the relation KostenGroepKostenGroep (many to one)</summary>
		/// <param name="kostenGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to delete all KostenGroep objects.</param>
		/// <returns>amount of deleted entities</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepParentInstance)
		{			
			// create concrete DAO instance 
			Renneno.RnB.OrmRaming.DaoClasses.KostenGroepDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateKostenGroepDAO();
			// This runs as one database delete through the collection's current Transaction, if
			// there is one, and leaves the entities already loaded in memory as they are.
			return dao.DeleteMulti(this.Transaction, kostenGroepParentInstance);
		}

		/// <summary>Updates in the database all entities in the DB related with the passed in entity using the relation KostenGroepKostenGroep (many to one)</summary>
		/// <param name="entityWithNewValues">The new values for the fields of the entities related to the one passed in, which are going to be updated.</param>
		/// <param name="kostenGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to update all related KostenGroep objects.</param>
		/// <returns>The amount of updated elements</returns>
		/// <remarks>UpdateMulti inits the change to be a single large UPDATE table SET ... WHERE query. Be carefull. Use the field update method of your Entity field to
		/// create UPDATEs as this method will create SQL like "SET fields = new value(using FieldType.ActionValue) for all entities matching filter". This can lead to unwanted results.<br/>
		/// Be aware that UpdateMulti with an action value can lead to concurrency exceptions. Update these fields using code outside LLBLGen.</remarks>
		public int UpdateMultiManyToOne(Renneno.RnB.OrmRaming.EntityClasses.KostenGroepEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepParentInstance)
		{			
			Renneno.RnB.OrmRaming.DaoClasses.KostenGroepDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateKostenGroepDAO();
			// Every row related to the parent receives the changed field values of
			// entityWithNewValues in one statement, and the entities held in this collection are
			// not refreshed.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, kostenGroepParentInstance);
		}
		
		/// <summary>Retrieves in a DataTable all entities which match the selectFilter. The 
		/// resultset contains only the selected fields.</summary>
		/// <param name="selectFilter">The select filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the elements in the resultset. Use the SortExpression class to build sort specifications.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Relations are left null and page number and size are 0, so only the root table is
			// queried and the whole result is returned unpaged.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, null, 0, 0);
		}

		/// <summary>Retrieves in a DataTable all entities which match the selectFilter. The 
		/// resultset contains only the selected fields.</summary>
		/// <param name="selectFilter">The select filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the elements in the resultset. Use the SortExpression class to build sort specifications.</param>
		/// <param name="relations">RelationCollection instance which holds the relations to walk to get to the elements from the root element.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			// Page number and size of 0 mean no paging.
			return GetMultiAsDataTable(selectFilter, maxNumberOfItemsToReturn, sortClauses, relations, 0, 0);
		}
		/// <summary>Retrieves in a DataTable all entities which match the selectFilter. The 
		/// resultset contains only the selected fields.</summary>
		/// <param name="selectFilter">The select filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the elements in the resultset. Use the SortExpression class to build sort specifications.</param>
		/// <param name="relations">RelationCollection instance which holds the relations to walk to get to the elements from the root element.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The amount of elements per page</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, int pageNumber, int pageSize)
		{
			Renneno.RnB.OrmRaming.DaoClasses.KostenGroepDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateKostenGroepDAO();
			// This method is static, so it runs without this collection's Transaction and cannot
			// see its uncommitted changes. Note that the DAO takes the arguments in a different
			// order than this method.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(KostenGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// Passes no expression, filter, relations or group-by, so the aggregate is taken over
			// every row of the table.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}


		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(KostenGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(KostenGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, null);
		}

		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="groupByClause">group by clause</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(KostenGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Relations are left null here, so a group-by or filter can only refer to fields of
			// this entity's own table.
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, filter, null, groupByClause);
		}

		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <param name="relations">RelationCollection instance which holds the relations to walk to get to the elements from the root element.</param>
		/// <param name="groupByClause">group by clause</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public virtual object GetScalar(KostenGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Exactly one field is selected, because a scalar query returns a single value.
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fieldsToSelect = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fieldsToSelect[0] = Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// An expression already set on the field is kept unless the caller passes one; a null
			// argument never clears it.
			if(fieldsToSelect[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToSelect[0].ExpressionToApply = expressionToExecute;
			}
			// Likewise, an aggregate already set on the field is kept when the caller passes None.
			// Any other value replaces it.
			if(fieldsToSelect[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None ||
				aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				// aggregateToApply says set it so use that instead
				fieldsToSelect[0].AggregateFunctionToApply = aggregateToApply;
			}

			// create concrete DAO instance 
			Renneno.RnB.OrmRaming.DaoClasses.KostenGroepDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateKostenGroepDAO();
			// The query runs in this collection's current Transaction, so it sees uncommitted work
			// in that same transaction.
			return dao.GetScalar(fieldsToSelect, this.Transaction, filter, relations, groupByClause);
		}

		#region Custom Collection Code
		// __LLBLGENPRO_USER_CODE_REGION_START CollectionMethods
		/// <summary>Creates the DAO instance used by this collection.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// The base class uses this DAO for its own fetches and saves, so it must stay of the
			// same entity type as the one the factory in the constructors creates.
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateKostenGroepDAO();
		}

		/// <summary>Returns a new transaction</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions the collection starts itself use the project's own Transaction helper
			// with the given isolation level and name.
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}
		/// <summary>
		/// Sorteert in opklimmende volgorde op het SortNr-veld.
		/// </summary>
		/// <returns>Altijd true.</returns>
		public bool SortOnSortNr()
		{
			// Field 3 is taken as SortNr by position. This sorts only the entities already in
			// memory and sends no query. If the field order of the entity changes, this index must
			// change with it.
			Sort(3, System.ComponentModel.ListSortDirection.Ascending);
			// The result is fixed at true, so callers through ISortNrCollection cannot find out
			// whether the sort took effect.
			return true;
		}
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion
}
}
