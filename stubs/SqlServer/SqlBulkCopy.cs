// Stand-in for SQL Server: System.Data.SqlClient.SqlBulkCopy and its options and column
// mappings, compiled into the project in place of the framework's own. The rows of a DataTable
// are written to MariaDB with one INSERT each, on the given connection and transaction.
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace System.Data.SqlClient
{
	[Flags]
	public enum SqlBulkCopyOptions
	{
		Default = 0,
		CheckConstraints = 2
	}

	public sealed class SqlBulkCopyColumnMapping
	{
		private readonly string sourceColumn;
		private readonly string destinationColumn;

		public SqlBulkCopyColumnMapping(string sourceColumn, string destinationColumn)
		{
			this.sourceColumn = sourceColumn;
			this.destinationColumn = destinationColumn;
		}

		public string SourceColumn { get { return sourceColumn; } }
		public string DestinationColumn { get { return destinationColumn; } }
	}

	public sealed class SqlBulkCopyColumnMappingCollection : List<SqlBulkCopyColumnMapping>
	{
		public SqlBulkCopyColumnMapping Add(string sourceColumn, string destinationColumn)
		{
			SqlBulkCopyColumnMapping mapping = new SqlBulkCopyColumnMapping(sourceColumn, destinationColumn);
			Add(mapping);
			return mapping;
		}
	}

	public sealed class SqlBulkCopy
	{
		private readonly SqlConnection connection;
		private readonly SqlTransaction transaction;
		private readonly bool ownsConnection;
		private readonly SqlBulkCopyColumnMappingCollection columnMappings = new SqlBulkCopyColumnMappingCollection();

		/// <summary>
		/// Both constructors ignore copyOptions, so CheckConstraints has no effect here, while
		/// SqlClient honours each option it is given.
		/// </summary>
		public SqlBulkCopy(string connectionString, SqlBulkCopyOptions copyOptions)
		{
			connection = new SqlConnection(connectionString);
			ownsConnection = true;
		}

		public SqlBulkCopy(SqlConnection connection, SqlBulkCopyOptions copyOptions, SqlTransaction externalTransaction)
		{
			this.connection = connection;
			transaction = externalTransaction;
		}

		/// <summary>
		/// This starts at 0 here, where SqlClient's starts at 30 seconds; the value is passed on as
		/// each row's CommandTimeout.
		/// </summary>
		public int BulkCopyTimeout { get; set; }
		public string DestinationTableName { get; set; }

		public SqlBulkCopyColumnMappingCollection ColumnMappings
		{
			get { return columnMappings; }
		}

		/// <summary>
		/// Releases the connection the copy opened for itself; a connection it was given stays open.
		/// </summary>
		public void Close()
		{
			if (ownsConnection)
				connection.Dispose();
		}

		public void WriteToServer(DataTable table)
		{
			StringBuilder columns = new StringBuilder();
			StringBuilder values = new StringBuilder();
			for (int i = 0; i < columnMappings.Count; i++)
			{
				columns.Append(i == 0 ? "" : ", ").Append(columnMappings[i].DestinationColumn);
				values.Append(i == 0 ? "@p" : ", @p").Append(i);
			}
			string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", DestinationTableName, columns, values);
			if (ownsConnection)
				connection.Open();
			try
			{
				foreach (DataRow row in table.Rows)
				{
					SqlCommand command = new SqlCommand(sql, connection);
					command.Transaction = transaction;
					command.CommandTimeout = BulkCopyTimeout;
					for (int i = 0; i < columnMappings.Count; i++)
						command.Parameters.Add(new SqlParameter("@p" + i, row[columnMappings[i].SourceColumn]));
					command.ExecuteNonQuery();
				}
			}
			finally
			{
				if (ownsConnection)
					connection.Close();
			}
		}
	}
}
