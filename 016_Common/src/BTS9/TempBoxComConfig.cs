/*
 * Holds connection settings with defaults of one temperature area, 9600 baud, one stop bit and a
 * 1000 ms interval. Unset enum properties take their first member, such as Net, Bits8 and Big.
 */
using static BTS9.TempBoxEnum;

namespace BTS9
{
    /// <summary>
    /// 温箱的通讯设置: 网口(IP、端口)或串口(波特率、校验、停止位、数据位), 数据与校验的字节序、校验算法、温区数、消息间隔(毫秒)
    /// </summary>
    public class TempBoxComConfig
    {
        public TempBoxConnectMode ComType { get; set; }
        public uint TempArea { get; set; } = 1;
        public string IPAddress { get; set; } = string.Empty;
        /// <summary>
        /// Starts at 0, which TempBoxConfig.CheckError reports as ComConfigErr for a network
        /// connection until a port is set.
        /// </summary>
        public uint IPPort { get; set; }
        public uint BaudRate { get; set; } = 9600;
        public TempBoxSerialCheckType SerialCheck { get; set; }
        public int SerialStop { get; set; } = 1;
        public TempBoxSerialLenType SerialLen { get; set; }
        public TempBoxEndianType DataEndian { get; set; }
        public TempBoxCheckAlgorithmType CrcType { get; set; }
        public TempBoxEndianType CrcEndian { get; set; }
        public uint TimeInterval { get; set; } = 1000;
    }

    /// <summary>
    /// 配置检查出的一个错误
    /// </summary>
    public class TempBoxConfigError
    {
        public TempBoxErrorType ErrorType { get; set; }
        public string ErrMsg { get; set; } = string.Empty;
    }
}
