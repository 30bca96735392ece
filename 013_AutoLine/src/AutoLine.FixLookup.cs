/*
 * Maps a device, unit and channel triple back to the fixture that has that channel configured, and
 * gives how many channels a fixture should hold. The lookup walks fixtures in ascending order and
 * resolves each configured entry to a live channel through LookForChl.
 */
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 通道所在的夹具号 (从1起); 没有夹具配置了这个通道时为0
        /// </summary>
        private int FindFixNo(ushort nDevID, byte nUnitID, int nChlID)
        {
            // Fixture numbers run from 1 to the fixture-status count, but GetChlConfig is indexed
            // from 0, hence nFixID - 1; the first matching fixture wins.
            for (int nFixID = 1; nFixID <= _listFistureStatus.Count; nFixID++)
            {
                foreach (FixtureConfig cfg in _config.GetChlConfig(nFixID - 1))
                {
                    Channel chl = LookForChl(nFixID, cfg);
                    if (chl != null && chl.DevID == nDevID && chl.UnitID == nUnitID && chl.ChlID == nChlID)
                    {
                        return nFixID;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 每个夹具应有的通道数: 层数 * 每层通道数
        /// </summary>
        private int ChanelNumEachFix(int nFixID)
        {
            // The argument is not used, so every fixture gets the same count from config.
            return _config.TotalChlCountEachFix;
        }
    }
}
