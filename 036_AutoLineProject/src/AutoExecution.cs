/*
 * Base for Plus line schedulers. The constructor loads the Plus config, builds the fixture status
 * tables and subscribes to line messages. StartThread runs a background loop that first checks PLC
 * communication, then calls the subclass's ImplementationProcess once per fixture, and sleeps one
 * period between passes. Progress and mode are written as integers through WriteIni. ResetAllFix
 * reads them back from the BTS section of the ini so each fixture resumes after a restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;

namespace AutoLineProject
{
    /// <summary>
    /// 组合类(Plus)产线的调度: 调度线程按周期对每个夹具执行其当前流程(ImplementationProcess),
    /// 流程进度和夹具模式保存在产线配置的 ini 中(键 Progress{夹具号} / Mode{夹具号}), 重启后恢复
    /// </summary>
    public abstract class AutoExecution
    {
        /// <summary>
        /// 调度周期(毫秒)
        /// </summary>
        private const int ScanPeriodMs = 1000;

        private Thread _thread;
        /// <summary>
        /// Volatile so the loop sees StopThread's false without a lock.
        /// </summary>
        private volatile bool _running;

        /// <summary>
        /// 中位机/下位机升级窗口(每个升级任务一个)
        /// </summary>
        public List<Form> _listUpgrade = new List<Form>();

        // the MiniCell window checks/clears/dedups _listUpgrade through this, as it does for AutoLine.apUpgradeLogic
        public Upgrade.UpgradeLogic apUpgradeLogic { get; } = new Upgrade.UpgradeLogic();

        /// <summary>
        /// 外部调度数据库是否已连接(本调度不连外部调度库时为 false)
        /// </summary>
        public bool IsDplConnected { get; protected set; }

        /// <summary>
        /// 读产线的 Plus 配置(&lt;配置名&gt;AutoLineConfigPlus.iconf, 配置名先由窗口设好), 按它建夹具状态表
        /// </summary>
        protected AutoExecution()
        {
            // Must run before ResetAllFix, which builds the fixture lists from ConfigPlus.
            ConfigVariable.Instance.ConfigPlus = AutoLineConfigPlus.LoadConfig(ConfigVariable.Instance.ConfigFileName);
            ResetAllFix();
            // 产线连接的消息 (ConfigVariable 在连接设定时挂到连接上): 中位机转来的 PLC 状态记入各夹具, 设备的启动应答交给夹具
            ConfigVariable.Instance.client_OnLineMsg += OnLineMsg;
        }

        private void OnLineMsg(Network.NetEvent e)
        {
            // PLC data goes to the PLC status table; every other message type is treated as a
            // start answer.
            if (e.MsgType == Network.NetEvent.type.RecPlcData)
            {
                AutoLineLogistics.Offer.Plc.PlcState.UpdatePlcStatus(e);
            }
            else
            {
                // 设备对启动的应答交给等它的夹具
                AutoLineLogistics.Process.SendStartTest.SendStartTest.OnStartAnswer(e);
            }
        }

        /// <summary>
        /// 执行夹具当前流程的一步
        /// </summary>
        public abstract void ImplementationProcess(FixStatusPlus fix);

        public void StartThread()
        {
            // Calling this while the thread is alive does nothing.
            if (_thread != null && _thread.IsAlive)
            {
                return;
            }
            _running = true;
            _thread = new Thread(RunThread) { IsBackground = true, Name = "AutoExecution" };
            _thread.Start();
        }

        public void StopThread()
        {
            _running = false;
            // Waits up to three periods (3000 ms), and skips waiting when called from the
            // scheduler thread itself.
            if (_thread != null && _thread.IsAlive && _thread != Thread.CurrentThread)
            {
                _thread.Join(ScanPeriodMs * 3);
            }
            _thread = null;
        }

        private void RunThread()
        {
            while (_running)
            {
                // 服务器断开或 PLC 长时间没有状态的夹具记为断开
                AutoLineLogistics.Offer.Plc.PlcState.CheckPLCCommunication(ConfigVariable.Instance.Client == null || !ConfigVariable.Instance.Client.Connected);
                // Iterates a copy of the list, so changes to the fixture list during a pass do not
                // break the loop.
                foreach (FixStatusPlus fix in ConfigVariable.Instance.ListFixStatusPlus.ToArray())
                {
                    // Checked between fixtures, so a stop takes effect partway through a pass.
                    if (!_running)
                    {
                        break;
                    }
                    try
                    {
                        ImplementationProcess(fix);
                    }
                    catch (Exception ex)
                    {
                        // One fixture's exception is logged and the remaining fixtures and later
                        // passes still run.
                        LogFile.LogErr(string.Format("AutoExecution fix {0}: {1}", fix.FixtureID, ex));
                    }
                }
                // The sleep follows the pass, so one cycle lasts the pass time plus 1000 ms.
                Thread.Sleep(ScanPeriodMs);
            }
        }

        private static string IniPath()
        {
            return BTS.ConfigDir() + "\\" + ConfigVariable.Instance.ConfigFileName + ".ini";
        }

        public void WriteIni(string strKey, string strValue)
        {
            ConfigVariable.Instance.WriteIni(strKey, strValue);
        }

        public int ReadIniInt(string strKey, string strDefault)
        {
            // The default is passed as a string and used when the key is missing.
            return IniFile.ReadInt(IniPath(), "BTS", strKey, strDefault);
        }

        /// <summary>
        /// 设置夹具流程并保存
        /// </summary>
        public void SaveProgress(FixStatusPlus fix, LineStatusProgress.alStatusProgress progress)
        {
            fix.Progres = progress;
            WriteIni(string.Format("Progress{0}", fix.FixtureID), ((int)progress).ToString());
        }

        /// <summary>
        /// 夹具进入配置的流程表(ConfigPlus.listalStatusProgress)中当前流程的下一个; 最后一个之后回到第一个
        /// </summary>
        public void SaveProgress_AutoSwitch(FixStatusPlus fix)
        {
            List<LineStatusProgress.alStatusProgress> listProgress = ConfigVariable.Instance.ConfigPlus?.listalStatusProgress;
            if (listProgress == null || listProgress.Count == 0)
            {
                return;
            }
            // IndexOf gives -1 for a progress not in the list, so (-1 + 1) % n selects the first
            // entry. With [A, B, C] and current C, (2 + 1) % 3 = 0 also goes back to A.
            int index = listProgress.IndexOf(fix.Progres);
            SaveProgress(fix, listProgress[(index + 1) % listProgress.Count]);
        }

        /// <summary>
        /// 设置夹具的生产模式并保存
        /// </summary>
        public void SetFixProductMode(int nFixID, FixMode.Mode mode)
        {
            // An unknown fixture ID is ignored and nothing is written.
            FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus.Find(f => f.FixtureID == nFixID);
            if (fix == null)
            {
                return;
            }
            fix.Modee = mode;
            WriteIni(string.Format("Mode{0}", nFixID), ((int)mode).ToString());
        }

        /// <summary>
        /// 按配置重建夹具和冷板夹具的状态表, 从 ini 恢复各夹具的流程和模式.
        /// 夹具为设备对应表(listFixDeviceMapping)中的夹具号 1..N, 表中第 FixID-1 项是夹具 FixID
        /// (ListFixtureConfig 是各通道所属的夹具, 一个夹具有多项)
        /// </summary>
        public void ResetAllFix()
        {
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            List<FixStatusPlus> listFix = new List<FixStatusPlus>();
            List<CoolFixStatusPlus> listCool = new List<CoolFixStatusPlus>();
            if (config != null)
            {
                // Distinct fixture IDs in ascending order. The mapping (1, A), (1, B), (2, C)
                // gives fixture 1 with devices A and B and fixture 2 with device C.
                foreach (int fixID in config.listFixDeviceMapping.Select(m => m.FixID).Distinct().OrderBy(id => id))
                {
                    FixStatusPlus fix = new FixStatusPlus { FixtureID = fixID };
                    // 夹具的设备 (其 PLC 状态由 PlcState.UpdatePlcStatus 按设备号记入 fix.PlcState)
                    fix.ListDevID = config.listFixDeviceMapping.Where(m => m.FixID == fixID).Select(m => m.DevID).Distinct().ToList();
                    // Defaults are WaitStart and mode 0 when the ini has no saved value.
                    fix.Progres = (LineStatusProgress.alStatusProgress)ReadIniInt(string.Format("Progress{0}", fixID), ((int)LineStatusProgress.alStatusProgress.WaitStart).ToString());
                    fix.Modee = (FixMode.Mode)ReadIniInt(string.Format("Mode{0}", fixID), "0");
                    listFix.Add(fix);
                }
                // Cooling fixtures are numbered 1..CoolFixCount and get no saved state.
                for (int i = 1; i <= config.CoolFixCount; i++)
                {
                    listCool.Add(new CoolFixStatusPlus { FixtureID = i });
                }
            }
            // Both lists are replaced whole. With no config they become empty, and the scheduler
            // loop then has no fixtures to process.
            ConfigVariable.Instance.ListFixStatusPlus = listFix;
            ConfigVariable.Instance.ListCoolFixStatusPlus = listCool;
        }
    }
}
