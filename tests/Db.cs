/*
 * Test support for the data layer. It defines the Database collection, whose tests run one at a
 * time, reads the connection string from the repository's ConnectionString entry, and runs raw
 * text SQL through DataRepository.Provider. It also has a Reset that clears the project's tables,
 * and factories for bar code, out-detail and return records whose fixed field values the tests
 * check.
 */
using System.Data;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Entities;
using Xunit;

[CollectionDefinition("Database", DisableParallelization = true)]
public class DatabaseCollection
{
}

/// <summary>
/// The test database (scripts/db.sh starts it) and records to put in it.
/// </summary>
public static class Db
{
    public static string ConnectionString
    {
        get { return DataRepository.ConnectionStrings["ConnectionString"].ConnectionString; }
    }

    /// <summary>
    /// Empties every table.
    /// </summary>
    public static void Reset()
    {
        // This runs one DELETE per listed table through the configured provider. A table left out
        // of this list keeps its rows from one test to the next.
        foreach (string table in new[] { "ProductBarCode", "ProductBarCodeTemp", "ProductWmsOutDtl", "ProductWmsOutDtlTEMP", "ProductBack", "ProductBackTemp", "ComCustomer", "ComProduct" })
            Execute("DELETE FROM " + table);
    }

    public static int Execute(string sql)
    {
        return DataRepository.Provider.ExecuteNonQuery(CommandType.Text, sql);
    }

    public static object Scalar(string sql)
    {
        return DataRepository.Provider.ExecuteScalar(CommandType.Text, sql);
    }

    public static ProductBarCode BarCode(string code, string batchNo)
    {
        // The arguments go in the order CreateProductBarCode declares; DataLayerTests relies on
        // the operator op1.
        return ProductBarCodeBase.CreateProductBarCode(code, "P1", "药品", "C1", "公司", "通用名", batchNo,
            "10片", "盒", "盒", "1", "1", "20260101", "op1", "20260101", "Z1", "2026-01-02", "盒",
            "", "", "", "1", "0", "", "", "", "", "", "");
    }

    public static ProductWmsOutDtl Out(string code, string toCity)
    {
        // Unlike BarCode, this record is built by setting properties one by one. ToCity and OutQty
        // 12 are the values DataLayerTests filters on and reads back.
        ProductWmsOutDtl o = new ProductWmsOutDtl();
        o.Code = code; o.CorpName = "公司"; o.ProductName = "药品"; o.Pzwh = "Z1"; o.OutDate = "20260301";
        o.BatchNo = "B1"; o.SafeNameOperator = "op1"; o.OprDate = "20260301"; o.ToProvince = "山东";
        o.ToCity = toCity; o.ToCounty = "县"; o.ToUnit = "单位"; o.OutQty = 12; o.ProductCode = "P1";
        o.CropCode = "C1"; o.GeneralName = "通用名"; o.XmlStatus = "0";
        return o;
    }

    public static ProductBack Back(string code, string batchNo)
    {
        // The record matches Out's, apart from the given BatchNo and an OutQty of 1.
        ProductBack o = new ProductBack();
        o.Code = code; o.CorpName = "公司"; o.ProductName = "药品"; o.Pzwh = "Z1"; o.OutDate = "20260301";
        o.BatchNo = batchNo; o.SafeNameOperator = "op1"; o.OprDate = "20260301"; o.ToProvince = "山东";
        o.ToCity = "济南"; o.ToCounty = "县"; o.ToUnit = "单位"; o.OutQty = 1; o.ProductCode = "P1";
        o.CropCode = "C1"; o.GeneralName = "通用名"; o.XmlStatus = "0";
        return o;
    }
}
