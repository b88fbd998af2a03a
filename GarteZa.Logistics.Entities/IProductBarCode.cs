namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 描述商品条码相关信息的对象
    /// </summary>
    public interface IProductBarCode
    {
        /// <summary>
        /// 条码（自定义64位码）
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// 厂家码（标识条码的原始来源）
        /// </summary>
        string OriginalCode { get; set; }
        /// <summary>
        /// 电子监管码
        /// </summary>
        string ProductCode { get; set; }
        /// <summary>
        /// 产品名
        /// </summary>
        string ProdutName { get; set; }
        /// <summary>
        /// 农药登记作物代码
        /// </summary>
        string CropCode { get; set; }
        /// <summary>
        /// 公司名
        /// </summary>
        string CorpName { get; set; }
        /// <summary>
        /// 通用名
        /// </summary>
        string GeneralName { get; set; }
        /// <summary>
        /// 批号
        /// </summary>
        string BatchNo { get; set; }
        /// <summary>
        /// 规格(含计量单位G/ML,如：500G,500ML)
        /// </summary>
        string Specification { get; set; }
        /// <summary>
        /// 最小使用包装单位
        /// </summary>
        string MinPackUnit { get; set; }
        /// <summary>
        /// 最小使用单位
        /// </summary>
        string MinTagUnit { get; set; }
        /// <summary>
        /// 最小使用包装比
        /// </summary>
        string TagPackratio { get; set; }
        /// <summary>
        /// 最小使用单位数
        /// </summary>
        string TagRatio { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        string ProductDate { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        string SafeNameOperator { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        string Oprdate { get; set; }
        /// <summary>
        /// 农药登记证号
        /// </summary>
        string Pzwh { get; set; }
        /// <summary>
        /// 采购入库日期
        /// </summary>
        string EntryDate { get; set; }
        /// <summary>
        /// 采购入库数量单位
        /// </summary>
        string EntryUnit { get; set; }
        /// <summary>
        /// 二码(箱码)
        /// </summary>
        string Code2 { get; set; }
        /// <summary>
        /// 三码(小箱码)
        /// </summary>
        string Code3 { get; set; }
        /// <summary>
        /// 四码(托盘码)
        /// </summary>
        string Code4 { get; set; }
        /// <summary>
        /// 标签条码[01:内容物条码|02:一级包装条码|03:二级包装条码|04:三级包装条码]
        /// </summary>
        string CodeTag { get; set; }
        /// <summary>
        /// 与条码相关的xml文件状态(0:未生成/1:已生成)
        /// </summary>
        string XmlStatus { get; set; }
        /// <summary>
        /// 打包小票识别码(操作人-打包日期-小票编号)
        /// </summary>
        string TaskNo { get; set; }
        /// <summary>
        /// 計算機名
        /// </summary>
        string HostName { get; set; }
        /// <summary>
        /// 擴充字段1
        /// </summary>
        string UserDef1 { get; set; }
        /// <summary>
        /// 擴充字段2
        /// </summary>
        string UserDef2 { get; set; }
        /// <summary>
        /// 擴充字段3
        /// </summary>
        string UserDef3 { get; set; }
        /// <summary>
        /// 擴充字段4
        /// </summary>
        string UserDef4 { get; set; }

        /// <summary>
        /// 克隆此实例
        /// </summary>
        /// <returns></returns>
        object Clone();
    }
    
}
