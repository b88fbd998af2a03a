using System;

namespace GarteZa.Logistics.Data.SqlClient {

    /// <summary>
    /// This class handles the data access for the SqlProductBarCode from the ProductBarCode table/view. The SqlProductBarCodeProvider class implements several methods for typical data operations such as Retrieving, Inserting, Updating, and Deleting data.
    /// </summary>
    [System.ComponentModel.DataObject]
    [CLSCompliant(true)]
    public class SqlProductBarCodeProvider : SqlProductBarCodeProviderBase {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SqlProductBarCodeProvider class with the connectionString, useStoredProcedure, and providerInvariantName provided.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="useStoredProcedure">if set to <c>true</c> 
        /// When set to <c>true</c>, indicates that the provider should use stored procedures (sprocs) when communicating with the 
        /// data store. When set to <c>false</c>, the provider will use Inline Dynamic SQL when communicating with the underlying data store.
        /// </param>
        /// <param name="providerInvariantName">Name of the provider invariant.</param>
        public SqlProductBarCodeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName) {}

        #endregion

    }

}
