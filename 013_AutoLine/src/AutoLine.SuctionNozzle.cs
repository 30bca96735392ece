using Network;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 把打包好的吸嘴工装帧用 UDP 发到设备 IP (Udp 的默认端口); 套接字第一次发送时建立
        /// </summary>
        private void SuctionNozzleUdpSend(byte[] packetData, string strDevIP)
        {
            if (SuctionNozzleUdp == null)
            {
                SuctionNozzleUdp = new Udp();
            }
            SuctionNozzleUdp.Send(packetData, strDevIP);
        }
    }
}
