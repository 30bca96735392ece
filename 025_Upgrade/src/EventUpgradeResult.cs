/*
 * Carries the outcome of an upgrade run or of one failed board: success flag, failure reason and
 * fixture number, passed through UpgradeResultHandle.
 */
namespace Upgrade
{
    using System;

    /// <summary>升级结束(或某块板失败)时的结果</summary>
    public class EventUpgradeResult : EventArgs
    {
        public bool Success { get; set; }

        /// <summary>失败原因</summary>
        public string ErrCode { get; set; } = string.Empty;

        /// <summary>自动线上升级所在的夹具号(不按夹具升级时为 0)</summary>
        public int FixID { get; set; }
    }

    public delegate void UpgradeResultHandle(object sender, EventUpgradeResult e);
}
