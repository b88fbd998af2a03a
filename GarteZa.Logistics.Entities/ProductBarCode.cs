using System;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.Serialization;
using GarteZa.Logistics.Entities;

namespace GarteZa.Logistics.Entities
{	
	/// <summary>
	/// Encapsulates an in-memory representation of a record within the 'ProductBarCode' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ProductBarCode : ProductBarCodeBase
	{
		/// <summary>
		/// Tells the data layer how this record should be saved; it defaults to the first
		/// EntitySaveType member.
		/// </summary>
		private EntitySaveType entitytype;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProductBarCode"/> class.
		/// </summary>
		public ProductBarCode()
		{
		}

        /// <summary>
        /// Bindable so data-binding controls show and edit the save type as a property.
        /// </summary>
        [Bindable(BindableSupport.Yes)]
        public EntitySaveType EntitySaveType
        {
            get { return this.entitytype; }
            set { this.entitytype = value; }
        }
	}
}
