using Common.Ndc;

namespace TestCSharp
{
    /// <summary>
    /// 从 V20 服务器导出 YCTH 设备的测试(NDC Ver5): 表的布局同 V15(8.2 的表, 见 MySqlToNdc2), 日志表带测试所在历史表的后缀(table_name)
    /// </summary>
    public class MySqlToNdc5 : MySqlToNdc2
    {
        public MySqlToNdc5(MysqlToNdc.TestParam test, NdcFile ndc) : base(test, ndc)
        {
        }
    }
}
