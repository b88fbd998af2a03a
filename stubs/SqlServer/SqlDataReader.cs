// Stand-in for SQL Server: System.Data.SqlClient.SqlDataReader, compiled into the project in
// place of the framework's own; reads the result sets of a command run on MariaDB through
// MySqlConnector.
using System.Collections;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
	public sealed class SqlDataReader : DbDataReader
	{
		private readonly MySqlDataReader inner;

		internal SqlDataReader(MySqlDataReader inner)
		{
			this.inner = inner;
		}

		public override int Depth { get { return inner.Depth; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }
		public override object this[int ordinal] { get { return inner.GetValue(ordinal); } }
		public override object this[string name] { get { return inner.GetValue(inner.GetOrdinal(name)); } }

		public override bool Read() { return inner.Read(); }
		public override bool NextResult() { return inner.NextResult(); }
		public override void Close() { inner.Close(); }
		public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
		public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
		public override int GetValues(object[] values) { return inner.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

		/// <summary>
		/// These typed getters run the column's value through Convert, so for example GetInt32
		/// accepts a long or a numeric string. SqlClient throws InvalidCastException unless the
		/// column already has the requested type.
		/// </summary>
		public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(inner.GetValue(ordinal)); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(inner.GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(inner.GetValue(ordinal)); }
		public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(inner.GetValue(ordinal)); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(inner.GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(inner.GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(inner.GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(inner.GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(inner.GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(inner.GetValue(ordinal)); }
		/// <summary>
		/// A NULL column gives an empty string here, because Convert.ToString turns DBNull into
		/// one; SqlClient throws SqlNullValueException.
		/// </summary>
		public override string GetString(int ordinal) { return Convert.ToString(inner.GetValue(ordinal)); }

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				inner.Dispose();
			base.Dispose(disposing);
		}
	}
}
