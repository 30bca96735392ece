/*
 * One row of the lower-board upgrade list. It identifies a board by device type, device number,
 * board number and channel type, and holds the board's versions, progress and upgrade status. It
 * also turns that status into the text shown in the grid's status cell.
 */
namespace Upgrade
{
    using Common;
    using System.Collections.Generic;

    /// <summary>
    /// 下位机升级列表的一行：一块下位机(某通道类型)及其升级状态
    /// </summary>
    public class UpdateXwjStatus
    {
        /// <summary>
        /// 升级状态；顺序有意义：SendFile 及以后表示已开始，Failed 之后的状态在一轮结束时保持不变
        /// </summary>
        public enum type
        {
            Undefine,
            Wait,
            SendFile,
            RestartZwj,
            /// <summary>
            /// Failed, Finish and ChlRunning are end states. XwjUpdate.CheckFinish treats a round
            /// as over once no checked row is Wait, SendFile or RestartZwj.
            /// </summary>
            Failed,
            Finish,
            ChlRunning,
        }

        /// <summary>列表中的序号(从 1 起)</summary>
        public int Index { get; set; }

        public bool IsCheck { get; set; }

        public DevType.type DevType { get; set; }

        public ushort DevID { get; set; }

        /// <summary>下位机号(从 1 起)</summary>
        public int XwjID { get; set; }

        public ChlType.type ChlType { get; set; }

        /// <summary>
        /// Computed on each read from ChlType, so it always follows the current channel type.
        /// </summary>
        public string ChlTypeStr { get { return Common.ChlType.Text(ChlType); } }

        public string GUID { get; set; } = string.Empty;

        /// <summary>GUID 的提示(如与其他下位机重复)，非空时 GUID 格标红</summary>
        public string GuidToolTip { get; set; } = string.Empty;

        public string OldVer { get; set; } = string.Empty;

        public string NewVer { get; set; } = string.Empty;

        /// <summary>各部件升级前的版本(名称, 版本)</summary>
        public Dictionary<string, string> DicOldVer { get; } = new Dictionary<string, string>();

        /// <summary>各部件升级后的版本(名称, 版本)</summary>
        public Dictionary<string, string> DicNewVer { get; } = new Dictionary<string, string>();

        /// <summary>进度 0~100</summary>
        public int Progress { get; set; }

        public type UpdateStatus { get; set; } = type.Undefine;

        /// <summary>状态格的提示(失败原因等)</summary>
        public string ToolTip { get; set; } = string.Empty;

        /// <summary>日志与提示里的下位机描述</summary>
        public string Info()
        {
            // Formats as type-device-board(channel text). For example, device 3, board 2 gives
            // "<type name>-3-2(<channel text>)".
            return string.Format("{0}-{1}-{2}({3})", DevType, DevID, XwjID, ChlTypeStr);
        }

        /// <summary>状态格显示的文字</summary>
        public override string ToString()
        {
            // SendFile and RestartZwj both show as upgrading. Undefine and any value not listed
            // give an empty cell.
            switch (UpdateStatus)
            {
                case type.Wait:
                    return Common.Resource.Resource.wait;
                case type.SendFile:
                case type.RestartZwj:
                    return Common.Resource.Resource.Upgrading;
                case type.Failed:
                    return Common.Resource.Resource.upgradeFailed;
                case type.Finish:
                    return Common.Resource.Resource.upgradeFinish;
                case type.ChlRunning:
                    return Common.Resource.Resource.chlNotFinishWhenUpgradeXwj;
                default:
                    return string.Empty;
            }
        }
    }
}
