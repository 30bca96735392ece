using Common;
using static Common.Log;
using Common.Resource;
using Common.FunctionalFormula;
using Kel.IFactory.Mqtt.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace AutoLine
{
    /// <summary>
    /// 启动线程时的各项: iFactory 重连、版本文件、通道 MES 锁定查询、火警提示; 条码查重; 无锡校准任务清理
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 配置改变后按新配置重建 iFactory 的 MQTT 连接 (同 StartThread 中的创建)
        /// </summary>
        private void ResetIFactory()
        {
            if (!SystemSet.IsIfactoryProj(StartModee))
            {
                return;
            }
            SetMqttConfigInfo();
            mqttIFactory = _config.DebugMode ? null : new MqttIFactory(MqttConnectText);
        }

        /// <summary>
        /// ATL: 启动时写版本文件 (IsWriteVerFile 且 VerFilePath 已设): 程序版本, 结果为 false
        /// </summary>
        // The file holds the version and the flag false: "version,false"
        private void WriteVersionFile()
        {
            if (!_config.IsWriteVerFile || string.IsNullOrWhiteSpace(_config.VerFilePath))
            {
                return;
            }
            try
            {
                string strDir = Path.GetDirectoryName(_config.VerFilePath);
                if (!string.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }
                string strVersion = typeof(AutoLine).Assembly.GetName().Version.ToString();
                File.WriteAllText(_config.VerFilePath, strVersion + ",false");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// LY 3PT: 定时查询各在线夹具通道的 MES 锁定状态 (FTS)
        /// </summary>
        // The thread started by InitQueryChlMesLock ("查询夹具是否有产品") polls GetChannelLockStateFromFTS for fixtures
        // that hold a tray, with the FTS heartbeat interval
        private void RunQueryChlMesLock()
        {
            while (true)
            {
                try
                {
                    for (int i = 0; i < _listFistureStatus.Count; i++)
                    {
                        FixtureStatus fix = _listFistureStatus[i];
                        if (IsFixOnLine(i) && fix.Progres != FixtureStatus.Progress.Free && !string.IsNullOrWhiteSpace(fix.TrayCode))
                        {
                            GetChannelLockStateFromFTS(fix, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                Thread.Sleep(Math.Max(1, Config.FTSHeartBeatTime) * 1000);
            }
        }

        /// <summary>
        /// HnLg (DALRONO): 火警提示线程, 夹具的烟雾/火警/手动消防信号出现时提示一次
        /// </summary>
        // The fire signals are the fixture PLC points Smog, OtherFireAlarm and ManualFire; a tip when one goes up
        private void RunDALRONOFireAlarmTip()
        {
            PlcStatus.type[] fireTypes = { PlcStatus.type.Smog, PlcStatus.type.OtherFireAlarm, PlcStatus.type.ManualFire };
            HashSet<string> alarmed = new HashSet<string>();
            while (true)
            {
                try
                {
                    foreach (FixtureStatus fix in _listFistureStatus)
                    {
                        foreach (PlcStatus.type t in fireTypes)
                        {
                            string key = fix.FixtureID + "-" + t;
                            if (GetFixPlcValue(fix, t) != 0)
                            {
                                if (alarmed.Add(key))
                                {
                                    LogFireAlarmTipHit(fix.FixtureID, Leaver.Warning, string.Format("Fixture {0} fire alarm: {1}", fix.FixtureID, t));
                                }
                            }
                            else
                            {
                                alarmed.Remove(key);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// MES 下发的条码检查: 不能有重复条码; strPrefix 不空时每个条码须以它开头
        /// </summary>
        // The checks done on MES barcodes elsewhere (repeats), with strPrefix (empty at the call) as a required prefix
        private bool BarcodeDetect(FixtureStatus fix, List<BarcodeDefine> barcodes, string strPrefix)
        {
            List<string> codes = barcodes.Where(b => !string.IsNullOrWhiteSpace(b.Barcode)).Select(b => b.Barcode.Trim()).ToList();
            List<string> repeated = codes.GroupBy(c => c).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            if (repeated.Count > 0)
            {
                fix.Errorr = Resource.HisBarcodeRepeated + ": " + string.Join(",", repeated);
                SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, fix.Errorr);
                return false;
            }
            if (!string.IsNullOrEmpty(strPrefix))
            {
                List<string> bad = codes.Where(c => !c.StartsWith(strPrefix)).ToList();
                if (bad.Count > 0)
                {
                    fix.Errorr = string.Format("barcode does not start with {0}: {1}", strPrefix, string.Join(",", bad));
                    SendTip(fix.FixtureID, Leaver.LOG_TXT_UI, fix.Errorr);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 无锡 (旧校准): 校准完成后释放该夹具在校准窗口中的任务 (同 N2 的 ReleaseFixTask)
        /// </summary>
        private void CheckNeedClearCaliTask(int nFixID)
        {
            if (_nwCaliUIWnd != null && _nwCaliUIWnd.QueryExistenceTask(nFixID))
            {
                CrossThreadAccess.ControlInvoke(_nwCaliUIWnd, new Action(() => _nwCaliUIWnd.ReleaseFixTask(nFixID)));
            }
        }
    }
}
