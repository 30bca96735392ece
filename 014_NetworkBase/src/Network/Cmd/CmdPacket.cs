/*
 * Wraps one packet of type T as a command: SendCmd and ResendCmd both hand the current Cmd to
 * SendNetWork, then run the base class's version.
 */
namespace Network
{
    /// <summary>
    /// 只有一包的命令：发送 Cmd，收到回应即完成
    /// </summary>
    public class CmdPacket<T> : CmdToSvr where T : Packet, new()
    {
        /// <summary>
        /// Starts as a fresh T so callers can fill Cmd in place; if Cmd or SendNetWork is null,
        /// nothing goes out but the base call still runs.
        /// </summary>
        private T _cmd = new T();

        /// <summary>发送的包</summary>
        public T Cmd { get { return _cmd; } set { _cmd = value; } }

        /// <summary>发送命令的窗口/对象，回应时原样带回</summary>
        public object Parent { get; set; }

        public CmdPacket(OnLineInterface netWork)
            : base(netWork)
        {
        }

        public override void SendCmd()
        {
            if (null != _cmd && null != SendNetWork)
            {
                SendNetWork.SendCmd(_cmd);
            }
            base.SendCmd();
        }

        public override void ResendCmd()
        {
            if (null != _cmd && null != SendNetWork)
            {
                SendNetWork.SendCmd(_cmd);
            }
            base.ResendCmd();
        }
    }
}
