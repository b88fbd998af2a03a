/*
 * Contract for a customer record that supports BeginEdit, EndEdit and CancelEdit through
 * IEditableObject, plus location fields and a Clone returning a plain object.
 */
using System.ComponentModel;

namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 客户
    /// </summary>
    public interface IComCustomer : IEditableObject
    {
        int Id { get; set; }
        string CustomerName { get; set; }
        string Province { get; set; }
        string City { get; set; }
        string Country { get; set; }

        object Clone();
    }
}
