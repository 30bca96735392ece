namespace BTS9
{
    /// <summary>
    /// 9系列连接(OnLineInterface9)发送的帧，帧格式与 Network.Packet 相同
    /// </summary>
    public class Packet : Network.Packet
    {
    }
}
