/*
 * Builds XML export files for warehouse entry, outbound and return records kept in SQL Server
 * tables, writing one file per distinct batch found under a caller-supplied WHERE fragment. The
 * public Get...CompanyByWhere methods drive the flow. Each one lists the distinct batches, appends
 * that batch's column values to the condition and loads the product rows. A Convet... method then
 * assembles a CompanyServer or CompanyBack tree of products, batches and barcodes, XMLHelper saves
 * it, and the narrowed condition goes to a SqlHelper or status-update call before the appended
 * text is removed again. The condition string is concatenated straight into SQL, so it must be a
 * valid WHERE fragment. Two static fields, sqlstr and TagRatio, carry state between calls, so
 * GetBatchList must run before TagRatio is read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

namespace ServerClient
{
    /// <summary>
    /// Stateless apart from two private static fields that every caller shares; all members are
    /// static.
    /// </summary>
    public class UtilsHelper
    {
        /// <summary>
        /// Holds the text of the query most recently built by a Select... method. Each method
        /// rebuilds it before running it, but the two EntryBatchDataList selectors rerun whatever
        /// is left here when their length is neither 2 nor 3.
        /// </summary>
        private static string sqlstr = "";
        /// <summary>
        /// Written by GetBatchList(DataTable, string) with the TagRatio of the last batch row it
        /// read, or "" when there are no rows. The entry converters split it on ':' to choose how
        /// many barcode levels to expand.
        /// </summary>
        private static string TagRatio = "";
        /// <summary>
        /// Directory of the executing assembly's CodeBase, converted to a local path, with a
        /// trailing backslash so that a file name can be appended directly.
        /// </summary>
        public static string RootPath = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath) + "\\";
        /// <summary>
        /// 转换产品入库临时数据到公司入库
        /// </summary>
        /// <param name="entryDtlList"></param>
        /// <param name="str">查询条件</param>
        /// <returns></returns>
        public static CompanyServer ConvetWmsEntryDtlToCompany(DataTable entryDtlList, string str, out string product, out string pzwh, out string packing)
        {
            // Builds the wareHouseIn tree from temp-table product rows (CorpName, GeneralName,
            // Pzwh, MinPackingUnit). Batches and barcodes are queried again using str alone rather
            // than per product, so every product gets the same batch list and every batch gets the
            // same barcode list. The three out values come from the last product in the list, and
            // stay empty when there are none.
            string productname = "";
            string productpzhw = "";
            string productpacking = "";
            CompanyServer companySend = null;
            // A null table returns null with empty out values. A table with no rows throws at
            // Rows[0], because CorpName is read from the first row.
            if (entryDtlList == null)
            {
                product = "";
                pzwh = "";
                packing = "";
                return null;
            }
            companySend = new CompanyServer();
            companySend.CorpName = entryDtlList.Rows[0]["CorpName"].ToString();
            companySend.DataType = "wareHouseIn";
            companySend.Version = "1.0";
            companySend.ProductList = GetProudctList(entryDtlList, "");
            entryDtlList = null;
            if (companySend.ProductList != null && companySend.ProductList.Count > 0)
            {
                foreach (ProductServer product1 in companySend.ProductList)
                {
                    productname = "";
                    productpzhw = "";
                    productpacking = product1.packing;
                    productname = product1.ProductName;
                    productpzhw = product1.Pzwh;
                    entryDtlList = SelectDistinctTempEntryBatchListByWhere(str);
                    // GetBatchList both builds the batches and overwrites TagRatio with the last
                    // batch row's ratio. The split below depends on this, so the ratio must be
                    // read only after this call.
                    product1.BatchList = GetBatchList(entryDtlList, "");
                    entryDtlList = null;
                    if (product1.BatchList != null && product1.BatchList.Count > 0)
                    {
                        //条码根据扫描的最小单位决定， 如果所有数据都是大箱扫描的， 也就是预包装箱， 则不用具体到盒的级别。
                        //01：箱装：01：12：216 017223
                        //02：件装：02：36：216 017227
                        //03：简装：03：80  113 017351
                        string[] ratioarray = TagRatio.Split(':');
                        //箱级扫描
                        switch (ratioarray.Length)
                        {
                            // Three parts, for example a ratio "1:10:100", mean three packing
                            // levels: distinct Code3 values are read and each is expanded through
                            // Code2 down to the unit codes. Any other count leaves BatchDataList
                            // unassigned, including the single element produced by an empty
                            // TagRatio.
                            case 3:
                                foreach (BatchServer batch in product1.BatchList)
                                {
                                    entryDtlList = SelectDistinctEntryBatchDataListByWhere(str, ratioarray.Length);
                                    batch.BatchDataList = GetBatchDataList(entryDtlList, 3);

                                }
                                break;
                            // Two parts: start from distinct Code2 values and list the codes
                            // beneath each one.
                            case 2:
                                foreach (BatchServer batch in product1.BatchList)
                                {
                                    entryDtlList = SelectDistinctEntryBatchDataListByWhere(str, ratioarray.Length);
                                    batch.BatchDataList = GetBatchDataList(entryDtlList, 2);

                                }
                                break;
                        }

                    }

                }
            }
            // Only the values from the last loop pass reach the caller.
            product = productname;
            pzwh = productpzhw;
            packing = productpacking;
            return companySend;
        }
        /// <summary>
        /// 转换产品入库临时数据到公司入库
        /// </summary>
        /// <param name="entryDtlList"></param>
        /// <param name="str">查询条件</param>
        /// <returns></returns>
        public static CompanyServer ConvetWmsEntryDtlToCompanyBak(DataTable entryDtlList, string str, out string product)
        {
            // Same assembly as ConvetWmsEntryDtlToCompany, but it reads the permanent
            // ProductBarCode table through SelectDistinctEntryBatchListByWhere, the ...Bak
            // selector and ConverCodeBak. It reports only the last product's name.
            string productname = "";
            CompanyServer companySend = null;
            if (entryDtlList == null)
            {
                product = "";
                return null;
            }
            companySend = new CompanyServer();
            companySend.CorpName = entryDtlList.Rows[0]["CorpName"].ToString();
            companySend.DataType = "wareHouseIn";
            companySend.Version = "1.0";
            companySend.ProductList = GetProudctList(entryDtlList, "");
            entryDtlList = null;
            if (companySend.ProductList != null && companySend.ProductList.Count > 0)
            {
                foreach (ProductServer product1 in companySend.ProductList)
                {
                    productname = "";
                    productname = product1.ProductName;
                    // This reads ProductBarCode, and GetBatchList on the next line again sets
                    // TagRatio, which the switch below reads.
                    entryDtlList = SelectDistinctEntryBatchListByWhere(str);
                    product1.BatchList = GetBatchList(entryDtlList, "");
                    entryDtlList = null;
                    if (product1.BatchList != null && product1.BatchList.Count > 0)
                    {
                        //条码根据扫描的最小单位决定， 如果所有数据都是大箱扫描的， 也就是预包装箱， 则不用具体到盒的级别。
                        //01：箱装：01：12：216 017223
                        //02：件装：02：36：216 017227
                        //03：简装：03：80  113 017351
                        string[] ratioarray = TagRatio.Split(':');
                        //箱级扫描
                        switch (ratioarray.Length)
                        {
                            // Three ratio parts: expand from Code3 using the permanent table's
                            // Code2-last ordering.
                            case 3:
                                foreach (BatchServer batch in product1.BatchList)
                                {
                                    entryDtlList = SelectDistinctEntryBatchDataListByWhereBak(str, ratioarray.Length);
                                    batch.BatchDataList = GetBatchDataListBak(entryDtlList, 3);
                                }
                                break;
                            case 2:
                                foreach (BatchServer batch in product1.BatchList)
                                {
                                    entryDtlList = SelectDistinctEntryBatchDataListByWhereBak(str, ratioarray.Length);
                                    batch.BatchDataList = GetBatchDataListBak(entryDtlList, 2);
                                }
                                break;
                        }

                    }

                }
            }
            product = productname;
            return companySend;
        }
        /// <summary>
        /// 解析单位类型
        /// </summary>
        /// <param name="croptypecode"></param>
        /// <returns></returns>
        public static string GetCroptype(string croptypecode)
        {
            // Exact, case-sensitive comparisons against four two-digit codes; any other code
            // returns "". A null argument throws NullReferenceException, because Equals is called
            // on it.
            if (croptypecode.Equals("00"))
            {
                return "监管单位";
            }
            else if (croptypecode.Equals("01"))
            {
                return "生产企业";
            }
            else if (croptypecode.Equals("02"))
            {
                return "经营企业";
            }
            else if (croptypecode.Equals("03"))
            {
                return "使用者";
            }
            return "";
        }
        /// <summary>
        /// 获取批次明细单条码
        /// </summary>
        /// <param name="entryDtlList"></param>
        /// <returns></returns>
        private static List<BatchDataServer> GetBatchDataList(DataTable entryDtlList, int jibie)
        {
            // A null table gives null. Otherwise ConverCode flattens the rows for the given level,
            // and each resulting string becomes one BatchDataServer in the same order, with null
            // strings stored as "".
            if (entryDtlList == null)
            {
                return null;
            }
            List<string> CodeList = new List<string>();
            CodeList = ConverCode(entryDtlList, jibie);
            List<BatchDataServer> BatchDataList = new List<BatchDataServer>();
            foreach (string entitycode in CodeList)
            {
                BatchDataServer batchData = new BatchDataServer();
                batchData.Code = entitycode == null ? "" : entitycode;
                BatchDataList.Add(batchData);
            }
            return BatchDataList;
        }
        /// <summary>
        /// 获取批次明细单条码（历史数据）
        /// </summary>
        /// <param name="entryDtlList"></param>
        /// <returns></returns>
        private static List<BatchDataServer> GetBatchDataListBak(DataTable entryDtlList, int jibie)
        {
            // Same wrapping as GetBatchDataList(DataTable, int), but the codes come from
            // ConverCodeBak over the permanent ProductBarCode table.
            if (entryDtlList == null)
            {
                return null;
            }
            List<string> CodeList = new List<string>();
            CodeList = ConverCodeBak(entryDtlList, jibie);
            List<BatchDataServer> BatchDataList = new List<BatchDataServer>();
            foreach (string entitycode in CodeList)
            {
                BatchDataServer batchData = new BatchDataServer();
                batchData.Code = entitycode == null ? "" : entitycode;
                BatchDataList.Add(batchData);
            }
            return BatchDataList;
        }
        private static string EscapeLiteral(object value)
        {
            // Convert.ToString yields "" for null and DBNull. Doubling each single quote keeps the
            // text inside one '...' SQL literal, so ab'c becomes ab''c.
            return Convert.ToString(value).Replace("'", "''");
        }
        public static List<string> ConverCode(DataTable entryDtlList, int jibie)
        {
            // Flattens top-level barcodes from ProductBarCodeTemp into one list in which every
            // child code comes before its parent. Level 3 walks Code3 → Code2 → Code and level 2
            // walks Code2 → Code; any other jibie returns an empty list. Each input row costs one
            // query, plus one more per Code2 at level 3.
            List<string> codeList = new List<string>();
            switch (jibie)
            {
                //如果3级扫描
                case 3:
                    //no.1.枚举出内层
                    for (int i = 0; i < entryDtlList.Rows.Count; i++)
                    {
                        //枚举出的内层条码
                        string selectsql = "select  distinct Code2 from ProductBarCodeTemp where code3='" + EscapeLiteral(entryDtlList.Rows[i]["Code3"]) + "' and code2<>''";

                        // Lists the distinct non-empty Code2 values packed under this Code3.
                        System.Data.DataTable dtinner = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, selectsql).Tables[0];
                        //no.2.枚举出外层
                        for (int j = 0; j < dtinner.Rows.Count; j++)
                        {
                            //枚举出的外层条码
                            string sql = "select  distinct code from ProductBarCodeTemp where code2='" + EscapeLiteral(dtinner.Rows[j]["Code2"]) + "'";
                            // Every code whose Code2 matches. The row whose Code equals the Code2
                            // itself is skipped so that the Code2 is appended exactly once, after
                            // its children.
                            System.Data.DataTable dt = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql).Tables[0];
                            for (int k = 0; k < dt.Rows.Count; k++)
                            {
                                if (dt.Rows[k]["Code"].ToString() != dtinner.Rows[j]["Code2"].ToString())
                                {
                                    codeList.Add(dt.Rows[k]["Code"].ToString());
                                }
                            }
                            //external code
                            codeList.Add(dtinner.Rows[j]["Code2"].ToString());
                        }
                        //inner code
                        codeList.Add(entryDtlList.Rows[i]["code3"].ToString());
                    }

                    break;
                case 2:
                    //no.1.枚举出外层
                    for (int i = 0; i < entryDtlList.Rows.Count; i++)
                    {
                        //枚举出的内层条码
                        string selectsql = "select  distinct Code,CodeTag from ProductBarCodeTemp where code2='" + EscapeLiteral(entryDtlList.Rows[i]["Code2"]) + "' and code2<>'' ORDER BY CodeTag";

                        // Level 2 output is ordered by CodeTag. The Code2 itself appears only if
                        // some row's Code equals it, and it keeps its CodeTag position.
                        System.Data.DataTable dtinner = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, selectsql).Tables[0];
                        //no.2.枚举出小包装
                        for (int j = 0; j < dtinner.Rows.Count; j++)
                        {
                            codeList.Add(dtinner.Rows[j]["Code"].ToString());

                        }
                    }
                    break;

            }

            return codeList;
        }
        public static List<string> ConverCodeBak(DataTable entryDtlList, int jibie)
        {
            // Same expansion as ConverCode, but over the permanent ProductBarCode table. Level 2
            // differs: it has no ORDER BY, and it moves the Code2 to the end of its group.
            List<string> codeList = new List<string>();
            switch (jibie)
            {
                //如果3级扫描
                case 3:
                    //no.1.枚举出内层
                    for (int i = 0; i < entryDtlList.Rows.Count; i++)
                    {
                        //枚举出的内层条码
                        string selectsql = "select  distinct Code2 from ProductBarCode where code3='" + EscapeLiteral(entryDtlList.Rows[i]["Code3"]) + "' and code2<>''";

                        System.Data.DataTable dtinner = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, selectsql).Tables[0];
                        //no.2.枚举出外层
                        for (int j = 0; j < dtinner.Rows.Count; j++)
                        {
                            //枚举出的外层条码
                            string sql = "select  distinct code from ProductBarCode where code2='" + EscapeLiteral(dtinner.Rows[j]["Code2"]) + "'";
                            System.Data.DataTable dt = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sql).Tables[0];
                            for (int k = 0; k < dt.Rows.Count; k++)
                            {
                                if (dt.Rows[k]["Code"].ToString() != dtinner.Rows[j]["Code2"].ToString())
                                {
                                    codeList.Add(dt.Rows[k]["Code"].ToString());
                                }
                            }
                            //external code
                            codeList.Add(dtinner.Rows[j]["Code2"].ToString());
                        }
                        //inner code
                        codeList.Add(entryDtlList.Rows[i]["code3"].ToString());
                    }

                    break;
                case 2:
                    //no.1.枚举出外层
                    for (int i = 0; i < entryDtlList.Rows.Count; i++)
                    {
                        //枚举出的内层条码
                        string selectsql = "select  distinct Code from ProductBarCode where code2='" + EscapeLiteral(entryDtlList.Rows[i]["Code2"]) + "' and code2<>''";

                        System.Data.DataTable dtinner = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, selectsql).Tables[0];
                        //no.2.枚举出小包装
                        for (int j = 0; j < dtinner.Rows.Count; j++)
                        {
                            codeList.Add(dtinner.Rows[j]["Code"].ToString());
                        }
                        // Contains checks the whole list built so far, including earlier rows, and
                        // Remove drops only the first match. Appending then puts the Code2 last:
                        // codes c1, P, c2 under P give c1, c2, P.
                        if (codeList.Contains(entryDtlList.Rows[i]["code2"].ToString()))
                        {
                            codeList.Remove(entryDtlList.Rows[i]["code2"].ToString());

                        }
                        codeList.Add(entryDtlList.Rows[i]["code2"].ToString());
                    }
                    break;

            }

            return codeList;
        }
        /// <summary>
        /// 查询批次信息
        /// </summary>
        /// <param name="entryDtlList"></param>
        /// <returns></returns>

        private static List<BatchServer> GetBatchList(DataTable entryDtlList, string orderby)
        {
            // One BatchServer per row. A SQL NULL arrives as DBNull, whose ToString is "", so NULL
            // columns become empty strings.
            if (entryDtlList == null)
            {
                return null;
            }
            // Reset so that an empty table leaves TagRatio as "". Splitting "" gives one element,
            // which matches neither level case in the converters.
            TagRatio = "";
            List<BatchServer> BatchList = new List<BatchServer>();
            for (int i = 0; i < entryDtlList.Rows.Count; i++)
            {
                BatchServer batch = new BatchServer();
                batch.BatchNo = entryDtlList.Rows[i]["BatchNo"] == null ? "" : entryDtlList.Rows[i]["BatchNo"].ToString();
                batch.Specification = entryDtlList.Rows[i]["Specification"] == null ? "" : entryDtlList.Rows[i]["Specification"].ToString();
                batch.MinPackUnit = entryDtlList.Rows[i]["MinPackUnit"] == null ? "" : entryDtlList.Rows[i]["MinPackUnit"].ToString();
                batch.MinTagUnit = entryDtlList.Rows[i]["MinTagUnit"] == null ? "" : entryDtlList.Rows[i]["MinTagUnit"].ToString();
                batch.TagPackRatio = entryDtlList.Rows[i]["TagPackRatio"] == null ? "" : entryDtlList.Rows[i]["TagPackRatio"].ToString();
                batch.TagRatio = entryDtlList.Rows[i]["TagRatio"] == null ? "" : entryDtlList.Rows[i]["TagRatio"].ToString();
                batch.ProduceDate = entryDtlList.Rows[i]["ProductDate"] == null ? "" : entryDtlList.Rows[i]["ProductDate"].ToString();
                batch.Operator = entryDtlList.Rows[i]["Operator"] == null ? "" : entryDtlList.Rows[i]["Operator"].ToString();
                batch.OprDate = entryDtlList.Rows[i]["OprDate"] == null ? "" : entryDtlList.Rows[i]["OprDate"].ToString();
                batch.EntryUnit = entryDtlList.Rows[i]["EntryUnit"] == null ? "" : entryDtlList.Rows[i]["EntryUnit"].ToString();
                // Each row overwrites the field, so only the last row's ratio survives the loop.
                TagRatio = batch.TagRatio;
                BatchList.Add(batch);
            }
            return BatchList;
        }
        public static List<ProductServer> GetProudctList(DataTable entryDtlList, string orderby)
        {
            // One ProductServer per row, with packing taken from MinPackingUnit.
            if (entryDtlList == null)
            {
                return null;
            }
            List<ProductServer> ProductList = new List<ProductServer>();
            for (int i = 0; i < entryDtlList.Rows.Count; i++)
            {
                ProductServer product = new ProductServer();
                product.ProductName = entryDtlList.Rows[i]["GeneralName"] == null ? "" : entryDtlList.Rows[i]["GeneralName"].ToString();
                product.Pzwh = entryDtlList.Rows[i]["Pzwh"] == null ? "" : entryDtlList.Rows[i]["Pzwh"].ToString();
                product.packing = entryDtlList.Rows[i]["MinPackingUnit"] == null ? "" : entryDtlList.Rows[i]["MinPackingUnit"].ToString();
                ProductList.Add(product);
            }
            return ProductList;
        }
        #region
        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="outDtlList"></param>
        /// <returns></returns>
        public static CompanyServer ConvetWmsOutDtlToCompany(DataTable outDtlList, string str, out string productname, out string pzwh)
        {
            // Builds the wareHouseOut tree from ProductWmsOutDtlTEMP rows. The out values start as
            // "", so they are defined even on the null path. As in the entry converter, batches
            // and codes are queried with str for every product, and the out values come from the
            // last product.
            productname = "";
            pzwh = "";
            CompanyServer companySend = null;
            if (outDtlList == null)
            {
                return null;
            }
            companySend = new CompanyServer();
            // Needs at least one row, because CorpName is read from row 0.
            companySend.CorpName = outDtlList.Rows[0]["CorpName"].ToString();
            companySend.DataType = "wareHouseOut";
            companySend.Version = "1.0";
            companySend.ProductList = GetProudctList(outDtlList);
            outDtlList = null;
            if (companySend.ProductList != null && companySend.ProductList.Count > 0)
            {
                foreach (ProductServer product in companySend.ProductList)
                {
                    productname = product.ProductName;
                    pzwh = product.Pzwh;
                    outDtlList = SelectDistinctOutBatchListByWhere(str);
                    product.BatchList = GetBatchList(outDtlList);
                    outDtlList = null;
                    if (product.BatchList != null && product.BatchList.Count > 0)
                    {
                        foreach (BatchServer batch in product.BatchList)
                        {
                            // Every batch receives the same codes. This query has no DISTINCT, so
                            // duplicate Code rows are kept.
                            outDtlList = SelectDistinctOutBatchDataListByWhere(str);
                            batch.BatchDataList = GetBatchDataList(outDtlList);

                        }
                    }
                }
            }
            return companySend;
        }
        public static CompanyBack ConvetProductBackToCompany(DataTable backdtl, string str, out string productname)
        {
            // Builds a CompanyBack (wareHouseBack, version 1.1) that holds batches directly, with
            // no product level. Its batches come from the rows of backdtl, and the product name is
            // the first distinct GeneralName found under str in ProductBackTemp, or "" if there is
            // none.
            productname = "";
            CompanyBack companySend = null;
            if (backdtl == null)
            {
                return null;
            }
            companySend = new CompanyBack();
            companySend.CorpName = backdtl.Rows[0]["CorpName"].ToString();
            // str is appended unchanged after WHERE, as in every select below.
            DataTable products = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, "SELECT distinct GeneralName FROM ProductBackTemp WHERE " + str).Tables[0];
            productname = products.Rows.Count > 0 ? products.Rows[0]["GeneralName"].ToString() : "";
            companySend.DataType = "wareHouseBack";
            companySend.Version = "1.1";
            companySend.BatchList = GetBackBatchList(backdtl);
            backdtl = null;
            if (companySend.BatchList != null && companySend.BatchList.Count > 0)
            {
                foreach (BatchServer batch in companySend.BatchList)
                {
                    // Every batch gets all codes in ProductBackTemp that match str.
                    backdtl = SelectDistinctBackBatchDataListByWhere(str);
                    batch.BatchDataList = GetBatchDataList(backdtl);

                }
            }
            return companySend;
        }
        public static List<BatchServer> GetBackBatchList(DataTable batchlist)
        {
            // Return batches carry only BatchNo, Operator and OprDate.
            if (batchlist == null)
            {
                return null;
            }
            List<BatchServer> BatchList = new List<BatchServer>();
            for (int i = 0; i < batchlist.Rows.Count; i++)
            {
                BatchServer batch = new BatchServer();
                batch.BatchNo = batchlist.Rows[i]["BatchNo"] == null ? "" : batchlist.Rows[i]["BatchNo"].ToString();
                batch.Operator = batchlist.Rows[i]["Operator"] == null ? "" : batchlist.Rows[i]["Operator"].ToString();
                batch.OprDate = batchlist.Rows[i]["OprDate"] == null ? "" : batchlist.Rows[i]["OprDate"].ToString();
                BatchList.Add(batch);
            }
            return BatchList;
        }
        private static List<BatchDataServer> GetBatchDataList(DataTable outDtlList)
        {
            // One BatchDataServer per row, in table order. A DBNull Code becomes "".
            if (outDtlList == null)
            {
                return null;
            }
            List<BatchDataServer> BatchDataList = new List<BatchDataServer>();
            for (int i = 0; i < outDtlList.Rows.Count; i++)
            {
                BatchDataServer batchData = new BatchDataServer();
                batchData.Code = outDtlList.Rows[i]["Code"] == null ? "" : outDtlList.Rows[i]["Code"].ToString();
                BatchDataList.Add(batchData);
            }
            return BatchDataList;
        }
        private static List<BatchServer> GetBatchList(DataTable outDtlList)
        {
            // Outbound overload. Unlike the entry overload, it leaves TagRatio untouched.
            if (outDtlList == null)
            {
                return null;
            }
            List<BatchServer> BatchList = new List<BatchServer>();
            for (int i = 0; i < outDtlList.Rows.Count; i++)
            {
                BatchServer batch = new BatchServer();
                batch.BatchNo = outDtlList.Rows[i]["BatchNo"] == null ? "" : outDtlList.Rows[i]["BatchNo"].ToString();
                batch.ToCity = outDtlList.Rows[i]["ToCity"] == null ? "" : outDtlList.Rows[i]["ToCity"].ToString();
                batch.ToCounty = outDtlList.Rows[i]["ToCounty"] == null ? "" : outDtlList.Rows[i]["ToCounty"].ToString();
                batch.ToUnit = outDtlList.Rows[i]["ToUnit"] == null ? "" : outDtlList.Rows[i]["ToUnit"].ToString();
                batch.ToProvince = outDtlList.Rows[i]["ToProvince"] == null ? "" : outDtlList.Rows[i]["ToProvince"].ToString();
                // DBNull gives 0. Any other value is converted to text and parsed by
                // Convert.ToInt32, so text such as "5.0" throws FormatException.
                batch.OutQty = outDtlList.Rows[i]["OutQty"] != DBNull.Value ? Convert.ToInt32(outDtlList.Rows[i]["OutQty"].ToString()) : 0;
                batch.Operator = outDtlList.Rows[i]["Operator"] == null ? "" : outDtlList.Rows[i]["Operator"].ToString();
                batch.OprDate = outDtlList.Rows[i]["OprDate"] == null ? "" : outDtlList.Rows[i]["OprDate"].ToString();
                BatchList.Add(batch);
            }
            return BatchList;
        }
        public static List<ProductServer> GetProudctList(DataTable outDtlList)
        {
            // Outbound products carry only the name and Pzwh; packing is not set.
            if (outDtlList == null)
            {
                return null;
            }
            List<ProductServer> ProductList = new List<ProductServer>();
            for (int i = 0; i < outDtlList.Rows.Count; i++)
            {
                ProductServer product = new ProductServer();
                product.ProductName = outDtlList.Rows[i]["GeneralName"] == null ? "" : outDtlList.Rows[i]["GeneralName"].ToString();
                product.Pzwh = outDtlList.Rows[i]["Pzwh"] == null ? "" : outDtlList.Rows[i]["Pzwh"].ToString();
                ProductList.Add(product);
            }
            return ProductList;
        }

        #endregion
        #region 具体操作部分
        #region 公共函数

        /// <summary>
        /// 把原始格式日期转换成“YYYY/MM/DD”格式的日期
        /// </summary>
        /// <param name="dt">日期</param>
        /// <returns></returns>
        public static string ConvertDatetimeToDate(DateTime dt)
        {
            // In a custom format, '/' is replaced by the culture's date separator. Formatting with
            // '-' and then swapping gives year/month/day with slashes under any culture.
            return dt.ToString("yyyy-MM-dd").Replace('-', '/');
        }
        #region 公用条件查询产品名称
        /// <summary>
        /// 查询产品信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectDistinctTempEntryProductListByWhere(string str)
        {
            // Runs through ComCustomerManager's SqlHelper with an empty parameter array; all
            // filtering comes from str.
            sqlstr = "";
            sqlstr = "SELECT distinct CorpName, GeneralName,Pzwh,MinPackingUnit  FROM ProductBarCodeTemp WHERE " + str;
            return ComCustomerManager.Helper.SqlHelper.ExecuteDataTable(sqlstr, new SqlParameter[0]);

        }
        /// <summary>
        /// 查询批次信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectDistinctTempEntryBatchListByWhere(string str)
        {
            sqlstr = "";
            // The callers later pin eight of these columns but not OprDate or EntryUnit. Two rows
            // that differ only in those two columns therefore produce the same narrowed condition,
            // and their data is processed twice.
            sqlstr = "SELECT distinct BatchNo, Specification,MinPackUnit,MinTagUnit ,TagPackRatio ,TagRatio,ProductDate,Operator,OprDate,EntryUnit  FROM ProductBarCodeTemp WHERE " + str;
            return ComCustomerManager.Helper.SqlHelper.ExecuteDataTable(sqlstr, new SqlParameter[0]);

        }
        /// <summary>
        /// 查询批次明细单条码
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length">条码级别</param>
        /// <returns></returns>
        public static DataTable SelectDistinctEntryBatchDataListByWhere(string str, int length)
        {
            // Picks the top barcode column for the level. For any other length sqlstr is left as
            // it was, and the previous query text runs again.
            switch (length)
            {
                case 3:
                    sqlstr = "";
                    sqlstr = "SELECT distinct Code3 FROM ProductBarCodeTemp WHERE " + str;
                    break;
                case 2:
                    sqlstr = "";
                    sqlstr = "SELECT distinct Code2 FROM ProductBarCodeTemp WHERE " + str;
                    break;
            }
            return ComCustomerManager.Helper.SqlHelper.ExecuteDataTable(sqlstr, new SqlParameter[0]);

        }
        /// <summary>
        /// 查询批次明细单条码
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length">条码级别</param>
        /// <returns></returns>
        public static DataTable SelectDistinctEntryBatchDataListByWhereBak(string str, int length)
        {
            // Same level switch as above, against the permanent ProductBarCode table.
            switch (length)
            {
                case 3:
                    sqlstr = "";
                    sqlstr = "SELECT distinct Code3 FROM ProductBarCode WHERE " + str;
                    break;
                case 2:
                    sqlstr = "";
                    sqlstr = "SELECT distinct Code2 FROM ProductBarCode WHERE " + str;
                    break;
            }
            return ComCustomerManager.Helper.SqlHelper.ExecuteDataTable(sqlstr, new SqlParameter[0]);
        }
        /// <summary>
        /// 查询入库产品信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectAllEntryProductInfo(string str)
        {
            // Uses the GarteZa data provider and returns the first table of the result set.
            sqlstr = "";
            sqlstr = "SELECT distinct GeneralName,BatchNo,ProductDate FROM ProductBarCode WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];
        }
        #endregion

        #region 产品数据生成xml
        /// <summary>
        /// 获取入库xml文件;
        /// save:目录为本地存储a,还是U盘目录b
        /// </summary>
        /// <returns></returns>
        public static string GetTempEntryCompanyByWhere(string str, string save)
        {
            // Produces one entry XML file per distinct temp batch and returns a message. The
            // message is a fixed no-data text, the TranDeleteData result for the last successful
            // file, a save-failure text, or an exception message. All exceptions are caught, so a
            // failure ends the remaining batches without reaching the caller.
            bool iresult = false;

            string mess = "";
            try
            {
                WriteLogFile.WriteLog("查询参数：" + str + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                //查询出具体的批次信息（单个产品一般是一条批次信息）
                DataTable dtbi = SelectDistinctTempEntryBatchListByWhere(str);
                // No batch rows: log and return early without touching any file or directory.
                if (dtbi == null || dtbi.Rows.Count == 0)
                {
                    WriteLogFile.WriteLog("根据参数没有查询出产品信息" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    iresult = false;
                    mess = "服务器没有可生成的文件";
                    WriteLogFile.WriteLog(mess + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    return mess;
                }
                for (int i = 0; i < dtbi.Rows.Count; i++)
                {
                    string SpliceStr = "";
                    // Pins eight batch columns, each escaped. Appending this to str confines the
                    // product, batch and code queries below to this batch.
                    SpliceStr = " and BatchNo ='" + EscapeLiteral(dtbi.Rows[i]["BatchNo"]) + "' and ProductDate='" + EscapeLiteral(dtbi.Rows[i]["ProductDate"]) + "' and Specification='" + EscapeLiteral(dtbi.Rows[i]["Specification"]) + "' and MinPackUnit='" + EscapeLiteral(dtbi.Rows[i]["MinPackUnit"]) + "' and MinTagUnit='" + EscapeLiteral(dtbi.Rows[i]["MinTagUnit"]) + "' and TagPackRatio='" + EscapeLiteral(dtbi.Rows[i]["TagPackRatio"]) + "' and TagRatio='" + EscapeLiteral(dtbi.Rows[i]["TagRatio"]) + "' and Operator='" + EscapeLiteral(dtbi.Rows[i]["Operator"]) + "'";
                    str += SpliceStr;
                    WriteLogFile.WriteLog("根据传入的参数拼接sql语句：" + str + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    DataTable dtproductinfo = SelectDistinctTempEntryProductListByWhere(str);
                    string outproduct = "";
                    string pzwh = "";
                    string packing = "";
                    //调用函数生成发送公司对象
                    CompanyServer company = ConvetWmsEntryDtlToCompany(dtproductinfo, str, out outproduct, out pzwh, out packing);

                    //根据不同的企业定义规则保存到不同的目录下
                    string sql = "select ProductName,UserDef1,UserDef2  from ComProduct where ProductName=@ProductName and Pzwh=@Pzwh";
                    // A parameterized lookup using the name and Pzwh reported for the last
                    // product.
                    System.Data.DataTable dt = ComCustomerManager.Helper.SqlHelper.ExecuteDataTable(sql, new SqlParameter[] { new SqlParameter("@ProductName", outproduct), new SqlParameter("@Pzwh", pzwh) });

                    string dateTimestr = DateTime.Now.ToString("yyyyMMddHHmmss");
                    string pathstr = "";
                    // Folder rule: no ComProduct row, or a UserDef2 other than exactly "0" (a
                    // DBNull reads as ""), selects the operator folder. Only "0" selects its
                    // UserDefined subfolder.
                    if (dt.Rows.Count == 0)
                    {//测试数据
                        pathstr = "D:\\Tmp\\In\\" + dtbi.Rows[i]["Operator"] + "\\";
                    }
                    else
                    {
                        if (dt.Rows[0]["UserDef2"].ToString() != "0")
                        {//测试数据
                            pathstr = "D:\\Tmp\\In\\" + dtbi.Rows[i]["Operator"] + "\\";
                        }
                        else
                        {//正式数据
                            pathstr = "D:\\Tmp\\In\\" + dtbi.Rows[i]["Operator"] + "\\UserDefined\\";
                        }
                    }


                    if (!Directory.Exists(pathstr))
                    {
                        Directory.CreateDirectory(pathstr);
                    }
                    //定义文件名称
                    string filename = "In_Data_" + dateTimestr + "_" + dtbi.Rows[i]["BatchNo"] + "_" + dtbi.Rows[i]["Operator"] + "_" + outproduct + ".xml";
                    pathstr += filename;

                    if (XMLHelper.SaveEntryXml(pathstr, company))
                    {
                        // Receives the batch-narrowed condition, the file path and the save mode,
                        // and its returned text becomes the message.
                        mess = ComCustomerManager.Helper.SqlHelper.TranDeleteData(str, pathstr, save);

                        WriteLogFile.WriteLog(mess + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                        // Waits two seconds before the next batch. As a result, the next file's
                        // second-resolution timestamp differs.
                        System.Threading.Thread.Sleep(2000);
                    }
                    else
                    {
                        mess = "生成失败";
                        WriteLogFile.WriteLog(mess + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    }
                    if (SpliceStr != "")
                    {
                        // Replace removes every occurrence of the appended text, which restores
                        // the caller's condition for the next batch as long as the base condition
                        // does not itself contain that text.
                        str = str.Replace(SpliceStr, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept; any batches after the failing one are not
                // processed.
                mess = ex.Message;
                WriteLogFile.WriteLog(mess + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
            }
            return mess;

        }
        /// <summary>
        /// 获取入库xml文件（所有数据都存到本地，提醒单位下载到U盘）
        /// </summary>
        /// <returns></returns>
        public static bool GetEntryCompanyByWhere(string str)
        {

            //查询出具体的批次信息（单个产品一般是一条批次信息）
            DataTable dtbi = SelectDistinctEntryBatchListByWhere(str);
            // Entry export over the permanent ProductBarCode table, without a try/catch, so
            // exceptions reach the caller. Every file goes to the operator folder. iresult holds
            // the row count from the most recent successful save's status update.
            int iresult = 0;
            //查询出批次信息后有几个批次循环生成数据
            for (int i = 0; i < dtbi.Rows.Count; i++)
            {
                string SpliceStr = "";
                // Pins the same eight columns as the temp export, escaped in the same way.
                SpliceStr = " and BatchNo ='" + EscapeLiteral(dtbi.Rows[i]["BatchNo"]) + "' and ProductDate='" + EscapeLiteral(dtbi.Rows[i]["ProductDate"]) + "' and Specification='" + EscapeLiteral(dtbi.Rows[i]["Specification"]) + "' and MinPackUnit='" + EscapeLiteral(dtbi.Rows[i]["MinPackUnit"]) + "' and MinTagUnit='" + EscapeLiteral(dtbi.Rows[i]["MinTagUnit"]) + "' and TagPackRatio='" + EscapeLiteral(dtbi.Rows[i]["TagPackRatio"]) + "' and TagRatio='" + EscapeLiteral(dtbi.Rows[i]["TagRatio"]) + "' and Operator='" + EscapeLiteral(dtbi.Rows[i]["Operator"]) + "'";
                str += SpliceStr;
                DataTable dtproductinfo = SelectDistinctEntryProductListByWhere(str);
                #region xml数据生成
                string product = "";

                //调用函数生成发送公司对象
                CompanyServer company = ConvetWmsEntryDtlToCompanyBak(dtproductinfo, str, out product);


                // The file name uses the product name reported for the last product.
                string outproduct = product;
                //根据不同的企业定义规则保存到不同的目录下
                string pathstr = "";
                string dateTimestr = DateTime.Now.ToString("yyyyMMddHHmmss");
                pathstr = "D:\\Tmp\\In\\" + dtbi.Rows[i]["Operator"] + "\\";

                if (!Directory.Exists(pathstr))
                {
                    Directory.CreateDirectory(pathstr);
                }
                //定义文件名称
                string filename = "In_Data_" + dateTimestr + "_" + dtbi.Rows[i]["BatchNo"] + "_" + dtbi.Rows[i]["Operator"] + "_" + outproduct + ".xml";
                pathstr += filename;

                // Only a saved file marks its rows. A failed save leaves iresult at its earlier
                // value.
                if (XMLHelper.SaveEntryXml(pathstr, company))
                {
                    //数据已经生成了，更新这些条码的表示为已经生成过。
                    iresult = UpdateEntryXmlStatus(str);
                }
                if (SpliceStr != "")
                {
                    str = str.Replace(SpliceStr, "");
                }
                System.Threading.Thread.Sleep(2000);
                #endregion
            }
            // Returns false when there are no batches or no save succeeded. Otherwise it returns
            // true if the latest update that ran changed at least one row.
            if (iresult > 0)
            {
                return true;
            }
            else
                return false;
        }
        public static int UpdateEntryXmlStatus(string str)
        {
            // Wraps the condition in an UPDATE that sets XmlStatus to 'generate'. Callers treat a
            // result above 0 as success.
            str = "update ProductBarCode set XmlStatus='generate' where " + str;
            return GarteZa.Logistics.Data.DataRepository.Provider.ExecuteNonQuery(CommandType.Text, str);

        }
        /// <summary>
        /// 查找出所有生成的批次明细单数据
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectDistinctEntryBatchListByWhere(string str)
        {
            sqlstr = "";
            // Distinct batch rows from the permanent table, with the same columns as the temp
            // query.
            sqlstr = "SELECT distinct BatchNo, Specification,MinPackUnit,MinTagUnit ,TagPackRatio ,TagRatio,ProductDate,Operator,OprDate,EntryUnit  FROM ProductBarCode WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];

        }
        /// <summary>
        /// 查找出所有生成的批次明细单数据的产品信息
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectDistinctEntryProductListByWhere(string str)
        {
            sqlstr = "";
            // Distinct product rows from the permanent table, the source for
            // ConvetWmsEntryDtlToCompanyBak.
            sqlstr = "SELECT distinct CorpName, GeneralName,Pzwh,MinPackingUnit  FROM ProductBarCode WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];

        }
        /// <summary>
        /// 查找出所有出库产品
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectDistinctOutProductListByWhere(string str)
        {
            sqlstr = "";
            // Product rows for the outbound converter; there is no packing column.
            sqlstr = "SELECT distinct CorpName, GeneralName,Pzwh  FROM ProductWmsOutDtlTEMP WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];
        }
        public static DataTable SelectDistinctOutBatchListByWhere(string str)
        {
            sqlstr = "";
            // Includes OutQty, which GetBatchList(DataTable) parses, but OutQty is not among the
            // columns the outbound export pins.
            sqlstr = "SELECT distinct BatchNo,Operator,OprDate,ToProvince,ToCity,ToCounty,ToUnit,OutQty  FROM ProductWmsOutDtlTEMP WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];
        }
        public static DataTable SelectDistinctBackBatchListByWhere(string str)
        {
            sqlstr = "";
            // These batch rows also supply the CorpName that the return converter reads from row
            // 0.
            sqlstr = "SELECT distinct CorpName,BatchNo,Operator,OprDate  FROM ProductBackTemp WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];
        }
        /// <summary>
        /// 查找出批次条码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectDistinctOutBatchDataListByWhere(string str)
        {
            sqlstr = "";
            // No DISTINCT, so every matching code row is returned, including repeats.
            sqlstr = "SELECT Code FROM ProductWmsOutDtlTEMP WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];
        }
        public static DataTable SelectDistinctBackBatchDataListByWhere(string str)
        {
            sqlstr = "";
            // Code rows for return batches, also returned without DISTINCT.
            sqlstr = "SELECT Code FROM ProductBackTemp WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];
        }
        /// <summary>
        /// 查询产品信息——出库
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTable SelectOutAllEntryProductInfo(string str)
        {
            sqlstr = "";
            // Reads the non-temp outbound table ProductWmsOutDtl.
            sqlstr = "SELECT distinct GeneralName,ToUnit,OprDate,OutDate,BatchNo FROM ProductWmsOutDtl WHERE " + str;
            DataSet dstep = GarteZa.Logistics.Data.DataRepository.Provider.ExecuteDataSet(CommandType.Text, sqlstr);
            return dstep.Tables[0];
        }

        #endregion
        #region 出库数据获取
        public static string GetOutCompanyByWhere(string str, string save)
        {
            // Writes one outbound XML file per distinct batch and returns the message from the
            // last batch processed, or a fixed no-data text. Without a try/catch, any exception
            // stops the loop and reaches the caller.
            string mess = "";
            //查询出符合条件的所有批次信息
            DataTable dtbi = SelectDistinctOutBatchListByWhere(str);
            if (dtbi == null || dtbi.Rows.Count == 0)
            {
                WriteLogFile.WriteLog("没有查询到出库数据，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                mess = "没有可生成文件的数据";
                return mess;
            }
            for (int i = 0; i < dtbi.Rows.Count; i++)
            {
                string SpliceStr = "";
                // Pins seven columns: BatchNo, the four destination fields, OprDate and Operator.
                // OutQty is not pinned, so rows that differ only in quantity yield the same
                // condition.
                SpliceStr = " and BatchNo ='" + EscapeLiteral(dtbi.Rows[i]["BatchNo"]) + "' and ToProvince='" + EscapeLiteral(dtbi.Rows[i]["ToProvince"]) + "' and ToCity='" + EscapeLiteral(dtbi.Rows[i]["ToCity"]) + "' and ToCounty='" + EscapeLiteral(dtbi.Rows[i]["ToCounty"]) + "' and OprDate='" + EscapeLiteral(dtbi.Rows[i]["OprDate"]) + "' and ToUnit='" + EscapeLiteral(dtbi.Rows[i]["ToUnit"]) + "' and Operator='" + EscapeLiteral(dtbi.Rows[i]["Operator"]) + "'";
                str += SpliceStr;
                WriteLogFile.WriteLog("查询数据成功，参数拼接为：" + str + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

                DataTable dtproductinfo = SelectDistinctOutProductListByWhere(str);
                string productname = "";
                string pzwh = "";
                // The out values carry the name and Pzwh of the last product, which the lookup and
                // the file name below use.
                CompanyServer company = ConvetWmsOutDtlToCompany(dtproductinfo, str, out productname, out pzwh);

                string sql = "select ProductName,UserDef1,UserDef2  from ComProduct where ProductName=@ProductName and Pzwh=@Pzwh";
                System.Data.DataTable dt = ComCustomerManager.Helper.SqlHelper.ExecuteDataTable(sql, new SqlParameter[] { new SqlParameter("@ProductName", productname), new SqlParameter("@Pzwh", pzwh) });

                string dateTimestr = "";
                dateTimestr = DateTime.Now.ToString("yyyyMMddHHmmss");
                string datestr = "";
                datestr = DateTime.Now.ToString("yyyyMMdd");
                string pathstr = "";
                // Same folder rule as entry export: only a UserDef2 of exactly "0" selects the
                // UserDefined subfolder.
                if (dt.Rows.Count == 0)
                {//测试数据
                    pathstr = "D:\\Tmp\\Out\\" + dtbi.Rows[i]["Operator"] + "\\";
                }
                else
                {
                    if (dt.Rows[0]["UserDef2"].ToString() != "0")
                    {//测试数据
                        pathstr = "D:\\Tmp\\Out\\" + dtbi.Rows[i]["Operator"] + "\\";
                    }
                    else
                    {//正式数据
                        pathstr = "D:\\Tmp\\Out\\" + dtbi.Rows[i]["Operator"] + "\\UserDefined\\";
                    }
                }


                if (!Directory.Exists(pathstr))
                {
                    Directory.CreateDirectory(pathstr);
                }

                string filename = "Out_Data_" + dateTimestr + "_" + dtbi.Rows[i]["BatchNo"] + "_" + dtbi.Rows[i]["Operator"] + "_" + productname + ".xml";
                pathstr += filename;
                if (XMLHelper.SaveOutXml(pathstr, company))
                {
                    WriteLogFile.WriteLog("生成出库数据成功，文件名为：" + pathstr + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

                    // Hands over the narrowed condition, the file path and the save mode; the
                    // returned text becomes the result message.
                    mess = ComCustomerManager.Helper.SqlHelper.TranDeleteOutData(str, pathstr, save);
                    WriteLogFile.WriteLog("更新临时表、插入主表、删除临时表返回值：" + mess + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    // A three-second pause between outbound batches.
                    System.Threading.Thread.Sleep(3000);
                }
                else
                {
                    WriteLogFile.WriteLog("生成出库数据失败，文件名为：" + pathstr + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    mess = "生成出库失败";
                }
                if (SpliceStr != "")
                {
                    str = str.Replace(SpliceStr, "");
                }
            }
            return mess;
        }
        #endregion
        #region 退货数据获取
        public static string GetBackCompanyByWhere(string str, string uploadtype)
        {
            // Writes one return XML file per distinct batch from ProductBackTemp and returns the
            // last batch's message, or a fixed no-data text. Exceptions are not caught here.
            string mess = "";
            //查询出符合条件的所有批次信息
            DataTable dtbi = SelectDistinctBackBatchListByWhere(str);
            if (dtbi == null || dtbi.Rows.Count == 0)
            {
                WriteLogFile.WriteLog("没有查询到出库数据，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                mess = "没有可生成文件的数据";
                return mess;
            }
            for (int i = 0; i < dtbi.Rows.Count; i++)
            {
                string SpliceStr = "";
                // Return batches are pinned on only three columns: BatchNo, OprDate and Operator.
                SpliceStr = " and BatchNo ='" + EscapeLiteral(dtbi.Rows[i]["BatchNo"]) + "' and OprDate='" + EscapeLiteral(dtbi.Rows[i]["OprDate"]) + "' and Operator='" + EscapeLiteral(dtbi.Rows[i]["Operator"]) + "'";
                str += SpliceStr;
                WriteLogFile.WriteLog("查询数据成功，参数拼接为：" + str + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

                // Reselects the batch rows under the narrowed condition. These rows become the
                // CompanyBack's batches and supply its CorpName.
                DataTable dtproductinfo = SelectDistinctBackBatchListByWhere(str);
                string productname = "";
                CompanyBack company = ConvetProductBackToCompany(dtproductinfo, str, out productname);
                string sql = "select ProductName  from ComProduct where ProductName=@ProductName";
                // Matches on product name only; no Pzwh is involved.
                System.Data.DataTable dt = ComCustomerManager.Helper.SqlHelper.ExecuteDataTable(sql, new SqlParameter[] { new SqlParameter("@ProductName", productname) });

                string dateTimestr = "";
                dateTimestr = DateTime.Now.ToString("yyyyMMddHHmmss");

                string pathstr = "";
                // Any matching ComProduct row selects the UserDefined subfolder; UserDef2 is not
                // consulted for returns.
                if (dt.Rows.Count != 0)
                {//正式数据
                    pathstr = "D:\\Tmp\\Back\\" + dtbi.Rows[i]["Operator"] + "\\UserDefined\\";
                }
                else
                {//测试
                    pathstr = "D:\\Tmp\\Back\\" + dtbi.Rows[i]["Operator"] + "\\";
                }


                if (!Directory.Exists(pathstr))
                {
                    Directory.CreateDirectory(pathstr);
                }

                string filename = "Back_Data_" + dateTimestr + "_" + dtbi.Rows[i]["BatchNo"] + "_" + dtbi.Rows[i]["Operator"] + "_" + productname + ".xml";
                pathstr += filename;
                if (XMLHelper.SaveBackXml(pathstr, company))
                {
                    WriteLogFile.WriteLog("生成出库数据成功，文件名为：" + pathstr + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));

                    // The third argument here is uploadtype, passed as received.
                    mess = ComCustomerManager.Helper.SqlHelper.TranDeleteBackData(str, pathstr, uploadtype);
                    WriteLogFile.WriteLog("更新临时表、插入主表、删除临时表返回值：" + mess + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    System.Threading.Thread.Sleep(3000);
                }
                else
                {
                    WriteLogFile.WriteLog("生成出库数据失败，文件名为：" + pathstr + "，操作时间： " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
                    mess = "生成出库失败";
                }
                if (SpliceStr != "")
                {
                    // Restores the base condition before the next return batch.
                    str = str.Replace(SpliceStr, "");
                }
            }
            return mess;
        }
        #endregion
        #region 弃用出库数据获取
        public static int UpdateOutXmlStatus(string str)
        {
            // Marks matching ProductWmsOutDtl rows with XmlStatus 'generate' and returns the
            // provider's count.
            str = "update ProductWmsOutDtl set XmlStatus='generate' where " + str;
            return GarteZa.Logistics.Data.DataRepository.Provider.ExecuteNonQuery(CommandType.Text, str);

        }
        #endregion
        #endregion
        #endregion
    }
}
