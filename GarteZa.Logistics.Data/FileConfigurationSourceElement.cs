using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration.Design;

namespace GarteZa.Logistics.Data
{
	[System.ComponentModel.Browsable(true)]
	[EnvironmentalOverrides(false)]
	public class FileConfigurationSourceElement : Microsoft.Practices.EnterpriseLibrary.Common.Configuration.FileConfigurationSourceElement
	{
		/// <summary>
		/// Creates the <see cref="IConfigurationSource"/> object that this object represents.
		/// </summary>
		/// <returns>The created <see cref="IConfigurationSource"/> object.</returns>
		public override IConfigurationSource CreateSource()
		{
			// Each call builds a new FileConfigurationSource that reads the file named by
			// FilePath, so no source is shared between calls.
			return new FileConfigurationSource(this.FilePath);
		}
	}
} // end namespace
