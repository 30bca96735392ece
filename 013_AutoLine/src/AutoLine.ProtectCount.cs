/*
 * Counts a fixture's channels whose work state allows both start and continue, looking up each
 * configured channel with LookForChl and skipping channels it cannot find.
 */
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 夹具里处于保护或停止状态的通道数 (导出前判断 NG 通道是否过多); 找不到的通道不计
        /// </summary>
        private int GetChlProtectAndStopCount(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            int nCount = 0;
            foreach (FixtureConfig cfg in listFixtureConfig)
            {
                Channel chl = LookForChl(fix.FixtureID, cfg);
                // 停止和保护是既可再启动又可继续的状态 (暂停只可继续, 空闲/完成只可启动)
                if (chl != null && chl.WorkTypee.AllowStart() && chl.WorkTypee.AllowContinue())
                {
                    nCount++;
                }
            }
            return nCount;
        }
    }
}
