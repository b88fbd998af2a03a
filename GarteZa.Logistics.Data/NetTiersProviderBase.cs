/*
 * Base class for the configured data provider that DataRepository creates. Initialize reads two
 * boolean settings, and the entity providers and transaction creation are abstract members. It
 * declares the abstract ExecuteNonQuery, ExecuteReader, ExecuteDataSet and ExecuteScalar families.
 * Each family takes either a stored-procedure name with parameter values, a prepared DbCommand, or
 * a CommandType with text, and each form exists with and without a TransactionManager. The
 * factory, tracking and load-policy settings are plain mutable properties.
 */
#region Using Directives
using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
#endregion

namespace GarteZa.Logistics.Data
{
	/// <summary>
	/// 数据提供者的基类：各实体的提供者、事务和直接执行的命令，以及实体工厂和跟踪的设置。
	/// </summary>
	public abstract class NetTiersProviderBase : ProviderBase
	{
		private bool useEntityFactory;
		private bool enableEntityTracking;
		private Type entityCreationalFactoryType;
		/// <summary>
		/// The default policy when loaded records meet tracked entities: database values overwrite
		/// local ones.
		/// </summary>
		private LoadPolicy currentLoadPolicy = LoadPolicy.DiscardChanges;

		/// <summary>
		/// 读取 useEntityFactory 和 enableEntityTracking（缺省为 false），并从 config 中移除
		/// </summary>
		public override void Initialize(string name, NameValueCollection config)
		{
			// ProviderBase.Initialize runs first with the full config; the two keys are read and
			// removed afterwards.
			base.Initialize(name, config);
			useEntityFactory = ReadBoolean(config, "useEntityFactory");
			enableEntityTracking = ReadBoolean(config, "enableEntityTracking");
		}

		/// <summary>
		/// A missing or empty value gives false. Any other value goes through Convert.ToBoolean, so
		/// text other than "true" or "false" (in any case) throws FormatException. The key is
		/// removed in every case.
		/// </summary>
		private static bool ReadBoolean(NameValueCollection config, string key)
		{
			string value = config[key];
			config.Remove(key);
			return !string.IsNullOrEmpty(value) && Convert.ToBoolean(value);
		}

		/// <summary>
		/// 读入记录时经 EntityManager 取得实体
		/// </summary>
		public bool UseEntityFactory
		{
			get { return useEntityFactory; }
			set { useEntityFactory = value; }
		}

		/// <summary>
		/// 读入的实体由 EntityManager 跟踪，同一记录只有一个实例
		/// </summary>
		public bool EnableEntityTracking
		{
			get { return enableEntityTracking; }
			set { enableEntityTracking = value; }
		}

		/// <summary>
		/// This is the entity factory type. When passed to EntityManager.LocateOrCreate as the
		/// factory type, it is used only if it is assignable to the requested entity type.
		/// </summary>
		public Type EntityCreationalFactoryType
		{
			get { return entityCreationalFactoryType; }
			set { entityCreationalFactoryType = value; }
		}

		public LoadPolicy CurrentLoadPolicy
		{
			get { return currentLoadPolicy; }
			set { currentLoadPolicy = value; }
		}

		public abstract bool IsTransactionSupported { get; }

		public abstract TransactionManager CreateTransaction();

		public abstract GarteZa.Logistics.Data.Bases.ComCustomerProviderBase ComCustomerProvider { get; }

		public abstract GarteZa.Logistics.Data.Bases.ProductBarCodeProviderBase ProductBarCodeProvider { get; }

		public abstract GarteZa.Logistics.Data.Bases.ProductWmsOutDtlProviderBase ProductWmsOutDtlProvider { get; }

		#region Commands

		public abstract int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		/// <summary>
		/// The DbCommand forms of ExecuteNonQuery return nothing, while the stored-procedure and
		/// text forms return an int.
		/// </summary>
		public abstract void ExecuteNonQuery(DbCommand commandWrapper);
		public abstract void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract int ExecuteNonQuery(CommandType commandType, string commandText);
		public abstract int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract IDataReader ExecuteReader(DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract IDataReader ExecuteReader(CommandType commandType, string commandText);
		public abstract IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract DataSet ExecuteDataSet(DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract DataSet ExecuteDataSet(CommandType commandType, string commandText);
		public abstract DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText);

		public abstract object ExecuteScalar(string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues);
		public abstract object ExecuteScalar(DbCommand commandWrapper);
		public abstract object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper);
		public abstract object ExecuteScalar(CommandType commandType, string commandText);
		public abstract object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText);

		#endregion
	}
}
