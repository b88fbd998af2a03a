using System;
using System.Data.SqlClient;

namespace GarteZa.Logistics.Data.Bases
{ 
	/// <summary>
	/// This class is used to sort the result set,
	/// represents a strongly typed sort collection of ProductBackColumn objects.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ProductBackSortBuilder : SqlSortBuilder<GarteZa.Logistics.Entities.ProductBackColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates an instance of the ProductBackSortBuilder class.
		/// </summary>
		public ProductBackSortBuilder() : base() {}
		#endregion
	}
}
