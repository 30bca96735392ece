namespace Network
{
    /// <summary>
    /// 整机风机状态(PanStatusList / FanStatusList 的值)：2 为故障
    /// </summary>
    public enum EM_PlcBlowerStatus
    {
        eErr = 2,
    }
}
