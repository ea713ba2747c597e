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
using Renneno.RnB.OrmRaming.RelationClasses;


namespace Renneno.RnB.OrmRaming.DaoClasses
{
	/// <summary>
	/// TypedListDAO. This class is meant as a helper class for DataReader to DataTable conversion routines for those situations where
	/// TypedList is updatable.
	/// </summary>
	public class TypedListDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public TypedListDAO() : base(InheritanceInfoProviderSingleton.GetInstance(), 
			new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, String.Empty, null)
		{
		}


		/// <summary>
		/// Performs the query for the field and filter combination, and fills the DataTable tableToFill with the data retrieved using that query.
		/// </summary>
		/// <param name="fieldsToReturn">The field list to return. </param>
		/// <param name="tableToFill">The DataTable to fill.</param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
		/// <param name="sortClauses">The sort clauses specification, how to sort the resultset.</param>
		/// <param name="selectFilter">The predicate expression to use as the filter for the query.</param>
		/// <param name="relations">The relations to walk to get to the fields which are fetched.</param>
		/// <param name="allowDuplicates">Flag which is supplied to the query execution functions which executes this query. Controls the ALL modifier.</param>
		/// <param name="groupByClause">GROUP BY clause.</param>
		/// <param name="transactionToUse">Transaction to use for fetching data.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the resultpage to fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMultiAsDataTable(IEntityFields fieldsToReturn, System.Data.DataTable tableToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, bool allowDuplicates, IGroupByCollection groupByClause, ITransaction transactionToUse, int pageNumber, int pageSize)
		{
			// Fields, relations and grouping all come from the caller, since this DAO has no
			// entity of its own; allowDuplicates controls the ALL modifier in the query.
			return base.PerformGetMultiAsDataTableAction(fieldsToReturn, tableToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		
		/// <summary>
		/// Determines what kind of DbConnection object to use. Will always return the connection which is in the DbProviderFactory singleton in DbUtils.
		/// </summary>
		/// <param name="transactionToUse">Transaction to use, if any.</param>
		/// <returns>the DbConnection object to use when it will perform its task</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// Delegated to DbUtils so that a fetch inside a transaction uses its connection.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
	
		/// <summary>
		/// Creates a DbDataAdapter object of the right type supported in the selected/used provider. Will always return a Sql server data adapter.
		/// </summary>
		/// <returns>A ready to use data adapter object</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// Matches the SQL Server query engine passed in the constructor.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
