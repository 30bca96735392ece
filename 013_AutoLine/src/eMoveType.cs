namespace AutoLine
{
    /// <summary>
    /// 出料方式: 正常出料或异常出料 (按调用处出现的顺序)
    /// </summary>
    public enum eMoveType
    {
        normal,
        abnormal,
    }
}
