#region Using Directives
using System;
using System.Configuration;
using GarteZa.Logistics.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace GarteZa.Logistics.Data
{
	#region ComCustomerProviderBase
	
	/// <summary>
	/// This class is the base class for any <see cref="ComCustomerProviderBase"/> implementation. It exposes methods
	/// that manages the data connection and it performs paging. The other functionalities are encapsulated
	/// in the actual concrete type. All Providers are wrappers to the stored procedures
    /// methods used for the type.
	/// </summary>
	public abstract class ComCustomerProviderBase : GarteZa.Logistics.Data.Bases.ComCustomerProviderBaseCore
	{
	}
	#endregion ComCustomerProviderBase
	
	#region ProductBarCodeProviderBase
	
	/// <summary>
	/// This class is the base class for any <see cref="ProductBarCodeProviderBase"/> implementation. It exposes methods
	/// that manages the data connection and it performs paging. The other functionalities are encapsulated
	/// in the actual concrete type. All Providers are wrappers to the stored procedures
    /// methods used for the type.
	/// </summary>
	public abstract class ProductBarCodeProviderBase : GarteZa.Logistics.Data.Bases.ProductBarCodeProviderBaseCore
	{
	}
	#endregion ProductBarCodeProviderBase
	
	#region ProductWmsOutDtlProviderBase
	
	/// <summary>
	/// This class is the base class for any <see cref="ProductWmsOutDtlProviderBase"/> implementation. It exposes methods
	/// that manages the data connection and it performs paging. The other functionalities are encapsulated
	/// in the actual concrete type. All Providers are wrappers to the stored procedures
    /// methods used for the type.
	/// </summary>
	public abstract class ProductWmsOutDtlProviderBase : GarteZa.Logistics.Data.Bases.ProductWmsOutDtlProviderBaseCore
	{
	}
	#endregion ProductWmsOutDtlProviderBase
	
	#region NetTiersProvider
	
	/// <summary>
	/// NetTiers Provider base Class
	/// </summary>
	public abstract class NetTiersProvider : NetTiersProviderBase
	{
	}
	#endregion NetTiersProvider
	
	#region NetTiersProviderCollection
	
	/// <summary>
	/// NetTiers Provider Collection Base Class.
	/// </summary>
	public class NetTiersProviderCollection : System.Configuration.Provider.ProviderCollection
	{
		/// <summary>
		/// Gets the <see cref="NetTiersProvider"/> index.
		/// </summary>
		new public NetTiersProvider this[string name]
		{
			// An unknown name yields null, because ProviderCollection returns null for a missing
			// entry. A registered provider of another type makes the cast throw
			// InvalidCastException.
			get { return (NetTiersProvider) base[name]; }
		}	
	
		/// <summary>
		/// Adds the specified provider to the ProviderCollection.
		/// </summary>
		/// <param name="provider">The provider to add.</param>
		/// <exception cref="ArgumentNullException"/> 
		/// <exception cref="ArgumentException"/> 
		public void Add(NetTiersProvider provider)
		{
			if (provider == null) 
			{
				// Null is rejected before the base collection sees it, so callers get the
				// parameter name.
				throw new ArgumentNullException("provider");
			}	
	
			if (!(provider is NetTiersProvider)) 
			{
				throw new ArgumentException("Invalid provider type", "provider");
			}	
			
			// ProviderCollection rejects a second provider with an existing name and throws when
			// the collection is read-only.
			base.Add(provider);
		}
	}
	#endregion NetTiersProviderCollection
	
	#region NetTiersServiceSection
	
	/// <summary>
	/// Custom configuration section handler class for providers.
	/// </summary>
	public class NetTiersServiceSection : System.Configuration.ConfigurationSection
	{		
		/// <summary>
		/// Gets or sets the name of the default provider.
		/// </summary>
		[StringValidator(MinLength = 1), ConfigurationProperty("defaultProvider", DefaultValue = "SqlNetTiersProvider")]
		public string DefaultProvider
		{
			// When the attribute is absent, "SqlNetTiersProvider" is used. The validator rejects
			// an empty name.
			get { return (string) base["defaultProvider"]; }
			set { base["defaultProvider"] = value; }
		}	

		/// <summary>
		///  Gets the collection of providers.
		/// </summary>
		[ConfigurationProperty("providers")]
		public ProviderSettingsCollection Providers
		{
			// These are the provider entries declared under "providers" in the configuration
			// section.
			get { return (ProviderSettingsCollection) base["providers"]; }
		}
	}
	#endregion NetTiersServiceSection
}
