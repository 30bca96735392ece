namespace Common
{
    /// <summary>
    /// 大物流库位状态: 空闲(4)时可把转储任务发给提升机
    /// </summary>
    public enum WmsLocationState
    {
        Idle = 4,
    }
}
