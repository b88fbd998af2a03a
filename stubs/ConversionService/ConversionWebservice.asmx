<%@ WebService Language="C#" Class="ConversionWebservice" %>
<%@ Assembly Name="System.Web.Extensions" %>
// Stand-in for the remote conversion web service (another organisation's server, called through
// ServerClient.BriveTix.ConversionWebserviceClient). It answers transform(arg0) with the namespace,
// SOAP action and element names the client's Reference1.cs gives: the JSON
// {"code":"0","data":<the document it received>} when arg0 is XML, and code "1" otherwise.

using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

[WebService(Namespace = "http://Conversion.scmbase.sinoqm.com/")]
public class ConversionWebservice : WebService
{
    [WebMethod]
    [SoapDocumentMethod("http://Conversion.scmbase.sinoqm.com/ConversionWebservice/transformRequest",
        RequestElementName = "transform", ResponseElementName = "transformResponse")]
    [return: XmlElement("return")]
    public string transform(string arg0)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        try
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(arg0)))
                while (reader.Read())
                {
                }
            result["code"] = "0";
            result["data"] = arg0;
        }
        catch (XmlException e)
        {
            result["code"] = "1";
            result["data"] = e.Message;
        }
        return new JavaScriptSerializer().Serialize(result);
    }
}
