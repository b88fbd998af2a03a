/*
 * Stages traceability-code records for inbound, outbound and returned stock in SQL Server temp
 * tables, checks them for duplicates, and then has UtilsHelper generate the matching interface
 * file. Each Save method follows the same order. It inserts the rows into its temp table one by
 * one and then reads a duplicate-check view. If the view returns rows, it appends them to a
 * check.txt under D:\Tmp, runs a stored procedure to delete the duplicates, and only then calls
 * SaveXmlFile or SaveBackXmlFile. Outcomes go back to the caller in a Response's Result and
 * Message. The remaining methods are query helpers that turn caller condition text into SQL
 * through SqlConditionParser or parameters.
 */
using System;
using System.Linq;
using System.Text;
using GarteZa.Logistics.Data;
using GarteZa.Logistics.Entities;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Json;
using ComCustomerManager.Helper;
using ServerClient.Module;
using System.Text.RegularExpressions;

namespace ServerClient
{
    /// <summary>
    /// 服务端接口
    /// </summary>
    public class ServerUtils
    {
        #region 插入本地服务器数据库

        /// <summary>
        /// 保存药品入库数据
        /// </summary>
        /// <param name="productBarCodeList"></param>
        /// <param name="sqlstrIn"></param>
        /// <returns></returns>
        public static Response SaveProductBarCode(TList<ProductBarCode> productBarCodeList, string sqlstrIn, string strType)
        {
            // Result and Message are set only on the paths below. An empty list skips the whole
            // insert block, so the caller gets the Response as it was constructed.
            Response responseResult = new Response();

            #region//校验是否符合追溯码生成规则：四位厂商编号+二十位序列号
            // Validation runs before any database write, so one bad code rejects the whole batch
            // and nothing is inserted. This loop sits outside the try, so a null list, or a null
            // Code or TagRatio, throws to the caller instead of producing a Response.
            foreach (ProductBarCode pbc in productBarCodeList)
            {
                // The primary code must be exactly 24 characters long. A 20-character code returns
                // at once with a message that quotes it.
                if (pbc.Code.Length != 24)
                {
                    responseResult.Result = false;
                    responseResult.Message = "上传追溯码  " + pbc.Code + "  不符合规则，请查验";
                    return responseResult;
                }

                // The number of ':'-separated parts in TagRatio picks which extra code level is
                // length-checked. "1:10" gives 2 parts, so only Code2 is checked. "1:10:100" gives
                // 3 parts, so only Code3 is checked and Code2 is not.
                string[] tagArr = pbc.TagRatio.Split(':');
                switch (tagArr.Length)
                {
                    case 2:
                        if (pbc.Code2.Length != 24)
                        {
                            responseResult.Result = false;
                            responseResult.Message = "上传追溯码  " + pbc.Code2 + "  不符合规则，请查验";
                            return responseResult;
                        }
                        break;
                    case 3:
                        if (pbc.Code3.Length != 24)
                        {
                            responseResult.Result = false;
                            responseResult.Message = "上传追溯码  " + pbc.Code3 + "  不符合规则，请查验";
                            return responseResult;
                        }
                        break;
                    // A ratio with one part, or with four or more, checks no extra code.
                    default:
                        break;
                }
            }
            #endregion

            try
            {
                bool result = false;
                string sqlstr = "";
                string hostName = "";
                // The normalized condition text is used both to find the host name here and as the
                // filter later passed to SaveXmlFile.
                sqlstrIn = SqlConditionParser.Normalize(sqlstrIn);
                // Splits on the whole word "and", ignoring case. For "Operator='a' and
                // HostName='PC1'", the second piece splits on '=' into " HostName" and "'PC1'".
                // Splitting that on the single quote yields "PC1". If several pieces contain
                // HostName the last one wins. If none does, hostName stays empty. A matching piece
                // with no '=' or no quote throws, and the outer catch handles it.
                string[] arry = Regex.Split(sqlstrIn, @"\band\b", RegexOptions.IgnoreCase);
                for (int i = 0; i < arry.Length; i++)
                {
                    if (arry[i].Contains("HostName"))
                    {
                        string[] arr = arry[i].Split('=');
                        hostName = arr[1];
                        hostName = hostName.Split('\'')[1];
                    }
                }
                // Every log line in this class ends with a timestamp in the yyyy-MM-dd HH-mm-ss
                // form.
                WriteLogFile.WriteLog("包含HostName的sql参数： " + sqlstr + " 传入类型参数： " + strType + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                // From here on the normalized caller condition is what SaveXmlFile receives.
                sqlstr = sqlstrIn;
                string message = null;
                if (productBarCodeList != null && productBarCodeList.Count > 0)
                {
                    //insert temp
                    string sqlstr1 = @"Insert into ProductBarCodeTemp(Code, ProductCode, ProdutName, CropCode, CorpName, GeneralName, BatchNo, Specification, MinPackUnit, MinTagUnit, TagPackratio, TagRatio, ProductDate, Operator, Oprdate, Pzwh, EntryDate, EntryUnit, Code2, Code3, Code4, CodeTag, XmlStatus,HostName,UserDef1,MinPackingUnit)
                                        values(@Code, @ProductCode, @ProdutName, @CropCode, @CorpName, @GeneralName, @BatchNo,@Specification, @MinPackUnit, @MinTagUnit, @TagPackratio, @TagRatio, @ProductDate, @Operator, @Oprdate, @Pzwh, @EntryDate, @EntryUnit, @Code2, @Code3,@Code4, @CodeTag, @XmlStatus,@HostName,@UserDef1,@MinPackingUnit)";
                    foreach (ProductBarCode pbc in productBarCodeList)
                    {
                        // EntryDate is stored with slashes instead of dashes. A value in
                        // yyyy-MM-dd form becomes yyyy/MM/dd, and anything without a dash is kept
                        // as is.
                        string EntryDate = "";
                        if (pbc.EntryDate.Contains("-"))
                            EntryDate = pbc.EntryDate.Replace('-', '/');
                        else
                            EntryDate = pbc.EntryDate;
                        //当server 再一次收到表体中批号和批次的参数时，将传入的pbc.BatchNo截取
                        string[] arr = pbc.BatchNo.Split('|');
                        // BatchNo may carry a second value after '|'. "B01|10" leaves BatchNo as
                        // "B01" and puts "10" in UserDef4, which is written to MinPackingUnit
                        // below. This changes the caller's objects. Parts after the second are
                        // ignored. With no '|', UserDef4 keeps whatever it already held.
                        if (arr.Length > 1)
                        {
                            pbc.UserDef4 = arr[1];
                        }
                        // Split always returns at least one element, so BatchNo is always replaced
                        // by its first part, which is the whole string when there is no '|'.
                        if (arr.Length > 0)
                        {
                            pbc.BatchNo = arr[0];
                        }
                        // Most values come straight from the entity. HostName comes from the
                        // condition text, UserDef1 gets the current local time in the server's
                        // default string format, and Operator uses SafeNameOperator.
                        SqlParameter[] sqlparams1 = new SqlParameter[]{
                                new SqlParameter("@Code",pbc.Code),
                                new SqlParameter("@ProductCode", pbc.ProductCode),
                                new SqlParameter("@ProdutName", pbc.ProdutName),
                                new SqlParameter("@CropCode", pbc.CropCode),
                                new SqlParameter("@CorpName", pbc.CorpName),
                                new SqlParameter("@GeneralName", pbc.GeneralName),
                                new SqlParameter("@BatchNo", pbc.BatchNo),
                                new SqlParameter("@Specification", pbc.Specification),
                                new SqlParameter("@MinPackUnit", pbc.MinPackUnit),
                                new SqlParameter("@MinTagUnit", pbc.MinTagUnit),
                                new SqlParameter("@TagPackratio", pbc.TagPackratio),
                                new SqlParameter("@TagRatio", pbc.TagRatio),
                                new SqlParameter("@ProductDate", pbc.ProductDate),
                                new SqlParameter("@Operator", pbc.SafeNameOperator),
                                new SqlParameter("@Oprdate", pbc.Oprdate),
                                new SqlParameter("@Pzwh", pbc.Pzwh),
                                new SqlParameter("@EntryDate", EntryDate),
                                new SqlParameter("@EntryUnit", pbc.EntryUnit),
                                new SqlParameter("@Code2", pbc.Code2),
                                new SqlParameter("@Code3", pbc.Code3),
                                new SqlParameter("@Code4", pbc.Code4),
                                new SqlParameter("@CodeTag", pbc.CodeTag),
                                new SqlParameter("@XmlStatus",pbc.XmlStatus),
                                new SqlParameter("@HostName", hostName),
                                new SqlParameter("@UserDef1", DateTime.Now.ToString()),
                                new SqlParameter("@MinPackingUnit", pbc.UserDef4)
                        };
                        // Each row is its own command with no surrounding transaction. If a later
                        // row fails, rows already inserted stay in ProductBarCodeTemp and the
                        // method returns at once with a generic message. The exception text is
                        // discarded.
                        try
                        {
                            SqlHelper.ExecuteNonQuery(sqlstr1, sqlparams1);
                        }
                        catch (Exception ex)
                        {
                            responseResult.Result = false;
                            responseResult.Message = "插入临时表数据异常";
                            return responseResult;
                        }
                    }
                    WriteLogFile.WriteLog("插入临时表数据成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    //判断临时表与主表是否关联有主键 检测到重码
                    string sql = "select * from vw_CheckDistinctCode";
                    // Any row this view returns is treated as a duplicate. The code below reads
                    // the Operator, GeneralName, BatchNo, Code, Code2 and Code3 columns, so the
                    // view must expose them.
                    DataTable dt = SqlHelper.ExecuteDataTable(sql);
                    // With no duplicates the file is generated right away using the caller's
                    // strType.
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        WriteLogFile.WriteLog("临时表与主表关联，没有重码    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        responseResult.Result = SaveXmlFile(sqlstr, strType, "", out message);
                        responseResult.Message = message;
                        WriteLogFile.WriteLog("生成文件成功 " + responseResult.Result.ToString() + responseResult.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    }
                    else
                    {
                        WriteLogFile.WriteLog("临时表与主表关联，有重码    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        StringBuilder sb = new StringBuilder();
                        // Each duplicate row is written to disk and also collected in sb. The
                        // message built from sb shows the codes without the caller having to open
                        // the files.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            #region check
                            // Builds one folder per operator and product/batch. Operator "op1",
                            // GeneralName "G" and BatchNo "B1" give D:\Tmp\In\op1\Check\G_B1.
                            // Column values go into the path unchanged.
                            string path = @"D:\Tmp\In\" + dt.Rows[i]["Operator"].ToString() + @"\Check\" + dt.Rows[i]["GeneralName"].ToString() + "_" + dt.Rows[i]["BatchNo"].ToString();
                            //如果文件夹不存在将要创建文件夹
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            // The file name is fixed and existing files are kept. check.txt
                            // therefore keeps growing with entries from every call that hits the
                            // same folder.
                            string filename = path + @"\check.txt";
                            //如果文件不存在则创建该文本文件,如果存在则不创建
                            if (!File.Exists(filename))
                            {
                                FileStream f = new FileStream(filename, FileMode.Create, FileAccess.Write);
                                f.Close();
                            }
                            // Each file block starts with a dash line and a newline and then lists
                            // the three code levels. It has no trailing newline, so the next
                            // block's dashes follow on the same line. sb gets the same codes with
                            // an ASCII comma after each row.
                            StringBuilder sbData = new StringBuilder();
                            sbData.Append("----------------" + "\r\n");
                            sbData.Append("一级码：" + dt.Rows[i]["Code"].ToString());
                            sbData.Append("，");
                            sbData.Append("二级码：" + dt.Rows[i]["Code2"].ToString());
                            sbData.Append("，");
                            sbData.Append("三级码：" + dt.Rows[i]["Code3"].ToString());
                            sb.Append("一级码：" + dt.Rows[i]["Code"].ToString());
                            sb.Append("，");
                            sb.Append("二级码：" + dt.Rows[i]["Code2"].ToString());
                            sb.Append("，");
                            sb.Append("三级码：" + dt.Rows[i]["Code3"].ToString());
                            sb.Append(",");
                            // Appends with the StreamWriter default encoding, which is UTF-8, so
                            // the Chinese labels survive.
                            FileStream fs = new FileStream(filename, FileMode.Append, FileAccess.Write);
                            StreamWriter sw = new StreamWriter(fs);
                            sw.Write(sbData.ToString());
                            sw.Close();
                            fs.Close();
                            #endregion
                        }
                        WriteLogFile.WriteLog("写入Check文件成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        //删除重复数据
                        try
                        {
                            // The duplicates are deleted only after every check entry has been
                            // written. If the procedure reports false, neither branch below runs,
                            // and Result and Message stay as constructed.
                            bool isSuccess = SqlHelper.ProcDeleteData("pro_DeleteDistinctCode");
                            if (isSuccess)
                            {
                                WriteLogFile.WriteLog("删除重码数据成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                //删除重码完成后生成接口数据
                                responseResult.Result = SaveXmlFile(sqlstr, "In", "", out message);
                                if (responseResult.Result)
                                {
                                    WriteLogFile.WriteLog("删除重码后生成文件成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    // On success the message adds a note that duplicates existed,
                                    // followed by the collected code list.
                                    responseResult.Message = message + " ,但有重复码，请查看Check文件。" + sb.ToString();
                                }
                                else
                                {
                                    WriteLogFile.WriteLog("删除重码后生成文件失败    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    // On failure the generator's own message is kept, and the
                                    // duplicate list is appended directly after it.
                                    responseResult.Message = message + sb.ToString();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only a failure of the delete procedure or of the file generation
                            // after it lands here. The check files written above stay on disk.
                            responseResult.Result = false;
                            responseResult.Message = "删除重码异常";
                            WriteLogFile.WriteLog("删除重码存储过程异常    " + ex.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                            return responseResult;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Message keeps whatever it held before the exception, usually nothing. The
                // exception text goes only to the log.
                responseResult.Result = false;
                responseResult.Message = "接口异常  " + responseResult.Message;
                WriteLogFile.WriteLog("接口异常    " + ex.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                return responseResult;
            }
            return responseResult;
        }

        /// <summary>
        /// 根据条件获取入库数据
        /// </summary>
        /// <param name="WhereStr"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public static TList<ProductBarCode> GetProductBarCodeByWhere(string WhereStr, string orderby)
        {
            // The empty list created here is replaced by the Find result.
            TList<ProductBarCode> productBarCodes = new TList<ProductBarCode>();
            int count = 0;
            // Starts at row 0 with a page size of int.MaxValue, so every matching row is returned.
            // The total count output is not used.
            productBarCodes = DataRepository.ProductBarCodeProvider.Find(null, SqlConditionParser.ParseWhere(WhereStr), SqlConditionParser.ParseOrderBy(orderby), 0, int.MaxValue, out count);
            return productBarCodes;
        }

        /// <summary>
        /// 根据追溯码获取批号
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetBatchNoByCode(string code)
        {
            // Both "not found" and any exception give an empty string, so callers cannot tell them
            // apart.
            try
            {
                ProductBarCode pbc = DataRepository.ProductBarCodeProvider.GetByCode(code);
                if (pbc == null)
                {
                    return "";
                }
                else
                {
                    return pbc.BatchNo;
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 更具条件获取出库商品信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static ProductWmsOutDtl GetWmsOutByCode(string code)
        {
            // Any exception from the lookup is turned into null, which callers see the same way as
            // a missing record.
            try
            {
                ProductWmsOutDtl pwd = DataRepository.ProductWmsOutDtlProvider.GetByCode(code);
                return pwd;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 保存出库信息
        /// </summary>
        /// <param name="productwmsout"></param>
        /// <param name="sqltxt"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static Response SaveOutCustomsData(TList<ProductWmsOutDtl> productwmsout, string sqltxt, string strType)
        {
            // Follows the same stage, check, delete and generate order as the inbound save, but
            // without code-length validation.
            Response responseResult = new Response();

            bool result = false;
            try
            {
                sqltxt = SqlConditionParser.Normalize(sqltxt);
                // A null list gets an explicit "no data" message. An empty list passes this test,
                // inserts nothing and still queries the view, so duplicates already in the temp
                // table are processed.
                if (productwmsout != null)
                {
                    //insert temp
                    string sqlstr1 = @"INSERT INTO ProductWmsOutDtlTEMP(CorpName, ProductName, Pzwh, OutDate, BatchNo, Operator, OprDate, ToProvince, Code, ToCity, ToCounty, ToUnit, OutQty, ProductCode, CropCode, GeneralName, XmlStatus)VALUES(@CorpName, @ProductName, @Pzwh, @OutDate, @BatchNo, @Operator, @OprDate, @ToProvince, @Code, @ToCity, @ToCounty, @ToUnit, @OutQty, @ProductCode, @CropCode, @GeneralName, @XmlStatus)";
                    string message = "";
                    string check_str = "";
                    foreach (ProductWmsOutDtl pwod in productwmsout)
                    {
                        SqlParameter[] sqlparams1 = new SqlParameter[]{
                                new SqlParameter("@CorpName",pwod.CorpName),
                                new SqlParameter("@ProductName", pwod.ProductName),
                                new SqlParameter("@Pzwh", pwod.Pzwh),
                                new SqlParameter("@OutDate", pwod.OutDate),
                                new SqlParameter("@BatchNo", pwod.BatchNo),
                                new SqlParameter("@Operator", pwod.SafeNameOperator),
                                new SqlParameter("@OprDate", pwod.OprDate),
                                new SqlParameter("@ToProvince", pwod.ToProvince),
                                new SqlParameter("@Code", pwod.Code),
                                new SqlParameter("@ToCity", pwod.ToCity),
                                new SqlParameter("@ToCounty", pwod.ToCounty),
                                new SqlParameter("@ToUnit", pwod.ToUnit),
                                new SqlParameter("@OutQty", pwod.OutQty),
                                new SqlParameter("@ProductCode",pwod.ProductCode),
                                new SqlParameter("@CropCode", pwod.CropCode),
                                new SqlParameter("@GeneralName",pwod.GeneralName),
                                new SqlParameter("@XmlStatus", pwod.XmlStatus)
                        };
                        try
                        {
                            // Unlike the inbound path, the failure message here includes the
                            // exception text. Rows inserted before the failure stay in
                            // ProductWmsOutDtlTEMP.
                            SqlHelper.ExecuteNonQuery(sqlstr1, sqlparams1);
                        }
                        catch (Exception ex)
                        {
                            responseResult.Result = false;
                            responseResult.Message = "插入临时表数据异常" + ex.Message;
                            return responseResult;
                        }
                    }
                    //判断临时表与主表是否关联有主键 检测到重码
                    string sql = "select * from vw_CheckOutDistinctCode";
                    // The outbound duplicate view is read the same way. Only its Operator,
                    // GeneralName, BatchNo and Code columns are used.
                    DataTable dt = SqlHelper.ExecuteDataTable(sql);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        WriteLogFile.WriteLog("临时表与主表关联，没有重码    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        // Passes the caller's strType, so the file kind depends on the caller
                        // sending "Out".
                        responseResult.Result = SaveXmlFile(sqltxt, strType, "", out message);
                        responseResult.Message = message;
                        WriteLogFile.WriteLog("生成出库文件成功： " + responseResult.Result.ToString() + responseResult.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

                    }
                    else
                    {
                        WriteLogFile.WriteLog("临时表与主表关联，有重码    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            #region check
                            // Outbound check files go under D:\Tmp\Out with the same operator,
                            // product and batch folder layout as inbound.
                            string path = @"D:\Tmp\Out\" + dt.Rows[i]["Operator"].ToString() + @"\Check\" + dt.Rows[i]["GeneralName"].ToString() + "_" + dt.Rows[i]["BatchNo"].ToString();
                            //如果文件夹不存在将要创建文件夹
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            string filename = path + @"\check.txt";
                            //如果文件不存在则创建该文本文件,如果存在则不创建
                            if (!File.Exists(filename))
                            {
                                FileStream f = new FileStream(filename, FileMode.Create, FileAccess.Write);
                                f.Close();
                            }
                            // Outbound entries record one code per row, because this view is read
                            // only for Code.
                            StringBuilder sbData = new StringBuilder();
                            sbData.Append("----------------" + "\r\n");
                            sbData.Append("追溯码：" + dt.Rows[i]["Code"].ToString());
                            sbData.Append("，");
                            sb.Append("追溯码：" + dt.Rows[i]["Code"].ToString());
                            sb.Append("，");

                            FileStream fs = new FileStream(filename, FileMode.Append, FileAccess.Write);
                            StreamWriter sw = new StreamWriter(fs);
                            sw.Write(sbData.ToString());
                            sw.Close();
                            fs.Close();
                            #endregion                            
                        }
                        WriteLogFile.WriteLog("写入出库Check文件成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        try
                        {
                            // As with inbound, a false result leaves Result and Message untouched.
                            bool isSuccess = SqlHelper.ProcDeleteData("pro_DeleteOutDistinctCode");
                            if (isSuccess)
                            {
                                WriteLogFile.WriteLog("删除出库重码数据成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                //删除重码完成后生成接口数据
                                responseResult.Result = SaveXmlFile(sqltxt, strType, "", out message);
                                if (responseResult.Result)
                                {
                                    WriteLogFile.WriteLog("删除出库重码后生成文件成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    responseResult.Message = message + " ,但有重复码，请查看Check文件。" + sb.ToString();
                                }
                                else
                                {
                                    WriteLogFile.WriteLog("删除出库重码后生成文件失败    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    responseResult.Message = message + "  " + sb.ToString();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // This catch does not return early. Execution falls through to the
                            // single return at the end with the error message set.
                            responseResult.Result = false;
                            responseResult.Message = "出库数据删除重码异常";
                            WriteLogFile.WriteLog("删除出库重码存储过程异常    " + ex.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        }
                    }
                }
                else
                {
                    responseResult.Result = false;
                    responseResult.Message = "没有可存储的数据";
                }
            }
            catch (Exception ex)
            {
                // The log text here names the duplicate-delete procedure even though any exception
                // in the method reaches this catch.
                responseResult.Result = false;
                responseResult.Message = "出库接口异常   " + responseResult.Message;
                WriteLogFile.WriteLog("删除出库重码存储过程异常    " + ex.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
            }
            return responseResult;
        }

        /// <summary>
        /// 保存退库信息
        /// </summary>
        /// <param name="productback"></param>
        /// <param name="sqltxt"></param>
        /// <param name="uploadtype"></param>
        /// <returns></returns>
        public static Response SaveBackCustomsData(TList<ProductBack> productback, string sqltxt, string uploadtype)
        {
            // Same flow for returned stock. It uses its own temp table, view and procedure, and
            // generates the file through SaveBackXmlFile.
            Response responseResult = new Response();

            bool result = false;
            try
            {
                sqltxt = SqlConditionParser.Normalize(sqltxt);
                // A null list gets the "no data" message. An empty list still runs the duplicate
                // check against whatever ProductBackTemp already holds.
                if (productback != null)
                {
                    //insert temp
                    string sqlstr1 = @"INSERT INTO ProductBackTemp(CorpName, ProductName, Pzwh, OutDate, BatchNo, Operator, OprDate, ToProvince, Code,ToUnit, ProductCode, CropCode, GeneralName)VALUES(@CorpName, @ProductName, @Pzwh, @OutDate, @BatchNo, @Operator, @OprDate, @ToProvince, @Code,@ToUnit, @ProductCode, @CropCode, @GeneralName)";
                    string message = "";
                    string check_str = "";
                    foreach (ProductBack pwod in productback)
                    {
                        SqlParameter[] sqlparams1 = new SqlParameter[]{
                                new SqlParameter("@CorpName",pwod.CorpName),
                                new SqlParameter("@ProductName", pwod.ProductName),
                                new SqlParameter("@Pzwh", pwod.Pzwh),
                                new SqlParameter("@OutDate", pwod.OutDate),
                                new SqlParameter("@BatchNo", pwod.BatchNo),
                                new SqlParameter("@Operator", pwod.SafeNameOperator),
                                new SqlParameter("@OprDate", pwod.OprDate),
                                new SqlParameter("@ToProvince", pwod.ToProvince),
                                new SqlParameter("@Code", pwod.Code),
                                new SqlParameter("@ToUnit", pwod.ToUnit),
                                new SqlParameter("@ProductCode",pwod.ProductCode),
                                new SqlParameter("@CropCode", pwod.CropCode),
                                new SqlParameter("@GeneralName",pwod.GeneralName)                                
                        };
                        try
                        {
                            // A failed insert returns at once with a generic message. Earlier rows
                            // of this call stay in ProductBackTemp.
                            SqlHelper.ExecuteNonQuery(sqlstr1, sqlparams1);
                        }
                        catch
                        {
                            responseResult.Result = false;
                            responseResult.Message = "插入临时表数据异常";
                            return responseResult;
                        }
                    }
                    //判断临时表与主表是否关联有主键 检测到重码
                    string sql = "select * from vw_CheckBackDistinctCode";
                    // Any row from this view counts as a duplicate of a returned code.
                    DataTable dt = SqlHelper.ExecuteDataTable(sql);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        WriteLogFile.WriteLog("临时表与主表关联，没有重码    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        // uploadtype is passed through to the generator. Success depends only on
                        // the reply text.
                        responseResult.Result = SaveBackXmlFile(sqltxt, out message, uploadtype);
                        responseResult.Message = message;
                        WriteLogFile.WriteLog("生成出库文件成功： " + responseResult.Result.ToString() + responseResult.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

                    }
                    else
                    {
                        WriteLogFile.WriteLog("临时表与主表关联，有重码    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            #region check
                            // Return check files go under D:\Tmp\Back with the same folder layout.
                            string path = @"D:\Tmp\Back\" + dt.Rows[i]["Operator"].ToString() + @"\Check\" + dt.Rows[i]["GeneralName"].ToString() + "_" + dt.Rows[i]["BatchNo"].ToString();
                            //如果文件夹不存在将要创建文件夹
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            string filename = path + @"\check.txt";
                            //如果文件不存在则创建该文本文件,如果存在则不创建
                            if (!File.Exists(filename))
                            {
                                FileStream f = new FileStream(filename, FileMode.Create, FileAccess.Write);
                                f.Close();
                            }
                            StringBuilder sbData = new StringBuilder();
                            sbData.Append("----------------" + "\r\n");
                            sbData.Append("追溯码：" + dt.Rows[i]["Code"].ToString());
                            sbData.Append("，");
                            sb.Append("追溯码：" + dt.Rows[i]["Code"].ToString());
                            sb.Append("，");

                            FileStream fs = new FileStream(filename, FileMode.Append, FileAccess.Write);
                            StreamWriter sw = new StreamWriter(fs);
                            sw.Write(sbData.ToString());
                            sw.Close();
                            fs.Close();
                            #endregion                            
                        }
                        WriteLogFile.WriteLog("写入退库Check文件成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        try
                        {
                            // The generator runs only after this procedure reports success. A
                            // false result leaves Result and Message as constructed.
                            bool isSuccess = SqlHelper.ProcDeleteData("pro_DeleteBackDistinctCode");
                            if (isSuccess)
                            {
                                WriteLogFile.WriteLog("删除退库重码数据成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                //删除重码完成后生成接口数据
                                responseResult.Result = SaveBackXmlFile(sqltxt, out message, uploadtype);
                                if (responseResult.Result)
                                {
                                    WriteLogFile.WriteLog("删除退库重码后生成文件成功    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    responseResult.Message = message + " ,但有重复码，请查看Check文件。" + sb.ToString();
                                }
                                else
                                {
                                    WriteLogFile.WriteLog("删除退库重码后生成文件失败    " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                                    responseResult.Message = message + "  " + sb.ToString();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            responseResult.Result = false;
                            // The exception detail is only logged. The caller sees a fixed
                            // message, and the method continues to the final return.
                            responseResult.Message = "退库库数据删除重码异常";
                            WriteLogFile.WriteLog("删除退库重码存储过程异常    " + ex.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

                        }
                    }
                }
                else
                {
                    responseResult.Result = false;
                    responseResult.Message = "没有可存储的数据";
                }
            }
            catch (Exception ex)
            {
                responseResult.Result = false;
                responseResult.Message = "退库接口异常   " + responseResult.Message;
                WriteLogFile.WriteLog("删除退库重码存储过程异常    " + ex.Message + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
            }
            return responseResult;
        }

        #endregion

        //新加 获取产品出库信息文件数据接口
        #region 生成出库相关XML文件GetOutPuchaseList
        /// <summary>
        /// 获取产品出库信息
        /// </summary>
        /// <param name="WhereStr"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public static TList<ProductWmsOutDtl> GetOutProductByWhere(string WhereStr, string orderby)
        {
            // Same unpaged Find pattern as the inbound query: row 0, int.MaxValue rows, and the
            // count is ignored.
            TList<ProductWmsOutDtl> ProductWmsOutDtls = new TList<ProductWmsOutDtl>();
            int count = 0;
            ProductWmsOutDtls = DataRepository.ProductWmsOutDtlProvider.Find(null, SqlConditionParser.ParseWhere(WhereStr), SqlConditionParser.ParseOrderBy(orderby), 0, int.MaxValue, out count);
            return ProductWmsOutDtls;
        }
        #endregion

        #region 生成产品基本信息文件GetProductList
        /// <summary>
        /// 获取不同的产品,去重内容;
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <returns></returns>
        public static DataTable GetDistinctProduct(string sqlstr)
        {
            try
            {
                // ParseSelect turns the caller's text into a filter expression plus parameters.
                // The query runs as text with those parameters, and only the first result table is
                // returned. Any failure, including a parse error, yields null.
                SqlFilterParameterCollection query = SqlConditionParser.ParseSelect(sqlstr);
                DataSet ds = SqlHelper.ExecuteDataTable(query.FilterExpression, CommandType.Text, SqlConditionParser.GetSqlParameters(query));
                return ds.Tables[0];
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 根据条码查询产品详细信息
        /// <summary>
        /// 根据条码查询产品详细信息
        /// </summary>
        /// <param name="code">条码对象</param>
        /// <returns></returns>
        public static DataTable GetProductBarcodeByCode(string code)
        {
            // The code is embedded as a literal with quotes doubled by SqlText, so "A'1" becomes
            // 'A''1'. Exceptions reach the caller.
            string strSql = "select * from ProductBarCode where Code='" + SqlText(code) + "'";
            DataSet dsProduct = DataRepository.Provider.ExecuteDataSet(CommandType.Text, strSql);
            return dsProduct.Tables[0];
        }
        #endregion

        /// <summary>
        /// 保存文件方法(SQLSERVER中有存储过程处理)
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <param name="type"></param>
        /// <param name="save"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool SaveXmlFile(string sqlstr, string type, string save, out string message)
        {
            #region
            // Only the exact, case-sensitive types "In" and "Out" are handled. Any other value
            // returns false with an empty message, and a null type throws. Success means the
            // helper replied exactly "生成成功". Any other reply is passed back as the message. save
            // is forwarded unchanged: "" from the Save methods and "save" from SaveXmlFileBak.
            bool ok = false;
            string mess = "";
            message = "";
            if (type.Equals("In"))
            {
                mess = UtilsHelper.GetTempEntryCompanyByWhere(sqlstr, save);
                if (mess == "生成成功")
                {
                    message = "入库文件生成成功";
                    ok = true;
                }
                else
                {
                    message = mess;
                    ok = false;
                }
            }
            else if (type.Equals("Out"))
            {
                mess = UtilsHelper.GetOutCompanyByWhere(sqlstr, save);
                if (mess == "生成成功")
                {
                    message = "出库文件生成成功";
                    ok = true;
                }
                else
                {
                    message = mess;
                    ok = false;
                }
            }

            return ok;
            #endregion
        }

        /// <summary>
        /// 保存退库文件
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <param name="message"></param>
        /// <param name="uploadtype"></param>
        /// <returns></returns>
        public static bool SaveBackXmlFile(string sqlstr, out string message, string uploadtype)
        {
            #region
            bool ok = false;
            string mess = "";
            message = "";
            // Same reply contract as SaveXmlFile. Only the exact text "生成成功" counts as success,
            // and it is replaced by the return-file success message.
            mess = UtilsHelper.GetBackCompanyByWhere(sqlstr, uploadtype);
            if (mess == "生成成功")
            {
                message = "退库文件生成成功";
                return true;
            }
            else
            {
                message = mess;
                return false;
            }
            #endregion
        }

        #region 将数据插入存储过程插入xml生成临时表

        /// <summary>
        /// 将数据插入存储过程插入xml生成临时表，然后生成文件
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Response SaveXmlFileBak(string sqlstr, string type)
        {
            // Fills the file-generation temp data with a stored procedure chosen by type, then
            // generates with save set to "save". If the procedure reports false or the type is
            // neither "In" nor "Out", the Response comes back as constructed.
            Response responseResult = new Response();
            #region
            bool ok = false;
            string mess = "";
            // The normalized condition is what both the procedure and the generator receive.
            sqlstr = SqlConditionParser.Normalize(sqlstr);
            if (type.Equals("In"))
            {
                if (SqlHelper.InsetDataToTemp("PRO_SAVEXMLFILES", sqlstr))
                {
                    responseResult.Result = SaveXmlFile(sqlstr, type, "save", out mess);
                    responseResult.Message = mess;
                }
            }
            else if (type.Equals("Out"))
            {
                if (SqlHelper.InsetDataToTemp("PRO_SAVEOUTXMLFILES", sqlstr))
                {
                    responseResult.Result = SaveXmlFile(sqlstr, type, "save", out mess);
                    responseResult.Message = mess;
                }
            }
            return responseResult;
            #endregion
        }
        #endregion

        #region 获取系统时间
        /// <summary>
        /// 获取系统时间
        /// </summary>
        /// <returns></returns>
        public static string GetSystemDate()
        {
            // Returns today's local date only, formatted as yyyy-MM-dd.
            return DateTime.Today.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// 获取系统时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetSystemTime()
        {
            // Local time of the server process, with no conversion.
            return System.DateTime.Now;
        }
        #endregion

        #region 获取客户基本信息
        /// <summary>
        /// Returns every row of ComCustomer with no filter.
        /// </summary>
        public static DataTable GetComCustomer()
        {
            string strSql = "select * from ComCustomer ";
            DataSet dsCustomer = DataRepository.Provider.ExecuteDataSet(CommandType.Text, strSql);
            return dsCustomer.Tables[0];
        }

        public static DataTable GetProduct(string where)
        {
            // The search text is wrapped in % wildcards and sent as a parameter. A null value
            // becomes "%%", which matches every non-null CropName, and any % or _ in the input
            // acts as a wildcard.
            string strSql = "select * from ComProduct where CropName like @CropName";
            DataSet dsCustomer = SqlHelper.ExecuteDataTable(strSql, CommandType.Text, new SqlParameter("@CropName", "%" + where + "%"));
            return dsCustomer.Tables[0];
        }

        public static DataTable GetProductDQ(string where)
        {
            SqlFilterParameterCollection condition = SqlConditionParser.ParseWhere(where);
            // The parsed filter expression is appended after WHERE, and its values go in as
            // parameters. OperatorDate is the database server's GETDATE(), not the application's
            // clock.
            string strSql = "select ID, CropName, ProductName, Pzwh, CropJc, PhoneNo, UserDef1, UserDef2, UserDef3, UserDef4, UserDef5, UserDef6,GETDATE() as OperatorDate from ComProduct where " + condition.FilterExpression;
            DataSet dsCustomer = SqlHelper.ExecuteDataTable(strSql, CommandType.Text, SqlConditionParser.GetSqlParameters(condition));
            return dsCustomer.Tables[0];
        }
        #endregion

        /// <summary>
        /// Builds a single T-SQL batch text and does not execute it. Each value is quoted through
        /// SqlText. A null list throws at the loop. An empty list yields only the transaction
        /// wrapper with no inserts.
        /// </summary>
        public static string BuildProductBarCodeInsertSql(TList<ProductBarCode> productBarCodeList)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("begin tran ");
            foreach (ProductBarCode pbc in productBarCodeList)
            {
                sbSQL.Append(@"INSERT INTO [PELLEDEX].[dbo].[ProductBarCode]
           ([Code],[ProductCode],[ProdutName],[CropCode] ,[CorpName],[GeneralName] ,[BatchNo],[Specification],[MinPackUnit],[MinTagUnit],[TagPackratio],[TagRatio],[ProductDate],[Operator],[Oprdate],[Pzwh],[EntryDate],[EntryUnit],[Code2],[Code3],[Code4],[CodeTag],[XmlStatus])
     VALUES ('" + SqlText(pbc.Code) + "','" + SqlText(pbc.ProductCode) + "','" + SqlText(pbc.ProdutName) + "','" + SqlText(pbc.CropCode) + "','" + SqlText(pbc.CorpName) + "','" + SqlText(pbc.GeneralName) + "','"
     + SqlText(pbc.BatchNo) + "','" + SqlText(pbc.Specification) + "','" + SqlText(pbc.MinPackUnit) + "','" + SqlText(pbc.MinTagUnit) + "','"
     + SqlText(pbc.TagPackratio) + "','" + SqlText(pbc.TagRatio) + "','" + SqlText(pbc.ProductDate) + "','" + SqlText(pbc.SafeNameOperator) + "','" + SqlText(pbc.Oprdate) + "','" + SqlText(pbc.Pzwh) + "','" + SqlText(pbc.EntryDate) + "','" + SqlText(pbc.EntryUnit) + "','"
     + SqlText(pbc.Code2) + "','" + SqlText(pbc.Code3) + "','" + SqlText(pbc.Code4) + "','" + SqlText(pbc.CodeTag) + "','" + SqlText(pbc.XmlStatus) + "'); ");
            }
            // The tail commits and selects 1, or rolls back and selects 0, depending on @@error at
            // that point. The batch therefore produces one scalar result for whoever runs it.
            sbSQL.Append(@" if (@@error<>0) 
begin rollback tran 

select 0

end

else
   
begin commit tran 

select 1

end
");
            return sbSQL.ToString();
        }

        #region 获取追溯码等级
        /// <summary>
        /// codetag 2 or 3 picks whether the distinct Code2 or Code3 values for a primary code are
        /// read from the temp table. Any other value, or any exception, returns null, so callers
        /// must check for null. A null code is sent as an empty string.
        /// </summary>
        public static DataTable SelectLevelCode(string code, int codetag)
        {
            DataTable dt = null;
            try
            {
                switch (codetag)
                {
                    case 2:
                        string sql = "select distinct Code2 from ProductBarCodeTemp where Code=@Code";

                        dt = SqlHelper.ExecuteDataTable(sql, new SqlParameter[] { new SqlParameter("@Code", code ?? "") });
                        break;
                    case 3:
                        string sql3 = "select distinct Code3 from ProductBarCodeTemp where Code=@Code";

                        dt = SqlHelper.ExecuteDataTable(sql3, new SqlParameter[] { new SqlParameter("@Code", code ?? "") });
                        break;
                    default: break;
                }
            }
            catch
            {
            }
            return dt;
        }

        #endregion

        #region 检查完重复码删除临时表重码

        /// <summary>
        /// level selects which column is matched: 1 is Code, 2 is Code2, 3 is Code3. Every matching
        /// temp row is deleted. Other levels do nothing, and database exceptions propagate.
        /// </summary>
        public static void DeleteDistinctCode(string code, int level)
        {
            switch (level)
            {
                case 1:
                    string sql1 = "Delete ProductBarCodeTemp where Code=@Code";
                    SqlHelper.ExecuteNonQuery(sql1, new SqlParameter[] { new SqlParameter("@Code", code ?? "") });
                    break;
                case 2:
                    string sql2 = "Delete ProductBarCodeTemp where Code2=@Code";
                    SqlHelper.ExecuteNonQuery(sql2, new SqlParameter[] { new SqlParameter("@Code", code ?? "") });
                    break;
                case 3:
                    string sql3 = "Delete ProductBarCodeTemp where Code3=@Code";
                    SqlHelper.ExecuteNonQuery(sql3, new SqlParameter[] { new SqlParameter("@Code", code ?? "") });
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(object value)
        {
            // Null becomes an empty string. Otherwise each single quote is doubled so the value
            // can sit inside a quoted SQL literal, so "A'B" becomes "A''B".
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

    }
}
