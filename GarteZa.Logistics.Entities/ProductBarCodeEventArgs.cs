using System;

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
}
