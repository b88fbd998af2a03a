using System;
using System.Collections;
using System.Collections.Generic;

namespace GarteZa.Logistics.Entities
{
	#region ArgsType
	
	/// <summary>
	/// Event Arguments class raised by property changes in the ProductBarCode class.
	/// </summary>
	public class ProductBarCodeEventArgs : EventArgs 
	{
		private ProductBarCodeColumn column;
		private object value;
		
		/// <summary>
		/// Constructs a new instance of the ProductBarCodeEventArgs class.
		/// </summary>
		public ProductBarCodeEventArgs(ProductBarCodeColumn column)  
		{
			this.column = column;
		}

		/// <summary>
		/// Constructs a new instance of the ProductBarCodeEventArgs class.
		/// </summary>  
		public ProductBarCodeEventArgs(ProductBarCodeColumn column, object value) 
		{
			this.column = column;
			this.value = value;
		}
		
		/// <summary>
		/// The Column that details which column value has changed.
		/// </summary>
		public ProductBarCodeColumn Column
		{   
			get {return column;}
		}
		
		/// <summary>
		/// The new value of a property changed column. 
		/// This will be null when column is not a property changed column
		/// </summary>
		public object Value
		{   
			get {return value;}
		}
	}
	#endregion

	#region ComparerType

	/// <summary>
	/// Implementation of IComparer for ProductBarCode
	/// </summary>
	/// <example>
	/// 	List<ProductBarCode> myList;
	/// 	myList.Sort(new ProductBarCodeComparer(ProductBarCodeColumn.Code));
	/// </example>
	/// <seealso cref="IComparer"/>
	/// <seealso cref="ProductBarCode"/>
	public class ProductBarCodeComparer : IComparer<ProductBarCode>
	{
		/// <summary>
		/// With the parameterless constructor this holds the first column (Code) until
		/// WhichComparison is set.
		/// </summary>
		private ProductBarCodeColumn whichComparison;
		
		/// <summary>
		/// Construct new instance of ProductBarCodeComparer
		/// </summary>
		public ProductBarCodeComparer() : this(ProductBarCodeColumn.Code) {}

		/// <summary>
		/// Construct new instance of ProductBarCodeComparer
		/// </summary>
		/// <param name="column">Pass in the column that you want the comparer to use to sort on</param>
		public ProductBarCodeComparer(ProductBarCodeColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		/// Determines whether two ProductBarCode instances compare as equal on the chosen column
		/// </summary> 
		/// <param name="a">ProductBarCode</param>
		/// <param name="b">ProductBarCode</param>		
		/// <returns>
		/// Returns true when both instances compare as equal
		/// </returns>
		public bool Equals(ProductBarCode a, ProductBarCode b)
		{
			// Equality here means equal on the chosen column only, so two different records with
			// the same value in that column count as equal.
			return Compare(a, b) == 0;
		}

		public int GetHashCode(ProductBarCode entity)	
		{
			// The hash comes from the entity itself, not from the chosen column, so instances that
			// Equals calls equal can still hash differently.
			return entity.GetHashCode();
		}

		public int Compare(ProductBarCode a, ProductBarCode b)
		{
			// The column name is passed as a string, so each enum member name must match a
			// property name on ProductBarCode.
			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
			return epc.Compare(a, b);
		}
		
		public ProductBarCodeColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
	#endregion
	
	#region KeyType

	/// <summary>
	/// This class is used to store Primary Keys for the ProductBarCode entity.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ProductBarCodeKey : EntityKeyBase
	{
		private ProductBarCodeBase _entity;
		
		private String _code;
		
		/// <summary>
		/// Constructs a new instance of the ProductBarCodeKey
		/// </summary>
		public ProductBarCodeKey(){}
		
		/// <summary>
		/// Constructs a new instance of the ProductBarCodeKey
		/// </summary>  
		public ProductBarCodeKey(ProductBarCodeBase entity)
		{
			// Entity is assigned before Code so that the Code setter can write the value back into
			// the entity.
			Entity = entity;
			
			if(entity != null)
			{
				// Setting Code here writes the entity's own Code back onto it, which leaves its
				// value the same.
				Code = entity.Code;
			}
		}

		/// <summary>
		/// Constructs a new instance of the ProductBarCodeKey
		/// </summary>
		public ProductBarCodeKey(String _code)
		{
			Code = _code;
		}

		/// <summary>
		/// The ProductBarCode entity this primary key belong to.
		/// </summary>
		public ProductBarCodeBase Entity
		{
			get {return _entity;}
			set {_entity = value;}
		}

		/// <summary>
		/// Code
		/// </summary>		
		/// <remarks>
		/// This property is straightforward getter and setter wrapper to _code. 
		/// </remarks>
		public String Code
		{
			get {return _code;}
			set 
			{
				// Changing the key also changes the attached entity's Code, keeping the key and
				// its record in step.
				if ( Entity != null ) Entity.Code = value;
				_code = value;
			}
		}
		
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null "Code" entry loads as an empty string rather than null, and a
				// null collection leaves Code unchanged.
				Code = values["Code"] != null ? (String)EntityUtil.ChangeType(values["Code"], typeof(String)) : string.Empty;
			}
		}

		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
			// The key "Code" matches the name read by Load, so the output of ToDictionary can be
			// loaded back in.
			values.Add("Code", Code);
			
			return values;
		}

		public override String ToString()
		{
			// For example, a Code of ABC gives "Code: ABC" followed by a line break.
			return String.Format("Code: {0}{1}", Code, Environment.NewLine);
		}
    }
	#endregion
}
