using System;
using System.Data.SqlClient;

namespace GarteZa.Logistics.Data.Bases
{ 
	/// <summary>
	/// This class is used to filter the result set from calling GetByParameters, 
	/// represents a strongly typed parameter Filter-like collection of ProductBackColumn objects.
	/// You can do multiple addition of filter parameters using AND/OR filter constraints 
	/// </summary>
	[System.CLSCompliant(true)]
	public class ProductBackFilterBuilder : SqlFilterBuilder<GarteZa.Logistics.Entities.ProductBackColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the ProductBackFilterBuilder class.
		/// </summary>
		public ProductBackFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the ProductBackFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">whether to use case-insensitive parameter names or not.</param>
		public ProductBackFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the ProductBackFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">whether to use case-insensitive parameter names or not.</param>
		/// <param name="useAnd">whether to use 'AND' or 'OR' for parameter concatenation.</param>
		public ProductBackFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	}
}
