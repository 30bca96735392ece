/*
 * Runs one export job from four command-line arguments. It checks the command word, maps the
 * report type, validates the input data file and the .xlsx output path, and loads settings. It
 * then configures a BTSDALib.BTSData exporter and starts its export thread. Run blocks by polling
 * until the exporter reports a terminal status or the status handler sets _downloadFinish, and
 * then disposes the exporter. While Run waits, the event handlers log progress and watch the
 * status.
 */
using BTSDALib;
using Common;
using System;
using System.IO;
using System.Threading;
namespace BTSDAExReport
{
    public class RunCmd
    {
        /// <summary>
        /// Holds the arguments joined with a trailing space after each one, and prefixes every
        /// progress log line so the job can be identified.
        /// </summary>
        private string _cmd = string.Empty;
        // 打印日志的进度(防止1%打印100行0-100)
        private int _progressLog = -1;
        // 导出文件是否完成
        private bool _downloadFinish = false;
        // BTSDA导出报表接口
        private BTSDALib.BTSData _btsda;
        /// <summary>
        /// Latest SaveAsProgress value, read in Btsda_ResetProgress.
        /// </summary>
        private int _progress = 0;

        /// <summary>
        /// Indexes args[0] to args[3] directly, so it needs at least four arguments; Program calls
        /// it only with exactly four. A bad command word, input extension or missing input file
        /// logs an error and returns before any exporter is created.
        /// </summary>
        public void Run(string[] args)
        {
            try
            {
                // 命令拼接
                this._cmd = string.Empty;
                foreach (string str in args)
                {
                    this._cmd += str + " ";
                }

                // args[0] 命令 暂时只支持
                if (args[0].ToLower() != "export")
                {
                    LogFile.LogErr("暂不支持的命令:" + args[0]);
                    return;
                }
                // args[1] 类型 暂时只支持
                SystemDA.ExportType exportType = SystemDA.ExportType.Layer;
                // Matching is case-insensitive, and exportType is set to Layer before the switch.
                switch (args[1].ToLower())
                {
                    case "layer":
                        // 先修改类型
                        exportType = SystemDA.ExportType.Layer;
                        LogFile.LogHit("导出分层报表");
                        break;
                    case "custom":
                        // 先修改类型
                        exportType = SystemDA.ExportType.CustomReport;
                        LogFile.LogHit("导出自定义报表");
                        break;
                    case "general":
                        // 先修改类型
                        exportType = SystemDA.ExportType.GeneralReport;
                        LogFile.LogHit("导出常规报表");
                        break;
                    case "huacheng":
                        exportType = SystemDA.ExportType.HCPStatisticalReport;
                        LogFile.LogHit("导出化成报表");
                        break;
                    case "sim":
                        exportType = SystemDA.ExportType.SIM;
                        LogFile.LogHit("导出工况模拟报表");
                        break;
                    case "cyclereport":
                        exportType = SystemDA.ExportType.CycleReport;
                        LogFile.LogHit("导出循环报表");
                        break;
                    default:
                        LogFile.LogErr("暂不支持的报表类型:" + args[1]);
                        break;
                }

                // args[2] 导入文件扩展名
                string importFilePath = args[2];
                string importExt = Path.GetExtension(importFilePath);
                // GetExtension returns an empty string for a path with no extension, so such a
                // path fails this check; comparisons ignore case.
                if (importExt.ToLower() != ".ndax" && importExt.ToLower() != ".nda" && importExt.ToLower() != ".ndf")
                {
                    LogFile.LogErr("暂不支持的文件类型:" + importExt);
                    return;
                }
                if (!File.Exists(importFilePath))
                {
                    LogFile.LogErr("文件" + importFilePath + "不存在");
                    return;
                }

                // args[3] 输出文件要求.xlsx
                string exportPath = args[3];
                if (Path.GetExtension(exportPath).ToLower() != ".xlsx")
                {
                    LogFile.LogErr("导出文件[" + exportPath + "]文件格式不对，自动转换为.xlsx");
                    // Keeps the directory and base name and replaces only the extension, e.g.
                    // D:\out\r.csv becomes D:\out\r.xlsx.
                    exportPath = Path.Combine(Path.GetDirectoryName(exportPath), Path.GetFileNameWithoutExtension(exportPath) + ".xlsx");
                }

                SysConfigParam sysConfigParam = new SysConfigParam();
                string configPath = BTS.ConfigDir() + "\\BTSDAConfig.iconf";
                // Saved settings are loaded when the config file exists. Otherwise defaults are
                // set and only the language is taken from Language.ini, with "0" passed as the
                // default value.
                if (File.Exists(configPath))
                {
                    LogFile.LogHit("LoadConfigByIni BTSDAConfig");
                    sysConfigParam = SysConfigParam.LoadConfigByIni(sysConfigParam, configPath);
                }
                else
                {
                    sysConfigParam.Init();
                    sysConfigParam.Language = (SysConfigParam.Language_Tpye)IniFile.ReadLocalInt("Language.ini", "language", "language", "0");
                }

                // 导出相关
                _btsda = new BTSDALib.BTSData(string.Format("BTSDA {0}(R3)", AutoVersion.BUILD_DATA));
                _btsda.SysConfig = sysConfigParam;
                _btsda.SaveAsPath = exportPath;
                _btsda.ClientVersion = string.Format("BTSDAExReport8.0 {0}", AutoVersion.BUILD_DATA);
                _btsda.SaveAsExcel = true;
                _btsda.ExportType = exportType;
                _btsda.FilePathName = importFilePath;
                // 进度和状态
                _btsda.ResetStatus += Btsda_ResetStatus;
                _btsda.ResetProgress += Btsda_ResetProgress;
                // 临时文件导出成功后
                _btsda.DownloadNdcSuccess += Btsda_DownloadNdcSuccess;
                // The flag is cleared and the handlers are attached before the thread starts, so
                // an early status or progress event is not lost.
                _downloadFinish = false;
                _btsda.StartExportThread();
                // Blocks the caller until a terminal status (SUCCEED, UNKNOW or ERROR) is either
                // seen here or flagged by Btsda_ResetStatus. It checks every 100 ms and has no
                // timeout.
                while (true)
                {
                    if (_btsda.SaveAsStatuss == BTSDALib.BTSData.SaveAsStatus.SUCCEED || _btsda.SaveAsStatuss == BTSDALib.BTSData.SaveAsStatus.UNKNOW || _btsda.SaveAsStatuss == BTSDALib.BTSData.SaveAsStatus.ERROR || _downloadFinish)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("BTSDAExReport.RunCmd 导出失败 " + e.ToString());
            }
            finally
            {
                // Disposal happens even after an exception. Setting the field to null makes the
                // handlers ignore any later events, because both check _btsda first.
                if (_btsda != null)
                {
                    _btsda.Dispose();
                    _btsda = null;
                }
            }
        }

        private void Btsda_DownloadNdcSuccess(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads SaveAsProgress on each event and logs it only when it has risen by at least one
        /// since the last logged value. The initial -1 forces the first event to be logged. For
        /// example, events at 5, 5 and 6 log 5 and then 6.
        /// </summary>
        private void Btsda_ResetProgress(object sender, EventArgs e)
        {
            try
            {
                if (_btsda != null)
                {
                    _progress = _btsda.SaveAsProgress;
                    if (_progressLog < 0 || (_progress - _progressLog >= 1))
                    {
                        _progressLog = _progress;
                        LogFile.LogHit(_cmd + " 导出进度:" + _progress);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Btsda_ResetProgress " + ex.ToString());
            }
        }

        /// <summary>
        /// Sets _downloadFinish when the status is terminal, so the polling loop in Run can exit
        /// even if its own check misses that status.
        /// </summary>
        private void Btsda_ResetStatus(object sender, EventArgs e)
        {
            try
            {
                if (_btsda != null)
                {
                    if (_btsda.SaveAsStatuss == BTSDALib.BTSData.SaveAsStatus.SUCCEED || _btsda.SaveAsStatuss == BTSDALib.BTSData.SaveAsStatus.UNKNOW || _btsda.SaveAsStatuss == BTSDALib.BTSData.SaveAsStatus.ERROR)
                    {
                        _downloadFinish = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Btsda_ResetProgress " + ex.ToString());
            }
        }
    }
}
