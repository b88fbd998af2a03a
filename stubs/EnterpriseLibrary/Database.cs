// Stand-in for Enterprise Library's Data Access Application Block
// (Microsoft.Practices.EnterpriseLibrary.Data), which NuGet does not serve. Written from the
// project's callers: only the members they call, doing their work through ADO.NET.
using System;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A database reached through an ADO.NET provider: builds commands, binds parameters and runs
	/// them on a new connection or on the connection of a given transaction.
	/// </summary>
	public abstract class Database
	{
		private readonly string connectionString;
		private readonly DbProviderFactory factory;

		protected Database(string connectionString, DbProviderFactory factory)
		{
			this.connectionString = connectionString;
			this.factory = factory;
		}

		public string ConnectionString
		{
			get { return connectionString; }
		}

		public DbConnection CreateConnection()
		{
			DbConnection connection = factory.CreateConnection();
			connection.ConnectionString = connectionString;
			return connection;
		}

		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return CreateCommand(CommandType.StoredProcedure, storedProcedureName);
		}

		public DbCommand GetSqlStringCommand(string query)
		{
			return CreateCommand(CommandType.Text, query);
		}

		private DbCommand CreateCommand(CommandType commandType, string commandText)
		{
			DbCommand command = factory.CreateCommand();
			command.CommandType = commandType;
			command.CommandText = commandText;
			return command;
		}

		#region Parameters

		public void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, object value)
		{
			DbParameter parameter = factory.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = direction;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
		}

		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
		}

		public void SetParameterValue(DbCommand command, string parameterName, object value)
		{
			command.Parameters[parameterName].Value = value ?? DBNull.Value;
		}

		public object GetParameterValue(DbCommand command, string name)
		{
			return command.Parameters[name].Value;
		}

		/// <summary>
		/// Reads the stored procedure's parameters from the server over the command's open
		/// connection, so that values can be given by position.
		/// </summary>
		protected abstract void DeriveParameters(DbCommand discoveryCommand);

		#endregion

		#region Execution

		/// <summary>
		/// Runs the command on a new connection, closed afterwards, or on the transaction's.
		/// </summary>
		private T Run<T>(DbCommand command, DbTransaction transaction, Func<DbCommand, T> run)
		{
			if (transaction != null)
			{
				command.Connection = transaction.Connection;
				command.Transaction = transaction;
				return run(command);
			}
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				command.Connection = connection;
				return run(command);
			}
		}

		/// <summary>
		/// Runs the stored procedure with the values given by position.
		/// </summary>
		private T RunStoredProc<T>(DbTransaction transaction, string storedProcedureName, object[] parameterValues, Func<DbCommand, T> run)
		{
			return Run(GetStoredProcCommand(storedProcedureName), transaction, delegate(DbCommand command)
			{
				SetParameterValues(command, parameterValues);
				return run(command);
			});
		}

		private void SetParameterValues(DbCommand command, object[] parameterValues)
		{
			// Here the parameters are derived from the server on every call. Enterprise Library's
			// Database caches the discovered stored-procedure parameters and reuses them for later
			// calls to the same procedure.
			DeriveParameters(command);
			int i = 0;
			foreach (DbParameter parameter in command.Parameters)
			{
				if (parameter.Direction == ParameterDirection.ReturnValue)
					continue;
				// Missing values become DBNull and extra values are ignored. Enterprise Library
				// instead throws InvalidOperationException when the number of values differs from
				// the number of discovered parameters.
				parameter.Value = i < parameterValues.Length && parameterValues[i] != null ? parameterValues[i] : DBNull.Value;
				i++;
			}
		}

		/// <summary>
		/// Without a transaction the reader owns its connection and closes it when it is closed.
		/// </summary>
		private IDataReader Read(DbCommand command, DbTransaction transaction, Action<DbCommand> prepare)
		{
			if (transaction != null)
			{
				command.Connection = transaction.Connection;
				command.Transaction = transaction;
				prepare(command);
				return command.ExecuteReader();
			}
			DbConnection connection = CreateConnection();
			try
			{
				connection.Open();
				command.Connection = connection;
				prepare(command);
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		private static void NoPreparation(DbCommand command)
		{
		}

		/// <summary>
		/// Fills one table per result set.
		/// </summary>
		private DataSet Fill(DbCommand command)
		{
			DataSet dataSet = new DataSet();
			using (DbDataAdapter adapter = factory.CreateDataAdapter())
			{
				adapter.SelectCommand = command;
				adapter.Fill(dataSet);
			}
			return dataSet;
		}

		public IDataReader ExecuteReader(DbCommand command)
		{
			return Read(command, null, NoPreparation);
		}

		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			return Read(command, transaction, NoPreparation);
		}

		public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteReader(null, storedProcedureName, parameterValues);
		}

		public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return Read(GetStoredProcCommand(storedProcedureName), transaction, delegate(DbCommand command) { SetParameterValues(command, parameterValues); });
		}

		public IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			return Read(CreateCommand(commandType, commandText), null, NoPreparation);
		}

		public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return Read(CreateCommand(commandType, commandText), transaction, NoPreparation);
		}

		public int ExecuteNonQuery(DbCommand command)
		{
			return Run(command, null, c => c.ExecuteNonQuery());
		}

		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			return Run(command, transaction, c => c.ExecuteNonQuery());
		}

		public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			return RunStoredProc(null, storedProcedureName, parameterValues, c => c.ExecuteNonQuery());
		}

		public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return RunStoredProc(transaction, storedProcedureName, parameterValues, c => c.ExecuteNonQuery());
		}

		public int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText));
		}

		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText), transaction);
		}

		public object ExecuteScalar(DbCommand command)
		{
			return Run(command, null, c => c.ExecuteScalar());
		}

		public object ExecuteScalar(DbCommand command, DbTransaction transaction)
		{
			return Run(command, transaction, c => c.ExecuteScalar());
		}

		public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			return RunStoredProc(null, storedProcedureName, parameterValues, c => c.ExecuteScalar());
		}

		public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return RunStoredProc(transaction, storedProcedureName, parameterValues, c => c.ExecuteScalar());
		}

		public object ExecuteScalar(CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText));
		}

		public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText), transaction);
		}

		public DataSet ExecuteDataSet(DbCommand command)
		{
			return Run(command, null, Fill);
		}

		public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
		{
			return Run(command, transaction, Fill);
		}

		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			return RunStoredProc(null, storedProcedureName, parameterValues, Fill);
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return RunStoredProc(transaction, storedProcedureName, parameterValues, Fill);
		}

		public DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText));
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteDataSet(CreateCommand(commandType, commandText), transaction);
		}

		#endregion
	}
}
