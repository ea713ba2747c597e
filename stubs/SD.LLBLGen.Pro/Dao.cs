// Stand-in for the SelfServicing runtime of SD.LLBLGen.Pro (ORMSupportClasses, DQE.SqlServer),
// written from RnB's callers. This file: the DAO base that runs the SQL (on the connection the
// generated DbUtils hands out), the transaction bases, ActionQuery and the exceptions.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Query engine settings; the SQL itself is written for SQLite by DaoBase.</summary>
	public abstract class DynamicQueryEngineBase
	{
		public static int CommandTimeOut { get; set; } = 30;
	}

	/// <summary>Reads, inserts, updates and deletes the rows of one entity type.</summary>
	public abstract class DaoBase : IDao
	{
		protected DaoBase(IInheritanceInfoProvider inheritanceInfoProviderToUse, DynamicQueryEngineBase dqeToUse, InheritanceHierarchyType typeOfInheritance, string entityName, IEntityFactory entityFactory)
		{
			EntityFactoryToUse = entityFactory;
		}

		public IEntityFactory EntityFactoryToUse { get; set; }

		protected abstract IDbConnection DetermineConnectionToUse(ITransaction containingTransaction);
		protected abstract DbDataAdapter CreateDataAdapter();

		#region running SQL
		/// <summary>Runs one statement on the transaction's connection, or on a connection of its own that is closed afterwards.
		/// A failure is raised as ORMQueryExecutionException with the provider's exception inside.</summary>
		private T Run<T>(ITransaction transaction, string sql, SqlBuilder builder, Func<IDbCommand, T> work)
		{
			IDbConnection connection = DetermineConnectionToUse(transaction);
			bool ownConnection = transaction == null;
			try
			{
				if (connection.State != ConnectionState.Open) connection.Open();
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = sql;
					command.CommandTimeout = DynamicQueryEngineBase.CommandTimeOut;
					if (transaction != null && transaction.PhysicalTransaction != null) command.Transaction = transaction.PhysicalTransaction;
					foreach (var parameter in builder.Parameters)
					{
						IDbDataParameter dbParameter = command.CreateParameter();
						dbParameter.ParameterName = parameter.Key;
						dbParameter.Value = parameter.Value;
						command.Parameters.Add(dbParameter);
					}
					return work(command);
				}
			}
			catch (ORMException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new ORMQueryExecutionException("An exception was caught during the execution of a query: " + ex.Message + ". Check InnerException and QueryExecuted of this exception.", sql, ex);
			}
			finally
			{
				if (ownConnection)
				{
					connection.Close();
					connection.Dispose();
				}
			}
		}

		private int RunNonQuery(ITransaction transaction, string sql, SqlBuilder builder)
		{
			return Run(transaction, sql, builder, command => command.ExecuteNonQuery());
		}

		/// <summary>A value read from the database, converted to the .NET type of the field.</summary>
		internal static object ConvertFromDb(object value, Type dataType)
		{
			if (value == null || value == DBNull.Value) return null;
			if (dataType == null) return value;
			Type type = Nullable.GetUnderlyingType(dataType) ?? dataType;
			if (type.IsInstanceOfType(value)) return value;
			if (type == typeof(Guid))
			{
				var bytes = value as byte[];
				return bytes != null && bytes.Length == 16 ? new Guid(bytes) : new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			if (type == typeof(DateTime) && value is string) return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
			if (type == typeof(bool) && value is string) return ((string)value) == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
			if (type.IsEnum) return Enum.ToObject(type, value);
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		private static string TableOf(IEntityFields fields) { return ((IEntityField)fields[0]).SourceObjectName; }

		private static string SelectList(IEntityFields fields)
		{
			return string.Join(", ", fields.Cast<IEntityField>().Select(f => SqlBuilder.Column(f, f.ObjectAlias)));
		}

		/// <summary>WHERE on the primary key, with the key as it is stored (the value before an unsaved change of the key).</summary>
		private static string PkFilter(IEntityFields fields, SqlBuilder builder)
		{
			var parts = fields.PrimaryKeyFields.Select(f => SqlBuilder.Column(f, null) + " = " + builder.Parameter(f.DbValue ?? f.CurrentValue));
			return " WHERE " + string.Join(" AND ", parts);
		}

		private static void ReadRow(IDataRecord record, IEntityFields fields)
		{
			for (int i = 0; i < fields.Count; i++)
				fields[i].CurrentValue = ConvertFromDb(record.GetValue(i), fields[i].DataType);
		}
		#endregion

		#region fetch
		/// <summary>Reads the row of the entity's primary key into its fields; when no row is found the fields stay as they were.</summary>
		public virtual void FetchExisting(IEntity entityToFetch, ITransaction containingTransaction, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			var fields = entityToFetch.Fields;
			var builder = new SqlBuilder();
			foreach (IEntityFieldCore pk in fields.PrimaryKeyFields) ((EntityField)pk).DbValue = null;
			string sql = "SELECT " + SelectList(fields) + " FROM " + SqlBuilder.Quote(TableOf(fields)) + PkFilter(fields, builder);
			bool found = Run(containingTransaction, sql, builder, command =>
			{
				using (var reader = command.ExecuteReader())
				{
					if (!reader.Read()) return false;
					ReadRow(reader, fields);
					return true;
				}
			});
			if (found) ((EntityBase)entityToFetch).OnFetchedFromDb();
		}

		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			EntityFactoryToUse = entityFactoryToUse;
			return PerformGetMultiAction(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, selectFilter, relations, null, null, pageNumber, pageSize);
		}

		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IRelationCollection relations, IPrefetchPath prefetchPathToUse)
		{
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, 0, 0);
		}

		public bool GetMulti(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IEntityFactory entityFactoryToUse, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize, IPrefetchPath prefetchPathToUse)
		{
			return GetMulti(containingTransaction, collectionToFill, maxNumberOfItemsToReturn, sortClauses, entityFactoryToUse, selectFilter, relations, pageNumber, pageSize);
		}

		/// <summary>SELECT of the entities the filter (over the relations) selects, added to the collection in the order read.</summary>
		protected bool PerformGetMultiAction(ITransaction containingTransaction, IEntityCollection collectionToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, IPrefetchPath prefetchPathToUse, ExcludeIncludeFieldsList excludedIncludedFields, int pageNumber, int pageSize)
		{
			IEntityFactory factory = EntityFactoryToUse ?? collectionToFill.EntityFactoryToUse;
			IEntityFields template = factory.CreateFields();
			var builder = new SqlBuilder();
			bool joined = relations != null && relations.Count > 0;
			string sql = "SELECT " + (joined ? "DISTINCT " : string.Empty) + SelectList(template) + builder.From(TableOf(template), relations)
				+ builder.Where(selectFilter) + SqlBuilder.OrderBy(sortClauses) + SqlBuilder.Limit(maxNumberOfItemsToReturn, pageNumber, pageSize);
			var rows = Run(containingTransaction, sql, builder, command =>
			{
				var read = new List<object[]>();
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						var values = new object[reader.FieldCount];
						reader.GetValues(values);
						read.Add(values);
					}
				}
				return read;
			});
			foreach (var values in rows)
			{
				IEntityFields fields = factory.CreateFields();
				for (int i = 0; i < fields.Count; i++) fields[i].CurrentValue = ConvertFromDb(values[i], fields[i].DataType);
				var entity = (EntityBase)factory.Create(fields);
				entity.OnFetchedFromDb();
				var target = collectionToFill as IEntityCollectionInternal;
				if (target != null) target.AddFetched(entity);
				else collectionToFill.Add(entity);
			}
			return true;
		}

		/// <summary>DataTable fetches, scalar queries (and typed lists) are reached only from generated members that no job calls.</summary>
		protected DataTable PerformGetMultiAsDataTableAction(long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, int pageNumber, int pageSize)
		{
			throw new NotSupportedException();
		}

		protected bool PerformGetMultiAsDataTableAction(IEntityFields fieldsToReturn, DataTable tableToFill, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicate selectFilter, IRelationCollection relations, bool allowDuplicates, IGroupByCollection groupByClause, ITransaction transactionToUse, int pageNumber, int pageSize)
		{
			throw new NotSupportedException();
		}

		public object GetScalar(IEntityFields fields, ITransaction containingTransaction, IPredicate filter, IRelationCollection relations, IGroupByCollection groupByClause)
		{
			throw new NotSupportedException();
		}
		#endregion

		#region insert, update, delete
		/// <summary>INSERT of all fields: unset fields get NULL, or for a NOT NULL field the value its property gives back.</summary>
		public bool AddNew(IEntityFields fields, ITransaction containingTransaction)
		{
			var builder = new SqlBuilder();
			var all = fields.Cast<EntityField>().ToList();
			string sql = "INSERT INTO " + SqlBuilder.Quote(TableOf(fields)) + " (" + string.Join(", ", all.Select(f => SqlBuilder.Quote(f.SourceColumnName)))
				+ ") VALUES (" + string.Join(", ", all.Select(f => builder.Parameter(f.ValueForWrite()))) + ")";
			return RunNonQuery(containingTransaction, sql, builder) > 0;
		}

		public bool UpdateExisting(IEntityFields fields, ITransaction containingTransaction)
		{
			return UpdateExisting(fields, containingTransaction, null);
		}

		/// <summary>UPDATE of the changed fields of the row with the entity's key (and the restriction, when given).</summary>
		public bool UpdateExisting(IEntityFields fields, ITransaction containingTransaction, IPredicate updateRestriction)
		{
			var changed = fields.Cast<EntityField>().Where(f => f.IsChanged).ToList();
			if (changed.Count == 0) return true;
			var builder = new SqlBuilder();
			string sql = "UPDATE " + SqlBuilder.Quote(TableOf(fields)) + " SET " + string.Join(", ", changed.Select(f => SqlBuilder.Quote(f.SourceColumnName) + " = " + builder.Parameter(f.CurrentValue)))
				+ PkFilter(fields, builder);
			if (updateRestriction != null)
			{
				string restriction = ((Predicate)updateRestriction).ToSql(builder);
				if (restriction.Length > 0) sql += " AND " + restriction;
			}
			return RunNonQuery(containingTransaction, sql, builder) > 0;
		}

		public bool DeleteExisting(IEntityFields fields, ITransaction containingTransaction)
		{
			var builder = new SqlBuilder();
			string sql = "DELETE FROM " + SqlBuilder.Quote(TableOf(fields)) + PkFilter(fields, builder);
			return RunNonQuery(containingTransaction, sql, builder) > 0;
		}

		/// <summary>UPDATE of all rows the filter selects with the changed fields of entityWithNewValues.</summary>
		public int UpdateMulti(IEntity entityWithNewValues, ITransaction containingTransaction, IPredicate updateFilter)
		{
			var fields = entityWithNewValues.Fields;
			var changed = fields.Cast<EntityField>().Where(f => f.IsChanged).ToList();
			if (changed.Count == 0) return 0;
			var builder = new SqlBuilder();
			string sql = "UPDATE " + SqlBuilder.Quote(TableOf(fields)) + " SET " + string.Join(", ", changed.Select(f => SqlBuilder.Quote(f.SourceColumnName) + " = " + builder.Parameter(f.CurrentValue)))
				+ builder.Where(updateFilter);
			return RunNonQuery(containingTransaction, sql, builder);
		}

		/// <summary>DELETE of all rows of this entity's table that the filter selects.</summary>
		public int DeleteMulti(ITransaction containingTransaction, IPredicate deleteFilter)
		{
			var builder = new SqlBuilder();
			string sql = "DELETE FROM " + SqlBuilder.Quote(TableOf(EntityFactoryToUse.CreateFields())) + builder.Where(deleteFilter);
			return RunNonQuery(containingTransaction, sql, builder);
		}
		#endregion
	}

	/// <summary>An ADO.NET transaction over one connection, begun at first use. Elements that join it run their SQL on its
	/// connection; Commit and Rollback end it and release them, Rollback restoring the state of entities saved in it.</summary>
	public abstract class TransactionBase : ITransaction
	{
		private readonly List<ITransactionalElement> _elements = new List<ITransactionalElement>();
		private readonly string _connectionString;
		private IDbConnection _connection;
		private IDbTransaction _physicalTransaction;
		private bool _started;

		protected TransactionBase(IsolationLevel transactionIsolationLevel, string name) : this(transactionIsolationLevel, name, null) { }

		protected TransactionBase(IsolationLevel transactionIsolationLevel, string name, string connectionString)
		{
			TransactionIsolationLevel = transactionIsolationLevel;
			Name = name;
			_connectionString = connectionString;
		}

		protected abstract IDbConnection CreateConnection();
		protected abstract IDbConnection CreateConnection(string connectionString);
		protected abstract IDbTransaction CreatePhysicalTransaction();

		public IsolationLevel TransactionIsolationLevel { get; private set; }
		public string Name { get; private set; }

		public IDbConnection ConnectionToUse { get { Start(); return _connection; } }
		public IDbTransaction PhysicalTransaction { get { Start(); return _physicalTransaction; } }

		private void Start()
		{
			if (_started) return;
			_started = true;
			_connection = _connectionString == null ? CreateConnection() : CreateConnection(_connectionString);
			if (_connection.State != ConnectionState.Open) _connection.Open();
			_physicalTransaction = CreatePhysicalTransaction();
		}

		public void Add(ITransactionalElement element)
		{
			if (element == null || _elements.Contains(element)) return;
			_elements.Add(element);
			element.Transaction = this;
		}

		public void Remove(ITransactionalElement element)
		{
			if (element == null) return;
			_elements.Remove(element);
			if (element.Transaction == this) element.Transaction = null;
		}

		public virtual void Commit()
		{
			if (_physicalTransaction != null) _physicalTransaction.Commit();
			End(true);
		}

		public virtual void Rollback()
		{
			if (_physicalTransaction != null) _physicalTransaction.Rollback();
			End(false);
		}

		private void End(bool committed)
		{
			foreach (var element in _elements.ToList())
			{
				if (committed) element.TransactionCommit();
				else element.TransactionRollback();
				if (element.Transaction == this) element.Transaction = null;
			}
			_elements.Clear();
			if (_physicalTransaction != null) _physicalTransaction.Dispose();
			if (_connection != null)
			{
				_connection.Close();
				_connection.Dispose();
			}
			_physicalTransaction = null;
			_connection = null;
			_started = false;
		}

		public void Dispose()
		{
			if (_started) Rollback();
		}
	}

	/// <summary>Base of the generated COM+ transaction; here a plain transaction whose work is committed statement by statement.</summary>
	public abstract class TransactionComPlusBase : TransactionBase
	{
		protected TransactionComPlusBase() : base(IsolationLevel.ReadCommitted, "TransactionComPlus") { }
		protected TransactionComPlusBase(IsolationLevel transactionIsolationLevel, string name) : base(transactionIsolationLevel, name) { }
	}

	/// <summary>Runs one command on the given connection, opened when closed; Execute returns the rows affected.</summary>
	public class ActionQuery : IActionQuery
	{
		public ActionQuery(IDbConnection connectionToUse, IDbCommand command)
		{
			Connection = connectionToUse;
			Command = command;
		}

		public IDbCommand Command { get; private set; }
		public IDbConnection Connection { get; private set; }

		public int Execute()
		{
			Command.Connection = Connection;
			if (Connection.State != ConnectionState.Open) Connection.Open();
			return Command.ExecuteNonQuery();
		}
	}

	public static class ConfigFileHelper
	{
		/// <summary>The appSettings value of the key, or an empty string.</summary>
		public static string ReadConnectionStringFromConfig(string keyName)
		{
			return ConfigurationManager.AppSettings[keyName] ?? string.Empty;
		}
	}

	[Serializable]
	public class ORMException : Exception
	{
		public ORMException(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>A query failed; InnerException is the provider's exception (e.g. SqlCeException with its NativeError).</summary>
	[Serializable]
	public class ORMQueryExecutionException : ORMException
	{
		public ORMQueryExecutionException(string message, string queryExecuted, Exception innerException) : base(message, innerException)
		{
			QueryExecuted = queryExecuted;
		}

		public string QueryExecuted { get; private set; }
	}
}

namespace SD.LLBLGen.Pro.DQE.SqlServer
{
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>The SQL Server engine the generated DAOs name; its switches are kept, the SQL is SQLite's.</summary>
	public class DynamicQueryEngine : DynamicQueryEngineBase
	{
		public static bool ArithAbortOn { get; set; }
		public static SqlServerCompatibilityLevel CompatibilityLevel { get; set; }
	}
}
