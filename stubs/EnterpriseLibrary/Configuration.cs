// Stand-in for Enterprise Library's configuration types
// (Microsoft.Practices.EnterpriseLibrary.Common.Configuration), which NuGet does not serve:
// the types that GarteZa.Logistics.Data.FileConfigurationSourceElement derives from and uses.
using System;
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
	/// <summary>
	/// A source of configuration sections.
	/// </summary>
	public interface IConfigurationSource
	{
		ConfigurationSection GetSection(string sectionName);
	}

	/// <summary>
	/// Configuration sections read from a configuration file.
	/// </summary>
	public class FileConfigurationSource : IConfigurationSource
	{
		private readonly System.Configuration.Configuration configuration;

		public FileConfigurationSource(string configurationFilepath)
		{
			ExeConfigurationFileMap map = new ExeConfigurationFileMap();
			map.ExeConfigFilename = configurationFilepath;
			configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
		}

		public ConfigurationSection GetSection(string sectionName)
		{
			return configuration.GetSection(sectionName);
		}
	}

	/// <summary>
	/// A configuration element naming a configuration file.
	/// </summary>
	public class FileConfigurationSourceElement : ConfigurationElement
	{
		[ConfigurationProperty("filePath", IsRequired = true)]
		public string FilePath
		{
			get { return (string)this["filePath"]; }
			set { this["filePath"] = value; }
		}

		public virtual IConfigurationSource CreateSource()
		{
			return new FileConfigurationSource(FilePath);
		}
	}
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design
{
	/// <summary>
	/// Tells whether a configuration element may be overridden per environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class EnvironmentalOverridesAttribute : Attribute
	{
		private readonly bool canOverride;

		public EnvironmentalOverridesAttribute(bool canOverride)
		{
			this.canOverride = canOverride;
		}

		public bool CanOverride
		{
			get { return canOverride; }
		}
	}
}
