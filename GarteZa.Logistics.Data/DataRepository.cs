/*
 * On the first read of Provider, creates every provider listed in the netTiersService
 * configuration section and initializes each with its configured name and parameters. Only the one
 * named as the default is kept. The entity-provider properties all go through Provider, so reading
 * any of them triggers loading.
 */
#region Using Directives
using System;
using System.Collections.Specialized;
using System.Configuration;
#endregion

namespace GarteZa.Logistics.Data
{
	/// <summary>
	/// 按配置节 netTiersService 创建并初始化数据提供者，defaultProvider 指定的为 Provider。
	/// </summary>
	public static class DataRepository
	{
		private static readonly object syncRoot = new object();
		private static NetTiersProvider provider;

		/// <summary>
		/// Double-checked loading: the unlocked test skips the lock once loading is done, and the
		/// test inside the lock stops a thread that was waiting from loading a second time.
		/// </summary>
		private static void LoadProviders()
		{
			if (provider != null)
				return;
			lock (syncRoot)
			{
				if (provider != null)
					return;
				NetTiersServiceSection section = ProviderSettings;
				if (section == null)
					throw new ConfigurationErrorsException("Missing configuration section netTiersService");
				NetTiersProviderCollection collection = new NetTiersProviderCollection();
				foreach (ProviderSettings settings in section.Providers)
				{
					// With throwOnError true, an unresolvable type name throws. The type must
					// derive from NetTiersProvider and have a public parameterless constructor.
					NetTiersProvider instance = (NetTiersProvider)Activator.CreateInstance(Type.GetType(settings.Type, true));
					// Initialize receives a copy of the parameters, so removing the keys it
					// consumes leaves the configuration object unchanged.
					instance.Initialize(settings.Name, new NameValueCollection(settings.Parameters));
					collection.Add(instance);
				}
				NetTiersProvider defaultProvider = collection[section.DefaultProvider];
				if (defaultProvider == null)
					throw new ConfigurationErrorsException("Default provider not found: " + section.DefaultProvider);
				// Assigned last, so provider stays null if any earlier step throws, and the next
				// call tries again.
				provider = defaultProvider;
			}
		}

		/// <summary>
		/// 配置节 netTiersService
		/// </summary>
		public static NetTiersServiceSection ProviderSettings
		{
			get { return ConfigurationManager.GetSection("netTiersService") as NetTiersServiceSection; }
		}

		/// <summary>
		/// 默认的数据提供者
		/// </summary>
		public static NetTiersProvider Provider
		{
			get
			{
				LoadProviders();
				return provider;
			}
		}

		public static ConnectionStringSettingsCollection ConnectionStrings
		{
			get { return ConfigurationManager.ConnectionStrings; }
		}

		public static GarteZa.Logistics.Data.Bases.ProductBarCodeProviderBase ProductBarCodeProvider
		{
			get { return Provider.ProductBarCodeProvider; }
		}

		public static GarteZa.Logistics.Data.Bases.ProductWmsOutDtlProviderBase ProductWmsOutDtlProvider
		{
			get { return Provider.ProductWmsOutDtlProvider; }
		}
	}
}
