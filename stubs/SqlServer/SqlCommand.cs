// Stand-in for SQL Server: System.Data.SqlClient.SqlCommand, SqlParameter and
// SqlParameterCollection, compiled into the project in place of the framework's own. A command is
// run on MariaDB through MySqlConnector; the T-SQL the project's statements use and MariaDB lacks
// is translated on the way.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.SqlClient
{
	public sealed class SqlCommand : DbCommand
	{
		/// <summary>
		/// T-SQL's "DELETE table WHERE ..." without FROM, at the start of a statement.
		/// </summary>
		private static readonly Regex DeleteWithoutFrom = new Regex(@"(^|;)(\s*)delete\s+(?!from\b)", RegexOptions.IgnoreCase);

		private readonly SqlParameterCollection parameters = new SqlParameterCollection();
		private SqlConnection connection;
		private SqlTransaction transaction;
		private string commandText;
		private int commandTimeout = 30;
		private CommandType commandType = CommandType.Text;

		public SqlCommand()
		{
		}

		public SqlCommand(string cmdText, SqlConnection connection)
		{
			commandText = cmdText;
			this.connection = connection;
		}

		public override string CommandText
		{
			get { return commandText; }
			set { commandText = value; }
		}

		public override int CommandTimeout
		{
			get { return commandTimeout; }
			set { commandTimeout = value; }
		}

		public override CommandType CommandType
		{
			get { return commandType; }
			set { commandType = value; }
		}

		public new SqlConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (SqlConnection)value; }
		}

		public new SqlTransaction Transaction
		{
			get { return transaction; }
			set { transaction = value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set { transaction = (SqlTransaction)value; }
		}

		public new SqlParameterCollection Parameters
		{
			get { return parameters; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return parameters; }
		}

		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		/// <summary>
		/// This does nothing here, where SqlClient asks the server to stop the running command.
		/// </summary>
		public override void Cancel()
		{
		}

		/// <summary>
		/// This does nothing here, where SqlClient prepares the command on the server.
		/// </summary>
		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new SqlParameter();
		}

		internal static string Translate(string sql)
		{
			return sql == null ? null : DeleteWithoutFrom.Replace(sql, "$1$2DELETE FROM ");
		}

		/// <summary>
		/// The MySqlConnector command for this one. In a text command an output parameter is a user
		/// variable of the same name that the statement sets; it is read back after the command.
		/// </summary>
		private MySqlCommand CreateInner()
		{
			MySqlCommand inner = new MySqlCommand(Translate(commandText), connection.Inner, transaction == null || transaction.IsCompleted ? null : transaction.Inner);
			inner.CommandType = commandType;
			inner.CommandTimeout = commandTimeout;
			foreach (SqlParameter parameter in parameters)
			{
				if (commandType == CommandType.Text && parameter.Direction == ParameterDirection.Output)
					continue;
				MySqlParameter p = new MySqlParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value);
				p.Direction = parameter.Direction;
				if (parameter.DbTypeSet)
					p.DbType = parameter.DbType;
				inner.Parameters.Add(p);
			}
			return inner;
		}

		private void ReadOutputs(MySqlCommand inner)
		{
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Direction == ParameterDirection.Input)
					continue;
				if (commandType == CommandType.Text)
				{
					using (MySqlCommand read = new MySqlCommand("SELECT " + parameter.ParameterName, connection.Inner, inner.Transaction))
						parameter.Value = read.ExecuteScalar();
					// The value takes the parameter's declared type, as SQL Server gives it.
					if (parameter.DbType == DbType.Int32 && !(parameter.Value is DBNull))
						parameter.Value = Convert.ToInt32(parameter.Value);
				}
				else
				{
					parameter.Value = inner.Parameters[parameter.ParameterName].Value;
				}
			}
		}

		public override int ExecuteNonQuery()
		{
			using (MySqlCommand inner = CreateInner())
			{
				int result = inner.ExecuteNonQuery();
				ReadOutputs(inner);
				return result;
			}
		}

		public override object ExecuteScalar()
		{
			using (MySqlCommand inner = CreateInner())
			{
				object result = inner.ExecuteScalar();
				ReadOutputs(inner);
				return result;
			}
		}

		public new SqlDataReader ExecuteReader()
		{
			return ExecuteReader(CommandBehavior.Default);
		}

		public new SqlDataReader ExecuteReader(CommandBehavior behavior)
		{
			return new SqlDataReader(CreateInner().ExecuteReader(behavior));
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ExecuteReader(behavior);
		}
	}

	public sealed class SqlParameter : DbParameter
	{
		private string parameterName;
		private object value;
		/// <summary>
		/// DbType reads String until something sets it, whatever Value holds, while SqlClient
		/// infers it from Value. DbTypeSet tells CreateInner whether to pass the type on or leave
		/// MySqlConnector to infer it.
		/// </summary>
		private DbType dbType = DbType.String;
		private bool dbTypeSet;
		private ParameterDirection direction = ParameterDirection.Input;
		private int size;
		private string sourceColumn;

		public SqlParameter()
		{
		}

		public SqlParameter(string parameterName, object value)
		{
			this.parameterName = parameterName;
			this.value = value;
		}

		/// <summary>
		/// Only SqlDbType.Int keeps its kind, as DbType.Int32. Every other SqlDbType becomes
		/// DbType.String, where SqlClient maps each one to its own DbType. ReadOutputs converts a
		/// text command's output value to int only for Int32.
		/// </summary>
		public SqlParameter(string parameterName, SqlDbType dbType, int size)
		{
			this.parameterName = parameterName;
			this.size = size;
			DbType = dbType == SqlDbType.Int ? DbType.Int32 : DbType.String;
		}

		internal bool DbTypeSet
		{
			get { return dbTypeSet; }
		}

		public override DbType DbType
		{
			get { return dbType; }
			set { dbType = value; dbTypeSet = true; }
		}

		public override ParameterDirection Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		public override bool IsNullable { get; set; }

		public override string ParameterName
		{
			get { return parameterName; }
			set { parameterName = value; }
		}

		public override int Size
		{
			get { return size; }
			set { size = value; }
		}

		public override string SourceColumn
		{
			get { return sourceColumn; }
			set { sourceColumn = value; }
		}

		public override bool SourceColumnNullMapping { get; set; }

		public override object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public override void ResetDbType()
		{
			dbType = DbType.String;
			dbTypeSet = false;
		}
	}

	public sealed class SqlParameterCollection : DbParameterCollection
	{
		private readonly List<SqlParameter> items = new List<SqlParameter>();

		public override int Count { get { return items.Count; } }
		public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }

		public SqlParameter Add(SqlParameter value)
		{
			items.Add(value);
			return value;
		}

		public override int Add(object value)
		{
			items.Add((SqlParameter)value);
			return items.Count - 1;
		}

		public void AddRange(SqlParameter[] values)
		{
			items.AddRange(values);
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values)
				Add(value);
		}

		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains((SqlParameter)value); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf((SqlParameter)value); }

		public override int IndexOf(string parameterName)
		{
			return items.FindIndex(delegate(SqlParameter p) { return string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase); });
		}

		public override void Insert(int index, object value) { items.Insert(index, (SqlParameter)value); }
		public override void Remove(object value) { items.Remove((SqlParameter)value); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }

		protected override DbParameter GetParameter(int index) { return items[index]; }

		protected override DbParameter GetParameter(string parameterName)
		{
			int index = IndexOf(parameterName);
			if (index < 0)
				throw new IndexOutOfRangeException("Parameter not found: " + parameterName);
			return items[index];
		}

		protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SqlParameter)value; }
	}
}
