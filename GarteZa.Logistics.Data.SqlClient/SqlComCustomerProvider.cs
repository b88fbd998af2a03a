using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using GarteZa.Logistics.Entities;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.SqlClient;
using GarteZa.Logistics.Data.Bases;

namespace GarteZa.Logistics.Data.SqlClient
{
	///<summary>
	/// This class is the concrete data provider implementation
	/// that inherits the abstract methods (pertaining to this provider)
	/// in <see cref="SqlComCustomerProviderBase"/> class to
	/// access an SqlClient Server database.
	///</summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlComCustomerProvider : SqlComCustomerProviderBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public SqlComCustomerProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{}
		#endregion Constructors
	}
}
