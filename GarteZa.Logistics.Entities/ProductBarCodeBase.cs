/*
 * Holds one barcode record as 29 string columns in a nested data object, and tracks how that
 * record changes for data binding, validation and persistence. Each property setter writes the
 * live data object, raises changing and changed notifications around the write, and moves the
 * entity state from Unchanged to Changed. Three data objects are involved: the live one, a backup
 * taken by BeginEdit and restored by CancelEdit, and a snapshot taken by AcceptChanges that
 * IsPropertyChanged, HasDataChanged, GetOriginalEntity and CancelChanges compare against or
 * restore. The entity state is stored inside the data object, so replacing the live object
 * replaces the state too. Changes made outside an edit transaction are reported to the owning
 * typed list, and equality and hashing compare all 29 column values.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Security.Permissions;
using System.Globalization;
using GarteZa.Logistics.Entities.Validation;
using System.ComponentModel.DataAnnotations;

namespace GarteZa.Logistics.Entities
{	
	/// <summary>
	/// The Code for the <c>ProductBarCodeBase</c> class.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class ProductBarCodeBase : EntityBase, IProductBarCode, IEntityId<ProductBarCodeKey>, IEntity, System.IComparable , System.ICloneable, ICloneableEx,
			IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Live column values: every property getter and setter reads and writes this object, and
		/// EntityState is stored here as well. CancelEdit and CancelChanges swap in a different
		/// instance, which restores the values and the entity state together.
		/// </summary>
		ProductBarCodeBase.ProductBarCodeEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges and used as the baseline for change detection. It stays
		/// null until AcceptChanges first runs; while it is null, IsPropertyChanged and
		/// HasDataChanged report no change and CancelChanges falls back to an empty data object.
		/// </summary>
		ProductBarCodeBase.ProductBarCodeEntityData _originalData;
		/// <summary>
		/// Copy of the live data taken by IEditableObject.BeginEdit and restored by CancelEdit. It
		/// is null outside an edit transaction, because EndEdit and CancelEdit both clear it.
		/// </summary>
		ProductBarCodeBase.ProductBarCodeEntityData backupData;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. A second BeginEdit is ignored while it
		/// is set, so the first backup survives. While it is set, OnEntityChanged also holds back
		/// notifications to the parent collection.
		/// </summary>
		private bool inTxn = false;

		//Track whether or not an Entity has been Added, Changed or Deleted.
		private string entityTrackingKey;

		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is assigned again. Until then CancelEdit cannot remove it from a list and column changes
		/// are not reported to any list.
		/// </summary>
		[NonSerialized]
		private TList<ProductBarCode> parentCollection;

		/// <summary>
		/// Key object built on first read of EntityId. The Code setter keeps its Code in step with
		/// the entity.
		/// </summary>
		private ProductBarCodeKey _entityId;

		#endregion
		
		#region Events
		
		/// <summary>
		/// The field: target puts NonSerialized on the compiler-generated delegate field, so
		/// subscribers are not carried along when the entity is serialized.
		/// </summary>
		[field:NonSerialized]
		public event ProductBarCodeEventHandler ColumnChanging;
		
		[field:NonSerialized]
		public event ProductBarCodeEventHandler ColumnChanged;
		
		#endregion

		#region Constructors
		/// <summary>
		/// A new entity starts with a null Code and OriginalCode, every other column set to an
		/// empty string, and the state Added, which is the default of the nested data class.
		/// </summary>
		public ProductBarCodeBase()
		{
			entityData = new ProductBarCodeBase.ProductBarCodeEntityData();
			backupData = null;
		}

		/// <summary>
		/// Assigns through the property setters, so each non-default value raises the column and
		/// property notifications. The state stays Added because the setters only promote
		/// Unchanged. An argument equal to the current value, such as an empty string for any
		/// column other than Code, is skipped by the setter's equality check.
		/// </summary>
		public ProductBarCodeBase(string _code, string _productCode, string _produtName, string _cropCode, string _corpName, string _generalName, string _batchNo, string _specification, string _minPackUnit, string _minTagUnit, string _tagPackratio, string _tagRatio, string _productDate, string _safeNameOperator, string _oprdate, string _pzwh, string _entryDate, string _entryUnit, string _code2, string _code3, string _code4, string _codeTag, string _xmlStatus, string _taskNo, string _hostName, string _userDef1, string _userDef2, string _userDef3, string _userDef4)
		{
			entityData = new ProductBarCodeBase.ProductBarCodeEntityData();
			backupData = null;

			this.Code = _code;
			this.ProductCode = _productCode;
			this.ProdutName = _produtName;
			this.CropCode = _cropCode;
			this.CorpName = _corpName;
			this.GeneralName = _generalName;
			this.BatchNo = _batchNo;
			this.Specification = _specification;
			this.MinPackUnit = _minPackUnit;
			this.MinTagUnit = _minTagUnit;
			this.TagPackratio = _tagPackratio;
			this.TagRatio = _tagRatio;
			this.ProductDate = _productDate;
			this.SafeNameOperator = _safeNameOperator;
			this.Oprdate = _oprdate;
			this.Pzwh = _pzwh;
			this.EntryDate = _entryDate;
			this.EntryUnit = _entryUnit;
			this.Code2 = _code2;
			this.Code3 = _code3;
			this.Code4 = _code4;
			this.CodeTag = _codeTag;
			this.XmlStatus = _xmlStatus;
			this.TaskNo = _taskNo;
			this.HostName = _hostName;
			this.UserDef1 = _userDef1;
			this.UserDef2 = _userDef2;
			this.UserDef3 = _userDef3;
			this.UserDef4 = _userDef4;
		}
		
		/// <summary>
		/// Builds the concrete ProductBarCode through its parameterless constructor and then sets
		/// every column through the setters. The result is in the Added state whatever the source
		/// of the values was; GetOriginalEntity depends on this to rebuild a record from the
		/// snapshot.
		/// </summary>
		public static ProductBarCode CreateProductBarCode(string _code, string _productCode, string _produtName, string _cropCode, string _corpName, string _generalName, string _batchNo, string _specification, string _minPackUnit, string _minTagUnit, string _tagPackratio, string _tagRatio, string _productDate, string _safeNameOperator, string _oprdate, string _pzwh, string _entryDate, string _entryUnit, string _code2, string _code3, string _code4, string _codeTag, string _xmlStatus, string _taskNo, string _hostName, string _userDef1, string _userDef2, string _userDef3, string _userDef4)
		{
			ProductBarCode newProductBarCode = new ProductBarCode();
			newProductBarCode.Code = _code;
			newProductBarCode.ProductCode = _productCode;
			newProductBarCode.ProdutName = _produtName;
			newProductBarCode.CropCode = _cropCode;
			newProductBarCode.CorpName = _corpName;
			newProductBarCode.GeneralName = _generalName;
			newProductBarCode.BatchNo = _batchNo;
			newProductBarCode.Specification = _specification;
			newProductBarCode.MinPackUnit = _minPackUnit;
			newProductBarCode.MinTagUnit = _minTagUnit;
			newProductBarCode.TagPackratio = _tagPackratio;
			newProductBarCode.TagRatio = _tagRatio;
			newProductBarCode.ProductDate = _productDate;
			newProductBarCode.SafeNameOperator = _safeNameOperator;
			newProductBarCode.Oprdate = _oprdate;
			newProductBarCode.Pzwh = _pzwh;
			newProductBarCode.EntryDate = _entryDate;
			newProductBarCode.EntryUnit = _entryUnit;
			newProductBarCode.Code2 = _code2;
			newProductBarCode.Code3 = _code3;
			newProductBarCode.Code4 = _code4;
			newProductBarCode.CodeTag = _codeTag;
			newProductBarCode.XmlStatus = _xmlStatus;
			newProductBarCode.TaskNo = _taskNo;
			newProductBarCode.HostName = _hostName;
			newProductBarCode.UserDef1 = _userDef1;
			newProductBarCode.UserDef2 = _userDef2;
			newProductBarCode.UserDef3 = _userDef3;
			newProductBarCode.UserDef4 = _userDef4;
			return newProductBarCode;
			
		}
		#endregion 
		
		#region Public Properties
		
		///<summary>
		/// 追溯码
		///</summary>
		[DataObjectField(true, false, false, 24)]
		[Bindable(true), Description("追溯码")]
		[Required(ErrorMessage="Code is required")]
		public virtual string Code
		{
			get
			{
				return entityData.Code;
			}
			set
			{
				// String equality compares values, so assigning the same text again raises no
				// events and leaves the state alone. A change from null to an empty string still
				// counts as a change.
				if (entityData.Code == value)
					return;

				// Notification order is fixed: PropertyChanging, then ColumnChanging carrying the
				// old value, then the write, then ColumnChanged carrying the new value, then
				// PropertyChanged. Handlers on ColumnChanging therefore still see the previous
				// value in the entity.
				OnPropertyChanging("Code");
				OnColumnChanging(ProductBarCodeColumn.Code, entityData.Code);
				entityData.Code = value;
				// Only Code feeds the key object. Reading EntityId here creates the key on first
				// use, so after any Code assignment the key exists and holds the same value.
				EntityId.Code = value;
				// Only Unchanged is promoted. Added and any other state are left as they are, so
				// editing a new, unsaved record keeps it Added.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.Code, entityData.Code);
				OnPropertyChanged("Code");
			}
		}		
		
		///<summary>
		/// OriginalCode
		///</summary>
		[Browsable(false)]
		public virtual string OriginalCode
		{
			// Raw access to a value kept beside Code in the data object. It raises no events, does
			// not touch the state, and is not part of the comparisons in IsPropertyChanged,
			// HasDataChanged, ValueEquals or GetHashCode.
			get
			{
				return entityData.OriginalCode;
			}
			set
			{
				entityData.OriginalCode = value;
			}
		}
		
		///<summary>
		/// 产品编码
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("产品编码")]
		[Required(ErrorMessage="ProductCode is required")]
		public virtual string ProductCode
		{
			get
			{
				return entityData.ProductCode;
			}
			set
			{
				// Same pattern as Code but without the key update. The length 32 in
				// DataObjectField matches the 32-character rule added in AddValidationRules.
				if (entityData.ProductCode == value)
					return;

				OnPropertyChanging("ProductCode");
				OnColumnChanging(ProductBarCodeColumn.ProductCode, entityData.ProductCode);
				entityData.ProductCode = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.ProductCode, entityData.ProductCode);
				OnPropertyChanged("ProductCode");
			}
		}		
		
		///<summary>
		/// 产品名称
		///</summary>
		[DataObjectField(false, false, false, 200)]
		[Bindable(true), Description("产品名称")]
		[Required(ErrorMessage="ProdutName is required")]
		public virtual string ProdutName
		{
			get
			{
				return entityData.ProdutName;
			}
			set
			{
				// The property and column name ProdutName is used exactly as spelled in
				// TableColumns, the column enum and the validation rules. Renaming one of them
				// alone would break the name-based lookup in the string overload of
				// IsPropertyChanged.
				if (entityData.ProdutName == value)
					return;

				OnPropertyChanging("ProdutName");
				OnColumnChanging(ProductBarCodeColumn.ProdutName, entityData.ProdutName);
				entityData.ProdutName = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.ProdutName, entityData.ProdutName);
				OnPropertyChanged("ProdutName");
			}
		}		
		
		///<summary>
		/// 企业代码
		///</summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(true), Description("企业代码")]
		[Required(ErrorMessage="CropCode is required")]
		public virtual string CropCode
		{
			get
			{
				return entityData.CropCode;
			}
			set
			{
				if (entityData.CropCode == value)
					return;

				OnPropertyChanging("CropCode");
				OnColumnChanging(ProductBarCodeColumn.CropCode, entityData.CropCode);
				entityData.CropCode = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.CropCode, entityData.CropCode);
				OnPropertyChanged("CropCode");
			}
		}		
		
		///<summary>
		/// 企业名称
		///</summary>
		[DataObjectField(false, false, false, 200)]
		[Bindable(true), Description("企业名称")]
		[Required(ErrorMessage="CorpName is required")]
		public virtual string CorpName
		{
			get
			{
				return entityData.CorpName;
			}
			set
			{
				if (entityData.CorpName == value)
					return;

				OnPropertyChanging("CorpName");
				OnColumnChanging(ProductBarCodeColumn.CorpName, entityData.CorpName);
				entityData.CorpName = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.CorpName, entityData.CorpName);
				OnPropertyChanged("CorpName");
			}
		}		
		
		///<summary>
		/// 通用名
		///</summary>
		[DataObjectField(false, false, false, 200)]
		[Bindable(true), Description("通用名")]
		[Required(ErrorMessage="GeneralName is required")]
		public virtual string GeneralName
		{
			get
			{
				return entityData.GeneralName;
			}
			set
			{
				if (entityData.GeneralName == value)
					return;

				OnPropertyChanging("GeneralName");
				OnColumnChanging(ProductBarCodeColumn.GeneralName, entityData.GeneralName);
				entityData.GeneralName = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.GeneralName, entityData.GeneralName);
				OnPropertyChanged("GeneralName");
			}
		}		
		
		///<summary>
		/// 批次号
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("批次号")]
		[Required(ErrorMessage="BatchNo is required")]
		public virtual string BatchNo
		{
			get
			{
				return entityData.BatchNo;
			}
			set
			{
				// Same setter pattern: events and promotion happen only when the new string
				// differs from the stored one.
				if (entityData.BatchNo == value)
					return;

				OnPropertyChanging("BatchNo");
				OnColumnChanging(ProductBarCodeColumn.BatchNo, entityData.BatchNo);
				entityData.BatchNo = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.BatchNo, entityData.BatchNo);
				OnPropertyChanged("BatchNo");
			}
		}		
		
		///<summary>
		/// 产品包装规格
		///</summary>
		[DataObjectField(false, false, false, 200)]
		[Bindable(true), Description("产品包装规格")]
		[Required(ErrorMessage="Specification is required")]
		public virtual string Specification
		{
			get
			{
				return entityData.Specification;
			}
			set
			{
				if (entityData.Specification == value)
					return;

				OnPropertyChanging("Specification");
				OnColumnChanging(ProductBarCodeColumn.Specification, entityData.Specification);
				entityData.Specification = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.Specification, entityData.Specification);
				OnPropertyChanged("Specification");
			}
		}		
		
		///<summary>
		/// 最小包装单位
		///</summary>
		[DataObjectField(false, false, false, 8)]
		[Bindable(true), Description("最小包装单位")]
		[Required(ErrorMessage="MinPackUnit is required")]
		public virtual string MinPackUnit
		{
			get
			{
				return entityData.MinPackUnit;
			}
			set
			{
				if (entityData.MinPackUnit == value)
					return;

				OnPropertyChanging("MinPackUnit");
				OnColumnChanging(ProductBarCodeColumn.MinPackUnit, entityData.MinPackUnit);
				entityData.MinPackUnit = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.MinPackUnit, entityData.MinPackUnit);
				OnPropertyChanged("MinPackUnit");
			}
		}		
		
		///<summary>
		/// 最小扫码单位
		///</summary>
		[DataObjectField(false, false, false, 8)]
		[Bindable(true), Description("最小扫码单位")]
		[Required(ErrorMessage="MinTagUnit is required")]
		public virtual string MinTagUnit
		{
			get
			{
				return entityData.MinTagUnit;
			}
			set
			{
				if (entityData.MinTagUnit == value)
					return;

				OnPropertyChanging("MinTagUnit");
				OnColumnChanging(ProductBarCodeColumn.MinTagUnit, entityData.MinTagUnit);
				entityData.MinTagUnit = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.MinTagUnit, entityData.MinTagUnit);
				OnPropertyChanged("MinTagUnit");
			}
		}		
		
		///<summary>
		/// 比率
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("比率")]
		[Required(ErrorMessage="TagPackratio is required")]
		public virtual string TagPackratio
		{
			get
			{
				return entityData.TagPackratio;
			}
			set
			{
				if (entityData.TagPackratio == value)
					return;

				OnPropertyChanging("TagPackratio");
				OnColumnChanging(ProductBarCodeColumn.TagPackratio, entityData.TagPackratio);
				entityData.TagPackratio = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.TagPackratio, entityData.TagPackratio);
				OnPropertyChanged("TagPackratio");
			}
		}		
		
		///<summary>
		/// 贴码包装比例
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("贴码包装比例")]
		[Required(ErrorMessage="TagRatio is required")]
		public virtual string TagRatio
		{
			get
			{
				return entityData.TagRatio;
			}
			set
			{
				if (entityData.TagRatio == value)
					return;

				OnPropertyChanging("TagRatio");
				OnColumnChanging(ProductBarCodeColumn.TagRatio, entityData.TagRatio);
				entityData.TagRatio = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.TagRatio, entityData.TagRatio);
				OnPropertyChanged("TagRatio");
			}
		}		
		
		///<summary>
		/// 生产日期
		///</summary>
		[DataObjectField(false, false, false, 16)]
		[Bindable(true), Description("生产日期")]
		[Required(ErrorMessage="ProductDate is required")]
		public virtual string ProductDate
		{
			get
			{
				return entityData.ProductDate;
			}
			set
			{
				// The date is stored as free text; the only limits applied here are the
				// 16-character rule and the NotNull rule from AddValidationRules. No date parsing
				// takes place in this class.
				if (entityData.ProductDate == value)
					return;

				OnPropertyChanging("ProductDate");
				OnColumnChanging(ProductBarCodeColumn.ProductDate, entityData.ProductDate);
				entityData.ProductDate = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.ProductDate, entityData.ProductDate);
				OnPropertyChanged("ProductDate");
			}
		}		
		
		///<summary>
		/// 操作人
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("操作人")]
		[Required(ErrorMessage="SafeNameOperator is required")]
		public virtual string SafeNameOperator
		{
			get
			{
				return entityData.SafeNameOperator;
			}
			set
			{
				// The property is called SafeNameOperator, but TableColumns lists the column as
				// Operator, and the validation rules use Operator as the display name.
				if (entityData.SafeNameOperator == value)
					return;

				OnPropertyChanging("SafeNameOperator");
				OnColumnChanging(ProductBarCodeColumn.SafeNameOperator, entityData.SafeNameOperator);
				entityData.SafeNameOperator = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.SafeNameOperator, entityData.SafeNameOperator);
				OnPropertyChanged("SafeNameOperator");
			}
		}		
		
		///<summary>
		/// 操作日期
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("操作日期")]
		[Required(ErrorMessage="Oprdate is required")]
		public virtual string Oprdate
		{
			get
			{
				return entityData.Oprdate;
			}
			set
			{
				if (entityData.Oprdate == value)
					return;

				OnPropertyChanging("Oprdate");
				OnColumnChanging(ProductBarCodeColumn.Oprdate, entityData.Oprdate);
				entityData.Oprdate = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.Oprdate, entityData.Oprdate);
				OnPropertyChanged("Oprdate");
			}
		}		
		
		///<summary>
		/// 批准文号
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("批准文号")]
		[Required(ErrorMessage="Pzwh is required")]
		public virtual string Pzwh
		{
			get
			{
				return entityData.Pzwh;
			}
			set
			{
				if (entityData.Pzwh == value)
					return;

				OnPropertyChanging("Pzwh");
				OnColumnChanging(ProductBarCodeColumn.Pzwh, entityData.Pzwh);
				entityData.Pzwh = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.Pzwh, entityData.Pzwh);
				OnPropertyChanged("Pzwh");
			}
		}		
		
		///<summary>
		/// 入库日期
		///</summary>
		[DataObjectField(false, false, false, 16)]
		[Bindable(true), Description("入库日期")]
		[Required(ErrorMessage="EntryDate is required")]
		public virtual string EntryDate
		{
			get
			{
				return entityData.EntryDate;
			}
			set
			{
				if (entityData.EntryDate == value)
					return;

				OnPropertyChanging("EntryDate");
				OnColumnChanging(ProductBarCodeColumn.EntryDate, entityData.EntryDate);
				entityData.EntryDate = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.EntryDate, entityData.EntryDate);
				OnPropertyChanged("EntryDate");
			}
		}		
		
		///<summary>
		/// 入库单位
		///</summary>
		[DataObjectField(false, false, false, 8)]
		[Bindable(true), Description("入库单位")]
		[Required(ErrorMessage="EntryUnit is required")]
		public virtual string EntryUnit
		{
			get
			{
				return entityData.EntryUnit;
			}
			set
			{
				if (entityData.EntryUnit == value)
					return;

				OnPropertyChanging("EntryUnit");
				OnColumnChanging(ProductBarCodeColumn.EntryUnit, entityData.EntryUnit);
				entityData.EntryUnit = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.EntryUnit, entityData.EntryUnit);
				OnPropertyChanged("EntryUnit");
			}
		}		
		
		///<summary>
		/// 二级码
		///</summary>
		[DataObjectField(false, false, false, 24)]
		[Bindable(true), Description("二级码")]
		[Required(ErrorMessage="Code2 is required")]
		public virtual string Code2
		{
			get
			{
				return entityData.Code2;
			}
			set
			{
				if (entityData.Code2 == value)
					return;

				OnPropertyChanging("Code2");
				OnColumnChanging(ProductBarCodeColumn.Code2, entityData.Code2);
				entityData.Code2 = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.Code2, entityData.Code2);
				OnPropertyChanged("Code2");
			}
		}		
		
		///<summary>
		/// 三级码
		///</summary>
		[DataObjectField(false, false, false, 24)]
		[Bindable(true), Description("三级码")]
		[Required(ErrorMessage="Code3 is required")]
		public virtual string Code3
		{
			get
			{
				return entityData.Code3;
			}
			set
			{
				if (entityData.Code3 == value)
					return;

				OnPropertyChanging("Code3");
				OnColumnChanging(ProductBarCodeColumn.Code3, entityData.Code3);
				entityData.Code3 = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.Code3, entityData.Code3);
				OnPropertyChanged("Code3");
			}
		}		
		
		///<summary>
		/// 四级码
		///</summary>
		[DataObjectField(false, false, false, 24)]
		[Bindable(true), Description("四级码")]
		[Required(ErrorMessage="Code4 is required")]
		public virtual string Code4
		{
			get
			{
				return entityData.Code4;
			}
			set
			{
				if (entityData.Code4 == value)
					return;

				OnPropertyChanging("Code4");
				OnColumnChanging(ProductBarCodeColumn.Code4, entityData.Code4);
				entityData.Code4 = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.Code4, entityData.Code4);
				OnPropertyChanged("Code4");
			}
		}		
		
		///<summary>
		/// 码级别
		///</summary>
		[DataObjectField(false, false, false, 2)]
		[Bindable(true), Description("码级别")]
		[Required(ErrorMessage="CodeTag is required")]
		public virtual string CodeTag
		{
			get
			{
				return entityData.CodeTag;
			}
			set
			{
				// Its DataObjectField length and its validation rule both allow at most 2
				// characters, the smallest limit among the columns.
				if (entityData.CodeTag == value)
					return;

				OnPropertyChanging("CodeTag");
				OnColumnChanging(ProductBarCodeColumn.CodeTag, entityData.CodeTag);
				entityData.CodeTag = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.CodeTag, entityData.CodeTag);
				OnPropertyChanged("CodeTag");
			}
		}		
		
		/// <summary>
		/// Unlike the other columns, this one has an empty Description, but it follows the same
		/// setter pattern, with a 24-character limit.
		/// </summary>
		[DataObjectField(false, false, false, 24)]
		[Bindable(true), Description("")]
		[Required(ErrorMessage="XmlStatus is required")]
		public virtual string XmlStatus
		{
			get
			{
				return entityData.XmlStatus;
			}
			set
			{
				if (entityData.XmlStatus == value)
					return;

				OnPropertyChanging("XmlStatus");
				OnColumnChanging(ProductBarCodeColumn.XmlStatus, entityData.XmlStatus);
				entityData.XmlStatus = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.XmlStatus, entityData.XmlStatus);
				OnPropertyChanged("XmlStatus");
			}
		}		
		
		///<summary>
		/// 生产任务号
		///</summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(true), Description("生产任务号")]
		[Required(ErrorMessage="TaskNo is required")]
		public virtual string TaskNo
		{
			get
			{
				return entityData.TaskNo;
			}
			set
			{
				if (entityData.TaskNo == value)
					return;

				OnPropertyChanging("TaskNo");
				OnColumnChanging(ProductBarCodeColumn.TaskNo, entityData.TaskNo);
				entityData.TaskNo = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.TaskNo, entityData.TaskNo);
				OnPropertyChanged("TaskNo");
			}
		}		
		
		///<summary>
		/// 主机名
		///</summary>
		[DataObjectField(false, false, false, 32)]
		[Bindable(true), Description("主机名")]
		[Required(ErrorMessage="HostName is required")]
		public virtual string HostName
		{
			get
			{
				return entityData.HostName;
			}
			set
			{
				if (entityData.HostName == value)
					return;

				OnPropertyChanging("HostName");
				OnColumnChanging(ProductBarCodeColumn.HostName, entityData.HostName);
				entityData.HostName = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.HostName, entityData.HostName);
				OnPropertyChanged("HostName");
			}
		}		
		
		///<summary>
		/// 自定义1
		///</summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(true), Description("自定义1")]
		[Required(ErrorMessage="UserDef1 is required")]
		public virtual string UserDef1
		{
			get
			{
				return entityData.UserDef1;
			}
			set
			{
				// The four UserDef columns share the same setter pattern, with a 50-character
				// limit each and a NotNull rule each.
				if (entityData.UserDef1 == value)
					return;

				OnPropertyChanging("UserDef1");
				OnColumnChanging(ProductBarCodeColumn.UserDef1, entityData.UserDef1);
				entityData.UserDef1 = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.UserDef1, entityData.UserDef1);
				OnPropertyChanged("UserDef1");
			}
		}		
		
		///<summary>
		/// 自定义2
		///</summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(true), Description("自定义2")]
		[Required(ErrorMessage="UserDef2 is required")]
		public virtual string UserDef2
		{
			get
			{
				return entityData.UserDef2;
			}
			set
			{
				if (entityData.UserDef2 == value)
					return;

				OnPropertyChanging("UserDef2");
				OnColumnChanging(ProductBarCodeColumn.UserDef2, entityData.UserDef2);
				entityData.UserDef2 = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.UserDef2, entityData.UserDef2);
				OnPropertyChanged("UserDef2");
			}
		}		
		
		///<summary>
		/// 自定义3
		///</summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(true), Description("自定义3")]
		[Required(ErrorMessage="UserDef3 is required")]
		public virtual string UserDef3
		{
			get
			{
				return entityData.UserDef3;
			}
			set
			{
				if (entityData.UserDef3 == value)
					return;

				OnPropertyChanging("UserDef3");
				OnColumnChanging(ProductBarCodeColumn.UserDef3, entityData.UserDef3);
				entityData.UserDef3 = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.UserDef3, entityData.UserDef3);
				OnPropertyChanged("UserDef3");
			}
		}		
		
		///<summary>
		/// 自定义4
		///</summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(true), Description("自定义4")]
		[Required(ErrorMessage="UserDef4 is required")]
		public virtual string UserDef4
		{
			get
			{
				return entityData.UserDef4;
			}
			set
			{
				if (entityData.UserDef4 == value)
					return;

				OnPropertyChanging("UserDef4");
				OnColumnChanging(ProductBarCodeColumn.UserDef4, entityData.UserDef4);
				entityData.UserDef4 = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(ProductBarCodeColumn.UserDef4, entityData.UserDef4);
				OnPropertyChanged("UserDef4");
			}
		}		
		
		#endregion
		
		#region Validation Rules

		/// <summary>
		/// Registers two rules for each of the 29 columns: NotNull, and StringMaxLength with the
		/// same limit as the column's DataObjectField attribute, for example 24 for Code and 2 for
		/// CodeTag. The second argument is the display name used in messages. A fresh entity has a
		/// null Code while every other column starts as an empty string, so Code is the column the
		/// NotNull rule sees as null until it is set.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Code", "Code"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Code", "Code", 24)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ProductCode", "Product Code"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProductCode", "Product Code", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ProdutName", "Produt Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProdutName", "Produt Name", 200)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("CropCode", "Crop Code"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CropCode", "Crop Code", 100)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("CorpName", "Corp Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CorpName", "Corp Name", 200)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("GeneralName", "General Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("GeneralName", "General Name", 200)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("BatchNo", "Batch No"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BatchNo", "Batch No", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Specification", "Specification"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Specification", "Specification", 200)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MinPackUnit", "Min Pack Unit"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MinPackUnit", "Min Pack Unit", 8)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MinTagUnit", "Min Tag Unit"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MinTagUnit", "Min Tag Unit", 8)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("TagPackratio", "Tag Packratio"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TagPackratio", "Tag Packratio", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("TagRatio", "Tag Ratio"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TagRatio", "Tag Ratio", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("ProductDate", "Product Date"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProductDate", "Product Date", 16)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("SafeNameOperator", "Operator"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SafeNameOperator", "Operator", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Oprdate", "Oprdate"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Oprdate", "Oprdate", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Pzwh", "Pzwh"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Pzwh", "Pzwh", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("EntryDate", "Entry Date"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EntryDate", "Entry Date", 16)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("EntryUnit", "Entry Unit"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EntryUnit", "Entry Unit", 8)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Code2", "Code2"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Code2", "Code2", 24)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Code3", "Code3"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Code3", "Code3", 24)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("Code4", "Code4"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Code4", "Code4", 24)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("CodeTag", "Code Tag"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CodeTag", "Code Tag", 2)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("XmlStatus", "Xml Status"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("XmlStatus", "Xml Status", 24)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("TaskNo", "Task No"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TaskNo", "Task No", 50)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("HostName", "Host Name"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HostName", "Host Name", 32)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("UserDef1", "User Def1"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserDef1", "User Def1", 50)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("UserDef2", "User Def2"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserDef2", "User Def2", 50)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("UserDef3", "User Def3"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserDef3", "User Def3", 50)); 
			
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("UserDef4", "User Def4"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserDef4", "User Def4", 50)); 
			
		}
		
		#endregion
		
		#region Source Properties
		/// <summary>
		/// Table name used by code outside this class; it is fixed and does not depend on the
		/// derived type.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string TableName
		{
			get { return "ProductBarCode"; }
		}

		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			// A new array is built on every read, so callers may change it freely. The order
			// follows the property order and the count is 29. The SafeNameOperator property
			// appears here under its column name Operator.
			get { return new string[] {"Code"
														,"ProductCode"
														,"ProdutName"
														,"CropCode"
														,"CorpName"
														,"GeneralName"
														,"BatchNo"
														,"Specification"
														,"MinPackUnit"
														,"MinTagUnit"
														,"TagPackratio"
														,"TagRatio"
														,"ProductDate"
														,"Operator"
														,"Oprdate"
														,"Pzwh"
														,"EntryDate"
														,"EntryUnit"
														,"Code2"
														,"Code3"
														,"Code4"
														,"CodeTag"
														,"XmlStatus"
														,"TaskNo"
														,"HostName"
														,"UserDef1"
														,"UserDef2"
														,"UserDef3"
														,"UserDef4"
													 };
			}
		}
		#endregion

		#region ICloneableEx Members

		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises CancelAddNew unless entity events are suppressed. The delegate is copied to a
		/// local first, so a handler unsubscribing between the null check and the call cannot cause
		/// a null call.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		#endregion
        #region IEditableObject Members
		
        /// <summary>
        /// Clones the live data into backupData only when no edit is open. Nested BeginEdit calls,
        /// which binding controls can issue repeatedly, keep the first snapshot.
        /// </summary>
        void IEditableObject.BeginEdit()
        {
            if(!inTxn)
            {
                backupData = entityData.Clone() as ProductBarCodeEntityData;
                inTxn = true;
            }
        }
		
        /// <summary>
        /// Restores the backup, which also restores the entity state stored in it. If the item was
        /// created by a binding list and never committed, bindingIsNew is set, and the entity
        /// removes itself from its parent collection so the abandoned new row disappears. No column
        /// events are raised for the restored values.
        /// </summary>
        void IEditableObject.CancelEdit()
        {
            if(inTxn)
            {
                entityData = backupData;
                backupData = null;
                inTxn = false;
                if(bindingIsNew)
                {
                    if(parentCollection != null)
						parentCollection.Remove((ProductBarCode)this);
                }
            }
        }
		
        /// <summary>
        /// Commits the edit by dropping the backup. If anything is dirty, a binding-created item
        /// becomes Added and an Unchanged item becomes Changed. bindingIsNew is cleared on every
        /// commit, so a later CancelEdit no longer removes the item from its list.
        /// </summary>
        void IEditableObject.EndEdit()
        {
            if(inTxn)
            {
                backupData = null;
                if(IsDirty)
                {
                    if(bindingIsNew)
                    {
                        this.EntityState = EntityState.Added;
                        bindingIsNew = false;
                    }
                    else if(this.EntityState == EntityState.Unchanged)
                        this.EntityState = EntityState.Changed;
                }
                bindingIsNew = false;
                inTxn = false;
            }
        }
		
		/// <summary>
		/// The setter uses an as-cast, so any value that is not a TList&lt;ProductBarCode&gt; is
		/// stored as null and detaches the entity from its list.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{	
				parentCollection = value as TList<ProductBarCode>;
			}
		}

		/// <summary>
		/// Reports a change to the owning list only when events are not suppressed, no edit
		/// transaction is open and a list is attached. Edits made between BeginEdit and EndEdit are
		/// not reported one by one, and EndEdit itself does not call this method.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!this.SuppressEntityEvents && ! inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as ProductBarCode);
			}
			
		}
		
		#endregion
		
		#region ICloneable Members

		/// <summary>
		/// Return a copy of the ProductBarCode object
		/// </summary>
		/// <returns>Copy of the Entity</returns>
		protected virtual ProductBarCode Copy(IDictionary existingCopies)
		{
			// existingCopies maps each source object to its copy so that graphs of entities can
			// share one map. A null map is replaced by a fresh Hashtable. The Add call follows the
			// IDictionary contract and throws if this entity is already a key, so the same map
			// cannot copy the same entity twice.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			ProductBarCode newProductBarCode = new ProductBarCode();
			
			existingCopies.Add(this, newProductBarCode);
			
			// Suppression stops the copy's setters from raising ColumnChanging and ColumnChanged
			// and from notifying a parent list while the values are filled in. OnColumnChanging
			// still runs its tracking check, because that check sits outside the suppression
			// guard.
			newProductBarCode.SuppressEntityEvents = true;
			newProductBarCode.Code = Code;
			newProductBarCode.OriginalCode = OriginalCode;
			newProductBarCode.ProductCode = ProductCode;
			newProductBarCode.ProdutName = ProdutName;
			newProductBarCode.CropCode = CropCode;
			newProductBarCode.CorpName = CorpName;
			newProductBarCode.GeneralName = GeneralName;
			newProductBarCode.BatchNo = BatchNo;
			newProductBarCode.Specification = Specification;
			newProductBarCode.MinPackUnit = MinPackUnit;
			newProductBarCode.MinTagUnit = MinTagUnit;
			newProductBarCode.TagPackratio = TagPackratio;
			newProductBarCode.TagRatio = TagRatio;
			newProductBarCode.ProductDate = ProductDate;
			newProductBarCode.SafeNameOperator = SafeNameOperator;
			newProductBarCode.Oprdate = Oprdate;
			newProductBarCode.Pzwh = Pzwh;
			newProductBarCode.EntryDate = EntryDate;
			newProductBarCode.EntryUnit = EntryUnit;
			newProductBarCode.Code2 = Code2;
			newProductBarCode.Code3 = Code3;
			newProductBarCode.Code4 = Code4;
			newProductBarCode.CodeTag = CodeTag;
			newProductBarCode.XmlStatus = XmlStatus;
			newProductBarCode.TaskNo = TaskNo;
			newProductBarCode.HostName = HostName;
			newProductBarCode.UserDef1 = UserDef1;
			newProductBarCode.UserDef2 = UserDef2;
			newProductBarCode.UserDef3 = UserDef3;
			newProductBarCode.UserDef4 = UserDef4;
			// The state is copied last on purpose. The new object starts Added and the setters
			// only promote Unchanged, so without this line every copy would be Added. For example,
			// an Unchanged source gives a copy that stays Added through the setters and then
			// becomes Unchanged here. The snapshot is not copied, so the copy reports no property
			// changes until its own AcceptChanges.
			newProductBarCode.EntityState = this.EntityState;
			newProductBarCode.SuppressEntityEvents = false;
			return newProductBarCode;        
		}
		
		/// <summary>
		/// Return a copy of the ProductBarCode object
		/// </summary>
		/// <returns>Copy of the Entity</returns>
		public virtual ProductBarCode Copy()
		{
			// Copies with a fresh identity map.
			return Copy(null);
		}
		
		/// <summary>
		/// Create a copy of this object.
		/// </summary>
		/// <returns>Copy of the Entity</returns>
		public object Clone()
		{
			// ICloneable entry point; starts a fresh map like Copy().
			return this.Copy(null);
		}

		/// <summary>
		/// Clones the specified existing copies.
		/// </summary>
		/// <param name="existingCopies">The existing copies.</param>
		/// <returns></returns>
		public object Clone(IDictionary existingCopies)
		{
			// ICloneableEx entry point: passes the caller's map through so a graph copy can share
			// it.
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Makes a copy of object.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			// Null gives null; any ICloneable is cloned through its own Clone; anything else
			// throws NotSupportedException.
			if (x == null)
				return null;

			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		
		}

		/// <summary>
		/// Makes a copy of object.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">The existing copies.</param>
		/// <returns></returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
		
			// Tries ICloneableEx first so the caller's identity map travels along, and falls back
			// to plain ICloneable, which cannot take the map.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		

		#endregion
	
		#region Entity Copy Methods Overidden

		/// <summary>
		/// Return a copy of the ProductBarCode object
		/// </summary>
		/// <returns>Copy of the Entity</returns>
		public virtual ProductBarCode DeepCopy()
		{
			// Delegates the whole copy to EntityHelper.Clone rather than to the field-by-field
			// Copy above.
			return  EntityHelper.Clone<ProductBarCode>(this as ProductBarCode);
		}

		#endregion

		#region ICancelable

		public override void CancelChanges()
		{
			// Ends any open edit transaction first. That restores the backup and, for a
			// binding-created item, removes the entity from its list before the data is reset.
			System.ComponentModel.IEditableObject obj = this;
			obj.CancelEdit();

			// The live data is then replaced with a clone of the snapshot, or with a blank data
			// object when AcceptChanges never ran. A blank object carries the state Added, a null
			// Code and empty strings elsewhere. Cloning keeps later edits from changing the
			// snapshot itself.
			entityData = null;

			if (_originalData != null)
			{
				entityData = _originalData.Clone() as ProductBarCodeEntityData; 
			}
			else
			{
				entityData = new ProductBarCodeEntityData();
			}
		}

		#endregion

		#region Changed Methods

		/// <summary>
		/// Accepts the changes.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base class runs first, so the snapshot cloned afterwards captures any state
			// change the base makes. The snapshot is a clone, so later setter writes to the live
			// data do not reach it.
			base.AcceptChanges();
			_originalData = null;
			_originalData = entityData.Clone() as ProductBarCodeEntityData;
		}

		/// <summary>
		/// Determines whether a particular <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/> property has been changed.
		/// </summary>
		/// <param name="column">The <see cref="GarteZa.Logistics.Entities.ProductBarCodeColumn"/> to check.</param>
		/// <returns>
		/// <c>true</c> if the <see cref="GarteZa.Logistics.Entities.ProductBarCode"/> property has been changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(ProductBarCodeColumn column)
		{
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			// Compares the live value with the snapshot by string value; null against an empty
			// string counts as changed. A column value not listed falls through to false.
			switch (column)
			{
				case ProductBarCodeColumn.Code:
					return entityData.Code != _originalData.Code;
				case ProductBarCodeColumn.ProductCode:
					return entityData.ProductCode != _originalData.ProductCode;
				case ProductBarCodeColumn.ProdutName:
					return entityData.ProdutName != _originalData.ProdutName;
				case ProductBarCodeColumn.CropCode:
					return entityData.CropCode != _originalData.CropCode;
				case ProductBarCodeColumn.CorpName:
					return entityData.CorpName != _originalData.CorpName;
				case ProductBarCodeColumn.GeneralName:
					return entityData.GeneralName != _originalData.GeneralName;
				case ProductBarCodeColumn.BatchNo:
					return entityData.BatchNo != _originalData.BatchNo;
				case ProductBarCodeColumn.Specification:
					return entityData.Specification != _originalData.Specification;
				case ProductBarCodeColumn.MinPackUnit:
					return entityData.MinPackUnit != _originalData.MinPackUnit;
				case ProductBarCodeColumn.MinTagUnit:
					return entityData.MinTagUnit != _originalData.MinTagUnit;
				case ProductBarCodeColumn.TagPackratio:
					return entityData.TagPackratio != _originalData.TagPackratio;
				case ProductBarCodeColumn.TagRatio:
					return entityData.TagRatio != _originalData.TagRatio;
				case ProductBarCodeColumn.ProductDate:
					return entityData.ProductDate != _originalData.ProductDate;
				case ProductBarCodeColumn.SafeNameOperator:
					return entityData.SafeNameOperator != _originalData.SafeNameOperator;
				case ProductBarCodeColumn.Oprdate:
					return entityData.Oprdate != _originalData.Oprdate;
				case ProductBarCodeColumn.Pzwh:
					return entityData.Pzwh != _originalData.Pzwh;
				case ProductBarCodeColumn.EntryDate:
					return entityData.EntryDate != _originalData.EntryDate;
				case ProductBarCodeColumn.EntryUnit:
					return entityData.EntryUnit != _originalData.EntryUnit;
				case ProductBarCodeColumn.Code2:
					return entityData.Code2 != _originalData.Code2;
				case ProductBarCodeColumn.Code3:
					return entityData.Code3 != _originalData.Code3;
				case ProductBarCodeColumn.Code4:
					return entityData.Code4 != _originalData.Code4;
				case ProductBarCodeColumn.CodeTag:
					return entityData.CodeTag != _originalData.CodeTag;
				case ProductBarCodeColumn.XmlStatus:
					return entityData.XmlStatus != _originalData.XmlStatus;
				case ProductBarCodeColumn.TaskNo:
					return entityData.TaskNo != _originalData.TaskNo;
				case ProductBarCodeColumn.HostName:
					return entityData.HostName != _originalData.HostName;
				case ProductBarCodeColumn.UserDef1:
					return entityData.UserDef1 != _originalData.UserDef1;
				case ProductBarCodeColumn.UserDef2:
					return entityData.UserDef2 != _originalData.UserDef2;
				case ProductBarCodeColumn.UserDef3:
					return entityData.UserDef3 != _originalData.UserDef3;
				case ProductBarCodeColumn.UserDef4:
					return entityData.UserDef4 != _originalData.UserDef4;
				default:
					return false;
			}
		}


		/// <summary>
		/// Determines whether the specified column has been changed.
		/// </summary>
		/// <param name="columnName">The column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column has changed; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// Converts the name to the column enum through EntityHelper.GetEnumValue and
			// delegates, so the name has to match an enum member such as SafeNameOperator.
			return this.IsPropertyChanged(EntityHelper.GetEnumValue<ProductBarCodeColumn>(columnName));
		}


		/// <summary>
		/// Determines whether this instance has data changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance has data changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			// The conditional-or stops comparing once a difference is found. Only the 29 columns
			// are compared; OriginalCode and the entity state are not.
			bool _hasDataChanged = false; 
			_hasDataChanged = _hasDataChanged || (this.entityData.Code != this._originalData.Code);
			_hasDataChanged = _hasDataChanged || (this.entityData.ProductCode != this._originalData.ProductCode);
			_hasDataChanged = _hasDataChanged || (this.entityData.ProdutName != this._originalData.ProdutName);
			_hasDataChanged = _hasDataChanged || (this.entityData.CropCode != this._originalData.CropCode);
			_hasDataChanged = _hasDataChanged || (this.entityData.CorpName != this._originalData.CorpName);
			_hasDataChanged = _hasDataChanged || (this.entityData.GeneralName != this._originalData.GeneralName);
			_hasDataChanged = _hasDataChanged || (this.entityData.BatchNo != this._originalData.BatchNo);
			_hasDataChanged = _hasDataChanged || (this.entityData.Specification != this._originalData.Specification);
			_hasDataChanged = _hasDataChanged || (this.entityData.MinPackUnit != this._originalData.MinPackUnit);
			_hasDataChanged = _hasDataChanged || (this.entityData.MinTagUnit != this._originalData.MinTagUnit);
			_hasDataChanged = _hasDataChanged || (this.entityData.TagPackratio != this._originalData.TagPackratio);
			_hasDataChanged = _hasDataChanged || (this.entityData.TagRatio != this._originalData.TagRatio);
			_hasDataChanged = _hasDataChanged || (this.entityData.ProductDate != this._originalData.ProductDate);
			_hasDataChanged = _hasDataChanged || (this.entityData.SafeNameOperator != this._originalData.SafeNameOperator);
			_hasDataChanged = _hasDataChanged || (this.entityData.Oprdate != this._originalData.Oprdate);
			_hasDataChanged = _hasDataChanged || (this.entityData.Pzwh != this._originalData.Pzwh);
			_hasDataChanged = _hasDataChanged || (this.entityData.EntryDate != this._originalData.EntryDate);
			_hasDataChanged = _hasDataChanged || (this.entityData.EntryUnit != this._originalData.EntryUnit);
			_hasDataChanged = _hasDataChanged || (this.entityData.Code2 != this._originalData.Code2);
			_hasDataChanged = _hasDataChanged || (this.entityData.Code3 != this._originalData.Code3);
			_hasDataChanged = _hasDataChanged || (this.entityData.Code4 != this._originalData.Code4);
			_hasDataChanged = _hasDataChanged || (this.entityData.CodeTag != this._originalData.CodeTag);
			_hasDataChanged = _hasDataChanged || (this.entityData.XmlStatus != this._originalData.XmlStatus);
			_hasDataChanged = _hasDataChanged || (this.entityData.TaskNo != this._originalData.TaskNo);
			_hasDataChanged = _hasDataChanged || (this.entityData.HostName != this._originalData.HostName);
			_hasDataChanged = _hasDataChanged || (this.entityData.UserDef1 != this._originalData.UserDef1);
			_hasDataChanged = _hasDataChanged || (this.entityData.UserDef2 != this._originalData.UserDef2);
			_hasDataChanged = _hasDataChanged || (this.entityData.UserDef3 != this._originalData.UserDef3);
			_hasDataChanged = _hasDataChanged || (this.entityData.UserDef4 != this._originalData.UserDef4);

			return _hasDataChanged;
		}

		/// <summary>
		/// Get the original entity.
		/// </summary>
		/// <returns></returns>
		public ProductBarCode GetOriginalEntity()
		{
			// With a snapshot, rebuilds a new entity from its 29 values through the factory. That
			// entity is in the Added state, has no OriginalCode and has no snapshot of its own.
			// Without a snapshot, it returns a copy of the current entity instead, keeping the
			// current state.
			if (this._originalData != null)
				return (ProductBarCode.CreateProductBarCode(_originalData.Code, _originalData.ProductCode, _originalData.ProdutName, _originalData.CropCode, _originalData.CorpName, _originalData.GeneralName, _originalData.BatchNo, _originalData.Specification, _originalData.MinPackUnit, _originalData.MinTagUnit, _originalData.TagPackratio, _originalData.TagRatio, _originalData.ProductDate, _originalData.SafeNameOperator, _originalData.Oprdate, _originalData.Pzwh, _originalData.EntryDate, _originalData.EntryUnit, _originalData.Code2, _originalData.Code3, _originalData.Code4, _originalData.CodeTag, _originalData.XmlStatus, _originalData.TaskNo, _originalData.HostName, _originalData.UserDef1, _originalData.UserDef2, _originalData.UserDef3, _originalData.UserDef4));
			else
				return (ProductBarCode)this.Clone();
		}
		
		#endregion

		#region System.Object Members

		/// <summary>
		/// Determines whether the specified object is considered equal to this <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/>.
		/// </summary>
		/// <param name="Object1">The object to compare.</param>
		/// <returns>
		/// <c>true</c> if the objects are considered equal; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// Rejects null, DBNull and anything that is not a ProductBarCodeBase, then compares
			// values. Two different derived types holding the same 29 values compare equal.
			if (Object1 != null && Object1 != System.DBNull.Value && Object1 is ProductBarCodeBase)
				return ValueEquals(this, (ProductBarCodeBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// Returns a hash code for this <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/> suitable for
		/// indexing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>A hash code for this <see cref="GarteZa.Logistics.Entities.ProductBarCode"/>.</returns>
		public override int GetHashCode()
		{
			// XOR of the 29 column hashes, with null counted as 0. It uses the same columns as
			// ValueEquals, so equal entities hash alike. Equal strings in two columns cancel out;
			// for example, identical Code2 and Code3 values contribute nothing together. Because
			// the hash follows mutable values, changing a column after putting the entity into a
			// hash-based collection changes its hash.
			return (this.Code == null ? 0 : this.Code.GetHashCode()) ^ 
					(this.ProductCode == null ? 0 : this.ProductCode.GetHashCode()) ^ 
					(this.ProdutName == null ? 0 : this.ProdutName.GetHashCode()) ^ 
					(this.CropCode == null ? 0 : this.CropCode.GetHashCode()) ^ 
					(this.CorpName == null ? 0 : this.CorpName.GetHashCode()) ^ 
					(this.GeneralName == null ? 0 : this.GeneralName.GetHashCode()) ^ 
					(this.BatchNo == null ? 0 : this.BatchNo.GetHashCode()) ^ 
					(this.Specification == null ? 0 : this.Specification.GetHashCode()) ^ 
					(this.MinPackUnit == null ? 0 : this.MinPackUnit.GetHashCode()) ^ 
					(this.MinTagUnit == null ? 0 : this.MinTagUnit.GetHashCode()) ^ 
					(this.TagPackratio == null ? 0 : this.TagPackratio.GetHashCode()) ^ 
					(this.TagRatio == null ? 0 : this.TagRatio.GetHashCode()) ^ 
					(this.ProductDate == null ? 0 : this.ProductDate.GetHashCode()) ^ 
					(this.SafeNameOperator == null ? 0 : this.SafeNameOperator.GetHashCode()) ^ 
					(this.Oprdate == null ? 0 : this.Oprdate.GetHashCode()) ^ 
					(this.Pzwh == null ? 0 : this.Pzwh.GetHashCode()) ^ 
					(this.EntryDate == null ? 0 : this.EntryDate.GetHashCode()) ^ 
					(this.EntryUnit == null ? 0 : this.EntryUnit.GetHashCode()) ^ 
					(this.Code2 == null ? 0 : this.Code2.GetHashCode()) ^ 
					(this.Code3 == null ? 0 : this.Code3.GetHashCode()) ^ 
					(this.Code4 == null ? 0 : this.Code4.GetHashCode()) ^ 
					(this.CodeTag == null ? 0 : this.CodeTag.GetHashCode()) ^ 
					(this.XmlStatus == null ? 0 : this.XmlStatus.GetHashCode()) ^ 
					(this.TaskNo == null ? 0 : this.TaskNo.GetHashCode()) ^ 
					(this.HostName == null ? 0 : this.HostName.GetHashCode()) ^ 
					(this.UserDef1 == null ? 0 : this.UserDef1.GetHashCode()) ^ 
					(this.UserDef2 == null ? 0 : this.UserDef2.GetHashCode()) ^ 
					(this.UserDef3 == null ? 0 : this.UserDef3.GetHashCode()) ^ 
					(this.UserDef4 == null ? 0 : this.UserDef4.GetHashCode());
		}
		
		#endregion		

		/// <summary>
		/// Determines whether the specified <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/> instances are considered equal.
		/// </summary>
		/// <param name="toObject">The <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/> to compare to this instance.</param>
		/// <returns>
		/// <c>true</c> if the objects are considered equal; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(ProductBarCodeBase toObject)
		{
			// Typed overload: null is unequal, anything else goes to the shared value comparison.
			if (toObject == null)
				return false;

			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/> instances have the same value.
		/// </summary>
		/// <param name="Object1">The first <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="GarteZa.Logistics.Entities.ProductBarCodeBase"/> to compare. </param>
		/// <returns>
		/// <c>true</c> if the objects are considered equal; otherwise, <c>false</c>. If both
		/// <paramref name="Object1"/> and  <paramref name="Object2"/> are null, the method returns <c>true</c>.
		/// </returns>
		public static bool ValueEquals(ProductBarCodeBase Object1, ProductBarCodeBase Object2)
		{
			// Two nulls are equal. The XOR of the two null tests is true when exactly one side is
			// null, and that case is unequal. Every column is then compared without an early exit;
			// OriginalCode and the entity state are ignored.
			if (Object1 == null && Object2 == null)
				return true;
			else if (Object1 == null ^ Object2 == null)
				return false;
			
			bool equalObjects = true;
			if(Object1.Code != Object2.Code)
			{
				equalObjects = false;
			}
			if(Object1.ProductCode != Object2.ProductCode)
			{
				equalObjects = false;
			}
			if(Object1.ProdutName != Object2.ProdutName)
			{
				equalObjects = false;
			}
			if(Object1.CropCode != Object2.CropCode)
			{
				equalObjects = false;
			}
			if(Object1.CorpName != Object2.CorpName)
			{
				equalObjects = false;
			}
			if(Object1.GeneralName != Object2.GeneralName)
			{
				equalObjects = false;
			}
			if(Object1.BatchNo != Object2.BatchNo)
			{
				equalObjects = false;
			}
			if(Object1.Specification != Object2.Specification)
			{
				equalObjects = false;
			}
			if(Object1.MinPackUnit != Object2.MinPackUnit)
			{
				equalObjects = false;
			}
			if(Object1.MinTagUnit != Object2.MinTagUnit)
			{
				equalObjects = false;
			}
			if(Object1.TagPackratio != Object2.TagPackratio)
			{
				equalObjects = false;
			}
			if(Object1.TagRatio != Object2.TagRatio)
			{
				equalObjects = false;
			}
			if(Object1.ProductDate != Object2.ProductDate)
			{
				equalObjects = false;
			}
			if(Object1.SafeNameOperator != Object2.SafeNameOperator)
			{
				equalObjects = false;
			}
			if(Object1.Oprdate != Object2.Oprdate)
			{
				equalObjects = false;
			}
			if(Object1.Pzwh != Object2.Pzwh)
			{
				equalObjects = false;
			}
			if(Object1.EntryDate != Object2.EntryDate)
			{
				equalObjects = false;
			}
			if(Object1.EntryUnit != Object2.EntryUnit)
			{
				equalObjects = false;
			}
			if(Object1.Code2 != Object2.Code2)
			{
				equalObjects = false;
			}
			if(Object1.Code3 != Object2.Code3)
			{
				equalObjects = false;
			}
			if(Object1.Code4 != Object2.Code4)
			{
				equalObjects = false;
			}
			if(Object1.CodeTag != Object2.CodeTag)
			{
				equalObjects = false;
			}
			if(Object1.XmlStatus != Object2.XmlStatus)
			{
				equalObjects = false;
			}
			if(Object1.TaskNo != Object2.TaskNo)
			{
				equalObjects = false;
			}
			if(Object1.HostName != Object2.HostName)
			{
				equalObjects = false;
			}
			if(Object1.UserDef1 != Object2.UserDef1)
			{
				equalObjects = false;
			}
			if(Object1.UserDef2 != Object2.UserDef2)
			{
				equalObjects = false;
			}
			if(Object1.UserDef3 != Object2.UserDef3)
			{
				equalObjects = false;
			}
			if(Object1.UserDef4 != Object2.UserDef4)
			{
				equalObjects = false;
			}
			return equalObjects;
		}

		#region IComparable Members

		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		public virtual int CompareTo(object obj)
		{
			throw (new System.NotImplementedException());
		}

		#endregion
		#region IComponent Members

		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.ComponentModel.ISite"></see> associated with the <see cref="T:System.ComponentModel.IComponent"></see>, or null if the <see cref="T:System.ComponentModel.IComponent"></see> does not have an <see cref="T:System.ComponentModel.ISite"></see>.</returns>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}

		private System.ComponentModel.ISite _site = null;

		[field:NonSerialized]
		public event System.EventHandler Disposed;
        /// <summary>
		/// Clean up any resources being used.
        /// </summary>
		public virtual void Dispose()
		{
			// Detaches from the parent list before raising Disposed, so handlers can no longer
			// reach the list through this entity. SuppressFinalize tells the runtime that no
			// finalizer pass is needed.
			this.parentCollection = null;
			
            this.Dispose(true);
            
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the disposing path, with empty event arguments.
			if(disposing)
			{
				//Notify everyone we are done here.
				if (Disposed != null)
					Disposed(this, System.EventArgs.Empty);
			}
		}

		#endregion

		#region IProductBarCode Members


		#region EntityId

		[XmlIgnore]
		public virtual ProductBarCodeKey EntityId
		{
			get
			{
				// Created on first read and bound to this entity, so the Code setter always finds
				// a key to update.
				if (_entityId == null)
				{
					_entityId = new ProductBarCodeKey(this);
				}
				
				return _entityId;
			}
			set
			{
				// A non-null key is attached to this entity before it is stored. Setting null is
				// allowed, and the next read then builds a new key.
				if (value != null)
				{
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}

		#endregion
		
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get
			{
				// Stored in the data object rather than in a field of the entity, so clones,
				// backups and snapshots carry the state with them.
				return entityData.EntityState;
			}
			set
			{
				entityData.EntityState = value;
			}
		}
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once and cached as the type name, a pipe and Code; for example, a Code of
				// A1 gives ProductBarCode|A1. Later changes to Code do not update the cached key.
				// Code must be non-null on the first read, because ToString is called on it.
				if (null == entityTrackingKey)
					entityTrackingKey = new StringBuilder("ProductBarCode").Append("|").Append(this.Code.ToString()).ToString();
				
				return entityTrackingKey;
			}
			set
			{
				// Null assignments are ignored, so the cached key can be replaced but not cleared.
				if(null != value)
					entityTrackingKey = value;
			}
		}
		#endregion


		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
		public override string ToString()
		{
			// Placeholders 0 to 28 are the columns in property order, 29 is the newline, 30 is the
			// runtime type name printed first, and 31 is an error line added only when Error is
			// non-empty. Each column appears on its own line as a dash, its name and its value.
			return 
				String.Format(
					System.Globalization.CultureInfo.InvariantCulture,
					"{30}{29}- Code: {0}{29}- ProductCode: {1}{29}- ProdutName: {2}{29}- CropCode: {3}{29}- CorpName: {4}{29}- GeneralName: {5}{29}- BatchNo: {6}{29}- Specification: {7}{29}- MinPackUnit: {8}{29}- MinTagUnit: {9}{29}- TagPackratio: {10}{29}- TagRatio: {11}{29}- ProductDate: {12}{29}- SafeNameOperator: {13}{29}- Oprdate: {14}{29}- Pzwh: {15}{29}- EntryDate: {16}{29}- EntryUnit: {17}{29}- Code2: {18}{29}- Code3: {19}{29}- Code4: {20}{29}- CodeTag: {21}{29}- XmlStatus: {22}{29}- TaskNo: {23}{29}- HostName: {24}{29}- UserDef1: {25}{29}- UserDef2: {26}{29}- UserDef3: {27}{29}- UserDef4: {28}{29}{31}",
					this.Code, 
					this.ProductCode, 
					this.ProdutName, 
					this.CropCode, 
					this.CorpName, 
					this.GeneralName, 
					this.BatchNo, 
					this.Specification, 
					this.MinPackUnit, 
					this.MinTagUnit, 
					this.TagPackratio, 
					this.TagRatio, 
					this.ProductDate, 
					this.SafeNameOperator, 
					this.Oprdate, 
					this.Pzwh, 
					this.EntryDate, 
					this.EntryUnit, 
					this.Code2, 
					this.Code3, 
					this.Code4, 
					this.CodeTag, 
					this.XmlStatus, 
					this.TaskNo, 
					this.HostName, 
					this.UserDef1, 
					this.UserDef2, 
					this.UserDef3, 
					this.UserDef4, 
					Environment.NewLine,
					this.GetType(),
					this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error)
				);
		}

		/// <summary>
		/// Overload without a value: raises the same notification with a null value.
		/// </summary>
		public virtual void OnColumnChanging(ProductBarCodeColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Overload without a value, passing null to the full version.
		/// </summary>
		public virtual void OnColumnChanged(ProductBarCodeColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		public virtual void OnColumnChanging(ProductBarCodeColumn column, object value)
		{
			// When the entity is tracked, not Added, and the manager is not keeping changed
			// entities, tracking stops at the first column change. This check runs even when
			// entity events are suppressed, as during Copy.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && ! EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.entityTrackingKey);

			if (!this.SuppressEntityEvents)
			{ 
				ProductBarCodeEventHandler handler = this.ColumnChanging;
				if (handler != null)
				{
					handler(this, new ProductBarCodeEventArgs(column, value));
				}
			}
		}
		
		public virtual void OnColumnChanged(ProductBarCodeColumn column, object value)
		{
			// Raises ColumnChanged and then reports the change to the parent list. Both are
			// skipped together when events are suppressed.
			if (!this.SuppressEntityEvents)
			{ 
				ProductBarCodeEventHandler handler = this.ColumnChanged;
				if (handler != null)
				{
					handler(this, new ProductBarCodeEventArgs(column, value));
				}
				this.OnEntityChanged();
			}
		}
		#region Nested type: ProductBarCodeEntityData

		/// <summary>
		/// Entity data for <see cref="ProductBarCodeBase"/>
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ProductBarCodeEntityData : System.ICloneable, ICloneableEx
		{
			
			
			/// <summary>
			/// Code and OriginalCode start null; every other column starts as an empty string.
			/// </summary>
			public string Code;
			public string OriginalCode;
			public string ProductCode = string.Empty;
			public string ProdutName = string.Empty;
			public string CropCode = string.Empty;
			public string CorpName = string.Empty;
			public string GeneralName = string.Empty;
			public string BatchNo = string.Empty;
			public string Specification = string.Empty;
			public string MinPackUnit = string.Empty;
			public string MinTagUnit = string.Empty;
			public string TagPackratio = string.Empty;
			public string TagRatio = string.Empty;
			public string ProductDate = string.Empty;
			public string SafeNameOperator = string.Empty;
			public string Oprdate = string.Empty;
			public string Pzwh = string.Empty;
			public string EntryDate = string.Empty;
			public string EntryUnit = string.Empty;
			public string Code2 = string.Empty;
			public string Code3 = string.Empty;
			public string Code4 = string.Empty;
			public string CodeTag = string.Empty;
			public string XmlStatus = string.Empty;
			public string TaskNo = string.Empty;
			public string HostName = string.Empty;
			public string UserDef1 = string.Empty;
			public string UserDef2 = string.Empty;
			public string UserDef3 = string.Empty;
			public string UserDef4 = string.Empty;
			
			#region ICloneable Members
			/// <summary>
			/// Copies all 30 string fields and the state field by field; strings are immutable, so
			/// sharing them between copies is harmless. The entity relies on this copy for backups,
			/// snapshots and restores.
			/// </summary>
			public object Clone()
			{
				ProductBarCodeEntityData _tmp = new ProductBarCodeEntityData();
				
				_tmp.Code = Code;
				_tmp.OriginalCode = OriginalCode;
				_tmp.ProductCode = ProductCode;
				_tmp.ProdutName = ProdutName;
				_tmp.CropCode = CropCode;
				_tmp.CorpName = CorpName;
				_tmp.GeneralName = GeneralName;
				_tmp.BatchNo = BatchNo;
				_tmp.Specification = Specification;
				_tmp.MinPackUnit = MinPackUnit;
				_tmp.MinTagUnit = MinTagUnit;
				_tmp.TagPackratio = TagPackratio;
				_tmp.TagRatio = TagRatio;
				_tmp.ProductDate = ProductDate;
				_tmp.SafeNameOperator = SafeNameOperator;
				_tmp.Oprdate = Oprdate;
				_tmp.Pzwh = Pzwh;
				_tmp.EntryDate = EntryDate;
				_tmp.EntryUnit = EntryUnit;
				_tmp.Code2 = Code2;
				_tmp.Code3 = Code3;
				_tmp.Code4 = Code4;
				_tmp.CodeTag = CodeTag;
				_tmp.XmlStatus = XmlStatus;
				_tmp.TaskNo = TaskNo;
				_tmp.HostName = HostName;
				_tmp.UserDef1 = UserDef1;
				_tmp.UserDef2 = UserDef2;
				_tmp.UserDef3 = UserDef3;
				_tmp.UserDef4 = UserDef4;
				_tmp.EntityState = EntityState;
				return _tmp;
			}

			/// <summary>
			/// Produces the same field-by-field copy as Clone().
			/// </summary>
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				if(existingCopies == null)
					existingCopies = new Hashtable();

				ProductBarCodeEntityData _tmp = new ProductBarCodeEntityData();
				
				_tmp.Code = Code;
				_tmp.OriginalCode = OriginalCode;
				_tmp.ProductCode = ProductCode;
				_tmp.ProdutName = ProdutName;
				_tmp.CropCode = CropCode;
				_tmp.CorpName = CorpName;
				_tmp.GeneralName = GeneralName;
				_tmp.BatchNo = BatchNo;
				_tmp.Specification = Specification;
				_tmp.MinPackUnit = MinPackUnit;
				_tmp.MinTagUnit = MinTagUnit;
				_tmp.TagPackratio = TagPackratio;
				_tmp.TagRatio = TagRatio;
				_tmp.ProductDate = ProductDate;
				_tmp.SafeNameOperator = SafeNameOperator;
				_tmp.Oprdate = Oprdate;
				_tmp.Pzwh = Pzwh;
				_tmp.EntryDate = EntryDate;
				_tmp.EntryUnit = EntryUnit;
				_tmp.Code2 = Code2;
				_tmp.Code3 = Code3;
				_tmp.Code4 = Code4;
				_tmp.CodeTag = CodeTag;
				_tmp.XmlStatus = XmlStatus;
				_tmp.TaskNo = TaskNo;
				_tmp.HostName = HostName;
				_tmp.UserDef1 = UserDef1;
				_tmp.UserDef2 = UserDef2;
				_tmp.UserDef3 = UserDef3;
				_tmp.UserDef4 = UserDef4;
				_tmp.EntityState = EntityState;
				return _tmp;
			}
			#endregion
			
			#region EntityState
			/// <summary>
			/// Defaults to Added, so each new data object, and therefore each new entity or blank
			/// reset from CancelChanges, starts as Added.
			/// </summary>
			private GarteZa.Logistics.Entities.EntityState currentEntityState = EntityState.Added;
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get	{ return currentEntityState; }
				set { currentEntityState = value; }		
			}
			#endregion

		}
		#endregion Entity Data

		/// <summary>
		/// Signature used by the CancelAddNew event raised from OnCancelAddNew.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
	
	}
}
