using System;

namespace GarteZa.Logistics.Entities
{
	/// <summary>
	/// Encapsulates the information necessary when firing an ProductWmsOutDtl event.
	/// </summary>
	public class ProductWmsOutDtlEventArgs : EventArgs
	{
		private ProductWmsOutDtlColumn column;
		private object value;

		public ProductWmsOutDtlEventArgs(ProductWmsOutDtlColumn column)
		{
			this.column = column;
		}

		public ProductWmsOutDtlEventArgs(ProductWmsOutDtlColumn column, object value)
		{
			this.column = column;
			this.value = value;
		}

		/// <summary>
		/// Gets the type of column related to the event that fired.
		/// </summary>
		public ProductWmsOutDtlColumn Column
		{
			get { return this.column; }
		}

		/// <summary>
		/// Gets the new value of the column that changed.
		/// </summary>
		public object Value
		{
			get { return this.value; }
		}
	}
}
