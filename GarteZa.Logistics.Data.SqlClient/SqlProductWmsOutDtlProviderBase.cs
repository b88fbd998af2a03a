#region using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;
using GarteZa.Logistics.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace GarteZa.Logistics.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql Server implementation of the ProductWmsOutDtlProviderBase class.
	/// </summary>
	public abstract class SqlProductWmsOutDtlProviderBase : GarteZa.Logistics.Data.Bases.ProductWmsOutDtlProviderBase
	{
		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlProductWmsOutDtlProviderBase"/> class.
		/// </summary>
		public SqlProductWmsOutDtlProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlProductWmsOutDtlProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Use stored procedures</param>
		/// <param name="providerInvariantName">Invariant Name of the Provider.</param>
		public SqlProductWmsOutDtlProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the connection string used to connect to the ProductWmsOutDtl table.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get 
			{
				return _connectionString;
			}
			set
			{
				_connectionString = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to utilize stored procedures to access data.
		/// </summary>
		/// <value><c>true</c> if sp's are used; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get 
			{
				return _useStoredProcedure;
			}
			set
			{
				_useStoredProcedure = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the invariant data provider.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get 
			{
				return _providerInvariantName;
			}
			set
			{
				_providerInvariantName = value;
			}
		} 
		#endregion

		#region Delete Methods
		
		#region Delete - Fields
		/// <summary>
		/// 	Deletes a row from the <see cref="ProductWmsOutDtl"/> table.
		/// </summary>
		/// <param name="_code">指定的出库序号编码</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// 	Deletes based on the primary key(s).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <exception cref="DataAccessException"/>
		public override bool Delete(TransactionManager transactionManager, string _code)
		{
		
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_Delete", this.UseStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Code", DbType.String, _code);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int returnResult = 0;
			if (transactionManager != null)
			{
				returnResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnResult = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if (DataRepository.Provider.EnableEntityTracking)
			{ 
				string cacheKey = EntityLocator.ConstructKeyFromPkItems(typeof(ProductWmsOutDtl), _code);
				EntityManager.StopTracking(cacheKey);
			}
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			commandWrapper = null;
				
			return (Convert.ToBoolean(returnResult));
		}
		#endregion
		#endregion
		
		#region Find Methods

		#region Find - Identity String
		/// <summary>
		/// Returns rows meeting the whereClause condition from the <see cref="ProductWmsOutDtl"/> table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">CorpName='value'[AND|OR]ProductName='value'[AND|OR]Pzwh='value'[AND|OR]OutDate='value'[AND|OR]BatchNo='value'[AND|OR]Operator='value'[AND|OR]OprDate='value'[AND|OR]ToProvince='value'[AND|OR]Code='value'[AND|OR]ToCity='value'[AND|OR]ToCounty='value'[AND|OR]ToUnit='value'[AND|OR]OutQty='value'[AND|OR]ProductCode='value'[AND|OR]CropCode='value'[AND|OR]GeneralName='value'[AND|OR]XmlStatus='value'</param>
		/// <param name="start">The record number indicating where rows should be started.</param>
		/// <param name="pageLength">A non-zero positive integer indicating the size of the page.</param>
		/// <param name="count">The total number of rows for this query.</param>
		/// <remarks>You must pass in either whereClause or orderBy otherwise this parameter will be ignored.</remarks>
		/// <returns>Returns a typed collection of ProductWmsOutDtl objects.</returns>
		/// <exception cref="DataAccessException"/>
		public override TList<ProductWmsOutDtl> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1)
				return new TList<ProductWmsOutDtl>();
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_Find", this.UseStoredProcedure);
			//Flag for Searching using Or instead of And
			bool searchUsingOR = false;
			
			if((whereClause.IndexOf(" OR ") > 0)) searchUsingOR = true; 
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@CorpName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ProductName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Pzwh", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@OutDate", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@BatchNo", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SafeNameOperator", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@OprDate", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToProvince", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Code", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToCity", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToCounty", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ToUnit", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@OutQty", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ProductCode", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CropCode", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@GeneralName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XmlStatus", DbType.String, DBNull.Value);
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] criteria = whereClause.ToLower().Split('|');
			char[] eql=new char[]{'='};
			char[] quote = new char[] { '\'' };
			foreach (string criterion in criteria)
			{
				if (criterion.Trim().StartsWith("corpname ") || criterion.Trim().StartsWith("corpname="))
				{
					database.SetParameterValue(commandWrapper, "@CorpName", criterion.Trim().Remove(0, 8).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("productname ") || criterion.Trim().StartsWith("productname="))
				{
					database.SetParameterValue(commandWrapper, "@ProductName", criterion.Trim().Remove(0, 11).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("pzwh ") || criterion.Trim().StartsWith("pzwh="))
				{
					database.SetParameterValue(commandWrapper, "@Pzwh", criterion.Trim().Remove(0, 4).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("outdate ") || criterion.Trim().StartsWith("outdate="))
				{
					database.SetParameterValue(commandWrapper, "@OutDate", criterion.Trim().Remove(0, 7).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("batchno ") || criterion.Trim().StartsWith("batchno="))
				{
					database.SetParameterValue(commandWrapper, "@BatchNo", criterion.Trim().Remove(0, 7).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("operator ") || criterion.Trim().StartsWith("operator="))
				{
					database.SetParameterValue(commandWrapper, "@SafeNameOperator", criterion.Trim().Remove(0, 8).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("oprdate ") || criterion.Trim().StartsWith("oprdate="))
				{
					database.SetParameterValue(commandWrapper, "@OprDate", criterion.Trim().Remove(0, 7).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("toprovince ") || criterion.Trim().StartsWith("toprovince="))
				{
					database.SetParameterValue(commandWrapper, "@ToProvince", criterion.Trim().Remove(0, 10).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("code ") || criterion.Trim().StartsWith("code="))
				{
					database.SetParameterValue(commandWrapper, "@Code", criterion.Trim().Remove(0, 4).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("tocity ") || criterion.Trim().StartsWith("tocity="))
				{
					database.SetParameterValue(commandWrapper, "@ToCity", criterion.Trim().Remove(0, 6).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("tocounty ") || criterion.Trim().StartsWith("tocounty="))
				{
					database.SetParameterValue(commandWrapper, "@ToCounty", criterion.Trim().Remove(0, 8).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("tounit ") || criterion.Trim().StartsWith("tounit="))
				{
					database.SetParameterValue(commandWrapper, "@ToUnit", criterion.Trim().Remove(0, 6).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("outqty ") || criterion.Trim().StartsWith("outqty="))
				{
					database.SetParameterValue(commandWrapper, "@OutQty", criterion.Trim().Remove(0, 6).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("productcode ") || criterion.Trim().StartsWith("productcode="))
				{
					database.SetParameterValue(commandWrapper, "@ProductCode", criterion.Trim().Remove(0, 11).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("cropcode ") || criterion.Trim().StartsWith("cropcode="))
				{
					database.SetParameterValue(commandWrapper, "@CropCode", criterion.Trim().Remove(0, 8).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("generalname ") || criterion.Trim().StartsWith("generalname="))
				{
					database.SetParameterValue(commandWrapper, "@GeneralName", criterion.Trim().Remove(0, 11).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				if (criterion.Trim().StartsWith("xmlstatus ") || criterion.Trim().StartsWith("xmlstatus="))
				{
					database.SetParameterValue(commandWrapper, "@XmlStatus", criterion.Trim().Remove(0, 9).Trim().TrimStart(eql).Trim().Trim(quote));
					continue;
				}
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + criterion);
			}
			  
			
			IDataReader reader = null;
			
			TList<ProductWmsOutDtl> rows = new TList<ProductWmsOutDtl>();
				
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

				// open the result set
				ProductWmsOutDtlProviderBaseCore.Fill(reader, rows, start, pageLength);
			
				
				// Read the new additions into the result set!
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}				
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));				
			}
			finally
			{
				if (reader != null)
					reader.Close();
					
				commandWrapper = null;
			}

			return rows;
		}
		#endregion
		
		#region Find - Query Parameter
		/// <summary>
		/// Returns rows meeting the whereClause condition from the <see cref="ProductWmsOutDtl"/> table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Query Parameters to filter the where clause. Note: all parameters are combined with SqlOperator='AND'. No support for 'OR' is provided by the generated stored procedure.</param>
		/// <param name="start">The record number indicating where rows should be started.</param>
		/// <param name="pageLength">A non-zero positive integer indicating the size of the page.</param>
		/// <param name="orderBy">Sort expressions to order the rows returned. See the SQL 'Order By' for syntax.</param>
		/// <param name="count">Total number of rows for this query.</param>
		/// <remarks>Calls the stored procedure that was designed in the Query Tool to select rows.</remarks>
		/// <returns>Returns a typed collection of ProductWmsOutDtl objects.</returns>
		/// <exception cref="DataAccessException"/>
		public override TList<ProductWmsOutDtl> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{ 
		
			SqlFilterParameterCollection whereParameters = null;
				
			if (parameters == null) 
				whereParameters = new SqlFilterParameterCollection(); 
			else
				whereParameters = parameters.GetParameters();
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_Find_Dynamic", typeof(GarteZa.Logistics.Entities.ProductWmsOutDtlColumn), whereParameters, orderBy, start , pageLength);
			
			for (int i = 0; i < whereParameters.Count; i++)
			{
				SqlFilterParameter whereParameter = whereParameters[i];	
				database.AddInParameter(commandWrapper, whereParameter.Name, whereParameter.DbType,  whereParameter.GetValue());
			}
			TList<ProductWmsOutDtl> rows = new TList<ProductWmsOutDtl>();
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
		
				// open the result set
				ProductWmsOutDtlProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
					
				// Read the new additions into the result set!
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}				
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));			
			}
			finally
			{
				if (reader!= null)
					reader.Close();

				commandWrapper = null;
			}
			
			return rows;
		}
		
		#endregion

		#endregion

		#region GetAll Methods

		#region GetAll
		
		/// <summary>
		///  Retrieves all rows from the ProductWmsOutDtl table.
		///  Based on the start passed having page length passed. 
		/// 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start"> Start index</param>
		/// <param name="pageLength"> Number of rows to return</param>
		/// <param name="count">Total count to be returned</param>
		/// <returns>Returns a typed collection of GarteZa.Logistics.Entities.ProductWmsOutDtl objects.</returns>
		public override TList<ProductWmsOutDtl> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);		
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_Get_List", this.UseStoredProcedure);
			
			IDataReader reader = null;
			
			TList<ProductWmsOutDtl> rows = new TList<ProductWmsOutDtl>();
				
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
				
				// open the result set
				ProductWmsOutDtlProviderBaseCore.Fill(reader, rows, start, pageLength);
			    
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));				
			}
			finally
			{
				if (reader != null)
					reader.Close();
					
				commandWrapper = null;
			}
			
			return rows;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		///  Retrieves all rows from the ProductWmsOutDtl table.
		///  Based on the index and page length passed. 
		/// </summary>
		/// <remarks>
		/// PageIndex is 0 based meaning PageIndex 0 is the first page, 1 is the second page, ...
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The where clause to filter the rows.</param>
		/// <param name="orderBy">Sort expressions to order the rows returned.</param>
		/// <param name="start">Index of the page.</param>
		/// <param name="pageLength">Number of rows per page.</param>
		/// <param name="count">READ ONLY: Total count to be returned</param>
		/// <returns>Returns a typed collection of GarteZa.Logistics.Entities.ProductWmsOutDtl objects.</returns>
		public override TList<ProductWmsOutDtl> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_GetPaged", this.UseStoredProcedure);
			
			// we force a unique stored procedure name for each time to create a 
			// different sql plan in SQL Server 2000
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
				
			IDataReader reader = null;
			TList<ProductWmsOutDtl> rows = new TList<ProductWmsOutDtl>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// fill the result set
				ProductWmsOutDtlProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
			    
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();						
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
		#endregion
		
		#region Get By Index Functions
		
		#region GetByCode
		/// <summary>
		///  This method wraps the 'ProductWmsOutDtl_GetByCode' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code"> The Code. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The result count</param>
		/// <returns>Returns an instance of GarteZa.Logistics.Entities.ProductWmsOutDtl class.</returns>
		public override ProductWmsOutDtl GetByCode(TransactionManager transactionManager, string _code, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_GetByCode", this.UseStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Code", DbType.String, _code);
			
			IDataReader reader = null;
			TList<ProductWmsOutDtl> rows = new TList<ProductWmsOutDtl>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCode", rows));				
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// open the result set
				ProductWmsOutDtlProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCode", rows));
			}
			finally
			{
				if (reader!= null)
					reader.Close();
				commandWrapper = null;
			}
			
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class."); 
		}
		#endregion
		
		#endregion
		
		#region Custom Methods


		/// <summary>
		/// 	Inserts a ProductWmsOutDtl object using a SqlBulkCopy object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The ProductWmsOutDtl objects to be inserted.</param>
		public override void BulkInsert(GarteZa.Logistics.Data.TransactionManager transactionManager, GarteZa.Logistics.Entities.TList<GarteZa.Logistics.Entities.ProductWmsOutDtl> entities)
		{
			SqlBulkCopy bulkCopy = null;

			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection con = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(con, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "ProductWmsOutDtl";

			DataTable dt = new DataTable();
			DataColumn dc;
			dc = dt.Columns.Add("CorpName", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("ProductName", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("Pzwh", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("OutDate", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("BatchNo", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("Operator", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("OprDate", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("ToProvince", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("Code", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("ToCity", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("ToCounty", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("ToUnit", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("OutQty", typeof(System.Int32));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("ProductCode", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("CropCode", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("GeneralName", typeof(System.String));
			dc.AllowDBNull = false;
			dc = dt.Columns.Add("XmlStatus", typeof(System.String));
			dc.AllowDBNull = false;
			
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
	
			foreach (GarteZa.Logistics.Entities.ProductWmsOutDtl entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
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
	
			foreach (GarteZa.Logistics.Entities.ProductWmsOutDtl entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				entity.AcceptChanges();
			}
			
		}
		
		#endregion

		#region Insert Methods
		
		/// <summary>
		///	Inserts a GarteZa.Logistics.Entities.ProductWmsOutDtl object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">GarteZa.Logistics.Entities.ProductWmsOutDtl object.</param>
		/// <returns>Returns true if operation successful.</returns>
		/// <exception cref="DataAccessException"/>
		public override bool Insert(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductWmsOutDtl entity)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_Insert", this.UseStoredProcedure);
			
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
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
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
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}	
		#endregion

		#region Update Methods
		
		/// <summary>
		///	Updates a GarteZa.Logistics.Entities.ProductWmsOutDtl object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">GarteZa.Logistics.Entities.ProductWmsOutDtl object.</param>
		/// <returns>Returns true if operation successful.</returns>
		/// <exception cref="DataAccessException"/>
		public override bool Update(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductWmsOutDtl entity)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductWmsOutDtl_Update", this.UseStoredProcedure);
			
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

			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));						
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
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			entity.OriginalCode = entity.Code;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			return Convert.ToBoolean(results);
		}		
		#endregion
	} // end class
} // end namespace
