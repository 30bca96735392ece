namespace Common
{
    /// <summary>
    /// NDA 数据的设备类型定义 (按 Channel.DevType 比较)
    /// </summary>
    public static class NDADefine
    {
        public static class NDType
        {
            /// <summary>希莱设备: 数据文件辅助通道 1 带温度、压力</summary>
            public const DevType.type ND_TYPE_XILAI = DevType.type.XILAI;
        }
    }
}
