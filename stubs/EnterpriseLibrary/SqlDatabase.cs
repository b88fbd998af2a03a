// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase,
// which NuGet does not serve: a Database over the System.Data.SqlClient classes.
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	public class SqlDatabase : Database
	{
		public SqlDatabase(string connectionString)
			: base(connectionString, SqlClientFactory.Instance)
		{
		}

		protected override void DeriveParameters(DbCommand discoveryCommand)
		{
			SqlCommandBuilder.DeriveParameters((SqlCommand)discoveryCommand);
		}
	}
}
