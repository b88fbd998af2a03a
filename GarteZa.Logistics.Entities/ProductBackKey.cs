#region Using Directives
using System;
using System.Collections.Generic;
using GarteZa.Logistics.Entities;
#endregion


namespace GarteZa.Logistics.Entities
{
	/// <summary>
	/// Represents the key for the <see cref="ProductBackBase"/> class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ProductBackKey : EntityKeyBase
	{
		private ProductBackBase _entity = null;
		/// <summary>
		/// Mirrors the entity's Code so the key still holds a value when no entity is attached.
		/// </summary>
		private System.String _code;
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBackKey"/> class.
		/// </summary>
		public ProductBackKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBackKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public ProductBackKey(ProductBackBase entity)
		{
			// Entity is set before Code so the Code setter writes the same value back into the
			// entity.
			this.Entity = entity;
			if (entity != null)
			{
				this.Code = entity.Code;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBackKey"/> class.
		/// </summary>
		public ProductBackKey( System.String _code)
		{
			this.Code = _code;
		}
		#endregion

		#region Parent Property
		public ProductBackBase Entity
		{
			get { return _entity; }
			set	{ _entity = value; }
		}
		#endregion
		
		#region Properties
		public System.String Code
		{
			get
			{
				return _code;
			}
			set
			{ 
				// Writes through to the attached entity first, keeping the key and the entity's
				// Code in step.
				if (this.Entity != null)
					this.Entity.Code = value;
				_code = value; 
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Loads the primary key class from a dictionary.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "Code" entry becomes an empty string, not null; a null
				// dictionary leaves Code unchanged.
				this.Code = values["Code"] != null ? (System.String) EntityUtil.ChangeType(values["Code"], typeof(System.String)) : string.Empty;
			}
		}

		/// <summary>
		/// Converts the primary key to a dictionary.
		/// </summary>
		/// <returns>The dictionary.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			// A new Hashtable on each call, so callers may change it without touching the key.
			System.Collections.IDictionary dictionary = new System.Collections.Hashtable();
			dictionary.Add("Code", this.Code);
			return dictionary;
		}

		/// <summary>
		/// Provides a <see cref="T:System.String"/> representation of the instance.
		/// </summary>
		/// <returns>A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.</returns>
		public override string ToString()
		{
			// Ends with a newline so several keys can be concatenated one per line.
			return string.Format("Code: {0}{1}", this.Code, Environment.NewLine);
		}
		#endregion
	}
}
