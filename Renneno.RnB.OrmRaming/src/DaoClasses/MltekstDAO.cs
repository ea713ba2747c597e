using System;
using System.Data;
using System.Data.Common;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;

namespace Renneno.RnB.OrmRaming.DaoClasses
{
	/// <summary>DAO class for the Mltekst Entity, which will perform the database actions for this entity type.<br/><br/></summary>
	public class MltekstDAO : DaoBase
	{
		/// <summary>CTor</summary>
		public MltekstDAO():base(InheritanceInfoProviderSingleton.GetInstance(), new DynamicQueryEngine(), SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None, "MltekstEntity", new MltekstEntityFactory()) { }

		/// <summary>CTor</summary>
		internal MltekstDAO(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType typeOfInheritance,
			string entityName, IEntityFactory entityFactory):base(inheritanceInfoProviderToUse, dqeToUse, typeOfInheritance, entityName, entityFactory)
		{
		}

		/// <summary>Retrieves in a DataTable all Mltekst rows which match the specified filter, using the specified sort clauses, relations and paging.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="selectFilter">Predicate to use as Filter for the entities to load</param>
		/// <param name="relations">RelationCollection which will be used to construct the Relations part. Can be empty or null</param>
		/// <param name="pageNumber">The page number to retrieve. PageNumber should be larger than 0. If the selection yields less pages than the page number specified, the last page will be returned.</param>
		/// <param name="pageSize">The page size of the page to retrieve. If 0 is specified here, all possible rows which conform to maxNumberOfItemsToReturn and the selectfilter will be returned, otherwise PageSize specifies the
		/// maximum amount of rows to retrieve. PageSize should be 0 or larger. </param>
		/// <returns>a DataTable filled with the requested data</returns>
		public virtual DataTable GetMultiAsDataTable(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			// Paging and limits are handled by the base DAO; page size 0 returns all matching
			// rows.
			return base.PerformGetMultiAsDataTableAction(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>Determines the connection to use based on the transaction passed in. If the transaction is not null, it will use the same connection the transaction uses, otherwise
		/// it will use a newly created connection.</summary>
		/// <param name="transactionToUse">The transaction to use.</param>
		/// <returns>the connection to use</returns>
		protected override IDbConnection DetermineConnectionToUse(ITransaction transactionToUse)
		{
			// With a transaction, its connection is shared so all statements in it run on one
			// connection.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.DetermineConnectionToUse(transactionToUse);			
		}
		
		/// <summary>Creates a specific DataAdapter instance so queries and commands can be executed against it. Dao implementations should call this method instead of ConstructAdapter. The
		/// caller must take care of the disposal of the DataAdapter instance. </summary>
		/// <returns>ready to use strong typed DataAdapter</returns>
		protected override DbDataAdapter CreateDataAdapter()
		{
			// The caller must dispose the returned adapter.
			return Renneno.RnB.OrmRaming.HelperClasses.DbUtils.CreateDataAdapter();
		}
	}
}
