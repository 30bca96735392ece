namespace BatMes.Device.PLC.Omron.Fins
{
    /// <summary>
    /// 欧姆龙 FINS 二进制通讯 (the line controller only keeps a field of this type; no call reaches it)
    /// </summary>
    public class PlcNetBinary2
    {
    }
}
