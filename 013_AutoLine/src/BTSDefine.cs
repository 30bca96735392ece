namespace AutoLine
{
    /// <summary>
    /// 写给 PLC 的结果码
    /// </summary>
    public static class BTSDefine
    {
        public enum ResultCode
        {
            /// <summary>没有结果 (不判 NG)</summary>
            NgIgnore = 0,
        }
    }
}
