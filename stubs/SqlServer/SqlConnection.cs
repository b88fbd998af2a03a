// Stand-in for SQL Server: System.Data.SqlClient.SqlConnection, compiled into the project in place
// of the framework's own, handing on to a MariaDB server through MySqlConnector.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
	/// <summary>
	/// A connection to the database server named by a SQL Server style connection string
	/// (Data Source, Initial Catalog, User ID, Password).
	/// </summary>
	public sealed class SqlConnection : DbConnection
	{
		private readonly MySqlConnection inner = new MySqlConnection();
		private string connectionString;

		public SqlConnection()
		{
		}

		public SqlConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		internal MySqlConnection Inner
		{
			get { return inner; }
		}

		public override string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value;
				// User variables carry output parameters and dynamic SQL in the project's statements.
				MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(value ?? string.Empty);
				builder.AllowUserVariables = true;
				inner.ConnectionString = builder.ConnectionString;
			}
		}

		public override string Database { get { return inner.Database; } }
		public override string DataSource { get { return inner.DataSource; } }
		public override string ServerVersion { get { return inner.ServerVersion; } }
		public override ConnectionState State { get { return inner.State; } }

		public override void ChangeDatabase(string databaseName)
		{
			inner.ChangeDatabase(databaseName);
		}

		public override void Open()
		{
			inner.Open();
		}

		public override void Close()
		{
			inner.Close();
		}

		public new SqlTransaction BeginTransaction()
		{
			return new SqlTransaction(this, inner.BeginTransaction());
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlTransaction(this, inner.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlCommand(null, this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				inner.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A transaction on a SqlConnection.
	/// </summary>
	public sealed class SqlTransaction : DbTransaction
	{
		private readonly SqlConnection connection;
		private readonly MySqlTransaction inner;
		private bool completed;

		internal SqlTransaction(SqlConnection connection, MySqlTransaction inner)
		{
			this.connection = connection;
			this.inner = inner;
		}

		internal MySqlTransaction Inner
		{
			get { return inner; }
		}

		/// <summary>
		/// Committed or rolled back: as with SQL Server, a command still holding it runs outside
		/// any transaction.
		/// </summary>
		internal bool IsCompleted
		{
			get { return completed; }
		}

		public new SqlConnection Connection
		{
			get { return connection; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
		}

		public override IsolationLevel IsolationLevel
		{
			get { return inner.IsolationLevel; }
		}

		public override void Commit()
		{
			inner.Commit();
			completed = true;
		}

		public override void Rollback()
		{
			inner.Rollback();
			completed = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				inner.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Creates the SqlClient objects for code that works through DbProviderFactory.
	/// </summary>
	public sealed class SqlClientFactory : DbProviderFactory
	{
		public static readonly SqlClientFactory Instance = new SqlClientFactory();

		public override DbConnection CreateConnection() { return new SqlConnection(); }
		public override DbCommand CreateCommand() { return new SqlCommand(); }
		public override DbParameter CreateParameter() { return new SqlParameter(); }
		public override DbDataAdapter CreateDataAdapter() { return new SqlDataAdapter(); }
	}

	/// <summary>
	/// Fills a DataSet or DataTable from a SqlCommand.
	/// </summary>
	public sealed class SqlDataAdapter : DbDataAdapter
	{
		public SqlDataAdapter()
		{
		}

		public SqlDataAdapter(string selectCommandText, string selectConnectionString)
		{
			SelectCommand = new SqlCommand(selectCommandText, new SqlConnection(selectConnectionString));
		}

		public new SqlCommand SelectCommand
		{
			get { return (SqlCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}
	}

	/// <summary>
	/// Reads a stored procedure's parameters from the server.
	/// </summary>
	public static class SqlCommandBuilder
	{
		public static void DeriveParameters(SqlCommand command)
		{
			MySqlCommand discovery = new MySqlCommand(command.CommandText, command.Connection.Inner);
			discovery.CommandType = CommandType.StoredProcedure;
			MySqlCommandBuilder.DeriveParameters(discovery);
			command.Parameters.Clear();
			foreach (MySqlParameter parameter in discovery.Parameters)
			{
				SqlParameter derived = new SqlParameter("@" + parameter.ParameterName.TrimStart('@'), DBNull.Value);
				derived.Direction = parameter.Direction;
				command.Parameters.Add(derived);
			}
		}
	}
}
