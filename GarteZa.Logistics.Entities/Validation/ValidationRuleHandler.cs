namespace GarteZa.Logistics.Entities.Validation
{
    /// <summary>
    /// 指示是否执行有效性验证的委托
    /// </summary>
    /// <param name="target">进行验证的实体对象</param>
    /// <param name="e">进行验证的参数信息</param>
    /// <returns>若验证成功，则返回 true，否则返回 false</returns>
    public delegate bool ValidationRuleHandler(object target, ValidationRuleArgs e);

}
