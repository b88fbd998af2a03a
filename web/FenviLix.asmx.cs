/*
 * An ASMX web service whose web methods each pass their arguments unchanged to a same-purpose
 * static ServerUtils method and return its result. A separate FileConverter sends text to a remote
 * conversion client. Nothing here holds state, so calls need no particular order.
 */
using System;
using System.Web;
using System.Web.Services;
using GarteZa.Logistics.Entities;
using System.Data;
using ServerClient;
using ServerClient.Module;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class FenviLix : System.Web.Services.WebService
{

    [WebMethod(Description = "保存条码数据")]
    public Response SaveCustomsData(TList<ProductBarCode> productBarCodeList, string sqlstr, string strType)
    {
        return ServerUtils.SaveProductBarCode(productBarCodeList, sqlstr, strType);
    }

    [WebMethod(Description = "获取条码数据")]
    public TList<ProductBarCode> GetProductBarCodeByWhere(string WhereStr, string orderby)
    {
        return ServerUtils.GetProductBarCodeByWhere(WhereStr, orderby);
    }

    [WebMethod(Description = "获取批次号")]
    public string GetBatchNoByCode(string code)
    {
        return ServerUtils.GetBatchNoByCode(code);
    }

    [WebMethod(Description = "保存出库条码数据")]
    public Response SaveOutCustomsData(TList<ProductWmsOutDtl> productwmsout, string sqltxt, string strType)
    {
        return ServerUtils.SaveOutCustomsData(productwmsout, sqltxt, strType);
    }

    [WebMethod(Description = "保存退库条码数据")]
    public Response SaveBackCustomsData(TList<ProductBack> productback, string sqltxt,string uploadtype)
    {
        return ServerUtils.SaveBackCustomsData(productback, sqltxt, uploadtype);
    }


    [WebMethod(Description = "根据条件获取不同的产品")]
    public DataTable GetDistinctProduct(string sqlstr)
    {
        return ServerUtils.GetDistinctProduct(sqlstr);
    }

    [WebMethod(Description = "获取出库条码数据")]
    public TList<ProductWmsOutDtl> GetOutProductByWhere(string WhereStr, string orderby)
    {
        return ServerUtils.GetOutProductByWhere(WhereStr, orderby);
    }

    [WebMethod(Description = "生成Xml文件")]
    public Response SaveXmlFileBak(string sqlstr,string type)
    {
        return ServerUtils.SaveXmlFileBak(sqlstr,type);
    }

    [WebMethod(Description = "获取出库记录")]
    public ProductWmsOutDtl GetWmsOutDtlByCode(string code)
    {
        // The web method name differs from the ServerUtils method it calls, so trace it under
        // GetWmsOutByCode.
        return ServerUtils.GetWmsOutByCode(code);

    }

    [WebMethod(Description = "根据编码获得入库数据")]
    public DataTable GetEntryDataByCode(string code)
    {
        // This forwards to GetProductBarcodeByCode, whose name differs from the web method's.
        return ServerUtils.GetProductBarcodeByCode(code);
    }

    [WebMethod(Description = "获取客户信息")]
    public DataTable GetAllComCustomer()
    {
        // The web method takes no arguments and calls GetComCustomer.
        return ServerUtils.GetComCustomer();
    }

    [WebMethod(Description = "获取本地产品数据")]
    public DataTable GetProduct(string where)
    {
        return ServerUtils.GetProduct(where);
    }

    [WebMethod(Description = "获取产品的待检期")]
    public DataTable GetProductDQ(string where)
    {
        return ServerUtils.GetProductDQ(where);
    }
}

public class FileConverter
{
    public static string Convert(string content)
    {
        try
        {
            // A new client is built on each call, and the using block disposes it whether
            // transform returns or throws.
            using (ServerClient.BriveTix.ConversionWebserviceClient client = new ServerClient.BriveTix.ConversionWebserviceClient())
            {
                return client.transform(content);
            }
        }
        catch
        {
            // Every exception, including one from building the client, becomes an empty string, so
            // callers cannot tell a failure from an empty conversion.
            return "";
        }
    }
}
