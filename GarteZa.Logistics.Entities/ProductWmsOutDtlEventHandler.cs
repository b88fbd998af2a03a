namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 委托：商品出库明细表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ProductWmsOutDtlEventHandler(object sender, ProductWmsOutDtlEventArgs e);
}
