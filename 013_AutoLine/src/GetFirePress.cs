namespace AutoLine
{
    /// <summary>
    /// 消防气压读取 (AutoLine._FactoryFireAlarmPressTcp)
    /// (AutoLine 只有一个这种类型的字段, 没有用到它的成员)
    /// </summary>
    public class GetFirePress
    {
    }
}
