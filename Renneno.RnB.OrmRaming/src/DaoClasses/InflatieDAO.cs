using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Data;
using System.Data.Common; 
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming;

namespace Renneno.RnB.OrmRaming.DaoClasses
{
	/// <summary>DAO class for the Entity Inflatie.</summary>
	public class InflatieDAO : DaoBase
	{
		#region Constructors

		/// <summary>CTor</summary>
		public InflatieDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, EntityType.InflatieEntity.ToString(), new InflatieEntityFactory())
		{
		}

		/// <summary>For inheritance purposes. CTor</summary>
		internal InflatieDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, SD.LLBLGen.Pro.ORMSupportClasses.DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory) : base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}
		#endregion


		#region Generated custom code


		/// <summary>Retrieves in the calling InflatieCollection object all Inflatie entities which have related Inflatie entities of type 'SettingFinancieel' using the 1:1 relation 'Inflatie.SettingFinancieelId - SettingFinancieel.SettingFinancieelId'.  <br/><br/> The current filter in the path (if any) will be applied to both the InflatieCollection and the SettingFinancieelEntity instances in the path.</summary>
		/// <param name="containingTransaction">the transaction object used to group all database operations in the calling thread into one transaction.</param>
		/// <param name="collectionToFill">Collection object to fill with entities in the db.</param>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the query on the db, however the caller is completely responsible these sort clauses will be into the query.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when materializing the entities.</param>
		/// <param name="filter">Extra filter to limit the resultset of SettingFinancieel entities, if wanted.</param>
		/// <param name="settingFinancieelInstance">FK instance for the relation</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicateExpression filter, IEntity settingFinancieelInstance, int pageNumber, int pageSize)
		{
			// The factory is set before the fetch so materialized rows use the caller's factory;
			// the setting stays on this DAO instance for later calls.
			this.EntityFactoryToUse = entityFactoryToUse;
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.InflatieEntity);   
			// With a null settingFinancieelInstance the filter has no predicates and only the
			// extra filter, if any, limits the rows.
			IPredicateExpression filterToUse = CreateFilterUsingForeignKeys(settingFinancieelInstance, fieldsToReturn);
			if(filter!=null)
			{
				// The caller's filter is ANDed with the FK match, so both have to hold for a row
				// to be returned.
				filterToUse.AddWithAnd(filter);
			}
			// No relations, prefetch path or fields list is passed; paging is left to the base
			// class along with pageNumber and pageSize.
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, filterToUse, null, null, null, pageNumber, pageSize);
		}


		/// <summary>Gets the multiple of entities of InflatieCollection through a DataTable, using a filter. Filter must Be specified and can Not Be null..</summary>
		/// <param name="maxNumberOfItemsToReturn">Maximum amount of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses to sort the query on the db, however the caller is completely responsible these sort clauses will be into the query.</param>
		/// <param name="selectFilter">Predicate to filter out the rows to return for this selection. Have to be specified, can not be null..</param>
		/// <param name="relations">Relations to walk when selecting the rows to return for this selection..</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>DataTable with the results of the selection process.</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// The filter and relations are passed through unchanged; this method adds no FK filter
			// of its own.
			return PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}


		/// <summary>Deletes entities of type 'InflatieEntity' using a relation of type '1:1'. This operation will not delete the PK entity if that entity is not related to any other entity. (in which case the value returned is 0)</summary>
		/// <param name="containingTransaction">The transaction object used to group all database operations in the calling thread into one transaction.</param>
		/// <param name="settingFinancieelInstance">FK entity instance which is related to the entities to delete, in a m:1 relation. Is allowed to be NULL.</param>
		/// <returns>Amount of deleted entities</returns>
		public int DeleteMulti(ITransaction containingTransaction, IEntity settingFinancieelInstance)
		{
			// A fresh fields object is needed because CreateFilterUsingForeignKeys takes its field
			// from it by index.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.InflatieEntity);   
			// With a null instance the filter has no predicates, so it places no limit on which
			// Inflatie rows are deleted.
			IPredicateExpression filter = CreateFilterUsingForeignKeys(settingFinancieelInstance, fieldsToReturn);
			// Returns the number of deleted rows, as reported by the base class.
			return base.DeleteMulti(containingTransaction, filter);
		}


		/// <summary>Updates entities of type 'InflatieEntity' directly into the persistent storage, using a relation of type '1:1', without the need to individually fetch the entities', and individually save the entities to persist the changes made.</summary>
		/// <param name="entityWithNewValues">EntityFields instance which has to contain the to-bevalues and which field(s) are to be updated. EntityFields.State of this instance is ignored, ALL fields which are in the 'updatable' state will be updated to the new value supplied in this instance, for the entities which will be satisfying the filter. If entityWithNewValues is NULL, this method will do nothing and it will return 0.</param>
		/// <param name="containingTransaction">the transaction object used to group all database operations in the calling thread into one transaction.</param>
		/// <param name="settingFinancieelInstance">FK entity instance which is related to the entities to update if any, in a m:1 relation. Is allowed to be NULL.</param>
		/// <returns>Amount of updated entities</returns>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IEntity settingFinancieelInstance)
		{
			// Built in the same way as DeleteMulti: a fresh fields set and then the FK filter.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateEntityFieldsObject(EntityType.InflatieEntity);   
			// With a null instance the filter has no predicates, so it does not narrow which rows
			// are updated.
			IPredicateExpression filter = CreateFilterUsingForeignKeys(settingFinancieelInstance, fieldsToReturn);
			// Only fields in the changed state on entityWithNewValues are written, for every row
			// matching the filter.
			return base.UpdateMulti(entityWithNewValues, containingTransaction, filter);
		}

		/// <summary>Determines which connection to use, if a transaction is going to be used it will return the connection object stored in the transaction.</summary>
		/// <param name="transactionToUse">The transaction object specification.</param>
		/// <returns></returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// When a transaction is given, its connection is used so that all work stays inside
			// that transaction.
			return DbUtils.DetermineConnectionToUse(transactionToUse);
		}
		
		/// <summary>Creates a new DataAdapter object.</summary>
		/// <returns>a DataAdapter object.</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// Supplies the adapter used to fill DataTables in GetMultiAsDataTable.
			return DbUtils.CreateDataAdapter();
		}
		#endregion

		#region Included code

		/// <summary>Creates an IPredicateExpression for filters with an FK relation into the passed in EntityFields instance.</summary>
		/// <param name="settingFinancieelInstance">FK entity instance which is related to the entities to update if any, in a m:1 relation. Is allowed to be NULL.</param>
		/// <param name="fieldsToReturn">The fieldstore instance to look in to find the field objects needed in the expressions generated</param>
		/// <returns></returns>
		private IPredicateExpression CreateFilterUsingForeignKeys(IEntity settingFinancieelInstance, IEntityFields fieldsToReturn)
		{
			// The expression starts empty and gains one predicate only when an instance is given.
			IPredicateExpression filter = new PredicateExpression();
			if(settingFinancieelInstance != null)
			{
				// The instance must be a SettingFinancieelEntity; any other IEntity throws
				// InvalidCastException from this cast.
				filter.Add(new FieldCompareValuePredicate(fieldsToReturn[(int)InflatieFieldIndex.SettingFinancieelId], ComparisonOperator.Equal, ((SettingFinancieelEntity)settingFinancieelInstance).SettingFinancieelId));

			}
			// Callers receive the same expression object and can add further predicates to it, as
			// GetMulti does.
			return filter;
		}
		#endregion
	}
}
