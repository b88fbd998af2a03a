/*
 * Runs the data providers for customers, bar codes, out-detail rows and returns against the test
 * database. Each test inserts two records, reads one back by key, filters or pages them, updates
 * one and deletes one, checking every step. The constructor empties the tables first, and the
 * Database collection stops these tests from running in parallel with other tests.
 */
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Data.SqlClient;
using GarteZa.Logistics.Entities;
using Xunit;

[Collection("Database")]
public class DataLayerTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so Reset runs before every test and rows from one
    /// test never reach another.
    /// </summary>
    public DataLayerTests()
    {
        Db.Reset();
    }

    [Fact]
    public void ComCustomerProvider_InsertGetFindPageUpdateDelete()
    {
        var provider = DataRepository.Provider.ComCustomerProvider;
        ComCustomer a = ComCustomerBase.CreateComCustomer("客户甲", "山东", "济南", "历城");
        ComCustomer b = ComCustomerBase.CreateComCustomer("客户乙", "山东", "青岛", "黄岛");
        Assert.True(provider.Insert(null, a));
        Assert.True(provider.Insert(null, b));
        // Insert is expected to write the generated key back into the entity and leave it
        // Unchanged.
        Assert.True(a.Id > 0);
        Assert.Equal(EntityState.Unchanged, a.EntityState);

        Assert.Equal("青岛", provider.GetById(b.Id).City);
        int count;
        // Start 0 and page length int.MaxValue ask for every match, here only the Jinan customer.
        TList<ComCustomer> found = provider.Find(null, "City = '济南'", 0, int.MaxValue, out count);
        Assert.Equal(a.Id, Assert.Single(found).Id);
        // This asks for page 0 with size 1, ordered by City: count reports both Shandong rows
        // while the page holds only the first.
        TList<ComCustomer> paged = provider.GetPaged("Province = '山东'", "City", 0, 1, out count);
        Assert.Equal(2, count);
        Assert.Equal("济南", Assert.Single(paged).City);

        a.Country = "章丘";
        Assert.True(provider.Update(null, a));
        Assert.Equal("章丘", provider.GetById(a.Id).Country);
        Assert.True(provider.Delete(null, a.Id));
        Assert.Null(provider.GetById(a.Id));
    }

    [Fact]
    public void ProductBarCodeProvider_InsertGetPageUpdateDelete()
    {
        var provider = DataRepository.ProductBarCodeProvider;
        // Db.BarCode fills in operator op1, which the paged read checks below.
        ProductBarCode a = Db.BarCode("100000000000000000000001", "B1");
        ProductBarCode b = Db.BarCode("100000000000000000000002", "B2");
        Assert.True(provider.Insert(null, a));
        Assert.True(provider.Insert(null, b));

        Assert.Equal("B2", provider.GetByCode(b.Code).BatchNo);
        int count;
        // Ordering by BatchNo desc puts B2 ahead of B1, so paged[0] is b.
        TList<ProductBarCode> paged = provider.GetPaged("BatchNo like 'B%'", "BatchNo desc", 0, int.MaxValue, out count);
        Assert.Equal(2, count);
        Assert.Equal(b.Code, paged[0].Code);
        Assert.Equal("op1", paged[0].SafeNameOperator);

        // Code is the key. After Update the test expects nothing under the old code and the row
        // under the new one.
        a.Code = "100000000000000000000009";
        a.BatchNo = "B9";
        Assert.True(provider.Update(null, a));
        Assert.Null(provider.GetByCode("100000000000000000000001"));
        Assert.Equal("B9", provider.GetByCode(a.Code).BatchNo);
        Assert.True(provider.Delete(null, b.Code));
        Assert.Null(provider.GetByCode(b.Code));
    }

    [Fact]
    public void ProductWmsOutDtlProvider_InsertGetFindUpdateDelete()
    {
        var provider = DataRepository.ProductWmsOutDtlProvider;
        ProductWmsOutDtl a = Db.Out("O1", "济南");
        ProductWmsOutDtl b = Db.Out("O2", "青岛");
        Assert.True(provider.Insert(null, a));
        Assert.True(provider.Insert(null, b));

        // Db.Out always sets OutQty to 12.
        Assert.Equal(12, provider.GetByCode("O2").OutQty);
        // The builder's AppendEquals gives a ToCity filter that matches only b.
        var filter = new GarteZa.Logistics.Data.Bases.ProductWmsOutDtlParameterBuilder();
        filter.AppendEquals(ProductWmsOutDtlColumn.ToCity, "青岛");
        int count;
        TList<ProductWmsOutDtl> found = provider.Find(null, filter, null, 0, int.MaxValue, out count);
        Assert.Equal("O2", Assert.Single(found).Code);
        Assert.Equal(1, count);

        b.OutQty = 5;
        Assert.True(provider.Update(null, b));
        Assert.Equal(5, provider.GetByCode("O2").OutQty);
        Assert.True(provider.Delete(null, "O1"));
        Assert.Null(provider.GetByCode("O1"));
    }

    [Fact]
    public void ProductBackProvider_InsertGetFindUpdateDelete()
    {
        // This provider is built directly instead of being taken from DataRepository, over the
        // same connection string.
        SqlProductBackProvider provider = new SqlProductBackProvider(Db.ConnectionString, false, "System.Data.SqlClient");
        ProductBack a = Db.Back("K1", "B1");
        ProductBack b = Db.Back("K2", "B2");
        Assert.True(provider.Insert(null, a));
        Assert.True(provider.Insert(null, b));

        Assert.Equal("B2", provider.GetByCode("K2").BatchNo);
        int count;
        TList<ProductBack> found = provider.Find(null, "BatchNo = 'B1'", 0, int.MaxValue, out count);
        Assert.Equal("K1", Assert.Single(found).Code);

        a.ToUnit = "新单位";
        Assert.True(provider.Update(null, a));
        Assert.Equal("新单位", provider.GetByCode("K1").ToUnit);
        Assert.True(provider.Delete(null, "K2"));
        Assert.Null(provider.GetByCode("K2"));
    }
}
