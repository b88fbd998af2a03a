using System.Collections.Generic;
using GarteZa.Logistics.Entities;

namespace GarteZa.Logistics.Entities
{	
	/// <summary>
	/// Encapsulates the functionality to compare two <see cref="ProductBack"/> objects by a <see cref="ProductBackColumn"/>.
	/// </summary>
	public class ProductBackComparer : IComparer<ProductBack>
	{
		/// <summary>
		/// Defaults to the first ProductBackColumn member when the parameterless constructor is
		/// used.
		/// </summary>
		private ProductBackColumn whichComparison;
		
		/// <summary>
		/// Constructs a new <see cref="ProductBackComparer"/> object.
		/// </summary>
		public ProductBackComparer()
		{
			whichComparison = ProductBackColumn.CorpName;
		}
		
		/// <summary>
		/// Constructs a new <see cref="ProductBackComparer"/> object using the supplied <see cref="ProductBackColumn"/> enumeration value.
		/// </summary>
		/// <param name="column">A <see cref="ProductBackColumn"/> enumeration value.</param>
		public ProductBackComparer(ProductBackColumn column)
		{
			whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="object"/> are equal based on the <see cref="ProductBackColumn"/>.
		/// </summary>
		public bool Equals(ProductBack a, ProductBack b)
		{
			// Equality follows the chosen column only, so two different records with the same
			// field value count as equal.
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns a hashcode for the specific entity.
		/// </summary>
		public int GetHashCode(ProductBack entity)
		{
			// Hash is taken from the whole entity, not the compared column, so it can disagree
			// with Equals; a null entity throws here.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Determines whether an <see cref="object"/> is less, equal or greater than another based on the <see cref="ProductBackColumn"/>.
		/// </summary>
		public int Compare(ProductBack a, ProductBack b)
		{
			// The column name is passed as a property name, so each enum member must match a
			// ProductBack property exactly. A new comparer is built on every call, which sorting
			// repeats many times.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>
		/// Gets or sets the <see cref="ProductBackColumn"/> value this <see cref="IComparer{ProductBack}"/> is comparing.
		/// </summary>
		public ProductBackColumn WhichComparison
		{
			get { return this.whichComparison; }
			set { this.whichComparison = value; }
		}
	}
}
