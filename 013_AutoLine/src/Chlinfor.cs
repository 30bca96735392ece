namespace AutoLine
{
    /// <summary>
    /// 112 通道导出用的通道信息 (AutoLine.List112chlinfor)
    /// (AutoLine 只有一个这种类型的字段, 没有用到它的成员)
    /// </summary>
    public class Chlinfor
    {
    }
}
