using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Collections.Generic;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.SqlClient;
using GarteZa.Logistics.Data.Bases;

namespace GarteZa.Logistics.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="ComCustomerProviderBase"/> implementation.
	/// It exposes methods to retrieve, insert and update ComCustomer objects.
	///</summary>
	public abstract class SqlComCustomerProviderBase : GarteZa.Logistics.Data.Bases.ComCustomerProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Constructors
		///<summary>
		/// Creates a new <see cref="SqlComCustomerProviderBase"/> instance.
		///</summary>
		public SqlComCustomerProviderBase():base()
		{
		}
		
		///<summary>
		/// Creates a new <see cref="SqlComCustomerProviderBase"/> instance.
		///</summary>
		public SqlComCustomerProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName):base()
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		///<summary>
		/// Gets or sets the connectionString used for this provider.
		///</summary>
		public string ConnectionString 
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		///<summary>
		/// Specifies if the provider will use stored procedures for all interactions or issue dynamic Sql statements.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the ProviderInvariantName used for this provider. This is used by the TransactionManager.
		///</summary>
		public string ProviderInvariantName 
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	This method deletes a row from the DataSource using the Stored Procedure:
		///<c><example>
		/// dbo.ComCustomer_Delete
		///</example></c>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">A <c>Int32</c> instance.</param>
		/// <returns>Returns a <c>Boolean</c> instance that signals success or failure of the delete operation.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 _id)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
		
			DbCommand  commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int returnResult = 0;
			if (transactionManager != null)
			{
				returnResult = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
			   returnResult = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The key is built from the same Id the delete used, so the cached entity for that row
			// is dropped even if zero rows were deleted.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				Type entityType = typeof(ComCustomer);
				string entityKeyValue = EntityLocator.ConstructKeyFromPkItems(entityType, _id);
				EntityManager.StopTracking(entityKeyValue);
			}
										
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
			// Any nonzero row count is true; 0 rows deleted gives false rather than an exception.
			return (System.Convert.ToBoolean(returnResult));
		}
					
		#endregion Delete Methods
		
		#region Find Methods
		
		/// <summary>
		/// Returns a typed collection filled with the records that match the specified criteria.
		/// </summary>
		/// <remarks>
		/// This method is intended to be used from the SelectMethod of an ObjectDataSource.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A qualified SqlClient WHERE clause (without the 'WHERE' keyword).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of <see cref="ComCustomer"/> objects.</returns>
		public override GarteZa.Logistics.Entities.TList<ComCustomer> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause makes the method return an empty list without
			// touching the database; count stays -1.
			if (whereClause.IndexOf(";") > -1)
				return new TList<ComCustomer>();
		
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_Find", _useStoredProcedure);

			// Figure out if using 'OR' in the clause and set the 'SearchUsingOR' parameter accordingly.
			// This is purely to make it easy to build a proc to search on each parameter incrementally.  The optimization logic uses the property ('SearchUsingOR')
			// to determine if it needs to use UNION instead of an OR clause.
			
			bool useUnionForOrClause = false;
			// Uses > 0 rather than > -1, so an " OR " at index 0 is not detected; any later " OR "
			// switches the procedure to its UNION-based search.
			if(whereClause.IndexOf(" OR ") > 0)
				useUnionForOrClause = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useUnionForOrClause);

			// Add input parameters to the SPROC if using a stored procedure.
			// We do this because we need to figure out what to do with null params.
			// That's why we don't just pass the where clause in here.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CustomerName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Province", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@City", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Country", DbType.String, DBNull.Value);
			
			
			// Pull apart the where clause.
			// Split on the AND keyword.
			// This is a simplistic assumption, but can be enhanced to read the clause to
			// Check what other params are available.
			whereClause = whereClause.Replace(" AND ", "|");
			// Both AND and OR become the same separator, so the per-column values below are set
			// the same way whatever the connective; only @SearchUsingOR records which one was
			// used.
			whereClause = whereClause.Replace(" OR ", "|");

			// Lower-casing happens before the split, so column names match case-insensitively, but
			// the extracted values are lower-cased too. For example "City = 'Lyon'" yields "lyon".
			string[] parameterStrings = whereClause.ToLower().Split('|');
            char[] equal = { '=' };
			char[] squote = { '\'' };
			
			// Create a where clause parameter that matches this param exactly.
			foreach (string parameterString in parameterStrings)
			{
				// Each prefix is tested with a trailing space or "=", so a column whose name only
				// begins with a known one (such as "idx") is not taken for it and falls through to
				// the exception.
				if( parameterString.Trim().StartsWith("id ") || parameterString.Trim().StartsWith("id=") )
				{
					// Remove(0, n) strips the column name, where n is its length (2 for "id"),
					// then the leading "=" and surrounding quotes. "id = '5'" becomes "5". Any
					// other operator, such as LIKE or >, stays in the value.
					database.SetParameterValue(commandWrapper, "@Id", parameterString.Trim().Remove(0, 2).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				
				else if( parameterString.Trim().StartsWith("customername ") || parameterString.Trim().StartsWith("customername=") )
				{
					database.SetParameterValue(commandWrapper, "@CustomerName", parameterString.Trim().Remove(0, 12).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				
				else if( parameterString.Trim().StartsWith("province ") || parameterString.Trim().StartsWith("province=") )
				{
					database.SetParameterValue(commandWrapper, "@Province", parameterString.Trim().Remove(0, 8).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				
				else if( parameterString.Trim().StartsWith("city ") || parameterString.Trim().StartsWith("city=") )
				{
					database.SetParameterValue(commandWrapper, "@City", parameterString.Trim().Remove(0, 4).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				
				else if( parameterString.Trim().StartsWith("country ") || parameterString.Trim().StartsWith("country=") )
				{
					database.SetParameterValue(commandWrapper, "@Country", parameterString.Trim().Remove(0, 7).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				
				
				else throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameterString);
				
			}
			
			IDataReader reader = null;
			TList<ComCustomer> rows = new TList<ComCustomer>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging here is applied client-side by Fill over the rows the procedure returns,
				// using start and pageLength.
				ComCustomerProviderBaseCore.Fill(reader, rows, start, pageLength);
				// check if Reader NextResult has a value
				if (reader.NextResult())
				{
					if (reader.Read()) // make sure reader is initialized
					{
						// The total is read only if the command returns a second result set with
						// at least one row; otherwise count keeps its earlier value.
						count = reader.GetInt32(0); // count result (second select in our proc, must be Int32)
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		
		/// <summary>
		/// Returns the rows that match the specified filter parameters.
		/// </summary>
		/// <param name="parameters">The filter parameters to apply.</param>
		/// <returns></returns>
		public override GarteZa.Logistics.Entities.TList<ComCustomer> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			// A null collection is treated as "no filters", giving an empty parameter set instead
			// of failing.
			if (parameters == null) sqlParams = new SqlFilterParameterCollection();
			else sqlParams = parameters.GetParameters();
				
						
			SqlDatabase database = new SqlDatabase(_connectionString);
			// This overload always builds the command from the filter collection, order and paging
			// arguments and ignores _useStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_Find_Dynamic", typeof(ComCustomerColumn), sqlParams, orderBy, start, pageLength);
			
			for (int i=0; i < sqlParams.Count; i++) 
			{
				SqlFilterParameter param = (SqlFilterParameter)sqlParams[i];
                // Each filter adds a parameter under the name the collection assigned, so those
                // names must match the ones used in the generated command text.
                database.AddInParameter(commandWrapper, param.Name, param.DbType, param.GetValue());
			}
			
			TList<ComCustomer> rows = new TList<ComCustomer>();
			IDataReader reader = null;
			
			try 
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// All returned rows are kept, because start and pageLength were already passed to
				// the command builder; count falls back to the row count when no total result set
				// follows.
				ComCustomerProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;	
							
				// check if Reader NextResult has a value
				if (reader.NextResult())
				{
					if (reader.Read()) // make sure reader is initialized
					{
						count = reader.GetInt32(0); // count result (second select in our proc, must be Int32)
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion
		
		#region Get Methods
			
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <returns>Returns a typed collection of ComCustomer objects.</returns>
		public override TList<ComCustomer> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<ComCustomer> rows = new TList<ComCustomer>();
			
			try 
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));

				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				ComCustomerProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// check if Reader NextResult has a value
				count = -1; 
        		if (reader.NextResult())
				{
					if (reader.Read()) // make sure reader is initialized
					{
						count = reader.GetInt32(0); // count result (second select in our proc, must be Int32)
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}			
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
				
		/// <summary>
		/// Gets All rows from the datasource based on pagination
		/// </summary>	/// <param name="whereClause">Filter Clause</param>
		/// <param name="start">Start Index</param>
		/// <param name="pageLength">Page Size</param>
		/// <param name="count">Out Param for Total Count</param>
		/// <returns>Returns a typed collection of ComCustomer objects.</returns>
		public override GarteZa.Logistics.Entities.TList<ComCustomer> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_GetPaged", _useStoredProcedure);
						
			// In dynamic SQL mode the page-index placeholder is given a random 8-character suffix,
			// so each command gets its own name for it. The stored procedure text is left
			// untouched.
			if ((commandWrapper.CommandType == CommandType.Text) && (commandWrapper.CommandText != null))
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			// The where and order-by strings are passed as parameters for the procedure to use;
			// they are not parsed or checked here.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as @PageIndex, so here it acts as a page number for the procedure to
			// interpret, not as a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;			
			TList<ComCustomer> rows = new TList<ComCustomer>();
			
			try {
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Fill takes every row, because paging has already been done by the procedure;
				// count defaults to the page's row count when no total follows.
				ComCustomerProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				
				// check if Reader NextResult has a value
				if (reader.NextResult())
				{
					if (reader.Read()) // make sure reader is initialized
					{
						count = reader.GetInt32(0); // count result (second select in our proc, must be Int32)
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch (Exception) 
			{
				// Rethrowing with a bare throw keeps the original stack trace; the finally block
				// still closes the reader.
				throw;
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">A <c>Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="ComCustomer"/> class.</returns>
		/// <exception cref="System.Data.DataException"></exception>
		public override GarteZa.Logistics.Entities.ComCustomer GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			IDataReader reader = null;
			TList<ComCustomer> rows = new TList<ComCustomer>();
			
			try 
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				ComCustomerProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// check if Reader NextResult has a value
				count = -1; 
        		if (reader.NextResult())
				{
					if (reader.Read()) // make sure reader is initialized
					{
						count = reader.GetInt32(0); // count result (second select in our proc, must be Int32)
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", rows));
			}
			finally 
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// A primary-key lookup is expected to return at most one row. Zero rows returns null,
			// and more than one throws DataException.
			if (rows.Count == 1)
			{
				return rows[ 0 ];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
   				// Reached only when the page passed to Fill holds two or more rows for one key.
   				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion
		
		#region BulkInsert
		
		/// <summary>
		/// Bulk Insert ComCustomer records in the database. 
		/// </summary>
		/// <param name="entities">A <see cref="TList{ComCustomer}"/> instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComCustomer> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// Inside an open transaction the copy reuses that transaction's connection and
			// transaction, so the rows commit or roll back with it. Otherwise it opens its own
			// connection from the connection string.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection myConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction myTransaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(myConnection, SqlBulkCopyOptions.CheckConstraints, myTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// The timeout is in seconds: 360 gives six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ComCustomer";
			
			DataTable dataTable = new DataTable();
			// Column names and order must match the mappings below and the ComCustomer table, or
			// WriteToServer fails.
			DataColumn Id = dataTable.Columns.Add("ID", typeof(System.Int32));
            // AllowDBNull is false on every column, so an entity with a null CustomerName,
            // Province, City or Country makes Rows.Add throw before anything reaches the server.
            Id.AllowDBNull = false;
            DataColumn CustomerName = dataTable.Columns.Add("CustomerName", typeof(System.String));
            CustomerName.AllowDBNull = false;
            DataColumn Province = dataTable.Columns.Add("Province", typeof(System.String));
            Province.AllowDBNull = false;
            DataColumn City = dataTable.Columns.Add("City", typeof(System.String));
            City.AllowDBNull = false;
            DataColumn Country = dataTable.Columns.Add("Country", typeof(System.String));
            Country.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("ID", "ID");
			bulkCopy.ColumnMappings.Add("CustomerName", "CustomerName");
			bulkCopy.ColumnMappings.Add("Province", "Province");
			bulkCopy.ColumnMappings.Add("City", "City");
			bulkCopy.ColumnMappings.Add("Country", "Country");
			
			foreach (ComCustomer entity in entities)
			{
				// Only entities in the Added state are copied; modified, unchanged or deleted ones
				// are skipped silently.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				DataRow row = dataTable.NewRow();
				// The entity's own Id is sent, unlike Insert, which takes the Id the database
				// generates.
				row["ID"] = entity.Id;
				row["CustomerName"] = entity.CustomerName;
				row["Province"] = entity.Province;
				row["City"] = entity.City;
				row["Country"] = entity.Country;
				dataTable.Rows.Add(row);
			}
			// WriteToServer runs before any AcceptChanges, so if the copy fails every entity keeps
			// its Added state.
			// The bulk copy is closed whether or not the write succeeds, which releases the
			// connection it opened for itself.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (ComCustomer entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				// After AcceptChanges an entity no longer counts as Added, so this second loop
				// must stay after WriteToServer and use the same state test as the first.
				entity.AcceptChanges();
			}
		}		
		
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		///	Inserts a ComCustomer object into the datasource using a stored procedures.
		///</summary>
		/// <remarks>
		///	This method inserts a row into the DataSource using the Stored Procedure:
		///<c><example>
		/// dbo.ComCustomer_Insert
		///</example></c>
		///</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="ComCustomer"/> object.</param>
		/// <returns>Returns a <c>true</c> if successful otherwise <c>false</c>.</returns>
		public override bool Insert(TransactionManager transactionManager, ComCustomer entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
					
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_Insert", _useStoredProcedure);
			// @Id is an output parameter with size 4 (the bytes of an Int32); the database
			// supplies the new key.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@CustomerName", DbType.String, entity.CustomerName);
			database.AddInParameter(commandWrapper, "@Province", DbType.String, entity.Province);
			database.AddInParameter(commandWrapper, "@City", DbType.String, entity.City);
			database.AddInParameter(commandWrapper, "@Country", DbType.String, entity.Country);

			int _rowsAffected = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				_rowsAffected = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				_rowsAffected = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			object _Id = database.GetParameterValue(commandWrapper, "@Id");
			// The cast throws if the procedure leaves @Id as DBNull.
			entity.Id = (int)_Id;
			
			// AcceptChanges runs only after the new Id is copied back, so the entity is marked
			// unchanged with its stored key.
			entity.AcceptChanges();
					
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any nonzero count is true; zero rows affected gives false, but the entity has still
			// had AcceptChanges applied.
			return (System.Convert.ToBoolean(_rowsAffected));
		}
				
		#endregion Insert Methods
			
		#region Update Methods
		
		/// <summary>
		///	Updates a ComCustomer object in the datasource using a stored procedures.
		///</summary>
		/// <remarks>
		///	Updates a row in the DataSource using the Stored Procedure:
		///<c><example>
		/// dbo.ComCustomer_Update
		///</example></c>
		///</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="ComCustomer"/> object.</param>
		/// <returns>Returns a <c>true</c> if successful otherwise <c>false</c>.</returns>
		public override bool Update(TransactionManager transactionManager, ComCustomer entity)
		{
		    SqlDatabase database = new SqlDatabase(_connectionString);
					
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ComCustomer_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@CustomerName", DbType.String, entity.CustomerName);
			database.AddInParameter(commandWrapper, "@Province", DbType.String, entity.Province);
			database.AddInParameter(commandWrapper, "@City", DbType.String, entity.City);
			database.AddInParameter(commandWrapper, "@Country", DbType.String, entity.Country);

			int _rowsAffected = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				_rowsAffected = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				// The affected-row count is not checked before the tracking and state changes
				// below, so they happen even when no row matched the Id.
				_rowsAffected = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// stop tracking the entity by its PK values
			if ( DataRepository.Provider.EnableEntityTracking )
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			entity.AcceptChanges();
						
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));			
			return (System.Convert.ToBoolean(_rowsAffected));
		}
				
		#endregion Update Methods
		
	} // end class
} // end namespace
