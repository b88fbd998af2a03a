namespace GarteZa.Logistics.Data.SqlClient
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using GarteZa.Logistics.Entities;
	using GarteZa.Logistics.Data;

		/// <summary>
	/// <para>Represents the Sql Server implementation of the data provider for <see cref="ProductBack"/>.</para>
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlProductBackProvider : SqlProductBackProviderBase
	{
		/// <summary>
		/// Passes all three settings to the base class unchanged; useStoredProcedure chooses
		/// between stored procedures and direct SQL for every call on this provider.
		/// </summary>
		public SqlProductBackProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		
		}
	}
}
