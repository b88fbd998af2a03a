/*
 * Covers the SqlHelper methods that move staged rows into the main tables by a condition, and the
 * helper that runs a given SQL statement. TranDeleteData and TranDeleteBackData return a status
 * string, and when a step fails they delete the XML file they were given. The mode argument picks
 * the work: save only deletes staged rows, type 1 removes both shipment and entry rows, and type 2
 * removes only shipment rows.
 */
using System.IO;
using ComCustomerManager.Helper;
using Xunit;

/// <summary>
/// Moving staged rows into the main tables (SqlHelper) and running given SQL (Utils.DataUtils).
/// </summary>
[Collection("Database")]
public class TransferTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so Db.Reset runs before every test.
    /// </summary>
    public TransferTests()
    {
        Db.Reset();
    }

    static int Count(string table, string where)
    {
        return System.Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + where));
    }

    /// <summary>
    /// Stages each code with Code2 K1 and batch B1. Codes are pasted into the SQL, so only plain
    /// literals are passed.
    /// </summary>
    static void StageBarCodes(params string[] codes)
    {
        foreach (string code in codes)
            Db.Execute("INSERT INTO ProductBarCodeTemp (Code, Code2, BatchNo) VALUES ('" + code + "', 'K1', 'B1')");
    }

    [Fact]
    public void SaveCustomsData_RunsTheGivenSql()
    {
        Assert.True(Utils.DataUtils.SaveCustomsData("INSERT INTO ComCustomer (CustomerName, Province) VALUES ('客户', '山东')"));
        Assert.Equal(1, Count("ComCustomer", "CustomerName = '客户' AND Province = '山东'"));
    }

    [Fact]
    public void TranDeleteData_MovesStagedRowsIntoTheMainTable()
    {
        StageBarCodes("A1", "A2");
        Db.Execute("INSERT INTO ProductBarCodeTemp (Code, BatchNo) VALUES ('A3', 'B2')");
        // Only rows that match the condition move. The B2 row stays staged.
        Assert.Equal("生成成功", SqlHelper.TranDeleteData("BatchNo='B1'", "moved.xml", ""));
        Assert.Equal(2, Count("ProductBarCode", "BatchNo = 'B1'"));
        Assert.Equal(0, Count("ProductBarCodeTemp", "BatchNo = 'B1'"));
        Assert.Equal(1, Count("ProductBarCodeTemp", "BatchNo = 'B2'"));
    }

    [Fact]
    public void TranDeleteData_SaveModeOnlyDeletesStagedRows()
    {
        StageBarCodes("A1");
        // In save mode the matching staged rows are deleted without being copied into
        // ProductBarCode.
        Assert.Equal("生成成功", SqlHelper.TranDeleteData("BatchNo='B1'", "saved.xml", "save"));
        Assert.Equal(0, Count("ProductBarCode", "1=1"));
        Assert.Equal(0, Count("ProductBarCodeTemp", "1=1"));
    }

    [Fact]
    public void TranDeleteData_ConditionMatchingNothingFailsAndRemovesTheFile()
    {
        StageBarCodes("A1");
        File.WriteAllText("nothing.xml", "<a/>");
        // With no match, the insert step reports failure and the staged row remains. In save mode
        // the delete step reports failure instead. Both remove the file.
        Assert.Equal("插入失败", SqlHelper.TranDeleteData("BatchNo='B9'", "nothing.xml", ""));
        Assert.False(File.Exists("nothing.xml"));
        Assert.Equal(1, Count("ProductBarCodeTemp", "1=1"));

        File.WriteAllText("nothing.xml", "<a/>");
        Assert.Equal("删除失败", SqlHelper.TranDeleteData("BatchNo='B9'", "nothing.xml", "save"));
        Assert.False(File.Exists("nothing.xml"));
    }

    [Fact]
    public void TranDeleteBackData_Type1RemovesShipmentAndEntryRows()
    {
        Db.Execute("INSERT INTO ProductWmsOutDtl (Code, BatchNo) VALUES ('K1', 'B1')");
        Db.Execute("INSERT INTO ProductBarCode (Code, Code2, BatchNo) VALUES ('A1', 'K1', 'B1')");
        Db.Execute("INSERT INTO ProductBackTemp (Code, BatchNo) VALUES ('K1', 'B1')");
        // Type 1 deletes the shipment row and the entry rows whose Code2 matches, records the
        // return in ProductBack and empties the staging table.
        Assert.Equal("生成成功", SqlHelper.TranDeleteBackData("BatchNo='B1'", "back.xml", "1"));
        Assert.Equal(0, Count("ProductWmsOutDtl", "1=1"));
        Assert.Equal(0, Count("ProductBarCode", "1=1"));
        Assert.Equal(1, Count("ProductBack", "Code = 'K1'"));
        Assert.Equal(0, Count("ProductBackTemp", "1=1"));

        Db.Execute("INSERT INTO ProductWmsOutDtl (Code, BatchNo) VALUES ('K2', 'B2')");
        Db.Execute("INSERT INTO ProductBackTemp (Code, BatchNo) VALUES ('K2', 'B2')");
        File.WriteAllText("back.xml", "<a/>");
        // With no entry row for K2, the call reports a delete failure and removes the file. The
        // shipment row is kept, but the staged row is gone.
        Assert.Equal("删除失败", SqlHelper.TranDeleteBackData("BatchNo='B2'", "back.xml", "1"));
        Assert.False(File.Exists("back.xml"));
        Assert.Equal(1, Count("ProductWmsOutDtl", "Code = 'K2'"));
        Assert.Equal(0, Count("ProductBackTemp", "1=1"));
    }

    [Fact]
    public void TranDeleteBackData_Type2KeepsEntryRowsAndFailsWithoutShipment()
    {
        Db.Execute("INSERT INTO ProductWmsOutDtl (Code, BatchNo) VALUES ('K1', 'B1')");
        Db.Execute("INSERT INTO ProductBarCode (Code, Code2, BatchNo) VALUES ('A1', 'K1', 'B1')");
        Db.Execute("INSERT INTO ProductBackTemp (Code, BatchNo) VALUES ('K1', 'B1')");
        // Type 2 deletes the shipment row but keeps the entry row.
        Assert.Equal("生成成功", SqlHelper.TranDeleteBackData("BatchNo='B1'", "back.xml", "2"));
        Assert.Equal(0, Count("ProductWmsOutDtl", "1=1"));
        Assert.Equal(1, Count("ProductBarCode", "1=1"));
        Assert.Equal(1, Count("ProductBack", "Code = 'K1'"));

        Db.Execute("INSERT INTO ProductBackTemp (Code, BatchNo) VALUES ('K2', 'B2')");
        // With no shipment row for K2 the update step fails. The staged row is still cleared, and
        // nothing is recorded in ProductBack.
        Assert.Equal("更新失败", SqlHelper.TranDeleteBackData("BatchNo='B2'", "back.xml", "2"));
        Assert.Equal(0, Count("ProductBackTemp", "1=1"));
        Assert.Equal(0, Count("ProductBack", "Code = 'K2'"));
    }
}
