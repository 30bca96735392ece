/*
 * Moves the tier and the base-data row past tiers whose every channel is excluded from export, one
 * tier per pass of the loop.
 */
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 跳过整层都不导出数据的层板: 层 nTier (从0起) 的全部通道都在 fix.NoExportDataChl (通道号 -> 层号, 从1起) 里时,
        /// 层号和基础数据行号 nScheduleIndex 一起后移; 只在后面还有基础数据行时后移, 所以行号不会越界
        /// </summary>
        private void NoExportDataTier(FixtureStatus fix, ref int nTier, ref int nScheduleIndex)
        {
            int nChlCount = _config.GetChlConfig(fix.FixtureID - 1).Count;
            int nCellEachTier = BaseDataFileCellCount;
            if (nCellEachTier <= 0)
            {
                return;
            }
            while (nScheduleIndex + 1 < fix.ListScheduleData.Count)
            {
                int nTierNo = nTier + 1;
                // The last tier may hold fewer channels. Example: 20 channels at 8 per tier: tier
                // 2 holds min(8, 4) = 4 channels, so four excluded entries with tier number 3 skip
                // it.
                int nCellsOfTier = System.Math.Min(nCellEachTier, nChlCount - nTier * nCellEachTier);
                if (nCellsOfTier <= 0 || fix.NoExportDataChl.Count(p => p.Value == nTierNo) < nCellsOfTier)
                {
                    return;
                }
                nTier++;
                nScheduleIndex++;
            }
        }
    }
}
