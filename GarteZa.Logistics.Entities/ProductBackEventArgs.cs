using System;
using System.Data.Common;
using System.Xml.Serialization;
using GarteZa.Logistics.Entities;

namespace GarteZa.Logistics.Entities
{	
	/// <summary>
	/// Encapsulates the information necessary when firing an ProductBack event.
	/// </summary>
	public class ProductBackEventArgs : EventArgs
	{
		/// <summary>
		/// Column identifies which field changed; the single-argument constructor leaves value
		/// null.
		/// </summary>
		private ProductBackColumn column;
		private object value;
		
		/// <summary>
		/// Constructs a new <see cref="ProductBackEventArgs"/> object using the supplied <see cref="ProductBackColumn"/> enumeration value.
		/// </summary>
		/// <param name="column">A <see cref="ProductBackColumn"/> enumeration value.</param>
		public ProductBackEventArgs(ProductBackColumn column)
		{
			// Value stays null here, so handlers cannot tell "no value supplied" from a change to
			// null.
			this.column = column;
		}
		
		/// <summary>
		/// Constructs a new <see cref="ProductBackEventArgs"/> object using the supplied parameters.
		/// </summary>
		/// <param name="column">A <see cref="ProductBackColumn"/> enumeration value.</param>
		/// <param name="value">The value of the <see cref="ProductBackColumn"/>.</param>
		public ProductBackEventArgs(ProductBackColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the type of column related to the event that fired.
		/// </summary>
		public ProductBackColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// Gets the new value of the column that changed.
		/// </summary>
		public object Value
		{
			// Boxed as object; handlers must cast according to Column.
			get { return this.value; }
		}
	}
}
