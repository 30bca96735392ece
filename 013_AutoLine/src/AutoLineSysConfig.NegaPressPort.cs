using Common;

namespace AutoLine
{
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// 负压工装端口 (NPFrockIP 的端口)
        /// </summary>
        // default 78: NegaPressCali3PT reaches the same kind of tool (TcpNega, RENRIRA frames) on port 78
        [IniConventionalAttributes]
        public int NPFrockProt { get; set; } = 78;

        /// <summary>
        /// 流量测试工装端口 (FRFrockIP 的端口)
        /// </summary>
        // default 78: the flow tool speaks the same RENRIRA frames over TcpNega
        [IniConventionalAttributes]
        public int FRFrockProt { get; set; } = 78;
    }
}
