namespace Common
{
    /// <summary>
    /// 数据类型的长度(位)
    /// </summary>
    public static class XClass
    {
        public enum DataType
        {
            /// <summary>IEEE 单精度浮点: 4 字节</summary>
            LENGTH_FLOAT = 32,
        }
    }
}
