namespace AutoLine
{
    /// <summary>
    /// 设备消息状态 (AutoLine.MsgDeviceStatus)
    /// </summary>
    public enum DeviceStatus
    {
        None,
    }
}
