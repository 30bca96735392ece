namespace SELNEVEX
{
    /// <summary>
    /// 道半协议帧头命令码(与 BTSCS.PacketPlus 的常量同值)
    /// </summary>
    public class PacketHead
    {
        /// <summary>
        /// The ushort fits the 2-byte command field; values must stay equal to the peer's constants
        /// or commands are misread.
        /// </summary>
        public enum Type : ushort
        {
            STOP = 0x0208,          //试验停止
            RESUME = 0x0209,        //继续
            JUMP = 0x020A,          //跳步
            RESET_FLAG = 0x020B,    //清空标记
        }
    }
}
