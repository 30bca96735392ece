/*
 * Builds and wires the client's main window. The constructor runs the startup steps in a fixed
 * order and posts each step's name to the start screen. It also chooses, from the update
 * configuration, whether to check versions in the background or to disable or hide the update
 * button. InitWnd then uses the start mode in the loaded config to create the backup, calibration
 * and mini cell windows, and to show or hide toolbar buttons. The context menu and channel-map
 * handlers work from the current tree node and current client. Static delegates on
 * ChlViewRightMenu are attached once and pointed at the mini cell window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Management;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace BTS
{
    public partial class MainFrame
    {
        #region 成员变量
        private Dictionary<ulong, WorkType.type> dicStatus = new Dictionary<ulong, WorkType.type>();
        private Dictionary<ulong, WorkType.type> dicStop = new Dictionary<ulong, WorkType.type>();
        private Dictionary<ulong, WorkType.type> dicChlAlarm = new Dictionary<ulong, WorkType.type>();
        List<Channel> listChlStatus = new List<Channel>();


        Dictionary<string, int> dicPrtCount = new Dictionary<string, int>();

        Manual.ALDETOR_Kafka.RQConfig rqConfig = new Manual.ALDETOR_Kafka.RQConfig();
        Manual.HC.UpChlStatus HcUpChl = new Manual.HC.UpChlStatus();
        Manual.HC.UpChlData HcUpData = new Manual.HC.UpChlData();
        /// <summary>
        /// 通道结束时间字典：key:MAC：value:结束时间 为了防止重复启动...
        /// </summary>
        private Dictionary<string, string> dicEndTime = new Dictionary<string, string>();

        #region 核查防误操作

        bool bTest = true;
        object _lockSerializer = new object();
        Dictionary<string, string> DicWorkType = new Dictionary<string, string>();
        /// <summary>
        /// The path is built when the field is initialized, which is before the constructor body
        /// runs. CreateConfigDir only makes this directory later in the constructor, so the file's
        /// folder may not exist yet at this point.
        /// </summary>
        string BRIROREN_SPathFile = System.IO.Path.Combine(Common.BTS.ConfigDir(), "BRIROREN_ConfigInfo.config");
        #endregion

        #region 语音接口

        //采样用抽屉设备
        Common.DevType.type DeviceType = Common.DevType.type.DFSN;

        ChlHisStatus chlStatus1 = new ChlHisStatus();

        #endregion

        #endregion
        List<string> listCapEng = new List<string>();
        object lockCapEng = new object();

        /// <summary>
        /// Created with default values when the field is initialized. The constructor reads its
        /// sysSet values only after LoadConfig has run. InitWnd, LoadAlarm's voice singleton and
        /// the download window all receive this same instance.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Exposed through DicClient as the dictionary itself, not a copy. Callers can therefore
        /// add or remove clients, and those changes are seen here.
        /// </summary>
        private Dictionary<string, Network.Client> _dicClient = new Dictionary<string, Network.Client>();
        private Dictionary<string, Network.Client9> _dicClient9 = new Dictionary<string, Network.Client9>();
        private Regedit.BTSRegedit _btsRegedit = new Regedit.BTSRegedit();
        private Dictionary<string, Tuple<Image, Image>> _dicImage = new Dictionary<string, Tuple<Image, Image>>();
        private Dictionary<string, Tuple<bool, string>> _dicAlarmImage = new Dictionary<string, Tuple<bool, string>>();
        private bool _isConfigExist = true;
        private List<NamedPipeServerStream> _listPiepServer = new List<NamedPipeServerStream>();
        private DateTime _dateTimeLastPrintVer = DateTime.Now;
        private bool bMouseNoStillness = true;
        private DateTime lastMovingTime = DateTime.Now;
        private int _currGrade = -9;
        private Dictionary<string, Channel> _dicProtectedChl = new Dictionary<string, Channel>();
        private Dictionary<string, Channel> _dicSendMailChl = new Dictionary<string, Channel>();
        private DateTime _dateTimeLastCompressBTS = DateTime.Now;
        private DateTime _noTipChlTime = DateTime.MinValue;
        private List<Channel> _noTipChl = new List<Channel>();
        private Dictionary<string, DateTime> _dicLastNoDfDev = new Dictionary<string, DateTime>();
        private Dictionary<string, DateTime> _dicLastNoDfChl = new Dictionary<string, DateTime>();
        private Dictionary<ChlColor.type, DevComponents.DotNetBar.PanelEx> _dicColorPanel = new Dictionary<ChlColor.type, DevComponents.DotNetBar.PanelEx>();

        #region 属性

        /// <summary>
        /// There is no setter, so the instance can't be replaced from outside, but its contents can
        /// still be changed through the returned reference.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
        }

        public Dictionary<string, Network.Client> DicClient
        {
            get { return _dicClient; }
        }

        public Dictionary<string, Network.Client9> DicClient9
        {
            get { return _dicClient9; }
        }

        /// <summary>
        /// Static, so one title is shared by every MainFrame. InitWnd passes it to each NwCaliUI it
        /// creates.
        /// </summary>
        public static string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainFrame(bool isOther = false, bool isCheckVersion = true)
        {

            // Each step writes its text to the start screen before it runs, so the text on screen
            // names the step that is in progress.
            Steps.StartInterface.StartInterface.Status = "客户端初始化组件";
            // Must come first. Later steps touch designer controls such as advTree1,
            // btnCheckVersion and barDevTree.
            InitializeComponent();

            //初始化图标
            this.Icon = Common.ProgramImage.Icon;
            //加载注册表
            LoadRegedit();
            Steps.StartInterface.StartInterface.Status = "客户端初始化备份配置文件";
            //备份客户端配置
            InitBackupConfig();
            Steps.StartInterface.StartInterface.Status = "客户端初始化创建配置目录";
            //创建配置目录
            CreateConfigDir();
            Steps.StartInterface.StartInterface.Status = "客户端初始化数据库参数";
            // Sets static values on MySqlHelper, so the database name and default account apply to
            // the whole process, not only to this window.
            InitMySql();
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载图标";
            //初始化图标
            InitIcon();
            Steps.StartInterface.StartInterface.Status = "客户端初始化加载配置";
            //加载配置
            LoadConfig();
            //从设置配置中读取关闭时是否需要最小化配置
            ShowInTaskBarWhenMin = _sysConfig.sysSet.ShowInTaskBarWhenMin;
            //首先清空树
            advTree1.Nodes.Clear();
            // The download window is created once, after LoadConfig, from the loaded config.
            // InitWnd later hands it the message handle, and ShowDownLoadWnd reuses this same
            // instance.
            Steps.StartInterface.StartInterface.Status = "客户端初始化下载界面";
            _downLoadWnd = new DownLoad.DownLoadWnd(_sysConfig);
            CommonCtrl.AnimateChangeStateManager.Animate(_downLoadWnd, barStatusCurrent);

            Steps.StartInterface.StartInterface.Status = "客户端初始化语言";
            //刷新语言
            RefreshLanguage();

            // InitUpdateConfig fills this through ref. If it stays empty or whitespace after the
            // call, no reason was given.
            string disabledReason = string.Empty;
            var updateConfig = InitUpdateConfig(ref disabledReason);
            if (updateConfig.IsEnabled)
            {
                // Runs on a thread-pool task that is not awaited. The constructor goes on to close
                // the start screen without waiting for the version check or for the timer to be
                // set up.
                Task.Run(async () =>
                {
                    if (isCheckVersion)
                    {
                        // The check on open runs when the user enabled it, or regardless of that
                        // setting when ServerIp equals InnerServerIp.
                        if (_sysConfig.sysSet.UpdateWhenAppOpens
                            || updateConfig.ServerIp.Equals(updateConfig.InnerServerIp))
                        {
                            Steps.StartInterface.StartInterface.Status = "检查更新";
                            await CheckVersion(UpdateDisplayType.AppOpensUpdate);
                        }
                    }

                    if (_sysConfig.sysSet.UpdateTimerEnable)
                    {
                        // For example, an AutoUpdateTime of "02:30" parses to 2 hours 30 minutes.
                        // A badly formatted value makes TimeSpan.Parse throw inside the task
                        // rather than in the constructor.
                        var t = TimeSpan.Parse(_sysConfig.sysSet.AutoUpdateTime);
                        CheckVersionAtFixedTime(t);
                    }
                });
            }
            else
            {
                // With updates disabled: if a reason exists, the button stays visible but disabled
                // and shows the reason as its tooltip. If there is no reason, the button is hidden
                // entirely.
                btnCheckVersion.Tooltip = string.Empty;
                if (!string.IsNullOrWhiteSpace(disabledReason))
                {
                    btnCheckVersion.Enabled = false;
                    btnCheckVersion.Tooltip = disabledReason;
                }
                else
                {
                    btnCheckVersion.Visible = false;
                }
            }
            barDevTree.CanCustomize = false;

            Steps.StartInterface.StartInterface.Close();
            // The flag is a static on DataHelperCom and is set only when all three checks hold:
            // isOther, an auto-line start mode, and a non-null result from RuningInstance.
            if (isOther && SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) && Program.RuningInstance() != null)
            {
                Common.DataHelperCom.isAutoLineProj = true;
            }

            // LAB_ZJ is the only mode that sets this static flag, so it affects the whole process.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LAB_ZJ)
            {
                DataHelperCom.isC_LabApi = true;
            }

            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                btnPan.Visible = false;
            }
            EnumCheckClass.EnumCheck();


            // The interval equals the system double-click time, so a tick arrives one double-click
            // period after the timer is started.
            btnBackupClickTimer = new Timer();
            btnBackupClickTimer.Interval = SystemInformation.DoubleClickTime;
            btnBackupClickTimer.Tick += new EventHandler(BtnBackupClickTimer_Tick);
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 创建配置目录
        /// </summary>
        private void CreateConfigDir()
        {
            // DirectoryInfo.Create does nothing if the directory already exists. A failure is only
            // logged, so the constructor carries on, and later writes into this folder may then
            // fail too.
            try
            {
                //若不存在则创建新目录
                DirectoryInfo root = new DirectoryInfo(Common.BTS.ConfigDir());
                root.Create();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void LoadAlarm()
        {
            // If the voice system can't start, the error is logged. InitAlarmWnd runs before the
            // tip is added because it prepares _alarmWnd, which the next line uses.
            try
            {
                common.CommonAlarmVoice.Instance.InitVoice();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadAlarm {0}", ex.ToString()));
                InitAlarmWnd();
                //显示初始化报警系统失败
                _alarmWnd.AddTip(null, 0, string.Empty, Resource.Resource.startVoiceFailed, BTS.CurrentView.AlarmWnd.Lever.Tip);
            }
        }

        /// <summary>
        /// 初始化GUID
        /// </summary>
        private void InitGUID()
        {
            // Declared outside the try block so the finally block can close it. Both using blocks
            // already dispose the stream they open.
            FileStream fs = null;
            try
            {
                string dirpath = Common.BTS.GetGUIDDir();
                // The hidden attribute is added only when the directory is created here. A
                // directory that already exists keeps its attributes.
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);

                    //添加隐藏属性
                    FileAttributes attr = File.GetAttributes(dirpath);
                    File.SetAttributes(dirpath, attr | FileAttributes.Hidden);
                }

                string guid = string.Empty;
                string pathfile = dirpath + "\\guid.dat";
                // IsGUIDFromFile records where the value came from: true when it was read from
                // guid.dat, false when a new one was generated and saved.
                if (File.Exists(pathfile))
                {
                    //文件存在
                    AutoLine.GUIDInfo.IsGUIDFromFile = true;
                    using (fs = new FileStream(pathfile, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        BinaryReader reader = new BinaryReader(fs);
                        // The byte count is the length of a freshly formatted GUID string, which
                        // is 36 characters in the default format. Because those characters are
                        // ASCII, that is also 36 bytes in UTF-8, so exactly one stored GUID is
                        // read.
                        var length = Guid.NewGuid().ToString().Length;
                        byte[] bt = new byte[length];//固有长度
                        reader.Read(bt, 0, length);
                        //获取byte数组中的字符串
                        guid = Encoding.UTF8.GetString(bt);
                        reader.Close();
                    }
                }
                else
                {
                    //文件不存在
                    AutoLine.GUIDInfo.IsGUIDFromFile = false;
                    // The new value is written to guid.dat, so the next start reads the same GUID
                    // back instead of generating another.
                    guid = Guid.NewGuid().ToString();
                    //文件不存在则创建文件
                    using (fs = new FileStream(pathfile, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        BinaryWriter writer = new BinaryWriter(fs);
                        //将字符串写入文件

                        var bt = Encoding.UTF8.GetBytes(guid);
                        writer.Write(bt, 0, bt.Length);
                        writer.Close();
                    }
                }

                // This line is only reached if no exception was thrown. On any failure,
                // AutoLineGUID keeps whatever value it already had.
                AutoLine.GUIDInfo.AutoLineGUID = guid;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitGUID {0}", ex.ToString()));
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        #region MySql

        /// <summary>
        /// Called from the constructor before LoadConfig, so these database defaults are in place
        /// before the configuration is read.
        /// </summary>
        void InitMySql()
        {
            //初始化数据库
            Common.MySqlHelper.DbName = "bts63";
            // 空IP: 所有服务器的缺省账号(中位机推送的账号按IP另设)
            Common.MySqlHelper.SetUserInfo(string.Empty, "BtsClient", "YOUR_DB_PASSWORD");
        }

        #endregion

        /// <summary>
        ///初始化界面
        /// </summary> 
        private void InitWnd()
        {
            //设置权限相关按钮
            InitViewBtn();

            // InitWnd needs the constructor to have run first, because it reads _downLoadWnd. From
            // here on, the download window sends to the handle of _wndProc.
            _wndProc.Parent = this;

            _downLoadWnd.ReceiveHandle = _wndProc.Handle;

            // The alarm voice singleton gets the same config instance, not a copy of it.
            common.CommonAlarmVoice.Instance.SysConfig = _sysConfig;

            //备份对象比较高效，多次创建
            if (false == SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee) 
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PelleLio
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DalmeTec
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.CyleVex_Power
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Belvator_Power
                )
            {
                // A backup window is created for every non-auto-line mode, and for the four
                // auto-line modes named in the condition. It gets no FTP parameters.
                _backupWnd = new Download.BackupWnd(_dicClient, _dicClient9, _sysConfig, null);
                _backupWnd.Start();
            }

            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                // Auto-line modes always get a calibration window marked for auto-line use.
                // ALDETOR modes also set the ALDETOR flag.
                _nwCaliUIWnd = new NwCaliUI.NwCaliUI(Title, _sysConfig.Language);
                // IsAutoLineCali and isALDETORMode are set on this first instance only. The Plus
                // branch below replaces it with a new, unflagged instance.
                _nwCaliUIWnd.IsAutoLineCali = true;
                if (SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                {
                    _nwCaliUIWnd.isALDETORMode = true;
                }

                // Plus modes build the Plus window. All other auto-line modes first call InitGUID,
                // so AutoLineGUID is set before MiniCellWndInit runs.
                if (SystemSet.IsPlus(_sysConfig.sysSet.StartModee))
                {
                    _MiniCellPlusWnd = new MiniCell352.MiniCell(SystemSet.Text(_sysConfig.sysSet.StartModee), _sysConfig, true);
                }
                else
                {
                    //拿GUID
                    InitGUID();
                    MiniCellWndInit();
                }

                //小电池添加到界面上
                if (_miniCellWnd != null)
                {
                    // A Form must have TopLevel set to false before it can be added to another
                    // control's Controls collection. Otherwise WinForms throws when the form is
                    // added.
                    _miniCellWnd.TopLevel = false;
                    this.panelPief.Controls.Add(_miniCellWnd);                   
                    _miniCellWnd.nwCaliUIWnd = _nwCaliUIWnd;
                    _miniCellWnd.downLoadWnd = _downLoadWnd;
                    // In the two Jallalia modes, the calibration window receives every fixture's
                    // device, flat channel and fixture mapping.
                    if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.CoreF001_Jallalia2
                        || _sysConfig.sysSet.StartModee == SystemSet.StartMode.CoreF001_Jallalia1)
                    {
                        foreach (AutoLine.FixtureConfig fix in _miniCellWnd.AutoLineConfig.ListFixtureConfig)
                        {
                            int count = _miniCellWnd.AutoLineConfig.PlcCount;
                            // The device ID becomes 1-based, and unit and channel are flattened
                            // into a 0-based index of PlcCount channels per unit. Example: DevID
                            // 0, UnitID 2, ChlID 3, PlcCount 8 gives (1, (2-1)*8+3-1 = 10, FixID).
                            Tuple<int, int, int> tmp = new Tuple<int, int, int>(fix.DevID + 1, (fix.UnitID - 1) * count + fix.ChlID - 1, fix.FixID);
                            _nwCaliUIWnd.ListDevToRealAndFix.Add(tmp);
                        }
                    }                    
                    _miniCellWnd.Show();
                    _miniCellWnd.Dock = DockStyle.Fill;
                    _miniCellWnd.SelectedDev += _miniCellWnd_SelectedDev;
                    _miniCellWnd.SelectedFix += _miniCellWnd_SelectedFix;
                    _miniCellWnd._StartUpFTP += StartUpTFTP;

                    IniAutoLineStopSignfollowBind();                    
                    // When the stored btnItem value reads as 1, the process is started and the
                    // item is switched on. Any other value leaves the process unstarted and the
                    // item off.
                    if (1 == _miniCellWnd.AutoLinee.ReadIniInt("btnItem", "1"))
                    {
                        _miniCellWnd.StartProcess();
                        _miniCellWnd.btnItem(true);
                    }
                    else
                    {
                        _miniCellWnd.btnItem(false);
                    }

                    // The fire alarm and CSV threads are started only for the non-Plus window; both
                    // windows start the refresh thread of their output boxes and fixture grid.
                    _miniCellWnd.InitAutoLineThread();
                    _miniCellWnd.InitFireAlarmTcp();
                    _miniCellWnd.RealTimeWritecsvThread();
                    _miniCellWnd.InitManualFire();
                }
                else if (_MiniCellPlusWnd != null)
                {
                    // The window created above, with its auto-line and ALDETOR flags, is replaced
                    // here. The Plus window gets a new calibration window with neither flag set.
                    _nwCaliUIWnd = new NwCaliUI.NwCaliUI(Title, _sysConfig.Language);
                    _MiniCellPlusWnd.TopLevel = false;
                    this.panelPief.Controls.Add(_MiniCellPlusWnd);
                    _MiniCellPlusWnd.nwCaliUIWnd = _nwCaliUIWnd;
                    _MiniCellPlusWnd.Show();
                    _MiniCellPlusWnd.Dock = DockStyle.Fill;
                    _MiniCellPlusWnd.SelectedDev += _miniCellWnd_SelectedDev;
                    _MiniCellPlusWnd.SelectedFix += _miniCellWnd_SelectedFix;
                    _MiniCellPlusWnd._StartUpFTP += StartUpTFTP;
                    
                    IniAutoLineStopSignfollowBind();
                    if (1 == _MiniCellPlusWnd.AutoLinePlus.ReadIniInt("btnItem", "1"))
                    {
                        _MiniCellPlusWnd.StartProcess();
                        _MiniCellPlusWnd.btnItem(true);
                    }
                    else
                    {
                        _MiniCellPlusWnd.btnItem(false);
                    }
                    _MiniCellPlusWnd.InitAutoLineThread();
                }
                else
                {
                    // Reached in an auto-line mode when neither mini cell window was created, so
                    // no child window is embedded in panelPief.
                    LogFile.LogHit($"不是自动产线模式:{_sysConfig.sysSet.StartModee}");
                }
            }

            // Quavilor modes hide the protocol, flow and global protocol buttons. Of these,
            // SollavoNormal18650 shows the protocol button again.
            if (SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;
                btnGlobalPrt.Visible = false;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SollavoNormal18650)
                {
                    btnPrtSet.Visible = true;
                }
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ScanUpTrance)
            {
                // ScanUpTrance hides the protocol, flow and global protocol buttons. It also hides
                // build test, password change, logout and user management.
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;
                btnGlobalPrt.Visible = false;
                btnBuildTest.Visible = false;
                btnPwd.Visible = false;
                btnLoginOut.Visible = false;
                btnUserManager.Visible = false;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ChlUpAPI)
            {
                // ChlUpAPI hides the protocol-editing buttons together with the device list,
                // history delete, tips, backup, download and beep buttons.
                btnPrtSet.Visible = false;
                btnFlowSet.Visible = false;
                btnGlobalPrt.Visible = false;
                btnBuildTest.Visible = false;
                btnZwjList.Visible = false;
                btnDelHisData.Visible = false;
                btnTip.Visible = false;
                btnBackup.Visible = false;
                btnDownload.Visible = false;
                btnBeep.Visible = false;
            }
            else if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.LAB_Email)
            {
                // LAB_Email is the only mode that makes the email button visible.
                btnEmail.Visible = true;
            }

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DALRONO_Shorting)
            {
                // This block reads from _miniCellWnd, so it relies on the auto-line branch above
                // having built that window.
                BTSDALib.Download.FtpUploadParam f = new BTSDALib.Download.FtpUploadParam();
                // DALRONO_Shorting copies the fixture, device and process map and the FTP settings
                // from the mini cell auto-line config into the backup upload parameters.
                foreach (Tuple<int, string, string> f_d in _miniCellWnd.AutoLineConfig.FixDevProcessMap)
                {
                    // Each entry is copied into a new tuple with the same three values (fixture,
                    // then two strings). Later changes to the config's list do not reach the
                    // upload parameters.
                    f.FixDevProcessMap.Add(new Tuple<int, string, string>(f_d.Item1, f_d.Item2, f_d.Item3));
                }
                f.Lineid_DALRONO_Shorting = _miniCellWnd.AutoLineConfig.Lineid_DALRONO_Shorting;
                f.FTPserverIP = _miniCellWnd.AutoLineConfig.FTPserverIP;
                f.FTPUserName = _miniCellWnd.AutoLineConfig.FTPUserName;
                f.FTPPwd = _miniCellWnd.AutoLineConfig.FTPPwd;
                f.Procedure_DALRONO_Shorting = _miniCellWnd.AutoLineConfig.Procedure_DALRONO_Shorting;
                // A backup window created with these FTP parameters is stored in _backupWnd and
                // started.
                _backupWnd = new Download.BackupWnd(_dicClient, _dicClient9, _sysConfig, f);
                _backupWnd.Start();
            }

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SharpPCM)
            {
                // SharpPCM is the only mode that shows the automatic-settings button.
                btnAutoSet.Visible = true;
            }
        }

        /// <summary>
        /// 初始化右键菜单委托
        /// </summary>
        private void InitInvoke()
        {
            // The DeviceMove handler is attached only in the four DeviceMove modes. It also needs
            // the mini cell window to exist.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DeviceMove
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DeviceMove2
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DeviceMove3
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DeviceMove4)
            {
                if (_miniCellWnd != null && ChlViewRightMenu.GetDeviceMove_2Info == null)
                {
                    ChlViewRightMenu.GetDeviceMove_2Info += new ChlViewRightMenu.DelegateGetDeviceMove_2Info(_miniCellWnd.AutoLinee.GetDeviceMove_2Info);
                }
            }

            // These delegates are static. Each one is attached only while it is still null, so the
            // repeated calls from every menu opening never add a second handler.
            if (ChlViewRightMenu.LookForFixStatus == null)
            {
                ChlViewRightMenu.LookForFixStatus += new ChlViewRightMenu.DelegateLookForFixStatus(LookForFixStatus);
            }

            if (ChlViewRightMenu.transferAutoLine == null && _miniCellWnd != null)
            {
                // The lambda reads _miniCellWnd.AutoLinee each time it is invoked, not once when
                // it is attached.
                ChlViewRightMenu.transferAutoLine += new ChlViewRightMenu.DelegateTransferAutoLine(() => _miniCellWnd.AutoLinee);
            }
        }

        /// <summary>
        /// 通道右键菜单打开
        /// </summary>
        private void OnMenuChlViewOpening(object sender, CancelEventArgs e)
        {
            // Cancelling stops the menu from opening at all when no tree node is current.
            if (_currNode == null)
            {
                e.Cancel = true;
                return;
            }

            // The selected channels, the channel under the mouse and the production flag are
            // computed once, then shared by every menu item below.
            List<Channel> listChl = LookForCurrNodeSelectedChl();
            Channel mouseChl = LookForCurrNodeMouseInChl();
            bool isProduction = GetProductionMode(listChl);
            // Only ToolStripRightMenuItem entries are updated, together with their direct
            // drop-down items. Deeper sub-menus are not visited.
            foreach (object item in _contextMenuStripChlView.Items)
            {
                if (item is SysConfigParam.ToolStripRightMenuItem)
                {
                    InitInvoke();
                    SysConfigParam.ToolStripRightMenuItem menuItem = (SysConfigParam.ToolStripRightMenuItem)item;
                    ChlViewRightMenu.OnMenuChlViewOpening(menuItem, _sysConfig, _currentClient, _currNode, mouseChl, listChl, isProduction);
                    foreach (SysConfigParam.ToolStripRightMenuItem subItem in menuItem.DropDownItems)
                    {
                        if (subItem != null)
                        {
                            ChlViewRightMenu.OnMenuChlViewOpening(subItem, _sysConfig, _currentClient, _currNode, mouseChl, listChl, isProduction);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选中通道是否处于生产模式
        /// </summary>
        public bool GetProductionMode(List<Channel> listChl)
        {
            // Returns true as soon as any channel in the list is found in production. An empty
            // list returns false.
            bool isProduction = false;
            foreach (Channel chl in listChl)
            {
                // When the Plus window exists, each channel is decided here by its Plus fixture
                // mode and never reaches the mini cell check. A missing fixture status counts as
                // not production.
                if (_MiniCellPlusWnd != null)
                {
                    AutoLinePlusConfig.FixStatusPlus fixStatusPlus = LookForFixStatus_Plus(chl);
                    if (fixStatusPlus == null || fixStatusPlus.Modee != AutoLinePlusConfig.FixMode.Mode.Production)
                    {
                        continue;
                    }
                    isProduction = true;
                    break;
                }

                if (_miniCellWnd != null)
                {
                    // NoFixMode and Belvator_Power stop the scan, so these modes never count as
                    // production through the mini cell window.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.NoFixMode)
                    {
                        break;
                    }
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Belvator_Power)
                    {
                        break;
                    }
                    AutoLine.FixtureStatus fixStatus = LookForFixStatus(chl);
                    // For the mini cell window, a fixture status with Modee equal to 0 is treated
                    // as production. A channel with no fixture status is skipped.
                    if (fixStatus != null && fixStatus.Modee == 0)
                    {
                        isProduction = true;
                        break;
                    }
                }
            }
            return isProduction;
        }

        /// <summary>
        /// 通道映射
        /// </summary>
        private void OnChlMap(Network.NetEvent e)
        {
            // The event is ignored unless the current client is a Network.Client with the same
            // server IP. It also needs the current node to be a non-9s device whose IP, device
            // type and device ID all match the event.
            Network.Client client = _currentClient as Network.Client;
            if (client == null || client.SvrIP != e.SvrIP)
            {
                return;
            }

            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || _currNode.Is9s)
            {
                return;
            }

            if (_currNode.SvrIP != e.SvrIP || (byte)_currNode.DeviceType != e.DevType || _currNode.DevID != e.DevID)
            {
                return;
            }

            // Saving to all devices is offered only in ChlMapSaveAll mode or in L52 or C2 auto
            // projects. Msg2 must also be a byte array, or nothing is shown.
            ChlMap.ChlMapView mapView = e.Msg1 as ChlMap.ChlMapView;
            if (mapView != null
                && (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ChlMapSaveAll
                || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)))
            {
                mapView.EnableSaveAll = true;
            }

            byte[] chlTypes = e.Msg2 as byte[];
            if (mapView == null || chlTypes == null)
            {
                return;
            }

            List<MapNodeChl> listNode = new List<MapNodeChl>();
            // The array index is the real channel ID, and zero entries are left out. Example:
            // chlTypes {1, 0, 2} produces nodes for real channels 0 and 2 only.
            for (uint realChlID = 0; realChlID < chlTypes.Length; realChlID++)
            {
                if (chlTypes[realChlID] != 0)
                {
                    listNode.Add(new MapNodeChl((ChlType.type)chlTypes[realChlID], realChlID));
                }
            }
            mapView.ListChlNode = listNode;

            //原有映射
            string oldMap = string.Empty;
            List<BTSCS.PacketDelChlMap.ChlMap> listDelMap = new List<BTSCS.PacketDelChlMap.ChlMap>();
            List<Channel> listChl = client.LookForChls(_currNode.DeviceType, _currNode.DevID);
            foreach (Channel chl in listChl)
            {
                // A mapping can't be changed when its work type forbids it, or when the channel is
                // part of a parallel group as a main or member channel. Its auxiliary channels
                // take the same allowMap value.
                bool allowMap = true;
                if (!WorkType.AllowMap(chl.WorkTypee))
                {
                    allowMap = false;
                }
                else if (chl.ParallChls.Count > 0 || chl.ParallMainChl != null)
                {
                    allowMap = false;
                }

                mapView.AddExitMap((uint)chl.UnitID, (uint)chl.ChlID, 0u, (uint)chl.RealChlID, allowMap);
                BTSCS.PacketDelChlMap.ChlMap delMap = new BTSCS.PacketDelChlMap.ChlMap();
                delMap.UnitIDMap = chl.UnitID;
                delMap.ChlIDMap = (byte)chl.ChlID;
                delMap.AuxChlIDMap = 0;
                delMap.RealChlID = (byte)chl.RealChlID;
                // Each mapping is written as unit-channel-aux-real. For example, unit 1, channel
                // 3, aux 0, real 5 gives "1-3-0-5 ". The whole old mapping is logged and also sent
                // back for deletion.
                oldMap += string.Format("{0}-{1}-{2}-{3} ", delMap.UnitIDMap, delMap.ChlIDMap, delMap.AuxChlIDMap, delMap.RealChlID);
                listDelMap.Add(delMap);

                foreach (AuxChl aux in chl.ListAuxChl)
                {
                    mapView.AddExitMap((uint)chl.UnitID, (uint)chl.ChlID, (byte)aux.AuxID, (uint)aux.RealChlID, allowMap);
                    BTSCS.PacketDelChlMap.ChlMap delAuxMap = new BTSCS.PacketDelChlMap.ChlMap();
                    delAuxMap.UnitIDMap = chl.UnitID;
                    delAuxMap.ChlIDMap = (byte)chl.ChlID;
                    delAuxMap.AuxChlIDMap = (byte)aux.AuxID;
                    delAuxMap.RealChlID = (byte)aux.RealChlID;
                    oldMap += string.Format("{0}-{1}-{2}-{3} ", delAuxMap.UnitIDMap, delAuxMap.ChlIDMap, delAuxMap.AuxChlIDMap, delAuxMap.RealChlID);
                    listDelMap.Add(delAuxMap);
                }
            }

            // The dialog is modal. Nothing is sent unless the user confirms with OK.
            DialogResult ret = mapView.ShowDialog();
            mapView.Dispose();
            if (ret != DialogResult.OK)
            {
                return;
            }

            string actionLog = string.Empty;
            string newMap = string.Empty;
            List<BTSCS.PacketSetChlMapDb.ChlMap> listSetMap = new List<BTSCS.PacketSetChlMapDb.ChlMap>();
            List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap> listSetMapEx = new List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap>();
            foreach (MapNodeChl node in listNode)
            {
                // Only nodes the user actually mapped go into the new lists and logs.
                if (!node.IsMaped)
                {
                    continue;
                }

                actionLog += string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6} ", (int)_currNode.DeviceType, _currNode.DevID, node.MapChannel.MapUnitID, node.MapChannel.MapChlID, node.RealChlID, node.MapChannel.MapAuxChlID, (int)node.ChannelType);
                newMap += string.Format("{0}-{1}-{2}-{3} ", node.MapChannel.MapUnitID, node.MapChannel.MapChlID, node.MapChannel.MapAuxChlID, node.RealChlID);
                // With SaveAll, entries use the protobuf message and int fields. Otherwise they go
                // into byte fields, so the unit, channel, aux and real IDs must fit in 0–255.
                if (mapView.SaveAll)
                {
                    BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder builder = BTSCS.ProtocSetMapToDBEx.Types.ChlMap.DefaultInstance.ToBuilder();
                    builder.UnitID = (int)node.MapChannel.MapUnitID;
                    builder.ChlID = (int)node.MapChannel.MapChlID;
                    builder.AuxChlID = (int)node.MapChannel.MapAuxChlID;
                    builder.RealChlID = (int)node.RealChlID;
                    builder.ChlType = (int)node.ChannelType;
                    listSetMapEx.Add(builder.Build());
                }
                else
                {
                    BTSCS.PacketSetChlMapDb.ChlMap setMap = new BTSCS.PacketSetChlMapDb.ChlMap();
                    setMap.UnitIDMap = (byte)node.MapChannel.MapUnitID;
                    setMap.ChlIDMap = (byte)node.MapChannel.MapChlID;
                    setMap.AuxChlIDMap = (byte)node.MapChannel.MapAuxChlID;
                    setMap.RealChlID = (byte)node.RealChlID;
                    listSetMap.Add(setMap);
                }
            }

            // Both the old and new mappings are logged before anything is sent. The log entry is
            // therefore written even if the save-all branch below sends nothing.
            LogFile.LogHit(string.Format("映射{0}-{1}-{2} 单元-通道-辅助通道-真实通道\n原有映射{3}\n新映射{4}", _currNode.SvrIP, _currNode.DeviceType, _currNode.DevID, oldMap, newMap));

            if (mapView.SaveAll)
            {
                //保存到所有设备
                if (_miniCellWnd != null && _miniCellWnd.DeviceType == _currNode.DeviceType)
                {
                    // The same mapping list goes to every device from 1 to TotalDevCount. This
                    // happens only when a mini cell window of the current node's device type
                    // exists; otherwise nothing is sent and no action is logged.
                    for (ushort devID = 1; devID <= _miniCellWnd.AutoLineConfig.TotalDevCount; devID++)
                    {
                        client.SendSetMapDbEx(_miniCellWnd.DeviceType, devID, listSetMapEx);
                    }
                    LogAction.WriteLine(LogAction.LogType.SetChlMap, client.UserInfo.UserStr, " ", listChl, actionLog, true);
                }
            }
            else
            {
                // The old mappings to delete and the new ones to set are sent together in one
                // request for the current device only.
                client.SendSetChlMapDb(_currNode.DeviceType, _currNode.DevID, listDelMap, listSetMap);
                LogAction.WriteLine(LogAction.LogType.SetChlMap, client.UserInfo.UserStr, " ", listChl, actionLog, true);
            }
        }

        /// <summary>
        /// 显示下载界面
        /// </summary>
        private void ShowDownLoadWnd()
        {
            // A window that is already visible is only brought to the front. A hidden one is shown
            // and, if minimized, restored to normal before it takes focus.
            if (_downLoadWnd.Visible)
            {
                _downLoadWnd.Activate();
                _downLoadWnd.Focus();
                return;
            }

            _downLoadWnd.Show();
            if (_downLoadWnd.WindowState == FormWindowState.Minimized)
            {
                _downLoadWnd.WindowState = FormWindowState.Normal;
            }
            _downLoadWnd.Focus();
        }
        #endregion
    }
}
