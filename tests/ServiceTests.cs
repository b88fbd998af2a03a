/*
 * Calls the FenviLix web methods against the test database and the working folder.
 * SaveCustomsData, SaveOutCustomsData and SaveBackCustomsData stage the client rows in Temp
 * tables, write an XML file and move or delete rows selected by the given condition, and the query
 * methods return stored rows. Each test checks the returned Response message, the files found by
 * name prefix, and row counts read back with a COUNT query. The class shares the Database
 * collection with TransferTests, so xUnit never runs the two in parallel on the shared tables.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using GarteZa.Logistics.Entities;
using ServerClient;
using ServerClient.Module;
using Xunit;

/// <summary>
/// The web methods of FenviLix, called as the service calls them, with the service's configuration.
/// The D:\... paths the code writes are file names in the working folder.
/// </summary>
[Collection("Database")]
public class ServiceTests
{
    /// <summary>
    /// Codes of exactly 24 characters, the length that SaveCustomsData accepts. P1 serves as a
    /// second-level code.
    /// </summary>
    const string C1 = "100000000000000000000001";
    const string C2 = "100000000000000000000002";
    const string P1 = "200000000000000000000001";
    readonly FenviLix service = new FenviLix();

    /// <summary>
    /// xUnit builds a new instance for each test, so Db.Reset runs before every test.
    /// </summary>
    public ServiceTests()
    {
        Db.Reset();
    }

    /// <summary>
    /// A TagRatio of 1:2 makes the service check Code2 as well, so Code2 is given a valid
    /// 24-character value.
    /// </summary>
    static ProductBarCode Scanned(string code)
    {
        ProductBarCode p = Db.BarCode(code, "B1");
        p.Code2 = P1;
        p.TagRatio = "1:2";
        return p;
    }

    /// <summary>
    /// Wraps the items in the TList that the web methods take.
    /// </summary>
    static TList<T> List<T>(params T[] items) where T : IEntity
    {
        TList<T> list = new TList<T>();
        foreach (T item in items)
            list.Add(item);
        return list;
    }

    /// <summary>
    /// Files in the working folder whose name starts with the given D:\... path.
    /// </summary>
    static string[] Files(string prefix)
    {
        // Matching is by prefix because the written file name goes on past the given part.
        return Directory.GetFiles(".").Select(Path.GetFileName).Where(n => n.StartsWith(prefix)).ToArray();
    }

    static void Clean(string prefix)
    {
        foreach (string file in Files(prefix))
            File.Delete(file);
    }

    static int Count(string table, string where)
    {
        // The table and the condition are inserted as written, so callers quote string values
        // themselves.
        return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + where));
    }

    [Fact]
    public void SaveCustomsData_WritesTheInFileAndMovesTheRows()
    {
        // Old files are removed first so that Assert.Single sees only the file from this run.
        Clean(@"D:\Tmp\In\op1\In_Data_");
        // The condition picks which staged rows are written and moved. On success both rows end up
        // in ProductBarCode and the Temp table is empty.
        Response r = service.SaveCustomsData(List(Scanned(C1), Scanned(C2)), "HostName='H1'", "In");
        Assert.True(r.Result, r.Message);
        Assert.Equal("入库文件生成成功", r.Message);
        string xml = File.ReadAllText(Assert.Single(Files(@"D:\Tmp\In\op1\In_Data_")));
        Assert.Contains("batchNo=\"B1\"", xml);
        Assert.Contains("code=\"" + C2 + "\"", xml);
        Assert.Equal(2, Count("ProductBarCode", "HostName = 'H1'"));
        Assert.Equal(0, Count("ProductBarCodeTemp", "1=1"));
    }

    [Fact]
    public void SaveCustomsData_RejectsCodesThatAreNot24Characters()
    {
        // Codes are checked before staging. A 3-character first-level code, a bad Code2 under
        // TagRatio 1:2, and a bad Code3 under 1:2:4 each fail with the offending code in the
        // message, and nothing stays staged.
        Response r = service.SaveCustomsData(List(Scanned("123")), "HostName='H1'", "In");
        Assert.False(r.Result);
        Assert.Equal("上传追溯码  123  不符合规则，请查验", r.Message);

        ProductBarCode second = Scanned(C1);
        second.Code2 = "456";
        Assert.Equal("上传追溯码  456  不符合规则，请查验", service.SaveCustomsData(List(second), "HostName='H1'", "In").Message);

        ProductBarCode third = Scanned(C1);
        third.TagRatio = "1:2:4";
        third.Code3 = "789";
        Assert.Equal("上传追溯码  789  不符合规则，请查验", service.SaveCustomsData(List(third), "HostName='H1'", "In").Message);
        Assert.Equal(0, Count("ProductBarCodeTemp", "1=1"));
    }

    [Fact]
    public void SaveCustomsData_ReportsADuplicateInTheCheckFile()
    {
        // A stored C1 row makes C1 a duplicate. The call still succeeds and lists the duplicate's
        // three levels in the message, with the third level empty. It writes them to check.txt in
        // a folder named from the general name and batch, and it still moves C2.
        string check = @"D:\Tmp\In\op1\Check\通用名_B1\check.txt";
        File.Delete(check);
        Assert.True(GarteZa.Logistics.Data.DataRepository.ProductBarCodeProvider.Insert(null, Scanned(C1)));
        Response r = service.SaveCustomsData(List(Scanned(C1), Scanned(C2)), "HostName='H1'", "In");
        Assert.True(r.Result, r.Message);
        Assert.Equal("入库文件生成成功 ,但有重复码，请查看Check文件。一级码：" + C1 + "，二级码：" + P1 + "，三级码：,", r.Message);
        Assert.Contains("一级码：" + C1, File.ReadAllText(check));
        Assert.Equal(1, Count("ProductBarCode", "Code = '" + C2 + "'"));
    }

    [Fact]
    public void SaveCustomsData_ConditionMatchingNothingKeepsTheRowsStaged()
    {
        // When the condition matches no staged row, no file is produced, Result is false and the
        // row stays in ProductBarCodeTemp.
        Response r = service.SaveCustomsData(List(Scanned(C1)), "HostName='H1' and BatchNo='B9'", "In");
        Assert.False(r.Result);
        Assert.Equal("服务器没有可生成的文件", r.Message);
        Assert.Equal(1, Count("ProductBarCodeTemp", "1=1"));
    }

    [Fact]
    public void Queries_ReturnTheStoredRows()
    {
        var barCodes = GarteZa.Logistics.Data.DataRepository.ProductBarCodeProvider;
        barCodes.Insert(null, Db.BarCode(C1, "B1"));
        barCodes.Insert(null, Db.BarCode(C2, "B2"));
        GarteZa.Logistics.Data.DataRepository.ProductWmsOutDtlProvider.Insert(null, Db.Out("O1", "济南"));
        Db.Execute("INSERT INTO ComCustomer (CustomerName) VALUES ('客户')");
        Db.Execute("INSERT INTO ComProduct (CropName, ProductName, Pzwh) VALUES ('某某公司', '药品', 'Z1')");

        // The order text is applied, so descending BatchNo puts B2's code first. GetBatchNoByCode
        // returns an empty string and GetWmsOutDtlByCode returns null when no row matches.
        // GetDistinctProduct returns null for SQL that fails.
        Assert.Equal(C2, service.GetProductBarCodeByWhere("BatchNo like 'B%'", "BatchNo desc")[0].Code);
        Assert.Equal("B2", service.GetBatchNoByCode(C2));
        Assert.Equal("", service.GetBatchNoByCode("none"));
        Assert.Equal("济南", Assert.Single(service.GetOutProductByWhere("ToCity = '济南'", "Code")).ToCity);
        Assert.Equal(12, service.GetWmsOutDtlByCode("O1").OutQty);
        Assert.Null(service.GetWmsOutDtlByCode("none"));
        Assert.Equal("B1", service.GetEntryDataByCode(C1).Rows[0]["BatchNo"]);
        Assert.Equal(2, service.GetDistinctProduct("select distinct BatchNo from ProductBarCode").Rows.Count);
        Assert.Null(service.GetDistinctProduct("select nothing from nowhere"));
        Assert.Equal("客户", service.GetAllComCustomer().Rows[0]["CustomerName"]);
        // Part of the company name is enough to find the row, and OperatorDate comes back as a
        // DateTime value.
        Assert.Equal("药品", service.GetProduct("某某").Rows[0]["ProductName"]);
        DataTable dq = service.GetProductDQ("Pzwh = 'Z1'");
        Assert.IsType<DateTime>(dq.Rows[0]["OperatorDate"]);
    }

    [Fact]
    public void Queries_RunTheClientTextOnlyAsAConditionWithItsValuesAsParameters()
    {
        GarteZa.Logistics.Data.DataRepository.ProductBarCodeProvider.Insert(null, Db.BarCode(C1, @"B\1"));
        Db.Execute("INSERT INTO ComProduct (CropName, ProductName, Pzwh) VALUES ('某某公司', '药品', 'Z1')");

        Assert.Equal(C1, Assert.Single(service.GetProductBarCodeByWhere(@"(BatchNo = 'B\1' or Code in ('x', 'y')) and Code is not null", "[Code] desc")).Code);
        Assert.Single(service.GetDistinctProduct(@"select distinct BatchNo from ProductBarCode where BatchNo = 'B\1'").Rows);
        Assert.Throws<ArgumentException>(() => service.GetProductDQ("Pzwh = 'Z1'; DELETE FROM ComProduct"));
        Assert.Throws<ArgumentException>(() => service.GetOutProductByWhere("ToCity = '济南'", "Code; DELETE FROM ComProduct"));
        Assert.Null(service.GetDistinctProduct("delete from ComProduct"));
        Assert.Equal(1, Count("ComProduct", "1=1"));

        // SaveCustomsData fails on such a condition and leaves nothing staged.
        Response r = service.SaveCustomsData(List(Scanned(C2)), "HostName='H1'; DELETE FROM ComProduct", "In");
        Assert.False(r.Result);
        Assert.Equal(1, Count("ComProduct", "1=1"));
        Assert.Equal(0, Count("ProductBarCodeTemp", "1=1"));
    }

    [Fact]
    public void SaveOutCustomsData_WritesTheConvertedOutFileAndMovesTheRows()
    {
        Clean(@"D:\Tmp\Out\op1\Out_Data_");
        // Out rows pass through the conversion service before the file is written. The file starts
        // with an XML declaration, and the moved rows are marked XmlStatus generate.
        Response r = service.SaveOutCustomsData(List(Db.Out("O1", "济南"), Db.Out("O2", "济南")), "Operator='op1'", "Out");
        Assert.True(r.Result, r.Message);
        Assert.Equal("出库文件生成成功", r.Message);
        string xml = File.ReadAllText(Assert.Single(Files(@"D:\Tmp\Out\op1\Out_Data_")));
        Assert.StartsWith("<?xml", xml);
        Assert.Contains("code=\"O2\"", xml);
        Assert.Equal(2, Count("ProductWmsOutDtl", "XmlStatus = 'generate'"));
        Assert.Equal(0, Count("ProductWmsOutDtlTEMP", "1=1"));
    }

    [Fact]
    public void FileConverter_ReturnsTheConversionServiceAnswer()
    {
        // Convert returns JSON. Well-formed XML gives code 0 with the data echoed back, and text
        // that is not XML gives a non-zero code.
        var ok = Newtonsoft.Json.JsonConvert.DeserializeObject<TransferRet>(FileConverter.Convert("<DataList a=\"1\"/>"));
        Assert.Equal("0", ok.code);
        Assert.Equal("<DataList a=\"1\"/>", ok.data);
        Assert.NotEqual("0", Newtonsoft.Json.JsonConvert.DeserializeObject<TransferRet>(FileConverter.Convert("not xml")).code);
    }

    [Fact]
    public void SaveOutAndBackCustomsData_FailWhenARowCannotBeStaged()
    {
        // A 200-character code cannot be staged, so the whole out call fails with an insert-error
        // message and no row reaches ProductWmsOutDtl, not even O1. The back call fails the same
        // way.
        ProductWmsOutDtl tooLong = Db.Out(new string('9', 200), "济南");
        Response r = service.SaveOutCustomsData(List(Db.Out("O1", "济南"), tooLong), "Operator='op1'", "Out");
        Assert.False(r.Result);
        Assert.StartsWith("插入临时表数据异常", r.Message);
        Assert.Equal(0, Count("ProductWmsOutDtl", "1=1"));

        Response back = service.SaveBackCustomsData(List(Db.Back(new string('9', 200), "B1")), "BatchNo='B1'", "2");
        Assert.False(back.Result);
        Assert.Equal("插入临时表数据异常", back.Message);
    }

    [Fact]
    public void SaveOutCustomsData_FailsWhenTheServiceRejectsTheDocument()
    {
        ProductWmsOutDtl bad = Db.Out("O1", "济南");
        // A control character in ToUnit makes the conversion service reject the document, and the
        // call then fails and moves nothing.
        bad.ToUnit = "单位\u0001";
        Response r = service.SaveOutCustomsData(List(bad), "Operator='op1'", "Out");
        Assert.False(r.Result);
        Assert.Equal("生成出库失败", r.Message);
        Assert.Equal(0, Count("ProductWmsOutDtl", "1=1"));
    }

    [Fact]
    public void SaveBackCustomsData_Type1And2MoveTheReturnedCodes()
    {
        Clean(@"D:\Tmp\Back\op1\Back_Data_");
        // Type 1 deletes the returned shipment row and the entry rows whose Code2 is K1. Type 2
        // deletes only the shipment row, so the entry row for K2 stays. Both types record the
        // return in ProductBack.
        Db.Execute("INSERT INTO ProductWmsOutDtl (Code, BatchNo) VALUES ('K1', 'B1'), ('K2', 'B2')");
        Db.Execute("INSERT INTO ProductBarCode (Code, Code2, BatchNo) VALUES ('A1', 'K1', 'B1'), ('A2', 'K2', 'B2')");
        Response r = service.SaveBackCustomsData(List(Db.Back("K1", "B1")), "BatchNo='B1'", "1");
        Assert.True(r.Result, r.Message);
        Assert.Equal("退库文件生成成功", r.Message);
        string file = Assert.Single(Files(@"D:\Tmp\Back\op1\Back_Data_"));
        // The back file name ends with the batch, the operator and the general name.
        Assert.EndsWith("_B1_op1_通用名.xml", file);
        Assert.Contains("code=\"K1\"", File.ReadAllText(file));
        Assert.Equal(0, Count("ProductBarCode", "Code2 = 'K1'"));

        Assert.True(service.SaveBackCustomsData(List(Db.Back("K2", "B2")), "BatchNo='B2'", "2").Result);
        Assert.Equal(1, Count("ProductBarCode", "Code2 = 'K2'"));
        Assert.Equal(0, Count("ProductWmsOutDtl", "1=1"));
        Assert.Equal(2, Count("ProductBack", "1=1"));
    }

    [Fact]
    public void SaveXmlFileBak_WritesTheFilesAgainFromStoredRows()
    {
        Clean(@"D:\Tmp\In\op1\In_Data_");
        Clean(@"D:\Tmp\Out\op1\Out_Data_");
        GarteZa.Logistics.Data.DataRepository.ProductBarCodeProvider.Insert(null, Scanned(C1));
        GarteZa.Logistics.Data.DataRepository.ProductWmsOutDtlProvider.Insert(null, Db.Out("O1", "济南"));

        // SaveXmlFileBak writes files again from rows already in the main tables and neither
        // stages nor moves anything. The Temp tables stay empty, the main tables keep both rows,
        // and a condition that matches nothing returns false.
        Response inFile = service.SaveXmlFileBak("BatchNo='B1'", "In");
        Assert.True(inFile.Result, inFile.Message);
        Assert.Single(Files(@"D:\Tmp\In\op1\In_Data_"));
        Response outFile = service.SaveXmlFileBak("Code='O1'", "Out");
        Assert.True(outFile.Result, outFile.Message);
        Assert.Single(Files(@"D:\Tmp\Out\op1\Out_Data_"));
        Assert.Equal(0, Count("ProductBarCodeTemp", "1=1") + Count("ProductWmsOutDtlTEMP", "1=1"));
        Assert.Equal(2, Count("ProductBarCode", "1=1") + Count("ProductWmsOutDtl", "1=1"));

        Assert.False(service.SaveXmlFileBak("BatchNo='B9'", "In").Result);
    }

    [Fact]
    public void GetEntryCompanyByWhere_WritesTheInFileFromStoredRows()
    {
        Clean(@"D:\Tmp\In\op1\In_Data_");
        GarteZa.Logistics.Data.DataRepository.ProductBarCodeProvider.Insert(null, Scanned(C1));
        // Writes the in file from stored rows and marks them XmlStatus generate.
        Assert.True(UtilsHelper.GetEntryCompanyByWhere("HostName=''"));
        Assert.Contains("code=\"" + C1 + "\"", File.ReadAllText(Assert.Single(Files(@"D:\Tmp\In\op1\In_Data_"))));
        Assert.Equal(1, Count("ProductBarCode", "XmlStatus = 'generate'"));
    }

    [Fact]
    public void StagedCodes_LevelsAndDeletion()
    {
        // A1 and A2 share the parents P1 and X1, and A3 has its own.
        Db.Execute("INSERT INTO ProductBarCodeTemp (Code, Code2, Code3) VALUES ('A1', 'P1', 'X1'), ('A2', 'P1', 'X1'), ('A3', 'P2', 'X2')");
        // SelectLevelCode returns the level-2 or level-3 parent of a staged code, and null for
        // level 1.
        Assert.Equal("P1", ServerUtils.SelectLevelCode("A1", 2).Rows[0]["Code2"]);
        Assert.Equal("X1", ServerUtils.SelectLevelCode("A1", 3).Rows[0]["Code3"]);
        Assert.Null(ServerUtils.SelectLevelCode("A1", 1));

        // At level 1 DeleteDistinctCode removes the row with that code. At level 3 it removes
        // every row with that Code3, here A1 and A2.
        ServerUtils.DeleteDistinctCode("A3", 1);
        Assert.Equal(2, Count("ProductBarCodeTemp", "1=1"));
        ServerUtils.DeleteDistinctCode("X1", 3);
        Assert.Equal(0, Count("ProductBarCodeTemp", "1=1"));
    }

    [Fact]
    public void WebHost_AnswersSoapCalls()
    {
        // Posts a SOAP 1.1 envelope to the locally hosted asmx endpoint and looks for the result
        // element in the raw response text.
        GarteZa.Logistics.Data.DataRepository.ProductBarCodeProvider.Insert(null, Db.BarCode(C1, "B1"));
        System.Net.WebClient client = new System.Net.WebClient();
        client.Encoding = System.Text.Encoding.UTF8;
        client.Headers.Add("Content-Type", "text/xml; charset=utf-8");
        client.Headers.Add("SOAPAction", "\"http://tempuri.org/GetBatchNoByCode\"");
        string answer = client.UploadString("http://127.0.0.1:8080/FenviLix.asmx",
            "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            "<GetBatchNoByCode xmlns=\"http://tempuri.org/\"><code>" + C1 + "</code></GetBatchNoByCode></soap:Body></soap:Envelope>");
        Assert.Contains("<GetBatchNoByCodeResult>B1</GetBatchNoByCodeResult>", answer);
    }

    [Fact]
    public void Helpers_BuildSqlTextCropTypesAndVariables()
    {
        ProductBarCode p = Db.BarCode(C1, "B'1");
        // The insert script wraps the rows in one transaction against the PELLEDEX database and
        // doubles any single quotes inside values.
        string sql = ServerUtils.BuildProductBarCodeInsertSql(List(p));
        Assert.StartsWith("begin tran INSERT INTO [PELLEDEX].[dbo].[ProductBarCode]", sql);
        Assert.Contains("'B''1'", sql);
        Assert.Contains("commit tran", sql);

        // Crop type 01 maps to a name, and an unknown code gives an empty string.
        Assert.Equal("生产企业", UtilsHelper.GetCroptype("01"));
        Assert.Equal("", UtilsHelper.GetCroptype("09"));

        // VarTable keys ignore case, and a missing key reads as null instead of throwing.
        EVDADOR.Context.VarTable["Operator"] = "op1";
        Assert.Equal("op1", EVDADOR.Context.VarTable["OPERATOR"]);
        Assert.Null(EVDADOR.Context.VarTable["missing"]);
    }
}
