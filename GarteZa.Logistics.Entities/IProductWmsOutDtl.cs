namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// Outbound shipment line for one product. Each property matches a member of
    /// ProductWmsOutDtlColumn, which also gives the stored column name and length. For example,
    /// SafeNameOperator is stored as "Operator", and Code allows up to 128 characters. Dates are
    /// kept as strings with a 16-character column, and XmlStatus holds "0" or "1" as text. OutQty
    /// is the only numeric field and counts boxes. Renaming a property means updating its column
    /// entry too.
    /// </summary>
    public interface IProductWmsOutDtl
    {
        /// <summary>
        /// 自定义64位条码
        /// </summary>
        string Code { get; set; }
        /// <summary>
        /// 厂家码
        /// </summary>
        string OriginalCode { get; set; }
        /// <summary>
        /// 公司名
        /// </summary>
        string CorpName { get; set; }
        /// <summary>
        /// 产品名
        /// </summary>
        string ProductName { get; set; }
        /// <summary>
        /// 农药登记证号
        /// </summary>
        string Pzwh { get; set; }
        /// <summary>
        /// 出库日期
        /// </summary>
        string OutDate { get; set; }
        /// <summary>
        /// 批号
        /// </summary>
        string BatchNo { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        string SafeNameOperator { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        string OprDate { get; set; }
        /// <summary>
        /// 到货省
        /// </summary>
        string ToProvince { get; set; }
        /// <summary>
        /// 到货市
        /// </summary>
        string ToCity { get; set; }
        /// <summary>
        /// 到货县
        /// </summary>
        string ToCounty { get; set; }
        /// <summary>
        /// 到货单位
        /// </summary>
        string ToUnit { get; set; }
        /// <summary>
        /// 出库量（箱）
        /// </summary>
        int OutQty { get; set; }
        /// <summary>
        /// 监管码
        /// </summary>
        string ProductCode{get;set;}
        /// <summary>
        /// 作物码
        /// </summary>
        string CropCode{get;set;}
        /// <summary>
        /// 通用名
        /// </summary>
        string GeneralName{get;set;}

        /// <summary>
        /// 与条码相关的xml文件状态(0:未生成/1:已生成)
        /// </summary>
        string XmlStatus { get; set; }

        /// <summary>
        /// 克隆此实例
        /// </summary>
        /// <returns></returns>
        object Clone();
    }
}
