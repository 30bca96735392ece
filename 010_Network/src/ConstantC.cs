namespace Network
{
    /// <summary>
    /// 道半协议常量
    /// </summary>
    public class ConstantC
    {
        /// <summary>
        /// TPacketPutFile / TRespPutFile 的文件类型(与 CmdSendAllPlcConfigJsonPlus 发出的一致)
        /// </summary>
        public enum FileType : uint
        {
            ADAPTER_FILE = 2,   //适配器(链接转换器)配置 json
        }
    }
}
