using System;
using System.Data;
using System.Xml;
namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 商品出库表单明细对象的字段
    /// </summary>
    [Serializable()]
    public enum ProductWmsOutDtlColumn
    {
        /// <summary>
        /// 公司名
        /// </summary>
        [EnumTextValue("Corp Name")]
        [ColumnEnum("CorpName", typeof(string), DbType.String, false, false, false, 200)]
        CorpName = 1,
        /// <summary>
        /// 产品名
        /// </summary>
        [EnumTextValue("Product Name")]
        [ColumnEnum("ProductName", typeof(string), DbType.String, false, false, false, 200)]
        ProductName = 2,
        /// <summary>
        /// 农药登记证号
        /// </summary>
        [EnumTextValue("Pzwh")]
        [ColumnEnum("Pzwh", typeof(string), DbType.String, false, false, false, 32)]
        Pzwh = 3,
        /// <summary>
        /// 出库日期
        /// </summary>
        [EnumTextValue("Out Date")]
        [ColumnEnum("OutDate", typeof(string), DbType.String, false, false, false, 16)]
        OutDate = 4,
        /// <summary>
        /// 批号
        /// </summary>
        [EnumTextValue("Batch No")]
        [ColumnEnum("BatchNo", typeof(string), DbType.String, false, false, false, 32)]
        BatchNo = 5,
        /// <summary>
        /// 操作员
        /// </summary>
        [EnumTextValue("Operator")]
        [ColumnEnum("Operator", typeof(string), DbType.String, false, false, false, 32)]
        SafeNameOperator = 6,
        /// <summary>
        /// 操作日期
        /// </summary>
        [EnumTextValue("Opr Date")]
        [ColumnEnum("OprDate", typeof(string), DbType.String, false, false, false, 16)]
        OprDate = 7,
        /// <summary>
        /// 要货省
        /// </summary>
        [EnumTextValue("To Province")]
        [ColumnEnum("ToProvince", typeof(string), DbType.String, false, false, false, 100)]
        ToProvince = 8,
        /// <summary>
        /// 自定义64位码
        /// </summary>
        [EnumTextValue("Code")]
        [ColumnEnum("Code", typeof(string), DbType.String, true, false, false, 128)]
        Code = 9,
        /// <summary>
        /// 要货市
        /// </summary>
        [EnumTextValue("To City")]
        [ColumnEnum("ToCity", typeof(string), DbType.String, false, false, false, 32)]
        ToCity = 10,
        /// <summary>
        /// 要货县
        /// </summary>
        [EnumTextValue("To County")]
        [ColumnEnum("ToCounty", typeof(string), DbType.String, false, false, false, 128)]
        ToCounty = 11,
        /// <summary>
        /// 要货单位
        /// </summary>
        [EnumTextValue("To Unit")]
        [ColumnEnum("ToUnit", typeof(string), DbType.String, false, false, false, 100)]
        ToUnit = 12,
        /// <summary>
        /// 出库量(箱)
        /// </summary>
        [EnumTextValue("Out Qty")]
        [ColumnEnum("OutQty", typeof(int), DbType.Int32, false, false, false)]
        OutQty = 13,
        /// <summary>
        /// 产品监管码
        /// </summary>
        [EnumTextValue("Product Code")]
        [ColumnEnum("ProductCode", typeof(string), DbType.String, false, false, false, 100)]
        ProductCode = 14,
        /// <summary>
        /// 登记作物码
        /// </summary>
        [EnumTextValue("Crop Code")]
        [ColumnEnum("CropCode", typeof(string), DbType.String, false, false, false, 100)]
        CropCode = 15,
        /// <summary>
        /// 通用名
        /// </summary>
        [EnumTextValue("General Name")]
        [ColumnEnum("GeneralName", typeof(string), DbType.String, false, false, false, 200)]
        GeneralName = 16,
        /// <summary>
        /// 处理文件状态
        /// </summary>
        [EnumTextValue("Xml Status")]
        [ColumnEnum("XmlStatus", typeof(string), DbType.String, false, false, false, 16)]
        XmlStatus = 17,
    }
}
