/*
 * Builds Enterprise Library DbCommand objects for the data providers in one of three ways: a
 * stored-procedure call by name, a text command whose SQL is looked up by name in the embedded
 * Procedures.xml resource, or a generated paged SELECT followed by a COUNT. The Procedures.xml
 * entries are deserialized on first use into a shared dictionary keyed by "Owner.Name", and later
 * lookups reuse it. The paging overload takes the table name from the command name itself.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using GarteZa.Logistics.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace GarteZa.Logistics.Data.SqlClient
{
	/// <summary>
	/// 为数据提供者建立命令：调用存储过程，或执行嵌入资源 Procedures.xml 中该存储过程的语句。
	/// </summary>
	public static class StoredProcedureProvider
	{
		/// <summary>
		/// Null until GetProcedureBody fills it on the first text-command lookup.
		/// </summary>
		private static Dictionary<string, Procedure> procedures;
		private static readonly object syncRoot = new object();

		/// <summary>
		/// useStoredProcedure 为真时调用名为 commandName 的存储过程，否则执行 Procedures.xml 中它的语句
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure)
		{
			if (useStoredProcedure)
				return database.GetStoredProcCommand(commandName);
			// For a text command, the SQL body from the resource becomes the command text; an
			// unknown name throws ArgumentException.
			return database.GetSqlStringCommand(GetProcedureBody(commandName));
		}

		/// <summary>
		/// 由列枚举、参数条件、排序和分页拼出查询：先返回第 start 页的记录，再返回符合条件的总数
		/// </summary>
		public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength)
		{
			// The table name is the part between the first '.' and the next '_', so
			// "dbo.ComCustomer_Find" gives "ComCustomer". Without a '.', IndexOf returns -1 and
			// the whole name is kept; without a later '_', Substring(0, -1) throws.
			string table = commandName.Substring(commandName.IndexOf('.') + 1);
			table = table.Substring(0, table.IndexOf('_'));
			List<string> columns = new List<string>();
			// Every member of the column enum becomes a selected column, in declaration order,
			// named by its ColumnEnum attribute.
			foreach (object column in Enum.GetValues(columnEnum))
				columns.Add(EntityHelper.GetColumnEnum(column).Name);
			string where = string.IsNullOrEmpty(parameters.FilterExpression) ? string.Empty : " WHERE " + parameters.FilterExpression;
			StringBuilder sql = new StringBuilder();
			sql.AppendFormat("SELECT {0} FROM {1}{2}", string.Join(", ", columns.ToArray()), table, where);
			if (!string.IsNullOrEmpty(orderBy))
				sql.Append(" ORDER BY ").Append(orderBy);
			// start is a zero-based page number, not a row offset: start 2 with pageLength 20
			// skips 40 rows. The cast to long keeps the product from overflowing int.
			sql.AppendFormat(" LIMIT {0} OFFSET {1};", pageLength, (long)start * pageLength);
			// The same WHERE text is reused, so the second result set counts all matching rows
			// regardless of paging.
			sql.AppendFormat(" SELECT COUNT(*) FROM {0}{1};", table, where);
			return database.GetSqlStringCommand(sql.ToString());
		}

		private static string GetProcedureBody(string commandName)
		{
			lock (syncRoot)
			{
				if (procedures == null)
					procedures = LoadProcedures();
			}
			Procedure procedure;
			if (!procedures.TryGetValue(commandName, out procedure))
				throw new ArgumentException("Procedure not found in Procedures.xml: " + commandName, "commandName");
			return procedure.Body;
		}

		/// <summary>
		/// Keys join Owner and Name with a dot. Lookups ignore case, and a later entry with the
		/// same key overwrites an earlier one.
		/// </summary>
		private static Dictionary<string, Procedure> LoadProcedures()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Procedure[]), new XmlRootAttribute("procedures"));
			Dictionary<string, Procedure> result = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
			using (Stream stream = typeof(StoredProcedureProvider).Assembly.GetManifestResourceStream("Procedures.xml"))
			{
				foreach (Procedure procedure in (Procedure[])serializer.Deserialize(stream))
					result[procedure.Owner + "." + procedure.Name] = procedure;
			}
			return result;
		}
	}

	/// <summary>
	/// 生成的 SQL 语句中用到的名称
	/// </summary>
	public static class SqlUtil
	{
		/// <summary>
		/// 分页语句中预处理语句的名称；每次执行时加上随机后缀，同一连接上的调用互不冲突
		/// </summary>
		public const string PAGE_INDEX = "tmp_PageIndex";
	}
}
