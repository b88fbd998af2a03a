using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;

namespace GarteZa.Logistics.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ProductBarCodeProviderBase"/> implementation.
	/// It exposes methods to retrieve items based on the IX_Code index.
	///</summary>
	
	public abstract class ProductBarCodeProviderBaseCore : EntityProviderBase<GarteZa.Logistics.Entities.ProductBarCode, GarteZa.Logistics.Entities.ProductBarCodeKey>
	{	
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="ProductBarCodeProviderBaseCore"/> instance.
		/// </summary>
		protected ProductBarCodeProviderBaseCore()
		{
		}
		
		#endregion
		
		#region Delete_IX_Code index methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_code">条码</param>
		/// <remarks>Deletes based on the IX_Code index.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, string _code);
	
		/// <summary>
		/// 	Deletes a row from the DataSource based on its key.
		/// </summary>
		/// <param name="key"><see cref="EntityId"/> key with information about the rows to delete.</param>
		/// <returns>True if operation succeeded.</returns>
		public override bool Delete(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBarCodeKey key)
		{
			// Deleting by the composite key reduces to deleting by the barcode, because Code is
			// the only field of ProductBarCodeKey used here.
			return Delete(transactionManager, key.Code);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on the IX_Code index.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(string _code)
		{
			// Passing a null transaction manager leaves connection and transaction handling to the
			// abstract overload.
			return Delete(null, _code);
		}
		#endregion
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key"><see cref="ProductBarCodeKey"/> key with information about the rows to get.</param>
		/// <param name="start">Start returning records from this row.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <returns>A <see cref="ProductBarCode"/> instance.</returns>
		public override GarteZa.Logistics.Entities.ProductBarCode Get(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBarCodeKey key, int start, int pageLength)
		{
			// A primary-key get is served through the IX_Code lookup, so the key and the index
			// must both identify a row by Code alone.
			return GetByCode(transactionManager, key.Code, start, pageLength );
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the IX_Code index.
		/// </summary>
		/// <param name="_code">条码</param>
		/// <remarks>
		///		Select on the IX_Code index implemented in DbProvider.
		///		Fill a TList&lt;ProductBarCode&gt; With the Entities' Primary Keys
		/// </remarks>
		/// <returns>Returns an instance of <see cref="ProductBarCode"/>.</returns>
		public GarteZa.Logistics.Entities.ProductBarCode GetByCode(string _code)
		{
			// The count result is discarded. The initial value -1 is overwritten by the out
			// parameter of the abstract overload.
			int count = -1;
			// Start 0 and pageLength int.MaxValue mean no paging, which returns the single
			// matching row.
			return GetByCode(null,_code, 0, int.MaxValue, out count);
			
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the IX_Code index.
		/// </summary>
		/// <param name="_code">条码</param>
		/// <param name="start">Start returning records from this row.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <remarks>
		///		Select on the IX_Code index implemented in DbProvider.
		///		Fill a TList&lt;ProductBarCode&gt; With the Entities' Primary Keys
		/// </remarks>
		/// <returns>Returns an instance of <see cref="ProductBarCode"/>.</returns>
		public GarteZa.Logistics.Entities.ProductBarCode GetByCode(string _code, int start, int pageLength)
		{
			int count = -1;
			return GetByCode(null, _code, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the IX_Code index.
		/// </summary>
		/// <param name="_code">条码</param>
		/// <remarks>
		///		Select on the IX_Code index implemented in DbProvider.
		///		Fill a TList&lt;ProductBarCode&gt; With the Entities' Primary Keys
		/// </remarks>
		/// <returns>Returns an instance of <see cref="ProductBarCode"/>.</returns>
		public GarteZa.Logistics.Entities.ProductBarCode GetByCode(TransactionManager transactionManager, string _code)
		{
			int count = -1;
			return GetByCode(transactionManager, _code, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the IX_Code index.
		/// </summary>
		/// <param name="_code">条码</param>
		/// <param name="start">A <see cref="System.Int32"/> instance.</param>
		/// <param name="pageLength">A <see cref="System.Int32"/> instance.</param>
		/// <remarks>
		///		Select on the IX_Code index implemented in DbProvider.
		///		Fill a TList&lt;ProductBarCode&gt; With the Entities' Primary Keys
		/// </remarks>
		/// <returns>Returns an instance of <see cref="ProductBarCode"/>.</returns>
		public GarteZa.Logistics.Entities.ProductBarCode GetByCode(TransactionManager transactionManager, string _code, int start, int pageLength)
		{
			int count = -1;
			return GetByCode(transactionManager, _code, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the IX_Code index.
		/// </summary>
		/// <param name="_code">条码</param>
		/// <param name="start">Start returning records from this row.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">Returns the number of rows affected (always -1; not used).</param>
		/// <remarks>
		///		Select on the IX_Code index implemented in DbProvider.
		///		Fill a TList&lt;ProductBarCode&gt; With the Entities' Primary Keys
		/// </remarks>
		/// <returns>Returns an instance of <see cref="ProductBarCode"/>.</returns>
		public GarteZa.Logistics.Entities.ProductBarCode GetByCode(string _code, int start, int pageLength, out int count)
		{
			// The callee fills count, so this overload forwards the total without a transaction.
			return GetByCode(null,_code, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on the IX_Code index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="_code">条码</param>
		/// <param name="start">Start returning records from this row.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">The total number of records.</param>
		/// <returns>Returns an instance of <see cref="ProductBarCode"/>.</returns>
		public abstract GarteZa.Logistics.Entities.ProductBarCode GetByCode(TransactionManager transactionManager, string _code, int start, int pageLength, out int count);

		#endregion
		
		#region Fill Methods
		
		/// <summary>
		/// Fills a <see cref="TList&lt;ProductBarCode&gt;"/> From a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The datareader to read from.</param>
		/// <param name="rows">A <see cref="TList&lt;ProductBarCode&gt;"/> instance.</param>
		/// <param name="start">Row number within the dataset on which to start reading the rows from.</param>
		/// <param name="pageLength">Number of rows, starting from row 0 of the reader, to read.</param>
		public static TList<ProductBarCode> Fill(IDataReader reader, TList<ProductBarCode> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop, so every row in this call uses the
			// same factory, tracking and load policy.
			NetTiersProvider currentProvider = DataRepository.Provider;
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
			// Reads at most pageLength further rows and stops early when the reader is exhausted.
			// With start 0 and pageLength int.MaxValue, every remaining row is read.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				break; // we are done
				
				string key = null;
				
				ProductBarCode c = null;
				if (useEntityFactory)
				{
					// The tracking key is "ProductBarCode|" followed by the Code column, so two
					// rows with the same barcode resolve to the same entity instance when tracking
					// is enabled. Example: code "A1" gives the key "ProductBarCode|A1".
					key = new System.Text.StringBuilder("ProductBarCode")
					.Append("|").Append((System.String)reader[((int)ProductBarCodeColumn.Code - 1)]).ToString();
					// LocateOrCreate may return an entity that is already tracked, so its
					// EntityState can be anything. That is why the overwrite test below checks the
					// state instead of assuming a fresh object.
					c = EntityManager.LocateOrCreate<ProductBarCode>(
					key, // EntityTrackingKey
					"ProductBarCode",	//Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?				
				}
				else
				{
					c = new ProductBarCode();
				}
				
				// Decides whether the reader's row overwrites the entity. Without tracking, or for
				// a newly added entity, it always does. With PreserveChanges, only an Unchanged
				// entity is overwritten, so local edits survive. With DiscardChanges, only an
				// entity that is not Unchanged is overwritten. An entity that is skipped is still
				// added to rows with its current values.
				if (!enableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(enableEntityTracking &&
						(	(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
							||
							(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
						)
					)
				)
				{ 
					// Events are suppressed while the columns are copied so that each assignment
					// does not raise a change notification. They are turned back on only after
					// AcceptChanges. If a cast below throws, the entity is left with events
					// suppressed.
					c.SuppressEntityEvents = true;
					// The column ordinal is the enum value minus one, so the ProductBarCodeColumn
					// enum must start at 1 and follow the select list's column order exactly.
					// Reordering either side shifts every field. Each cast to String throws on a
					// database NULL, because the reader returns DBNull rather than null.
					c.Code = (System.String)reader[((int)ProductBarCodeColumn.Code - 1)];
					// OriginalCode is set to the value just read so that later updates and deletes
					// by key can find the row even if Code is edited afterwards.
					c.OriginalCode = c.Code;
					c.ProductCode = (System.String)reader[((int)ProductBarCodeColumn.ProductCode - 1)];
					c.ProdutName = (System.String)reader[((int)ProductBarCodeColumn.ProdutName - 1)];
					c.CropCode = (System.String)reader[((int)ProductBarCodeColumn.CropCode - 1)];
					c.CorpName = (System.String)reader[((int)ProductBarCodeColumn.CorpName - 1)];
					c.GeneralName = (System.String)reader[((int)ProductBarCodeColumn.GeneralName - 1)];
					c.BatchNo = (System.String)reader[((int)ProductBarCodeColumn.BatchNo - 1)];
					c.Specification = (System.String)reader[((int)ProductBarCodeColumn.Specification - 1)];
					c.MinPackUnit = (System.String)reader[((int)ProductBarCodeColumn.MinPackUnit - 1)];
					c.MinTagUnit = (System.String)reader[((int)ProductBarCodeColumn.MinTagUnit - 1)];
					c.TagPackratio = (System.String)reader[((int)ProductBarCodeColumn.TagPackratio - 1)];
					c.TagRatio = (System.String)reader[((int)ProductBarCodeColumn.TagRatio - 1)];
					c.ProductDate = (System.String)reader[((int)ProductBarCodeColumn.ProductDate - 1)];
					c.SafeNameOperator = (System.String)reader[((int)ProductBarCodeColumn.SafeNameOperator - 1)];
					c.Oprdate = (System.String)reader[((int)ProductBarCodeColumn.Oprdate - 1)];
					c.Pzwh = (System.String)reader[((int)ProductBarCodeColumn.Pzwh - 1)];
					c.EntryDate = (System.String)reader[((int)ProductBarCodeColumn.EntryDate - 1)];
					c.EntryUnit = (System.String)reader[((int)ProductBarCodeColumn.EntryUnit - 1)];
					c.Code2 = (System.String)reader[((int)ProductBarCodeColumn.Code2 - 1)];
					c.Code3 = (System.String)reader[((int)ProductBarCodeColumn.Code3 - 1)];
					c.Code4 = (System.String)reader[((int)ProductBarCodeColumn.Code4 - 1)];
					c.CodeTag = (System.String)reader[((int)ProductBarCodeColumn.CodeTag - 1)];
					c.XmlStatus = (System.String)reader[((int)ProductBarCodeColumn.XmlStatus - 1)];
					c.TaskNo = (System.String)reader[((int)ProductBarCodeColumn.TaskNo - 1)];
					c.HostName = (System.String)reader[((int)ProductBarCodeColumn.HostName - 1)];
					c.UserDef1 = (System.String)reader[((int)ProductBarCodeColumn.UserDef1 - 1)];
					c.UserDef2 = (System.String)reader[((int)ProductBarCodeColumn.UserDef2 - 1)];
					c.UserDef3 = (System.String)reader[((int)ProductBarCodeColumn.UserDef3 - 1)];
					c.UserDef4 = (System.String)reader[((int)ProductBarCodeColumn.UserDef4 - 1)];
					// When the entity factory is not used, key is still null here, so the entity
					// gets a null tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as unchanged. Without it, a
					// later save would treat the whole row as modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="GarteZa.Logistics.Entities.ProductBarCode"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="GarteZa.Logistics.Entities.ProductBarCode"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, GarteZa.Logistics.Entities.ProductBarCode entity)
		{
			// Only the first row of the reader is used. If there is no row, the entity is left
			// untouched and AcceptChanges is not called.
			if (!reader.Read())
				return;
			
			entity.Code = (System.String)reader[((int)ProductBarCodeColumn.Code - 1)];
			// OriginalCode is read by the column name "Code", while every other field is read by
			// ordinal. Both reads must refer to the same column.
			entity.OriginalCode = (System.String)reader["Code"];
			entity.ProductCode = (System.String)reader[((int)ProductBarCodeColumn.ProductCode - 1)];
			entity.ProdutName = (System.String)reader[((int)ProductBarCodeColumn.ProdutName - 1)];
			entity.CropCode = (System.String)reader[((int)ProductBarCodeColumn.CropCode - 1)];
			entity.CorpName = (System.String)reader[((int)ProductBarCodeColumn.CorpName - 1)];
			entity.GeneralName = (System.String)reader[((int)ProductBarCodeColumn.GeneralName - 1)];
			entity.BatchNo = (System.String)reader[((int)ProductBarCodeColumn.BatchNo - 1)];
			entity.Specification = (System.String)reader[((int)ProductBarCodeColumn.Specification - 1)];
			entity.MinPackUnit = (System.String)reader[((int)ProductBarCodeColumn.MinPackUnit - 1)];
			entity.MinTagUnit = (System.String)reader[((int)ProductBarCodeColumn.MinTagUnit - 1)];
			entity.TagPackratio = (System.String)reader[((int)ProductBarCodeColumn.TagPackratio - 1)];
			entity.TagRatio = (System.String)reader[((int)ProductBarCodeColumn.TagRatio - 1)];
			entity.ProductDate = (System.String)reader[((int)ProductBarCodeColumn.ProductDate - 1)];
			entity.SafeNameOperator = (System.String)reader[((int)ProductBarCodeColumn.SafeNameOperator - 1)];
			entity.Oprdate = (System.String)reader[((int)ProductBarCodeColumn.Oprdate - 1)];
			entity.Pzwh = (System.String)reader[((int)ProductBarCodeColumn.Pzwh - 1)];
			entity.EntryDate = (System.String)reader[((int)ProductBarCodeColumn.EntryDate - 1)];
			entity.EntryUnit = (System.String)reader[((int)ProductBarCodeColumn.EntryUnit - 1)];
			entity.Code2 = (System.String)reader[((int)ProductBarCodeColumn.Code2 - 1)];
			entity.Code3 = (System.String)reader[((int)ProductBarCodeColumn.Code3 - 1)];
			entity.Code4 = (System.String)reader[((int)ProductBarCodeColumn.Code4 - 1)];
			entity.CodeTag = (System.String)reader[((int)ProductBarCodeColumn.CodeTag - 1)];
			entity.XmlStatus = (System.String)reader[((int)ProductBarCodeColumn.XmlStatus - 1)];
			entity.TaskNo = (System.String)reader[((int)ProductBarCodeColumn.TaskNo - 1)];
			entity.HostName = (System.String)reader[((int)ProductBarCodeColumn.HostName - 1)];
			entity.UserDef1 = (System.String)reader[((int)ProductBarCodeColumn.UserDef1 - 1)];
			entity.UserDef2 = (System.String)reader[((int)ProductBarCodeColumn.UserDef2 - 1)];
			entity.UserDef3 = (System.String)reader[((int)ProductBarCodeColumn.UserDef3 - 1)];
			entity.UserDef4 = (System.String)reader[((int)ProductBarCodeColumn.UserDef4 - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Fills a <see cref="GarteZa.Logistics.Entities.ProductBarCode"/> object from the <see cref="DataSet"/> provided.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="GarteZa.Logistics.Entities.ProductBarCode"/> object to Fill.</param>
		public static void RefreshEntity(DataSet dataSet, GarteZa.Logistics.Entities.ProductBarCode entity)
		{
			// Only the first row of the first table is read. An empty DataSet throws here rather
			// than returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			entity.Code = (System.String)dataRow["Code"];
			entity.OriginalCode = (System.String)dataRow["Code"];
			entity.ProductCode = (System.String)dataRow["ProductCode"];
			entity.ProdutName = (System.String)dataRow["ProdutName"];
			entity.CropCode = (System.String)dataRow["CropCode"];
			entity.CorpName = (System.String)dataRow["CorpName"];
			entity.GeneralName = (System.String)dataRow["GeneralName"];
			entity.BatchNo = (System.String)dataRow["BatchNo"];
			entity.Specification = (System.String)dataRow["Specification"];
			entity.MinPackUnit = (System.String)dataRow["MinPackUnit"];
			entity.MinTagUnit = (System.String)dataRow["MinTagUnit"];
			entity.TagPackratio = (System.String)dataRow["TagPackratio"];
			entity.TagRatio = (System.String)dataRow["TagRatio"];
			entity.ProductDate = (System.String)dataRow["ProductDate"];
			// The database column is named "Operator" but maps to SafeNameOperator. Every other
			// column name matches its property name.
			entity.SafeNameOperator = (System.String)dataRow["Operator"];
			entity.Oprdate = (System.String)dataRow["Oprdate"];
			entity.Pzwh = (System.String)dataRow["Pzwh"];
			entity.EntryDate = (System.String)dataRow["EntryDate"];
			entity.EntryUnit = (System.String)dataRow["EntryUnit"];
			entity.Code2 = (System.String)dataRow["Code2"];
			entity.Code3 = (System.String)dataRow["Code3"];
			entity.Code4 = (System.String)dataRow["Code4"];
			entity.CodeTag = (System.String)dataRow["CodeTag"];
			entity.XmlStatus = (System.String)dataRow["XmlStatus"];
			entity.TaskNo = (System.String)dataRow["TaskNo"];
			entity.HostName = (System.String)dataRow["HostName"];
			entity.UserDef1 = (System.String)dataRow["UserDef1"];
			entity.UserDef2 = (System.String)dataRow["UserDef2"];
			entity.UserDef3 = (System.String)dataRow["UserDef3"];
			entity.UserDef4 = (System.String)dataRow["UserDef4"];
			// As in the other refresh, AcceptChanges makes the reloaded values the new unchanged
			// baseline.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on deep flag..
		/// </summary> 
		/// <remarks>
		///		Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="ProductBarCode"/> object to load.</param>
		///<param name="deep">Flag for Deep or Shallow Loading.</param>
		/// <param name="deepLoadType">Type of deep load operation to perform.</param>
		/// <param name="childTypes">Array of entity types which represents child types to not load.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <seealso cref="IDeepLoadable"/>
		public override void DeepLoad(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBarCode entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op rather than an error.
			if (entity == null)
				return;

			// Run each queued load delegate once
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion

		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save <see cref="ProductBarCode"/> object, executing a user defined method to commit changes.
		/// </summary> 
		/// <remarks>Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.</remarks>
		/// <seealso cref="IDeepLoadable"/>
		/// <param name="transactionManager">The transaction to participate in.</param>
		/// <param name="entity"><see cref="ProductBarCode"/> object to save.</param>
		/// <param name="childTypes">Array of entity types which represents child types to not Save.</param>
		/// <param name="deepSaveType">Type of deep save operation to perform.</param>
		/// <param name="innerList">A collection for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, GarteZa.Logistics.Entities.ProductBarCode entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false. Every other path returns true regardless of what Save
			// did.
			if (entity == null)
				return false;
				
			// A live entity is saved before the queued child saves run, and a deleted entity only
			// after them. The parent row must exist before children refer to it, and children must
			// be handled before the parent row is removed.
			if (!entity.IsDeleted)
			Save(transactionManager, entity);
			
			// Run each queued save delegate once
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// As in DeepLoad, this dictionary is always empty, so no child save runs.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			if (entity.IsDeleted)
				Save(transactionManager, entity);
			
			deepHandles = null;
			return true;
		}
		#endregion
	} // end class
	
	#region ProductBarCodeFilterBuilder
	
	/// <summary>
	/// Used to dynamically construct filters using a fluent builder syntax.
	/// A Filter object retains the property, value, and operator information about the filter.
	/// </summary>
	[CLSCompliant(true)]
	public class ProductBarCodeFilterBuilder : SqlFilterBuilder<ProductBarCodeColumn>
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="ProductBarCodeFilterBuilder"/> class.
		/// Case Sensitive!
		/// </summary>
		public ProductBarCodeFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBarCodeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">The value indicating if ignore case or not.</param>
		public ProductBarCodeFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBarCodeFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">The value indicating if ignore case or not (true or false).</param>
		/// <param name="useAnd">Specifies whether to use the AND operator or not (true or false)</param>
		public ProductBarCodeFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion
	
	#region ProductBarCodeParameterBuilder
	
	/// <summary>
	/// Used to dynamically construct filters using a fluent builder syntax.
	/// A ProductBarCodeFilter is similar to ProductBarCodeFilterBuilder with the added benefit that
	/// it stores all the Parameter Information. It manages all the logic for the AND and OR
	/// operator and operands. ProductBarCodeFilter inherits from ParameterCollection and can 
	/// be passed to methods expecting a ParameterCollection object.
	/// </summary>
	[CLSCompliant(true)]
	public class ProductBarCodeParameterBuilder : ParameterizedSqlFilterBuilder<ProductBarCodeColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBarCodeParameterBuilder"/> class.
		/// Case Sensitive 
		/// </summary>
		public ProductBarCodeParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBarCodeParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">The value indicating if ignore case or not.</param>
		public ProductBarCodeParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBarCodeParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">The value indicating if ignore case or not.</param>
		/// <param name="useAnd">Specifies whether to use the AND operator or not.</param>
		public ProductBarCodeParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	} // end class
	#endregion
	
	#region ProductBarCodeSortBuilder
	
	/// <summary>
	/// Used to dynamically construct sorts using a fluent builder syntax.
	/// </summary>
	[CLSCompliant(true)]
	public class ProductBarCodeSortBuilder : SqlSortBuilder<ProductBarCodeColumn>
	{
		#region Constructors

		/// <summary>
		/// Encapsulates an item in the order by clause.
		/// </summary>
		public ProductBarCodeSortBuilder() : base() { }
		#endregion
	} // end class
	#endregion
	
} // end namespace
