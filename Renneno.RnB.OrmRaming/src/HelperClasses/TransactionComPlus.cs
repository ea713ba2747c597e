namespace Renneno.RnB.OrmRaming.HelperClasses {
	using System.Data;
	using System.Data.SqlClient;
	using System.EnterpriseServices; // add a reference for this namespace!

	using SD.LLBLGen.Pro.ORMSupportClasses;

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>
	/// TransactionBase implementation for ComPlus style transactions.
	/// </summary>
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalClassAttributes
	// __LLBLGENPRO_USER_CODE_REGION_END

	[MustRunInClientContext(true)]
	public class TransactionComPlus : TransactionComPlusBase 
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>
		/// CTor
		/// </summary>
		public TransactionComPlus()
		{
		}
	
		#region Methods declarations
		/// <summary>
		/// Creates a new, unopened SqlConnection using the default connectionstring from the config file
		/// </summary>
		/// <returns>the new connection.</returns>
		protected override System.Data.IDbConnection CreateConnection()
		{
			// A new serviced component is created for each connection. Its Transaction(Required)
			// attribute puts the work inside a COM+ transaction, and the connection enlists in
			// that transaction when opened.
			DbUtilsComPlus dbUtils = new DbUtilsComPlus();
			return dbUtils.CreateConnection();
		}
		
		/// <summary>
		/// Creates a new, unopened SqlConnection using the given connectionstring
		/// </summary>
		/// <returns>the new connection.</returns>
		protected override IDbConnection CreateConnection(string connectionString)
		{
			DbUtilsComPlus dbUtils = new DbUtilsComPlus();
			return dbUtils.CreateConnection(connectionString);
		}
		
		/// <summary>
		/// Not used in ComPlus wrapped transaction as the transaction is wrapped by the object context
		/// automatically
		/// </summary>
		/// <returns>Always null</returns>
		protected override IDbTransaction CreatePhysicalTransaction()
		{
			// No ADO.NET transaction is begun here. Commit and rollback are decided by the COM+
			// object context that the connection is enlisted in.
			return null;
		}
		#endregion
	}
}
