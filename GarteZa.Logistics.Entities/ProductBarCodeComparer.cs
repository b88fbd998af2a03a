using System.Collections;
using System.Collections.Generic;

namespace GarteZa.Logistics.Entities
{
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
}
