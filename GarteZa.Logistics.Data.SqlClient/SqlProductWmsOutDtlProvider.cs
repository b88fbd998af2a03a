#region Using Directives

using System; 
using System.ComponentModel;
using System.Configuration.Provider;
using System.Data.Common;
using System.Data.SqlClient;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace GarteZa.Logistics.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of ProductWmsOutDtlProvider
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlProductWmsOutDtlProvider : SqlProductWmsOutDtlProviderBase  
	{
  
		#region Constructors

		/// <summary>
		/// Create a new data access class with given parameters
		/// </summary>
		/// <param name="connectionString">string</param>
		/// <param name="useStoredProcedure">bool</param>
		/// <param name="providerInvariantName">string</param>
        public SqlProductWmsOutDtlProvider(string connectionString,bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
	}
}
