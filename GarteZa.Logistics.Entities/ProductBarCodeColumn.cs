using System;
using System.Data;
using System.Xml;

namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 商品条码对象的字段
    /// </summary>
    [Serializable()]
    public enum ProductBarCodeColumn
    {
        /// <summary>
        /// 条码（自定义64位码）
        /// </summary>
        [EnumTextValue("Code")]
        [ColumnEnum("Code", typeof(string), DbType.String, true, false, false, 24)]
        Code = 1,
        /// <summary>
        /// 电子监管码
        /// </summary>
        [EnumTextValue("Product Code")]
        [ColumnEnum("ProductCode", typeof(string), DbType.String, false, false, false, 32)]
        ProductCode = 2,
        /// <summary>
        /// 产品名
        /// </summary>
        [EnumTextValue("Produt Name")]
        [ColumnEnum("ProdutName", typeof(string), DbType.String, false, false, false, 200)]
        ProdutName = 3,
        /// <summary>
        /// 农药登记作物代码
        /// </summary>
        [EnumTextValue("Crop Code")]
        [ColumnEnum("CropCode", typeof(string), DbType.String, false, false, false, 100)]
        CropCode = 4,
        /// <summary>
        /// 公司名
        /// </summary>
        [EnumTextValue("Corp Name")]
        [ColumnEnum("CorpName", typeof(string), DbType.String, false, false, false, 200)]
        CorpName = 5,
        /// <summary>
        /// 通用名
        /// </summary>
        [EnumTextValue("General Name")]
        [ColumnEnum("GeneralName", typeof(string), DbType.String, false, false, false, 200)]
        GeneralName = 6,
        /// <summary>
        /// 批号
        /// </summary>
        [EnumTextValue("Batch No")]
        [ColumnEnum("BatchNo", typeof(string), DbType.String, false, false, false, 32)]
        BatchNo = 7,
        /// <summary>
        /// 规格(含计量单位G/ML,如：500G,500ML)
        /// </summary>
        [EnumTextValue("Specification")]
        [ColumnEnum("Specification", typeof(string), DbType.String, false, false, false, 200)]
        Specification = 8,
        /// <summary>
        /// 最小使用包装单位
        /// </summary>
        [EnumTextValue("Min Pack Unit")]
        [ColumnEnum("MinPackUnit", typeof(string), DbType.String, false, false, false, 8)]
        MinPackUnit = 9,
        /// <summary>
        /// 最小使用单位
        /// </summary>
        [EnumTextValue("Min Tag Unit")]
        [ColumnEnum("MinTagUnit", typeof(string), DbType.String, false, false, false, 8)]
        MinTagUnit = 10,
        /// <summary>
        /// 最小使用包装比
        /// </summary>
        [EnumTextValue("Tag Packratio")]
        [ColumnEnum("TagPackratio", typeof(string), DbType.String, false, false, false, 32)]
        TagPackratio = 11,
        /// <summary>
        /// 最小使用单位数
        /// </summary>
        [EnumTextValue("Tag Ratio")]
        [ColumnEnum("TagRatio", typeof(string), DbType.String, false, false, false, 32)]
        TagRatio = 12,
        /// <summary>
        /// 生产日期
        /// </summary>
        [EnumTextValue("Product Date")]
        [ColumnEnum("ProductDate", typeof(string), DbType.String, false, false, false, 16)]
        ProductDate = 13,
        /// <summary>
        /// 操作员
        /// </summary>
        [EnumTextValue("Operator")]
        [ColumnEnum("Operator", typeof(string), DbType.String, false, false, false, 32)]
        SafeNameOperator = 14,
        /// <summary>
        /// 操作日期
        /// </summary>
        [EnumTextValue("Oprdate")]
        [ColumnEnum("Oprdate", typeof(string), DbType.String, false, false, false, 32)]
        Oprdate = 15,
        /// <summary>
        /// 农药登记证号
        /// </summary>
        [EnumTextValue("Pzwh")]
        [ColumnEnum("Pzwh", typeof(string), DbType.String, false, false, false, 32)]
        Pzwh = 16,
        /// <summary>
        /// 采购入库日期
        /// </summary>
        [EnumTextValue("Entry Date")]
        [ColumnEnum("EntryDate", typeof(string), DbType.String, false, false, false, 16)]
        EntryDate = 17,
        /// <summary>
        /// 采购入库数量单位
        /// </summary>
        [EnumTextValue("Entry Unit")]
        [ColumnEnum("EntryUnit", typeof(string), DbType.String, false, false, false, 8)]
        EntryUnit = 18,
        /// <summary>
        /// 二码(箱码)
        /// </summary>
        [EnumTextValue("Code2")]
        [ColumnEnum("Code2", typeof(string), DbType.String, false, false, false, 24)]
        Code2 = 19,
        /// <summary>
        /// 三码(小箱码)
        /// </summary>
        [EnumTextValue("Code3")]
        [ColumnEnum("Code3", typeof(string), DbType.String, false, false, false, 24)]
        Code3 = 20,
        /// <summary>
        /// 四码(托盘码)
        /// </summary>
        [EnumTextValue("Code4")]
        [ColumnEnum("Code4", typeof(string), DbType.String, false, false, false, 24)]
        Code4 = 21,
        /// <summary>
        /// 标签条码[01:内容物条码|02:一级包装条码|03:二级包装条码|04:三级包装条码]
        /// </summary>
        [EnumTextValue("Code Tag")]
        [ColumnEnum("CodeTag", typeof(string), DbType.String, false, false, false, 2)]
        CodeTag = 22,
        /// <summary>
        /// 处理文件状态
        /// </summary>
        [EnumTextValue("Xml Status")]
        [ColumnEnum("XmlStatus", typeof(string), DbType.String, false, false, false, 24)]
        XmlStatus = 23,
        /// <summary>
        /// 打包小票识别码(操作人-打包日期-小票编号)
        /// </summary>
        [EnumTextValue("Task No")]
        [ColumnEnum("TaskNo", typeof(string), DbType.String, false, false, false, 50)]
        TaskNo = 24,
        /// <summary>
        /// 計算機名
        /// </summary>
        [EnumTextValue("Host Name")]
        [ColumnEnum("HostName", typeof(string), DbType.String, false, false, false, 32)]
        HostName = 25,
        /// <summary>
        /// 擴充字段1
        /// </summary>
        [EnumTextValue("User Def1")]
        [ColumnEnum("UserDef1", typeof(string), DbType.String, false, false, false, 50)]
        UserDef1 = 26,
        /// <summary>
        /// 擴充字段2
        /// </summary>
        [EnumTextValue("User Def2")]
        [ColumnEnum("UserDef2", typeof(string), DbType.String, false, false, false, 50)]
        UserDef2 = 27,
        /// <summary>
        /// 擴充字段3
        /// </summary>
        [EnumTextValue("User Def3")]
        [ColumnEnum("UserDef3", typeof(string), DbType.String, false, false, false, 50)]
        UserDef3 = 28,
        /// <summary>
        /// 擴充字段4
        /// </summary>
        [EnumTextValue("User Def4")]
        [ColumnEnum("UserDef4", typeof(string), DbType.String, false, false, false, 50)]
        UserDef4 = 29,

    }
}
