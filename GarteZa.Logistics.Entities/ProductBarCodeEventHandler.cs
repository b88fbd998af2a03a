namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 委托：商品条码对象的相关事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ProductBarCodeEventHandler(object sender, ProductBarCodeEventArgs e);

}
