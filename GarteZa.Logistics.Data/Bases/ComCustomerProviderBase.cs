namespace GarteZa.Logistics.Data.Bases
{
	///<summary>
	/// This class is the base class for any ComCustomer provider implementation.
	///</summary>
	public abstract class ComCustomerProviderBase : ComCustomerProviderBaseCore
	{
		/// <summary>
		/// Protected, so only subclasses can create it; the class is abstract.
		/// </summary>
		protected ComCustomerProviderBase()
		{
		}
	} // end class
} // end namespace
