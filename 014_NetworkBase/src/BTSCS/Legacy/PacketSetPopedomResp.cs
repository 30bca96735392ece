using Network;

namespace BTSCS
{
    /// <summary>
    /// 设置权限回应
    /// </summary>
    public class PacketSetPopedomResp : PacketRespEx
    {
        public PacketSetPopedomResp()
        {
            CmdEx = PacketCS.RESP_SET_POPEDOM;
        }

        /// <summary>结果(0 成功): 主界面的 OnSetPopedom 按 byte 读事件里的结果</summary>
        public new byte Result
        {
            get { return (byte)base.Result; }
            set { base.Result = value; }
        }
    }
}
