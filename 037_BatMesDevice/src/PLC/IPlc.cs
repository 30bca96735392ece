namespace BatMes.Device.PLC
{
    /// <summary>
    /// PLC 连接 (各品牌协议类的共同接口)
    /// </summary>
    public interface IPlc
    {
        bool IsOpen { get; }

        OperateResult<bool> Open();

        void Close();
    }
}
