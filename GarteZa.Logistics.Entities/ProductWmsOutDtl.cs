using System;

namespace GarteZa.Logistics.Entities
{
	/// <summary>
	/// Represents a record in the ProductWmsOutDtl table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ProductWmsOutDtl : ProductWmsOutDtlBase
	{
	        
	 	#region Constructors

        /// <summary>
        /// Instantiates a new instance of the ProductWmsOutDtl class.
        /// </summary>		
        public ProductWmsOutDtl()
        {
			
			
        }

		#endregion
		
		#region properties
		
		/// <summary>
		/// This holds the enum's default member until it is set.
		/// </summary>
		private EntitySaveType entitytype;
		
		/// <summary>
		/// Saves are Full or Dynamic
		/// </summary>
		/// <value>
		/// Property is of <see cref="EntitySaveType">EntitySaveType</see> class.
		/// </value>
		[System.ComponentModel.Bindable(true)]
		public EntitySaveType EntitySaveType
		{
			get { return entitytype; }
			set { entitytype = value; }
		}
		
	    #endregion		
	}
}
