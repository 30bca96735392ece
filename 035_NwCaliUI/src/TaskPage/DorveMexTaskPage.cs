/*
 * Runs automatic calibration for one fixture. Run waits for the fixture's device to come online,
 * brings it online and maps the task's channels to calibration channels. It then runs device
 * adjustment followed by the accuracy check and exports each stage to a CSV in the export
 * directory. Both engines are built in the constructor over the same client list, config, fixture
 * ID and CaliFunction. PrepareBoxes runs before each stage to fill missing ranges on the channels'
 * boxes and to add their range numbers to the config. Any failure ends Run in one catch that sets
 * the fail code and ErrorMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Cail;
using DorveMex.BLL;
using Network;

namespace NwCaliUI.TaskPage
{
    /// <summary>
    /// 校准窗口中一个夹具的校准任务页: 任务信息、状态, 以及自动校准 (AutoWnd: 设备调整后精度检查)
    /// </summary>
    public class DorveMexTaskPage
    {
        public enum TaskState
        {
            Created,
            Running,
            Finished,
        }

        /// <summary>
        /// 自动校准: 在任务的中位机设备上对任务通道先设备调整 (EquipAdjust 写K/B), 再精度检查 (CaliAccu),
        /// 结果码和两次的导出
        /// </summary>
        public class AutoCaliWnd
        {
            /// <summary>
            /// Starts as failure and is set to Success only as the last step of Run, so a task that
            /// never ran or stopped partway still reports failure.
            /// </summary>
            public CailEnum.autolineCaliCode caliCode = CailEnum.autolineCaliCode.CaliFailMsg;
            public EquipAdjust autoEquipAdjust;
            public CaliAccu autoCaliAccu;
            /// <summary>
            /// 设备调整点的导出路径 (未导出时为空)
            /// </summary>
            public string EquipAdjustExportPath = string.Empty;
        }

        private readonly List<Client> _listClient;
        private readonly CaliSystemConfig _configCali;
        private readonly CaliFunction _caliFunction;
        private readonly ITipLog _logInfo;

        public DorveMexTaskPage(AutoLineInfo info, bool bMultiToolMode, List<Client> listClient, CaliSystemConfig configCali, ITipLog logInfo)
        {
            Info = info;
            MultiToolMode = bMultiToolMode;
            _listClient = listClient;
            _configCali = configCali;
            _logInfo = logInfo;
            // One CaliFunction is shared by both engines and by both meter objects passed to them.
            _caliFunction = new CaliFunction(listClient, info.FixID);
            // The two engines share the client list, config and fixture ID, but each gets its own
            // MultKeySight_34461A_New instance.
            AutoWnd.autoEquipAdjust = new EquipAdjust(listClient, configCali, info.FixID, _caliFunction, new MultKeySight_34461A_New(configCali, _caliFunction, logInfo), logInfo);
            AutoWnd.autoCaliAccu = new CaliAccu(listClient, configCali, info.FixID, _caliFunction, new MultKeySight_34461A_New(configCali, _caliFunction, logInfo), logInfo);
            // Cleared here so the accuracy export path stays empty until Run's export succeeds.
            AutoWnd.autoCaliAccu.CaliAccuExportPath = string.Empty;
        }

        public AutoLineInfo Info { get; private set; }
        /// <summary>
        /// 建任务时的多工装模式 (自动线在建任务前设置 _configCali.MultiToolMode)
        /// </summary>
        public bool MultiToolMode { get; private set; }
        /// <summary>
        /// Run does not change State; the owner of the page sets it.
        /// </summary>
        public TaskState State { get; set; } = TaskState.Created;
        public AutoCaliWnd AutoWnd { get; } = new AutoCaliWnd();
        /// <summary>
        /// 任务失败的原因 (成功时为空)
        /// </summary>
        public string ErrorMsg { get; private set; } = string.Empty;

        /// <summary>
        /// 执行任务 (在任务线程上): 找到任务的设备并上线, 调整, 精度检查, 导出; 结果码为引擎所得
        /// </summary>
        public void Run(CaliOnline caliOnline, string strExportDir)
        {
            try
            {
                Device dev;
                // WaitDevice polls for up to about 20 seconds. A null result means no client
                // reported an online device with Info.strDevIP.
                Client client = WaitDevice(out dev);
                if (client == null)
                {
                    throw new Exception(string.Format("{0} {1}", Common.Resource.Resource.notFoundZwjIp, Info.strDevIP));
                }
                caliOnline.Online_Dev(dev);
                // One CaliChannel per task channel, looked up on the client that owns the device
                // by device type, device ID and real channel ID.
                List<CaliChannel> listChl = Info.listChannel.Select(c => client.GetCailChannel(c.DevType, c.DevID, c.RealChlID)).ToList();
                if (listChl.Count == 0)
                {
                    throw new Exception(Common.Resource.Resource.ChannelToCaliCountIs0);
                }
                // Uses the task's own multimeter IP when it is not blank, otherwise the first
                // configured one. An empty config list yields null, which the next line turns into
                // an empty string.
                string strMultIP = string.IsNullOrWhiteSpace(Info.multimIP) ? _configCali.listMultIP.FirstOrDefault() : Info.multimIP;
                CailBox multiBox = new CailBox { conMultIP = strMultIP ?? string.Empty };
                Dictionary<string, CailBox> dicToolBox = new Dictionary<string, CailBox>();
                // Both CSV files use this name, so the adjustment and accuracy exports of one run
                // pair up. For example, fixture 3 gives "3_" followed by 14 digits of local time.
                string strName = string.Format("{0}_{1:yyyyMMddHHmmss}", Info.FixID, DateTime.Now);
                string strError;

                // Run also calls this again before the accuracy stage.
                PrepareBoxes(_listClient, listChl, _configCali);
                AutoWnd.autoEquipAdjust.StartEquipAdjust(listChl, dicToolBox, multiBox);
                string strAdjustPath = Path.Combine(strExportDir, "EquipAdjust_" + strName + ".csv");
                // Export happens before the pass/fail check, so a failing adjustment still leaves
                // a CSV. If the export fails, strError is not used and the path stays empty.
                if (AutoWnd.autoEquipAdjust.ExportCaliDate(strAdjustPath, CailEnum.eExportType.DevCoefficient, out strError))
                {
                    AutoWnd.EquipAdjustExportPath = strAdjustPath;
                }
                // An empty result list counts as failure just like any point flagged bError. The
                // message lists each failed point as channel, set/show/meter values and error
                // text.
                if (AutoWnd.autoEquipAdjust.listCaliGridDate.Count == 0 || AutoWnd.autoEquipAdjust.listCaliGridDate.Any(d => d.bError))
                {
                    throw new Exception("设备调整未完成或有超差点 " + string.Join(" ", AutoWnd.autoEquipAdjust.listCaliGridDate.Where(d => d.bError)
                        .Select(d => string.Format("{0} {1}/{2}/{3} {4}", d.caliChl, d.SetValue, d.ShowValue, d.MeterValue, d.strErr))));
                }

                PrepareBoxes(_listClient, listChl, _configCali);
                AutoWnd.autoCaliAccu.StartPrecisCali(listChl, dicToolBox, multiBox);
                // The copy lets the export and the pass/fail check work on the same list of
                // points.
                List<CaliGridDate> listAccu = AutoWnd.autoCaliAccu.listCaliGridDate.ToList();
                string strAccuPath = Path.Combine(strExportDir, "CaliAccu_" + strName + ".csv");
                // The file's time span runs from the accuracy engine's own start time to now.
                if (new ExpCaliAccu(_configCali, _logInfo).ExportCaliAccuData(listAccu, strAccuPath,
                    AutoWnd.autoCaliAccu.startCaliAccuTime, DateTime.Now, out strError))
                {
                    AutoWnd.autoCaliAccu.CaliAccuExportPath = strAccuPath;
                }
                if (listAccu.Count == 0 || listAccu.Any(d => d.bError))
                {
                    throw new Exception("精度检查未完成或有超差点 " + string.Join(" ", listAccu.Where(d => d.bError).Select(d => d.caliChl + " " + d.strErr)));
                }
                AutoWnd.caliCode = CailEnum.autolineCaliCode.Success;
            }
            catch (Exception ex)
            {
                // Exceptions from device lookup, the empty channel list or either stage's check
                // all end here. The message goes to ErrorMsg and to the log, prefixed with the
                // fixture ID.
                AutoWnd.caliCode = CailEnum.autolineCaliCode.CaliFailMsg;
                ErrorMsg = ex.Message;
                _logInfo.SendTip(Log.Leaver.Error, string.Format("{0} {1}", Info.FixID, ex.Message));
            }
        }

        /// <summary>
        /// 任务通道所在的下位机: 电压、电流量程未查到时取通道上报的量程 (板类型由上线时的基本信息给出);
        /// 需打表与测精度的电流量程按默认 (全部) 为下位机的各电流量程 (窗口不提供量程的选择)
        /// </summary>
        public static void PrepareBoxes(List<Client> listClient, List<CaliChannel> listChl, CaliSystemConfig configCali)
        {
            // Several channels can share a box. The guards below only fill a box's voltage and
            // current ranges when they are still missing, so later channels of the same box add
            // nothing new there.
            foreach (CaliChannel caliChl in listChl)
            {
                CailBox box = caliChl.Box;
                // Takes the first client that reports a channel matching the box's device type and
                // ID and this channel's real index.
                Channel chl = listClient.Select(c => c.LookForChls(box.DevType, box.DevID).FirstOrDefault(ch => ch.RealChlID == caliChl.RealChlIndex))
                    .FirstOrDefault(ch => ch != null);
                // Only range key 0 is filled, only when it is absent and the channel reports a
                // positive voltage range. The value is converted from volts to the base unit.
                if (!box.CVRangeHigh.ContainsKey(0) && chl != null && chl.VoltRange > 0)
                {
                    box.CVRangeHigh[0] = SystemUnit.ToBaseValue(chl.VoltRange, Unit.UnitIndex.V);
                }
                if (box.CCRangeHigh.Count == 0 && chl != null)
                {
                    // Each key is the current count, so the step ranges [a, b, c] become keys 0, 1
                    // and 2 in that order.
                    chl.ListStepRange.ForEach(r => box.CCRangeHigh[box.CCRangeHigh.Count] = r);
                }
                // Config range numbers are 1-based: keys 0, 1, 2 become ranges 1, 2, 3. They are
                // added without duplicates and never removed here, so the lists only grow across
                // tasks.
                foreach (int nRange in box.CCRangeHigh.Keys.Select(k => k + 1))
                {
                    if (!configCali.listEquipAdjustNeedCaliRange.Contains(nRange))
                    {
                        configCali.listEquipAdjustNeedCaliRange.Add(nRange);
                    }
                    if (!configCali.listCaliAccuNeedCaliRange.Contains(nRange))
                    {
                        configCali.listCaliAccuNeedCaliRange.Add(nRange);
                    }
                }
            }
        }

        /// <summary>
        /// 任务的中位机设备 (IP 为 strDevIP) 在线; 客户端刚连上时等它报上设备
        /// </summary>
        private Client WaitDevice(out Device dev)
        {
            // A do-while scan of every client every 200 ms until 20 seconds of wall-clock time
            // have passed. It returns the first client with a matching online device and sets dev
            // to that device.
            DateTime start = DateTime.Now;
            do
            {
                foreach (Client client in _listClient)
                {
                    dev = client.LookForAllDev().FirstOrDefault(d => d.IP == Info.strDevIP && d.IsOnline);
                    if (dev != null)
                    {
                        return client;
                    }
                }
                Thread.Sleep(200);
            }
            while ((DateTime.Now - start).TotalSeconds < 20);
            dev = null;
            return null;
        }

        /// <summary>
        /// 停止任务 (窗口关闭或任务释放时)
        /// </summary>
        public void Stop()
        {
            // An exception is logged, not rethrown, so callers closing a window are not
            // interrupted.
            try
            {
                AutoWnd.autoEquipAdjust.Stop();
                AutoWnd.autoCaliAccu.Stop();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }
    }
}
