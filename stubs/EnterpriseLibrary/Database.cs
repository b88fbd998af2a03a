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
		/// Reads the stored procedure's parameters from the server, so that values can be given
		/// by position.
		/// </summary>
		protected abstract void DeriveParameters(DbCommand discoveryCommand);

		private DbCommand GetStoredProcCommand(DbConnection connection, string storedProcedureName, object[] parameterValues)
		{
			DbCommand command = GetStoredProcCommand(storedProcedureName);
			command.Connection = connection;
			DeriveParameters(command);
			int i = 0;
			foreach (DbParameter parameter in command.Parameters)
			{
				if (parameter.Direction == ParameterDirection.ReturnValue)
					continue;
				parameter.Value = i < parameterValues.Length && parameterValues[i] != null ? parameterValues[i] : DBNull.Value;
				i++;
			}
			return command;
		}

		#endregion

		#region Execution

		private DbConnection OpenConnection()
		{
			DbConnection connection = CreateConnection();
			connection.Open();
			return connection;
		}

		private static void Enlist(DbCommand command, DbTransaction transaction)
		{
			command.Connection = transaction.Connection;
			command.Transaction = transaction;
		}

		public virtual IDataReader ExecuteReader(DbCommand command)
		{
			DbConnection connection = OpenConnection();
			try
			{
				command.Connection = connection;
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		public virtual IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			Enlist(command, transaction);
			return command.ExecuteReader();
		}

		public IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			DbConnection connection = OpenConnection();
			try
			{
				return GetStoredProcCommand(connection, storedProcedureName, parameterValues).ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			DbCommand command = GetStoredProcCommand(transaction.Connection, storedProcedureName, parameterValues);
			return ExecuteReader(command, transaction);
		}

		public IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText));
		}

		public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteReader(CreateCommand(commandType, commandText), transaction);
		}

		public virtual int ExecuteNonQuery(DbCommand command)
		{
			using (DbConnection connection = OpenConnection())
			{
				command.Connection = connection;
				return command.ExecuteNonQuery();
			}
		}

		public virtual int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			Enlist(command, transaction);
			return command.ExecuteNonQuery();
		}

		public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			using (DbConnection connection = OpenConnection())
			{
				return GetStoredProcCommand(connection, storedProcedureName, parameterValues).ExecuteNonQuery();
			}
		}

		public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteNonQuery(GetStoredProcCommand(transaction.Connection, storedProcedureName, parameterValues), transaction);
		}

		public int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText));
		}

		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteNonQuery(CreateCommand(commandType, commandText), transaction);
		}

		public virtual object ExecuteScalar(DbCommand command)
		{
			using (DbConnection connection = OpenConnection())
			{
				command.Connection = connection;
				return command.ExecuteScalar();
			}
		}

		public virtual object ExecuteScalar(DbCommand command, DbTransaction transaction)
		{
			Enlist(command, transaction);
			return command.ExecuteScalar();
		}

		public object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			using (DbConnection connection = OpenConnection())
			{
				return GetStoredProcCommand(connection, storedProcedureName, parameterValues).ExecuteScalar();
			}
		}

		public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteScalar(GetStoredProcCommand(transaction.Connection, storedProcedureName, parameterValues), transaction);
		}

		public object ExecuteScalar(CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText));
		}

		public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
		{
			return ExecuteScalar(CreateCommand(commandType, commandText), transaction);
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

		public virtual DataSet ExecuteDataSet(DbCommand command)
		{
			using (DbConnection connection = OpenConnection())
			{
				command.Connection = connection;
				return Fill(command);
			}
		}

		public virtual DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
		{
			Enlist(command, transaction);
			return Fill(command);
		}

		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			using (DbConnection connection = OpenConnection())
			{
				return Fill(GetStoredProcCommand(connection, storedProcedureName, parameterValues));
			}
		}

		public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
		{
			return ExecuteDataSet(GetStoredProcCommand(transaction.Connection, storedProcedureName, parameterValues), transaction);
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
