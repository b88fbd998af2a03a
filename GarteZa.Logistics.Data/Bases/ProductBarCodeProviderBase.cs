using System.Data.SqlClient;

using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;

namespace GarteZa.Logistics.Data.Bases
{
	/// <summary>
	/// Base class for the ProductBarCode provider implementations.
	/// </summary>
	public abstract class ProductBarCodeProviderBase : ProductBarCodeProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the ProductBarCodeProviderBase class.
		/// </summary>
		protected ProductBarCodeProviderBase()
		{
		}
	} // end class
}
