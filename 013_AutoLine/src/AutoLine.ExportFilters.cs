using System;
using System.Collections.Generic;
using Common;
using Common.Ndc;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 记录不导出数据的通道 fix.NoExportDataChl (通道号 -> 层号, 都从1起); 取不到时返回 false
        /// </summary>
        // With NoExportDataChannel on, a channel that never started or whose data file holds no record has
        // "no uploaded data"; the layer is BaseDataFileCellCount channels.
        private bool GetNoExportDataChl(FixtureStatus fix)
        {
            try
            {
                fix.NoExportDataChl.Clear();
                if (!_config.NoExportDataChannel)
                {
                    return true;
                }
                int nCellEachTier = BaseDataFileCellCount > 0 ? BaseDataFileCellCount : 1;
                foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    bool bNoData = !EliminationNoStartChl(fix, cfg);
                    if (!bNoData)
                    {
                        using (NdcFile ndc = new NdcFile())
                        {
                            bNoData = !NdcOpen(fix, cfg.Index, ndc) || ndc.DataCount() == 0;
                        }
                    }
                    if (bNoData)
                    {
                        fix.NoExportDataChl[cfg.Index + 1] = cfg.Index / nCellEachTier + 1;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetNoExportDataChl()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 导出时要取的记录序号 (从0起); nFilter 为 0 时不过滤 (全部记录都导出), 否则只导出列表中的记录
        /// </summary>
        // The filter is the export sampling of the config's SampleCount (every Nth record, each step's first and
        // last kept, as GetSaveNumList does); an empty or < 2 SampleCount exports every record.
        private List<uint> FilterProcess(FixtureStatus fix, NdcFile ndc, ref int nFilter)
        {
            nFilter = 0;
            int nSkip;
            if (!int.TryParse(_config.SampleCount, out nSkip) || nSkip < 2)
            {
                return new List<uint>();
            }
            nFilter = nSkip;
            return GetSaveNumList(ndc, nSkip);
        }

        /// <summary>
        /// 对外 (文件名, MES, TSC 上传表) 使用的夹具号
        /// </summary>
        // The customer numbering is the FTW vertical numbering (GetFTWFixID) in FTW modes, else the fixture ID.
        private int GetFixtureID(int nFixID)
        {
            if (SystemSet.IsFTW(StartModee))
            {
                return GetFTWFixID(nFixID);
            }
            return nFixID;
        }
    }
}
