// Stands in for System.Data.SqlServerCe (SQL Server Compact 3.5), which is Windows-only and not served:
// a connection to an .sdf file runs its SQL, said in MariaDB's (SqlCeSql), on the MariaDB database the file names.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeConnection : DbConnection
	{
		private MySqlConnection _server;

		public SqlCeConnection()
		{
		}

		public SqlCeConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public override string ConnectionString { get; set; }

		/// <summary>
		/// As with the engine, the database is the file.
		/// </summary>
		public override string Database => DataSource;

		public override string DataSource => new SqlCeConnectionString(ConnectionString).DataSource;

		/// <summary>
		/// ServerVersion is the MariaDB server's version here, not the SQL Server Compact engine's
		/// version.
		/// </summary>
		public override string ServerVersion => _server?.ServerVersion;

		public override ConnectionState State => _server?.State ?? ConnectionState.Closed;

		internal MySqlConnection Server => _server;

		/// <summary>
		/// Fails with SqlCeException when the file is missing, damaged, or the password does not match.
		/// </summary>
		public override void Open()
		{
			SqlCeDatabaseFile file = SqlCeDatabaseFile.Open(new SqlCeConnectionString(ConnectionString));
			_server = SqlCeDatabaseFile.OpenServer(file.Database);
			SqlCeDatabaseFile.Execute(_server, "SET SESSION sql_mode = CONCAT(@@sql_mode, ',MSSQL')");
		}

		public override void Close()
		{
			_server?.Close();
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("A SQL Server Compact connection has one database: its file.");
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return _server.BeginTransaction(isolationLevel);
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlCeCommand { Connection = this };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_server?.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A command whose parameters are SqlCeParameter; it runs on the connection's MariaDB database.
	/// </summary>
	public sealed class SqlCeCommand : DbCommand
	{
		private readonly MySqlCommand _command = new MySqlCommand();
		private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();
		private SqlCeConnection _connection;

		public override string CommandText { get; set; }

		public override int CommandTimeout { get => _command.CommandTimeout; set => _command.CommandTimeout = value; }

		public override CommandType CommandType { get => _command.CommandType; set => _command.CommandType = value; }

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource { get => _command.UpdatedRowSource; set => _command.UpdatedRowSource = value; }

		protected override DbConnection DbConnection { get => _connection; set => _connection = (SqlCeConnection)value; }

		protected override DbParameterCollection DbParameterCollection => _parameters;

		protected override DbTransaction DbTransaction { get => _command.Transaction; set => _command.Transaction = (MySqlTransaction)value; }

		public override void Cancel()
		{
			_command.Cancel();
		}

		/// <summary>
		/// The body is empty here, unlike SQL Server Compact, which prepares a compiled version of
		/// the command on the data source.
		/// </summary>
		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new SqlCeParameter();
		}

		public override int ExecuteNonQuery()
		{
			return _run(c => c.ExecuteNonQuery());
		}

		public override object ExecuteScalar()
		{
			return SqlCeSql.FromStored(_run(c => c.ExecuteScalar()));
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return new SqlCeDataReader(_run(c => c.ExecuteReader(behavior)));
		}

		/// <summary>
		/// The server's errors are the engine's.
		/// </summary>
		private T _run<T>(Func<MySqlCommand, T> execute)
		{
			try
			{
				return execute(_prepare());
			}
			catch (MySqlException e)
			{
				throw new SqlCeException(e.Number, e.Message + " [ " + _command.CommandText + " ]", e);
			}
		}

		private MySqlCommand _prepare()
		{
			_command.Connection = _connection?.Server;
			_command.CommandText = SqlCeSql.ToMariaDb(CommandText);
			_command.Parameters.Clear();
			foreach (SqlCeParameter p in _parameters)
			{
				var mp = new MySqlParameter(p.ParameterName, p.Value is Guid ? SqlCeSql.ToStored((Guid)p.Value) : p.Value ?? DBNull.Value) { Direction = p.Direction, Size = p.Size };
				if (p.DbTypeSet)
					mp.DbType = p.DbType;
				_command.Parameters.Add(mp);
			}
			return _command;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_command.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class SqlCeParameter : DbParameter
	{
		private DbType _dbType = DbType.String;

		public SqlCeParameter()
		{
		}

		public SqlCeParameter(string parameterName, object value)
		{
			ParameterName = parameterName;
			Value = value;
		}

		internal bool DbTypeSet { get; private set; }

		public override DbType DbType { get => _dbType; set { _dbType = value; DbTypeSet = true; } }

		/// <summary>
		/// Setting it sets DbType: NText, NVarChar and NChar are text.
		/// </summary>
		public SqlDbType SqlDbType
		{
			get => _sqlDbType;
			set
			{
				_sqlDbType = value;
				// Only the three text types update DbType here. In SQL Server Compact, setting any
				// SqlDbType also sets the matching DbType.
				if (value == SqlDbType.NText || value == SqlDbType.NVarChar || value == SqlDbType.NChar)
					DbType = DbType.String;
			}
		}
		private SqlDbType _sqlDbType = SqlDbType.NVarChar;

		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

		public override bool IsNullable { get; set; }

		public override string ParameterName { get; set; }

		public override int Size { get; set; }

		public override string SourceColumn { get; set; }

		public override bool SourceColumnNullMapping { get; set; }

		public override object Value { get; set; }

		public override void ResetDbType()
		{
			_dbType = DbType.String;
			DbTypeSet = false;
		}
	}

	public sealed class SqlCeParameterCollection : DbParameterCollection
	{
		private readonly List<SqlCeParameter> _items = new List<SqlCeParameter>();

		public override int Count => _items.Count;

		public override object SyncRoot => ((ICollection)_items).SyncRoot;

		public override int Add(object value)
		{
			_items.Add((SqlCeParameter)value);
			return _items.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values)
				Add(value);
		}

		public override void Clear()
		{
			_items.Clear();
		}

		public override bool Contains(object value) => _items.Contains(value as SqlCeParameter);

		public override bool Contains(string value) => IndexOf(value) >= 0;

		public override void CopyTo(Array array, int index)
		{
			((ICollection)_items).CopyTo(array, index);
		}

		public override IEnumerator GetEnumerator() => _items.GetEnumerator();

		public override int IndexOf(object value) => _items.IndexOf(value as SqlCeParameter);

		public override int IndexOf(string parameterName) => _items.FindIndex(p => p.ParameterName == parameterName);

		public override void Insert(int index, object value)
		{
			_items.Insert(index, (SqlCeParameter)value);
		}

		public override void Remove(object value)
		{
			_items.Remove(value as SqlCeParameter);
		}

		public override void RemoveAt(int index)
		{
			_items.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			_items.RemoveAt(IndexOf(parameterName));
		}

		protected override DbParameter GetParameter(int index) => _items[index];

		protected override DbParameter GetParameter(string parameterName) => _items[IndexOf(parameterName)];

		protected override void SetParameter(int index, DbParameter value)
		{
			_items[index] = (SqlCeParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			_items[IndexOf(parameterName)] = (SqlCeParameter)value;
		}
	}
}
