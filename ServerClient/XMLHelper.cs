/*
 * Two jobs share this class: instances load one XML file and read or change element attributes and
 * inner text by XPath, saving back to the same file after every change. The static methods build
 * DataList report documents for entry, outbound and return records by walking company entities
 * down through Product, Batch and Data elements. A string type, "IN" or anything else, selects
 * which attribute set products and batches receive. Entry and return documents are saved as built.
 * The outbound document is instead sent through Convert, and the file is written only from a
 * successful JSON reply.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using ServerClient.BriveTix;
using Newtonsoft.Json;


namespace ServerClient
{
    /// <summary>
    /// XmlHelper 通过xml配置文件让配置文件具有灵活性
    /// </summary>
    class XMLHelper
    {
        /// <summary>
        /// Path the document was loaded from; WriteXml and WriteKey overwrite this same file on
        /// every call.
        /// </summary>
        private string strXmlPath;

        /// <summary>
        /// Loaded once in the constructor; later reads see in-memory state, including changes made
        /// by earlier writes.
        /// </summary>
        private XmlDocument xmldoc;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="XmlPath">XML文档路径</param>
        public XMLHelper(string XmlPath)
        {
            //判断是否存在所要写到的XML的文档
            if (!System.IO.File.Exists(XmlPath))
            {
                // Thrown before any load is attempted, so a constructed instance always holds a
                // loaded document.
                throw new Exception("没有找到指定路径的" + XmlPath + "的XML文档。");
            }
            //定义当前的XML保存的路径
            strXmlPath = XmlPath;
            //加载的文档
            xmldoc = new XmlDocument();
            // With no resolver, external resources the file refers to, such as a DTD, are not
            // fetched during Load.
            xmldoc.XmlResolver = null;
            //导入所需要打开的XML文档
            xmldoc.Load(XmlPath);
        }

        #region 根据节点的属性名得到节点的属性值
        /// <summary>
        /// 根据节点的属性名得到节点的属性值
        /// </summary>
        /// <param name="node">包含该属性的节点名称</param>
        /// <param name="valueName">节点属性名称</param>
        /// <returns>返回得到的值</returns>
        public string ReadXmlVale(string node, string valueName)
        {
            //导入要找的节点
            XmlElement xmlElement = (XmlElement)xmldoc.SelectSingleNode(node);
            //返回的值
            return xmlElement.GetAttribute(valueName);
        }
        #endregion

        #region 根据节点的属性名修改节点的属性值
        /// <summary>
        /// 根据节点的属性名修改节点的属性值
        /// </summary>
        /// <param name="xmlNodePath">节点路径</param>
        /// <param name="valueName">节点属性名称</param>
        /// <param name="value">属性值</param>
        /// <returns></returns>
        public Boolean WriteXml(string xmlNodePath, string valueName, string value)
        {
            // The path is XPath; when nothing matches, SelectSingleNode returns null and
            // SetAttribute throws NullReferenceException, and a non-element match makes the cast
            // throw InvalidCastException.
            XmlElement xmlElement = (XmlElement)xmldoc.SelectSingleNode(xmlNodePath);
            //修改属性
            xmlElement.SetAttribute(valueName, value);
            //完成操作并保存
            xmldoc.Save(strXmlPath);
            // Only ever true; failures surface as exceptions, not as false.
            return true;
        }
        #endregion

        #region 读取单个节点值
        /// <summary>
        /// 读取单个节点值
        /// </summary>
        /// <param name="XMLPath">节点路径</param>
        /// <returns></returns>
        public string ReadKey(string XMLPath)
        {
            // A missing node or a non-element match fails inside this try, exactly as in WriteXml.
            try
            {
                XmlElement xe = (XmlElement)xmldoc.SelectSingleNode(XMLPath);

                // InnerText joins the text of all descendants, so a node holding child elements
                // returns their concatenated text.
                return xe.InnerText;
            }
            catch (Exception e)
            {
                // Rethrown as a plain Exception carrying only the message; the original exception
                // type and stack trace are not kept.
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region 修改单个节点值
        /// <summary>
        /// 修改单个节点值
        /// </summary>
        /// <param name="XmlPath">节点路径</param>
        /// <param name="value">节点值</param>
        /// <returns></returns>
        public Boolean WriteKey(string XmlPath, string value)
        {
            try
            {
                XmlElement xe = (XmlElement)xmldoc.SelectSingleNode(XmlPath);
                // Setting InnerText replaces every child node of the element with a single text
                // node.
                xe.InnerText = value;
                // Each call saves at once, so n changes rewrite the file n times.
                xmldoc.Save(strXmlPath);

                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion



        #region 入库单上报

        /// <summary>
        /// 创建入库单xml 文件
        /// </summary>
        /// <param name="fileName"></param>
        public static bool SaveEntryXml(string fileName, CompanyServer CompanyEntity)
        {
            // Building and saving share this try, so any exception, from a null entity to a failed
            // write, turns into false.
            try
            {
                XmlDocument xd = new XmlDocument();
                // An empty standalone argument leaves the standalone attribute out of the
                // declaration.
                XmlDeclaration xdec = xd.CreateXmlDeclaration("1.0", "utf-8", "");
                xd.AppendChild(xdec);
                XmlElement uproot = xd.CreateElement("DataList");
                uproot.SetAttribute("corpName", CompanyEntity.CorpName);
                uproot.SetAttribute("dataType", CompanyEntity.DataType);
                // manCode is a fixed literal, while corpName and dataType come from the entity.
                uproot.SetAttribute("manCode", "19053117");
                uproot.SetAttribute("version", "1.0");
                // Declaring the xsi prefix on the root lets the following attribute be written as
                // xsi:noNamespaceSchemaLocation.
                uproot.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                XmlAttribute attr = xd.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                // Schema file name that the receiver uses to validate this entry document.
                attr.Value = "兽药产品入库数据_生产企业.xsd";
                uproot.Attributes.Append(attr);

                //遍历所有的product\batch
                if (CompanyEntity.ProductList != null && CompanyEntity.ProductList.Count > 0)
                {
                    // Each product goes through with "IN", so products get packing and batches get
                    // the full entry attribute set.
                    foreach (var item in CompanyEntity.ProductList)
                    {
                        CreatProduct(xd, uproot, item, "IN");
                    }
                }

                // The root is attached after its children are filled, so the document holds the
                // declaration followed by DataList.
                xd.AppendChild(uproot);
                // Save overwrites any existing file at this path.
                xd.Save(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion 

        #region 创建出库单


        /// <summary>
        /// 创建出库单xml 文件
        /// </summary>
        /// <param name="fileName"></param>
        public static bool SaveOutXml(string fileName, CompanyServer CompanyEntity)
        {
           
            // Unlike SaveEntryXml there is no try here, so a null entity or a failure while
            // building propagates to the caller.
            XmlDocument xd = new XmlDocument();
            XmlDeclaration xdec = xd.CreateXmlDeclaration("1.0", "utf-8", "");
            xd.AppendChild(xdec);
            XmlElement uproot = xd.CreateElement("DataList");

            uproot.SetAttribute("corpName", CompanyEntity.CorpName);
            uproot.SetAttribute("dataType", CompanyEntity.DataType);
            // Outbound root uses version 1.1 and carries no manCode attribute.
            uproot.SetAttribute("version", "1.1");
            uproot.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlAttribute attr = xd.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            attr.Value = "兽药产品出库数据1.1.xsd";

            uproot.Attributes.Append(attr);

            //遍历所有的product\batch
            if (CompanyEntity.ProductList != null && CompanyEntity.ProductList.Count > 0)
            {
                foreach (var item in CompanyEntity.ProductList)
                {
                    // "OUT" makes CreatBatch write destination attributes instead of production
                    // details.
                    CreatProduct(xd, uproot, item, "OUT");
                }
            }

            xd.AppendChild(uproot);
            
            // InnerXml includes the declaration; Convert returns "" on any service failure.
            string strResult =  Convert(xd.InnerXml);
            // An empty reply deserializes to null and leads to false, while a reply that is not
            // JSON throws out of this method.
            TransferRet ret = JsonConvert.DeserializeObject<TransferRet>(strResult);
            // Only code "0" counts as success, and the saved file holds ret.data, the service's
            // returned text, not the document built above.
            if (ret != null && ret.code == "0")
            {
                SaveXmlFile(fileName, ret.data);
                return true;
            }
            else
                return false;
        }

        //将xml字符串保存到文件
        private static void SaveXmlFile(string path, string xmlstr)
        {
            // FileMode.Create truncates an existing file before writing.
            using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // Encoding.UTF8.GetBytes emits no byte-order mark, so the file starts directly
                // with the text.
                byte[] content = Encoding.UTF8.GetBytes(xmlstr);
                fileStream.Write(content, 0, content.Length);
            }
        }

        //转换xml
        public static string Convert(string content)
        {
            // Construction and call share one catch, so missing endpoint configuration and network
            // faults both come back as an empty string. The client is closed (aborted when faulted).
            try
            {
                // The parameterless constructor reads its endpoint from application configuration
                // under the contract's configuration name.
                using (ConversionWebserviceClient client = new ConversionWebserviceClient())
                {
                    // Wraps content as the request's single argument and returns the string
                    // carried in the response body.
                    return client.transform(content);
                }
            }
            catch
            {
            }
            // Reached only when construction or the call threw.
            return "";
        }

        #endregion 

        #region 创建退货单


        /// <summary>
        /// 创建退货单xml 文件
        /// </summary>
        /// <param name="fileName"></param>
        public static bool SaveBackXml(string fileName, CompanyBack CompanyEntity)
        {
            // There is no try, so exceptions propagate; when the method returns, it returns true.
            XmlDocument xd = new XmlDocument();
            XmlDeclaration xdec = xd.CreateXmlDeclaration("1.0", "utf-8", "");
            xd.AppendChild(xdec);
            XmlElement uproot = xd.CreateElement("DataList");
            uproot.SetAttribute("corpName", CompanyEntity.CorpName);
            // The return root carries manCode like the entry document, with version 1.1 like the
            // outbound one.
            uproot.SetAttribute("manCode", "19053117");
            uproot.SetAttribute("dataType", CompanyEntity.DataType);
            uproot.SetAttribute("version", "1.1");
            uproot.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlAttribute attr = xd.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            attr.Value = "兽药产品退货数据1.1.xsd";
            uproot.Attributes.Append(attr);

            //遍历所有的product\batch
            if (CompanyEntity.BatchList != null && CompanyEntity.BatchList.Count > 0)
            {
                // Each batch in the list becomes its own Product element; there is no product
                // level in the input.
                foreach (var item in CompanyEntity.BatchList)
                {
                    // Null batches are skipped inside CreatBackProduct, so they add no Product
                    // element.
                    CreatBackProduct(xd, uproot, item);
                }
            }

            xd.AppendChild(uproot);
            xd.Save(fileName);
            return true;
        }
        #endregion 


        #region 创建产品
        /// <summary>
        /// 添加节点（Product+Batch+batchdata）
        /// </summary>
        /// <param name="xd"></param>
        /// <param name="uproot"></param>
        /// <param name="producEntity"></param>
        public static void CreatBackProduct(XmlDocument xd, XmlElement uproot, BatchServer producEntity)
        {
            // A null batch adds nothing, not even an empty Product.
            if (producEntity == null)
                return;
            //创建一个<Product>根元素
            XmlElement Product = xd.CreateElement("Product");
            //把Product元素添加到<root>根元素下
            uproot.AppendChild(Product);

            #region   批次

            // A return batch carries only batchNo, operator and oprDate.
            XmlElement Batch = xd.CreateElement("Batch");
           
            Batch.SetAttribute("batchNo", producEntity.BatchNo);//批次号
            Batch.SetAttribute("operator", producEntity.Operator);
            Batch.SetAttribute("oprDate", producEntity.OprDate);

            // The Product element here has no attributes and exactly one Batch child.
            Product.AppendChild(Batch);


            // Product and Batch are already attached, so a batch without codes still appears as an
            // empty Batch.
            if (producEntity.BatchDataList == null || producEntity.BatchDataList.Count == 0)
                return;
            foreach (var item in producEntity.BatchDataList)
            {
                // Builds Data elements inline with the same code-only shape that CreatBatchData
                // produces.
                XmlElement BatchData = xd.CreateElement("Data");
                BatchData.SetAttribute("code", item.Code);//批次码
                Batch.AppendChild(BatchData);
            }
            #endregion 
        }




        /// <summary>
        /// 添加节点（Product+Batch+batchdata）
        /// </summary>
        /// <param name="xd"></param>
        /// <param name="uproot"></param>
        /// <param name="producEntity"></param>
        /// <param name="type"></param>
        public static void CreatProduct(XmlDocument xd, XmlElement uproot, ProductServer producEntity, string type)
        {
            // A null product adds nothing to the root.
            if (producEntity == null)
                return;
            //创建一个<Product>根元素
            XmlElement Product = xd.CreateElement("Product");
           
            //向<Product>元素添加属性
            Product.SetAttribute("productName", producEntity.ProductName);//产品名称
            // Product name and approval number are written for both types; only packing depends on
            // type.
            Product.SetAttribute("pzwh", producEntity.Pzwh);//产品批准文号

            // string.Equals is ordinal and case-sensitive, so "in" or "OUT" both skip packing, and
            // a null type throws.
            if (type.Equals("IN"))//入库
            {
                Product.SetAttribute("packing", producEntity.packing);
            }
            //把Product元素添加到<root>根元素下
            uproot.AppendChild(Product);

            // Product is already attached, so a product with no batches still appears as an empty
            // element.
            if (producEntity.BatchList == null || producEntity.BatchList.Count <= 0)
                return;

            foreach (var item in producEntity.BatchList)
            {
                // The same type string flows down to select the batch attribute set.
                CreatBatch(xd, Product, item, type);
            }
        }
        #endregion


        #region  批次

        /// <summary>
        /// 创建批次对象
        /// </summary>
        /// <param name="xd"></param>
        /// <param name="uproduct"></param>
        /// <param name="BatchEntity"></param>
        /// <param name="Type"></param>
        public static void CreatBatch(XmlDocument xd, XmlElement uproduct, BatchServer BatchEntity, string Type)
        {
            // A null batch adds no element under the product.
            if (BatchEntity == null)
                return;
            //创建一个<Batch>根元素
            XmlElement Batch = xd.CreateElement("Batch");
            //向<Batch>元素添加属性
            if (Type.Equals("IN"))//入库
            {
                // Entry batches describe production: number, packaging units, ratios and dates.
                Batch.SetAttribute("batchNo", BatchEntity.BatchNo);//批次号
                Batch.SetAttribute("specification", BatchEntity.Specification);//规格
                Batch.SetAttribute("minPackUnit", BatchEntity.MinPackUnit);
                Batch.SetAttribute("minTagUnit", BatchEntity.MinTagUnit);
                Batch.SetAttribute("tagPackRatio", BatchEntity.TagPackRatio);
                Batch.SetAttribute("tagRatio", BatchEntity.TagRatio);
                Batch.SetAttribute("produceDate", BatchEntity.ProduceDate);//生产日期
                Batch.SetAttribute("operator", BatchEntity.Operator);
                // oprDate is filled from ProduceDate, so both attributes carry the same value.
                Batch.SetAttribute("oprDate", BatchEntity.ProduceDate);
                // count and countUnit are written as fixed "0" values.
                Batch.SetAttribute("count", "0");
                Batch.SetAttribute("countUnit", "0");
                //把Batch元素添加到<Product>根元素下
                uproduct.AppendChild(Batch);
            }
            else //出库
            {
                // Outbound batches describe the destination rather than production details.
                Batch.SetAttribute("batchNo", BatchEntity.BatchNo);
                Batch.SetAttribute("operator", BatchEntity.Operator);
                Batch.SetAttribute("oprDate", BatchEntity.OprDate);
                Batch.SetAttribute("toProvince", BatchEntity.ToProvince);
                Batch.SetAttribute("toCity", BatchEntity.ToCity);
                // An empty county falls back to the city: ToCity "X" with ToCounty "" gives
                // toCounty="X".
                Batch.SetAttribute("toCounty", BatchEntity.ToCounty == "" ? BatchEntity.ToCity : BatchEntity.ToCounty);
                // count is written only when ToUnit is not empty; a null ToUnit also passes this
                // test.
                if (BatchEntity.ToUnit != "")
                {
                    Batch.SetAttribute("count", "0");
                }
                Batch.SetAttribute("toUnit", BatchEntity.ToUnit);

                //把Batch元素添加到<Product>根元素下
                uproduct.AppendChild(Batch);
            }

            // The Batch is already attached, so a batch without codes still appears as an empty
            // element.
            if (BatchEntity.BatchDataList == null || BatchEntity.BatchDataList.Count <= 0)
                return;

            foreach (var item in BatchEntity.BatchDataList)
            {
                // Each code becomes one Data child of this batch, in list order.
                CreatBatchData(xd, Batch, item);
            }
        }
        #endregion

        #region batchdata


        /// <summary>
        /// 创建批次中的码对象
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="xBatch"></param>
        /// <param name="BatchDataEntity"></param>
        public static void CreatBatchData(XmlDocument writer, XmlElement xBatch, BatchDataServer BatchDataEntity)
        {
            // A null entry adds no Data element.
            if (BatchDataEntity == null )
                return;
            //创建一个<Data>根元素
            XmlElement Data = writer.CreateElement("Data");
            //向<Data>元素添加属性           
            Data.SetAttribute("code", BatchDataEntity.Code);//批次码
            //把Data元素添加到<Batch>根元素下
            xBatch.AppendChild(Data);
        }
        #endregion
    }
}
