namespace AutoLine.IFactory
{
    /// <summary>
    /// 工装测试方式: 自动 / 手动
    /// </summary>
    public enum FtwTestType
    {
        Auto,
        Manual,
    }
}
