namespace Common
{
    /// <summary>设备的代别(NDC 导入工具按它选数据库表的布局)</summary>
    public static class DevDefine
    {
        /// <summary>
        /// 各代的第一个设备类型, 调用处按 chl.DevType &gt;= 比较: YCTH 及更早为 8.2 的表, YCTHSim 为 8.3, YCTHEx 及以后为 8.5
        /// (同导出工具 MysqlToNdc 的选择: YCTH 导成 Ver2/Ver5, YCTHSim 导成 Ver11, YCTHEx、Arb 为 Ver13、Ver14)
        /// </summary>
        public static class DEV_TYPE
        {
            public const DevType.type BTS_83 = DevType.type.YCTHSim;
            public const DevType.type BTS_85 = DevType.type.YCTHEx;
        }
    }
}
