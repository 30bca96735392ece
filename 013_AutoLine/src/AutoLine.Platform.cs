/*
 * Helps the component platform match an assembly location to a fixture tray, and holds back
 * processing while a device has just come online.
 */
using Common;
using System;
using System.Collections.Generic;
using static Common.SysSet;

namespace AutoLine
{
    /// <summary>
    /// 组件平台 (Drarira) 相关: 待阻塞通道队列, 按库位找工装, 设备刚上线判断
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>待阻塞(停止)的通道, 由 RunStopChl 线程取出发送; 用 _lockStopChl 保护</summary>
        private readonly List<Channel> listStopChl = new List<Channel>();

        /// <summary>
        /// 按库位 (排/列/层) 在 DictFTSFixLocatList 中找工装; bFirstOne 为 true 表示是工装的左(A)侧托盘.
        /// 找不到时 nFixID 为 0, 返回 false
        /// </summary>
        private bool FindFixByFTSLocation(AssembleInfo info, out int nFixID, out bool bFirstOne)
        {
            nFixID = 0;
            bFirstOne = false;
            if (info == null || _config.DictFTSFixLocatList == null)
            {
                return false;
            }
            // The first fixture in the dictionary's enumeration order that matches wins, and the
            // left tray is tested before the right.
            foreach (KeyValuePair<int, FTSLocationList> item in _config.DictFTSFixLocatList)
            {
                if (item.Value == null)
                {
                    continue;
                }
                if (SameLocation(item.Value.locLeft, info))
                {
                    nFixID = item.Key;
                    bFirstOne = true;
                    return true;
                }
                if (SameLocation(item.Value.locRight, info))
                {
                    nFixID = item.Key;
                    return true;
                }
            }
            return false;
        }

        private static bool SameLocation(FTSLocationInfo location, AssembleInfo info)
        {
            // Rows are compared after trimming, with null read as empty; column and layer must
            // match exactly.
            return location != null
                && string.Equals((location.row ?? string.Empty).Trim(), (info.row ?? string.Empty).Trim())
                && location.column == info.column
                && location.layer == info.layer;
        }

        /// <summary>
        /// 设备上线不足 10 秒时返回 true (此时数据还不可靠); bLog 为 true 时每 3 秒记一次日志
        /// </summary>
        private bool CheckJustOnline(FixtureStatus fix, bool bLog)
        {
            double seconds = (DateTime.Now - fix.DevStartOnlineTime).TotalSeconds;
            if (seconds >= 10)
            {
                return false;
            }
            // Seconds are truncated, so a log line appears when the whole count is 0, 3, 6 or 9,
            // once for each call in such a second. Example: 6.4 s logs, 7.9 s does not.
            if (bLog && (int)seconds % 3 == 0)
            {
                LogFile.LogHit(string.Format("夹具{0}，离设备刚上线间隔时间{1}秒，因不足10秒，暂不处理", fix.FixtureID, (int)seconds));
            }
            return true;
        }
    }
}
