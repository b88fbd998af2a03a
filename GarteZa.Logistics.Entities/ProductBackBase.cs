using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design;
using System.Collections;
using System.Text;
using System.Globalization;

using GarteZa.Logistics.Entities;

namespace GarteZa.Logistics.Entities
{
	#region ProductBackBase class
	/// <summary>
	/// This class is the base class for the ProductBack class, it cannot be instantiated.
	/// </summary>
		
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class ProductBackBase : EntityBase, IProductBack, IEntityId<ProductBackKey>, ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{	

		private GarteZa.Logistics.Entities.ProductBackBase.ProductBackEntityData entityData;
		private GarteZa.Logistics.Entities.ProductBackBase.ProductBackEntityData _originalData;
		private GarteZa.Logistics.Entities.ProductBackBase.ProductBackEntityData backupData;


		private string entityTrackingKey;
		[NonSerialized]		
		private TList<ProductBack> parentCollection;
		private ProductBackKey _entityId;
		
		#region Event

		/// <summary>Occurs when property values are changing. </summary>
		[field: NonSerialized] public event ProductBackEventHandler ColumnChanging;
		/// <summary>Occurs when property values are changed. </summary>
		[field: NonSerialized] public event ProductBackEventHandler ColumnChanged;
		
		#endregion
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBackBase"/> class.
		/// </summary>
		public ProductBackBase()
		{
			entityData = new ProductBackEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBackBase"/> class with the specified data.
		/// </summary>
		/// <param name="_corpName">Corp Name.</param>
		/// <param name="_productName">Product Name.</param>
		/// <param name="_pzwh">Pzwh.</param>
		/// <param name="_outDate">Out Date.</param>
		/// <param name="_batchNo">Batch No.</param>
		/// <param name="_safeNameOperator">Operator.</param>
		/// <param name="_oprDate">Opr Date.</param>
		/// <param name="_toProvince">To Province.</param>
		/// <param name="_code">Code.</param>
		/// <param name="_toCity">To City.</param>
		/// <param name="_toCounty">To County.</param>
		/// <param name="_toUnit">To Unit.</param>
		/// <param name="_outQty">Out Qty.</param>
		/// <param name="_productCode">Product Code.</param>
		/// <param name="_cropCode">Crop Code.</param>
		/// <param name="_generalName">General Name.</param>
		/// <param name="_xmlStatus">Xml Status.</param>
		public ProductBackBase(System.String _corpName, System.String _productName, System.String _pzwh, System.String _outDate, System.String _batchNo, System.String _safeNameOperator, System.String _oprDate, System.String _toProvince, System.String _code, System.String _toCity, System.String _toCounty, System.String _toUnit, System.Int32 _outQty, System.String _productCode, System.String _cropCode, System.String _generalName, System.String _xmlStatus)
		{
			entityData = new ProductBackEntityData();
			backupData = null;

			// These assignments go through the setters, so change events fire during construction.
			// A new entity's state stays Added.
			this.CorpName = _corpName;
			this.ProductName = _productName;
			this.Pzwh = _pzwh;
			this.OutDate = _outDate;
			this.BatchNo = _batchNo;
			this.SafeNameOperator = _safeNameOperator;
			this.OprDate = _oprDate;
			this.ToProvince = _toProvince;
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
		#region Factory Methods
		
		/// <summary>
		/// Create a ProductBack object with the specified data.
		/// </summary>
		/// <param name="_corpName">Corp Name.</param>
		/// <param name="_productName">Product Name.</param>
		/// <param name="_pzwh">Pzwh.</param>
		/// <param name="_outDate">Out Date.</param>
		/// <param name="_batchNo">Batch No.</param>
		/// <param name="_safeNameOperator">Operator.</param>
		/// <param name="_oprDate">Opr Date.</param>
		/// <param name="_toProvince">To Province.</param>
		/// <param name="_code">Code.</param>
		/// <param name="_toCity">To City.</param>
		/// <param name="_toCounty">To County.</param>
		/// <param name="_toUnit">To Unit.</param>
		/// <param name="_outQty">Out Qty.</param>
		/// <param name="_productCode">Product Code.</param>
		/// <param name="_cropCode">Crop Code.</param>
		/// <param name="_generalName">General Name.</param>
		/// <param name="_xmlStatus">Xml Status.</param>
		public static ProductBack CreateProductBack(System.String _corpName, System.String _productName, System.String _pzwh, System.String _outDate, System.String _batchNo, System.String _safeNameOperator, System.String _oprDate, System.String _toProvince, System.String _code, System.String _toCity, System.String _toCounty, System.String _toUnit, System.Int32 _outQty, System.String _productCode, System.String _cropCode, System.String _generalName, System.String _xmlStatus)
		{
			// This builds the concrete ProductBack through its public setters. A null argument
			// passes straight through and only fails later at validation or hashing.
			ProductBack newProductBack = new ProductBack();
			newProductBack.CorpName = _corpName;
			newProductBack.ProductName = _productName;
			newProductBack.Pzwh = _pzwh;
			newProductBack.OutDate = _outDate;
			newProductBack.BatchNo = _batchNo;
			newProductBack.SafeNameOperator = _safeNameOperator;
			newProductBack.OprDate = _oprDate;
			newProductBack.ToProvince = _toProvince;
			newProductBack.Code = _code;
			newProductBack.ToCity = _toCity;
			newProductBack.ToCounty = _toCounty;
			newProductBack.ToUnit = _toUnit;
			newProductBack.OutQty = _outQty;
			newProductBack.ProductCode = _productCode;
			newProductBack.CropCode = _cropCode;
			newProductBack.GeneralName = _generalName;
			newProductBack.XmlStatus = _xmlStatus;
			return newProductBack;
		}
		
		#endregion Factory Methods
		
		#region Properties	
		
			
		/// <summary>
		/// Corp Name.	
		/// </summary>
		[Required(ErrorMessage = "CorpName is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 200)]
		public virtual System.String CorpName
		{
			get
			{
				return entityData.CorpName;
			}

			set
			{
				// An equal value returns early, so no events fire and the state does not change.
				// The same applies to every setter below.
				if (entityData.CorpName == value)
					return;

				// Order matters: the changing events see the old value, the data is written, the
				// state is flagged, and then the changed events see the new value.
				OnPropertyChanging("CorpName");
				this.OnColumnChanging(ProductBackColumn.CorpName, entityData.CorpName);

				entityData.CorpName = value;
				// Only Unchanged moves to Changed. Added and other states are kept, so a new row
				// stays Added through edits.
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.CorpName, entityData.CorpName);
				OnPropertyChanged("CorpName");
			}
		}		
		
		
			
		/// <summary>
		/// Product Name.	
		/// </summary>
		[Required(ErrorMessage = "ProductName is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 200)]
		public virtual System.String ProductName
		{
			get
			{
				return entityData.ProductName;
			}

			set
			{
				if (entityData.ProductName == value)
					return;

				OnPropertyChanging("ProductName");
				this.OnColumnChanging(ProductBackColumn.ProductName, entityData.ProductName);

				entityData.ProductName = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.ProductName, entityData.ProductName);
				OnPropertyChanged("ProductName");
			}
		}		
		
		
			
		/// <summary>
		/// Pzwh.	
		/// </summary>
		[Required(ErrorMessage = "Pzwh is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 32)]
		public virtual System.String Pzwh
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
				this.OnColumnChanging(ProductBackColumn.Pzwh, entityData.Pzwh);

				entityData.Pzwh = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.Pzwh, entityData.Pzwh);
				OnPropertyChanged("Pzwh");
			}
		}		
		
		
			
		/// <summary>
		/// Out Date.	
		/// </summary>
		[Required(ErrorMessage = "OutDate is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 16)]
		public virtual System.String OutDate
		{
			get
			{
				return entityData.OutDate;
			}

			set
			{
				if (entityData.OutDate == value)
					return;

				OnPropertyChanging("OutDate");
				this.OnColumnChanging(ProductBackColumn.OutDate, entityData.OutDate);

				entityData.OutDate = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.OutDate, entityData.OutDate);
				OnPropertyChanged("OutDate");
			}
		}		
		
		
			
		/// <summary>
		/// Batch No.	
		/// </summary>
		[Required(ErrorMessage = "BatchNo is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 32)]
		public virtual System.String BatchNo
		{
			get
			{
				return entityData.BatchNo;
			}

			set
			{
				if (entityData.BatchNo == value)
					return;

				OnPropertyChanging("BatchNo");
				this.OnColumnChanging(ProductBackColumn.BatchNo, entityData.BatchNo);

				entityData.BatchNo = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.BatchNo, entityData.BatchNo);
				OnPropertyChanged("BatchNo");
			}
		}		
		
		
			
		/// <summary>
		/// Operator.	
		/// </summary>
		[Required(ErrorMessage = "SafeNameOperator is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 32)]
		public virtual System.String SafeNameOperator
		{
			get
			{
				return entityData.SafeNameOperator;
			}

			set
			{
				if (entityData.SafeNameOperator == value)
					return;

				OnPropertyChanging("SafeNameOperator");
				this.OnColumnChanging(ProductBackColumn.SafeNameOperator, entityData.SafeNameOperator);

				entityData.SafeNameOperator = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.SafeNameOperator, entityData.SafeNameOperator);
				OnPropertyChanged("SafeNameOperator");
			}
		}		
		
		
			
		/// <summary>
		/// Opr Date.	
		/// </summary>
		[Required(ErrorMessage = "OprDate is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 16)]
		public virtual System.String OprDate
		{
			get
			{
				return entityData.OprDate;
			}

			set
			{
				if (entityData.OprDate == value)
					return;

				OnPropertyChanging("OprDate");
				this.OnColumnChanging(ProductBackColumn.OprDate, entityData.OprDate);

				entityData.OprDate = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.OprDate, entityData.OprDate);
				OnPropertyChanged("OprDate");
			}
		}		
		
		
			
		/// <summary>
		/// To Province.	
		/// </summary>
		[Required(ErrorMessage = "ToProvince is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 100)]
		public virtual System.String ToProvince
		{
			get
			{
				return entityData.ToProvince;
			}

			set
			{
				if (entityData.ToProvince == value)
					return;

				OnPropertyChanging("ToProvince");
				this.OnColumnChanging(ProductBackColumn.ToProvince, entityData.ToProvince);

				entityData.ToProvince = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.ToProvince, entityData.ToProvince);
				OnPropertyChanged("ToProvince");
			}
		}		
		
		
			
		/// <summary>
		/// Code.	
		/// </summary>
		[Required(ErrorMessage = "Code is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(true, false, false, 128)]
		public virtual System.String Code
		{
			get
			{
				return entityData.Code;
			}

			set
			{
				if (entityData.Code == value)
					return;

				OnPropertyChanging("Code");
				this.OnColumnChanging(ProductBackColumn.Code, entityData.Code);

				entityData.Code = value;
				// The key object is kept in step with Code. Reading EntityId creates the key
				// lazily on first use, bound to this entity.
				EntityId.Code = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.Code, entityData.Code);
				OnPropertyChanged("Code");
			}
		}	
		[Browsable(false)]
		public virtual System.String OriginalCode
		{
			get
			{
				return entityData.OriginalCode;
			}
			set
			{
				entityData.OriginalCode = value;
			}
		}
			
		/// <summary>
		/// To City.	
		/// </summary>
		[Required(ErrorMessage = "ToCity is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 32)]
		public virtual System.String ToCity
		{
			get
			{
				return entityData.ToCity;
			}

			set
			{
				if (entityData.ToCity == value)
					return;

				OnPropertyChanging("ToCity");
				this.OnColumnChanging(ProductBackColumn.ToCity, entityData.ToCity);

				entityData.ToCity = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.ToCity, entityData.ToCity);
				OnPropertyChanged("ToCity");
			}
		}		
		
		
			
		/// <summary>
		/// To County.	
		/// </summary>
		[Required(ErrorMessage = "ToCounty is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 128)]
		public virtual System.String ToCounty
		{
			get
			{
				return entityData.ToCounty;
			}

			set
			{
				if (entityData.ToCounty == value)
					return;

				OnPropertyChanging("ToCounty");
				this.OnColumnChanging(ProductBackColumn.ToCounty, entityData.ToCounty);

				entityData.ToCounty = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.ToCounty, entityData.ToCounty);
				OnPropertyChanged("ToCounty");
			}
		}		
		
		
			
		/// <summary>
		/// To Unit.	
		/// </summary>
		[Required(ErrorMessage = "ToUnit is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 100)]
		public virtual System.String ToUnit
		{
			get
			{
				return entityData.ToUnit;
			}

			set
			{
				if (entityData.ToUnit == value)
					return;

				OnPropertyChanging("ToUnit");
				this.OnColumnChanging(ProductBackColumn.ToUnit, entityData.ToUnit);

				entityData.ToUnit = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.ToUnit, entityData.ToUnit);
				OnPropertyChanged("ToUnit");
			}
		}		
		
		
			
		/// <summary>
		/// Out Qty.	
		/// </summary>
		[Required(ErrorMessage = "OutQty is required")]		
		/// <value>This type is Int32.</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 OutQty
		{
			get
			{
				return entityData.OutQty;
			}

			set
			{
				if (entityData.OutQty == value)
					return;

				OnPropertyChanging("OutQty");
				this.OnColumnChanging(ProductBackColumn.OutQty, entityData.OutQty);

				entityData.OutQty = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.OutQty, entityData.OutQty);
				OnPropertyChanged("OutQty");
			}
		}		
		
		
			
		/// <summary>
		/// Product Code.	
		/// </summary>
		[Required(ErrorMessage = "ProductCode is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 100)]
		public virtual System.String ProductCode
		{
			get
			{
				return entityData.ProductCode;
			}

			set
			{
				if (entityData.ProductCode == value)
					return;

				OnPropertyChanging("ProductCode");
				this.OnColumnChanging(ProductBackColumn.ProductCode, entityData.ProductCode);

				entityData.ProductCode = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.ProductCode, entityData.ProductCode);
				OnPropertyChanged("ProductCode");
			}
		}		
		
		
			
		/// <summary>
		/// Crop Code.	
		/// </summary>
		[Required(ErrorMessage = "CropCode is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 100)]
		public virtual System.String CropCode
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
				this.OnColumnChanging(ProductBackColumn.CropCode, entityData.CropCode);

				entityData.CropCode = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.CropCode, entityData.CropCode);
				OnPropertyChanged("CropCode");
			}
		}		
		
		
			
		/// <summary>
		/// General Name.	
		/// </summary>
		[Required(ErrorMessage = "GeneralName is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 200)]
		public virtual System.String GeneralName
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
				this.OnColumnChanging(ProductBackColumn.GeneralName, entityData.GeneralName);

				entityData.GeneralName = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.GeneralName, entityData.GeneralName);
				OnPropertyChanged("GeneralName");
			}
		}		
		
		
			
		/// <summary>
		/// Xml Status.	
		/// </summary>
		[Required(ErrorMessage = "XmlStatus is required")]		
		/// <value>This type is nvarchar .</value>
		[DescriptionAttribute("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 16)]
		public virtual System.String XmlStatus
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
				this.OnColumnChanging(ProductBackColumn.XmlStatus, entityData.XmlStatus);

				entityData.XmlStatus = value;
				if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				
				this.OnColumnChanged(ProductBackColumn.XmlStatus, entityData.XmlStatus);
				OnPropertyChanged("XmlStatus");
			}
		}			
		#endregion
	
		#region Source Code Rules

		protected override void AddValidationRules()
		{
			#region CorpName
			// Each field gets a not-null rule and a maximum-length rule that match its storage
			// column width. OutQty is an int and has no rule here.
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("CorpName", "Corp Name"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("CorpName", "Corp Name", 200));
			#endregion CorpName
			
			#region ProductName
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("ProductName", "Product Name"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("ProductName", "Product Name", 200));
			#endregion ProductName
			
			#region Pzwh
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("Pzwh", "Pzwh"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("Pzwh", "Pzwh", 32));
			#endregion Pzwh
			
			#region OutDate
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("OutDate", "Out Date"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("OutDate", "Out Date", 16));
			#endregion OutDate
			
			#region BatchNo
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("BatchNo", "Batch No"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("BatchNo", "Batch No", 32));
			#endregion BatchNo
			
			#region SafeNameOperator
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("SafeNameOperator", "Operator"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("SafeNameOperator", "Operator", 32));
			#endregion SafeNameOperator
			
			#region OprDate
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("OprDate", "Opr Date"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("OprDate", "Opr Date", 16));
			#endregion OprDate
			
			#region ToProvince
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("ToProvince", "To Province"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("ToProvince", "To Province", 100));
			#endregion ToProvince
			
			#region Code
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("Code", "Code"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("Code", "Code", 128));
			#endregion Code
			
			#region ToCity
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("ToCity", "To City"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("ToCity", "To City", 32));
			#endregion ToCity
			
			#region ToCounty
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("ToCounty", "To County"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("ToCounty", "To County", 128));
			#endregion ToCounty
			
			#region ToUnit
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("ToUnit", "To Unit"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("ToUnit", "To Unit", 100));
			#endregion ToUnit
			
			#region ProductCode
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("ProductCode", "Product Code"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("ProductCode", "Product Code", 100));
			#endregion ProductCode
			
			#region CropCode
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("CropCode", "Crop Code"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("CropCode", "Crop Code", 100));
			#endregion CropCode
			
			#region GeneralName
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("GeneralName", "General Name"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("GeneralName", "General Name", 200));
			#endregion GeneralName
			
			#region XmlStatus
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.NotNull, new GarteZa.Logistics.Entities.Validation.ValidationRuleArgs("XmlStatus", "Xml Status"));
			ValidationRules.AddRule(GarteZa.Logistics.Entities.Validation.CommonRules.StringMaxLength, new GarteZa.Logistics.Entities.Validation.CommonRules.MaxLengthRuleArgs("XmlStatus", "Xml Status", 16));
			#endregion XmlStatus
			
		}
		#endregion
	
		#region Properties Collection

		/// <summary>
		/// Gets the name of the underlying table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "ProductBack"; }
		}
		
		/// <summary>
		/// Get a string array of the Properties
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			// These are storage column names. The sixth is "Operator", not the property name
			// SafeNameOperator, so it cannot be mapped to properties by name.
			get { return new string[] {"CorpName", "ProductName", "Pzwh", "OutDate", "BatchNo", "Operator", "OprDate", "ToProvince", "Code", "ToCity", "ToCounty", "ToUnit", "OutQty", "ProductCode", "CropCode", "GeneralName", "XmlStatus"}; }
		}		
		#endregion
		#region CancelAddNewEventHandler
		/// <summary>
		/// Represents the method that handles the  <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		/// <summary>
		/// Triggers your delegate (if any) on any canceled AddNew operation.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Triggers the subscribed delegate on any canceled AddNew operation.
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
		
		#region IEditableObject members
		
		private bool inTxn = false;
		
		void System.ComponentModel.IEditableObject.BeginEdit() 
		{
			if (!inTxn) 
			{
				// The snapshot is taken only on the first BeginEdit. Nested calls keep the
				// outermost state, as the binding contract expects.
				backupData = entityData.Clone() as ProductBackEntityData;
				
				this.inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit() 
		{
			if (this.inTxn) 
			{
				// The whole data object is swapped back, which also restores EntityState as it was
				// at BeginEdit.
				this.entityData = this.backupData;
				backupData = null;
				this.inTxn = false;
				
				// A row added through binding is dropped from its list when its edit is cancelled.
				if (this.bindingIsNew)
				{
					// bindingIsNew stays set here; only EndEdit clears it.
					if(this.parentCollection != null)
						this.parentCollection.Remove(this as ProductBack);
				}
			}

		}
		
		void System.ComponentModel.IEditableObject.EndEdit() 
		{
			if (this.inTxn) 
			{
				backupData = null;
				// Only a dirty row changes state. A new binding row becomes Added; an existing
				// Unchanged one becomes Changed.
				if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
						EntityState = EntityState.Changed;
				}
				// This is cleared even when nothing changed, so a later cancel no longer removes
				// the row.
				bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion

		#region Parent Encapsulation

		/// <summary>
       ///Gets or Sets the underlying EntityList this entity is a member of
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<ProductBack>; }	
		}

		private void OnEntityChanged()
		{
			// List notifications are held back while a binding edit is open or events are
			// suppressed, so the list hears nothing until EndEdit.
			if (!SuppressEntityEvents && !inTxn)
			{
				if(parentCollection != null)
				{
					parentCollection.EntityChanged(this as ProductBack);
				}
			}
		}
		#endregion
		
		#region Copy Methods
		/// <summary>
		/// Copies data from the calling instance to a new destination instance, including a new identity.
		/// </summary>
		protected virtual ProductBack Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			
			ProductBack newProductBack = new ProductBack();
			// The copy is registered before any field is set, so a graph that cycles back to this
			// entity reuses the copy. Copying the same instance twice into one dictionary throws
			// on Add.
			existingCopies.Add(this, newProductBack);
			{
				// Events are suppressed so that filling the copy raises no change events and does
				// not touch a parent list. The copy has none anyway.
				newProductBack.SuppressEntityEvents = true;
				newProductBack.CorpName = this.CorpName;
				newProductBack.ProductName = this.ProductName;
				newProductBack.Pzwh = this.Pzwh;
				newProductBack.OutDate = this.OutDate;
				newProductBack.BatchNo = this.BatchNo;
				newProductBack.SafeNameOperator = this.SafeNameOperator;
				newProductBack.OprDate = this.OprDate;
				newProductBack.ToProvince = this.ToProvince;
				// The Code setter also updates the copy's own EntityId, so the copy gets a
				// separate key.
				newProductBack.Code = this.Code;
				newProductBack.OriginalCode = this.OriginalCode;
				newProductBack.ToCity = this.ToCity;
				newProductBack.ToCounty = this.ToCounty;
				newProductBack.ToUnit = this.ToUnit;
				newProductBack.OutQty = this.OutQty;
				newProductBack.ProductCode = this.ProductCode;
				newProductBack.CropCode = this.CropCode;
				newProductBack.GeneralName = this.GeneralName;
				newProductBack.XmlStatus = this.XmlStatus;
	
				// The state is set after the fields, because each setter would otherwise move an
				// Unchanged copy to Changed. The copy's _originalData stays null.
				newProductBack.EntityState = this.EntityState;
				
				newProductBack.SuppressEntityEvents = false;
				
			}
			return newProductBack;
		}
		
		/// <summary>
		/// Copies data from the calling instance to a new destination instance, including a new identity.
		/// </summary>
		public virtual ProductBack Copy()
		{
			return this.Copy(null);	
		}

		#region ICloneable Members
		
		/// <summary>
		/// Creates a new <see cref="ProductBack"/> object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="ProductBack"/> object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}		
		#endregion

		#region ICloneableEx
		/// <summary>
		/// Creates a new <see cref="ProductBack" /> object that is a copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">A dictionary of already copied entities.</param>
		/// <returns>A new <see cref="ProductBack" /> object that is a copy of this instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the supplied object.
		/// </summary>
		/// <remarks>If the instance is null, null is returned.</remarks>
		/// <returns>A new object that is a copy of this instance.</returns>
		/// <exception cref="NotSupportedException">This object does not support Cloning</exception>
		public static object MakeCopyOf(object x)
		{
			if (x == null) return null;

			if (x is ICloneable)
			{
				// A null argument returns null. Anything that is not cloneable throws
				// NotSupportedException.
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the supplied object.
		/// </summary>
		/// <param name="x">Object to Copy.</param>
		/// <param name="existingCopies">A dictionary of already copied entities.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		/// <exception cref="NotSupportedException">This object does not support Cloning</exception>
		/// <remarks>If the instance is null, null is returned.</remarks>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;

			if (x is ICloneableEx)
			{
				// ICloneableEx is preferred, so the shared copy dictionary flows into nested
				// entities.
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
		#endregion
		#region DeepCopy
		/// <summary>
		/// Typesafe .Clone
		/// </summary>
		/// <returns>A new ProductBack instance, which is a deep copy of the current instance.</returns>
		/// <remarks>This Method calls the Copy Method of the object children, it's a deep copy.</remarks>
		public virtual ProductBack DeepCopy()
		{
			return EntityHelper.Clone(this as ProductBack);
		}
		#endregion
		
		#endregion
		#region IsChanged Methods
				
		/// <summary>
		/// Cancel all changes
		/// </summary>
		public override void CancelChanges()
		{
			System.ComponentModel.IEditableObject obj = this as System.ComponentModel.IEditableObject;
			obj.CancelEdit();
			
			// CancelEdit runs first so an open edit does not later swap backupData back over the
			// restored data. Then the data is reset to the accepted snapshot, or to blank defaults
			// if none was ever accepted. The EntityState is reset as well, because it lives in the
			// data.
			this.entityData = null;
			if(_originalData != null)
			{
				this.entityData = _originalData.Clone() as ProductBackBase.ProductBackEntityData;
			}
			else {
				this.entityData = new ProductBackBase.ProductBackEntityData();
			}
		}

		/// <summary>
		/// Accepts all changes
		/// </summary>
        public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is a clone, so later edits to entityData do not alter it. EntityState
			// is copied with it.
			_originalData = this.entityData.Clone() as ProductBackBase.ProductBackEntityData;
		}
		#region IsPropertyChanged
		/// <summary>
		/// Determines whether the specific <see cref="ProductBackColumn" /> property has been modified.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the specific <see cref="ProductBackColumn" /> property has been modified; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(ProductBackColumn column)
		{
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			switch (column)
			{
				case ProductBackColumn.CorpName:
					// Unknown columns return false.
					return entityData.CorpName != _originalData.CorpName;
				case ProductBackColumn.ProductName:
					return entityData.ProductName != _originalData.ProductName;
				case ProductBackColumn.Pzwh:
					return entityData.Pzwh != _originalData.Pzwh;
				case ProductBackColumn.OutDate:
					return entityData.OutDate != _originalData.OutDate;
				case ProductBackColumn.BatchNo:
					return entityData.BatchNo != _originalData.BatchNo;
				case ProductBackColumn.SafeNameOperator:
					return entityData.SafeNameOperator != _originalData.SafeNameOperator;
				case ProductBackColumn.OprDate:
					return entityData.OprDate != _originalData.OprDate;
				case ProductBackColumn.ToProvince:
					return entityData.ToProvince != _originalData.ToProvince;
				case ProductBackColumn.Code:
					return entityData.Code != _originalData.Code;
				case ProductBackColumn.ToCity:
					return entityData.ToCity != _originalData.ToCity;
				case ProductBackColumn.ToCounty:
					return entityData.ToCounty != _originalData.ToCounty;
				case ProductBackColumn.ToUnit:
					return entityData.ToUnit != _originalData.ToUnit;
				case ProductBackColumn.OutQty:
					return entityData.OutQty != _originalData.OutQty;
				case ProductBackColumn.ProductCode:
					return entityData.ProductCode != _originalData.ProductCode;
				case ProductBackColumn.CropCode:
					return entityData.CropCode != _originalData.CropCode;
				case ProductBackColumn.GeneralName:
					return entityData.GeneralName != _originalData.GeneralName;
				case ProductBackColumn.XmlStatus:
					return entityData.XmlStatus != _originalData.XmlStatus;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the specific <see cref="ProductBackColumn" /> property has been modified.
		/// </summary>
		/// <param name="columnName">The name of the property to evaluate.</param>
		/// <returns>
		/// 	<c>true</c> if the specific <see cref="ProductBackColumn" /> property has been modified; otherwise, <c>false</c>.
		/// </returns>
		public override bool IsPropertyChanged(string columnName)
		{
			// The string is mapped to the column enum. A name that the helper cannot map follows
			// that helper's behaviour.
			return IsPropertyChanged(EntityHelper.GetEnumValue<ProductBackColumn>(columnName));
		}
		#endregion
		/// <summary>
		/// Determines if the underlying data has been changed.
		/// </summary>
		/// <returns>True if the underlying data has been changed.</returns>
		public bool HasDataChanged()
		{
			// Without a snapshot (AcceptChanges never ran) the current data counts as the original,
			// as in GetOriginalEntity.
			if (_originalData == null)
				return false;
			// Every field is compared with no early exit.
			bool result = false;
			result = result || entityData.CorpName != _originalData.CorpName;
			result = result || entityData.ProductName != _originalData.ProductName;
			result = result || entityData.Pzwh != _originalData.Pzwh;
			result = result || entityData.OutDate != _originalData.OutDate;
			result = result || entityData.BatchNo != _originalData.BatchNo;
			result = result || entityData.SafeNameOperator != _originalData.SafeNameOperator;
			result = result || entityData.OprDate != _originalData.OprDate;
			result = result || entityData.ToProvince != _originalData.ToProvince;
			result = result || entityData.Code != _originalData.Code;
			result = result || entityData.ToCity != _originalData.ToCity;
			result = result || entityData.ToCounty != _originalData.ToCounty;
			result = result || entityData.ToUnit != _originalData.ToUnit;
			result = result || entityData.OutQty != _originalData.OutQty;
			result = result || entityData.ProductCode != _originalData.ProductCode;
			result = result || entityData.CropCode != _originalData.CropCode;
			result = result || entityData.GeneralName != _originalData.GeneralName;
			result = result || entityData.XmlStatus != _originalData.XmlStatus;
			return result;
		}

		/// <summary>
		/// Gets the entity's original values.
		/// </summary>
		/// <returns>A clone of the entity with the original values.</returns>
		public ProductBack GetOriginalEntity()
		{
			// Without an accepted snapshot, this falls back to a copy of the current values, so
			// the "original" then equals the current state.
			if(_originalData != null)
				return ProductBackBase.CreateProductBack(_originalData.CorpName, _originalData.ProductName, _originalData.Pzwh, _originalData.OutDate, _originalData.BatchNo, _originalData.SafeNameOperator, _originalData.OprDate, _originalData.ToProvince, _originalData.Code, _originalData.ToCity, _originalData.ToCounty, _originalData.ToUnit, _originalData.OutQty, _originalData.ProductCode, _originalData.CropCode, _originalData.GeneralName, _originalData.XmlStatus);
			else
				return this.Clone() as ProductBack;
		}
		#endregion

		#region Equals Methods
		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull is excluded explicitly. Any ProductBackBase is compared field by field, not
			// by identity, so two distinct rows with equal values are equal.
			if(Object1 != null && Object1 != DBNull.Value && Object1 is ProductBackBase)
				return ValueEquals(this, (ProductBackBase)Object1);
			else
				return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode()
		{			
			// A null string field counts as 0 (fields start as empty strings, but the setters
			// accept null). Because XOR is order-free,
			// swapping two equal-hash values across fields leaves the hash unchanged.
			return (this.CorpName == null ? 0 : this.CorpName.GetHashCode()) ^ (this.ProductName == null ? 0 : this.ProductName.GetHashCode()) ^ (this.Pzwh == null ? 0 : this.Pzwh.GetHashCode()) ^ (this.OutDate == null ? 0 : this.OutDate.GetHashCode()) ^ (this.BatchNo == null ? 0 : this.BatchNo.GetHashCode()) ^ (this.SafeNameOperator == null ? 0 : this.SafeNameOperator.GetHashCode()) ^ (this.OprDate == null ? 0 : this.OprDate.GetHashCode()) ^ (this.ToProvince == null ? 0 : this.ToProvince.GetHashCode()) ^ (this.Code == null ? 0 : this.Code.GetHashCode()) ^ (this.ToCity == null ? 0 : this.ToCity.GetHashCode()) ^ (this.ToCounty == null ? 0 : this.ToCounty.GetHashCode()) ^ (this.ToUnit == null ? 0 : this.ToUnit.GetHashCode()) ^ this.OutQty.GetHashCode() ^ (this.ProductCode == null ? 0 : this.ProductCode.GetHashCode()) ^ (this.CropCode == null ? 0 : this.CropCode.GetHashCode()) ^ (this.GeneralName == null ? 0 : this.GeneralName.GetHashCode()) ^ (this.XmlStatus == null ? 0 : this.XmlStatus.GetHashCode());
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="ProductBack" /> is equal to this instance.
		/// </summary>
		/// <param name="toObject">The <see cref="ProductBack" /> to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="ProductBack" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(ProductBackBase toObject)
		{
			if(toObject == null) return false;
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether all fields of two <see cref="ProductBack" /> instances are equal.
		/// </summary>
		/// <param name="Object1">First <see cref="ProductBack" /> instance to compare.</param>
		/// <param name="Object2">Second <see cref="ProductBack" /> instance to compare.</param>
		/// <returns>
		/// 	<c>true</c> if all fields are equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(ProductBackBase Object1, ProductBackBase Object2) 
		{
			if(Object1 == null && Object2 == null) return true;
			// XOR is true when exactly one side is null.
			if((Object1 == null) ^ (Object2 == null)) return false;
		
			// All fields are compared without short-circuiting. String comparison is ordinal and
			// case-sensitive.
			bool equal = true;
			if(Object1.CorpName != Object2.CorpName) equal = false;
			if(Object1.ProductName != Object2.ProductName) equal = false;
			if(Object1.Pzwh != Object2.Pzwh) equal = false;
			if(Object1.OutDate != Object2.OutDate) equal = false;
			if(Object1.BatchNo != Object2.BatchNo) equal = false;
			if(Object1.SafeNameOperator != Object2.SafeNameOperator) equal = false;
			if(Object1.OprDate != Object2.OprDate) equal = false;
			if(Object1.ToProvince != Object2.ToProvince) equal = false;
			if(Object1.Code != Object2.Code) equal = false;
			if(Object1.ToCity != Object2.ToCity) equal = false;
			if(Object1.ToCounty != Object2.ToCounty) equal = false;
			if(Object1.ToUnit != Object2.ToUnit) equal = false;
			if(Object1.OutQty != Object2.OutQty) equal = false;
			if(Object1.ProductCode != Object2.ProductCode) equal = false;
			if(Object1.CropCode != Object2.CropCode) equal = false;
			if(Object1.GeneralName != Object2.GeneralName) equal = false;
			if(Object1.XmlStatus != Object2.XmlStatus) equal = false;
			return equal;
		}

		#endregion
		#region IComponent Members

		private ISite _site = null;

		/// <summary>
		/// Gets/Sets the site of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		[field: NonSerialized]
		/// <summary>
		/// Represents the method that will handle the <see cref="System.ComponentModel.IComponent.Disposed"/> event of a component.
		/// </summary>
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent list link is dropped before Disposed is raised, so handlers no longer see
			// the list.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);			
		}

		/// <summary>
		/// Releases the resources used by the <see cref="ProductBackBase"/> and raises the <see cref="Disposed"/> event.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Disposed is raised only on the disposing path. Nothing else is released.
				if (Disposed != null) Disposed(this, System.EventArgs.Empty);
			}
		}

		#endregion


		#region IEntityKey Members

		/// <summary>
		/// Gets or sets the key of this entity.
		/// </summary>
		[XmlIgnore]
        public virtual ProductBackKey EntityId
		{
			get
			{
				if (_entityId == null) 
				{ 
					// The key is created lazily and bound to this entity. Later reads return the
					// same instance, so Code changes reach it through the Code setter.
					_entityId = new ProductBackKey(this);
			    }
			    return _entityId;
			}
			set
			{
				if (value != null) 
				{
					// The incoming key is rebound to this entity before it is stored, so a key
					// taken from another entity now points here.
					value.Entity = this;	
				}
			
				_entityId = value;
			}
		}

		#endregion

		#region IEntity Members

		[Browsable(false)]
		[XmlIgnore()]
		/// <summary>
		/// Gets the current EntityState for an Entity.
		/// </summary>
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get 
			{ 
				// The key is built once from Code and cached. When tracking is stopped on a key
				// change in OnColumnChanging, the cached key is not cleared here. A null Code
				// throws on ToString.
				if (entityTrackingKey == null) entityTrackingKey = new StringBuilder("ProductBack").Append("|").Append(this.Code.ToString()).ToString();

				return entityTrackingKey; 
			}	
			set
			{
				if (value != null) entityTrackingKey = value; 				
			}	
		}				
		#endregion

		#region ToString Method		
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Argument 17 is the newline, 18 is the runtime type name, and 19 is the error line,
			// or empty when Error is empty.
			return string.Format(CultureInfo.InvariantCulture,"{18}{17}- CorpName: {0}{17}- ProductName: {1}{17}- Pzwh: {2}{17}- OutDate: {3}{17}- BatchNo: {4}{17}- SafeNameOperator: {5}{17}- OprDate: {6}{17}- ToProvince: {7}{17}- Code: {8}{17}- ToCity: {9}{17}- ToCounty: {10}{17}- ToUnit: {11}{17}- OutQty: {12}{17}- ProductCode: {13}{17}- CropCode: {14}{17}- GeneralName: {15}{17}- XmlStatus: {16}{17}{19}", this.CorpName, this.ProductName, this.Pzwh, this.OutDate, this.BatchNo, this.SafeNameOperator, this.OprDate, this.ToProvince, this.Code, this.ToCity, this.ToCounty, this.ToUnit, this.OutQty, this.ProductCode, this.CropCode, this.GeneralName, this.XmlStatus, Environment.NewLine, this.GetType(), this.Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", this.Error));
		}
		#endregion

		#region OnColumnChanging/OnColumnChanged

		/// <summary>
		/// Occurs when the value of the <see cref="ProductBack" /> property or <see cref="System.Globalization.CultureInfo" /> is changing.
		/// </summary>
		/// <param name="column">The data column.</param>
		public virtual void OnColumnChanging(ProductBackColumn column)
		{
			// Passing a null value means handlers get no value for the column.
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Occurs when the value of the <see cref="ProductBack" /> property or <see cref="System.Globalization.CultureInfo" /> has changed.
		/// </summary>
		/// <param name="column">The data column.</param>
		public virtual void OnColumnChanged(ProductBackColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Occurs when the value of the <see cref="ProductBack" /> property or <see cref="System.Globalization.CultureInfo" /> is changing.
		/// </summary>
		/// <param name="column">The <see cref="ProductBackColumn"/> column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanging(ProductBackColumn column, object value)
		{
			// Reset cached entity tracking key (primary key might have changed)
			if (IsEntityTracked && EntityState != EntityState.Added && !GarteZa.Logistics.Entities.EntityManager.TrackChangedEntities)
				GarteZa.Logistics.Entities.EntityManager.StopTracking(entityTrackingKey);

			if (!SuppressEntityEvents)
			{
				ProductBackEventHandler handler = this.ColumnChanging;

				if(handler != null)
				{
					handler(this, new ProductBackEventArgs(column, value));
				}
			}

		}

		/// <summary>
		/// Occurs when the value of the <see cref="ProductBack" /> property or <see cref="System.Globalization.CultureInfo" /> has changed.
		/// </summary>
		/// <param name="column">The <see cref="ProductBackColumn"/> column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(ProductBackColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				ProductBackEventHandler handler = this.ColumnChanged;

				if(handler != null)
				{
					handler(this, new ProductBackEventArgs(column, value));
				}

				// The parent list is told about the change only after the ColumnChanged handlers
				// have run.
				this.OnEntityChanged();
			}
		}
		#endregion

		#region ProductBackEntityData class
		/// <summary>
		/// This class holds the entity data for the ProductBackBase class.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ProductBackEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// New data starts as Added, so a freshly built entity counts as new until its state is
			/// changed.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			public String Code;
			public String OriginalCode;
			
			/// <summary>
			/// This method will copy the underlying data.
			/// </summary>
			public object Clone()
			{
				// This is a shallow copy of strings and the int, and it includes EntityState.
				// Strings are immutable, so sharing them is enough.
				ProductBackEntityData newClone = new ProductBackEntityData();
				newClone.Code = this.Code;
				newClone.OriginalCode = this.OriginalCode;
				newClone.CorpName = this.CorpName;
				newClone.ProductName = this.ProductName;
				newClone.Pzwh = this.Pzwh;
				newClone.OutDate = this.OutDate;
				newClone.BatchNo = this.BatchNo;
				newClone.SafeNameOperator = this.SafeNameOperator;
				newClone.OprDate = this.OprDate;
				newClone.ToProvince = this.ToProvince;
				newClone.ToCity = this.ToCity;
				newClone.ToCounty = this.ToCounty;
				newClone.ToUnit = this.ToUnit;
				newClone.OutQty = this.OutQty;
				newClone.ProductCode = this.ProductCode;
				newClone.CropCode = this.CropCode;
				newClone.GeneralName = this.GeneralName;
				newClone.XmlStatus = this.XmlStatus;

				newClone.EntityState = this.EntityState;
				return newClone;
			}


			/// <summary>
			/// This method will copy the underlying data.
			/// </summary>
			/// <param name="existingCopies">A dictionary of already copied entities.</param>
			public object Clone(IDictionary existingCopies)
			{
				// The dictionary is created but never used; this produces the same copy as
				// Clone().
				if(existingCopies == null)
					existingCopies = new Hashtable();

				ProductBackEntityData newClone = new ProductBackEntityData();
				newClone.Code = this.Code;
				newClone.OriginalCode = this.OriginalCode;
				newClone.CorpName = this.CorpName;
				newClone.ProductName = this.ProductName;
				newClone.Pzwh = this.Pzwh;
				newClone.OutDate = this.OutDate;
				newClone.BatchNo = this.BatchNo;
				newClone.SafeNameOperator = this.SafeNameOperator;
				newClone.OprDate = this.OprDate;
				newClone.ToProvince = this.ToProvince;
				newClone.ToCity = this.ToCity;
				newClone.ToCounty = this.ToCounty;
				newClone.ToUnit = this.ToUnit;
				newClone.OutQty = this.OutQty;
				newClone.ProductCode = this.ProductCode;
				newClone.CropCode = this.CropCode;
				newClone.GeneralName = this.GeneralName;
				newClone.XmlStatus = this.XmlStatus;

				newClone.EntityState = this.EntityState;
				return newClone;
			}

			/// <summary>
			/// Gets or sets the current state of the entity.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore()]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			
			/// <summary>
			/// Field for Corp Name data.
			/// </summary>
			public string CorpName = string.Empty;

						/// <summary>
			/// Field for Product Name data.
			/// </summary>
			public string ProductName = string.Empty;

						/// <summary>
			/// Field for Pzwh data.
			/// </summary>
			public string Pzwh = string.Empty;

						/// <summary>
			/// Field for Out Date data.
			/// </summary>
			public string OutDate = string.Empty;

						/// <summary>
			/// Field for Batch No data.
			/// </summary>
			public string BatchNo = string.Empty;

						/// <summary>
			/// Field for Operator data.
			/// </summary>
			public string SafeNameOperator = string.Empty;

						/// <summary>
			/// Field for Opr Date data.
			/// </summary>
			public string OprDate = string.Empty;

						/// <summary>
			/// Field for To Province data.
			/// </summary>
			public string ToProvince = string.Empty;

						/// <summary>
			/// Field for To City data.
			/// </summary>
			public string ToCity = string.Empty;

						/// <summary>
			/// Field for To County data.
			/// </summary>
			public string ToCounty = string.Empty;

						/// <summary>
			/// Field for To Unit data.
			/// </summary>
			public string ToUnit = string.Empty;

						/// <summary>
			/// Field for Out Qty data.
			/// </summary>
			public int OutQty = 0;

						/// <summary>
			/// Field for Product Code data.
			/// </summary>
			public string ProductCode = string.Empty;

						/// <summary>
			/// Field for Crop Code data.
			/// </summary>
			public string CropCode = string.Empty;

						/// <summary>
			/// Field for General Name data.
			/// </summary>
			public string GeneralName = string.Empty;

						/// <summary>
			/// Field for Xml Status data.
			/// </summary>
			public string XmlStatus = string.Empty;

					}
		#endregion
		
	} // End ProductBackBase class
	#endregion
} // End namespace
