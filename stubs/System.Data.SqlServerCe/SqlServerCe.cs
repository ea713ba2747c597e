// Stand-in for Microsoft's SQL Server Compact data provider (System.Data.SqlServerCe), which no
// registry serves. It holds only the classes and members that RnB calls and hands every command on
// to SQLite through Mono.Data.Sqlite: an RnB data file (.rnbR, .rnbK) is a SQLite database here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	/// <summary>A connection to one data file; "Data Source=&lt;file&gt;" as with SQL CE.
	/// SQLite locks the whole file for a writer, where SQL CE locks rows: the SqlCeConnections that one thread opens on
	/// a file share one SQLite connection while any of them is open, and a transaction begun there while another is
	/// running becomes a savepoint inside it (so the program's interleaved transactions don't wait on each other).
	/// Other threads get their own SQLite connection and wait for a writer as SQLite makes them.</summary>
	public sealed class SqlCeConnection : DbConnection
	{
		private string _connectionString = string.Empty;
		private string _dataSource = string.Empty;
		private SharedFile _shared;

		public SqlCeConnection() { }
		public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

		internal SqliteConnection Inner { get { return _shared == null ? null : _shared.Connection; } }

		public override string ConnectionString
		{
			get { return _connectionString; }
			set
			{
				_connectionString = value ?? string.Empty;
				var builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
				object source;
				// Only the Data Source key is read. Other SQL Server Compact keys in the string,
				// such as a password or a maximum database size, have no effect here.
				_dataSource = builder.TryGetValue("Data Source", out source) ? Convert.ToString(source) : string.Empty;
			}
		}

		/// <summary>As with SQL CE, the database of a connection is its file.</summary>
		public override string Database { get { return DataSource; } }
		public override string DataSource { get { return _dataSource; } }
		/// <summary>
		/// This is a fixed text, not a version read from the provider as SQL Server Compact reports
		/// it.
		/// </summary>
		public override string ServerVersion { get { return "3.5 (SQLite)"; } }
		public override ConnectionState State { get { return _shared == null ? ConnectionState.Closed : ConnectionState.Open; } }

		public override void Open()
		{
			if (_shared != null) return;
			if (!IO.File.Exists(DataSource))
				throw new SqlCeException("The database file cannot be found. [ Data Source = " + DataSource + " ]", 25046);
			_shared = SharedFile.Acquire(DataSource);
		}

		public override void Close()
		{
			if (_shared == null) return;
			_shared.Release();
			_shared = null;
		}

		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

		public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel) { return (SqlCeTransaction)BeginDbTransaction(isolationLevel); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			if (_shared == null) throw new InvalidOperationException("BeginTransaction requires an open connection.");
			return _shared.Begin(this, isolationLevel);
		}

		public new SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }
		protected override DbCommand CreateDbCommand() { return CreateCommand(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}
	}

	/// <summary>The SQLite connection of a file for one thread, open while SqlCeConnections use it, with its stack of running transactions.</summary>
	internal sealed class SharedFile
	{
		private static readonly Dictionary<string, SharedFile> Files = new Dictionary<string, SharedFile>();
		private readonly string _key;
		private readonly List<SqlCeTransaction> _transactions = new List<SqlCeTransaction>();
		private int _users;
		private int _savepoints;

		private SharedFile(string key) { _key = key; }

		public SqliteConnection Connection { get; private set; }

		public static SharedFile Acquire(string dataSource)
		{
			string path = IO.Path.GetFullPath(dataSource);
			string key = path + "|" + Threading.Thread.CurrentThread.ManagedThreadId;
			lock (Files)
			{
				SharedFile shared;
				if (!Files.TryGetValue(key, out shared))
				{
					shared = new SharedFile(key);
					shared.Connection = new SqliteConnection("Data Source=" + path + ";Version=3;BinaryGUID=False");
					shared.Connection.Open();
					shared.Execute("PRAGMA foreign_keys = ON");
					Files[key] = shared;
				}
				shared._users++;
				return shared;
			}
		}

		public void Release()
		{
			lock (Files)
			{
				if (--_users > 0) return;
				if (_transactions.Count > 0) End(_transactions[0], false);
				Connection.Close();
				Connection.Dispose();
				Files.Remove(_key);
			}
		}

		public SqlCeTransaction Begin(SqlCeConnection connection, IsolationLevel isolationLevel)
		{
			string savepoint = null;
			// The requested isolation level is only recorded on the SqlCeTransaction. SQLite
			// always gets a plain BEGIN or SAVEPOINT, whereas SQL Server Compact applies the level
			// to the transaction.
			if (_transactions.Count == 0) Execute("BEGIN");
			else Execute("SAVEPOINT " + (savepoint = "sqlce" + (++_savepoints)));
			var transaction = new SqlCeTransaction(connection, isolationLevel, this, savepoint);
			_transactions.Add(transaction);
			return transaction;
		}

		/// <summary>Ends a transaction and the ones begun inside it; one that an outer transaction already ended is left alone.</summary>
		public void End(SqlCeTransaction transaction, bool commit)
		{
			int level = _transactions.IndexOf(transaction);
			if (level < 0) return;
			_transactions.RemoveRange(level, _transactions.Count - level);
			if (transaction.Savepoint == null) Execute(commit ? "COMMIT" : "ROLLBACK");
			else if (commit) Execute("RELEASE " + transaction.Savepoint);
			else Execute("ROLLBACK TO " + transaction.Savepoint + "; RELEASE " + transaction.Savepoint);
		}

		private void Execute(string sql)
		{
			using (var command = Connection.CreateCommand())
			{
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
		}
	}

	public sealed class SqlCeTransaction : DbTransaction
	{
		private readonly SqlCeConnection _connection;
		private readonly IsolationLevel _isolationLevel;
		private readonly SharedFile _shared;

		internal SqlCeTransaction(SqlCeConnection connection, IsolationLevel isolationLevel, SharedFile shared, string savepoint)
		{
			_connection = connection;
			_isolationLevel = isolationLevel;
			_shared = shared;
			Savepoint = savepoint;
		}

		internal string Savepoint { get; private set; }
		public override IsolationLevel IsolationLevel { get { return _isolationLevel; } }
		protected override DbConnection DbConnection { get { return _connection; } }
		public override void Commit() { _shared.End(this, true); }
		public override void Rollback() { _shared.End(this, false); }
	}

	/// <summary>A SQL command; parameters are named with or without '@', as SQL CE accepts.</summary>
	public sealed class SqlCeCommand : DbCommand
	{
		private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();

		public SqlCeCommand() { }
		public SqlCeCommand(string commandText) { CommandText = commandText; }
		public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; Connection = connection; }

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		public new SqlCeConnection Connection { get; set; }
		public new SqlCeTransaction Transaction { get; set; }
		public new SqlCeParameterCollection Parameters { get { return _parameters; } }

		protected override DbConnection DbConnection
		{
			get { return Connection; }
			set { Connection = (SqlCeConnection)value; }
		}
		protected override DbTransaction DbTransaction
		{
			get { return Transaction; }
			set { Transaction = (SqlCeTransaction)value; }
		}
		protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }
		protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }
		public new SqlCeParameter CreateParameter() { return new SqlCeParameter(); }

		public override void Cancel() { }
		/// <summary>
		/// Prepare does nothing here, while SQL Server Compact prepares the command for execution.
		/// Each run builds a new SQLite command anyway.
		/// </summary>
		public override void Prepare() { }

		/// <summary>The SQLite command that carries out this one.</summary>
		private SqliteCommand ToSqlite()
		{
			if (Connection == null) throw new InvalidOperationException("ExecuteNonQuery: Connection property has not been initialized.");
			if (Connection.Inner == null) throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
			var command = Connection.Inner.CreateCommand();
			command.CommandText = CommandText;
			// Only the name and the value of each parameter reach SQLite. SqlDbType, DbType and
			// Size are not applied, where SQL Server Compact converts values by the parameter's
			// type.
			foreach (SqlCeParameter parameter in _parameters)
			{
				string name = parameter.ParameterName.StartsWith("@") ? parameter.ParameterName : "@" + parameter.ParameterName;
				command.Parameters.Add(new SqliteParameter(name, parameter.Value ?? DBNull.Value));
			}
			return command;
		}

		public override int ExecuteNonQuery()
		{
			using (var command = ToSqlite())
				return Translate(() => command.ExecuteNonQuery());
		}

		public override object ExecuteScalar()
		{
			using (var command = ToSqlite())
				return Translate(() => command.ExecuteScalar());
		}

		private SqliteCommand _readerCommand;

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			if (_readerCommand != null) _readerCommand.Dispose();
			_readerCommand = ToSqlite();
			return Translate(() => _readerCommand.ExecuteReader(behavior));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _readerCommand != null) { _readerCommand.Dispose(); _readerCommand = null; }
			base.Dispose(disposing);
		}

		/// <summary>SQLite errors surface as SqlCeException, with the native numbers that SQL CE gives.</summary>
		private static T Translate<T>(Func<T> run)
		{
			try
			{
				return run();
			}
			catch (SqliteException ex)
			{
				bool duplicate = ex.ErrorCode == SQLiteErrorCode.Constraint
					&& (ex.Message.IndexOf("UNIQUE", StringComparison.OrdinalIgnoreCase) >= 0 || ex.Message.IndexOf("PRIMARY KEY", StringComparison.OrdinalIgnoreCase) >= 0);
				// Only unique and primary key violations get a SQL Server Compact number (25016).
				// Every other SQLite error gets 0, whereas SQL Server Compact gives each error its
				// own native number.
				int nativeError = duplicate ? SqlCeException.DuplicateKey : 0;
				throw new SqlCeException(ex.Message, nativeError, ex);
			}
		}
	}

	public sealed class SqlCeParameter : DbParameter
	{
		public SqlCeParameter() { }
		public SqlCeParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }

		public SqlDbType SqlDbType { get; set; }
		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; } = string.Empty;
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }
		public override void ResetDbType() { DbType = DbType.Object; }
	}

	public sealed class SqlCeParameterCollection : DbParameterCollection
	{
		private readonly List<SqlCeParameter> _items = new List<SqlCeParameter>();

		public SqlCeParameter Add(string parameterName, SqlDbType dbType)
		{
			var parameter = new SqlCeParameter(parameterName, dbType);
			_items.Add(parameter);
			return parameter;
		}

		public override int Count { get { return _items.Count; } }
		public override object SyncRoot { get { return ((ICollection)_items).SyncRoot; } }
		public override int Add(object value) { _items.Add((SqlCeParameter)value); return _items.Count - 1; }
		public override void AddRange(Array values) { foreach (object value in values) Add(value); }
		public override void Clear() { _items.Clear(); }
		public override bool Contains(object value) { return _items.Contains(value as SqlCeParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
		public override int IndexOf(object value) { return _items.IndexOf(value as SqlCeParameter); }
		public override int IndexOf(string parameterName) { return _items.FindIndex(p => p.ParameterName == parameterName); }
		public override void Insert(int index, object value) { _items.Insert(index, (SqlCeParameter)value); }
		public override void Remove(object value) { _items.Remove(value as SqlCeParameter); }
		public override void RemoveAt(int index) { _items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }
		protected override DbParameter GetParameter(int index) { return _items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return _items[IndexOf(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { _items[index] = (SqlCeParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (SqlCeParameter)value; }
	}

	/// <summary>Fills DataTables from a SqlCeCommand; the work is DbDataAdapter's.</summary>
	public sealed class SqlCeDataAdapter : DbDataAdapter
	{
		public SqlCeDataAdapter() { }
	}

	/// <summary>An error of the data provider; NativeError carries SQL CE's number (25016: duplicate key).</summary>
	public class SqlCeException : DbException
	{
		public const int DuplicateKey = 25016;

		public SqlCeException(string message, int nativeError) : this(message, nativeError, null) { }
		public SqlCeException(string message, int nativeError, Exception inner) : base(message, inner) { NativeError = nativeError; }

		public int NativeError { get; }
	}
}
