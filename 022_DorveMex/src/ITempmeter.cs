/*
 * Contract for a temperature calibrator: connect, disconnect, and output one temperature for a
 * given output type, probe, board and compensation setting.
 */
namespace DorveMex
{
    /// <summary>
    /// 温度校验仪: 连接与断开, 按输出类型/探头输出一个温度
    /// </summary>
    public interface ITempmeter
    {
        string Ip { get; }
        int Port { get; }
        TempmeterEnum.MeterTypes MeterType { get; }
        bool IsConnected { get; }
        bool Connect();
        bool SetTempValue(double dValue, TempmeterEnum.OutputTypes ot, TempmeterEnum.TempComponentTypes t, byte bBoardId, bool bTempCompensation);
        void Disconnect();
    }
}
