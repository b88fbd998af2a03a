/*
 * Reads and writes ProductBarCode rows in SQL Server through Enterprise Library's SqlDatabase and
 * the dbo.ProductBarCode_* commands, converting between database rows and ProductBarCode entities.
 * Apart from BulkInsert, the operations follow one pattern. Each builds a fresh SqlDatabase from
 * the stored connection string and gets its command from
 * StoredProcedureProvider.GetCommandWrapper. It then adds parameters, raises OnDataRequesting,
 * runs the command inside the caller's TransactionManager when one is given (otherwise directly on
 * the database), and raises OnDataRequested. Reads hand the first result set to Fill and take a
 * total row count from a second result set when one comes back. Insert, Update and BulkInsert call
 * AcceptChanges on what they persist, while Delete and Update release entity tracking when
 * DataRepository enables it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
namespace GarteZa.Logistics.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="ProductBarCodeProviderBase"/> implementation.
	/// It exposes methods that manipulates data in the underlying Sql Database. 
	/// </summary>
	public abstract class SqlProductBarCodeProviderBase : GarteZa.Logistics.Data.Bases.ProductBarCodeProviderBase
	{
		#region Private members

				/// <summary>
				/// Connection string from which each operation builds its own SqlDatabase;
				/// BulkInsert also uses it directly when no open transaction manager is supplied.
				/// </summary>
				private string _connectionString;
		/// <summary>
		/// Passed to StoredProcedureProvider.GetCommandWrapper by every operation except the
		/// dynamic Find and BulkInsert, and decides how the named dbo.ProductBarCode_* command is
		/// built.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Held alongside the other two settings and set through the constructor or the property.
		/// </summary>
		private string _providerInvariantName;

		#endregion
		
		#region Public properties
		
			/// <summary>
		/// Gets or sets the connection string.
		/// </summary>		/// <value>The connection string value.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Set to <c>true</c> to use stored procedures, <c>false</c> otherwise.
		/// </summary>
		/// <value>A <see cref="bool"/></value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; } 
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the provider invariant name.
		/// </summary>
		/// <value>The provider invariant name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
        #endregion

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlProductBarCodeProviderBase"/> class.
		/// </summary> 
		public SqlProductBarCodeProviderBase(){}
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlProductBarCodeProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">True to use stored procedure, false to otherwise.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlProductBarCodeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// All three settings are stored exactly as given; nothing is validated here, so a bad
			// connection string only shows up when an operation first uses it.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion	
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, String _code)
		{
			
			// A new SqlDatabase is created on each call from the current connection string, so
			// changing ConnectionString affects the next operation, not one already running.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// The command targets dbo.ProductBarCode_Delete, and _useStoredProcedure tells the
			// provider how to build it.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_Delete", _useStoredProcedure);
			
			// The primary key value is the only parameter, so the delete is addressed by Code
			// alone.
			database.AddInParameter(commandWrapper, "@Code", DbType.String, _code);
			
			// Raised before execution so handlers receive the fully parameterised command; if
			// execution throws, OnDataRequested and the tracking step below are both skipped.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
			
			// With a transaction manager the command runs on its connection and transaction;
			// otherwise it runs directly against the database built above.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, commandWrapper);
			}
			
			// Tracking is released only after the delete has run, and only when the global
			// provider has entity tracking switched on.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the ProductBarCode type and the single primary key value,
				// the same inputs that identify a tracked entity of this type and Code.
				String keyValue = EntityLocator.ConstructKeyFromPkItems(typeof(ProductBarCode),  _code);
				EntityManager.StopTracking(keyValue);
			}
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			commandWrapper = null;
			
			// Any nonzero affected-row count converts to true and zero to false; for example a
			// result of 1 gives true and a result of 0 gives false.
			return Convert.ToBoolean(results);			
		}
		
		#endregion
		
		#region Find Methods

		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <param name="whereClause">Valid SQL expression, excluding the WHERE keyword.</param>
		/// <returns>Returns a typed collection of ProductBarCode objects.</returns>
		public override TList<ProductBarCode> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 unless the command returns a second result set holding a total, and
			// that includes the early return just below.
			count = -1;
			
			// A clause containing a semicolon is refused without touching the database: an empty
			// collection comes back and count stays -1. A null whereClause throws here.
			if (whereClause.IndexOf(";") > -1) return new TList<ProductBarCode>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			// dbo.ProductBarCode_Find takes one parameter per column plus @SearchUsingOR, not the
			// clause text itself; the clause is parsed into those parameters below.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_Find", _useStoredProcedure);

			// Flag to use OR operator (default is AND operator)
			bool _findUsingOROperator = false;
			// IndexOf must be greater than 0, so only the upper-case token " OR " with its spaces,
			// after the first character, counts; for "Code='a' OR Code='b'" the flag becomes true
			// and applies to all column filters together.
			if (whereClause.IndexOf(" OR ") > 0) _findUsingOROperator = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _findUsingOROperator);

			#region SET @parameter collections
			
			// Every column parameter starts as DBNull, so columns absent from the clause are sent
			// as null and the loop below overwrites only the ones it finds. @SafeNameOperator
			// stands for the Operator column.
			database.AddInParameter(commandWrapper, "@Code", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@ProductCode", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@ProdutName", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@CropCode", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@CorpName", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@GeneralName", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@BatchNo", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Specification", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@MinPackUnit", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@MinTagUnit", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@TagPackratio", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@TagRatio", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@ProductDate", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@SafeNameOperator", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Oprdate", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Pzwh", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@EntryDate", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@EntryUnit", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Code2", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Code3", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@Code4", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@CodeTag", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XmlStatus", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@TaskNo", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@HostName", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@UserDef1", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@UserDef2", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@UserDef3", DbType.String, (System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@UserDef4", DbType.String, (System.DBNull.Value));
			
	
			#endregion
			
			#region Custom Find: Using WhereClause
			// With WhereClause, we can only filter the normal properties (no mapping) in inner select. 
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The AND/OR replacement runs before lowercasing, so only upper-case " AND " and " OR
			// " become "|" separators. Lowercasing covers values as well as names, so the values
			// sent are lower-case. Example: "Code = 'AB' AND BatchNo='B1'" becomes "code =
			// 'ab'|batchno='b1'", which splits into two parts.
			string[] wherePropertyNames = whereClause.ToLower().Split('|');
			// Trimmed from the front of what remains once the column name has been removed,
			// leaving the value with its quotes.
			char[] charsToTrimOnPropertyName = {'='};
			// Trimmed from both ends of the value so a quoted literal loses its single quotes.
			char[] charsToTrimOnValue = {'\''};
			
			// Each part is tested against the column names in order, and the first match sets its
			// parameter; a column repeated in the clause keeps the value from its last part. An
			// empty clause yields one empty part, which matches nothing and throws at the end of
			// the chain.
			foreach (string wherePropertyName in wherePropertyNames)
			{
				#region Code
			
                            // A name must be followed by a space or "=", so "code2=..." or
                            // "codetag=..." does not match here and reaches its own branch.
                            // Remove(0, 4) drops exactly the four letters of "code"; each branch
                            // removes its own name's length.
                            if (wherePropertyName.Trim().StartsWith("code ") || wherePropertyName.Trim().StartsWith("code=") )
                            {
                                // Trace for "code = 'ab'": Remove gives " = 'ab'", Trim gives "=
                                // 'ab'", TrimStart('=') gives " 'ab'", Trim gives "'ab'", and
                                // trimming the quotes leaves ab, which becomes @Code.
                                database.SetParameterValue(commandWrapper, "@Code",
                                    wherePropertyName.Trim().Remove(0, 4).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region ProductCode
			
                            else if (wherePropertyName.Trim().StartsWith("productcode ") || wherePropertyName.Trim().StartsWith("productcode=") )
                            {
                                // Same steps with the 11 letters of "productcode"; for example
                                // "productcode='p1'" becomes "='p1'", then "'p1'", then p1.
                                database.SetParameterValue(commandWrapper, "@ProductCode",
                                    wherePropertyName.Trim().Remove(0, 11).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region ProdutName
			
                            else if (wherePropertyName.Trim().StartsWith("produtname ") || wherePropertyName.Trim().StartsWith("produtname=") )
                            {
                                database.SetParameterValue(commandWrapper, "@ProdutName",
                                    wherePropertyName.Trim().Remove(0, 10).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region CropCode
			
                            else if (wherePropertyName.Trim().StartsWith("cropcode ") || wherePropertyName.Trim().StartsWith("cropcode=") )
                            {
                                database.SetParameterValue(commandWrapper, "@CropCode",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region CorpName
			
                            else if (wherePropertyName.Trim().StartsWith("corpname ") || wherePropertyName.Trim().StartsWith("corpname=") )
                            {
                                database.SetParameterValue(commandWrapper, "@CorpName",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region GeneralName
			
                            else if (wherePropertyName.Trim().StartsWith("generalname ") || wherePropertyName.Trim().StartsWith("generalname=") )
                            {
                                database.SetParameterValue(commandWrapper, "@GeneralName",
                                    wherePropertyName.Trim().Remove(0, 11).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region BatchNo
			
                            else if (wherePropertyName.Trim().StartsWith("batchno ") || wherePropertyName.Trim().StartsWith("batchno=") )
                            {
                                database.SetParameterValue(commandWrapper, "@BatchNo",
                                    wherePropertyName.Trim().Remove(0, 7).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region Specification
			
                            else if (wherePropertyName.Trim().StartsWith("specification ") || wherePropertyName.Trim().StartsWith("specification=") )
                            {
                                database.SetParameterValue(commandWrapper, "@Specification",
                                    wherePropertyName.Trim().Remove(0, 13).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region MinPackUnit
			
                            else if (wherePropertyName.Trim().StartsWith("minpackunit ") || wherePropertyName.Trim().StartsWith("minpackunit=") )
                            {
                                database.SetParameterValue(commandWrapper, "@MinPackUnit",
                                    wherePropertyName.Trim().Remove(0, 11).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region MinTagUnit
			
                            else if (wherePropertyName.Trim().StartsWith("mintagunit ") || wherePropertyName.Trim().StartsWith("mintagunit=") )
                            {
                                database.SetParameterValue(commandWrapper, "@MinTagUnit",
                                    wherePropertyName.Trim().Remove(0, 10).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region TagPackratio
			
                            else if (wherePropertyName.Trim().StartsWith("tagpackratio ") || wherePropertyName.Trim().StartsWith("tagpackratio=") )
                            {
                                database.SetParameterValue(commandWrapper, "@TagPackratio",
                                    wherePropertyName.Trim().Remove(0, 12).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region TagRatio
			
                            else if (wherePropertyName.Trim().StartsWith("tagratio ") || wherePropertyName.Trim().StartsWith("tagratio=") )
                            {
                                database.SetParameterValue(commandWrapper, "@TagRatio",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region ProductDate
			
                            else if (wherePropertyName.Trim().StartsWith("productdate ") || wherePropertyName.Trim().StartsWith("productdate=") )
                            {
                                database.SetParameterValue(commandWrapper, "@ProductDate",
                                    wherePropertyName.Trim().Remove(0, 11).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region Operator
			
                            else if (wherePropertyName.Trim().StartsWith("operator ") || wherePropertyName.Trim().StartsWith("operator=") )
                            {
                                // The clause names the column "operator" (8 letters removed), but
                                // the value goes to @SafeNameOperator, matching the
                                // SafeNameOperator property that Insert and Update send.
                                database.SetParameterValue(commandWrapper, "@SafeNameOperator",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region Oprdate
			
                            else if (wherePropertyName.Trim().StartsWith("oprdate ") || wherePropertyName.Trim().StartsWith("oprdate=") )
                            {
                                database.SetParameterValue(commandWrapper, "@Oprdate",
                                    wherePropertyName.Trim().Remove(0, 7).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region Pzwh
			
                            else if (wherePropertyName.Trim().StartsWith("pzwh ") || wherePropertyName.Trim().StartsWith("pzwh=") )
                            {
                                database.SetParameterValue(commandWrapper, "@Pzwh",
                                    wherePropertyName.Trim().Remove(0, 4).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region EntryDate
			
                            else if (wherePropertyName.Trim().StartsWith("entrydate ") || wherePropertyName.Trim().StartsWith("entrydate=") )
                            {
                                database.SetParameterValue(commandWrapper, "@EntryDate",
                                    wherePropertyName.Trim().Remove(0, 9).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region EntryUnit
			
                            else if (wherePropertyName.Trim().StartsWith("entryunit ") || wherePropertyName.Trim().StartsWith("entryunit=") )
                            {
                                database.SetParameterValue(commandWrapper, "@EntryUnit",
                                    wherePropertyName.Trim().Remove(0, 9).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region Code2
			
                            else if (wherePropertyName.Trim().StartsWith("code2 ") || wherePropertyName.Trim().StartsWith("code2=") )
                            {
                                // "code2", "code3" and "code4" remove 5 letters each; the earlier
                                // "code" branch cannot catch them because it needs a space or "="
                                // straight after "code".
                                database.SetParameterValue(commandWrapper, "@Code2",
                                    wherePropertyName.Trim().Remove(0, 5).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region Code3
			
                            else if (wherePropertyName.Trim().StartsWith("code3 ") || wherePropertyName.Trim().StartsWith("code3=") )
                            {
                                database.SetParameterValue(commandWrapper, "@Code3",
                                    wherePropertyName.Trim().Remove(0, 5).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region Code4
			
                            else if (wherePropertyName.Trim().StartsWith("code4 ") || wherePropertyName.Trim().StartsWith("code4=") )
                            {
                                database.SetParameterValue(commandWrapper, "@Code4",
                                    wherePropertyName.Trim().Remove(0, 5).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region CodeTag
			
                            else if (wherePropertyName.Trim().StartsWith("codetag ") || wherePropertyName.Trim().StartsWith("codetag=") )
                            {
                                database.SetParameterValue(commandWrapper, "@CodeTag",
                                    wherePropertyName.Trim().Remove(0, 7).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region XmlStatus
			
                            else if (wherePropertyName.Trim().StartsWith("xmlstatus ") || wherePropertyName.Trim().StartsWith("xmlstatus=") )
                            {
                                database.SetParameterValue(commandWrapper, "@XmlStatus",
                                    wherePropertyName.Trim().Remove(0, 9).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region TaskNo
			
                            else if (wherePropertyName.Trim().StartsWith("taskno ") || wherePropertyName.Trim().StartsWith("taskno=") )
                            {
                                database.SetParameterValue(commandWrapper, "@TaskNo",
                                    wherePropertyName.Trim().Remove(0, 6).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region HostName
			
                            else if (wherePropertyName.Trim().StartsWith("hostname ") || wherePropertyName.Trim().StartsWith("hostname=") )
                            {
                                database.SetParameterValue(commandWrapper, "@HostName",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region UserDef1
			
                            else if (wherePropertyName.Trim().StartsWith("userdef1 ") || wherePropertyName.Trim().StartsWith("userdef1=") )
                            {
                                database.SetParameterValue(commandWrapper, "@UserDef1",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region UserDef2
			
                            else if (wherePropertyName.Trim().StartsWith("userdef2 ") || wherePropertyName.Trim().StartsWith("userdef2=") )
                            {
                                database.SetParameterValue(commandWrapper, "@UserDef2",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region UserDef3
			
                            else if (wherePropertyName.Trim().StartsWith("userdef3 ") || wherePropertyName.Trim().StartsWith("userdef3=") )
                            {
                                database.SetParameterValue(commandWrapper, "@UserDef3",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
			
				#endregion

				#region UserDef4
			
                            else if (wherePropertyName.Trim().StartsWith("userdef4 ") || wherePropertyName.Trim().StartsWith("userdef4=") )
                            {
                                // After this last branch, any part that names none of the listed
                                // columns, such as an unknown column or an empty part, ends in
                                // ArgumentException before any database call is made.
                                database.SetParameterValue(commandWrapper, "@UserDef4",
                                    wherePropertyName.Trim().Remove(0, 8).Trim().TrimStart(charsToTrimOnPropertyName).Trim().Trim(charsToTrimOnValue));            
                            }
                            else throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + wherePropertyName);
			
				#endregion
			}

			#endregion

			// The reader is declared outside try so the finally block can close it whether Fill
			// succeeds or throws.
			IDataReader reader = null;
			TList<ProductBarCode> productBarCodeCollection = new TList<ProductBarCode>();
			
			try
			{
				// Raised inside try with the still-empty collection; that same instance is filled
				// and then passed to OnDataRequested.
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", productBarCodeCollection));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength are applied only through Fill here, since they are never
				// sent to the procedure.
				Fill(reader, productBarCodeCollection, start, pageLength);
				
				// get row count
				if (reader.NextResult())
				{
					// A second result set, when present, carries the total in the first column of
					// its first row; without it count keeps its -1.
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", productBarCodeCollection));
			}
			finally
			{
				// Closing the reader in finally also happens when Fill, the count read or an event
				// handler throws.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return productBarCodeCollection;
		}

		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Query filter parameters.</param>
		/// <param name="orderBy">Column (field) name to sort by. If null, no sorting is applied.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ProductBarCode objects.</returns>
		public override TList<ProductBarCode> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// A null parameters collection becomes an empty SqlFilterParameterCollection, so the
			// command then carries no filter parameters.
			SqlFilterParameterCollection filterParams = null;
			
			if (parameters == null)
				filterParams = new SqlFilterParameterCollection();
			else
				filterParams = parameters.GetParameters();
				
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Here the command is built from the column enum, the filters, orderBy, start and
			// pageLength; _useStoredProcedure is not passed to this overload.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_Find_Dynamic", typeof(ProductBarCodeColumn), filterParams, orderBy, start , pageLength);

			// Each filter becomes an input parameter under the name and DbType it carries, with
			// GetValue supplying the value.
			for (int i = 0; i < filterParams.Count; i++)
			{
				SqlFilterParameter filterParameter = filterParams[i];
				database.AddInParameter(commandWrapper, filterParameter.Name, filterParameter.DbType, filterParameter.GetValue());
			}		

			TList<ProductBarCode> productBarCodeCollection = new TList<ProductBarCode>();
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", productBarCodeCollection));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// start and pageLength were already handed to GetCommandWrapper, so Fill takes
				// every returned row, from 0 up to int.MaxValue.
				Fill(reader, productBarCodeCollection, 0, int.MaxValue );
				// count first equals the rows read, for example 20 rows gives 20, and a second
				// result set replaces it with the total the command reports.
				count = productBarCodeCollection.Count;
				
				// get row count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", productBarCodeCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return productBarCodeCollection;
		}
		
		#endregion

		#region Get By Index Methods

        #region GetAll

		/// <summary>
		///  Gets All rows from the datasource.
        /// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ProductBarCode objects.</returns>
		public override TList<ProductBarCode> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		
			// GetAll sends no parameters at all; start and pageLength are applied only through
			// Fill.
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<ProductBarCode> productBarCodeCollection = new TList<ProductBarCode>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", productBarCodeCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Unlike the dynamic Find, count is not defaulted to the rows read: it is set to
				// -1 after Fill and only a second result set replaces it.
				Fill(reader, productBarCodeCollection, start, pageLength);
				// get row count
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", productBarCodeCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return productBarCodeCollection;
		}
		
		#endregion
		
		#region GetPaged

		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="whereClause">Sql BOOLEAN expression filter to apply.</param>
		/// <param name="orderBy">Column (field) to sort by.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ProductBarCode objects.</returns>
		public override TList<ProductBarCode> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			// dbo.ProductBarCode_GetPaged receives the clause and order text as parameter values
			// together with the paging values.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_GetPaged", _useStoredProcedure);
			// Only a text command with command text is rewritten; a stored procedure call is left
			// as built.
			if (commandWrapper.CommandType == CommandType.Text &&  commandWrapper.CommandText != null)
			{
				// Every occurrence of SqlUtil.PAGE_INDEX in the text gets the first 8 of the 32
				// hex digits of a fresh Guid appended, so each call's text carries a name that
				// differs from other calls'.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			// whereClause and orderBy are passed on unchecked; unlike the where-clause Find, a
			// semicolon is not refused in this method.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start goes to @PageIndex and pageLength to @PageSize, so the page is chosen by the
			// command rather than by Fill below.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<ProductBarCode> productBarCodeCollection = new TList<ProductBarCode>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", productBarCodeCollection));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Every returned row is kept because the page was already selected through
				// @PageIndex and @PageSize.
				Fill(reader, productBarCodeCollection, 0, int.MaxValue);
				
				// Defaults to the page's row count and is replaced by the total when a second
				// result set supplies one.
				count = productBarCodeCollection.Count;
				
				// get row count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", productBarCodeCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return productBarCodeCollection;
		}

		#endregion

		#region	GetByCode

		/// <summary>
		/// 	Gets rows from the datasource based on the Code key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code">字符串类型条码</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ProductBarCode"/> class.</returns>
		public override GarteZa.Logistics.Entities.ProductBarCode GetByCode(TransactionManager transactionManager, System.String _code, int start, int pageLength, out int count)
		{
		
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_GetByCode", _useStoredProcedure);
			
			// Only @Code is sent; start and pageLength are applied through Fill to whatever the
			// procedure returns.
			database.AddInParameter(commandWrapper, "@Code", DbType.String, _code);
			
			IDataReader reader = null;
			TList<ProductBarCode> productBarCodeCollection = new TList<ProductBarCode>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByCode", productBarCodeCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, productBarCodeCollection, start, pageLength);
				// get row count
				count = -1;
				// count is -1 unless a second result set is returned with a total in its first
				// row.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByCode", productBarCodeCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// Exactly one row returns that entity and no rows returns null; the check runs after
			// the reader has been closed.
			if (productBarCodeCollection.Count == 1)
			{
				return productBarCodeCollection[0];
			}
			else if (productBarCodeCollection.Count == 0)
			{
				return null;
			}
			
			// Two or more rows for one Code end in DataException rather than one being picked.
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		#endregion
		
			
		#region BulkInsert

			/// <summary>
		/// 	Inserts a collection of ProductBarCode objects into the datasource using a Bulk Insert operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entities">ProductBarCode data transfer object to be inserted.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<GarteZa.Logistics.Entities.ProductBarCode> entities)
		{
		
			// Declared first so each branch below can construct it before the shared timeout,
			// table name and mapping setup.
			SqlBulkCopy bulkCopy = null;

			// An open transaction manager supplies its SqlConnection and SqlTransaction so the
			// copy runs within that transaction; a null manager or one that is not open leads to
			// the other branch, where SqlBulkCopy works from ConnectionString on its own.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
		
			// BulkCopyTimeout is in seconds, so the write may run for up to 360 seconds, six
			// minutes, before timing out.
			bulkCopy.BulkCopyTimeout = 360;
			// Rows go to the ProductBarCode table; the CheckConstraints option given in both
			// constructors makes the server check table constraints during the copy.
			bulkCopy.DestinationTableName = "ProductBarCode";
			
			// The in-memory table mirrors the 29 destination columns, each typed as string.
			DataTable dataTable = new DataTable();

			// Set up columns
			DataColumn[] cols = {
				dataTable.Columns.Add("Code", typeof(System.String)),
				dataTable.Columns.Add("ProductCode", typeof(System.String)),
				dataTable.Columns.Add("ProdutName", typeof(System.String)),
				dataTable.Columns.Add("CropCode", typeof(System.String)),
				dataTable.Columns.Add("CorpName", typeof(System.String)),
				dataTable.Columns.Add("GeneralName", typeof(System.String)),
				dataTable.Columns.Add("BatchNo", typeof(System.String)),
				dataTable.Columns.Add("Specification", typeof(System.String)),
				dataTable.Columns.Add("MinPackUnit", typeof(System.String)),
				dataTable.Columns.Add("MinTagUnit", typeof(System.String)),
				dataTable.Columns.Add("TagPackratio", typeof(System.String)),
				dataTable.Columns.Add("TagRatio", typeof(System.String)),
				dataTable.Columns.Add("ProductDate", typeof(System.String)),
				dataTable.Columns.Add("Operator", typeof(System.String)),
				dataTable.Columns.Add("Oprdate", typeof(System.String)),
				dataTable.Columns.Add("Pzwh", typeof(System.String)),
				dataTable.Columns.Add("EntryDate", typeof(System.String)),
				dataTable.Columns.Add("EntryUnit", typeof(System.String)),
				dataTable.Columns.Add("Code2", typeof(System.String)),
				dataTable.Columns.Add("Code3", typeof(System.String)),
				dataTable.Columns.Add("Code4", typeof(System.String)),
				dataTable.Columns.Add("CodeTag", typeof(System.String)),
				dataTable.Columns.Add("XmlStatus", typeof(System.String)),
				dataTable.Columns.Add("TaskNo", typeof(System.String)),
				dataTable.Columns.Add("HostName", typeof(System.String)),
				dataTable.Columns.Add("UserDef1", typeof(System.String)),
				dataTable.Columns.Add("UserDef2", typeof(System.String)),
				dataTable.Columns.Add("UserDef3", typeof(System.String)),
				dataTable.Columns.Add("UserDef4", typeof(System.String))
			};

			// All 29 columns, indexes 0 to 28, are marked as not allowing DBNull, so the DataTable
			// itself rejects a row with DBNull in any column before WriteToServer is reached.
			cols[0].AllowDBNull = false;
			cols[1].AllowDBNull = false;
			cols[2].AllowDBNull = false;
			cols[3].AllowDBNull = false;
			cols[4].AllowDBNull = false;
			cols[5].AllowDBNull = false;
			cols[6].AllowDBNull = false;
			cols[7].AllowDBNull = false;
			cols[8].AllowDBNull = false;
			cols[9].AllowDBNull = false;
			cols[10].AllowDBNull = false;
			cols[11].AllowDBNull = false;
			cols[12].AllowDBNull = false;
			cols[13].AllowDBNull = false;
			cols[14].AllowDBNull = false;
			cols[15].AllowDBNull = false;
			cols[16].AllowDBNull = false;
			cols[17].AllowDBNull = false;
			cols[18].AllowDBNull = false;
			cols[19].AllowDBNull = false;
			cols[20].AllowDBNull = false;
			cols[21].AllowDBNull = false;
			cols[22].AllowDBNull = false;
			cols[23].AllowDBNull = false;
			cols[24].AllowDBNull = false;
			cols[25].AllowDBNull = false;
			cols[26].AllowDBNull = false;
			cols[27].AllowDBNull = false;
			cols[28].AllowDBNull = false;

			// Each DataTable column is mapped to the destination column of the same name, so the
			// copy matches columns by name rather than by position.
			bulkCopy.ColumnMappings.Add("Code", "Code");
			bulkCopy.ColumnMappings.Add("ProductCode", "ProductCode");
			bulkCopy.ColumnMappings.Add("ProdutName", "ProdutName");
			bulkCopy.ColumnMappings.Add("CropCode", "CropCode");
			bulkCopy.ColumnMappings.Add("CorpName", "CorpName");
			bulkCopy.ColumnMappings.Add("GeneralName", "GeneralName");
			bulkCopy.ColumnMappings.Add("BatchNo", "BatchNo");
			bulkCopy.ColumnMappings.Add("Specification", "Specification");
			bulkCopy.ColumnMappings.Add("MinPackUnit", "MinPackUnit");
			bulkCopy.ColumnMappings.Add("MinTagUnit", "MinTagUnit");
			bulkCopy.ColumnMappings.Add("TagPackratio", "TagPackratio");
			bulkCopy.ColumnMappings.Add("TagRatio", "TagRatio");
			bulkCopy.ColumnMappings.Add("ProductDate", "ProductDate");
			bulkCopy.ColumnMappings.Add("Operator", "Operator");
			bulkCopy.ColumnMappings.Add("Oprdate", "Oprdate");
			bulkCopy.ColumnMappings.Add("Pzwh", "Pzwh");
			bulkCopy.ColumnMappings.Add("EntryDate", "EntryDate");
			bulkCopy.ColumnMappings.Add("EntryUnit", "EntryUnit");
			bulkCopy.ColumnMappings.Add("Code2", "Code2");
			bulkCopy.ColumnMappings.Add("Code3", "Code3");
			bulkCopy.ColumnMappings.Add("Code4", "Code4");
			bulkCopy.ColumnMappings.Add("CodeTag", "CodeTag");
			bulkCopy.ColumnMappings.Add("XmlStatus", "XmlStatus");
			bulkCopy.ColumnMappings.Add("TaskNo", "TaskNo");
			bulkCopy.ColumnMappings.Add("HostName", "HostName");
			bulkCopy.ColumnMappings.Add("UserDef1", "UserDef1");
			bulkCopy.ColumnMappings.Add("UserDef2", "UserDef2");
			bulkCopy.ColumnMappings.Add("UserDef3", "UserDef3");
			bulkCopy.ColumnMappings.Add("UserDef4", "UserDef4");

			// Only entities in the Added state become rows; entities in any other state are
			// skipped without error.
			foreach (ProductBarCode entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					// NewRow gives a row with this table's schema; the row joins the table only at
					// Rows.Add below.
					DataRow row = dataTable.NewRow();
			
					row["Code"] = entity.Code;
					row["ProductCode"] = entity.ProductCode;
					row["ProdutName"] = entity.ProdutName;
					row["CropCode"] = entity.CropCode;
					row["CorpName"] = entity.CorpName;
					row["GeneralName"] = entity.GeneralName;
					row["BatchNo"] = entity.BatchNo;
					row["Specification"] = entity.Specification;
					row["MinPackUnit"] = entity.MinPackUnit;
					row["MinTagUnit"] = entity.MinTagUnit;
					row["TagPackratio"] = entity.TagPackratio;
					row["TagRatio"] = entity.TagRatio;
					row["ProductDate"] = entity.ProductDate;
					// The Operator column is filled from SafeNameOperator, the same property
					// Insert and Update send as @SafeNameOperator.
					row["Operator"] = entity.SafeNameOperator;
					row["Oprdate"] = entity.Oprdate;
					row["Pzwh"] = entity.Pzwh;
					row["EntryDate"] = entity.EntryDate;
					row["EntryUnit"] = entity.EntryUnit;
					row["Code2"] = entity.Code2;
					row["Code3"] = entity.Code3;
					row["Code4"] = entity.Code4;
					row["CodeTag"] = entity.CodeTag;
					row["XmlStatus"] = entity.XmlStatus;
					row["TaskNo"] = entity.TaskNo;
					row["HostName"] = entity.HostName;
					row["UserDef1"] = entity.UserDef1;
					row["UserDef2"] = entity.UserDef2;
					row["UserDef3"] = entity.UserDef3;
					row["UserDef4"] = entity.UserDef4;

					dataTable.Rows.Add(row);
				}
			}

			// If WriteToServer throws, no entity has AcceptChanges called, so all of them stay
			// Added and can be retried.
			// The bulk copy is closed whether or not the write succeeds, which releases the
			// connection it opened for itself.
			try
			{
				// All collected rows go to the server in one WriteToServer call; with no Added
				// entities the table simply has no rows.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Reached only after WriteToServer returns, so AcceptChanges is called just for the
			// Added entities whose rows were sent; entities in other states are left as they were.
			foreach (ProductBarCode entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion

		#region Insert Methods

		/// <summary>
		/// 	Inserts a ProductBarCode object into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">GarteZa.Logistics.Entities.ProductBarCode Object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBarCode entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// dbo.ProductBarCode_Insert receives all 29 column values, Code included, each as a
			// string parameter.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_Insert", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Code", DbType.String, entity.Code);
			database.AddInParameter(commandWrapper, "@ProductCode", DbType.String, entity.ProductCode);
			database.AddInParameter(commandWrapper, "@ProdutName", DbType.String, entity.ProdutName);
			database.AddInParameter(commandWrapper, "@CropCode", DbType.String, entity.CropCode);
			database.AddInParameter(commandWrapper, "@CorpName", DbType.String, entity.CorpName);
			database.AddInParameter(commandWrapper, "@GeneralName", DbType.String, entity.GeneralName);
			database.AddInParameter(commandWrapper, "@BatchNo", DbType.String, entity.BatchNo);
			database.AddInParameter(commandWrapper, "@Specification", DbType.String, entity.Specification);
			database.AddInParameter(commandWrapper, "@MinPackUnit", DbType.String, entity.MinPackUnit);
			database.AddInParameter(commandWrapper, "@MinTagUnit", DbType.String, entity.MinTagUnit);
			database.AddInParameter(commandWrapper, "@TagPackratio", DbType.String, entity.TagPackratio);
			database.AddInParameter(commandWrapper, "@TagRatio", DbType.String, entity.TagRatio);
			database.AddInParameter(commandWrapper, "@ProductDate", DbType.String, entity.ProductDate);
			// The Operator column is sent as @SafeNameOperator, read from the SafeNameOperator
			// property.
			database.AddInParameter(commandWrapper, "@SafeNameOperator", DbType.String, entity.SafeNameOperator);
			database.AddInParameter(commandWrapper, "@Oprdate", DbType.String, entity.Oprdate);
			database.AddInParameter(commandWrapper, "@Pzwh", DbType.String, entity.Pzwh);
			database.AddInParameter(commandWrapper, "@EntryDate", DbType.String, entity.EntryDate);
			database.AddInParameter(commandWrapper, "@EntryUnit", DbType.String, entity.EntryUnit);
			database.AddInParameter(commandWrapper, "@Code2", DbType.String, entity.Code2);
			database.AddInParameter(commandWrapper, "@Code3", DbType.String, entity.Code3);
			database.AddInParameter(commandWrapper, "@Code4", DbType.String, entity.Code4);
			database.AddInParameter(commandWrapper, "@CodeTag", DbType.String, entity.CodeTag);
			database.AddInParameter(commandWrapper, "@XmlStatus", DbType.String, entity.XmlStatus);
			database.AddInParameter(commandWrapper, "@TaskNo", DbType.String, entity.TaskNo);
			database.AddInParameter(commandWrapper, "@HostName", DbType.String, entity.HostName);
			database.AddInParameter(commandWrapper, "@UserDef1", DbType.String, entity.UserDef1);
			database.AddInParameter(commandWrapper, "@UserDef2", DbType.String, entity.UserDef2);
			database.AddInParameter(commandWrapper, "@UserDef3", DbType.String, entity.UserDef3);
			database.AddInParameter(commandWrapper, "@UserDef4", DbType.String, entity.UserDef4);

			int results = 0;
			
			// Raised with the entity after every parameter is added and before execution.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// With a transaction manager the insert joins its transaction; otherwise it runs
			// directly on the database built above.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Update Original Values
			entity.OriginalCode = entity.Code;
			
			// OriginalCode was just set to Code so a later Update sends the key now stored, then
			// AcceptChanges is called; both happen whatever row count came back, but are skipped
			// if execution threw.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
						
			// A result of 1 gives true and a result of 0 gives false.
			return Convert.ToBoolean(results);			
		}
		
		#endregion

		#region Update Methods
		/// <summary>
		/// 	Updates a GarteZa.Logistics.Entities.ProductBarCode object in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">GarteZa.Logistics.Entities.ProductBarCode Object.</param>
		/// <remarks>
		/// <para>Update Method Update By PK.</para>
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBarCode entity)
		{
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ProductBarCode_Update", _useStoredProcedure);
						
			database.AddInParameter(commandWrapper, "@Code", DbType.String, entity.Code);
			// Both Code and OriginalCode are sent; OriginalCode holds the value that Insert and
			// Update copy from Code after each write. For example, changing Code from A1 to A2
			// sends @Code A2 and @OriginalCode A1.
			database.AddInParameter(commandWrapper, "@OriginalCode", DbType.String, entity.OriginalCode);
			database.AddInParameter(commandWrapper, "@ProductCode", DbType.String, entity.ProductCode);
			database.AddInParameter(commandWrapper, "@ProdutName", DbType.String, entity.ProdutName);
			database.AddInParameter(commandWrapper, "@CropCode", DbType.String, entity.CropCode);
			database.AddInParameter(commandWrapper, "@CorpName", DbType.String, entity.CorpName);
			database.AddInParameter(commandWrapper, "@GeneralName", DbType.String, entity.GeneralName);
			database.AddInParameter(commandWrapper, "@BatchNo", DbType.String, entity.BatchNo);
			database.AddInParameter(commandWrapper, "@Specification", DbType.String, entity.Specification);
			database.AddInParameter(commandWrapper, "@MinPackUnit", DbType.String, entity.MinPackUnit);
			database.AddInParameter(commandWrapper, "@MinTagUnit", DbType.String, entity.MinTagUnit);
			database.AddInParameter(commandWrapper, "@TagPackratio", DbType.String, entity.TagPackratio);
			database.AddInParameter(commandWrapper, "@TagRatio", DbType.String, entity.TagRatio);
			database.AddInParameter(commandWrapper, "@ProductDate", DbType.String, entity.ProductDate);
			database.AddInParameter(commandWrapper, "@SafeNameOperator", DbType.String, entity.SafeNameOperator);
			database.AddInParameter(commandWrapper, "@Oprdate", DbType.String, entity.Oprdate);
			database.AddInParameter(commandWrapper, "@Pzwh", DbType.String, entity.Pzwh);
			database.AddInParameter(commandWrapper, "@EntryDate", DbType.String, entity.EntryDate);
			database.AddInParameter(commandWrapper, "@EntryUnit", DbType.String, entity.EntryUnit);
			database.AddInParameter(commandWrapper, "@Code2", DbType.String, entity.Code2);
			database.AddInParameter(commandWrapper, "@Code3", DbType.String, entity.Code3);
			database.AddInParameter(commandWrapper, "@Code4", DbType.String, entity.Code4);
			database.AddInParameter(commandWrapper, "@CodeTag", DbType.String, entity.CodeTag);
			database.AddInParameter(commandWrapper, "@XmlStatus", DbType.String, entity.XmlStatus);
			database.AddInParameter(commandWrapper, "@TaskNo", DbType.String, entity.TaskNo);
			database.AddInParameter(commandWrapper, "@HostName", DbType.String, entity.HostName);
			database.AddInParameter(commandWrapper, "@UserDef1", DbType.String, entity.UserDef1);
			database.AddInParameter(commandWrapper, "@UserDef2", DbType.String, entity.UserDef2);
			database.AddInParameter(commandWrapper, "@UserDef3", DbType.String, entity.UserDef3);
			database.AddInParameter(commandWrapper, "@UserDef4", DbType.String, entity.UserDef4);

			int results = 0;
			// Raised with the entity after all 30 parameters, the 29 columns plus @OriginalCode,
			// are in place.
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is released under the entity's EntityTrackingKey after the update runs and
			// before OriginalCode is reset, and only when the global provider enables tracking.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// Update Original Values
			entity.OriginalCode = entity.Code;
			
			// Once the call completes, OriginalCode equals Code, so the next Update of this entity
			// sends matching @Code and @OriginalCode unless Code changes again.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// Any nonzero affected-row count gives true and zero gives false.
			return Convert.ToBoolean(results);
		}
		#endregion
	} // end class
} // end namespace
