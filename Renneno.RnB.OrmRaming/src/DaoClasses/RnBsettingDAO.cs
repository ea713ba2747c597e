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
	/// DAO class for table 'RnBsetting'.<br/><br/>
	/// </summary>
	public class RnBsettingDAO : DaoBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public RnBsettingDAO()
			: base(InheritanceInfoProviderSingleton.GetInstance(), new SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine(), InheritanceHierarchyType.None, "RnBsettingEntity", new RnBsettingEntityFactory())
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
		internal RnBsettingDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory)
			: base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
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
			// The base action builds the query from these arguments as given; nothing is checked
			// or defaulted here, so a null filter, sort or relation set is passed through
			// unchanged.
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>
		/// Determines what kind of DbConnection object to use. Will always return the connection which is in the DbProviderFactory singleton in DbUtils.
		/// </summary>
		/// <param name="transactionToUse">Transaction to use, if any.</param>
		/// <returns>the DbConnection object to use when it will perform its task</returns>
		protected override System.Data.IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// Connection choice is delegated to DbUtils so that a call inside a transaction runs
			// on that transaction's connection; overriding this per DAO would split work across
			// connections.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);
		}
	
		/// <summary>
		/// Creates a DbDataAdapter object of the right type supported in the selected/used provider. Will always return a Sql server data adapter.
		/// </summary>
		/// <returns>A ready to use data adapter object</returns>
		protected override System.Data.Common.DbDataAdapter CreateDataAdapter()
		{
			// The adapter must match the SQL Server query engine passed in the constructor, so
			// both are kept on the same provider.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
