namespace Renneno.RnB.OrmRaming.HelperClasses
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlServerCe;

	using SD.LLBLGen.Pro.ORMSupportClasses;

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>General utility methods used for SqlServer CE usage by the framework. </summary>
	public static class DbUtils
	{
		#region Class Member Declarations
		/// <summary>Stores the connectionstring OF the target database. Once read from the config file, it's stored in this member, 
		/// so CreateConnection doesn't have to read it from config again</summary>
		public static string ActualConnectionString = string.Empty;
		#endregion

		/// <summary>Creates a new, unopened SqlCeConnection.</summary>
		/// <param name="connectionString">Connection string to use for the connection.</param>
		/// <returns>New SqlCeConnection instance.</returns>
		public static SqlCeConnection CreateConnection(string connectionString)
		{
			return new SqlCeConnection(connectionString);
		}

		/// <summary>Creates a new, unopened SqlCeConnection using ActualConnectionString, or, when that is empty, the connection string
		/// "Main.ConnectionString" from the application's .config file.</summary>
		/// <returns>New SqlCeConnection instance.</returns>
		public static SqlCeConnection CreateConnection()
		{
			if(ActualConnectionString==string.Empty)
			{
				ActualConnectionString = ConfigFileHelper.ReadConnectionStringFromConfig(connectionKeyString);
			}
			return CreateConnection(ActualConnectionString);
		}

		/// <summary>Creates a new physical transaction object over the created connection. The connection is assumed to be open.</summary>
		/// <param name="connectionToUse">the connection to use.</param>
		/// <param name="isolationLevelToUse">the isolation level to use</param>
		/// <param name="name">the name for the transaction (SQL CE transactions have no name)</param>
		/// <returns>new SqlCeTransaction object.</returns>
		public static IDbTransaction CreateTransaction(IDbConnection connectionToUse, IsolationLevel isolationLevelToUse, string name)
		{
			return ((SqlCeConnection)connectionToUse).BeginTransaction(isolationLevelToUse);
		}

		/// <summary>Determines the connection to use: the transaction's connection if a transaction is passed in, otherwise a new connection.</summary>
		/// <param name="containingTransaction">the transaction to use, or null</param>
		/// <returns>the connection to use</returns>
		public static IDbConnection DetermineConnectionToUse(ITransaction containingTransaction)
		{
			if(containingTransaction != null)
			{
				return containingTransaction.ConnectionToUse;
			}
			return CreateConnection();
		}

		/// <summary>Creates a new SqlCeDataAdapter.</summary>
		/// <returns>new DbDataAdapter</returns>
		public static DbDataAdapter CreateDataAdapter()
		{
			return new SqlCeDataAdapter();
		}

		// Declare connection keyname to use to find the connnectionstring in the appropriate config file
		private const string connectionKeyString="Main.ConnectionString";
	}
}
