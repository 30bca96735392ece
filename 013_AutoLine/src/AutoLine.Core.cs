using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AutoLine
{
    /// <summary>
    /// Core state and helpers of the line controller that the other AutoLine pieces use but that no piece declared:
    /// the fixture list, the runtime INI (per-fixture tray code, process paths, counters), the tip/start-result
    /// events, and the per-fixture progress store.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 工装状态信息列表
        /// </summary>
        private List<FixtureStatus> _listFistureStatus = new List<FixtureStatus>();

        /// <summary>
        /// 10ppm 工装电池温度信息
        /// </summary>
        private List<CoolFixData> _list10PPMCoolData = new List<CoolFixData>();

        /// <summary>
        /// mini 电池 PLC 和冷水机工装电池温度信息
        /// </summary>
        private List<PlcMiniCellFixCoolData> _listPlcMiniCellCoolData = new List<PlcMiniCellFixCoolData>();

        /// <summary>
        /// 设备最近一次在线的时间 (键: 设备号)
        /// </summary>
        private Dictionary<int, DateTime> _dicDevOnlineTime = new Dictionary<int, DateTime>();

        /// <summary>
        /// 用户对上一条报警信息填写的备注
        /// </summary>
        private string _strUsreRemark = string.Empty;

        /// <summary>
        /// 连续出错的工装号
        /// </summary>
        private HashSet<int> _hashCountFixError = new HashSet<int>();

        private DevType.type _devType;

        /// <summary>
        /// 拉线配置文件的路径 (Config 赋值时保存到此)
        /// </summary>
        private string _configFileName = string.Empty;

        private string _clientVersion = string.Empty;

        /// <summary>
        /// 运行状态 INI: 配置目录下的 &lt;产线配置名&gt;AutoLineRun.ini
        /// </summary>
        private string RunIniPath
        {
            get
            {
                string name = string.IsNullOrWhiteSpace(_configFileName) ? "AutoLine" : _configFileName;
                return Path.Combine(BTS.ConfigDir(), name + "AutoLineRun.ini");
            }
        }

        /// <summary>
        /// 不指定节时用的节
        /// </summary>
        private const string RunIniSection = "BTS";

        /// <summary>
        /// 拉线工程: 读入产线配置 (配置目录下 &lt;strConfigName&gt;AutoLineSysConfig.iconf), 按配置的工装数建立工装状态,
        /// 工装流程从运行状态 INI 恢复 (SaveProgress 保存的)
        /// </summary>
        /// <param name="strConfigName">产线配置名</param>
        /// <param name="sysConfig">系统配置</param>
        public AutoLine(string strConfigName, SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
            _configFileName = strConfigName;
            _config = AutoLineSysConfig.LoadConfig(strConfigName);
            _devType = DevType.TextToType(_config.DevType);
            for (int i = 0; i < _config.RealTotalFixCount; i++)
            {
                FixtureStatus fix = new FixtureStatus();
                fix.FixtureID = i + 1;
                int nProgress = ReadIniInt(string.Format("Progress{0}", fix.FixtureID), ((int)FixtureStatus.Progress.Free).ToString());
                fix.Progres = Enum.IsDefined(typeof(FixtureStatus.Progress), nProgress) ? (FixtureStatus.Progress)nProgress : FixtureStatus.Progress.Free;
                // The fixture's devices (ListDevID, which IsFixOnLine and the PLC handlers read) are those GetZwjDevID numbers from 1
                int nDevCount = _config.OneZwjSomeFix ? 1 : (_config.LastFixZwjCountInPlc != 0 && fix.FixtureID % _config.FixCountEachPlc == 0 ? _config.LastFixZwjCountInPlc : _config.DevCountEachFixture);
                for (int d = 1; d <= nDevCount; d++)
                {
                    fix.ListDevID.Add(GetZwjDevID(fix.FixtureID, (ushort)d));
                }
                _listFistureStatus.Add(fix);
            }
        }

        /// <summary>
        /// 读运行状态 INI 中的一个值, 没有时返回 strDefault
        /// </summary>
        public string ReadIniStr(string key, string strDefault)
        {
            return ReadIniStr(RunIniSection, key, strDefault);
        }

        /// <summary>
        /// 读运行状态 INI 中 section 节的一个值 (如 "PLC", "BTS")
        /// </summary>
        public string ReadIniStr(string section, string key, string strDefault)
        {
            return IniFile.Read(RunIniPath, section, key, strDefault);
        }

        /// <summary>
        /// 读运行状态 INI 中的整数, 没有或不是整数时按 strDefault
        /// </summary>
        public int ReadIniInt(string key, string strDefault)
        {
            int value;
            if (int.TryParse(ReadIniStr(key, strDefault), out value))
            {
                return value;
            }
            int.TryParse(strDefault, out value);
            return value;
        }

        /// <summary>
        /// 写运行状态 INI
        /// </summary>
        public bool WriteIni(string key, string value)
        {
            return WriteIni(RunIniSection, key, value);
        }

        /// <summary>
        /// 写运行状态 INI 的 section 节
        /// </summary>
        public bool WriteIni(string section, string key, string value)
        {
            return IniFile.Write(RunIniPath, section, key, value ?? string.Empty);
        }

        /// <summary>
        /// 发出提示: 有 Tip 订阅者时交给订阅者, 否则写入日志文件 (空白文本不写)
        /// </summary>
        public void SendTip(int nFixID, Log.Leaver leaver, string strMsg)
        {
            if (Tip != null)
            {
                Tip(this, new EventTip(nFixID, leaver, strMsg));
            }
            else if (!string.IsNullOrWhiteSpace(strMsg))
            {
                LogFile.GetInstance().WriteLine(leaver, strMsg);
            }
        }

        /// <summary>
        /// 启动结果通知 (StartResult 事件)
        /// </summary>
        public void SendStartResult(int nFixID, bool bSuccess, string strErr)
        {
            if (StartResult != null)
            {
                StartResult(this, new EventStartResult(nFixID, bSuccess, strErr));
            }
        }

        /// <summary>
        /// 设置工装流程并保存到运行状态 INI (键 Progress{工装号}), 重启后由此恢复
        /// </summary>
        public void SaveProgress(FixtureStatus fix, FixtureStatus.Progress progress)
        {
            SaveProgress(fix, progress, false);
        }

        /// <summary>
        /// 同上; bNotify 为 true 时再发出 FixStatusChanged, 让界面立即刷新该工装
        /// </summary>
        public void SaveProgress(FixtureStatus fix, FixtureStatus.Progress progress, bool bNotify)
        {
            fix.Progres = progress;
            fix.Refresh();
            fix.RefreshBeginTime();
            WriteIni(string.Format("Progress{0}", fix.FixtureID), ((int)progress).ToString());
            // The new stage is shown as RunThread shows each fixture's stage at its start
            SendTip(fix.FixtureID, Log.Leaver.Leaver1, string.Format(Common.Resource.Resource1.Thread1Send3, FixtureStatus.Text(progress)));
            if (bNotify && FixStatusChanged != null)
            {
                FixStatusChanged(fix, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 中位机升级窗口 (每个升级任务一个)
        /// </summary>
        private List<Form> _listUpgrade = new List<Form>();

        /// <summary>
        /// MES 异常的工装 (键: 工装号)
        /// </summary>
        private Dictionary<int, FixtureStatus.MesAbnormalType> _mesAbnormalStorage = new Dictionary<int, FixtureStatus.MesAbnormalType>();

        /// <summary>
        /// 工装的所有通道 (按通道配置的顺序; 找不到的通道不列入)
        /// </summary>
        public List<Channel> GetFixChl(FixtureStatus fix)
        {
            List<Channel> list = new List<Channel>();
            foreach (FixtureConfig cfg in GetlistFixtureConfig(fix.FixtureID - 1))
            {
                Channel chl = LookForChl(fix.FixtureID, cfg);
                if (chl != null)
                {
                    list.Add(chl);
                }
            }
            return list;
        }

        /// <summary>
        /// 3PT: 工装在其设备中的托盘序号 (从 0 起). 每台设备带 FixCountEachDev 个托盘, 按工装号依次排列;
        /// 例如每台 8 个, 工装 11 在设备 2 的序号为 2
        /// </summary>
        public int Get3PTTrayIndexInDev(int nFixID, int nDevID)
        {
            int nEachDev = _config.FixCountEachDev > 0 ? _config.FixCountEachDev : 1;
            return (nFixID - 1) - (nDevID - 1) * nEachDev;
        }

        /// <summary>
        /// 3PT: 工装号是否在配置的工装数之内
        /// </summary>
        public bool IsValid3PTFixID(int nFixID)
        {
            return nFixID >= 1 && nFixID <= _config.TotalFixCount;
        }

        /// <summary>
        /// 工装是否在线 (不需要离线原因时用)
        /// </summary>
        public bool IsFixOnLine(int nFixIndex)
        {
            string strOfflineType = string.Empty;
            return IsFixOnLine(nFixIndex, ref strOfflineType);
        }

        /// <summary>
        /// 工装 (从 0 起的序号) 的通道配置
        /// </summary>
        public List<FixtureConfig> GetlistFixtureConfig(int nFixIndex)
        {
            return _config.GetChlConfig(nFixIndex);
        }
    }

    /// <summary>
    /// 提示事件参数
    /// </summary>
    public class EventTip : EventArgs
    {
        public EventTip()
        {
        }

        public EventTip(int nFixID, Log.Leaver leaver, string strMsg)
        {
            FixID = nFixID;
            TipLeaver = leaver;
            Msg = strMsg;
        }

        public int FixID { get; set; }
        public Log.Leaver TipLeaver { get; set; }
        public string Msg { get; set; }

        /// <summary>
        /// 是否同时写普通日志
        /// </summary>
        public bool CommonLog { get; set; } = true;
    }

    public delegate void TipEventHandle(object sender, EventTip e);

    /// <summary>
    /// PLC 状态变化事件参数: 变化的工装序号
    /// </summary>
    public class EventPlcStatusChanged : EventArgs
    {
        public EventPlcStatusChanged(int nIndex)
        {
            Index = nIndex;
        }

        public int Index { get; private set; }
    }

    public delegate void PlcStatusChangedEventHandle(object sender, EventPlcStatusChanged e);

    /// <summary>
    /// 启动结果事件参数
    /// </summary>
    public class EventStartResult : EventArgs
    {
        public EventStartResult(int nFixID, bool bSuccess, string strErr)
        {
            FixID = nFixID;
            Success = bSuccess;
            Error = strErr;
        }

        public int FixID { get; private set; }
        public bool Success { get; private set; }
        public string Error { get; private set; }
    }

    public delegate void StartResultEventHandle(object sender, EventStartResult e);

    public delegate void TestResultEventHandle(object sender, EventArgs e);

    public delegate void StatusTimeOutEventHandle(object sender, EventArgs e);
}
