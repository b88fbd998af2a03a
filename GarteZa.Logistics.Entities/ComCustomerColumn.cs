/*
 * Column enum for ComCustomer: each member's ColumnEnum attribute supplies the column name, types,
 * key flags and string length that the SQL builders read.
 */
using System;
using System.Data;

namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// ComCustomer 对象的字段
    /// </summary>
    [Serializable()]
    public enum ComCustomerColumn
    {
        /// <summary>
        /// Id is the primary key and an identity column. The string columns do not allow nulls and
        /// have maximum lengths of 128 or 64.
        /// </summary>
        [EnumTextValue("ID")]
        [ColumnEnum("ID", typeof(int), DbType.Int32, true, true, false)]
        Id = 1,
        [EnumTextValue("Customer Name")]
        [ColumnEnum("CustomerName", typeof(string), DbType.String, false, false, false, 128)]
        CustomerName = 2,
        [EnumTextValue("Province")]
        [ColumnEnum("Province", typeof(string), DbType.String, false, false, false, 64)]
        Province = 3,
        [EnumTextValue("City")]
        [ColumnEnum("City", typeof(string), DbType.String, false, false, false, 64)]
        City = 4,
        [EnumTextValue("Country")]
        [ColumnEnum("Country", typeof(string), DbType.String, false, false, false, 64)]
        Country = 5
    }
}
