/*
 * Holds program-wide state as one instance created up front and reached through Instance. This
 * covers configuration, fixture and cooling-fixture lists, the log sink, PLC status tables, the
 * network client and the AGV connection. Assigning ConfigPlus saves it to the file named by
 * ConfigFileName. Assigning Client attaches client_OnLineMsg to the client's line event. The order
 * of these assignments therefore matters.
 */
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Log;
using Network;
using System.Collections.Generic;
using System.Windows.Forms;


namespace AutoLineLogistics.Static
{
    /// <summary>
    /// 负责保存全局变量
    /// </summary>
    public sealed class ConfigVariable
    {
        /// <summary>
        /// This instance is created when the type is initialised, and the private constructor stops
        /// other instances being made.
        /// </summary>
        private static readonly ConfigVariable instance = new ConfigVariable();
        #region 3、全局变量

        public SysConfigParam SysConfig { get; set; } = new SysConfigParam();

        /// <summary>
        /// 夹具状态列表
        /// </summary>
        public List<FixStatusPlus> ListFixStatusPlus { get; set; } = new List<FixStatusPlus>();

        /// <summary>
        /// 冷却夹具状态列表
        /// </summary>
        public List<CoolFixStatusPlus> ListCoolFixStatusPlus { get; set; } = new List<CoolFixStatusPlus>();

        /// <summary>
        /// 日志信息
        /// </summary>
        public ILogInfo logInfo { get; set; } = new DefaultAutoLogInfo();

        /// <summary>
        /// Tables keyed by an int index, each mapping PlcStatus types to integer values. Heat and
        /// cool each have a backup copy.
        /// </summary>
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicDataGridIndex_dicPlcStatus_Heat { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicDataGridIndex_dicPlcStatus_Heat_backups { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicCoolFixIndex_dicPlcStatus_Cool { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();
        public Dictionary<int, Dictionary<PlcStatus.type, int>> dicCoolFixIndex_dicPlcStatus_Cool_backups { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, int>>();

        public Form MiniForm { get; set; } = new Form();
        private ConfigVariable() { }

        // 静态属性，获取单例对象
        public static ConfigVariable Instance => instance;

        // 属性：存储 OnTimerRun 函数的运行次数
        public int OnTimerRunIndex { get; set; }

        /// <summary>
        /// 工装名称，与文件名相同
        /// </summary>
        public string ConfigFileName { get; set; }

        /// <summary>
        /// 配置文件，常用静态变量
        /// </summary>
        public AutoLineConfigPlus ConfigPlus
        {
            get { return _configPlus; }
            // Every assignment writes the configuration to disk, so ConfigFileName must be set
            // first. Reading devType also needs a non-null ConfigPlus.
            set { _configPlus = value; AutoLineConfigPlus.SaveConfig(_configPlus, ConfigFileName); }
        }
        private AutoLineConfigPlus _configPlus;


        /// <summary>
        /// 客户端工装软件版本
        /// </summary>
        public string ClientVersion { get; set; }

        public Client Client
        {
            get { return _client; }
            set
            {
                _client = value;
                // This adds the handlers present in client_OnLineMsg at this moment; handlers
                // subscribed later are not passed on. Assigning null throws here.
                _client.OnLineMsg += client_OnLineMsg;
            }
        }
        private Client _client;

        /// <summary>
        /// 当前配置文件的设备型号
        /// </summary>
        public DevType.type devType => DevType.TextToType(_configPlus.DevType);

        #endregion

        #region 方法区

        /// <summary>
        /// 将键值对写入配置工装.ini文件
        /// </summary>
        public void WriteIni(string strKey, string strValue)
        {
            // Writes into section BTS of the file ConfigFileName.ini, inside the directory
            // returned by BTS.ConfigDir().
            IniFile.Write(BTS.ConfigDir() + "\\" + ConfigFileName + ".ini", "BTS", strKey, strValue);
        }



        #endregion

        #region 事件区

        /// <summary>
        /// 客户端连接事件（与服务器断开连接\重新连接上服务器）
        /// </summary>
        public event NetMsg client_OnLineMsg;
        #endregion
        #region AGV通讯
        public TcpNega TcpClient { get; set; }
        #endregion

    }
}
