/*
 * Holds one row of the ProductWmsOutDtl table as a bindable entity whose column values all live in
 * a nested data object. Each property setter writes to that object, raises changing and changed
 * events, moves an Unchanged entity to Changed and bubbles the change to the owning list. Three
 * data objects work together: _entityData holds the current values, _backupData is taken by
 * IEditableObject.BeginEdit and restored by CancelEdit, and _originalData is taken by
 * AcceptChanges and read by CancelChanges, IsPropertyChanged, HasDataChanged and
 * GetOriginalEntity. EntityState is stored inside the data object, so swapping or cloning one also
 * swaps or clones the lifecycle state. Copy, Clone and the static MakeCopyOf helpers build new
 * objects field by field. Equals and GetHashCode combine the seventeen column values and leave out
 * OriginalCode and the state.
 */
#region Using Directives

using System;
using System.Data;
using System.ComponentModel;
using System.Xml;
using System.Collections;
using System.Text;
using GarteZa.Logistics.Entities.Validation;
using System.Xml.Serialization;

using GarteZa.Logistics.Entities;

#region DataAnnotations

using System.ComponentModel.DataAnnotations;

#endregion
#endregion

#region Customizable Imports

#endregion

namespace GarteZa.Logistics.Entities
{	
	#region ProductWmsOutDtlBase Class
	/// <summary>
	/// Encapsulates the 'ProductWmsOutDtl' table.
	/// </summary>
	/// <remarks>
	/// Automatically generated. Please only change CSharpClassBase template.
	/// </remarks>
	/// <seealso cref="ProductWmsOutDtl"/>
	/// <seealso cref="ProductWmsOutDtlKey"/>
	[CLSCompliant(true)]
	[Serializable, DataObject]
	public abstract class ProductWmsOutDtlBase : GarteZa.Logistics.Entities.EntityBase, GarteZa.Logistics.Entities.IProductWmsOutDtl, IEntityId<ProductWmsOutDtlKey>, IEntity, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region EntityData class
		/// <summary>
		/// Essentially a COPY of of the ProductWmsOutDtl class without any relationships.
		/// Used for storing temporarily for caching purposes, and passed back to the database when saving/inserting.
		/// See Entity.ProductWmsOutDtl for live objects with relationships.
		/// </summary>	
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]		
		protected internal class ProductWmsOutDtlEntityData : ICloneable, ICloneableEx
		{
			#region Column Local copies
			
			/// <summary>
			/// Primary-key value. Unlike the other string fields it has no initializer, so a fresh
			/// data object holds null here until Code is assigned.
			/// </summary>
			public string Code;
			
			/// <summary>
			/// Set only through the OriginalCode property. It starts null and plays no part in
			/// equality, hashing or change detection.
			/// </summary>
			public string OriginalCode;
			
			/// <summary>
			/// String columns start as empty strings rather than null, so reading any of them on a
			/// new entity gives text, not null.
			/// </summary>
			public string CorpName = string.Empty;
			
			public string ProductName = string.Empty;
			
			public string Pzwh = string.Empty;
			
			public string OutDate = string.Empty;
			
			public string BatchNo = string.Empty;
			
			public string SafeNameOperator = string.Empty;
			
			public string OprDate = string.Empty;
			
			public string ToProvince = string.Empty;
			
			public string ToCity = string.Empty;
			
			public string ToCounty = string.Empty;
			
			public string ToUnit = string.Empty;
			
			/// <summary>
			/// The only numeric column. It defaults to 0 and gets no rule in AddValidationRules.
			/// </summary>
			public int OutQty = 0;
			
			public string ProductCode = string.Empty;
			
			public string CropCode = string.Empty;
			
			public string GeneralName = string.Empty;
			
			public string XmlStatus = string.Empty;
			#endregion

			public ProductWmsOutDtlEntityData()
			{
			}
			
			/// <summary>
			/// Copies every field into a new data object, state included. Strings are immutable, so
			/// copying the references is enough to keep the copy independent of later edits made
			/// through either object.
			/// </summary>
			public object Clone()
			{
				ProductWmsOutDtlBase.ProductWmsOutDtlEntityData _tmp = new ProductWmsOutDtlBase.ProductWmsOutDtlEntityData();
				
				#region Deep Copy Local copies
				
					_tmp.Code = this.Code;
					
					_tmp.OriginalCode = this.OriginalCode;
				
				_tmp.CorpName = this.CorpName;
				_tmp.ProductName = this.ProductName;
				_tmp.Pzwh = this.Pzwh;
				_tmp.OutDate = this.OutDate;
				_tmp.BatchNo = this.BatchNo;
				_tmp.SafeNameOperator = this.SafeNameOperator;
				_tmp.OprDate = this.OprDate;
				_tmp.ToProvince = this.ToProvince;
				_tmp.ToCity = this.ToCity;
				_tmp.ToCounty = this.ToCounty;
				_tmp.ToUnit = this.ToUnit;
				_tmp.OutQty = this.OutQty;
				_tmp.ProductCode = this.ProductCode;
				_tmp.CropCode = this.CropCode;
				_tmp.GeneralName = this.GeneralName;
				_tmp.XmlStatus = this.XmlStatus;
				// The state is copied with the values, so a clone taken by BeginEdit or
				// AcceptChanges later restores the exact lifecycle state, e.g. Unchanged, along
				// with the data.
				_tmp.EntityState = this.EntityState;
				
				#endregion
				return _tmp;
			}

			/// <summary>
			/// Builds the same field-by-field copy as Clone(). A null dictionary is first replaced
			/// by a new Hashtable.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
				ProductWmsOutDtlBase.ProductWmsOutDtlEntityData _tmp = new ProductWmsOutDtlBase.ProductWmsOutDtlEntityData();
				
				#region Deep Copy Local copies
				
					_tmp.Code = this.Code;
					
					_tmp.OriginalCode = this.OriginalCode;
				_tmp.CorpName = this.CorpName;
				_tmp.ProductName = this.ProductName;
				_tmp.Pzwh = this.Pzwh;
				_tmp.OutDate = this.OutDate;
				_tmp.BatchNo = this.BatchNo;
				_tmp.SafeNameOperator = this.SafeNameOperator;
				_tmp.OprDate = this.OprDate;
				_tmp.ToProvince = this.ToProvince;
				_tmp.ToCity = this.ToCity;
				_tmp.ToCounty = this.ToCounty;
				_tmp.ToUnit = this.ToUnit;
				_tmp.OutQty = this.OutQty;
				_tmp.ProductCode = this.ProductCode;
				_tmp.CropCode = this.CropCode;
				_tmp.GeneralName = this.GeneralName;
				_tmp.XmlStatus = this.XmlStatus;
				_tmp.EntityState = this.EntityState;
				
				#endregion
				return _tmp;
			}

			/// <summary>
			/// New data objects start in the Added state. That includes the empty object
			/// CancelChanges falls back to when no snapshot exists.
			/// </summary>
			EntityState currentEntityState = EntityState.Added;

			/// <summary>
			/// Hidden from property grids and XML serialization. The entity's own EntityState
			/// property reads and writes this value.
			/// </summary>
			[System.ComponentModel.Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
		}
		#endregion
		
		#region Variable Declarations
		/// <summary>
		/// Current column values and state. Every property getter and setter goes through this
		/// object, and CancelEdit or CancelChanges may replace it outright.
		/// </summary>
		private ProductWmsOutDtlEntityData _entityData;
/// <summary>
/// Snapshot taken by AcceptChanges. It stays null until the first AcceptChanges; while it is null,
/// the change checks report no changes and GetOriginalEntity copies the current values.
/// </summary>
private ProductWmsOutDtlEntityData _originalData;
		/// <summary>
		/// The owning list, set through ParentCollection. It is not serialized, so a deserialized
		/// entity has no parent until one is assigned again.
		/// </summary>
		[NonSerialized] private TList<ProductWmsOutDtl> parentCollection;
		/// <summary>
		/// Key object built lazily by EntityId and kept in step with Code by the Code setter.
		/// </summary>
		private ProductWmsOutDtlKey _entityId;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. It turns repeated BeginEdit calls into
		/// no-ops and stops OnEntityChanged from notifying the parent list.
		/// </summary>
		private bool _inTxn = false;
		/// <summary>
		/// Not serialized. ColumnChanging handlers receive the old value and ColumnChanged handlers
		/// the new one.
		/// </summary>
		[field:NonSerialized]
		public event ProductWmsOutDtlEventHandler ColumnChanging;
		[field:NonSerialized]
		public event ProductWmsOutDtlEventHandler ColumnChanged;		
		/// <summary>
		/// Backing store for the IComponent Site property.
		/// </summary>
		private System.ComponentModel.ISite _site = null;
		/// <summary>
		/// Copy of _entityData made by BeginEdit. CancelEdit puts it back and EndEdit drops it.
		/// </summary>
		private ProductWmsOutDtlEntityData _backupData = null;		
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="ProductWmsOutDtlBase"/> instance.
		/// </summary>
		public ProductWmsOutDtlBase()
		{
			// Starts with empty data in the Added state. No original snapshot exists until
			// AcceptChanges runs.
			this._entityData = new ProductWmsOutDtlEntityData();
			this._backupData = null;
		}

		/// <summary>
		/// Creates a new <see cref="ProductWmsOutDtlBase"/> instance.
		/// </summary>
		public ProductWmsOutDtlBase(System.String _corpName, System.String _productName, System.String _pzwh, System.String _outDate, System.String _batchNo, System.String _safeNameOperator, System.String _oprDate, System.String _toProvince, System.String _code, System.String _toCity, System.String _toCounty, System.String _toUnit, System.Int32 _outQty, System.String _productCode, System.String _cropCode, System.String _generalName, System.String _xmlStatus)
		{
			// Values go through the property setters, so each one runs the full change and event
			// path. The state stays Added because the setters only move Unchanged to Changed.
			this._entityData = new ProductWmsOutDtlEntityData();
			this._backupData = null;
			this.CorpName = _corpName;
			this.ProductName = _productName;
			this.Pzwh = _pzwh;
			this.OutDate = _outDate;
			this.BatchNo = _batchNo;
			this.SafeNameOperator = _safeNameOperator;
			this.OprDate = _oprDate;
			this.ToProvince = _toProvince;
			// Assigning Code also updates the lazily created EntityId key.
			this.Code = _code;
			this.ToCity = _toCity;
			this.ToCounty = _toCounty;
			this.ToUnit = _toUnit;
			this.OutQty = _outQty;
			this.ProductCode = _productCode;
			this.CropCode = _cropCode;
			this.GeneralName = _generalName;
			this.XmlStatus = _xmlStatus;
		}

		/// <summary>
		/// Creates a new <see cref="ProductWmsOutDtlBase"/> instance.
		/// </summary>
		public static ProductWmsOutDtl CreateProductWmsOutDtl(System.String _corpName, System.String _productName, System.String _pzwh, System.String _outDate, System.String _batchNo, System.String _safeNameOperator, System.String _oprDate, System.String _toProvince, System.String _code, System.String _toCity, System.String _toCounty, System.String _toUnit, System.Int32 _outQty, System.String _productCode, System.String _cropCode, System.String _generalName, System.String _xmlStatus)
		{
			// Builds the concrete ProductWmsOutDtl type through its property setters. The result
			// is in the Added state, has no original snapshot and leaves OriginalCode null.
			ProductWmsOutDtl newProductWmsOutDtl = new ProductWmsOutDtl();
			newProductWmsOutDtl.CorpName = _corpName;
			newProductWmsOutDtl.ProductName = _productName;
			newProductWmsOutDtl.Pzwh = _pzwh;
			newProductWmsOutDtl.OutDate = _outDate;
			newProductWmsOutDtl.BatchNo = _batchNo;
			newProductWmsOutDtl.SafeNameOperator = _safeNameOperator;
			newProductWmsOutDtl.OprDate = _oprDate;
			newProductWmsOutDtl.ToProvince = _toProvince;
			newProductWmsOutDtl.Code = _code;
			newProductWmsOutDtl.ToCity = _toCity;
			newProductWmsOutDtl.ToCounty = _toCounty;
			newProductWmsOutDtl.ToUnit = _toUnit;
			newProductWmsOutDtl.OutQty = _outQty;
			newProductWmsOutDtl.ProductCode = _productCode;
			newProductWmsOutDtl.CropCode = _cropCode;
			newProductWmsOutDtl.GeneralName = _generalName;
			newProductWmsOutDtl.XmlStatus = _xmlStatus;
			return newProductWmsOutDtl;
		}

		#endregion Constructors

		#region Properties
		#region CorpName

		/// <summary>
		/// DataObjectField marks CorpName as not key, not identity, not nullable, with length 200.
		/// The max-length rule in AddValidationRules uses the same limit.
		/// </summary>
		[DataObjectField(false, false, false, 200)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "CorpName is required")]
		public virtual System.String CorpName
		{
			get { return this._entityData.CorpName; }
			set
			{
				// String == compares values, so assigning an equal value, e.g. the same text
				// again, returns here with no events and no state change.
				if(this._entityData.CorpName == value) return;
				// Changing notifications go out before the write, so ColumnChanging handlers see
				// the old value.
				this.OnPropertyChanging("CorpName");
				this.OnColumnChanging(ProductWmsOutDtlColumn.CorpName, this._entityData.CorpName);
				this._entityData.CorpName = value;
				// Only Unchanged moves to Changed. An Added entity stays Added and a Changed one
				// stays Changed, whatever is edited.
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				// ColumnChanged fires after the state update and carries the new value. Through
				// OnColumnChanged it also bubbles the change to the parent list unless an edit
				// transaction is open.
				this.OnColumnChanged(ProductWmsOutDtlColumn.CorpName, this._entityData.CorpName);
				this.OnPropertyChanged("CorpName");
			}
		}	
		#endregion

		#region ProductName

		/// <summary>
		/// Same setter sequence as CorpName: return when equal, raise changing with the old value,
		/// write, mark Unchanged as Changed, then raise changed with the new value. The length
		/// limit is 200.
		/// </summary>
		[DataObjectField(false, false, false, 200)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "ProductName is required")]
		public virtual System.String ProductName
		{
			get { return this._entityData.ProductName; }
			set
			{
				if(this._entityData.ProductName == value) return;
				this.OnPropertyChanging("ProductName");
				this.OnColumnChanging(ProductWmsOutDtlColumn.ProductName, this._entityData.ProductName);
				this._entityData.ProductName = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.ProductName, this._entityData.ProductName);
				this.OnPropertyChanged("ProductName");
			}
		}	
		#endregion

		#region Pzwh

		/// <summary>
		/// Not nullable and at most 32 characters, matching its rule in AddValidationRules.
		/// </summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Pzwh is required")]
		public virtual System.String Pzwh
		{
			get { return this._entityData.Pzwh; }
			set
			{
				if(this._entityData.Pzwh == value) return;
				this.OnPropertyChanging("Pzwh");
				this.OnColumnChanging(ProductWmsOutDtlColumn.Pzwh, this._entityData.Pzwh);
				this._entityData.Pzwh = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.Pzwh, this._entityData.Pzwh);
				this.OnPropertyChanged("Pzwh");
			}
		}	
		#endregion

		#region OutDate

		/// <summary>
		/// Held as a string of at most 16 characters, not as a date, so no date parsing or range
		/// check happens here.
		/// </summary>
		[DataObjectField(false, false, false, 16)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "OutDate is required")]
		public virtual System.String OutDate
		{
			get { return this._entityData.OutDate; }
			set
			{
				if(this._entityData.OutDate == value) return;
				this.OnPropertyChanging("OutDate");
				this.OnColumnChanging(ProductWmsOutDtlColumn.OutDate, this._entityData.OutDate);
				this._entityData.OutDate = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.OutDate, this._entityData.OutDate);
				this.OnPropertyChanged("OutDate");
			}
		}	
		#endregion

		#region BatchNo

		/// <summary>
		/// At most 32 characters. The setter follows the shared sequence.
		/// </summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "BatchNo is required")]
		public virtual System.String BatchNo
		{
			get { return this._entityData.BatchNo; }
			set
			{
				if(this._entityData.BatchNo == value) return;
				this.OnPropertyChanging("BatchNo");
				this.OnColumnChanging(ProductWmsOutDtlColumn.BatchNo, this._entityData.BatchNo);
				this._entityData.BatchNo = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.BatchNo, this._entityData.BatchNo);
				this.OnPropertyChanged("BatchNo");
			}
		}	
		#endregion

		#region SafeNameOperator

		/// <summary>
		/// The property is named SafeNameOperator, but TableColumns lists this column as Operator
		/// and its validation rules use the display name Operator.
		/// </summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "SafeNameOperator is required")]
		public virtual System.String SafeNameOperator
		{
			get { return this._entityData.SafeNameOperator; }
			set
			{
				if(this._entityData.SafeNameOperator == value) return;
				this.OnPropertyChanging("SafeNameOperator");
				this.OnColumnChanging(ProductWmsOutDtlColumn.SafeNameOperator, this._entityData.SafeNameOperator);
				this._entityData.SafeNameOperator = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.SafeNameOperator, this._entityData.SafeNameOperator);
				this.OnPropertyChanged("SafeNameOperator");
			}
		}	
		#endregion

		#region OprDate

		/// <summary>
		/// Another date held as a string of at most 16 characters. Nothing here parses or compares
		/// it as a date.
		/// </summary>
		[DataObjectField(false, false, false, 16)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "OprDate is required")]
		public virtual System.String OprDate
		{
			get { return this._entityData.OprDate; }
			set
			{
				if(this._entityData.OprDate == value) return;
				this.OnPropertyChanging("OprDate");
				this.OnColumnChanging(ProductWmsOutDtlColumn.OprDate, this._entityData.OprDate);
				this._entityData.OprDate = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.OprDate, this._entityData.OprDate);
				this.OnPropertyChanged("OprDate");
			}
		}	
		#endregion

		#region ToProvince

		/// <summary>
		/// At most 100 characters, matching its validation rule.
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "ToProvince is required")]
		public virtual System.String ToProvince
		{
			get { return this._entityData.ToProvince; }
			set
			{
				if(this._entityData.ToProvince == value) return;
				this.OnPropertyChanging("ToProvince");
				this.OnColumnChanging(ProductWmsOutDtlColumn.ToProvince, this._entityData.ToProvince);
				this._entityData.ToProvince = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.ToProvince, this._entityData.ToProvince);
				this.OnPropertyChanged("ToProvince");
			}
		}	
		#endregion

		#region Code

		/// <summary>
		/// The first DataObjectField argument is true, which marks Code as the primary key. It is
		/// not an identity column, not nullable, and up to 128 characters long.
		/// </summary>
		[DataObjectField(true, false, false, 128)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Code is required")]
		public virtual System.String Code
		{
			get { return this._entityData.Code; }
			set
			{
				if(this._entityData.Code == value) return;
				this.OnPropertyChanging("Code");
				this.OnColumnChanging(ProductWmsOutDtlColumn.Code, this._entityData.Code);
				this._entityData.Code = value;
				// Keeps the key object in step with the column. Reading EntityId here creates the
				// key on first use.
				this.EntityId.Code = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.Code, this._entityData.Code);
				this.OnPropertyChanged("Code");
			}
		}	
		#endregion

		#region OriginalCode

		/// <summary>
		/// Hidden from designers. Its setter skips the equality check, events and state change that
		/// the column setters perform.
		/// </summary>
		[Browsable(false)]
		public virtual System.String OriginalCode
		{
			get { return this._entityData.OriginalCode; }
			set
			{
				this._entityData.OriginalCode = value;
			}
		}	
		#endregion

		#region ToCity

		/// <summary>
		/// At most 32 characters. The setter follows the shared sequence.
		/// </summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "ToCity is required")]
		public virtual System.String ToCity
		{
			get { return this._entityData.ToCity; }
			set
			{
				if(this._entityData.ToCity == value) return;
				this.OnPropertyChanging("ToCity");
				this.OnColumnChanging(ProductWmsOutDtlColumn.ToCity, this._entityData.ToCity);
				this._entityData.ToCity = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.ToCity, this._entityData.ToCity);
				this.OnPropertyChanged("ToCity");
			}
		}	
		#endregion

		#region ToCounty

		/// <summary>
		/// At most 128 characters, the same limit as Code.
		/// </summary>
		[DataObjectField(false, false, false, 128)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "ToCounty is required")]
		public virtual System.String ToCounty
		{
			get { return this._entityData.ToCounty; }
			set
			{
				if(this._entityData.ToCounty == value) return;
				this.OnPropertyChanging("ToCounty");
				this.OnColumnChanging(ProductWmsOutDtlColumn.ToCounty, this._entityData.ToCounty);
				this._entityData.ToCounty = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.ToCounty, this._entityData.ToCounty);
				this.OnPropertyChanged("ToCounty");
			}
		}	
		#endregion

		#region ToUnit

		/// <summary>
		/// At most 100 characters. The setter follows the shared sequence.
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "ToUnit is required")]
		public virtual System.String ToUnit
		{
			get { return this._entityData.ToUnit; }
			set
			{
				if(this._entityData.ToUnit == value) return;
				this.OnPropertyChanging("ToUnit");
				this.OnColumnChanging(ProductWmsOutDtlColumn.ToUnit, this._entityData.ToUnit);
				this._entityData.ToUnit = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.ToUnit, this._entityData.ToUnit);
				this.OnPropertyChanged("ToUnit");
			}
		}	
		#endregion

		#region OutQty

		/// <summary>
		/// No length is given because OutQty is an Int32 and cannot be null.
		/// </summary>
		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "OutQty is required")]
		public virtual System.Int32 OutQty
		{
			get { return this._entityData.OutQty; }
			set
			{
				// Integer comparison, so setting 5 when the value is already 5 returns with no
				// events and no state change.
				if(this._entityData.OutQty == value) return;
				this.OnPropertyChanging("OutQty");
				this.OnColumnChanging(ProductWmsOutDtlColumn.OutQty, this._entityData.OutQty);
				this._entityData.OutQty = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.OutQty, this._entityData.OutQty);
				this.OnPropertyChanged("OutQty");
			}
		}	
		#endregion

		#region ProductCode

		/// <summary>
		/// At most 100 characters, matching its validation rule.
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "ProductCode is required")]
		public virtual System.String ProductCode
		{
			get { return this._entityData.ProductCode; }
			set
			{
				if(this._entityData.ProductCode == value) return;
				this.OnPropertyChanging("ProductCode");
				this.OnColumnChanging(ProductWmsOutDtlColumn.ProductCode, this._entityData.ProductCode);
				this._entityData.ProductCode = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.ProductCode, this._entityData.ProductCode);
				this.OnPropertyChanged("ProductCode");
			}
		}	
		#endregion

		#region CropCode

		/// <summary>
		/// At most 100 characters, the same limit as ProductCode.
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "CropCode is required")]
		public virtual System.String CropCode
		{
			get { return this._entityData.CropCode; }
			set
			{
				if(this._entityData.CropCode == value) return;
				this.OnPropertyChanging("CropCode");
				this.OnColumnChanging(ProductWmsOutDtlColumn.CropCode, this._entityData.CropCode);
				this._entityData.CropCode = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.CropCode, this._entityData.CropCode);
				this.OnPropertyChanged("CropCode");
			}
		}	
		#endregion

		#region GeneralName

		/// <summary>
		/// At most 200 characters. The setter follows the shared sequence.
		/// </summary>
		[DataObjectField(false, false, false, 200)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "GeneralName is required")]
		public virtual System.String GeneralName
		{
			get { return this._entityData.GeneralName; }
			set
			{
				if(this._entityData.GeneralName == value) return;
				this.OnPropertyChanging("GeneralName");
				this.OnColumnChanging(ProductWmsOutDtlColumn.GeneralName, this._entityData.GeneralName);
				this._entityData.GeneralName = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.GeneralName, this._entityData.GeneralName);
				this.OnPropertyChanged("GeneralName");
			}
		}	
		#endregion

		#region XmlStatus

		/// <summary>
		/// At most 16 characters. The setter follows the shared sequence.
		/// </summary>
		[DataObjectField(false, false, false, 16)]
		[Bindable(true)]
		[Description("")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "XmlStatus is required")]
		public virtual System.String XmlStatus
		{
			get { return this._entityData.XmlStatus; }
			set
			{
				if(this._entityData.XmlStatus == value) return;
				this.OnPropertyChanging("XmlStatus");
				this.OnColumnChanging(ProductWmsOutDtlColumn.XmlStatus, this._entityData.XmlStatus);
				this._entityData.XmlStatus = value;
				EntityState currentEntityState = this.EntityState;
				if (currentEntityState == Entities.EntityState.Unchanged)
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				this.OnColumnChanged(ProductWmsOutDtlColumn.XmlStatus, this._entityData.XmlStatus);
				this.OnPropertyChanged("XmlStatus");
			}
		}	
		#endregion
			
		#endregion Properties
		
		#region Source Based Properties

		#endregion

		#region Validation
		/// <summary>
		/// <para>Adds the validation rules for the columns.</para>
		/// </summary>
		protected override void AddValidationRules()
		{
			// Each string column gets a NotNull rule followed by a StringMaxLength rule. Each
			// limit matches the length in that column's DataObjectField attribute, and the second
			// argument is a display name for the column.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("CorpName", "Corp Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CorpName", "Corp Name",200));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ProductName", "Product Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProductName", "Product Name",200));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Pzwh", "Pzwh"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Pzwh", "Pzwh",32));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("OutDate", "Out Date"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("OutDate", "Out Date",16));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("BatchNo", "Batch No"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BatchNo", "Batch No",32));
			// SafeNameOperator is given the display name Operator, the same name TableColumns
			// uses.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("SafeNameOperator", "Operator"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SafeNameOperator", "Operator",32));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("OprDate", "Opr Date"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("OprDate", "Opr Date",16));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ToProvince", "To Province"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ToProvince", "To Province",100));
			// Code's limit of 128 is the key length from its DataObjectField attribute.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Code", "Code"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Code", "Code",128));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ToCity", "To City"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ToCity", "To City",32));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ToCounty", "To County"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ToCounty", "To County",128));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ToUnit", "To Unit"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ToUnit", "To Unit",100));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ProductCode", "Product Code"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProductCode", "Product Code",100));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("CropCode", "Crop Code"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CropCode", "Crop Code",100));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("GeneralName", "General Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("GeneralName", "General Name",200));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("XmlStatus", "Xml Status"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("XmlStatus", "Xml Status",16));
		}
		#endregion

		#region Table Meta Data
		/// <summary>
		/// The name of the underlying database table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			// A fixed table name, hidden from property grids and XML serialization.
			get { return "ProductWmsOutDtl"; }
		}

		/// <summary>
		/// The name of the underlying database table's columns.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Returns a new array on every call. The names follow constructor-parameter order
				// rather than field-declaration order, and SafeNameOperator appears under its
				// column name Operator.
				return new string[] {"CorpName", "ProductName", "Pzwh", "OutDate", "BatchNo", "Operator", "OprDate", "ToProvince", "Code", "ToCity", "ToCounty", "ToUnit", "OutQty", "ProductCode", "CropCode", "GeneralName", "XmlStatus"};
			}
		}
		#endregion
		
		#region Bubbling Events
		/// <summary>
		/// Handler for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Not serialized, so handlers are lost when the entity is deserialized.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Called when [cancel add new].
		/// </summary>
		public void OnCancelAddNew()
		{
			// Nothing is raised while entity events are suppressed. The handler is copied to a
			// local so an unsubscribe between the null check and the call cannot leave the call on
			// null.
			if(!SuppressEntityEvents) 
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		  

		#region EntityMethods
		///<summary>
		///Begins an edit on an object.
		///</summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Only the first BeginEdit takes a snapshot. Nested calls made before EndEdit or
			// CancelEdit keep the earlier one.
			if(!_inTxn)
			{
				// A clone rather than a reference, so edits made to _entityData during the edit
				// don't reach the backup.
				this._backupData = this._entityData.Clone() as ProductWmsOutDtlEntityData;
				this._inTxn = true;
			}
		}

		///<summary>
		///Discards changes since the last <see cref='System.ComponentModel.IEditableObject.BeginEdit'/> call.
		///</summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if( this._inTxn)
			{
				// The backup object itself becomes the live data, state included. An Unchanged
				// entity edited to Changed, for example, reverts to Unchanged here.
				this._entityData = this._backupData;
				this._backupData = null;
				this._inTxn = false;
				
				// An item still flagged as new by binding is removed from its parent list when its
				// edit is cancelled.
				if (bindingIsNew)
				{
					if(parentCollection != null)
					parentCollection.Remove((ProductWmsOutDtl)this);
				}
			}
		}

		///<summary>
		///Pushes changes since the last <see cref='System.ComponentModel.IEditableObject.BeginEdit'/> or see cref='IBindingList.AddNew'/> call into the underlying object.
		///</summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if(this._inTxn)
			{
				// The backup is dropped whether or not anything changed.
				this._backupData = null;

				// Dirty data with bindingIsNew set marks the row Added. Otherwise an Unchanged row
				// becomes Changed, and Added or Changed rows keep their state.
				if (this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = Entities.EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = Entities.EntityState.Changed;
					}
				}

				// Cleared even when nothing was dirty, so a later CancelEdit no longer removes the
				// item from its list.
				this.bindingIsNew = false;
				this._inTxn = false;
			}
		}

		/// <summary>
		/// Gets or sets the parent collection of this instance.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection;}
			// The setter uses as, so a value of any other type leaves the parent null.
			set { parentCollection = value as TList<ProductWmsOutDtl>;}
		}
	
		/// <summary>
		/// This event fires when a 'row level' change occurs on this entity.
		/// </summary>
		private void OnEntityChanged()
		{
			// NOTE: Do not wrap a try/catch around this handler!
			// Any exceptions raised should bubble up the stack as expected.
			if(!SuppressEntityEvents && !_inTxn)
			{
				// This only runs outside an edit transaction and while events aren't suppressed.
				// The parent's EntityChanged receives this instance as ProductWmsOutDtl.
				if (parentCollection != null)
				{
					parentCollection.EntityChanged(this as ProductWmsOutDtl);
				}
			}
		}
		#endregion

		#region Copy Methods

		/// <summary>
		/// Builds a new ProductWmsOutDtl from this instance's current values and records the pair
		/// in the copy map. Hashtable.Add throws if this instance is already a key, so a map that
		/// already holds it cannot be passed in again.
		/// </summary>
		protected virtual ProductWmsOutDtl Copy(IDictionary existingCopies)
		{
			IDictionary copies = existingCopies;
			if (copies == null)
			{
				copies = new Hashtable();
			}
			ProductWmsOutDtl newProductWmsOutDtl = new ProductWmsOutDtl();
			copies.Add(this, newProductWmsOutDtl);
			// Suppressing events keeps the assignments below from firing ColumnChanging or
			// ColumnChanged handlers and from bubbling to a parent list.
			newProductWmsOutDtl.SuppressEntityEvents = true;
			
			#region Local copies	
			
			newProductWmsOutDtl.CorpName  = CorpName;
			newProductWmsOutDtl.ProductName  = ProductName;
			newProductWmsOutDtl.Pzwh  = Pzwh;
			newProductWmsOutDtl.OutDate  = OutDate;
			newProductWmsOutDtl.BatchNo  = BatchNo;
			newProductWmsOutDtl.SafeNameOperator  = SafeNameOperator;
			newProductWmsOutDtl.OprDate  = OprDate;
			newProductWmsOutDtl.ToProvince  = ToProvince;
			newProductWmsOutDtl.Code  = Code;
			// OriginalCode is carried over too, although equality and hashing ignore it.
			newProductWmsOutDtl.OriginalCode  = OriginalCode;
			newProductWmsOutDtl.ToCity  = ToCity;
			newProductWmsOutDtl.ToCounty  = ToCounty;
			newProductWmsOutDtl.ToUnit  = ToUnit;
			newProductWmsOutDtl.OutQty  = OutQty;
			newProductWmsOutDtl.ProductCode  = ProductCode;
			newProductWmsOutDtl.CropCode  = CropCode;
			newProductWmsOutDtl.GeneralName  = GeneralName;
			newProductWmsOutDtl.XmlStatus  = XmlStatus;
			// The state is assigned after all values. The setters above leave the new object
			// Added, and this line overwrites that with the source's state. If it were set
			// earlier, an Unchanged state would be turned into Changed by the next setter.
			newProductWmsOutDtl.EntityState = EntityState;
			// Events are switched back on so the copy behaves like any other entity. _originalData
			// is not copied, so the copy reports no property changes until its own AcceptChanges.
			newProductWmsOutDtl.SuppressEntityEvents = false;
			
			#endregion
			return newProductWmsOutDtl;
		}

		public virtual ProductWmsOutDtl Copy()
		{
			// Starts a fresh copy map, like Clone().
			return this.Copy(null);
		}
		
		public object Clone()
		{
			// ICloneable entry point. It returns a Copy with a fresh copy map.
			return this.Copy(null);
		}

		public object Clone(IDictionary existingCopies)
		{
			// ICloneableEx entry point. It passes the caller's map through so shared objects are
			// copied once.
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Make a copy of the object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// A null input gives a null result rather than an exception.
			if (x == null) return null;
			
			// Only ICloneable is checked here. Any other non-null object causes
			// NotSupportedException.
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Make a copy of the object.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			
			// ICloneableEx is tried first so the shared copy map is passed on. Plain ICloneable
			// objects are cloned without it.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}
		
		/// <summary>
		/// Create a deepcopy of this Me.Object.
		/// </summary>
		public virtual ProductWmsOutDtl DeepCopy()
		{
			// Delegates to EntityHelper.Clone for the concrete ProductWmsOutDtl type.
			return EntityHelper.Clone<ProductWmsOutDtl>(this as ProductWmsOutDtl);
		}
		#endregion

		#region Methods
		
		/// <summary>
		/// Revert all changes and restore original values.
		/// </summary> 
		public override void CancelChanges()
		{
			// CancelEdit runs first so any open edit transaction is closed and _inTxn cleared. The
			// data it restores is then replaced below.
			System.ComponentModel.IEditableObject obj = (System.ComponentModel.IEditableObject)this;
			obj.CancelEdit();
			
			this._entityData = null;
			if (this._originalData != null)
			{
				// A clone of the snapshot, so later edits leave _originalData intact. The state
				// also comes from the snapshot.
				this._entityData = this._originalData.Clone() as ProductWmsOutDtlEntityData;
			}
			else
			{
				// Without a snapshot the entity is reset to empty strings, a null Code, OutQty 0
				// and the Added state.
				this._entityData = new ProductWmsOutDtlEntityData();
			}			
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// After calling this method, properties like <see cref="IsDirty"/> and <see cref="IsNew"/> will be false.
		/// Also, the EntityState value is changed.
		/// </remarks>
		public override void AcceptChanges()
		{
			// The base call runs first, so the snapshot taken below captures whatever state that
			// call leaves in _entityData.
			base.AcceptChanges();
			
			// Save a copy of this instance as the original version.
			this._originalData = null;
			// A clone, so later edits to _entityData don't alter the snapshot used by
			// CancelChanges and the change checks.
			this._originalData = this._entityData.Clone() as ProductWmsOutDtlEntityData;
		}

		/// <summary>
		/// Determines if the specific ColumnName was modified.
		/// </summary>
		/// <param name="column"><see cref="ProductWmsOutDtlColumn"/> enumeration</param>
		public bool IsPropertyChanged(ProductWmsOutDtlColumn column)
		{
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			// Example: after AcceptChanges with CorpName "A", setting it to "B" makes CorpName
			// report true while every other column reports false. Setting it back to "A" reports
			// false again.
			switch (column)
			{
				case ProductWmsOutDtlColumn.CorpName:
					return this._entityData.CorpName != this._originalData.CorpName;
					
				case ProductWmsOutDtlColumn.ProductName:
					return this._entityData.ProductName != this._originalData.ProductName;
					
				case ProductWmsOutDtlColumn.Pzwh:
					return this._entityData.Pzwh != this._originalData.Pzwh;
					
				case ProductWmsOutDtlColumn.OutDate:
					return this._entityData.OutDate != this._originalData.OutDate;
					
				case ProductWmsOutDtlColumn.BatchNo:
					return this._entityData.BatchNo != this._originalData.BatchNo;
					
				case ProductWmsOutDtlColumn.SafeNameOperator:
					return this._entityData.SafeNameOperator != this._originalData.SafeNameOperator;
					
				case ProductWmsOutDtlColumn.OprDate:
					return this._entityData.OprDate != this._originalData.OprDate;
					
				case ProductWmsOutDtlColumn.ToProvince:
					return this._entityData.ToProvince != this._originalData.ToProvince;
					
				case ProductWmsOutDtlColumn.Code:
					return this._entityData.Code != this._originalData.Code;
					
				case ProductWmsOutDtlColumn.ToCity:
					return this._entityData.ToCity != this._originalData.ToCity;
					
				case ProductWmsOutDtlColumn.ToCounty:
					return this._entityData.ToCounty != this._originalData.ToCounty;
					
				case ProductWmsOutDtlColumn.ToUnit:
					return this._entityData.ToUnit != this._originalData.ToUnit;
					
				case ProductWmsOutDtlColumn.OutQty:
					return this._entityData.OutQty != this._originalData.OutQty;
					
				case ProductWmsOutDtlColumn.ProductCode:
					return this._entityData.ProductCode != this._originalData.ProductCode;
					
				case ProductWmsOutDtlColumn.CropCode:
					return this._entityData.CropCode != this._originalData.CropCode;
					
				case ProductWmsOutDtlColumn.GeneralName:
					return this._entityData.GeneralName != this._originalData.GeneralName;
					
				case ProductWmsOutDtlColumn.XmlStatus:
					return this._entityData.XmlStatus != this._originalData.XmlStatus;
					
				// Any column value without a case above reports no change.
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines if the specific ColumnName was modified.
		/// </summary>
		/// <param name="columnName">A <see cref="string"/> containing the value of <see cref="ProductWmsOutDtlColumn"/> enumeration</param>
		public override bool IsPropertyChanged(string columnName)
		{
			// The name is converted to the enum through EntityHelper.GetEnumValue and then checked
			// by the overload above.
			return IsPropertyChanged(EntityHelper.GetEnumValue<ProductWmsOutDtlColumn>(columnName));
		}				
		
		/// <summary>
		/// Determines if this object has changed from it's original value.
		/// </summary>		
		public bool HasDataChanged()
		{
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			bool result = false;
			// Compares with _originalData from the last AcceptChanges, as IsPropertyChanged does. The ||
			// short-circuits, so once one field differs the remaining comparisons are skipped.
			result = result || this._entityData.CorpName != _originalData.CorpName;
			result = result || this._entityData.ProductName != _originalData.ProductName;
			result = result || this._entityData.Pzwh != _originalData.Pzwh;
			result = result || this._entityData.OutDate != _originalData.OutDate;
			result = result || this._entityData.BatchNo != _originalData.BatchNo;
			result = result || this._entityData.SafeNameOperator != _originalData.SafeNameOperator;
			result = result || this._entityData.OprDate != _originalData.OprDate;
			result = result || this._entityData.ToProvince != _originalData.ToProvince;
			result = result || this._entityData.Code != _originalData.Code;
			result = result || this._entityData.ToCity != _originalData.ToCity;
			result = result || this._entityData.ToCounty != _originalData.ToCounty;
			result = result || this._entityData.ToUnit != _originalData.ToUnit;
			result = result || this._entityData.OutQty != _originalData.OutQty;
			result = result || this._entityData.ProductCode != _originalData.ProductCode;
			result = result || this._entityData.CropCode != _originalData.CropCode;
			result = result || this._entityData.GeneralName != _originalData.GeneralName;
			result = result || this._entityData.XmlStatus != _originalData.XmlStatus;
			// OriginalCode and EntityState are not compared, so a state change alone does not
			// count as changed data.
			return result;
		}
			
		/// <summary>
		/// Gets the original entity object for the entity as persisted in the database.
		/// </summary>
		/// <returns><see cref="ProductWmsOutDtl"/> instance.</returns>
		public ProductWmsOutDtl GetOriginalEntity()
		{
			// With a snapshot, the result is a new entity in the Added state with no OriginalCode.
			// Without one, it is a Copy of the current values that keeps the current state and
			// OriginalCode.
			if (this._originalData != null)
				return CreateProductWmsOutDtl(this._originalData.CorpName, this._originalData.ProductName, this._originalData.Pzwh, this._originalData.OutDate, this._originalData.BatchNo, this._originalData.SafeNameOperator, this._originalData.OprDate, this._originalData.ToProvince, this._originalData.Code, this._originalData.ToCity, this._originalData.ToCounty, this._originalData.ToUnit, this._originalData.OutQty, this._originalData.ProductCode, this._originalData.CropCode, this._originalData.GeneralName, this._originalData.XmlStatus);
			else
				return (ProductWmsOutDtl)this.Clone();
		}

		/// <summary>
		/// Equals operator.
		/// </summary>
		/// <param name="Object1">Object to compare.</param>
		/// <returns>Bool.</returns>
		public override bool Equals(object Object1)
		{
			// Null, DBNull and objects of other types are never equal. Any ProductWmsOutDtlBase is
			// compared column by column through ValueEquals.
			if((Object1 != null) && (Object1 != System.DBNull.Value) && (Object1 is ProductWmsOutDtlBase))
				return ValueEquals(this, (ProductWmsOutDtlBase)Object1);
			else
				return false;
		}

		#region GetHashCode
		
		///<summary>
		/// This returns a Hash Code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// XOR of every field's hash, so it changes whenever any property changes, and an
			// entity's bucket in a hashed collection moves as it is edited. A null string field
			// counts as 0. Two fields holding the same value cancel each other out.
			return (CorpName == null ? 0 : CorpName.GetHashCode()) ^ (ProductName == null ? 0 : ProductName.GetHashCode()) ^ (Pzwh == null ? 0 : Pzwh.GetHashCode()) ^ (OutDate == null ? 0 : OutDate.GetHashCode()) ^ (BatchNo == null ? 0 : BatchNo.GetHashCode()) ^ (SafeNameOperator == null ? 0 : SafeNameOperator.GetHashCode()) ^ (OprDate == null ? 0 : OprDate.GetHashCode()) ^ (ToProvince == null ? 0 : ToProvince.GetHashCode()) ^ (Code == null ? 0 : Code.GetHashCode()) ^ (ToCity == null ? 0 : ToCity.GetHashCode()) ^ (ToCounty == null ? 0 : ToCounty.GetHashCode()) ^ (ToUnit == null ? 0 : ToUnit.GetHashCode()) ^ OutQty.GetHashCode() ^ (ProductCode == null ? 0 : ProductCode.GetHashCode()) ^ (CropCode == null ? 0 : CropCode.GetHashCode()) ^ (GeneralName == null ? 0 : GeneralName.GetHashCode()) ^ (XmlStatus == null ? 0 : XmlStatus.GetHashCode());
		}			
		#endregion GetHashCode

		#endregion

		#region Comparison

		/// <summary>
		/// Determines whether the specified <see cref="ProductWmsOutDtlBase"/> instances are considered equal.
		/// </summary>
		/// <param name="toObject">The toObject ProductWmsOutDtl.</param>
		/// <returns></returns>
		public virtual bool Equals(ProductWmsOutDtlBase toObject)
		{
			// A null argument is unequal to this instance, which is never null.
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified <see cref="ProductWmsOutDtlBase"/> instances are considered equal by comparing their values.
		/// </summary>
		/// <param name="Object1">The __trackedEntity ProductWmsOutDtl.</param>
		/// <param name="Object2">The value ProductWmsOutDtl.</param>
		/// <returns></returns>
		public static bool ValueEquals(ProductWmsOutDtlBase Object1, ProductWmsOutDtlBase Object2)
		{
			// Two nulls are equal and one null is not. After these two checks both arguments are
			// non-null.
			if(Object1 == null && Object2 == null) return true;
				
			if((Object1 == null && Object2 != null) || (Object2 == null && Object1 != null)) return false;

			// Every column is checked; a difference clears the result but does not end the loop
			// early. OriginalCode and EntityState are not compared, so a copy in a different state
			// still counts as equal.
			bool result = true;
			if (Object1.CorpName != Object2.CorpName) result = false;
			if (Object1.ProductName != Object2.ProductName) result = false;
			if (Object1.Pzwh != Object2.Pzwh) result = false;
			if (Object1.OutDate != Object2.OutDate) result = false;
			if (Object1.BatchNo != Object2.BatchNo) result = false;
			if (Object1.SafeNameOperator != Object2.SafeNameOperator) result = false;
			if (Object1.OprDate != Object2.OprDate) result = false;
			if (Object1.ToProvince != Object2.ToProvince) result = false;
			if (Object1.Code != Object2.Code) result = false;
			if (Object1.ToCity != Object2.ToCity) result = false;
			if (Object1.ToCounty != Object2.ToCounty) result = false;
			if (Object1.ToUnit != Object2.ToUnit) result = false;
			if (Object1.OutQty != Object2.OutQty) result = false;
			if (Object1.ProductCode != Object2.ProductCode) result = false;
			if (Object1.CropCode != Object2.CropCode) result = false;
			if (Object1.GeneralName != Object2.GeneralName) result = false;
			if (Object1.XmlStatus != Object2.XmlStatus) result = false;
			return result;
		}
		#endregion
		
		#region Dispose Methods

		/// <summary>
		/// Plain storage for IComponent.Site, excluded from XML and SOAP serialization and from
		/// property grids.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		/// Disposed Event Handler.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		public virtual void Dispose()
		{
			// The parent link is dropped before Disposed fires, so handlers see an entity already
			// detached from its list.
			this.parentCollection = null;
			this.Dispose(true);
			// Asks the runtime not to call a finalizer for this object.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only the managed path raises Disposed. Nothing else is released here.
			if (disposing)
			{
				if (Disposed != null)
				{
					Disposed(this, EventArgs.Empty);
				}
			}
		}

		#endregion

		#region IEntityKey members
		
		/// <summary>
		/// Gets and sets the EntityId.
		/// </summary>
		[XmlIgnore] 
		public virtual ProductWmsOutDtlKey EntityId 
		{
			get 
			{
				// Created on first read, from this instance.
				if (_entityId == null)
				{
					_entityId = new ProductWmsOutDtlKey(this);
				}
				return _entityId;
			}
			set
			{
				// A supplied key is pointed back at this entity. Assigning null clears the key,
				// and the next read builds a fresh one.
				if (value != null) 
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion

		#region IPersistent Members
		/// <summary>
		/// Gets or sets the entity state, which defines a place in the entity lifecycle.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get 
			{
				// The state lives in _entityData, so replacing that object, as CancelEdit and
				// CancelChanges do, also replaces the state.
				return _entityData.EntityState;
			}
			set
			{ 
				_entityData.EntityState = value;
			}
		}
		#endregion
		
		#region IEntityTrackingKey Members
		/// <summary>
		/// Cached tracking key. It stays null until first read or assignment.
		/// </summary>
		private string entityTrackingKey;

		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// Built once, on first read, as "ProductWmsOutDtl|" followed by Code; for example,
				// Code "A1" gives "ProductWmsOutDtl|A1". Later Code changes don't rebuild it, and
				// Code must be non-null at that first read.
				if(entityTrackingKey == null) 
					entityTrackingKey = new StringBuilder("ProductWmsOutDtl").Append("|").Append(this.Code.ToString()).ToString();
				return entityTrackingKey;
			}
			// Null is ignored, so the cached key can be replaced but not cleared.
			set
			{ if(value != null) entityTrackingKey = value; }
		}
		#endregion

		#region ToString Method
		/// <summary>
		/// Generates a string representation of this instance.
		/// </summary>
		public override string ToString()
		{
			// Index 18 is the runtime type, 17 a newline after each field, and 19 an error line
			// that is empty when Error has no text. With no error, the output ends with the
			// XmlStatus line and its newline.
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture,
				"{18}{17}- CorpName: {0}{17}- ProductName: {1}{17}- Pzwh: {2}{17}- OutDate: {3}{17}- BatchNo: {4}{17}- SafeNameOperator: {5}{17}- OprDate: {6}{17}- ToProvince: {7}{17}- Code: {8}{17}- ToCity: {9}{17}- ToCounty: {10}{17}- ToUnit: {11}{17}- OutQty: {12}{17}- ProductCode: {13}{17}- CropCode: {14}{17}- GeneralName: {15}{17}- XmlStatus: {16}{17}{19}",
				this.CorpName,
				this.ProductName,
				this.Pzwh,
				this.OutDate,
				this.BatchNo,
				this.SafeNameOperator,
				this.OprDate,
				this.ToProvince,
				this.Code,
				this.ToCity,
				this.ToCounty,
				this.ToUnit,
				this.OutQty,
				this.ProductCode,
				this.CropCode,
				this.GeneralName,
				this.XmlStatus,
				Environment.NewLine,
				this.GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error)
				);
		}
		#endregion
		
		#region System.Object Overrides

		/// <summary>
		/// Handles the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="ProductWmsOutDtlColumn"/> enumeration</param>
		public virtual void OnColumnChanging(ProductWmsOutDtlColumn column)
		{
			// Passes a null value, so handlers get the column but no value.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Handles the ColumnChanged event.
		/// </summary>
		/// <param name="column"><see cref="ProductWmsOutDtlColumn"/> enumeration</param>
		public virtual void OnColumnChanged(ProductWmsOutDtlColumn column)
		{
			// Passes a null value, and like the two-argument overload still bubbles the change to
			// the parent list.
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Handles the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="ProductWmsOutDtlColumn"/> enumeration</param>
		/// <param name="value">Column value</param>
		public virtual void OnColumnChanging(ProductWmsOutDtlColumn column, object value)
		{
			// do not track changes for WeakReference
			if (this.IsEntityTracked && this.EntityState != EntityState.Added &&
				!EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			// Tracking is stopped before this check, so it happens even while events are
			// suppressed. Suppression only stops the handlers.
			if (this.SuppressEntityEvents)
				return;
				
			// NOTE: Do not wrap a try/catch around this handler!
			// Any exceptions raised should bubble up the stack as expected.

			// Any user event handlers will fire inside this routine
			ProductWmsOutDtlEventHandler handler = this.ColumnChanging;

			if (handler != null) 
			{
				// Handlers receive the column and the value passed in; the property setters pass
				// the old value.
				handler(this, new ProductWmsOutDtlEventArgs(column,value));
			}
		}
		
		/// <summary>
		/// Handles the ColumnChanged event.
		/// </summary>
		/// <param name="column"><see cref="ProductWmsOutDtlColumn"/> enumeration</param>
		/// <param name="value">Column value</param>
		public virtual void OnColumnChanged(ProductWmsOutDtlColumn column, object value)
		{
			// When events are suppressed, neither the handlers nor the parent list hear of the
			// change.
			if (this.SuppressEntityEvents)
				return;

			// NOTE: Do not wrap a try/catch around this handler!
			// Any exceptions raised should bubble up the stack as expected.

			// Any user event handlers will fire inside this routine
			ProductWmsOutDtlEventHandler handler = this.ColumnChanged;

			if (handler != null) 
			{
				// The setters pass the new value here, after EntityState has already been updated.
				handler(this, new ProductWmsOutDtlEventArgs(column,value));
			}

			// 'bubble' row level changes so any external 
			// collections can be informed and marked dirty
			this.OnEntityChanged();
		}

		#endregion
	}
	#endregion
}
