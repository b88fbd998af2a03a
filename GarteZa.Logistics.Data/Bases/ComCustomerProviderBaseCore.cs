using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GarteZa.Logistics.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ComCustomerProviderBase"/> implementation.
	/// It exposes methods to manage the items of ComCustomer_V table<br/>
	/// All custom implementations should inherit from <see cref="ComCustomerProviderBase"/> class.
	///</summary>	
	public abstract class ComCustomerProviderBaseCore : EntityProviderBase<GarteZa.Logistics.Entities.ComCustomer, GarteZa.Logistics.Entities.ComCustomerKey>
	{		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, GarteZa.Logistics.Entities.ComCustomerKey  key)
		{
			// Delegates to the id overload implemented by the subclass. A null key throws
			// NullReferenceException on key.Id.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="_id">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int _id)
		{
			// Passes a null transaction manager to the subclass overload.
			return Delete(null, _id);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_id">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _id);
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override GarteZa.Logistics.Entities.ComCustomer Get(TransactionManager transactionManager, GarteZa.Logistics.Entities.ComCustomerKey key, int start, int pageLength)
		{
			// Delegates by key.Id with the caller's paging, so the key must not be null.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
				#region GetById

		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK_ComCustomer_ToolSet_V</c> index.
		/// </summary>
		/// <param name="_id">.</param>
        /// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> class.</returns>
        public GarteZa.Logistics.Entities.ComCustomer GetById(int _id)
		{
			int count = -1;
			// Start 0 with pageLength int.MaxValue applies no paging. The total count is
			// discarded.
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK_ComCustomer_ToolSet_V</c> index.
		/// </summary>
		/// <param name="_id">.</param>
        /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> class.</returns>
        public GarteZa.Logistics.Entities.ComCustomer GetById(int _id, int start, int pageLength)
		{
			int count =  -1;
			return GetById(null, _id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK_ComCustomer_ToolSet_V</c> index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_id">.</param>
        /// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> class.</returns>
        public GarteZa.Logistics.Entities.ComCustomer GetById(TransactionManager transactionManager, int _id)
		{
			int count = -1;
			// Same unpaged read as the overload above, but inside the given transaction manager.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK_ComCustomer_ToolSet_V</c> index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_id">.</param>
        /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param> 
        /// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> class.</returns>
        public GarteZa.Logistics.Entities.ComCustomer GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK_ComCustomer_ToolSet_V</c> index.
		/// </summary>
		/// <param name="_id">.</param>
        /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out. The total number of rows that match this query.</param>
        /// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> class.</returns>
        public GarteZa.Logistics.Entities.ComCustomer GetById(int _id, int start, int pageLength, out int count)
		{
			// Calls the abstract overload with a null transaction manager.
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <c>PK_ComCustomer_ToolSet_V</c> index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="_id">.</param>
        /// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out. The total number of rows that match this query.</param>
        /// <returns>Returns an instance of the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> class.</returns>
        public abstract GarteZa.Logistics.Entities.ComCustomer GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);


        #endregion

        #region Custom Methods

        /// <summary>
        /// Appends at most pageLength entities to rows and returns that same list. The reader is
        /// left positioned after the last row read.
        /// </summary>
        public static TList<GarteZa.Logistics.Entities.ComCustomer> Fill(IDataReader reader, TList<GarteZa.Logistics.Entities.ComCustomer> rows, int start, int pageLength)
		{
			// Provider settings are read once before the loop, so every row in the page uses the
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
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done			
				
				string key = null;
	
				GarteZa.Logistics.Entities.ComCustomer c = null;
				if (useEntityFactory)
				{
					// The tracking key joins the type name and the id from column 0, so id 42
					// gives "ComCustomer|42". When the factory is off the key stays null, and
					// EntityTrackingKey is set to null.
					key = new System.Text.StringBuilder("ComCustomer")
					.Append("|").Append((System.Int32)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<GarteZa.Logistics.Entities.ComCustomer>(
					key, // EntityTrackingKey
					"ComCustomer",  //Creational Type
					entityCreationFactoryType,  //Factory used to create entity
					enableEntityTracking); // track this entity?
				}
				else
				{
					c = new GarteZa.Logistics.Entities.ComCustomer();
				}
				// When tracking is off every row overwrites the entity. With tracking on, an
				// entity in Added state is always filled; otherwise PreserveChanges fills only
				// Unchanged entities and DiscardChanges fills only entities that are not
				// Unchanged, so under DiscardChanges an unchanged tracked entity keeps its current
				// values. Either way the entity is added to rows.
				if (!enableEntityTracking ||
						c.EntityState == EntityState.Added ||
						(enableEntityTracking &&
							(
								(currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
								(currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
							)
						)
				)
				{
					// Entity events stay suppressed while the fields are set and are turned back
					// on only after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Columns are read by ordinal, so the query must return Id, CustomerName,
					// Province, City and Country in this order. A DBNull in any of them throws
					// InvalidCastException on the cast.
					c.Id = (System.Int32)reader[0];
					c.CustomerName = (System.String)reader[1];
					c.Province = (System.String)reader[2];
					c.City = (System.String)reader[3];
					c.Country = (System.String)reader[4];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
                    c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="GarteZa.Logistics.Entities.ComCustomer"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, GarteZa.Logistics.Entities.ComCustomer entity)
		{
			// Consumes one row. If the reader has no row, the entity is left untouched.
			if (!reader.Read())
				return;
			
			entity.Id = (System.Int32)reader[0];
			entity.CustomerName = (System.String)reader[1];
			entity.Province = (System.String)reader[2];
			entity.City = (System.String)reader[3];
			entity.Country = (System.String)reader[4];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="GarteZa.Logistics.Entities.ComCustomer"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="GarteZa.Logistics.Entities.ComCustomer"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, GarteZa.Logistics.Entities.ComCustomer entity)
		{		
			// Only the first row of the first table is used, and an empty table throws
			// IndexOutOfRangeException. Columns are read by name here, unlike the ordinal reads in
			// the reader overload.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)dataRow["ID"];
			entity.CustomerName = (System.String)dataRow["CustomerName"];
			entity.Province = (System.String)dataRow["Province"];
			entity.City = (System.String)dataRow["City"];
			entity.Country = (System.String)dataRow["Country"];
			entity.AcceptChanges();
		}
		#endregion Fill Methods
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collection based on the deepLoadType.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">GarteZa.Logistics.Entities.ComCustomer object.</param>
		/// <param name="deep">Boolean. true = recursively deep loads the <see cref="IEntity"/> object.</param>
		/// <param name="deepLoadType">Type of deep load operation to perform.</param>
		/// <param name="innerList">Collection of <see cref="IEntity"/> types witch shouldn't be deep loaded.</param>
		public override void DeepLoad(TransactionManager transactionManager, GarteZa.Logistics.Entities.ComCustomer entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored and nothing is loaded.
			if (entity == null)
			{
				return;
			}
				
			// Each entry pairs a delegate with its argument array. The value is cast to object[]
			// so that DynamicInvoke spreads it as the argument list.
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			
			foreach( KeyValuePair<System.Delegate, object> pair in deepHandles.Values )
			{
                pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		
		#endregion 
		
		#region DeepSave Methods				
		
		/// <summary>
		/// Deep Save the entire object graph of the ComCustomer object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		///		Deep Save method recursively walks the graph of the ComCustomer object <see cref="IEntity"/> properties 
		/// performing save or insert operations against the database on all entity object property collections loaded using <see cref="DeepSaveType"/>.
		/// </remarks>
		/// <example>
		///		<code>
        ///		<![CDATA[
		///			Nortwind.Business.ComCustomer.DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
        ///		]]> 
		///		</code>
		///	</example>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="GarteZa.Logistics.Entities.ComCustomer"/> object to save.</param>
		/// <param name="deepSaveType">Hierarchical <see cref="DeepLoadType"/> indicating which entity bags are loaded 
		/// before performing the DeepSave operation.</param>
		/// <param name="childTypes">A hierarchical <see cref="Type"/> array indicating which property collections are loaded during 
		/// before performing the DeepSave operation.</param>
		/// <param name="innerList">A collection of Type objects, which is used as a temporary holder used internally during the DeepSave operation 
		/// to detect and prevent circular deep save.</param>
        /// <returns>Returns true if the operation was successful.
        ///          Returns false otherwise.</returns>
        public override bool DeepSave(TransactionManager transactionManager, GarteZa.Logistics.Entities.ComCustomer entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without touching the data source.
			if ( entity == null )
			{
				return false;
			}

			// If has changes save the element
			if ( !entity.IsDeleted )
			{
			   // A live entity is saved before the related-record handles run.
			   this.Save(transactionManager, entity); 
			}
						System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			
            foreach( KeyValuePair<System.Delegate, object> pair in deepHandles.Values )
			{
                pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// If has changes save the element
			if ( entity.IsDeleted )
			{
			   // A deleted entity is saved only after the related-record handles have run, while a
			   // live entity is saved before them.
			   this.Save(transactionManager, entity); 
			}
			
			deepHandles = null;

			return true;
		}
		#endregion
	} // end class
	
	#region ComCustomerFilterBuilder
	
	/// <summary>
	/// Class to aid in the creation of SQL Filter/Where Clause.
	/// Use this class to create your filters instead of hardcoded strings.
	/// This class can be used to provide an SQL Injection save filter.
	/// </summary>
	/// <remarks>
	/// Use <c>AppendLike</c> methods to easily include LIKE statements in your filter with wildcard support.
	/// </remarks>	
    [CLSCompliant(true)]
	public class ComCustomerFilterBuilder : SqlFilterBuilder<GarteZa.Logistics.Entities.ComCustomerColumn>
	{
	#region Constructors
		
		///<summary>
		/// Creates a new <see cref="ComCustomerFilterBuilder"/> instance.
		///</summary>
		public ComCustomerFilterBuilder() : base()
		{
		}

		///<summary>
		/// Creates a new <see cref="ComCustomerFilterBuilder"/> instance.
		///</summary>
		///<param name="ignoreCase"> 
		/// If true, the string is converted to lower case.
		///</param>
		public ComCustomerFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		///<summary>
		/// Creates a new <see cref="ComCustomerFilterBuilder"/> instance.
		///</summary>
		///<param name="ignoreCase"> 
		/// If true, the string is converted to lower case.
		///</param>
		///<param name="useAnd">
		/// If true, the default is AND, if false the default is OR.
		///</param>
		public ComCustomerFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
	#endregion
	}
	#endregion
} // end namespace
