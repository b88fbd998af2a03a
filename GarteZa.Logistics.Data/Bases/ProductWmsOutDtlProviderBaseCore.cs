#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;
using GarteZa.Logistics.Entities;

#endregion



namespace GarteZa.Logistics.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ProductWmsOutDtlProviderBase"/> implementation.
	/// It exposes methods that manages the data connection and
	/// performs paging. The other functionalities are encapsulated
	/// in the actual concrete type. All Providers are wrappers to the stored
	/// procedures methods used for the type.
	/// </summary>
	public abstract class ProductWmsOutDtlProviderBaseCore : EntityProviderBase<GarteZa.Logistics.Entities.ProductWmsOutDtl, GarteZa.Logistics.Entities.ProductWmsOutDtlKey>
	{		
		#region Delete Methods

		#region Deletes By _code
		
		/// <summary>
		///	This method wrap the '_ProductWmsOutDtl_Delete' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code"> A <c>System.String</c> instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.String _code);

		#endregion Deletes By _code
		
		#region Deletes with Dtsourced types
		
		///<summary>
		///	This method wrap the '_ProductWmsOutDtl_Delete' stored procedure. 
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductWmsOutDtlKey key)
		{
			// The key must be non-null; only its Code is passed on.
			return Delete(transactionManager, key.Code);
		}

		///<summary>
		///	This method wrap the '_ProductWmsOutDtl_Delete' stored procedure. 
		///</summary>
		///<param name="_code">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.String _code)
		{
			// No transaction manager is passed to the overload.
			return Delete(null, _code);
		}


		#endregion Deletes with Dtsourced types
		
		#endregion Delete Methods

		#region Get Methods

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override GarteZa.Logistics.Entities.ProductWmsOutDtl Get(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductWmsOutDtlKey key, int start, int pageLength)
		{
			// The key must be non-null; only its Code takes part in the lookup.
			return GetByCode(transactionManager, key.Code, start, pageLength);
		}

		#region GetByCode
		
		/// <summary>
		///	This method wrap the '_ProductWmsOutDtl_SelectByCode' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code"> A <c>System.String</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> instance.</returns>
		public abstract GarteZa.Logistics.Entities.ProductWmsOutDtl GetByCode(TransactionManager transactionManager, System.String _code, int start, int pageLength, out int count);
		
		/// <summary>
		///	This method wrap the '_ProductWmsOutDtl_SelectByCode' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code"> A <c>System.String</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> instance.</returns>
		/// <remarks>The total number of row is not returned</remarks>
		public GarteZa.Logistics.Entities.ProductWmsOutDtl GetByCode(TransactionManager transactionManager, System.String _code, int start, int pageLength)
		{
			// The -1 is only an initial value. The out call overwrites it, and the count is then
			// discarded.
			int count = -1;
			return GetByCode(transactionManager, _code, start, pageLength, out count);
		}
		
		/// <summary>
		///	This method wrap the '_ProductWmsOutDtl_SelectByCode' stored procedure. 
		/// </summary>
		/// <param name="_code"> A <c>System.String</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> instance.</returns>
		/// <remarks>The total number of row is not returned</remarks>
		public GarteZa.Logistics.Entities.ProductWmsOutDtl GetByCode(System.String _code, int start, int pageLength)
		{
			int count = -1;
			return GetByCode(null, _code, start, pageLength, out count);
		}
				
		/// <summary>
		///	This method wrap the '_ProductWmsOutDtl_SelectByCode' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code"> A <c>System.String</c> instance.</param>
		/// <returns>A <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> instance.</returns>
		public GarteZa.Logistics.Entities.ProductWmsOutDtl GetByCode(TransactionManager transactionManager, System.String _code)
		{
			int count = -1;
			// Start 0 with int.MaxValue requests the whole result rather than one page.
			return GetByCode(transactionManager, _code, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_ProductWmsOutDtl_SelectByCode' stored procedure. 
		/// </summary>
		/// <param name="_code"> A <c>System.String</c> instance.</param>
		/// <returns>A <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> instance.</returns>
		public GarteZa.Logistics.Entities.ProductWmsOutDtl GetByCode(System.String _code)
		{
			int count = -1;
			return GetByCode(null, _code, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	This method wrap the '_ProductWmsOutDtl_SelectByCode' stored procedure. 
		/// </summary>
		/// <param name="_code"> A <c>System.String</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> instance.</returns>
		public GarteZa.Logistics.Entities.ProductWmsOutDtl GetByCode(System.String _code, int start, int pageLength, out int count)
		{
			return GetByCode(null, _code, start, pageLength, out count);
		}
			
		#endregion GetByCode
		
		#endregion

		#region Fill Methods

		/// <summary>
		/// Fill a TList&lt;ProductWmsOutDtl&gt; From a SqlDataReader.
		/// </summary>
		/// <param name="reader">Sql data reader containing the results.</param>
		/// <param name="rows">A <see cref="TList&lt;ProductWmsOutDtl&gt;"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fill.</param>
		/// <returns>A <see cref="TList&lt;ProductWmsOutDtl&gt;"/> instance.</returns>
		/// <remarks>An <see cref="TList&lt;ProductWmsOutDtl&gt;"/> instance.</remarks>
		public static TList<ProductWmsOutDtl> Fill(IDataReader reader, TList<ProductWmsOutDtl> rows, int start, int pageLength)
		{
			// Get the NetTiersProvider
			NetTiersProvider currentProvider = DataRepository.Provider;
			// The provider settings are read once, so the whole page is loaded under one
			// consistent policy.
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
	
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			for (int i = 0; i < pageLength; i++)
			{
				// A short result ends the page early. Passing pageLength = int.MaxValue reads
				// every remaining row.
				if (!reader.Read())
					break; // we are done
					
				string key = null;
				ProductWmsOutDtl c = null;
				if (useEntityFactory)
				{
					// The tracking key is the type name and the Code column joined by a bar. For
					// example, code "A1" gives "ProductWmsOutDtl|A1", so every read of the same
					// code resolves to one shared instance.
					key = new System.Text.StringBuilder("ProductWmsOutDtl")
					.Append("|").Append((string)reader[8]).ToString();
					c = EntityManager.LocateOrCreate<ProductWmsOutDtl>(
					key, 
					"ProductWmsOutDtl", 
					entityCreationFactoryType, 
					enableEntityTracking);
				}
				else
				{
					// Without the factory, the key stays null, so EntityTrackingKey below is set
					// to null.
					c = new ProductWmsOutDtl();
				}
				
				// A row is overwritten only when tracking is off, the entity was just created
				// (Added), PreserveChanges meets an Unchanged entity, or DiscardChanges meets a
				// changed one. In every other case the cached entity keeps its current values, but
				// it is still added to the page.
				if (!enableEntityTracking ||
					enableEntityTracking && c.EntityState == EntityState.Added ||
					enableEntityTracking && currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged ||
					enableEntityTracking && currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
				{
					// Events are suppressed while loading so the property setters do not report a
					// load as user edits. They are turned back on only after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Columns are read by position 0 to 16, so the procedure's result set must
					// keep this exact column order. A DBNull in any column makes its cast throw.
					c.CorpName = (System.String)reader[0];
					c.ProductName = (System.String)reader[1];
					c.Pzwh = (System.String)reader[2];
					c.OutDate = (System.String)reader[3];
					c.BatchNo = (System.String)reader[4];
					c.SafeNameOperator = (System.String)reader[5];
					c.OprDate = (System.String)reader[6];
					c.ToProvince = (System.String)reader[7];
					c.Code = (System.String)reader[8];
					// OriginalCode is set from the value just loaded, so both key fields agree in
					// the baseline.
					c.OriginalCode = c.Code;
					c.ToCity = (System.String)reader[9];
					c.ToCounty = (System.String)reader[10];
					c.ToUnit = (System.String)reader[11];
					// Position 12 must hold an int; any other column type makes the unboxing cast
					// throw.
					c.OutQty = (System.Int32)reader[12];
					c.ProductCode = (System.String)reader[13];
					c.CropCode = (System.String)reader[14];
					c.GeneralName = (System.String)reader[15];
					c.XmlStatus = (System.String)reader[16];
					c.EntityTrackingKey = key;
					// AcceptChanges runs after every column is assigned so the loaded values
					// become the unchanged baseline. If it ran earlier, later assignments would
					// mark the entity modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object to Fill Entity.</param>
		/// <param name="entity">A <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> object.</param>
		/// <remarks>The nested child collections of this entity is not refreshed.</remarks>
		public static void RefreshEntity(IDataReader reader, GarteZa.Logistics.Entities.ProductWmsOutDtl entity)
		{				
			// Only the first row is read. If the reader is empty, the entity is left untouched and
			// keeps its pending changes.
			if (!reader.Read())
				return;
	
			// Unlike Fill, events are not suppressed here, so each assignment may raise the
			// entity's change events.
			entity.CorpName = (System.String)reader[0];
			entity.ProductName = (System.String)reader[1];
			entity.Pzwh = (System.String)reader[2];
			entity.OutDate = (System.String)reader[3];
			entity.BatchNo = (System.String)reader[4];
			entity.SafeNameOperator = (System.String)reader[5];
			entity.OprDate = (System.String)reader[6];
			entity.ToProvince = (System.String)reader[7];
			entity.Code = (System.String)reader[8];
			// This needs a column literally named "Code", in addition to the positional read of
			// column 8.
			entity.OriginalCode = (System.String)reader["Code"];
			entity.ToCity = (System.String)reader[9];
			entity.ToCounty = (System.String)reader[10];
			entity.ToUnit = (System.String)reader[11];
			entity.OutQty = (System.Int32)reader[12];
			entity.ProductCode = (System.String)reader[13];
			entity.CropCode = (System.String)reader[14];
			entity.GeneralName = (System.String)reader[15];
			entity.XmlStatus = (System.String)reader[16];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance to Fill Entity From. It must have at least one <see cref="DataTable"/>.</param>
		/// <param name="entity">A  Entity instance</param>
		/// <remarks>The nested child collections of this entity is not refreshed.</remarks>
		public static void RefreshEntity(DataSet dataSet, GarteZa.Logistics.Entities.ProductWmsOutDtl entity)
		{
			// The first table must contain at least one row; an empty table makes this index
			// throw.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.CorpName = (System.String)dataRow["CorpName"];
			entity.ProductName = (System.String)dataRow["ProductName"];
			entity.Pzwh = (System.String)dataRow["Pzwh"];
			entity.OutDate = (System.String)dataRow["OutDate"];
			entity.BatchNo = (System.String)dataRow["BatchNo"];
			// The column is named "Operator" even though the property is SafeNameOperator.
			entity.SafeNameOperator = (System.String)dataRow["Operator"];
			entity.OprDate = (System.String)dataRow["OprDate"];
			entity.ToProvince = (System.String)dataRow["ToProvince"];
			entity.Code = (System.String)dataRow["Code"];
			entity.OriginalCode = (System.String)dataRow["Code"];
			entity.ToCity = (System.String)dataRow["ToCity"];
			entity.ToCounty = (System.String)dataRow["ToCounty"];
			entity.ToUnit = (System.String)dataRow["ToUnit"];
			entity.OutQty = (System.Int32)dataRow["OutQty"];
			entity.ProductCode = (System.String)dataRow["ProductCode"];
			entity.CropCode = (System.String)dataRow["CropCode"];
			entity.GeneralName = (System.String)dataRow["GeneralName"];
			entity.XmlStatus = (System.String)dataRow["XmlStatus"];
			entity.AcceptChanges();
		}
		
		#endregion Fill Methods
		
		#region DeepLoad Methods

		/// <summary>
		///     Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///     property collection names in PropertyCollection.
		/// </summary>		
		/// <remarks>
		///     Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object
		///     graph. Be careful to only unload the properties that you populated in the method call.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="GarteZa.Logistics.Entities.ProductWmsOutDtl"/> instance.</param>
		/// <param name="deep">Boolean. True to deep load. False otherwise.</param>
		/// <param name="deepLoadType">Type of deepload method to use.</param>
		/// <param name="childTypes">Type of arrays of child classes.</param>
		/// <param name="innerList">A collection object that represents the back reference (or prevent from reloading) the child object.</param>
		public override void DeepLoad(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductWmsOutDtl entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored and no exception is raised.
			if (entity == null)
				return;
			
			#region Composite Parent Properties
			System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			#endregion Composite Parent Properties
		}
		
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the GarteZa.Logistics.Entities.ProductWmsOutDtl object with criteria based of the child 
		/// type property array and Property collection dictionary.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">GarteZa.Logistics.Entities.ProductWmsOutDtl instance.</param>
		/// <param name="deepSaveType">Type of deepsave method to use.</param>
		/// <param name="childTypes">Type array of child type to save.</param>
		/// <param name="innerList">A DeepSession instance to checkpoint deep load. Internal Use.</param>
		/// <returns>Success Flag</returns>
		public override bool DeepSave(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductWmsOutDtl entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Null is the only input that makes this return false.
			if (entity == null)
				return false;
			
			// A live entity is saved before the composite-parent step, while a deleted one is
			// saved only after it. The result of Save is not checked, so any non-null entity
			// yields true.
			if (!entity.IsDeleted) Save(transactionManager, entity);

			#region Composite Parent Properties
			System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			#endregion Composite Parent Properties

			if (entity.IsDeleted) Save(transactionManager, entity);
			deepHandles = null;
			return true;	
		}

		#endregion
	} // End Class
	
	#region ProductWmsOutDtlFilterBuilder

	/// <summary>
	/// Class to aid in the construction of dynamic filter clauses.
	/// </summary>
	[CLSCompliant(true)]
	public class ProductWmsOutDtlFilterBuilder : SqlFilterBuilder<ProductWmsOutDtlColumn>
	{
		#region Constructors
		
		/// <summary>
		///  Initializes a new instance of the <see cref="ProductWmsOutDtlFilterBuilder"/> class.
		/// </summary>
		public ProductWmsOutDtlFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductWmsOutDtlFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case.</param>
		public ProductWmsOutDtlFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///  Initializes a new instance of the <see cref="ProductWmsOutDtlFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case.</param>
		/// <param name="useAnd">Use And.</param>
		public ProductWmsOutDtlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
		#endregion Constructors
	}
	
	#endregion ProductWmsOutDtlFilterBuilder

	#region ProductWmsOutDtlParameterBuilder
	
	/// <summary>
	/// Class to aid in the construction of dynamic filter clauses using parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class ProductWmsOutDtlParameterBuilder : ParameterizedSqlFilterBuilder<ProductWmsOutDtlColumn>
	{
		#region Constructors
		
		/// <summary>
		///  Initializes a new instance of the <see cref="ProductWmsOutDtlParameterBuilder"/> class.
		/// </summary>
		public ProductWmsOutDtlParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductWmsOutDtlParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case.</param>
		public ProductWmsOutDtlParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		///  Initializes a new instance of the <see cref="ProductWmsOutDtlParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">Ignore case.</param>
		/// <param name="useAnd">Use AND operator.</param>
		public ProductWmsOutDtlParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	
		#endregion Constructors
	}
	
	#endregion ProductWmsOutDtlParameterBuilder
	
	#region ProductWmsOutDtlSortBuilder
	
	/// <summary>
	/// Class to aid in the construction of dynamic sort expressions.
	/// </summary>
	[CLSCompliant(true)]
	public class ProductWmsOutDtlSortBuilder : SqlSortBuilder<ProductWmsOutDtlColumn>
	{
		#region Constructors
		
		/// <summary>
		///  Initializes a new instance of the <see cref="ProductWmsOutDtlSortBuilder"/> class.
		/// </summary>
		public ProductWmsOutDtlSortBuilder() : base() { }
		
		#endregion Constructors
	
	} // End Class
	#endregion ProductWmsOutDtlSortBuilder
} // end namespace
