/////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.6
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.RelationClasses;

namespace Renneno.RnB.OrmRaming.DaoClasses
{
	/// <summary>
	/// DAO class for table 'AlgInvoerItem'.<br/><br/>
	/// </summary>
	public class AlgInvoerItemDAO : DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public AlgInvoerItemDAO()
			: base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, "AlgInvoerItemEntity", new AlgInvoerItemEntityFactory())
		{
		}

	
		/// <summary>
		/// CTor.
		/// </summary>
		/// <param name="inheritanceInfoProviderToUse">Inheritance info provider to use.</param>
		/// <param name="dqeToUse">Dynamic query engine to use.</param>
		/// <param name="typeOfInheritance">Type of inheritance hierarchy this DAO is using.</param>
		/// <param name="entityName">Name of the entity this factory is for.</param>
		/// <param name="entityFactory">EntityFactory to use when creating entities.</param>
		internal AlgInvoerItemDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory)
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary>
		/// Retrieves all entities of type 'AlgInvoerItemEntity' which have a relation to the specified instance of 'SettingAlgemeenEntity' whereby the foreign key field in target entity is containing the primary key of the passed in entity. For example, for Customer 1 - Order m, passing in an instance of Customer will retrieve all Order instances related to this specific customer. The query will be executed on the supplied transaction.
		/// </summary>
		/// <param name="containingTransaction">The transaction object to use for executing the query.</param>
		/// <param name="collectionToFill">Collection to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort order of retrieval. Set it to null, if you don't want any sorting to be done.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <param name="filter">Additional filter to supply. If more than one is needed, pass in an encapsulating PredicateExpression. Entity filters will be added to this filter.</param>
		/// <param name="settingAlgemeenInstance">SettingAlgemeenEntity instance to use as the related entity for retrieving related entities.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity settingAlgemeenInstance, int pageNumber, int pageSize)
		{
			// This sets the factory on the DAO instance itself, so it stays in effect for later
			// calls on the same instance.
			base.EntityFactoryToUse = entityFactoryToUse;
			// A fresh field set is made per call so the predicate below refers to the
			// AlgInvoerItem fields of this query only.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.AlgInvoerItemEntity);
			// With a null related instance the filter is empty, so without an extra filter every
			// row is selected.
			IPredicateExpression selectFilter = CreateFilterUsingForeignKeys(settingAlgemeenInstance, fieldsToReturn);

			if(filter != null)
			{
				// The caller's filter is ANDed onto the foreign key filter, so it can only narrow
				// the result to the related rows.
				selectFilter.AddWithAnd(filter);
			}

			// The three nulls mean no extra relations, prefetch path or excluded fields; paging
			// uses pageNumber and pageSize as given.
			return  PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, null, null, pageNumber, pageSize);
		}

		/// <summary>
		/// Performs the GetMulti query DataTable fill action for the DataTable specified. Used for typed datatables By the DAO code which uses the dataaccess adapter. 
		/// Executes the named query if obtaining the data returns an empty set.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to include in the specification. Can be null.</param>
		/// <param name="selectFilter">Predicate to use in the filter. Can be null.</param>
		/// <param name="relations">Extra relations to execute. Can be null.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>DataTable with the entities required.</returns>
		public virtual System.Data.DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Used for typed datatables; the filter and relations arrive already built, so no
			// foreign key filter is added here.
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>
		/// Deletes entities from the persistent storage which have a relation to the specified instance of 'SettingAlgemeenEntity' whereby the foreign key field of the target entity is containing the primary key of the related entity. For example, if an instance of Customer is passed in, all Orders which have an 
		/// n:1 relation to that specific Customer will be deleted. The delete action will take place using the supplied transaction.
		/// </summary>
		/// <param name="containingTransaction">The transaction object to use for executing the query.</param>
		/// <param name="settingAlgemeenInstance">
		/// SettingAlgemeenEntity instance which is the target in the relation with this entity.
		/// </param>
		/// <returns>The amount of affected rows.</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity settingAlgemeenInstance)
		{
			// Same field set as in GetMulti, so delete and fetch select the same rows for the same
			// instance.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.AlgInvoerItemEntity);
			// A null instance gives an empty filter, and the delete then reaches every row of the
			// table.
			IPredicateExpression deleteFilter = CreateFilterUsingForeignKeys(settingAlgemeenInstance, fieldsToReturn);
			// Runs on the supplied transaction, so the delete is rolled back with it.
			return base.DeleteMulti(containingTransaction, deleteFilter);
		}

		/// <summary>
		/// Updates entities which have a relation to the specified instance of 'SettingAlgemeenEntity' whereby the foreign key field of the target entity is containing the primary key of the related entity. For example, if an instance of Customer is passed in, all Orders which have an 
		/// n:1 relation to that specific Customer will be updated to have the values of the passed in entity. The update action will take place using the supplied transaction.
		/// </summary>
		/// <param name="entityWithNewValues">Entity with the updated values.</param>
		/// <param name="containingTransaction">The transaction object to use for executing the query.</param>
		/// <param name="settingAlgemeenInstance">SettingAlgemeenEntity instance which is the target in the relation with this entity.</param>
		/// <returns>The amount of affected rows. If negative, it's a storedprocedure call result value.</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity settingAlgemeenInstance)
		{
			// Same filter building as GetMulti and DeleteMulti, so update hits exactly the rows a
			// fetch would return.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.AlgInvoerItemEntity);
			// A null instance gives an empty filter, so every row gets the new values.
			IPredicateExpression updateFilter = CreateFilterUsingForeignKeys(settingAlgemeenInstance, fieldsToReturn);
			// Only the changed fields of entityWithNewValues are written to each matching row.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, updateFilter);

		}

		/// <summary>
		/// Determines what kind of DbConnection object to use. Will always return the connection which is in the DbProviderFactory singleton in DbUtils.
		/// </summary>
		/// <param name="transactionToUse">Transaction to use, if any.</param>
		/// <returns>the DbConnection object to use when it will perform its task</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// Delegated to DbUtils so that a transaction's own connection is reused.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
	
		/// <summary>
		/// Creates a DbDataAdapter object of the right type supported in the selected/used provider. Will always return a Sql server data adapter.
		/// </summary>
		/// <returns>A ready to use data adapter object</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// Matches the SQL Server query engine set up in the constructor.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.CreateDataAdapter();
		}

		/// <summary>
		/// Creates a predicate expression using the Foreign Keys of the entity which have to be used to retrieve / update / delete 
		/// entities which are related to the passed in entity.
		/// </summary>
		/// <param name="settingAlgemeenInstance">SettingAlgemeenEntity instance which is the target in the relation with this entity.</param>
		/// <param name="fieldsToReturn">The fields to return in the filter result set.</param>
		/// <returns>ready to use predicate expression with the filter to retrieve / update / delete related entities.</returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity settingAlgemeenInstance, IEntityFields fieldsToReturn)
		{
			// Starts empty; without a related instance no condition is added at all.
			IPredicateExpression toReturn = new PredicateExpression();
			if(settingAlgemeenInstance != null)
			{
				// Field index 1 is taken as the foreign key to SettingAlgemeen; the cast throws if
				// another entity type is passed in.
				toReturn.Add(new FieldCompareValuePredicate(fieldsToReturn[1], ComparisonOperator.Equal, ((SettingAlgemeenEntity)settingAlgemeenInstance).SettingAlgemeenId));
			}
			// Returned even when empty, so callers can always AND more conditions onto it.
			return toReturn;
		}
	}
}
