#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;
#endregion

namespace GarteZa.Logistics.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ProductWmsOutDtlProviderBase"/> implementation. It exposes methods 
	///	that allows manipulation of the data Source for ProductWmsOutDtl table.
	///</summary>	
	public abstract class ProductWmsOutDtlProviderBase : ProductWmsOutDtlProviderBaseCore
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="ProductWmsOutDtlProviderBase"/> instance.
		///</summary>
		protected ProductWmsOutDtlProviderBase():base()
		{
		}
		#endregion
		
	} // end class
} // end namespace
