namespace AutoLine
{
    /// <summary>
    /// WH_LT 上传 MES 的一个测试项: 测试类型、MES 参数名、值、单位、判断标准与结果 (OK/NG, 不判断时为空)
    /// </summary>
    public class WH_LT_AutoTestItem
    {
        public string TestType { get; set; }
        public string ParamName { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
        public string Standard { get; set; }
        public string Result { get; set; }
    }
}
