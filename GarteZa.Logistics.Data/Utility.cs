/*
 * Thin wrappers that run a DbCommand through Enterprise Library, either on a Database directly or
 * on a TransactionManager's database inside its current transaction.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GarteZa.Logistics.Data
{
	/// <summary>
	/// 执行数据提供者的命令：给了事务时在事务的连接上执行
	/// </summary>
	public static class Utility
	{
		public static IDataReader ExecuteReader(Database database, DbCommand dbCommand)
		{
			return database.ExecuteReader(dbCommand);
		}

		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand dbCommand)
		{
			// The command joins a transaction only if BeginTransaction has been called; otherwise
			// TransactionObject is null and is passed on as it is.
			return transactionManager.Database.ExecuteReader(dbCommand, transactionManager.TransactionObject);
		}

		public static int ExecuteNonQuery(Database database, DbCommand dbCommand)
		{
			return database.ExecuteNonQuery(dbCommand);
		}

		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand dbCommand)
		{
			return transactionManager.Database.ExecuteNonQuery(dbCommand, transactionManager.TransactionObject);
		}
	}
}
