/*
 * Wraps one SQL Server connection and transaction for a caller. BeginTransaction opens a new
 * connection and starts the transaction; Commit or Rollback ends it and closes the connection;
 * Dispose rolls back a transaction that is still open. Only one transaction can be open at a time,
 * and IsOpen shows whether one is.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace GarteZa.Logistics.Data
{
	/// <summary>
	/// 一个数据库事务：数据提供者的方法收到它时在它的连接上执行命令
	/// </summary>
	public class TransactionManager : IDisposable
	{
		private readonly Database database;
		private DbConnection connection;
		private DbTransaction transaction;

		public TransactionManager(string connectionString)
		{
			// No connection is opened until BeginTransaction.
			database = new SqlDatabase(connectionString);
		}

		public Database Database
		{
			get { return database; }
		}

		public DbTransaction TransactionObject
		{
			get { return transaction; }
		}

		/// <summary>
		/// 事务已开始且尚未提交或回滚
		/// </summary>
		public bool IsOpen
		{
			get { return transaction != null; }
		}

		public void BeginTransaction()
		{
			if (IsOpen)
				throw new InvalidOperationException("Transaction already open.");
			connection = database.CreateConnection();
			connection.Open();
			transaction = connection.BeginTransaction();
		}

		public void Commit()
		{
			if (!IsOpen)
				throw new InvalidOperationException("Transaction not open.");
			transaction.Commit();
			Close();
		}

		public void Rollback()
		{
			if (!IsOpen)
				throw new InvalidOperationException("Transaction not open.");
			transaction.Rollback();
			Close();
		}

		/// <summary>
		/// Clearing both fields makes IsOpen false, so BeginTransaction can be called again on the
		/// same instance.
		/// </summary>
		private void Close()
		{
			transaction.Dispose();
			transaction = null;
			connection.Close();
			connection = null;
		}

		/// <summary>
		/// Disposing without Commit discards the work. A manager that is already closed is left
		/// alone.
		/// </summary>
		public void Dispose()
		{
			if (IsOpen)
				Rollback();
		}
	}
}
