/*
 * Builds the .xlsx export path for a fixture. The start time of the first started channel that has
 * one chooses a date folder under the backup path, and the file name combines the type, the tray
 * code and the formation name. The folder is created when it is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 导出文件路径: 备份路径\测试开始日期(yyyyMMdd)\{strType}_{托盘码}_{配方名}.xlsx, 目录不存在时建立;
        /// 未设备份路径或开始通道没有测试编号时 false
        /// </summary>
        private bool GetExportPath(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, string strType, out string strFilePath)
        {
            // Laid out as ExportWxDcir25ChDcirResult (AutoLine.WXFixtures) builds its Result_{tray}_{formation}.xlsx, with strType in place of "Result"
            strFilePath = string.Empty;
            string strStartDatTime = string.Empty;
            // Stops at the first started channel whose start time is found. A started channel with
            // test ID 0 aborts the path with a tip, even if an earlier channel was fine.
            foreach (FixtureConfig fixConfig in listFixtureConfig)
            {
                if (!EliminationNoStartChl(fix, fixConfig))
                {
                    continue;
                }
                uint testID = GetTestID(fix, fixConfig);
                if (testID == 0)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send7, fixConfig.Remark));
                    return false;
                }
                GetStartTime(fix, fixConfig, testID, ref strStartDatTime);
                if (!string.IsNullOrWhiteSpace(strStartDatTime))
                {
                    break;
                }
            }
            DateTime startDateTime;
            // The TryParse result is not checked. If no start time was found, or it does not
            // parse, startDateTime stays DateTime.MinValue and the folder is named 00010101.
            DateTime.TryParse(strStartDatTime, out startDateTime);

            // The backup path is checked after the start-time lookup, so a test-ID tip can come
            // before this one.
            if (string.IsNullOrWhiteSpace(_config.BackUpPath))
            {
                SendTip(fix.FixtureID, Log.Leaver.Error, Common.Resource.Resource.Priralor8CH0Send11);
                return false;
            }
            string strDir = Path.Combine(_config.BackUpPath, startDateTime.ToString("yyyyMMdd"));
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
                LogFile.LogHit(string.Format("创建导数据目录:{0}", strDir));
            }
            // For example, strType "Result", tray "T01" and formation "F1" give Result_T01_F1.xlsx
            // inside the yyyyMMdd folder.
            strFilePath = Path.Combine(strDir, string.Format("{0}_{1}_{2}.xlsx", strType, fix.TrayCodeWnd.TrayCode, fix.FormationName));
            LogFile.LogHit(string.Format("导数据{0}路径:{1}", strType, strFilePath));
            return true;
        }
    }
}
