#region Using Directives

using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace GarteZa.Logistics.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of NetTiersProvider
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		private string _applicationName;
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		/// <summary>
		/// Static, so all instances of this provider share one lock, while each instance still
		/// creates its own inner providers.
		/// </summary>
		private static object syncRoot = new Object();
		private SqlComCustomerProvider innerSqlComCustomerProvider;
		private SqlProductBarCodeProvider innerSqlProductBarCodeProvider;
		private SqlProductWmsOutDtlProvider innerSqlProductWmsOutDtlProvider;
  
		/// <summary>
		/// Create a new NetTiersProvider
		/// </summary> 
		public SqlNetTiersProvider()
		{			
		}

		#region Base Method Overrides

		/// <summary>
		/// Initialize Provider
		/// </summary>
		/// <param name="name">string</param>
		/// <param name="config">NameValueCollection</param>
		public override void Initialize(string name, NameValueCollection config)
		{
			// Every later step reads or removes keys from config, so a null collection is rejected
			// before anything else.
			if (config == null)
			{
				throw new ArgumentNullException("config");
			}
			if (string.IsNullOrEmpty(name))
			{
				name = "SqlNetTiersProvider";
			}
			// Remove before Add, because NameValueCollection.Add appends a second value to an
			// existing key instead of replacing it.
			if (string.IsNullOrEmpty(config["description"]))
			{
				config.Remove("description");
				config.Add("description", "NetTiers Sql provider");
			}
			// The base receives the collection before the keys below are removed, so it still sees
			// applicationName, useStoredProcedure, connectionString and the rest.
			base.Initialize(name, config);
			_applicationName = config["applicationName"];
			if (string.IsNullOrEmpty(_applicationName))
			{
				// A missing or empty applicationName falls back to "/".
				_applicationName = "/";
			}
			config.Remove("applicationName");
			// useStoredProcedure has no default: an empty or missing value fails initialization.
			string value = config["useStoredProcedure"];
			if (string.IsNullOrEmpty(value))
			{
				throw new ProviderException("Empty or missing useStoredProcedure");
			}
			// Convert.ToBoolean accepts only "true" or "false" (any case, surrounding whitespace
			// ignored); values such as "1" or "yes" throw FormatException.
			_useStoredProcedure = Convert.ToBoolean(config["useStoredProcedure"]);
			config.Remove("useStoredProcedure");
			// An inline connectionString takes precedence; connectionStringName is consulted only
			// when this is empty.
			_connectionString = config["connectionString"];

			//Remove connectionstring because it can contain a password and the 
			//NameValueCollection can be publicly readable via a trace file.
			config.Remove("connectionString");
				
			// Read and removed even when an inline connection string makes it unused, so the key
			// never stays in config.
			string connectionStringName = config["connectionStringName"];
			config.Remove("connectionStringName");

			//If any problems find a connection in web.config
			if (string.IsNullOrEmpty(_connectionString)) 
			{
				//Validate ConnectionString attribute
				if (string.IsNullOrEmpty(connectionStringName))
				{
					//If we don't have a connection string from those three previous steps the provider initialization fails
					throw new ProviderException("Empty or missing connectionStringName");
				}
					
				//Get ConnectionString from web.config
				if (DataRepository.ConnectionStrings[connectionStringName] == null) 
				{
					// A name was given but DataRepository.ConnectionStrings has no entry for it.
					throw new ProviderException("Missing connection string");
				}
				_connectionString = DataRepository.ConnectionStrings[connectionStringName].ConnectionString;
			}
				
			//Validate ConnectionString
			if (string.IsNullOrEmpty(_connectionString))
			{
				// Catches an entry that exists but holds an empty connection string.
				throw new ProviderException("Empty connection string");
			}
			
			//Get Provider Invariant Name
			_providerInvariantName = config["providerInvariantName"];
			// Checked only after the connection string, so a config missing both reports the
			// connection string problem first.
			if (string.IsNullOrEmpty(_providerInvariantName)) 
			{
				throw new ProviderException("Empty or missing providerInvariantName");
			}
			config.Remove("providerInvariantName");
		}

		/// <summary>
		/// Create New Transaction
		/// </summary>
		/// <returns>TransactionManager</returns>
		public override TransactionManager CreateTransaction()
		{
			// Each call returns a new TransactionManager built from the connection string current
			// at the time of the call.
			return new TransactionManager(_connectionString);
		}
		
		/// <summary>
		/// Use Stored Procedure
		/// </summary>
		public bool UseStoredProcedure
		{
			get 
			{
				return _useStoredProcedure; 
			}
			set 
			{
				// Providers already created keep the value they were built with; only providers
				// created after the change see it.
				_useStoredProcedure = value; 
			}
		}

		/// <summary>
		/// Connection String
		/// </summary>
		public string ConnectionString
		{
			get 
			{
				return _connectionString; 
			}
			set 
			{
				// As with UseStoredProcedure, inner providers created earlier keep the old
				// connection string.
				_connectionString = value; 
			}
		}
		
		/// <summary>
		/// Provider Invariant Name
		/// </summary>
		public string ProviderInvariantName
		{
			get 
			{
				return _providerInvariantName; 
			}
			set 
			{
				// Inner providers created earlier keep the old invariant name.
				_providerInvariantName = value; 
			}
		}

		/// <summary>
		/// Sql Provider supports transaction.
		/// </summary>
		public override bool IsTransactionSupported
		{
			get
			{
				return true;
			}
		}
		
		#endregion
		
	
		/// <summary>
		/// Get an instance of the SqlComCustomerProvider.
		/// </summary>
		public override GarteZa.Logistics.Data.Bases.ComCustomerProviderBase ComCustomerProvider
		{
			get
			{
				// Checked again inside the lock so two threads that both see null here still
				// create only one provider for this instance.
				if (innerSqlComCustomerProvider == null) 
				{
					lock (syncRoot) 
					{
						if (innerSqlComCustomerProvider == null) 
						{
							// The provider captures connection string, stored procedure flag and
							// invariant name at this moment.
							this.innerSqlComCustomerProvider = new SqlComCustomerProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}
				return innerSqlComCustomerProvider;
			}
		}
		
		/// <summary>
		/// Gets the Sql provider by type.
		/// </summary>
		public SqlComCustomerProvider SqlComCustomerProvider
		{
			// The class is sealed and the property above always stores a SqlComCustomerProvider,
			// so this cast returns the same instance and is never null.
			get {return ComCustomerProvider as SqlComCustomerProvider;}
		}
	
		/// <summary>
		/// Get an instance of the SqlProductBarCodeProvider.
		/// </summary>
		public override GarteZa.Logistics.Data.Bases.ProductBarCodeProviderBase ProductBarCodeProvider
		{
			get
			{
				if (innerSqlProductBarCodeProvider == null) 
				{
					lock (syncRoot) 
					{
						if (innerSqlProductBarCodeProvider == null) 
						{
							this.innerSqlProductBarCodeProvider = new SqlProductBarCodeProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}
				return innerSqlProductBarCodeProvider;
			}
		}
		
		/// <summary>
		/// Gets the Sql provider by type.
		/// </summary>
		public SqlProductBarCodeProvider SqlProductBarCodeProvider
		{
			// Returns the same instance as ProductBarCodeProvider; the cast cannot fail for the
			// same reason.
			get {return ProductBarCodeProvider as SqlProductBarCodeProvider;}
		}
	
		/// <summary>
		/// Get an instance of the SqlProductWmsOutDtlProvider.
		/// </summary>
		public override GarteZa.Logistics.Data.Bases.ProductWmsOutDtlProviderBase ProductWmsOutDtlProvider
		{
			get
			{
				if (innerSqlProductWmsOutDtlProvider == null) 
				{
					lock (syncRoot) 
					{
						if (innerSqlProductWmsOutDtlProvider == null) 
						{
							this.innerSqlProductWmsOutDtlProvider = new SqlProductWmsOutDtlProvider(_connectionString, _useStoredProcedure, _providerInvariantName);
						}
					}
				}
				return innerSqlProductWmsOutDtlProvider;
			}
		}
		
		/// <summary>
		/// Gets the Sql provider by type.
		/// </summary>
		public SqlProductWmsOutDtlProvider SqlProductWmsOutDtlProvider
		{
			// Returns the same instance as ProductWmsOutDtlProvider; the cast cannot fail for the
			// same reason.
			get {return ProductWmsOutDtlProvider as SqlProductWmsOutDtlProvider;}
		}
	
		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>A int value representing the result of the execution.</returns>
		public override int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
		{
			// A new SqlDatabase is built for every call from the current ConnectionString, so no
			// connection is held between calls. The values are matched by position to the stored
			// procedure's parameters.
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteNonQuery(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>A int value representing the result of the execution.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			// The command runs on the transaction's connection. The cast throws
			// InvalidCastException if TransactionObject is not a DbTransaction.
			return db.ExecuteNonQuery((DbTransaction)transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
  
		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override void ExecuteNonQuery(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			db.ExecuteNonQuery(commandWrapper);
		}

		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		public override void ExecuteNonQuery(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			db.ExecuteNonQuery(commandWrapper, (DbTransaction)transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>A int value representing the result of the execution.</returns>
		public override int ExecuteNonQuery(CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteNonQuery(commandType, commandText);
		}

		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>A int value representing the result of the execution.</returns>
		public override int ExecuteNonQuery(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Unlike the overloads above, this uses the Database held by the transaction manager
			// instead of building a new one.
			Database db = transactionManager.Database;
			return db.ExecuteNonQuery((DbTransaction)transactionManager.TransactionObject, commandType, commandText);
		}
		
		/// <summary>
		/// Executes the reader.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>Typed DataReader</returns>
		public override IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
		{
			// Without a transaction the reader owns its connection, which stays open until the
			// caller closes or disposes the reader.
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteReader(storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the reader.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>Typed DataReader</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			// Closing this reader leaves the transaction's connection open; the transaction
			// manager still controls it.
			return db.ExecuteReader((DbTransaction)transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// 	Executes the reader.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>Typed DataReader</returns>
		public override IDataReader ExecuteReader(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteReader(commandWrapper);
		}
		
		/// <summary>
		/// Executes the reader.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>Typed DataReader</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			return db.ExecuteReader(commandWrapper, (DbTransaction)transactionManager.TransactionObject);
		}


		/// <summary>
		/// Executes the reader.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>Typed DataReader</returns>
		public override IDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteReader(commandType, commandText);
		}
		
		/// <summary>
		/// Executes the reader.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>Typed DataReader</returns>
		public override IDataReader ExecuteReader(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			return db.ExecuteReader((DbTransaction)transactionManager.TransactionObject, commandType, commandText);
		}
		
		/// <summary>
		/// Executes the dataset.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>Typed DataSet</returns>
		public override DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			// The whole result is loaded before returning, so no connection or reader is left for
			// the caller to close.
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteDataSet(storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the dataset.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>Typed DataSet</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			return db.ExecuteDataSet((DbTransaction)transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the dataset.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>Typed DataSet</returns>
		public override DataSet ExecuteDataSet(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteDataSet(commandWrapper);
		}

		/// <summary>
		/// Executes the dataset.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>Typed DataSet</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			return db.ExecuteDataSet(commandWrapper, (DbTransaction)transactionManager.TransactionObject);
		}


		/// <summary>
		/// Executes the dataset.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>Typed DataSet</returns>
		public override DataSet ExecuteDataSet(CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteDataSet(commandType, commandText);
		}
		
		/// <summary>
		/// Executes the dataset.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>Typed DataSet</returns>
		public override DataSet ExecuteDataSet(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			return db.ExecuteDataSet((DbTransaction)transactionManager.TransactionObject, commandType, commandText);
		}
		
		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>DataReader as Object</returns>
		public override object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
		{
			// Returns the first column of the first row. The result is null when there are no rows
			// and DBNull.Value when that cell is NULL.
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteScalar(storedProcedureName, parameterValues);
		}

		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns>DataReader as Object</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, string storedProcedureName, params object[] parameterValues)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			// Runs inside the transaction, so it sees changes made earlier in that transaction
			// before they are committed.
			return db.ExecuteScalar((DbTransaction)transactionManager.TransactionObject, storedProcedureName, parameterValues);
		}
		
		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>DataReader as Object</returns>
		public override object ExecuteScalar(DbCommand commandWrapper)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteScalar(commandWrapper);
		}


		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandWrapper">The command wrapper.</param>
		/// <returns>DataReader as Object</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, DbCommand commandWrapper)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			return db.ExecuteScalar(commandWrapper, (DbTransaction)transactionManager.TransactionObject);
		}
		
		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>DataReader as Object</returns>
		public override object ExecuteScalar(CommandType commandType, string commandText)
		{
			SqlDatabase db = new SqlDatabase(this.ConnectionString);
			return db.ExecuteScalar(commandType, commandText);
		}

		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="commandType">Type of the command.</param>
		/// <param name="commandText">The command text.</param>
		/// <returns>DataReader as Object</returns>
		public override object ExecuteScalar(TransactionManager transactionManager, CommandType commandType, string commandText)
		{
			// Use the database that are enlisted with the current transaction,
			Database db = transactionManager.Database;
			return db.ExecuteScalar((DbTransaction)transactionManager.TransactionObject, commandType, commandText);
		}

	}
}
