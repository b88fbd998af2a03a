using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;

namespace GarteZa.Logistics.Data.Bases
{
	/// <summary>
	/// Base class for the ProductBack provider implementations.
	/// </summary>
	public abstract class ProductBackProviderBase : ProductBackProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the ProductBackProviderBase class.
		/// </summary>
		protected ProductBackProviderBase()
		{
		}
	}

	/// <summary>
	/// This class is the base class for any <see cref="ProductBackProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the ProductBack table by its Code key.
	/// </summary>
	public abstract class ProductBackProviderBaseCore : EntityProviderBase<GarteZa.Logistics.Entities.ProductBack, GarteZa.Logistics.Entities.ProductBackKey>
	{	
		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The primary key of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBackKey key)
		{
			// The key is reduced to its Code, the only key column here.
			return Delete(transactionManager, key.Code);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_code"></param>
		/// <remarks>
		/// Deletes based on the Code index.
		/// </remarks>
		/// <returns>Returns true if operation succeeded otherwise, false.</returns>
		public bool Delete(string _code)
		{
			// A null transaction manager is passed; what that means is left to the implementation.
			return Delete(null, _code);
		}
			
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code"></param>
		/// <remarks>
		/// Deletes based on the Code index.
		/// </remarks>
		/// <returns>Returns true if operation succeeded otherwise, false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, string _code);
		#endregion Delete methods
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
		/// <param name="key"> The unique identifier of the row to retrieve. </param>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <returns> Returns an instance of the Entity class. </returns>
		public override GarteZa.Logistics.Entities.ProductBack Get(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBackKey key, int start, int pageLength)
		{
			// The key is reduced to its Code, and the paging arguments are forwarded unchanged.
			return GetByCode(transactionManager, key.Code, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Code index key.
		/// </summary>
		/// <param name="_code"></param>
		/// <remarks>
		/// Derive from this class to customize index selection.
		/// </remarks>
		/// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ProductBack"/> class.</returns>
		public GarteZa.Logistics.Entities.ProductBack GetByCode(string _code)
		{
			int count = -1;
			// When no paging is given, all rows are read starting at the first one. The count
			// starts at -1 but is overwritten by the out call.
			return GetByCode(null,_code, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Code index key.
		/// </summary>
		/// <param name="_code"></param>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <remarks>
		/// Derive from this class to customize index selection.
		/// </remarks>
		/// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ProductBack"/> class.</returns>
		public GarteZa.Logistics.Entities.ProductBack GetByCode(string _code, int start, int pageLength)
		{
			int count = -1;
			return GetByCode(null, _code, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the Code index key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
		/// <param name="_code"></param>
		/// <remarks>
		/// Derive from this class to customize index selection.
		/// </remarks>
		/// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ProductBack"/> class.</returns>
		public GarteZa.Logistics.Entities.ProductBack GetByCode(TransactionManager transactionManager, string _code)
		{
			int count = -1;
			return GetByCode(transactionManager, _code, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the Code index key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
		/// <param name="_code"></param>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <remarks>
		/// Derive from this class to customize index selection.
		/// </remarks>
		/// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ProductBack"/> class.</returns>
		public GarteZa.Logistics.Entities.ProductBack GetByCode(TransactionManager transactionManager, string _code, int start, int pageLength)
		{
			int count = -1;
			return GetByCode(transactionManager, _code, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the Code index key.
		/// </summary>
		/// <param name="_code"></param>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="count"> out parameter to get total records for query </param>
		/// <remarks>
		/// Derive from this class to customize index selection.
		/// </remarks>
		/// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ProductBack"/> class.</returns>
		public GarteZa.Logistics.Entities.ProductBack GetByCode(string _code, int start, int pageLength, out int count)
		{
			return GetByCode(null, _code, start, pageLength, out count);
		} 
		
		/// <summary>
		/// 	Gets rows from the datasource based on the Code index key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
		/// <param name="_code"></param>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="count"> out parameter to get total records for query </param>
		/// <remarks>
		/// Derive from this class to customize index selection.
		/// </remarks>
		/// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ProductBack"/> class.</returns>
		public abstract GarteZa.Logistics.Entities.ProductBack GetByCode(TransactionManager transactionManager, string _code, int start, int pageLength, out int count);
							
		#endregion
		
		#region Fill Methods

		/// <summary>
		/// Fill a TList&lt;ProductBack&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">DataReader to fill from.</param>
		/// <param name="rows">TList&lt;ProductBack&gt; to fill.</param>
		/// <param name="start">Record number to start at.</param>
		/// <param name="pageLength">Maximum number of records to retrieve.</param>
		/// <returns>A TList&lt;ProductBack&gt;.</returns>
		public static TList<GarteZa.Logistics.Entities.ProductBack> Fill(IDataReader reader, TList<GarteZa.Logistics.Entities.ProductBack> rows, int start, int pageLength)
		{
			// The provider settings are read once per call, so every row in one fill uses the same
			// factory, tracking and load-policy values.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows;
				// EOF		
			}
			// Reading stops after pageLength rows or at the end of the reader, whichever comes
			// first. A pageLength of zero reads nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
					// EOF
				
				string key = null;
				
				GarteZa.Logistics.Entities.ProductBack c = null;
				if (useEntityFactory)
				{
					// The tracking key is "ProductBack|" plus the Code column, ordinal 8. For
					// example, a code of "A1" gives "ProductBack|A1", so two rows with the same
					// code resolve to the same tracked instance.
					key = new System.Text.StringBuilder("ProductBack")
						.Append("|").Append((System.String)reader[8]).ToString();
					// Returns an existing tracked instance for this key when one exists, otherwise
					// it creates one through the configured factory type. Because of this, the
					// same object can appear more than once in the list.
					c = EntityManager.LocateOrCreate<GarteZa.Logistics.Entities.ProductBack>(
						key, // EntityTrackingKey
						"ProductBack",  //Creational Type
						entityCreationFactoryType, // Factory used to create entity
						enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new GarteZa.Logistics.Entities.ProductBack();
				}
				
				// Copy reader values only when tracking is off, when the entity is newly Added, or
				// when the load policy allows it. PreserveChanges overwrites only Unchanged
				// entities, so local edits on a tracked instance survive. DiscardChanges
				// overwrites only entities that are not Unchanged.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking && (
					(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
					)))
				{
					// Events are suppressed while the columns are assigned so that property-change
					// handlers do not fire for each column. They are switched back on after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// The columns are read by ordinal, so the query's column order must match this
					// mapping exactly. The direct casts throw on DBNull, so every column must be
					// non-null.
					c.CorpName = (System.String)reader[0];
					c.ProductName = (System.String)reader[1];
					c.Pzwh = (System.String)reader[2];
					c.OutDate = (System.String)reader[3];
					c.BatchNo = (System.String)reader[4];
					c.SafeNameOperator = (System.String)reader[5];
					c.OprDate = (System.String)reader[6];
					c.ToProvince = (System.String)reader[7];
					c.Code = (System.String)reader[8];
					// OriginalCode keeps the loaded key, so a later update can still find the row
					// after Code is changed.
					c.OriginalCode = c.Code;
					c.ToCity = (System.String)reader[9];
					c.ToCounty = (System.String)reader[10];
					c.ToUnit = (System.String)reader[11];
					c.OutQty = (System.Int32)reader[12];
					c.ProductCode = (System.String)reader[13];
					c.CropCode = (System.String)reader[14];
					c.GeneralName = (System.String)reader[15];
					c.XmlStatus = (System.String)reader[16];
					// The key stays null when the entity factory is not used.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as Unchanged, so they are not
					// treated as pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added even when the policy skipped the copy, so a tracked instance
				// with pending edits comes back as it stands. The returned list still holds one
				// item per row read.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="GarteZa.Logistics.Entities.ProductBack"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"> The <see cref="IDataReader"/> to read from. </param>
		/// <param name="entity">The ProductBack object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, GarteZa.Logistics.Entities.ProductBack entity)
		{
			// With no row available, the entity is left untouched and AcceptChanges is not called.
			if (!reader.Read())
				return;

			entity.CorpName = (System.String)reader[0];
			entity.ProductName = (System.String)reader[1];
			entity.Pzwh = (System.String)reader[2];
			entity.OutDate = (System.String)reader[3];
			entity.BatchNo = (System.String)reader[4];
			entity.SafeNameOperator = (System.String)reader[5];
			entity.OprDate = (System.String)reader[6];
			entity.ToProvince = (System.String)reader[7];
			entity.Code = (System.String)reader[8];
			// OriginalCode is read by column name while Code is read by ordinal 8. Both must refer
			// to the same column.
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
		/// Refreshes the <see cref="GarteZa.Logistics.Entities.ProductBack"/> object from the DataSet.
		/// </summary>
		/// <param name="dataSet">The DataRow object to refresh.</param>
		/// <param name="entity">The ProductBack object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, GarteZa.Logistics.Entities.ProductBack entity)
		{
			// Only the first row of the first table is used. An empty result throws an exception
			// instead of leaving the entity as it was.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.CorpName = (System.String)dataRow["CorpName"];
			entity.ProductName = (System.String)dataRow["ProductName"];
			entity.Pzwh = (System.String)dataRow["Pzwh"];
			entity.OutDate = (System.String)dataRow["OutDate"];
			entity.BatchNo = (System.String)dataRow["BatchNo"];
			// The database column is named "Operator" even though the property is
			// SafeNameOperator.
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
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level of Loading is supported. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="GarteZa.Logistics.Entities.ProductBack"/> object.</param>
		/// <param name="deep">flag on whether to load child property collections or not (shallow or deep).</param>
		/// <param name="deepLoadType">Type that determines how the collection properties of the entity are to be loaded (How the load should work).</param>
		/// <param name="childTypes">The set of child Types to exclude or include every other property that is not specified.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBack entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored without an error.
			if (entity == null)
				return;
			
			Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<System.Delegate,object>>();
			
			// No handles are ever registered, so this loop does nothing for this entity.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion DeepLoad Methods
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="GarteZa.Logistics.Entities.ProductBack"/> object with criteria based of the child 
		/// property collections only N Level of Loading is supported.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="GarteZa.Logistics.Entities.ProductBack"/> object.</param>
		/// <param name="deepSaveType">Type that determines how the collection deep save properties of the entity are to be saved (How the save should work).</param> 
		/// <param name="childTypes">The set of child Types to exclude or include every other property that is not specified.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBack entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{	
			// A null entity returns false and nothing is saved.
			if (entity == null)
				return false;
				
			// A live entity is saved before its children are handled.
			if(!entity.IsDeleted)
				Save(transactionManager, entity);
			
			Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<System.Delegate,object>>();
			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// A deleted entity is saved only after its children are handled, so child rows are
			// processed before the parent row is removed.
			if(entity.IsDeleted)
				Save(transactionManager, entity);
		
			deepHandles = null;
			
			return true;
		} 

		#endregion
	} // end class
}
