/*
 * Checks that DataRepository is configured with a SqlNetTiersProvider using plain SQL rather than
 * stored procedures, with the entity factory on and tracking off, over the ConnectionString entry.
 * It also checks that the typed providers it hands out are the SQL ones and the same instances the
 * provider holds.
 */
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.SqlClient;
using Xunit;

public class DataRepositoryTests
{
    [Fact]
    public void Provider_IsTheConfiguredSqlNetTiersProvider()
    {
        SqlNetTiersProvider provider = Assert.IsType<SqlNetTiersProvider>(DataRepository.Provider);
        Assert.Equal("SqlNetTiersProvider", provider.Name);
        Assert.False(provider.UseStoredProcedure);
        Assert.Equal("System.Data.SqlClient", provider.ProviderInvariantName);
        Assert.Equal(DataRepository.ConnectionStrings["ConnectionString"].ConnectionString, provider.ConnectionString);
        Assert.True(provider.UseEntityFactory);
        Assert.False(provider.EnableEntityTracking);
        Assert.IsType<SqlProductBarCodeProvider>(DataRepository.ProductBarCodeProvider);
        Assert.IsType<SqlProductWmsOutDtlProvider>(DataRepository.ProductWmsOutDtlProvider);
        Assert.Same(DataRepository.ProductBarCodeProvider, provider.ProductBarCodeProvider);
    }
}
