using System;
using System.Data.SqlClient;

namespace GarteZa.Logistics.Data.Bases
{ 
	/// <summary>
	/// This class is used to filter the result set from calling GetByParameters, 
	/// represents a strongly typed parameter Filter-like collection of ProductBackColumn objects.
	/// You can only use 'EqualsTo' methods for filtering, you can do
	/// multiple filtering at time but be aware of the fact that they are applied
	/// in a nested manner (WHERE (a AND b AND c)).
	/// </summary>
	[System.CLSCompliant(true)]
	public class ProductBackParameterBuilder : ParameterizedSqlFilterBuilder<GarteZa.Logistics.Entities.ProductBackColumn>
	{
		#region Constructors
		/// <summary>
		/// Creates an instance of the ProductBackParameterBuilder class.
		/// </summary>
		public ProductBackParameterBuilder() : base() {}
		
		/// <summary>
		/// Creates an instance of the ProductBackParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">whether to use case-insensitive parameter names or not.</param>
		public ProductBackParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		/// <summary>
		/// Creates an instance of the ProductBackParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">whether to use case-insensitive parameter names or not.</param>
		/// <param name="useAnd">whether to use 'AND' or 'OR' for parameter concatenation.</param>
		public ProductBackParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
		#endregion
	}
}
