namespace Renneno.RnB.OrmRaming.HelperClasses {
	using System.Data;
	using System.Data.SqlClient;
	using System.EnterpriseServices; // add a reference for this namespace!

	using SD.LLBLGen.Pro.ORMSupportClasses;

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>
	/// TransactionBase implementation for simplified ADO.NET Transaction support.
	/// </summary>

	//__LLBLGENPRO_USER_CODE_REGION_START AdditionalClassAttributes
	//__LLBLGENPRO_USER_CODE_REGION_END
	public class Transaction : TransactionBase 
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		#region Class Constructors
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="transactionIsolationLevel">The IsolationLevel to use for this transaction.</param>
		/// <param name="name">The name of this transaction . Used for logging purposes</param>
		public Transaction(System.Data.IsolationLevel transactionIsolationLevel, string name) : base(transactionIsolationLevel, name)
		{
		}
		
		/// <summary>
		/// CTor. Specify an already open connection to use in this transaction.
		/// </summary>
		/// <param name="transactionIsolationLevel">The IsolationLevel to use for this transaction.</param>
		/// <param name="name">The name of this transaction. Used for logging purposes</param>
		/// <param name="connectionString">The connection string to open the connection with to use for this transaction</param>
		public Transaction(System.Data.IsolationLevel transactionIsolationLevel, string name, string connectionString) :
			base(transactionIsolationLevel, name, connectionString)
		{
		}
		#endregion
	
		#region Methods declarations
		/// <summary>
		/// Creates a new, unopened and unmanaged (so not enlisted) SqlConnection using the default connectionstring from the config file
		/// </summary>
		protected override System.Data.IDbConnection CreateConnection()
		{
			// Uses DbUtils, not DbUtilsComPlus, so the connection gets no COM+ context. The
			// transaction is an ADO.NET local transaction, begun in CreatePhysicalTransaction.
			return DbUtils.CreateConnection();
		}

		/// <summary>
		/// Creates a new, unopened and unmanaged (so not enlisted) SqlConnection using the given connectionstring
		/// </summary>
		protected override IDbConnection CreateConnection(string connectionString)
		{
			// Same as the parameterless overload, but with the caller's connection string instead
			// of the one from the config file.
			return DbUtils.CreateConnection(connectionString);
		}
		
		/// <summary>
		/// Creates a new, unmanaged (not enlisted) transaction.
		/// </summary>
		protected override IDbTransaction CreatePhysicalTransaction()
		{
			// Begins the local transaction on the connection that TransactionBase set up. It
			// passes through the isolation level and name given to the constructor.
			return DbUtils.CreateTransaction(base.ConnectionToUse, base.TransactionIsolationLevel, this.Name);
		}
		#endregion
	}
}
