using System;
using System.Data.SqlClient;

namespace GarteZa.Logistics.Data.Bases
{ 
	/// <summary>
	/// This class is used to sort the result set,
	/// represents a strongly typed sort collection of ComCustomerColumn objects.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ComCustomerSortBuilder : SqlSortBuilder<GarteZa.Logistics.Entities.ComCustomerColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates an instance of the ComCustomerSortBuilder class.
		/// </summary>
		public ComCustomerSortBuilder() : base() {}
		#endregion
	}
}
