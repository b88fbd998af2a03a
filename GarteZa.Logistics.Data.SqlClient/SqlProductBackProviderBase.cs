using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;

namespace GarteZa.Logistics.Data.SqlClient
{	
	/// <summary>
	/// This class is the base class for any <see cref="ProductBackProviderBase"/> implementation.
	/// It exposes virtual methods that can overriden to provide custom routing in 
	/// method calls like Find, Get, Insert, Update, or Delete.
	/// </summary>
	/// <remarks>
	/// 	<para>Built for the Adapter pattern.
	/// A "Wrapper" is an alternative-sounding term that applies because your Typed DAL is "wrapping" getting the same data from
	/// different sources and translating that data to the same Entity object.
	/// In the DAAB or in SqlClient,  you need to alter the code in your
	/// generated Data Access classes in order to plug-in your own provider.
	/// With this new architecture, you no longer need to change anything in your client code in order to achieve
	/// the same need without any alteration at all to your client-side code!</para>
	/// 	<para>Built with the Factory pattern.
	/// The <c>SqlProductBackProviderBase</c> acts as an intermediary between the <see cref="ProductBackProviderBaseCore"/>
	/// and the Data Access Logic Component. It is implemented by the SqlProductBackProvider which returns fully hydrated entities.
	///	The <see cref="GarteZa.Logistics.Data.Bases.EntityProviderBaseCore{ProductBack,ProductBackKey}"/> 
	/// will use an instance of this provider to connect to the datasource and add those entities
	/// into a strongly typed collection that is returned from the function (i.e a find returns a <c>ProductBackCollection</c>)</para>
	/// 	<para>The term Provider was used because this is the terminology used in ASP.NET and a "Provider Model" design pattern is implemented here.</para>
	/// </remarks>
	/// <example>
	/// <code>
	///		ProductBackProviderBase provider;
	/// 
	///		// Get the provider directly using the Singleton DataRepository
	///		provider = DataRepository.ProductBackProvider;
	///
	///		provider.Insert(transactionManager, entity);
	///		provider.Update(transactionManager, entity);
	///		provider.Delete(transactionManager, entity);
	///		provider.Get(transactionManager, key);
	///		provider.Find(transactionManager, "Code = 'A001'");
	///			.
	///			.
	///			.
	///
	///		// Get an instance of the default provider (Sql2005ProductBackProvider) for a static method call 
	///		defaultProvider = DataRepository.ProviderSettings.Providers["Sql2005ProductBackProvider"] as ProductBackProviderBase;
	///
	///		defaultProvider.Insert(transactionManager, entity);
	///		defaultProvider.Update(transactionManager, entity);
	///		defaultProvider.Delete(transactionManager, entity);
	///		defaultProvider.Get(transactionManager, key);
	///		defaultProvider.Find(transactionManager, "Code = 'A001'");
	///			.
	///			.
	///			.
	/// </code>
	/// </example>
	/// <seealso cref="SqlClient.SqlProductBackProvider"/>
	public abstract class SqlProductBackProviderBase : ProductBackProviderBase
	{
		#region Private members

		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		#endregion
	
		#region	Constructors
		/// <summary>
		/// The default constructor
		/// </summary>
		public SqlProductBackProviderBase()
		{
		}

		/// <summary>
		///		Constructs a custom SqlProductBackProviderBase
		/// </summary>
		public SqlProductBackProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
	
		#region Properties

		/// <summary>
		/// ConnectionString
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// UseStoredProcedure
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// ProviderInvariantName
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		///  <c>Delete</c> methods are generated only for	 <c>Stored Procedures</c>.
		/// </remarks>
		/// <exception cref="System.Data.SqlClient.SqlException">Exception occurs when problem executing stored procedure or when error in SQL statement.</exception>
		public override bool Delete(TransactionManager transactionManager, string _code)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Code", DbType.String, _code);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// If tracking enabled then stop tracking this instance of this entity.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Type entityType = typeof(ProductBack);
				string entityTrackingKey = GarteZa.Logistics.Entities.EntityLocator.ConstructKeyFromPkItems(entityType,_code);
				GarteZa.Logistics.Entities.EntityManager.StopTracking(entityTrackingKey);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		#region Find Methods

		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The SQL WHERE clause that determines the records to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Output - number of rows that match the query.</param>
		/// <remarks>
		///  <c>Find</c> methods are generated only for	 <c>Stored Procedures</c> and <c>Dynamic SQL</c>.
		///  <c>Find</c> methods are generated only for	 <c>Table</c> and <c>View</c> type database objects.
		/// </remarks>
		/// <exception cref="System.ArgumentException">Thrown when a part of the where clause names an unknown column.</exception>
		/// <returns>Returns a typed collection of ProductBack objects.</returns>
		public override TList<ProductBack> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1)
				//return empty list 
				return new TList<ProductBack>();


			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_Find", _useStoredProcedure);
			
			//build an SP predicae using the SearchUsingOR
			bool searchUsingOR = false;
			
			//check for "OR"
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
				
				
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			database.AddInParameter(commandWrapper, "@CorpName",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ProductName",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Pzwh",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@OutDate",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@BatchNo",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SafeNameOperator",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@OprDate",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToProvince",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Code",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToCity",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToCounty",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToUnit",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@OutQty",DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ProductCode",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CropCode",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GeneralName",DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XmlStatus",DbType.String, System.DBNull.Value);
						//get the list of col=value

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] items = whereClause.ToLower().Split('|');

			char[] equal = { '=' };
			char[] squote = { '\'' };
			
			foreach(string item in items)
			{
				if (item.Trim().StartsWith("corpname ") || item.Trim().StartsWith("corpname="))
				{
					database.SetParameterValue(commandWrapper, "@CorpName", item.Trim().Remove(0,8).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("productname ") || item.Trim().StartsWith("productname="))
				{
					database.SetParameterValue(commandWrapper, "@ProductName", item.Trim().Remove(0,11).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("pzwh ") || item.Trim().StartsWith("pzwh="))
				{
					database.SetParameterValue(commandWrapper, "@Pzwh", item.Trim().Remove(0,4).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("outdate ") || item.Trim().StartsWith("outdate="))
				{
					database.SetParameterValue(commandWrapper, "@OutDate", item.Trim().Remove(0,7).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("batchno ") || item.Trim().StartsWith("batchno="))
				{
					database.SetParameterValue(commandWrapper, "@BatchNo", item.Trim().Remove(0,7).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("operator ") || item.Trim().StartsWith("operator="))
				{
					database.SetParameterValue(commandWrapper, "@SafeNameOperator", item.Trim().Remove(0,8).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("oprdate ") || item.Trim().StartsWith("oprdate="))
				{
					database.SetParameterValue(commandWrapper, "@OprDate", item.Trim().Remove(0,7).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("toprovince ") || item.Trim().StartsWith("toprovince="))
				{
					database.SetParameterValue(commandWrapper, "@ToProvince", item.Trim().Remove(0,10).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("code ") || item.Trim().StartsWith("code="))
				{
					database.SetParameterValue(commandWrapper, "@Code", item.Trim().Remove(0,4).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("tocity ") || item.Trim().StartsWith("tocity="))
				{
					database.SetParameterValue(commandWrapper, "@ToCity", item.Trim().Remove(0,6).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("tocounty ") || item.Trim().StartsWith("tocounty="))
				{
					database.SetParameterValue(commandWrapper, "@ToCounty", item.Trim().Remove(0,8).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("tounit ") || item.Trim().StartsWith("tounit="))
				{
					database.SetParameterValue(commandWrapper, "@ToUnit", item.Trim().Remove(0,6).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("outqty ") || item.Trim().StartsWith("outqty="))
				{
					database.SetParameterValue(commandWrapper, "@OutQty", item.Trim().Remove(0,6).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("productcode ") || item.Trim().StartsWith("productcode="))
				{
					database.SetParameterValue(commandWrapper, "@ProductCode", item.Trim().Remove(0,11).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("cropcode ") || item.Trim().StartsWith("cropcode="))
				{
					database.SetParameterValue(commandWrapper, "@CropCode", item.Trim().Remove(0,8).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("generalname ") || item.Trim().StartsWith("generalname="))
				{
					database.SetParameterValue(commandWrapper, "@GeneralName", item.Trim().Remove(0,11).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else if (item.Trim().StartsWith("xmlstatus ") || item.Trim().StartsWith("xmlstatus="))
				{
					database.SetParameterValue(commandWrapper, "@XmlStatus", item.Trim().Remove(0,9).Trim().TrimStart(equal).Trim().Trim(squote));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}
			IDataReader reader = null;
			TList<ProductBack> records = new TList<ProductBack>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", records));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, records, start, pageLength);

				// retrieve record count
				if (reader.NextResult() && reader.Read())
				{
					count =	reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", records));
			}
			finally
			{
				if (reader != null)
					reader.Close();
					
				commandWrapper = null;
			}
			
			return records;			
		}
		#endregion
		#region Find catched by PageSize
		
		/// <summary>
		/// Gets all rows 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects that contains the parameters to be applied on the current filter.</param>
		/// <param name="orderBy">An IFilterParameterCollection Object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match the query.</param>
		/// <remarks>
		/// Operators must be one of: =, &lt;, &gt;, &lt;=, &gt;=, &lt;&gt;, Like, Starts Like, In, Starts In.
		/// 
		/// The like statement may include % as a wildcard at the beginning and end of the string for the Like statement.
		/// For the Starts Like statement, % is used as a wildcard at the end of the string.
		/// Starts In statement may search only the first 1000 values.
		/// </remarks>
		/// <returns>Returns a typed collection of ProductBack objects.</returns>		
		public override TList<ProductBack> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			SqlFilterParameterCollection sqlFilterParameterCollection = null;
			if (parameters == null)
				sqlFilterParameterCollection = new SqlFilterParameterCollection();
			else
				sqlFilterParameterCollection = parameters.GetParameters();
				
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_Find_Dynamic", typeof(ProductBackColumn), sqlFilterParameterCollection, orderBy, start , pageLength);
			
			for (int i = 0; i < sqlFilterParameterCollection.Count; i++) 
			{
				SqlFilterParameter filter = sqlFilterParameterCollection[i];
				database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
			}
			
			TList<ProductBack> records = new TList<ProductBack>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", records));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, records, 0, Int32.MaxValue);
				count = records.Count;
				
				// retrieve record count
				if (reader.NextResult() && reader.Read())
				{
					count =	reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", records));
			}
			finally
			{
				if (reader != null)
					reader.Close();
					
				commandWrapper = null;
			}
			
			return records;
		}
		
		#endregion
		#region GetAll Methods

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <remarks>
		///  <c>GetAll</c> methods are generated only for	 <c>Stored Procedures</c> and <c>Dynamic SQL</c> and <c>View</c> type database objects.
		/// </remarks>
		/// <returns>Returns a typed collection of ProductBack objects.</returns>
		public override TList<ProductBack> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_Get_List", _useStoredProcedure);
						
			IDataReader reader = null;
			TList<ProductBack> records = new TList<ProductBack>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", records));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, records, start, pageLength);
                count = -1;

				// retrieve record count
				if (reader.NextResult() && reader.Read())
				{
					count =	reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", records));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				
				commandWrapper = null;
			}

			return records;
		}
		
		#endregion
	
		#region Get Paged
		/// <summary>
		/// Gets page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">SQL Where LClause</param>
		/// <param name="orderBy">SQL Order By LClause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match the criteria.</param>
		/// <remarks>
		///  <c>GetPaged</c> methods are generated only for	 <c>Stored Procedures</c> and <c>Dynamic SQL</c> and <c>View</c> type database objects.
		/// </remarks>
		/// <returns>Returns a typed collection of ProductBack objects.</returns>
		public override TList<ProductBack> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_GetPaged", _useStoredProcedure);
            if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
            {
                commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
            }


			database.AddInParameter(commandWrapper, "@WhereClause",DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy",DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex",DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize",DbType.Int32, pageLength);
				
			IDataReader reader = null;
			TList<ProductBack> records = new TList<ProductBack>();
			
			try
			{
				try
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", records));

					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}

					Fill(reader, records, 0, int.MaxValue);
					count = records.Count;
                    

					// retrieve record count
					if (reader.NextResult() && reader.Read())
					{
						count =	reader.GetInt32(0);
					}
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", records));
				}
				catch(System.Exception)
				{
					throw;
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
					
				commandWrapper = null;
			}
			
			return records;		
		}
		#endregion
		#region Get By Index Functions
		#region GetByCode

		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output parameter to get total records for query</param>
		/// <remarks>Gets a row from the DataSource based on its primary key.</remarks>
		/// <remarks>
		///  <c>GetByPrimaryKey</c> methods are generated only for <c>Tables</c> and <c>View</c> type database objects.
		/// </remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		/// <exception cref="System.Data.SqlClient.SqlException">Exception occurs when problem executing stored procedure or when error in SQL statement.</exception>
		public override		ProductBack GetByCode(TransactionManager transactionManager, string _code, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_GetByCode", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Code", DbType.String, _code);
				
			IDataReader reader = null;
			
			// retrieve one record
			TList<ProductBack> records = new TList<ProductBack>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCode", records));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, records, start, pageLength);
                count = -1;

				// retrieve record count
				if (reader.NextResult() && reader.Read())
				{
					count =	reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCode", records));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				
				commandWrapper = null;
			}
			
			 
			
			if (records.Count == 1)
			{
				// return record
				return records[0];
			}
				
			if (records.Count == 0)
			{
				//return null
				return null;
			}
			
			//else -- more than one records
			// to prevent data integrity, we enforced the business rule that
			// the data should be returned if only one item is retrieved
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
			
		#endregion	
		#region BulkInsert
	
		/// <summary>
		/// Bulk Inserts a list of ProductBack objects.
		/// </summary>
        /// <remarks> Only entities in the Added state are written.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ProductBack> entities)
        {
            SqlBulkCopy bulkCopy = null;
            
            if(transactionManager != null && transactionManager.IsOpen)
            {
                SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
                bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {
                bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);

            }

            bulkCopy.BulkCopyTimeout = 360;// longer timeout    
            bulkCopy.DestinationTableName = "ProductBack";
            DataTable dt = new DataTable();

            DataColumn dataColumn_CorpName = dt.Columns.Add("CorpName",typeof(string));
            dataColumn_CorpName.AllowDBNull = false;

            DataColumn dataColumn_ProductName = dt.Columns.Add("ProductName",typeof(string));
            dataColumn_ProductName.AllowDBNull = false;

            DataColumn dataColumn_Pzwh = dt.Columns.Add("Pzwh",typeof(string));
            dataColumn_Pzwh.AllowDBNull = false;

            DataColumn dataColumn_OutDate = dt.Columns.Add("OutDate",typeof(string));
            dataColumn_OutDate.AllowDBNull = false;

            DataColumn dataColumn_BatchNo = dt.Columns.Add("BatchNo",typeof(string));
            dataColumn_BatchNo.AllowDBNull = false;

            DataColumn dataColumn_SafeNameOperator = dt.Columns.Add("Operator",typeof(string));
            dataColumn_SafeNameOperator.AllowDBNull = false;

            DataColumn dataColumn_OprDate = dt.Columns.Add("OprDate",typeof(string));
            dataColumn_OprDate.AllowDBNull = false;

            DataColumn dataColumn_ToProvince = dt.Columns.Add("ToProvince",typeof(string));
            dataColumn_ToProvince.AllowDBNull = false;

            DataColumn dataColumn_Code = dt.Columns.Add("Code",typeof(string));
            dataColumn_Code.AllowDBNull = false;

            DataColumn dataColumn_ToCity = dt.Columns.Add("ToCity",typeof(string));
            dataColumn_ToCity.AllowDBNull = false;

            DataColumn dataColumn_ToCounty = dt.Columns.Add("ToCounty",typeof(string));
            dataColumn_ToCounty.AllowDBNull = false;

            DataColumn dataColumn_ToUnit = dt.Columns.Add("ToUnit",typeof(string));
            dataColumn_ToUnit.AllowDBNull = false;

            DataColumn dataColumn_OutQty = dt.Columns.Add("OutQty",typeof(int));
            dataColumn_OutQty.AllowDBNull = false;

            DataColumn dataColumn_ProductCode = dt.Columns.Add("ProductCode",typeof(string));
            dataColumn_ProductCode.AllowDBNull = false;

            DataColumn dataColumn_CropCode = dt.Columns.Add("CropCode",typeof(string));
            dataColumn_CropCode.AllowDBNull = false;

            DataColumn dataColumn_GeneralName = dt.Columns.Add("GeneralName",typeof(string));
            dataColumn_GeneralName.AllowDBNull = false;

            DataColumn dataColumn_XmlStatus = dt.Columns.Add("XmlStatus",typeof(string));
            dataColumn_XmlStatus.AllowDBNull = false;

            bulkCopy.ColumnMappings.Add("CorpName", "CorpName");
            bulkCopy.ColumnMappings.Add("ProductName", "ProductName");
            bulkCopy.ColumnMappings.Add("Pzwh", "Pzwh");
            bulkCopy.ColumnMappings.Add("OutDate", "OutDate");
            bulkCopy.ColumnMappings.Add("BatchNo", "BatchNo");
            bulkCopy.ColumnMappings.Add("Operator", "Operator");
            bulkCopy.ColumnMappings.Add("OprDate", "OprDate");
            bulkCopy.ColumnMappings.Add("ToProvince", "ToProvince");
            bulkCopy.ColumnMappings.Add("Code", "Code");
            bulkCopy.ColumnMappings.Add("ToCity", "ToCity");
            bulkCopy.ColumnMappings.Add("ToCounty", "ToCounty");
            bulkCopy.ColumnMappings.Add("ToUnit", "ToUnit");
            bulkCopy.ColumnMappings.Add("OutQty", "OutQty");
            bulkCopy.ColumnMappings.Add("ProductCode", "ProductCode");
            bulkCopy.ColumnMappings.Add("CropCode", "CropCode");
            bulkCopy.ColumnMappings.Add("GeneralName", "GeneralName");
            bulkCopy.ColumnMappings.Add("XmlStatus", "XmlStatus");
        

            foreach(ProductBack entity in entities)
            {
                if(entity.EntityState != EntityState.Added)
                {
                    continue;
                }

                DataRow row = dt.NewRow();
                
                row["CorpName"] = entity.CorpName;
                row["ProductName"] = entity.ProductName;
                row["Pzwh"] = entity.Pzwh;
                row["OutDate"] = entity.OutDate;
                row["BatchNo"] = entity.BatchNo;
                row["Operator"] = entity.SafeNameOperator;
                row["OprDate"] = entity.OprDate;
                row["ToProvince"] = entity.ToProvince;
                row["Code"] = entity.Code;
                row["ToCity"] = entity.ToCity;
                row["ToCounty"] = entity.ToCounty;
                row["ToUnit"] = entity.ToUnit;
                row["OutQty"] = entity.OutQty;
                row["ProductCode"] = entity.ProductCode;
                row["CropCode"] = entity.CropCode;
                row["GeneralName"] = entity.GeneralName;
                row["XmlStatus"] = entity.XmlStatus;



                dt.Rows.Add(row);
            }

            // The bulk copy is closed whether or not the write succeeds, which releases the
            // connection it opened for itself.
            try
            {
                bulkCopy.WriteToServer(dt);
            }
            finally
            {
                bulkCopy.Close();
            }
            
            foreach(ProductBack entity in entities)
            {
                if(entity.EntityState != EntityState.Added)
                {
                    continue;
                }

                entity.AcceptChanges();
            }
        
        }

		#endregion
	
		#region Insert Methods

		/// <summary>
		///	Inserts a <see cref="ProductBack"/> object into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="entity">. The ProductBack instance.</param>
		/// <remarks>
		///  Insert a record into the ProductBack table.
		/// </remarks>
		/// <exception cref="System.Data.SqlClient.SqlException">Exception occurs when problem executing stored procedure or when error in SQL statement.</exception>
        /// <returns>Returns true if operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, ProductBack entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_Insert", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@CorpName", DbType.String, entity.CorpName);
			database.AddInParameter(commandWrapper, "@ProductName", DbType.String, entity.ProductName);
			database.AddInParameter(commandWrapper, "@Pzwh", DbType.String, entity.Pzwh);
			database.AddInParameter(commandWrapper, "@OutDate", DbType.String, entity.OutDate);
			database.AddInParameter(commandWrapper, "@BatchNo", DbType.String, entity.BatchNo);
			database.AddInParameter(commandWrapper, "@SafeNameOperator", DbType.String, entity.SafeNameOperator);
			database.AddInParameter(commandWrapper, "@OprDate", DbType.String, entity.OprDate);
			database.AddInParameter(commandWrapper, "@ToProvince", DbType.String, entity.ToProvince);
			database.AddInParameter(commandWrapper, "@Code", DbType.String, entity.Code);
			database.AddInParameter(commandWrapper, "@ToCity", DbType.String, entity.ToCity);
			database.AddInParameter(commandWrapper, "@ToCounty", DbType.String, entity.ToCounty);
			database.AddInParameter(commandWrapper, "@ToUnit", DbType.String, entity.ToUnit);
			database.AddInParameter(commandWrapper, "@OutQty", DbType.Int32, entity.OutQty);
			database.AddInParameter(commandWrapper, "@ProductCode", DbType.String, entity.ProductCode);
			database.AddInParameter(commandWrapper, "@CropCode", DbType.String, entity.CropCode);
			database.AddInParameter(commandWrapper, "@GeneralName", DbType.String, entity.GeneralName);
			database.AddInParameter(commandWrapper, "@XmlStatus", DbType.String, entity.XmlStatus);
			
							
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			entity.OriginalCode = entity.Code;
			
		
				
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
            return Convert.ToBoolean(results);
		}		
		
		#endregion
	
		#region Update Methods
	
		/// <summary>
		///	Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">PROTECTED For internal use only. Clients should use Save() instead. Updates an existing row in the datasource.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, ProductBack entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBack_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@CorpName", DbType.String, entity.CorpName);
			database.AddInParameter(commandWrapper, "@ProductName", DbType.String, entity.ProductName);
			database.AddInParameter(commandWrapper, "@Pzwh", DbType.String, entity.Pzwh);
			database.AddInParameter(commandWrapper, "@OutDate", DbType.String, entity.OutDate);
			database.AddInParameter(commandWrapper, "@BatchNo", DbType.String, entity.BatchNo);
			database.AddInParameter(commandWrapper, "@SafeNameOperator", DbType.String, entity.SafeNameOperator);
			database.AddInParameter(commandWrapper, "@OprDate", DbType.String, entity.OprDate);
			database.AddInParameter(commandWrapper, "@ToProvince", DbType.String, entity.ToProvince);
			database.AddInParameter(commandWrapper, "@Code", DbType.String, entity.Code);
			database.AddInParameter(commandWrapper, "@OriginalCode", DbType.String, entity.OriginalCode);
			database.AddInParameter(commandWrapper, "@ToCity", DbType.String, entity.ToCity);
			database.AddInParameter(commandWrapper, "@ToCounty", DbType.String, entity.ToCounty);
			database.AddInParameter(commandWrapper, "@ToUnit", DbType.String, entity.ToUnit);
			database.AddInParameter(commandWrapper, "@OutQty", DbType.Int32, entity.OutQty);
			database.AddInParameter(commandWrapper, "@ProductCode", DbType.String, entity.ProductCode);
			database.AddInParameter(commandWrapper, "@CropCode", DbType.String, entity.CropCode);
			database.AddInParameter(commandWrapper, "@GeneralName", DbType.String, entity.GeneralName);
			database.AddInParameter(commandWrapper, "@XmlStatus", DbType.String, entity.XmlStatus);
			
			
			
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
	
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				GarteZa.Logistics.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.OriginalCode = entity.Code;
			
		
				
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

            return Convert.ToBoolean(results);
		}
		
		#endregion
	}
}
