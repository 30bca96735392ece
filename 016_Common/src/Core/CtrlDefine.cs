namespace Common
{
    /// <summary>
    /// 控制命令中的特殊值
    /// </summary>
    public static class CtrlDefine
    {
        /// <summary>
        /// 16位字段的无效值(未设置)
        /// </summary>
        public const int INVALID_16BIT_VALUE = 0xFFFF;
    }
}
