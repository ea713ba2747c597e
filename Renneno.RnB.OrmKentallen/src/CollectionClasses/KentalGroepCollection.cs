using System;
using System.Collections.Generic;

namespace Renneno.RnB.OrmKentallen.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of KentalGroepEntity objects.<br/><br/></summary>
	[Serializable]
	public class KentalGroepCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase<Renneno.RnB.OrmKentallen.EntityClasses.KentalGroepEntity>, Renneno.RnB.Common.Interfaces.ISortNrCollection
	{
		/// <summary>CTor</summary>
		public KentalGroepCollection()
			: base(new Renneno.RnB.OrmKentallen.FactoryClasses.KentalGroepEntityFactory())
		{
		}
		
		/// <summary>CTor.<br/><br/>Will short circuit the sequential passed in. This constructor should be used not for 
		/// normal use cases, it is used by the LLBLGen framework itself. Use the CTor with 
		/// no parameters instead.</summary>
		/// <param name="initialContents">Short cut - supposed to contain the initial contents of the collection. Be very careful		///		when using this ctor.</param>
		public KentalGroepCollection(IList<Renneno.RnB.OrmKentallen.EntityClasses.KentalGroepEntity> initialContents)
			: base(new Renneno.RnB.OrmKentallen.FactoryClasses.KentalGroepEntityFactory())
		{
			AddRange(initialContents);
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">The factory to use which is responsible for creating new entity objects of the actual type by this collection class</param>
		public KentalGroepCollection(SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
			: base(entityFactoryToUse)
		{
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected KentalGroepCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor

			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Fills itself with all entities related to the passed in entity by the relation KentalGroepKentalGroep (many to one). This overload wil not apply a filter and try to
		/// load all related entities available.<br/><br/>Will throw a PrefetchPathElementTypeMismatchException if the type
		/// of the passed in entity is not of a type where this collection contains entities which are the target of this relation.</summary>
		/// <param name="kentalGroepParentInstance">Entity which should be used as parent (related entity on the 'one'-side) to fetch the 
		/// related entities for this collection.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kentalGroepParentInstance)
		{
			return GetMultiManyToOne(kentalGroepParentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null, 0, 0);
		}

		/// <summary>Fills itself with all entities related to the passed in entity by the relation KentalGroepKentalGroep (many to one)</summary>
		/// <param name="kentalGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KentalGroepKentalGroep relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KentalGroepKentalGroep, MaxNumberOfItemsToReturn=0, NoPrefetchPathOverride)</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kentalGroepParentInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiManyToOne(kentalGroepParentInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter, 0, 0);
		}
			
		/// <summary>Fills itself with all entities related to the passed in entity by the relation KentalGroepKentalGroep (many to one)</summary>
		/// <param name="kentalGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order on the resultset. Use the SortExpression class to build sorting specifications.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KentalGroepKentalGroep relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KentalGroepKentalGroep, NoPrefetchPathOverride)</remarks>
		public bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kentalGroepParentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{
			return GetMultiManyToOne(kentalGroepParentInstance, maxNumberOfItemsToReturn, sortClauses, filter, 0, 0);
		}
		
		/// <summary>Fills itself with all entities related to the passed in entity by the relation KentalGroepKentalGroep (many to one)</summary>
		/// <param name="kentalGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to fetch the 
		/// 'child' collection to</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order on the resultset. Use the SortExpression class to build sorting specifications.</param>
		/// <param name="filter">Extra filter to limit the resultset.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise, for example: if filter contained a contradiction</returns>
		/// <remarks>Will throw a PrefetchPathElementTypeMismatchException if the type of the passed in entity is not of a type where this collection contains the 
		/// entities which are the target of the KentalGroepKentalGroep relation or if the prefetch path element passed in contains different sorting than 
		/// those already in this collection.
		/// (KentalGroepKentalGroep)</remarks>
		public virtual bool GetMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kentalGroepParentInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter, int pageNumber, int pageSize)
		{
			bool validatedInput = false;
			validatedInput |= kentalGroepParentInstance != null;
			if(!validatedInput)
			{
				return GetMulti(filter, maxNumberOfItemsToReturn, sortClauses, null, pageNumber, pageSize);
			}

			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}

			// create concrete DAO instance 
			Renneno.RnB.OrmKentallen.DaoClasses.KentalGroepDAO dao = Renneno.RnB.OrmKentallen.FactoryClasses.DAOFactory.CreateKentalGroepDAO();
			return dao.GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, filter, kentalGroepParentInstance, pageNumber, pageSize);
		}

		/// <summary>Deletes all related entities in the database by the relation KentalGroepKentalGroep (many to one)</summary>
		/// <param name="kentalGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to delete all KentalGroep objects.</param>
		/// <returns>amount of deleted entities</returns>
		public int DeleteMultiManyToOne(SD.LLBLGen.Pro.ORMSupportClasses.IEntity kentalGroepParentInstance)
		{			
			// create concrete DAO instance 
			Renneno.RnB.OrmKentallen.DaoClasses.KentalGroepDAO dao = Renneno.RnB.OrmKentallen.FactoryClasses.DAOFactory.CreateKentalGroepDAO();
			return dao.DeleteMulti(this.Transaction, kentalGroepParentInstance);
		}

		/// <summary>Updates in the database all entities in the DB related with the passed in entity using the relation KentalGroepKentalGroep (many to one)</summary>
		/// <param name="entityWithNewValues">The new values for the fields of the entities related to the one passed in, which are going to be updated.</param>
		/// <param name="kentalGroepParentInstance">Entity to use as the parent (related entity on the 'one'-side) to update all related KentalGroep objects.</param>
		/// <returns>The amount of updated elements</returns>
		/// <remarks>UpdateMulti inits the change to be a single large UPDATE table SET ... WHERE query. Be carefull. Use the field update method of your Entity field to
		/// create UPDATEs as this method will create SQL like "SET fields = new value(using FieldType.ActionValue) for all entities matching filter". This can lead to unwanted results.<br/>
		/// Be aware that UpdateMulti with an action value can lead to concurrency exceptions. Update these fields using code outside LLBLGen.</remarks>
		public int UpdateMultiManyToOne(Renneno.RnB.OrmKentallen.EntityClasses.KentalGroepEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IEntity kentalGroepParentInstance)
		{			
			Renneno.RnB.OrmKentallen.DaoClasses.KentalGroepDAO dao = Renneno.RnB.OrmKentallen.FactoryClasses.DAOFactory.CreateKentalGroepDAO();
			return dao.UpdateMulti(entityWithNewValues, this.Transaction, kentalGroepParentInstance);
		}
		
		/// <summary>Retrieves in a DataTable all entities which match the selectFilter. The 
		/// resultset contains only the selected fields.</summary>
		/// <param name="selectFilter">The select filter to apply</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of the elements in the resultset. Use the SortExpression class to build sort specifications.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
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
			Renneno.RnB.OrmKentallen.DaoClasses.KentalGroepDAO dao = Renneno.RnB.OrmKentallen.FactoryClasses.DAOFactory.CreateKentalGroepDAO();
			return dao.GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(KentalGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, null, aggregateToApply, null, null, null);
		}


		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(KentalGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply)
		{
			return GetScalar(fieldIndex, expressionToExecute, aggregateToApply, null, null, null);
		}

		/// <summary>Retrieves in a scalar value the aggregateToApply result.</summary>
		/// <param name="fieldIndex">Field index of field to base aggregate result on</param>
		/// <param name="expressionToExecute">Expression to execute.</param>
		/// <param name="aggregateToApply">aggregate to execute</param>
		/// <param name="filter">Extra filter to limit the resultset</param>
		/// <returns>scalar value for the aggregate requested, type is determined by aggregate chosen</returns>
		public object GetScalar(KentalGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter)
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
		public object GetScalar(KentalGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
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
		public virtual object GetScalar(KentalGroepFieldIndex fieldIndex, SD.LLBLGen.Pro.ORMSupportClasses.IExpression expressionToExecute, SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction aggregateToApply, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate filter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations, SD.LLBLGen.Pro.ORMSupportClasses.IGroupByCollection groupByClause)
		{
			SD.LLBLGen.Pro.ORMSupportClasses.EntityFields fieldsToSelect = new SD.LLBLGen.Pro.ORMSupportClasses.EntityFields(1);
			fieldsToSelect[0] = Renneno.RnB.OrmKentallen.FactoryClasses.EntityFieldFactory.Create(fieldIndex);
			if(fieldsToSelect[0].ExpressionToApply == null || expressionToExecute != null)
			{
				fieldsToSelect[0].ExpressionToApply = expressionToExecute;
			}
			if(fieldsToSelect[0].AggregateFunctionToApply == SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None ||
				aggregateToApply != SD.LLBLGen.Pro.ORMSupportClasses.AggregateFunction.None)
			{
				fieldsToSelect[0].AggregateFunctionToApply = aggregateToApply;
			}

			// create concrete DAO instance 
			Renneno.RnB.OrmKentallen.DaoClasses.KentalGroepDAO dao = Renneno.RnB.OrmKentallen.FactoryClasses.DAOFactory.CreateKentalGroepDAO();
			return dao.GetScalar(fieldsToSelect, this.Transaction, filter, relations, groupByClause);
		}

		#region Custom Collection Code
		// __LLBLGENPRO_USER_CODE_REGION_START CollectionMethods
		/// <summary>Creates the DAO instance used by this collection.</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.IDao CreateDAOInstance()
		{
			return Renneno.RnB.OrmKentallen.FactoryClasses.DAOFactory.CreateKentalGroepDAO();
		}

		/// <summary>Returns a new transaction</summary>
		protected override SD.LLBLGen.Pro.ORMSupportClasses.ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Renneno.RnB.OrmKentallen.HelperClasses.Transaction(levelOfIsolation, name);
		}
		/// <summary>
		/// Sorteert in opklimmende volgorde op het SortNr-veld.
		/// </summary>
		/// <returns>Altijd true.</returns>
		public bool SortOnSortNr()
		{
			Sort((int)Renneno.RnB.OrmKentallen.KentalGroepFieldIndex.SortNr, System.ComponentModel.ListSortDirection.Ascending);
			return true;
		}
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion
}
}
