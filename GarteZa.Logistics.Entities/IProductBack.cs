/*
 * Contract for a product return record, one member per ProductBackColumn value. Every field is
 * text, the dates included, except the integer OutQty.
 */
namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 退货记录，各属性与 ProductBackColumn 的成员一一对应
    /// </summary>
    public interface IProductBack
    {
        string CorpName { get; set; }
        string ProductName { get; set; }
        string Pzwh { get; set; }
        string OutDate { get; set; }
        string BatchNo { get; set; }
        string SafeNameOperator { get; set; }
        string OprDate { get; set; }
        string ToProvince { get; set; }
        string Code { get; set; }
        string OriginalCode { get; set; }
        string ToCity { get; set; }
        string ToCounty { get; set; }
        string ToUnit { get; set; }
        int OutQty { get; set; }
        string ProductCode { get; set; }
        string CropCode { get; set; }
        string GeneralName { get; set; }
        string XmlStatus { get; set; }

        /// <summary>
        /// Returns object rather than IProductBack, so callers must cast the copy before using its
        /// properties.
        /// </summary>
        object Clone();
    }
}
