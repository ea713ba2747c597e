namespace Renneno.RnB.OrmRaming.HelperClasses
{
	using System.Data.SqlClient;
	using System.EnterpriseServices;
	
	using Renneno.RnB.OrmRaming;
	using Renneno.RnB.OrmRaming.EntityClasses;
	using Renneno.RnB.OrmRaming.FactoryClasses;
	using Renneno.RnB.OrmRaming.HelperClasses;
	using Renneno.RnB.OrmRaming.RelationClasses;
	using Renneno.RnB.OrmRaming.CollectionClasses;
	
	using SD.LLBLGen.Pro.ORMSupportClasses;
	
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	
	/// <summary>Centralized helper class which contains several methods FOR comPlus managed stored procedure routines.</summary>
	/// <remarks>It contains a Factory method to get a new database connection to use with the code in this library.
	/// In ComPlus, the main difference between an ADO.NET Transaction and a ComPlus object context style transaction, which is used in this project, is that 
	/// in a System.EnterpriseServices.Transaction no ADO.NET Local Transaction is present in the database connection, because the context, which wraps
	/// a transaction object, is enlisted in the connection.
	/// </remarks>
	/// <example>The following example creates a new connection:
	/// <code>
	/// using(SqlConnection toUse = new DbUtilsComPlus().CreateConnection())
	/// {
	/// 	// Your code with using clauses to prevent leaks.
	/// }
	/// </code></example>

	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalClassAttributes
	// __LLBLGENPRO_USER_CODE_REGION_END

	[Transaction(TransactionOption.Required)]
	public class DbUtilsComPlus : ServicedComponent
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
	
		#region Constructors
		
		/// <summary>CTor.</summary>
		// __LLBLGENPRO_USER_CODE_REGION_START DbUtilsComPlusConstructor
		public DbUtilsComPlus()
		{
		}
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion

		#region Class Property Declarations

		/// <summary>Set to determine the CommandTimeout for the DB commands used via the SelfServicing DataAccesLayer engine</summary>
		public static int CommandTimeOut
		{
			set
			{
				DbUtilsComPlus._commandTimeOut = value;
				// The engine value is static in DynamicQueryEngineBase, so setting this property
				// changes the timeout for every query the engine runs in the process, not just for
				// this class. Writing _commandTimeOut alone would not reach the engine.
				DynamicQueryEngineBase.CommandTimeOut = DbUtilsComPlus._commandTimeOut;
			}
			get
			{ 
				return DbUtilsComPlus._commandTimeOut;
			}
		}
		
		#endregion

		/// <summary>
		/// Set the Arithabort flag with SET ARITHABORT ON or OFF, as specified by the parameter value.
		/// </summary>
		/// <param name="value">True, to enable Arith abort, false to disable.</param>
		public static void SetArithAbortFlag(bool value)
		{
			// Process-wide switch on the SQL Server query engine. It affects every query generated
			// after the call, whatever connection or transaction runs it.
			SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.ArithAbortOn = value;
		}

		/// <summary>
		/// Sets the SQL Server compatibility level to use for query transformation, which allows to GROUP BY over column aliases as used in the projection. 
		/// See the SqlServerCompatibilityLevel type for more details
		/// </summary>
		/// <param name="compatibilityLevel">The compatibility level.</param>
		public static void SetSqlServerCompatibilityLevel(SqlServerCompatibilityLevel compatibilityLevel)
		{
			// Also a static engine setting. Choose it once at startup, before queries are built,
			// because it changes how every later GROUP BY query is rewritten.
			SD.LLBLGen.Pro.DQE.SqlServer.DynamicQueryEngine.CompatibilityLevel = compatibilityLevel;
		}
	
		#region Class Member Declarations
		/// <summary>Stores the connectionstring OF the target database. Once read from the config file, it's stored in this member, 
		/// so CreateConnection doesn't have to read it from config again</summary>
		public static string ActualConnectionString = string.Empty;
		/// <summary>
		/// ADO.NET command timeouts are in seconds. The field initializer does not touch
		/// DynamicQueryEngineBase, so the engine only receives a value once the setter has run.
		/// </summary>
		private static int _commandTimeOut = 30;
		#endregion

		/// <summary>
		/// Creates a new, unopened SqlConnection. 
		/// </summary>
		/// <param name="connectionString">SQL Server connectionString to use for the connection.</param>
		/// <returns>New SqlConnection instance.</returns>
		public SqlConnection CreateConnection(string connectionString)
		{
			// The connection is returned unopened. SqlClient enlists it in the COM+ transaction of
			// the calling context when it is opened, as long as the connection string keeps
			// enlistment on. The caller owns disposal.
			return new SqlConnection(connectionString);
		}

		/// <summary>
		/// Creates a new, unopened SqlConnection using the default connection string from the config file 
		/// <br/>
		/// The connection string is read at the first call of this method. This method assumes the connection string is present in the application 
		/// .config file 
		/// </summary>
		/// <returns>New SqlConnection instance.</returns>
		public SqlConnection CreateConnection() 
		{
			// Empty string means "not read yet". If the config lookup returns an empty string, the
			// config file is read again on every call. Because the field is public, assigning it
			// beforehand skips the config read entirely.
			if(ActualConnectionString==string.Empty)
			{
				ActualConnectionString = ConfigFileHelper.ReadConnectionStringFromConfig(connectionKeyString);
			}
			return CreateConnection(ActualConnectionString);
		}

		// Declare connection keyname to use to find the connnectionstring in the appropriate config file

		private const string connectionKeyString="Main.ConnectionString";

	}
}
