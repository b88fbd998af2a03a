namespace GarteZa.Logistics.Entities
{
    /// <summary>
    /// 委托：ProductBack 对象的相关事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ProductBackEventHandler(object sender, ProductBackEventArgs e);
}
