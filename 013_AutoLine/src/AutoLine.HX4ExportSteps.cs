using System;
using System.Collections.Generic;
using System.IO;
using Common;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        // HX4_ExportData (出货机 4 通道) 导出流程中的各步: 基础数据、C 盘/E 盘备份、通道状态统计 (AutoLine.SaveToOutput 产线统计写入后也调用 ChannelState)

        /// <summary>
        /// 导出基础数据 (MES DBF 文件); 失败时提示并返回 false
        /// </summary>
        // As ExportN2BaseData: the base data is exported as the DBF files (ExportMiniBaseDataSTF)
        private bool ExportBaseData(FixtureStatus fix)
        {
            if (!ExportMiniBaseDataSTF(fix))
            {
                SendTip(fix.FixtureID, Leaver.ERR, string.Format("夹具{0} 导出基础数据失败", fix.FixtureID));
                fix.ExportErrCnt++;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 本次化成的数据目录 (DefaultFormPath + 化成名) 备份到 C 盘备份目录 BackUpPath\化成名;
        /// 没配置备份目录时不备份
        /// </summary>
        // "CDisc": the local backup path BackUpPath; the copy is BackAllData as the share copy in HX4_ExportData
        private bool BackUpToCDisc(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
        {
            if (string.IsNullOrWhiteSpace(_config.BackUpPath))
            {
                LogFile.LogHit(string.Format("夹具{0} 未配置备份目录, 不备份到C盘", fix.FixtureID));
                return true;
            }
            string strSrc = DefaultFormPath + fix.QueryFormationName;
            if (!BackAllData(strSrc, Path.Combine(_config.BackUpPath, fix.QueryFormationName)))
            {
                SendTip(fix.FixtureID, Leaver.ERR, string.Format("夹具{0} 数据备份到C盘失败: {1}", fix.FixtureID, strSrc));
                fix.ExportErrCnt++;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 开启 IsBackupData 时, 把本次化成的数据目录再备份到 BackupDataDirectory (E 盘)\化成名; 失败只记日志
        /// </summary>
        // BackupDataDirectory is the setting that goes with IsBackupData; "_E" names that second disk
        private void BackupData_E(FixtureStatus fix)
        {
            if (!_config.IsBackupData || string.IsNullOrWhiteSpace(_config.BackupDataDirectory))
            {
                return;
            }
            string strSrc = DefaultFormPath + fix.QueryFormationName;
            if (!BackAllData(strSrc, Path.Combine(_config.BackupDataDirectory, fix.QueryFormationName)))
            {
                LogFile.LogErr(string.Format("夹具{0} BackupData_E: {1} 备份失败", fix.FixtureID, strSrc));
            }
        }

        /// <summary>
        /// 基础数据文件 (计划表各份 Path\FileName) 拷贝到 C 盘备份目录 BackUpPath\化成名; 失败只记日志
        /// </summary>
        // The base-data files are the ones CreateBaseDataDBF writes (ListScheduleData[n].Path/FileName)
        private void BackupBaseData_C(FixtureStatus fix)
        {
            if (string.IsNullOrWhiteSpace(_config.BackUpPath) || fix.ListScheduleData == null)
            {
                return;
            }
            try
            {
                string strDest = Path.Combine(_config.BackUpPath, fix.QueryFormationName);
                Directory.CreateDirectory(strDest);
                foreach (ScheduleTable schedule in fix.ListScheduleData)
                {
                    string strFileName = schedule.FileName;
                    if (string.IsNullOrWhiteSpace(Path.GetExtension(strFileName)))
                    {
                        strFileName += ".DBF";
                    }
                    string strSrc = Path.Combine(schedule.Path, strFileName);
                    if (File.Exists(strSrc))
                    {
                        File.Copy(strSrc, Path.Combine(strDest, strFileName), true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("夹具{0} BackupBaseData_C: {1}", fix.FixtureID, ex));
            }
        }

        /// <summary>
        /// 通道状态统计 (cell级): 开启 IsChannelState 时统计夹具各通道的 正常/NG/锁定 数并记入日志
        /// </summary>
        // The states counted are the ones a channel carries (Locked, chlNG)
        public void ChannelState(FixtureStatus fix, SystemSet.StartMode mode)
        {
            if (!_config.IsChannelState)
            {
                return;
            }
            try
            {
                int nOk = 0, nNg = 0, nLocked = 0;
                foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    Channel chl = LookForChl(fix.FixtureID, cfg, false);
                    if (chl == null)
                    {
                        continue;
                    }
                    if (chl.Locked)
                    {
                        nLocked++;
                    }
                    else if (chl.chlNG)
                    {
                        nNg++;
                    }
                    else
                    {
                        nOk++;
                    }
                }
                LogFile.LogHit(string.Format("夹具{0} 模式{1} 通道状态: 正常{2} NG{3} 锁定{4}", fix.FixtureID, mode, nOk, nNg, nLocked));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ChannelState()" + ex.ToString());
            }
        }
    }
}
