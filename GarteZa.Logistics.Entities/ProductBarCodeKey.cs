using System;
using System.Collections;

namespace GarteZa.Logistics.Entities
{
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
