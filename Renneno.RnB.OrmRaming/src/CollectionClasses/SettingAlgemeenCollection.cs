using System;
using System.Collections.Generic;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for schema object 'Setting_Algemeen'.<br/><br/></summary>
	[Serializable]
	public class SettingAlgemeenCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity>
	{
		/// <summary>CTor</summary>
		public SettingAlgemeenCollection()
			: base(new Renneno.RnB.OrmRaming.FactoryClasses.SettingAlgemeenEntityFactory())
		{
		}
		
		/// <summary>CTor.<br/><br/>Will short circuit the sequential passed in. This constructor should be used not for 
		/// normal use cases, it is used by the LLBLGen framework itself. Use the CTor with 
		/// no parameters instead.</summary>
		/// <param name="initialContents">Short cut - supposed to contain the initial contents of the collection. Be very careful		///		when using this ctor.</param>
		public SettingAlgemeenCollection(IList<Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity> initialContents)
			: base(new Renneno.RnB.OrmRaming.FactoryClasses.SettingAlgemeenEntityFactory())
		{
			// The items are added through AddRange after the base constructor runs, so the
			// collection starts empty and then takes the given list's entities in list order.
			AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use which is responsible for creating new entity objects of the actual type by this collection class</param>
		public SettingAlgemeenCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
			: base(entityFactoryToUse)
		{
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected SettingAlgemeenCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor

			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepSettingAlgemeen (many to one). This overload wil not apply a filter and try to
		/// load all related entities available.<br/><br/>Will throw a PrefetchPathElementTypeMismatchException if the type
		/// of the passed in entity is not of a type where this collection contains entities which are the target of this relation.</summary>
		/// <param name="kostenGroepInstance">Entity which should be used as parent (related entity on the 'one'-side) to fetch the 
		/// related entities for this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepInstance)
		{
			// Uses the collection's own MaxNumberOfItemsToReturn and SortClauses, with no filter,
			// and page number and size of 0, which means no paging.
			return GetMultiManyToOne(kostenGroepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepSettingAlgemeen (many to one)</summary>
		/// <param name="kostenGroepInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KostenGroepSettingAlgemeen relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KostenGroepSettingAlgemeen, MaxNumberOfItemsToReturn=0, NoPrefetchPathOverride)</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Only the filter is added here; the limit and sort order still come from the
			// collection's current property values.
			return GetMultiManyToOne(kostenGroepInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}
			
		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepSettingAlgemeen (many to one)</summary>
		/// <param name="kostenGroepInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order on the resultset. Use the SortExpression class to build sorting specifications.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KostenGroepSettingAlgemeen relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KostenGroepSettingAlgemeen, NoPrefetchPathOverride)</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			// Passes page number and size of 0, so the limit and sort given here apply to one
			// unpaged fetch.
			return GetMultiManyToOne(kostenGroepInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		
		/// <summary>Fills itself with all entities related to the passed in entity by the relation KostenGroepSettingAlgemeen (many to one)</summary>
		/// <param name="kostenGroepInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order on the resultset. Use the SortExpression class to build sorting specifications.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KostenGroepSettingAlgemeen relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KostenGroepSettingAlgemeen)</remarks>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			// Only a null cost group counts as missing input; any non-null entity passes on to the
			// DAO.
			bool validatedInput = false;
			validatedInput |= kostenGroepInstance != null;
			if(!validatedInput)
			{
				// With no cost group the call falls back to a plain filtered fetch, so a null
				// argument loads every setting that matches the filter, not only those of one
				// group.
				return GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}

			// When SuppressClearInGetMulti is set, the new rows are added to the settings already
			// held, so earlier results stay in the collection.
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}

			// create concrete DAO instance 
			Renneno.RnB.OrmRaming.DaoClasses.SettingAlgemeenDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingAlgemeenDAO();
			// The DAO fills this collection in place, and the returned value only reports success.
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, kostenGroepInstance, pageNumber, pageSize);
		}

		/// <summary>Deletes all related entities in the database by the relation KostenGroepSettingAlgemeen (many to one)</summary>
		/// <param name="kostenGroepInstance">Entity to use as the parent (related entity on the 'one'-side) to delete all SettingAlgemeen objects.</param>
		/// <returns>amount of deleted entities</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepInstance)
		{			
			// create concrete DAO instance 
			Renneno.RnB.OrmRaming.DaoClasses.SettingAlgemeenDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingAlgemeenDAO();
			// This deletes every setting row of the given cost group in one database statement
			// through the current Transaction; the loaded entities are left untouched.
			return dao.DeleteMulti(this.Transaction, kostenGroepInstance);
		}

		/// <summary>Updates in the database all entities in the DB related with the passed in entity using the relation KostenGroepSettingAlgemeen (many to one)</summary>
		/// <param name="entityWithNewValues">The new values for the fields of the entities related to the one passed in, which are going to be updated.</param>
		/// <param name="kostenGroepInstance">Entity to use as the parent (related entity on the 'one'-side) to update all related SettingAlgemeen objects.</param>
		/// <returns>The amount of updated elements</returns>
		/// <remarks>UpdateMulti inits the change to be a single large UPDATE table SET ... WHERE query. Be carefull. Use the field update method of your Entity field to
		/// create UPDATEs as this method will create SQL like "SET fields = new value(using FieldType.ActionValue) for all entities matching filter". This can lead to unwanted results.<br/>
		/// Be aware that UpdateMulti with an action value can lead to concurrency exceptions. Update these fields using code outside LLBLGen.</remarks>
		public int UpdateMultiManyToOne(Renneno.RnB.OrmRaming.EntityClasses.SettingAlgemeenEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity kostenGroepInstance)
		{			
			Renneno.RnB.OrmRaming.DaoClasses.SettingAlgemeenDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingAlgemeenDAO();
			// Every setting of the cost group receives the changed fields of entityWithNewValues
			// in one statement; the entities in memory are not refreshed.
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, kostenGroepInstance);
		}
		
		/// <summary>Retrieves in a DataTable all entities which match the selectFilter. The 
		/// resultset contains only the selected fields.</summary>
		/// <param name="selectFilter">The select filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the elements in the resultset. Use the SortExpression class to build sort specifications.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// Relations are left null and page number and size are 0, so only this table is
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
			Renneno.RnB.OrmRaming.DaoClasses.SettingAlgemeenDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingAlgemeenDAO();
			// This method is static, so no collection Transaction takes part. Note that the DAO
			// takes the filter after the sort clauses.
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(SettingAlgemeenFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			// Passes no expression, filter, relations or group-by, so the aggregate is taken over
			// every settings row.
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}


		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(SettingAlgemeenFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(SettingAlgemeenFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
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
		public object GetScalar(SettingAlgemeenFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Relations are null, so the filter and group-by may only use fields of this table.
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
		public virtual object GetScalar(SettingAlgemeenFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			// Exactly one field is selected, because a scalar query returns a single value.
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fieldsToSelect = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fieldsToSelect[0] = Renneno.RnB.OrmRaming.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			// An expression already on the field is kept unless the caller passes one; passing
			// null never clears it.
			if(fieldsToSelect[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToSelect[0].ExpressionToApply = expressionToExecute;
			}
			// An aggregate already on the field is kept when the caller passes None. Any other
			// value replaces it.
			if(fieldsToSelect[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None ||
				aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				// aggregateToApply says set it so use that instead
				fieldsToSelect[0].AggregateFunctionToApply = aggregateToApply;
			}

			// create concrete DAO instance 
			Renneno.RnB.OrmRaming.DaoClasses.SettingAlgemeenDAO dao = Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingAlgemeenDAO();
			// The query runs in this collection's Transaction, so it sees uncommitted work in that
			// transaction.
			return dao.GetScalar(fieldsToSelect, this.Transaction, filter, relations, groupByClause);
		}
		#region Custom Collection Code
		// __LLBLGENPRO_USER_CODE_REGION_START CollectionMethods
		/// <summary>Creates the DAO instance used by this collection.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			// The base class uses this DAO for its own fetches and saves, so it must match the
			// entity factory given in the constructors.
			return Renneno.RnB.OrmRaming.FactoryClasses.DAOFactory.CreateSettingAlgemeenDAO();
		}

		/// <summary>Returns a new transaction</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			// Transactions the collection starts itself use the project's Transaction helper with
			// the given isolation level and name.
			return new Renneno.RnB.OrmRaming.HelperClasses.Transaction(levelOfIsolation, name);
		}
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion
}
}
