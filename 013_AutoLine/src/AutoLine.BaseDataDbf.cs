using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.DBF;
using Common.Ndc;

namespace AutoLine
{
    public partial class AutoLine
    {
        // 基础数据 (MES DBF) 文件: 每 BaseDataFileCellCount 个通道一个文件 (ExportT_CellBaseData, ExportMiniBaseDataSTF)

        /// <summary>
        /// 建立第 nPart 个基础数据文件并写好表头; 这一份没有对应的基础数据行 (通道已导完) 时返回 false
        /// </summary>
        // The file is the one the schedule table names for that part (ListScheduleData[nPart].Path/FileName, the
        // rows NoExportDataTier walks together with the layers); the columns follow the writers' order and the field
        // comments in ExportMiniBaseDataSTF (REAL widths 10 with 2..5 decimals, C 10/20).
        private bool CreateBaseDataDBF(FixtureStatus fix, int nPart, ref DbfFile dbfFile)
        {
            try
            {
                if (fix.ListScheduleData == null || nPart >= fix.ListScheduleData.Count)
                {
                    return false;
                }
                ScheduleTable schedule = fix.ListScheduleData[nPart];
                string strFileName = schedule.FileName;
                if (string.IsNullOrWhiteSpace(Path.GetExtension(strFileName)))
                {
                    strFileName += ".DBF";
                }
                Directory.CreateDirectory(schedule.Path);
                dbfFile.Open(Path.Combine(schedule.Path, strFileName), FileMode.Create);
                dbfFile.Header.AddColumn(new DbfColumn("CELLNO", DbfColumn.DbfColumnType.Number, 10, 0));
                dbfFile.Header.AddColumn(new DbfColumn("STATUS", DbfColumn.DbfColumnType.Character, 20, 0));
                dbfFile.Header.AddColumn(new DbfColumn("CYCLE", DbfColumn.DbfColumnType.Character, 10, 0));
                dbfFile.Header.AddColumn(new DbfColumn("STEP", DbfColumn.DbfColumnType.Character, 20, 0));
                dbfFile.Header.AddColumn(new DbfColumn("CURRENT", DbfColumn.DbfColumnType.Number, 10, 2));
                dbfFile.Header.AddColumn(new DbfColumn("VOLTAGE", DbfColumn.DbfColumnType.Number, 10, 3));
                dbfFile.Header.AddColumn(new DbfColumn("CAPACITY", DbfColumn.DbfColumnType.Number, 10, 4));
                dbfFile.Header.AddColumn(new DbfColumn("ENERGY", DbfColumn.DbfColumnType.Number, 10, 5));
                dbfFile.Header.AddColumn(new DbfColumn("ABSTIME", DbfColumn.DbfColumnType.Character, 20, 0));
                dbfFile.Header.AddColumn(new DbfColumn("STEPTIME", DbfColumn.DbfColumnType.Number, 10, 2));
                dbfFile.Header.AddColumn(new DbfColumn("TEMP", DbfColumn.DbfColumnType.Character, 10, 0));
                dbfFile.Header.AddColumn(new DbfColumn("N1", DbfColumn.DbfColumnType.Character, 10, 0));
                if (StartModee == SystemSet.StartMode.GYS && _config.bIsDQDV)
                {
                    // dQdV 判定的列, 顺序同 ExportT_CellBaseData 写入的顺序
                    foreach (string name in new[] { "DQDV", "DTCHECK", "DQDVSTARTV", "DQDVSTART", "DQDVMAXV", "DQDVMAX", "DQDVENDV", "DQDVEND", "AREADQDV1", "AREADQDV2", "RESERVE1", "RESERVE2" })
                    {
                        dbfFile.Header.AddColumn(name == "DTCHECK"
                            ? new DbfColumn(name, DbfColumn.DbfColumnType.Character, 20, 0)
                            : new DbfColumn(name, DbfColumn.DbfColumnType.Number, 14, 6));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("夹具{0} CreateBaseDataDBF({1}): {2}", fix.FixtureID, nPart, ex));
                return false;
            }
        }

        /// <summary>
        /// 基础数据的电芯号: 夹具内第 p 个通道 (从0起) 的第 nConnect 路连接 (从1起)
        /// </summary>
        // Numbered like the BIS export's default (fixture block of BISCellRatio, then the position), with every
        // connection of a channel counted as one cell.
        private int GetBaseDataCellNo(FixtureStatus fix, FixtureConfig config, int p, int nConnect)
        {
            int nConnectCount = Config.nConnect > 0 ? Config.nConnect : 1;
            return (fix.FixtureID - 1) * BISCellRatio + p * nConnectCount + nConnect;
        }

        /// <summary>
        /// 基础数据的温度 (辅助记录, 调用前已 Seek 到第 1 路)
        /// </summary>
        // As in ExportMiniBaseDataSTF, the temperature column is ToDisplayValue(Temp(), eTemp).
        private string GetBaseDataTemp(NdcFile ndc)
        {
            return ToDisplayValue(ndc.Temp(), Unit.type.eTemp);
        }

        /// <summary>
        /// 基础数据的压力 (辅助记录)
        /// </summary>
        // As in AutoLineExportData, the pressure of a record is GetPress(DEng()).
        private int GetBaseDataPress(NdcFile ndc)
        {
            return (int)GetPress((long)ndc.DEng());
        }

        /// <summary>
        /// 夹具本次启动过 (有测试记录) 的通道数, 记入日志
        /// </summary>
        // The caller ignores the result; the count is logged (how many channels the base data will hold).
        private int GetTestCount(FixtureStatus fix, List<FixtureConfig> listFixCfg)
        {
            int nCount = 0;
            foreach (FixtureConfig cfg in listFixCfg)
            {
                if (EliminationNoStartChl(fix, cfg))
                {
                    nCount++;
                }
            }
            LogFile.LogHit(string.Format("夹具{0} 基础数据: 启动通道{1}/{2}", fix.FixtureID, nCount, listFixCfg.Count));
            return nCount;
        }
    }
}
