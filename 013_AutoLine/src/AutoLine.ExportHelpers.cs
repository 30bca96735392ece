/*
 * Two export helpers: one matches a live channel to its fixture config entry, and the other
 * detects a duplicated first record in an NDC data file by comparing its time with the next
 * record's time.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Ndc;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 工装通道配置中与通道对应的一项: 先按设备、单元、通道都相同找, 找不到再按单元和通道找
        /// (一台中位机带多个工装时配置里的设备号不是实际设备号); 没有时为 null
        /// </summary>
        private FixtureConfig GetFixtureConfigToChannel(List<FixtureConfig> fixConfigs, Channel chl)
        {
            // A null list or channel yields null instead of throwing.
            if (fixConfigs == null || chl == null)
            {
                return null;
            }
            // The first match wins, and later duplicates in the list are ignored.
            FixtureConfig cfg = fixConfigs.FirstOrDefault(c => c.DevID == chl.DevID && c.UnitID == chl.UnitID && c.ChlID == chl.ChlID);
            if (cfg == null)
            {
                // The fallback ignores DevID. If several devices share the same unit and channel
                // numbers, the earliest entry in the list is taken.
                cfg = fixConfigs.FirstOrDefault(c => c.UnitID == chl.UnitID && c.ChlID == chl.ChlID);
            }
            return cfg;
        }

        /// <summary>
        /// 数据文件的第一条可用记录与下一条记录时间相同 (起始记录重复): 这一条应跳过.
        /// 只判断一次: 判断后 isFirst 置 true, 之后的记录都返回 false.
        /// 调用前 ndc 已定位在记录 nIndex + 1 上; 返回时仍定位在该记录上.
        /// </summary>
        private bool IsInitSameTime(NdcFile ndc, uint nIndex, ref bool isFirst)
        {
            if (isFirst)
            {
                return false;
            }
            isFirst = true;
            // isFirst is already set before this range check, so the single test is used up even
            // when there is no next record. With DataCount 10, nIndex 9 gives 11 > 10 and returns
            // false, while nIndex 8 gives 10 and goes on.
            if (nIndex + 2 > ndc.DataCount(0, 0))
            {
                return false;
            }
            // This reads the time of the current record (nIndex + 1) before moving, because the
            // seek below changes which record ATime reads.
            System.DateTime time = ndc.ATime();
            ndc.Seek(0, nIndex + 2);
            bool bSame = ndc.IsOK() && ndc.ATime() == time;
            // Seeking back restores the position, so the caller keeps reading from the same
            // record.
            ndc.Seek(0, nIndex + 1);
            return bSame;
        }
    }
}
