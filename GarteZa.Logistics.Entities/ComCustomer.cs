#region Using Directives

using System;
using System.Globalization;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security.Permissions;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using GarteZa.Logistics.Entities.Validation;


#endregion

namespace GarteZa.Logistics.Entities
{
	#region ComCustomerBase Class

	/// <summary>
	/// Represents a ComCustomer object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ComCustomer : ComCustomerBase
	{
		private EntitySaveType entitytype;
		
		public ComCustomer() : base ()
		{
			
		}

		[Bindable(true)]
		public EntitySaveType EntitySaveType
		{
			get { return entitytype; }
			set { entitytype = value; }
		}
	}
	#endregion
	
	#region ComCustomerBase Base Class

	/// <summary>
	/// This is the Entity base class which provides default implementation for all the service functions related to 'ComCustomer' table.  
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class ComCustomerBase : EntityBase, IComCustomer, IEntityId<ComCustomerKey>
	{
		#region Private Members

		// Supports IEditableObject
		private ComCustomerEntityData entityData;
		private ComCustomerEntityData _originalData;
		private ComCustomerEntityData backupData;
		private string entityTrackingKey; 
		private bool inTxn = false;
		
		/// <summary>
		/// The parent list is not serialized. A deserialized entity has no parent until
		/// ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		private TList<ComCustomer> parentCollection;
		#endregion
		
		#region Other Properties
		private ComCustomerKey _entityId;
		
		#endregion

		#region Events
 
		[field:NonSerialized]
		public event ComCustomerEventHandler ColumnChanging;
	
		[field:NonSerialized]
		public event ComCustomerEventHandler ColumnChanged;
		
		#endregion

		#region Constructors
		
		// Default constructor
		public ComCustomerBase()
		{
			entityData = new ComCustomerEntityData();
			backupData = null;
		}

		// Create Instance with required values
		public ComCustomerBase(string _customerName, string _province, string _city, string _country)
		{
			entityData = new ComCustomerEntityData();
			backupData = null;
			this.CustomerName = _customerName;
			this.Province = _province;
			this.City = _city;
			this.Country = _country;
		}
		
		public static ComCustomer CreateComCustomer(string _customerName, string _province, string _city, string _country)
		{
			ComCustomer newComCustomer = new ComCustomer();
			newComCustomer.CustomerName = _customerName;
			newComCustomer.Province = _province;
			newComCustomer.City = _city;
			newComCustomer.Country = _country;
			return newComCustomer;
		}

		#endregion Constructors

		#region Standard Properties
 
		/// <remarks>
		///	This property maps to the database column 'Id'.	
		/// </remarks>
		[Required(ErrorMessage=@"Id is required")]
		[Description("")]
		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		[Bindable(true)]
		public virtual int Id
		{
			get					{ return this.entityData.Id; }
			set
			{
				// Setting the same value is a no-op, so no change events fire and the entity state
				// stays as it is.
				if (this.entityData.Id == value)
					return;
					OnPropertyChanging("Id");
					this.OnColumnChanging(ComCustomerColumn.Id, this.entityData.Id);
					this.entityData.Id = value;

				// Keeps the cached key in step with the new Id. Setting ComCustomerKey.Id writes
				// back into this.Id, but the equality check above returns at once, so the round
				// trip stops after one pass.
				EntityId.Id = value;

				// Only Unchanged moves to Changed. Added or Deleted entities keep their state, so
				// a new row still saves as an insert.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
					// The Changed event and the parent-collection notice come after the new value
					// is stored, so handlers see the updated value.
					this.OnColumnChanged(ComCustomerColumn.Id, this.entityData.Id);
					OnPropertyChanged("Id");
			}		
		}
		
		/// <remarks>
		///	This property maps to the database column 'CustomerName'.	
		/// </remarks>
		[Required(ErrorMessage=@"CustomerName is required")]
		[Description("")]
		[DataObjectField(false, false, false, 128)]
		[Bindable(true)]
		public virtual string CustomerName
		{
			get					{ return this.entityData.CustomerName; }
			set
			{
				if (this.entityData.CustomerName == value)
					return;
					OnPropertyChanging("CustomerName");
					this.OnColumnChanging(ComCustomerColumn.CustomerName, this.entityData.CustomerName);
					this.entityData.CustomerName = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
					this.OnColumnChanged(ComCustomerColumn.CustomerName, this.entityData.CustomerName);
					OnPropertyChanged("CustomerName");
			}		
		}
		
		/// <remarks>
		///	This property maps to the database column 'Province'.	
		/// </remarks>
		[Required(ErrorMessage=@"Province is required")]
		[Description("")]
		[DataObjectField(false, false, false, 64)]
		[Bindable(true)]
		public virtual string Province
		{
			get					{ return this.entityData.Province; }
			set
			{
				if (this.entityData.Province == value)
					return;
					OnPropertyChanging("Province");
					this.OnColumnChanging(ComCustomerColumn.Province, this.entityData.Province);
					this.entityData.Province = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
					this.OnColumnChanged(ComCustomerColumn.Province, this.entityData.Province);
					OnPropertyChanged("Province");
			}		
		}
		
		/// <remarks>
		///	This property maps to the database column 'City'.	
		/// </remarks>
		[Required(ErrorMessage=@"City is required")]
		[Description("")]
		[DataObjectField(false, false, false, 64)]
		[Bindable(true)]
		public virtual string City
		{
			get					{ return this.entityData.City; }
			set
			{
				if (this.entityData.City == value)
					return;
					OnPropertyChanging("City");
					this.OnColumnChanging(ComCustomerColumn.City, this.entityData.City);
					this.entityData.City = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
					this.OnColumnChanged(ComCustomerColumn.City, this.entityData.City);
					OnPropertyChanged("City");
			}		
		}
		
		/// <remarks>
		///	This property maps to the database column 'Country'.	
		/// </remarks>
		[Required(ErrorMessage=@"Country is required")]
		[Description("")]
		[DataObjectField(false, false, false, 64)]
		[Bindable(true)]
		public virtual string Country
		{
			get					{ return this.entityData.Country; }
			set
			{
				if (this.entityData.Country == value)
					return;
					OnPropertyChanging("Country");
					this.OnColumnChanging(ComCustomerColumn.Country, this.entityData.Country);
					this.entityData.Country = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
					this.OnColumnChanged(ComCustomerColumn.Country, this.entityData.Country);
					OnPropertyChanged("Country");
			}		
		}
		
		#endregion		
		
		#region Validation Rules
				
		/// <summary>
		/// These limits match the DataObjectField sizes on the properties: 128 characters for
		/// CustomerName and 64 for the rest. Change both together.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("CustomerName", "Customer Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CustomerName", "Customer Name", 128));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Province", "Province"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Province", "Province", 64));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("City", "City"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("City", "City", 64));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Country", "Country"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Country", "Country", 64));
		}
		
		#endregion

		#region Source Property
		// Source table information
		
		[Browsable(false),XmlIgnore]
		public override string TableName { get { return "ComCustomer"; } }

		/// <summary>
		/// Column order here follows the property order and the column enum. The first name is
		/// "ID", written in capitals.
		/// </summary>
		[Browsable(false),XmlIgnore]
		public override string[] TableColumns { get { return new string[] { "ID", "CustomerName", "Province", "City", "Country" }; } }

		#endregion

		#region CancelAddNew
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event of the <see cref="ComCustomerBase"/>.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Only the first BeginEdit takes a snapshot. Nested calls keep the original backup, so
			// CancelEdit returns to the state before the outermost edit.
			if (!inTxn)
			{
				backupData = this.entityData.Clone() as ComCustomerEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{			
			if (inTxn)
			{
				// Restores the snapshot taken by BeginEdit, entity state included, because
				// EntityState lives inside the data object.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row the binding layer added and then cancelled is taken out of its parent
				// list, so an abandoned new row does not stay behind.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove((ComCustomer)this);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				if (this.IsDirty)
				{
					// A binding-created row that was edited becomes Added on commit, not Changed,
					// so it is saved as an insert.
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
				}
				// Cleared even when nothing changed, so a later CancelEdit will not remove a row
				// that has already been committed.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
		
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set
			{
				// Anything other than a TList<ComCustomer> clears the parent rather than throwing.
				this.parentCollection = value as TList<ComCustomer>;
			}
		}

		private void OnEntityChanged()
		{
			// Collection notifications are held back during a binding edit. Changes inside
			// BeginEdit/EndEdit do not reach the parent list one by one.
			if (!SuppressEntityEvents && !inTxn)
			{
				if (this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as ComCustomer);
				}
			}
		
		}
        
		#endregion
		
		#region ICloneable Members

		
		/// <summary>
		/// Copies the current instance.
		/// </summary>
		/// <param name="existingCopies"></param>
		protected virtual ComCustomer Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			ComCustomer copy = new ComCustomer();
			// The source is registered before any field is copied, so a cycle that reaches this
			// entity again through the shared map gets this copy instead of recursing. Adding the
			// same source twice to one map throws.
			existingCopies.Add(this, copy);
			// Events are suppressed while the copy is filled in, so setting fields raises no
			// column events on the copy and does not notify a parent collection.
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.CustomerName = this.CustomerName;
			copy.Province = this.Province;
			copy.City = this.City;
			copy.Country = this.Country;
			// Copied last, because the property setters above move an Unchanged entity to Changed.
			// Setting the state at the end restores the source's real state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Creates a deep copy of the current instance.
		/// </summary>
		public virtual ComCustomer Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a deep copy of the current instance.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Creates a deep copy of the current instance.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		
		/// <summary>
		/// Makes a deep copy of the specified object.
		/// </summary>
		/// <param name="x"></param>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;
			
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			
			throw (new NotSupportedException("Object Does Not Implement the ICloneable Interface."));
		}

		/// <summary>
		/// Makes a deep copy of the specified object.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="existingCopies"></param>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;

			if (x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			throw (new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface."));
		}
		
		/// <summary>
		/// Creates a deep copy of the current ComCustomer.
		/// </summary>
		public virtual ComCustomer DeepCopy()
		{
			return EntityHelper.Clone<ComCustomer>(this as ComCustomer);
		}
	
	
		#endregion
		
		#region Entity Methods
		
		/// <summary>
		/// Cancels the changes made to this object.
		/// </summary>
		public override void CancelChanges()
		{
			System.ComponentModel.IEditableObject obj = this as System.ComponentModel.IEditableObject;
			// Rolls back any open binding edit first, then replaces the data with a fresh copy of
			// the last accepted values. With nothing ever accepted, every field returns to its
			// default: Id 0, empty strings, state Added.
			obj.CancelEdit();
			this.entityData = null;
			if (this._originalData != null)
			{
				entityData = _originalData.Clone() as ComCustomerEntityData;
			}
			else
			{
				entityData = new ComCustomerEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// Stores a copy, not a reference, so later edits to entityData cannot change the
			// baseline used by IsPropertyChanged and HasDataChanged.
			_originalData = entityData.Clone() as ComCustomerEntityData;
		}
		
		
        /// <summary>
        /// Determines whether the specific property value has been modified.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns>
        /// 	<c>true</c> if the specified column has been modified; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPropertyChanged(ComCustomerColumn column)
        {
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			switch(column)
			{
				case ComCustomerColumn.Id:
					return !(this.entityData.Id == this._originalData.Id);
				case ComCustomerColumn.CustomerName:
					return !(this.entityData.CustomerName == this._originalData.CustomerName);
				case ComCustomerColumn.Province:
					return !(this.entityData.Province == this._originalData.Province);
				case ComCustomerColumn.City:
					return !(this.entityData.City == this._originalData.City);
				case ComCustomerColumn.Country:
					return !(this.entityData.Country == this._originalData.Country);
				default:		
					return false;
			}
		
        }
        
        /// <summary>
        /// Determines whether the specific property value has been modified.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>
        /// 	<c>true</c> if the specified column has been modified; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsPropertyChanged(string columnName)
        {
			return IsPropertyChanged( EntityHelper.GetEnumValue<ComCustomerColumn>(columnName) );
        }
        
        /// <summary>
        /// Determines whether the entity data has changed from its original state.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if any column has been modified; otherwise, <c>false</c>.
        /// </returns>
        public bool HasDataChanged()
        {
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			bool result = false;
			// Uses the same baseline as IsPropertyChanged. The short-circuit stops at the first
			// differing column.
			result = result || !(this.entityData.Id == this._originalData.Id);
			result = result || !(this.entityData.CustomerName == this._originalData.CustomerName);
			result = result || !(this.entityData.Province == this._originalData.Province);
			result = result || !(this.entityData.City == this._originalData.City);
			result = result || !(this.entityData.Country == this._originalData.Country);
			return result;
        }
        
        /// <summary>
        /// Returns a new instance of the <see cref="ComCustomer"/> class that contains the original property values.
        /// </summary>
        public ComCustomer GetOriginalEntity()
        {
			// The rebuilt original carries the four required values but not Id. Id stays 0 and the
			// new object's state is Added.
			if (_originalData != null)
				return CreateComCustomer(_originalData.CustomerName, _originalData.Province, _originalData.City, _originalData.Country);
			else
				return (ComCustomer)this.Clone();
        }
        
		#endregion Entity Methods
		
		#region Object Overrides

		/// <summary>
		/// The current Entity@ComCustomer instance.
		/// </summary>
		/// <param name="Object1">The ComCustomer to compare.</param>
		/// <returns>A boolean indicating the result.</returns>
		/// <remarks>The comparison uses all the properties to return the result.</remarks>		
		public override bool Equals(Object Object1)
		{	
			// Matches any ComCustomerBase subtype by value across Id and the four strings. DBNull
			// is treated as unequal, not as null.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is ComCustomerBase)
			    return ValueEquals((ComCustomerBase)this, (ComCustomerBase)Object1);
			else
			    return false;
		}
		
		/// <summary>
		/// Gets the hash code.
		/// </summary>
		public override int GetHashCode()
		{
			// Includes every mutable field, so the hash changes whenever any property is edited.
			// An entity stored in a hashed set or as a dictionary key, then edited, can no longer
			// be found there. A null string field counts as 0.
			return Id.GetHashCode() ^ (CustomerName == null ? 0 : CustomerName.GetHashCode()) ^ (Province == null ? 0 : Province.GetHashCode()) ^ (City == null ? 0 : City.GetHashCode()) ^ (Country == null ? 0 : Country.GetHashCode());
		}
		
		/// <summary>
		/// Equals
		/// </summary>
		/// <param name="toObject"></param>
		public virtual bool Equals(ComCustomerBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		public static bool ValueEquals(ComCustomerBase Object1, ComCustomerBase Object2)
		{
			// Two nulls compare equal. If exactly one side is null the result is false, which the
			// XOR test detects.
			if (Object1 == null && Object2 == null) return true;
			else if ( Object1 == null ^ Object2 == null ) return false;
			
			bool result = true;
			if (Object1.Id != Object2.Id) result = false;
			if (Object1.CustomerName != Object2.CustomerName) result = false;
			if (Object1.Province != Object2.Province) result = false;
			if (Object1.City != Object2.City) result = false;
			if (Object1.Country != Object2.Country) result = false;
			return result;
		}

		#endregion

		#region Misc Methods
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param> 
		/// <remarks>This method is provided to fulfill the IComparable interface requirement.	
		///	It is not implemented for this class. </remarks>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		
		#endregion
		
		#region ISite Members
		
		private ISite _site = null;
		
		/// <summary>
		/// Gets or sets the site of the <see cref="ComCustomerBase"/>.
		/// </summary>
		/// <value>
		/// The <see cref="ISite"/> associated with the <see cref="ComCustomerBase"/>,
		/// or <see langword="null"/> if the <see cref="ComCustomerBase"/> does not have an 
		/// associated <see cref="ISite"/>.
		/// </value>
		[XmlIgnore,SoapIgnore,Browsable(false)]
		public ISite Site
		{
			get {return _site;}
			set {_site = value;}
		}
		#endregion
				
		#region IComponent Members

		// Implements the IComponent interface
		[field:NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Releases all resources used by this class.
		/// </summary>
		public virtual void Dispose()
		{
		    // Drops the parent reference before raising Disposed, so handlers cannot reach the
		    // list through this entity.
		    parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases all resources used by this class.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Disposed != null) Disposed(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntityKey Implementation

		/// <summary>
		/// Returns the unique identifer for the entity.
		/// </summary>
		[XmlIgnore]
		public virtual ComCustomerKey EntityId
		{
			get
			{
				// The key is built lazily from the current Id and bound to this entity. After
				// that, Id changes in either direction keep the two in step.
				if (_entityId == null)
				{
					_entityId = new ComCustomerKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// Binds an assigned key back to this entity, so later key Id writes flow into
					// the entity.
					value.Entity = this;
				}

				_entityId = value;
			}
		}
		#endregion
		
	
		#region IEntity Members

		
		[Browsable(false),XmlIgnore]
		public override EntityState EntityState
		{
			get { return this.entityData.EntityState; }
			set { this.entityData.EntityState = value; }
		}
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Try to shortcircut the creation of a new key string
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("ComCustomer")
						.Append("|").Append(this.Id.ToString())
						.ToString();
				return this.entityTrackingKey;
			}
			set
			{ if (value != null) this.entityTrackingKey = value; }
		}
		#endregion
		
	
		#region ComCustomerEntityData
		
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ComCustomerEntityData : ICloneable, ICloneableEx
		{
			public int Id;
			/// <summary>
			/// Strings start empty, not null. A new entity therefore passes NotNull until null is
			/// assigned, and GetHashCode does not throw.
			/// </summary>
			public string CustomerName = string.Empty;
			public string Province = string.Empty;
			public string City = string.Empty;
			public string Country = string.Empty;
			
			public object Clone()
			{
				ComCustomerEntityData _tmp = new ComCustomerEntityData();
				_tmp.Id = this.Id;
				_tmp.CustomerName = this.CustomerName;
				_tmp.Province = this.Province;
				_tmp.City = this.City;
				_tmp.Country = this.Country;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Builds a flat copy of the same fields. The map is created when null but not
			/// otherwise used, because this data holds no references to share.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				// If existingCopies is null, then create a new one
				if (existingCopies == null)
					existingCopies = new Hashtable();
				
				ComCustomerEntityData _tmp = new ComCustomerEntityData();
				_tmp.Id = this.Id;
				_tmp.CustomerName = this.CustomerName;
				_tmp.Province = this.Province;
				_tmp.City = this.City;
				_tmp.Country = this.Country;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Gets or sets the EntityState of this entity instance.
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public GarteZa.Logistics.Entities.EntityState EntityState
			{
				get { return this.currentEntityState;}
				set {this.currentEntityState = value; }
			}
			
			/// <summary>
			/// New data starts as Added, so a freshly built entity saves as an insert until its
			/// state is changed.
			/// </summary>
			private GarteZa.Logistics.Entities.EntityState currentEntityState = GarteZa.Logistics.Entities.EntityState.Added;
		}
		#endregion		
		
		#region String Conversion
		/// <summary>
		/// Returns the string representation of this entity.
		/// </summary>
		public override string ToString()
		{	
			// Placeholder {6} is the runtime type and {5} is the line break. The error line, when
			// present, ends with "\n" rather than the platform newline.
			return string.Format( CultureInfo.InvariantCulture, "{6}{5}- Id: {0}{5}- CustomerName: {1}{5}- Province: {2}{5}- City: {3}{5}- Country: {4}{5}{7}", this.Id, this.CustomerName, this.Province, this.City, this.Country, Environment.NewLine, this.GetType(), this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		
		#region OnColumnChanged
		
		/// <summary>
		/// Raises the <see cref='ColumnChanging'/> event before a property value is changed for one of the 
		/// <see cref="ComCustomerColumn"/> enumeration values.
		/// </summary>
		/// <param name="column">The column whose value is changing.</param>		
		public virtual void OnColumnChanging(ComCustomerColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref='ColumnChanged'/> event after the property value for one of the 
		/// <see cref="ComCustomerColumn"/> enumeration values has changed.
		/// </summary>
		/// <param name="column">The column whose value has changed.</param>
		public virtual void OnColumnChanged(ComCustomerColumn column)
		{
		 	this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref='ColumnChanging'/> event before a property value is changed for one of the 
		/// <see cref="ComCustomerColumn"/> enumeration values.
		/// </summary>
		/// <param name="column">The column whose value is changing.</param>
		/// <param name="value">The column value</param>
		public virtual void OnColumnChanging(ComCustomerColumn column, object value)
		{
			// When this entity is tracked and is not newly added, its first column change drops it
			// from the entity manager's tracking, unless the manager is set to track changed
			// entities. This keeps edited copies apart from the shared tracked instance.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if (!SuppressEntityEvents)
			{
				ComCustomerEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new ComCustomerEventArgs(column, value));
			}
		}
        
		/// <summary>
		/// Raises the <see cref='ColumnChanged'/> event after the property value for one of the 
		/// <see cref="ComCustomerColumn"/> enumeration values has changed.
		/// </summary>
		/// <param name="column">The column whose value has changed.</param>
		/// <param name="value">The new column value</param>
		public virtual void OnColumnChanged(ComCustomerColumn column, object value)
		{	
			if (!SuppressEntityEvents)
			{
				ComCustomerEventHandler handler = this.ColumnChanged;

				if(handler != null)
					handler(this, new ComCustomerEventArgs(column, value));
				
				this.OnEntityChanged();
			}
		}
#endregion

		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
	}
	#endregion

	#region ComCustomerEventArgs Class

	/// <summary>
	/// Provides data for the ComCustomerEventArgs event.
	/// </summary>
	/// <remarks>
	/// This event occurs when a property value is changing or has been changed for an entity object.
	/// </remarks>
	public class ComCustomerEventArgs : System.EventArgs
	{
		private ComCustomerColumn column;
		private object value;
		
		public ComCustomerEventArgs(ComCustomerColumn column)
		{
			this.column = column;
		}
		
		public ComCustomerEventArgs(ComCustomerColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the name of the column that is changing or has been changed.
		/// </summary>
		/// <value>The column.</value>
		public ComCustomerColumn Column{ get {return this.column;} }
		
		/// <summary>
		/// Gets the column value.
		/// </summary>
		/// <value>The value.</value>
		public object Value{ get { return this.value; } }
	}
	#endregion
	
	#region ComCustomerComparer

	/// <summary>
	/// Comparer class 
	/// Used to perform comparison between two instance data
	/// </summary>
	public class ComCustomerComparer : System.Collections.Generic.IComparer<ComCustomer>
	{
		ComCustomerColumn whichComparison;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ComCustomerComparer()
		{
			whichComparison = ComCustomerColumn.Id;
		}

		public ComCustomerComparer(ComCustomerColumn column)
		{
			this.whichComparison = column;
		}
		
		public bool Equals(ComCustomer a, ComCustomer b)
		{
			return this.Compare(a, b) == 0;
		}

		/// <summary>
		///	provides default hashing function
		/// </summary>
		/// <param name="entity"></param>
		public int GetHashCode(ComCustomer entity)
		{
			// The hash depends on all field values, so it stays consistent with Equals only while
			// the entity is not edited.
			return entity.GetHashCode();
		}

		public int Compare(ComCustomer a, ComCustomer b)
		{
			// A new property comparer is built on every call and compares by the column name as
			// text. A comparer created with the default constructor compares on the first column (Id).
			EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a, b);
		}

		public ComCustomerColumn WhichComparison
		{
			get {return this.whichComparison;}
			set { this.whichComparison = value;}
		}
	}
	#endregion
	
	#region ComCustomerKey Class
	
	/// <summary>
	/// Represents the unique identifying attributes for a ComCustomer object.
	/// This is the PrimaryKey Entity subtype.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ComCustomerKey : EntityKeyBase
	{
		#region Private Members
		private ComCustomerBase _entity;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ComCustomerKey"/> class.
		/// </summary>
		public ComCustomerKey()
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComCustomerKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public ComCustomerKey(ComCustomerBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.Id = entity.Id;
				
			}
		}

		#region Initialize by Value
		/// <summary>
		/// Initializes a new instance of the <see cref="ComCustomerKey"/> class.
		/// </summary>
		/// <param name="_id">The _id.</param>
		public ComCustomerKey(int _id)
		{
			this.Id = _id;
		}
		#endregion // end Initialize by Value
		#endregion // end Constructors
		
		#region Properties


		/// <summary>
		/// Gets or sets the entity.
		/// </summary>
		/// <value>The entity.</value>
		public ComCustomerBase Entity
		{
			get {return _entity;}
			set {_entity = value;}
		}
		#region Id
		private int _id;
		
		public int Id
		{
			get {return this._id; }
			set {
			    // Writes through to the owning entity first, so a key and its entity always carry
			    // the same Id. The entity's own Id setter calls back here and then returns early
			    // because the value already matches.
			    if (this.Entity != null) this.Entity.Id = value;
            	this._id = value;
			}
		}
		#endregion
		
				
		#endregion // end Properties
		
		#region Methods

		/// <summary>
		/// Sets the value in the entity key.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null "Id" entry loads as 0. Other values are converted to int, and
				// the new Id also writes through to the bound entity.
				Id = values["Id"] != null ? (int)EntityUtil.ChangeType(values["Id"], typeof(int)) : (int)0;
			}
		}
		
		/// <summary>
		/// Creates and returns a new Hashtable object that is composed of key names and values.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Id", Id);
			return values;
		}
		
		#endregion // end Methods
		#region Misc
		
		/// <summary>
		/// Returns the string representation of this Key.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Id: {0}{1}", Id, Environment.NewLine);

		}
		
		#endregion

	}
	#endregion
}
