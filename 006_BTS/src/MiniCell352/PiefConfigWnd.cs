/*
 * Hosts a tabbed settings dialog that embeds only the child configuration forms that apply to the
 * current start mode. The constructor makes every child form a non-top-level control; on Load,
 * InitVisbleByStartMode picks forms by _sysConfigParam.sysSet.StartModee, and AddTable puts each
 * one in a TabPage and records it in _listValidParams. InitParameter then hands the listed forms
 * the shared client, config objects and edit flag. OK validates each listed form, checks the
 * password unless in client debug mode, pulls values back with GetConfig and, for two start modes,
 * sends changed settings through Kafka. Export and import write or read _sysConfig as a binary
 * *.AutoConfig file.
 */
using AutoLine;
using BTS.MiniCell352.Config;
using BTS.CalveBex.Config;
using Common;
using static Common.AutoLinePlusConfig;
using Common.Resource;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class PiefConfigWnd : Form
    {
        /// <summary>
        /// 是否可以编辑
        /// </summary>
        bool _enableEdit = true;
        /// <summary>
        /// 用户字符串
        /// </summary>
        string _user = string.Empty;
        /// <summary>
        /// 是否可以编辑
        /// </summary>
        public bool EnableEdit
        {
            // Set this before the dialog loads. Load passes the flag to every shown form through
            // InitParameter, and InitAllEnable locks controls when it is false. btnOK_Click reads
            // it again at click time, so a later change only affects whether OK saves or simply
            // closes.
            set { _enableEdit = value; }
            get { return _enableEdit; }
        }
        /// <summary>
        /// 服务端数据
        /// </summary>
        private Client _client = null;
        /// <summary>
        /// 服务端数据
        /// </summary>
        public Client ClientBts
        {
            // Used by reference for the permission checks in InitUserManager, the password prompt
            // and the user info sent on save, and passed to every shown form. When it is left
            // null, Load swaps the title to Resource.lastParamSet and disables OK.
            set { _client = value; }
        }
        /// <summary>
        /// 用户
        /// </summary>
        public string User
        {
            // Stays empty until a save passes UserLogin.CheckPwd outside client debug mode. It
            // then holds _client.CurrUserName as it was at that moment, so callers read it after
            // the dialog closes to learn who saved.
            get { return _user; }
        }
        /// <summary>
        /// 检测程序配置
        /// </summary>
        AutoLineSysConfig _sysConfig = new AutoLineSysConfig();
        /// <summary>
        /// 配置
        /// </summary>
        public AutoLineSysConfig SysConfig
        {
            // The getter returns whatever object the dialog currently holds. After a successful OK
            // or an import, that is the object the embedded forms were given and wrote into.
            get { return _sysConfig; }
            // Stores the result of Serializer.CloneObject instead of the caller's instance. Edits
            // made in the dialog therefore reach the caller only when it reads SysConfig back.
            set { _sysConfig = Serializer.CloneObject(value); }
        }
        /// <summary>
        /// 拓展配置参数
        /// </summary>
        AutoLineConfigPlus _configPlus = new AutoLineConfigPlus();
        /// <summary>
        /// 拓展配置参数
        /// </summary>
        public AutoLineConfigPlus ConfigPlus
        {
            // Handed to every shown form in InitParameter. Unlike _sysConfig, it is neither
            // exported nor replaced on import.
            get { return _configPlus; }
            // Like SysConfig, the setter keeps the output of Serializer.CloneObject rather than
            // the passed object.
            set { _configPlus = Serializer.CloneObject(value); }
        }
        /// <summary>
        /// 生产线启动信息
        /// </summary>
        SysConfigParam _sysConfigParam = new SysConfigParam();
        /// <summary>
        /// 生产线启动信息
        /// </summary>
        public SysConfigParam SysConfigParam
        {
            // Read for sysSet.StartModee, which decides the title suffix, the set of tabs and
            // whether SendDataToTOM sends anything. It is also passed to the forms and to
            // UserLogin.CheckPwd.
            get { return _sysConfigParam; }
            // Unlike SysConfig and ConfigPlus, the setter keeps the caller's instance as given,
            // with no clone.
            set { _sysConfigParam = value; }
        }
        /// <summary>
        /// Kafka
        /// </summary>
        KafkaHelper _kafka = new KafkaHelper();
        /// <summary>
        /// Kafka
        /// </summary>
        public KafkaHelper Kafka
        {
            // Replaces the instance built at field initialisation. SendDataToTOM sends its
            // messages through whichever instance is current when OK is pressed.
            set { _kafka = value; }
        }
        /// <summary>
        /// 设备信息
        /// </summary>
        AutoLineConfigDevInfo _configDevInfo = new AutoLineConfigDevInfo();
        /// <summary>
        /// 产线参数
        /// </summary>
        AutoLineConfigParam _configParam = new AutoLineConfigParam();
        /// <summary>
        /// 防呆参数
        /// </summary>
        AutoLineConfigStay _configStay = new AutoLineConfigStay();
        /// <summary>
        /// MES
        /// </summary>
        AutoLineConfigMes _configMes = new AutoLineConfigMes();
        /// <summary>
        /// MES2
        /// </summary>
        AutoLineConfigMes2 _configMes2 = new AutoLineConfigMes2();
        /// <summary>
        /// 调度参数
        /// </summary>
        AutoLineConfigDplSql _configDplSql = new AutoLineConfigDplSql();
        /// <summary>
        /// 物流配置
        /// </summary>
        AutoLineConfigCfg _configCfg = new AutoLineConfigCfg();
        /// <summary>
        /// DCR参数
        /// </summary>
        AutoLineConfigDCR _configDCR = new AutoLineConfigDCR();
        /// <summary>
        /// Shown only in the DCs start mode, on a tab labelled "DCR". The other DCR tabs use
        /// _configDCR or _configChgDCR.
        /// </summary>
        AutoLineConfigDBCDCR _configDBCDCR = new AutoLineConfigDBCDCR();
        /// <summary>
        /// 反向DCR配置
        /// </summary>
        AutoLineConfigChgDCR _configChgDCR = new AutoLineConfigChgDCR();
        /// <summary>
        /// Wcf参数配置
        /// </summary>
        AutoLineConfigWcf _configWcf = new AutoLineConfigWcf();
        /// <summary>
        /// 判型配置
        /// </summary>
        AutoLineConfigJudgResult _configJudgResult = new AutoLineConfigJudgResult();
        /// <summary>
        /// 检漏配置
        /// </summary>
        AutoLineConfigLeakRate _configLeakRate = new AutoLineConfigLeakRate();
        /// <summary>
        /// 负压校准
        /// </summary>
        AutoLineConfigNegativePressCali _configNegativePressCali = new AutoLineConfigNegativePressCali();
        /// <summary>
        /// 设备资源配置
        /// </summary>
        AutoLineConfigDevRes _configDevRes = new AutoLineConfigDevRes();
        /// <summary>
        /// FTS定位配置
        /// </summary>
        AutoLineConfigFTSLocatCfg _configFTSLocatCfg = new AutoLineConfigFTSLocatCfg();
        /// <summary>
        /// 报警地址配置
        /// </summary>
        AutoLineConfigAlarmAddress _configAlarmAddress = new AutoLineConfigAlarmAddress();
        /// <summary>
        /// IFactory参数
        /// </summary>
        AutoLineConfigIFactoryParam _configIFactoryParam = new AutoLineConfigIFactoryParam();
        /// <summary>
        /// Bis参数
        /// </summary>
        AutoLineConfigBISParam _configBISParam = new AutoLineConfigBISParam();
        /// <summary>
        /// 超级电容参数
        /// </summary>
        AutoLineConfigSupCap _configSupCap = new AutoLineConfigSupCap();
        /// <summary>
        /// 设置颜色状态
        /// </summary>
        AutoLineConfigSetColorStatus _configSetColor = new AutoLineConfigSetColorStatus();
        /// <summary>
        /// 所有配置
        /// </summary>
        List<AutoLineConfigForm> _listAllParms = new List<AutoLineConfigForm>();
        /// <summary>
        /// 所有配置
        /// </summary>
        List<AutoLineConfigForm> _listValidParams = new List<AutoLineConfigForm>();
        /// <summary>
        /// These forms follow the same lifecycle as those above. Each is created here, made
        /// non-top-level and listed in the constructor, and becomes visible only when a start-mode
        /// branch passes it to AddTable.
        /// </summary>
        AutoLineConfigFitParam _configFitParam = new AutoLineConfigFitParam();
        AutoLineTrayCode _configTrayCode = new AutoLineTrayCode();
        AutoLineConfigPressBedConn _configPressBedConn = new AutoLineConfigPressBedConn();
        /// <summary>
        /// Appears under the fixLocationMapTable label, but only in the modes matched by
        /// SystemSet.IsWX.
        /// </summary>
        AutoLineConfigCellMapFix _configCell = new AutoLineConfigCellMapFix();
        AutoLineFixtureDisable _configFixDisable = new AutoLineFixtureDisable();
        AutoLineConfigScanCodeGun _configInquireGunIP = new AutoLineConfigScanCodeGun();
        AutoLineConfigFireAlarm _configFireAlarm = new AutoLineConfigFireAlarm();
        AutoLineConfigFormOrCap _configFormOrCap = new AutoLineConfigFormOrCap();
        AutoLineChangeStepDRAVOBEX _configChangeStep = new AutoLineChangeStepDRAVOBEX();
        AutoLineConfigDeviceID _configDeviceID = new AutoLineConfigDeviceID();
        AutoLineConfigPretest _configPretest = new AutoLineConfigPretest();
        AutoLineConfigDQDV _configDQDV = new AutoLineConfigDQDV();
        AutoLineConfigConstCapChgOrDischg _configConstCap = new AutoLineConfigConstCapChgOrDischg();
        /// <summary>
        /// StepProcessWnd is added to the tabs only in the NPNegative start mode.
        /// </summary>
        StepProcessWnd _configStepProcessWnd = new StepProcessWnd();
        AutoLineConfigTestParam _configTestParam = new AutoLineConfigTestParam();
        AutoLineConfigSQLServer _configSQLServer = new AutoLineConfigSQLServer();
        AutoLineConfigFTPcnn _configFTPcnn = new AutoLineConfigFTPcnn();
        AutoLineConfigDevRamak _configDevRemark = new AutoLineConfigDevRamak();
        /// <summary>
        /// This printer form is used by the FTFW/FTG group, LFP_LHWX and JBF_MDPcom/FZ/GSZ_TQ. Most
        /// other modes use _configAldeTorPrt under the same Resource.prtSet label.
        /// </summary>
        AutoLineConfigPrt autoLineConfigPrt = new AutoLineConfigPrt();
        AutoLineConfigExportData _configExportData = new AutoLineConfigExportData();
        /// <summary>
        /// Shown under the Resource.TestParam label in JBF_MDPcom2, CPMESSZSingle, DC, DCs and both
        /// FtpDataImport modes.
        /// </summary>
        AutoLineConfigDBCName _ConfigDBCName = new AutoLineConfigDBCName();
        AutoLineConfigPrtParam _configAldeTorPrt = new AutoLineConfigPrtParam();
        AutoLineConfigKafka _configKafka = new AutoLineConfigKafka();
        AutoLineConfigExport _configExport = new AutoLineConfigExport();
        AutoLineConfigAutoExport _configAutoExport = new AutoLineConfigAutoExport();
        AutoLineConfigTomHttpMode _configTom = new AutoLineConfigTomHttpMode();
        /// <summary>
        /// Shown as the fixLocationMapTable tab in the two ME_YRCD_MES modes and as the mesDevId
        /// tab in MESCheck.
        /// </summary>
        AutoLineConfigCellCheckCode _configCellCheckCode = new AutoLineConfigCellCheckCode();
        AutoLineConfigToolClean _configToolClean = new AutoLineConfigToolClean();
        AutoLineConfigParamSet _configParamSet = new AutoLineConfigParamSet();
        /// <summary>
        /// 构造
        /// </summary>
        public PiefConfigWnd()
        {
            // Must run first, because it creates the buttons and tab control that RefreshLanguage
            // and AddTable use.
            InitializeComponent();
            // Sets the button captions and the title Resource.paramSet. Load may later replace
            // that title and always appends the start-mode text to it.
            RefreshLanguage();
            // Uses the shared program icon so the dialog looks like the rest of the application.
            this.Icon = ProgramImage.Icon;
            // Each child is a Form. Clearing TopLevel is required before AddTable can add it to a
            // TabPage, because WinForms throws when a top-level control is added as a child. All
            // of them are cleared here, whether or not they will be shown.
            _configDevInfo.TopLevel = false;
            _configParam.TopLevel = false;
            _configStay.TopLevel = false;
            _configMes.TopLevel = false;
            _configMes2.TopLevel = false;
            _configDplSql.TopLevel = false;
            _configCfg.TopLevel = false;
            _configDCR.TopLevel = false;
            _configDBCDCR.TopLevel = false;
            _configChgDCR.TopLevel = false;
            _configWcf.TopLevel = false;
            _configJudgResult.TopLevel = false;
            _configLeakRate.TopLevel = false;
            _configNegativePressCali.TopLevel = false;
            _configDevRes.TopLevel = false;
            _configFTSLocatCfg.TopLevel = false;
            _configAlarmAddress.TopLevel = false;
            _configIFactoryParam.TopLevel = false;
            _configSupCap.TopLevel = false;
            _configSetColor.TopLevel = false;
            _configBISParam.TopLevel = false;
            _configFitParam.TopLevel = false;
            _configTrayCode.TopLevel = false;
            _configPressBedConn.TopLevel = false;
            _configCell.TopLevel = false;
            _configFixDisable.TopLevel = false;
            _configInquireGunIP.TopLevel = false;
            _configFireAlarm.TopLevel = false;
            _configFormOrCap.TopLevel = false;
            _configChangeStep.TopLevel = false;
            _configDeviceID.TopLevel = false;
            _configPretest.TopLevel = false;
            _configDQDV.TopLevel = false;
            _configConstCap.TopLevel = false;
            _configStepProcessWnd.TopLevel = false;
            _configTestParam.TopLevel = false;
            _configSQLServer.TopLevel = false;
            _configFTPcnn.TopLevel = false;
            _configDevRemark.TopLevel = false;
            autoLineConfigPrt.TopLevel = false;
            _configExportData.TopLevel = false;
            _configAldeTorPrt.TopLevel = false;
            _ConfigDBCName.TopLevel = false;
            _configKafka.TopLevel = false;
            _configExport.TopLevel = false;
            _configAutoExport.TopLevel = false;
            _configTom.TopLevel = false;
            _configCellCheckCode.TopLevel = false;
            _configToolClean.TopLevel = false;
            _configParamSet.TopLevel = false;
            // Every child form is registered here in declaration order, whatever the start mode.
            // The set that is actually shown and processed is collected separately in
            // _listValidParams by AddTable.
            _listAllParms.Add(_configDevInfo);
            _listAllParms.Add(_configParam);
            _listAllParms.Add(_configStay);
            _listAllParms.Add(_configMes);
            _listAllParms.Add(_configMes2);
            _listAllParms.Add(_configDplSql);
            _listAllParms.Add(_configCfg);
            _listAllParms.Add(_configDCR);
            _listAllParms.Add(_configDBCDCR);
            _listAllParms.Add(_configChgDCR);
            _listAllParms.Add(_configWcf);
            _listAllParms.Add(_configJudgResult);
            _listAllParms.Add(_configLeakRate);
            _listAllParms.Add(_configNegativePressCali);
            _listAllParms.Add(_configDevRes);
            _listAllParms.Add(_configFTSLocatCfg);
            _listAllParms.Add(_configAlarmAddress);
            _listAllParms.Add(_configIFactoryParam);
            _listAllParms.Add(_configSupCap);
            _listAllParms.Add(_configSetColor);
            _listAllParms.Add(_configBISParam);
            _listAllParms.Add(_configFitParam);
            _listAllParms.Add(_configTrayCode);
            _listAllParms.Add(_configPressBedConn);
            _listAllParms.Add(_configCell);
            _listAllParms.Add(_configFixDisable);
            _listAllParms.Add(_configInquireGunIP);
            _listAllParms.Add(_configFireAlarm);
            _listAllParms.Add(_configFormOrCap);
            _listAllParms.Add(_configChangeStep);
            _listAllParms.Add(_configDeviceID);
            _listAllParms.Add(_configPretest);
            _listAllParms.Add(_configDQDV);
            _listAllParms.Add(_configConstCap);
            _listAllParms.Add(_configStepProcessWnd);
            _listAllParms.Add(_configTestParam);
            _listAllParms.Add(_configSQLServer);
            _listAllParms.Add(_configFTPcnn);
            _listAllParms.Add(_configDevRemark);
            _listAllParms.Add(autoLineConfigPrt);
            _listAllParms.Add(_configExportData);
            _listAllParms.Add(_ConfigDBCName);
            _listAllParms.Add(_configAldeTorPrt);
            _listAllParms.Add(_configKafka);
            _listAllParms.Add(_configExport);
            _listAllParms.Add(_configAutoExport);
            _listAllParms.Add(_configTom);
            _listAllParms.Add(_configCellCheckCode);
            _listAllParms.Add(_configToolClean);
            _listAllParms.Add(_configParamSet);
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfingWnd_Load(object sender, EventArgs e)
        {
            // Load runs the setup steps in a fixed order inside one try block. If any step throws,
            // the steps after it are skipped.
            try
            {
                // Without a client, the title becomes Resource.lastParamSet, replacing the text
                // RefreshLanguage set in the constructor.
                if (_client == null)
                {
                    this.Text = Resource.lastParamSet;
                }
                // Appends the display text of the start mode in parentheses. For example, title
                // "A" with mode text "B" becomes "A(B)".
                this.Text = this.Text + string.Format("({0})", SystemSet.Text(_sysConfigParam.sysSet.StartModee));
                // Must come before InitParameter, because AddTable fills _listValidParams, which
                // InitParameter loops over. Without this step no form would receive its data.
                InitVisbleByStartMode();
                // Gives each shown form its data and lets it fill its controls. This must happen
                // before InitAllEnable changes the Enabled state of those controls.
                InitParameter();
                // Walks the tab pages built above. It only acts when editing is disabled, and in
                // that case it also disables OK.
                InitAllEnable();
                // btnOK_Click reads _client for the password check and user info, so OK is turned
                // off when no client was given.
                if(_client == null)
                {
                    // Import and export stay governed by InitUserManager only.
                    btnOK.Enabled = false;
                }
                // Runs last, so permission-based disabling of the import and export buttons is
                // applied after everything else.
                InitUserManager();
            }
            catch(Exception ex)
            {
                // The exception text is always written to the log. A message box appears only when
                // TestSimuIni reports client debug mode, so in normal use a failed load leaves the
                // dialog partly built without a prompt.
                LogFile.LogErr(ex.ToString());
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(string.Format(Resource1.LoadFail, ex.Message));
                }
            }
        }
        /// <summary>
        /// Checks two separate permissions from the client's user group. Each denial disables only
        /// its own button, so a user may be able to export but not import, or the reverse.
        /// </summary>
        private void InitUserManager()
        {
            // Denies export when UserManager.Allow returns false for AutoLineConfExport, given the
            // group's admin flag and popedom.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfExport, false))
            {
                btnExport.Enabled = false;
            }
            // Applies the same test for AutoLineConfImport, which controls the import button.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.AutoLineConfImport, false))
            {
                btnImport.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitParameter(bool bIsImport = false)
        {
            // Only the forms placed on tabs for this start mode are updated. The rest keep their
            // initial state.
            foreach (AutoLineConfigForm form in _listValidParams)
            {
                // Each form receives the dialog's current values. On import, _sysConfig has just
                // been replaced, so the forms switch to the loaded configuration.
                form.EnableEdit = _enableEdit;
                form.ClientBts = _client;
                form.SysConfig = _sysConfig;
                form.ConfigPlus = _configPlus;
                form.SysConfigParam = _sysConfigParam;
                // When called from btnImport_Click, each form runs ClearNotAllowedImportConfig
                // after receiving the loaded _sysConfig and before SetConfig refreshes its
                // controls.
                if (bIsImport)
                {
                    form.ClearNotAllowedImportConfig();
                }
                // SetConfig is called last, after every input above has been assigned.
                form.SetConfig();
            }
        }
        /// <summary>
        /// 初始化启动方式
        /// </summary>
        private void InitVisbleByStartMode()
        {
            // The device-info tab is added first for every start mode. A mode that matches none of
            // the branches below gets only this tab and the production-line tab.
            AddTable(Resource.DevicePara, _configDevInfo);//台面参数始终显示
            // Every mode except NPsingle also gets the production-line tab, so it always comes
            // second. NPsingle falls into the next branch instead.
            if (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.NPsingle)
            {
                AddTable(Resource.ProdLinePara, _configParam);
            }
            // This is one else-if chain, so only the first matching branch adds tabs. A mode
            // caught by an explicit comparison never reaches the predicate branches further down
            // (IsQHAutoProject, IsFTW, IsWX, IsTJ_Space), and reordering branches can change the
            // tabs a mode gets.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPsingle)
            {
                // The order of AddTable calls is the tab order, and also the order in which OK and
                // export validate and read the forms.
                AddTable(Resource.pressPrt, _configLeakRate);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                // Some labels, such as "Kafka" here, are literal strings rather than Resource
                // entries, so they stay the same in every language.
                AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPNegative)
            {
                // NPNegative is the only branch that shows StepProcessWnd. It also shows the
                // fire-alarm tab, which NPsingle does not.
                AddTable(Resource.pressPrt, _configLeakRate);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.StepProcess, _configStepProcessWnd);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
	}
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTFWnor ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTFWblock ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FGFWnor ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FGFW ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTG_FTS ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FC ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTG ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FCsingle ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTGTGSecond)
            {
                // All nine modes in this group share these four tabs. The two inner checks then
                // add extras to some of the modes.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                // The label is built by concatenation. If Resource.Config were "X", this tab would
                // read "BISX".
                AddTable("BIS" + Resource.Config, _configBISParam);
                AddTable(Resource.prtSet, autoLineConfigPrt);
                // Pretest is added only for FTFWnor, FTFWblock and FTG_FTS within this group.
                if((_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTFWnor)||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTFWblock) ||
		            (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTG_FTS))
                {
                    AddTable(Resource.Pretest, _configPretest);
                }
                // This list holds eight of the group's nine modes. Only FTFWblock lacks the
                // scheduling tab.
                if ((_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FC)||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FGFWnor) ||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTFWnor) ||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTG_FTS) ||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FCsingle)||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTG) ||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FGFW)||
                    (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTGTGSecond))
                {
                    AddTable(Resource.Schedul, _configDplSql);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.EPsingle ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.EP)
            {
                // EPsingle and EP share a fixed set that ends with an IFactory tab, which no other
                // branch shows.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable("IFactory" + Resource.Config, _configIFactoryParam);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPneg ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPpre ||
		_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPAC)
            {
                // NPneg, NPpre and NPAC get the same four tabs.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPmaszor)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                // The Logistics label here holds _configDevRemark. In the NPBar and DS branches
                // the same label holds _configCfg.
                AddTable(Resource.Logistics, _configDevRemark);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
		AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FEP)
            {
                // FEP has the same tabs as MEP/M3sEP except that it adds the Tom HTTP tab and
                // leaves out the fire-alarm tab.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.NegPreCalib, _configNegativePressCali);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                AddTable("Kafka", _configKafka);
                // This literal label is shown in the same form in every language.
                AddTable("HTTP上抛Tom配置", _configTom);

            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MEP ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.M3sEP)
            {
                // MEP and M3sEP differ from FEP by showing the fire-alarm tab instead of the Tom
                // HTTP tab.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.NegPreCalib, _configNegativePressCali);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MEPs ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MEPp)
            {
                // MEPs and MEPp leave out the leakage and negative-pressure calibration tabs that
                // MEP shows.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                AddTable("Kafka", _configKafka);
            }
            else if (SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee))
            {
                // Reached only by modes that SystemSet.IsQHAutoProject accepts and that no earlier
                // branch has already matched.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.Schedul, _configDplSql);
                // Among these modes, only RNPs and TNPss add the leakage tab, and it goes between
                // the scheduling tab and the calibration tab.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.RNPs ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TNPss)
                {
                    AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                }
                AddTable(Resource.NegPreCalib, _configNegativePressCali);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                AddTable("Kafka", _configKafka);
                AddTable("HTTP上抛Tom配置", _configTom);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LM1ST)
            {
                // LM1ST and NP25LMST are the only modes for which SendDataToTOM actually sends.
                // Both branches show FTS location, press-bed connection, fire alarm, Kafka and Tom
                // tabs.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable("FTS" + Resource.Location, _configFTSLocatCfg);
                AddTable(Resource.PressBedAndDevConn, _configPressBedConn);
                AddTable(Resource.LimCapChDisch, _configConstCap);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
                AddTable("HTTP上抛Tom配置", _configTom);
                AddTable("工装清洗", _configToolClean);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NP25LMST)
            {
                // NP25LMST adds leakage, calibration and MES tabs over LM1ST, and leaves out the
                // limited-capacity tab.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.NegPreCalib, _configNegativePressCali);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable("MES", _configMes);
                AddTable("FTS" + Resource.Location, _configFTSLocatCfg);
                AddTable(Resource.PressBedAndDevConn, _configPressBedConn);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
                AddTable("HTTP上抛Tom配置", _configTom);
                AddTable("工装清洗", _configToolClean);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPBarNegative)
            {
                // NPBarNegative, NPBarPrimaryPrecise and NPBarOperation differ only in whether the
                // Logistics and DCR tabs are added.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPBarPrimaryPrecise)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.Logistics, _configCfg);
                AddTable("DCR", _configDCR);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPBarOperation)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.Logistics, _configCfg);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DS ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DSw)
            {
                // DS and DSw get the same tabs as NPBarPrimaryPrecise.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.Logistics, _configCfg);
                AddTable("DCR", _configDCR);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FDP)
            {
                // FDP is the DS set without the Logistics tab.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("DCR", _configDCR);
                AddTable(Resource.prtSet, _configAldeTorPrt);
		        AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MDPs) //MDP单机模式界面，防呆参数
            {
                // The three MDP-family branches share foolproof, result-judgement and
                // alarm-address tabs. MDPcu adds DCR, and MDPc/Eagle add the auto-export rule tab.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.AlarmAddre, _configAlarmAddress);

            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MDPcu)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.AlarmAddre, _configAlarmAddress);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MDPc ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Eagle)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.AlarmAddre, _configAlarmAddress);
                AddTable(Resource.AutoExportRule, _configAutoExport);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Graphene ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MDP2pouchc)
            {
                // Graphene, MDP2pouchc and CF (next branch) all show just foolproof and result
                // judgement.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CF)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MP ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CA)
            {
                // MP and CA share one branch but get different sets. CA adds foolproof, MES and
                // tray-code tabs around DCR and result judgement.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CA)
                {
                    AddTable(Resource.FoolProof, _configStay);
                    AddTable("MES", _configMes);
                    AddTable("DCR", _configDCR);
                    AddTable(Resource.Config, _configTrayCode);
                    AddTable(Resource.ResultJudg, _configJudgResult);
                }
                else
                {
                    AddTable("DCR", _configDCR);
                    AddTable(Resource.ResultJudg, _configJudgResult);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.EPcom)
            {
                // This flag is read once, when the dialog loads. Changing it in the dialog does
                // not add or remove the DCR tab until the dialog is opened again.
                if (_sysConfig.SupCapInput.DcrSelecUseing)
    	    {
                    AddTable("DCR", _configDCR);
    	    }
                // The result-judgement tab added here keeps its controls enabled even in read-only
                // mode, because InitAllEnable matches pages by this label.
                AddTable(Resource.SupCap, _configSupCap);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.StatusColorSet, _configSetColor);
            }
            else if (SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee))
            {
                // Reached only by modes that SystemSet.IsFTW accepts and that none of the explicit
                // comparisons above has matched.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable("BIS" + Resource.Config, _configBISParam);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                // Only for modes accepted by SystemSet.IsWX. Altitude gets DCR and result
                // judgement where the others get the fixture-disable tab.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.fixLocationMapTable, _configCell);
                AddTable("WCF", _configWcf);
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Altitude) {
                    AddTable("DCR", _configDCR);
                    AddTable(Resource.ResultJudg, _configJudgResult);
                } else {
                    AddTable(Resource.FixDisable, _configFixDisable);
                }
                // Every WX mode ends with the negative-pressure calibration form, shown here under
                // the Resource.cali label.
                AddTable(Resource.cali, _configNegativePressCali);
            }
            else if (Common.SystemSet.StartMode.none == _sysConfigParam.sysSet.StartModee)
            {
                // A start mode of none still gets the foolproof tab after the two common tabs.
                AddTable(Resource.FoolProof, _configStay);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Print)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPF)
            {
                AddTable(Resource.FoolProof, _configStay);
                // In CPF the DCR form appears under the literal label "DCIR". It is the same form
                // that other modes label "DCR".
                AddTable("DCIR", _configDCR);
                AddTable(Resource.FitPararm, _configFitParam);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPcom2)
            {
                // CPcom2 is one of the few branches without a foolproof tab, and it is the only
                // one that shows the scan-code gun form.
                AddTable(Resource.Schedul, _configDplSql);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.scanCodeQuerySelection, _configInquireGunIP);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPGL9_LF3)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LMWith409)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.LimCapChDisch, _configConstCap);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPTJMESV)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable("MES2", _configMes2);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.FireAlarm, _configFireAlarm);
                AddTable(Resource.pressPrt, _configLeakRate);
		        AddTable(Resource.prtSet, _configAldeTorPrt);
                AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DCIR_Series)
            {
                AddTable(Resource.FoolProof, _configStay);
                // The discharge and charge DCR tabs use separate forms. The labels are built from
                // Resource.dchg and Resource.chg, each followed by "DCR".
                AddTable(string.Format("{0}DCR", Resource.dchg), _configDCR);
                AddTable(string.Format("{0}DCR", Resource.chg), _configChgDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CP)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul, _configDplSql);

                // Shows the SQL Server scheduling form after the normal scheduling tab, labelled
                // Resource.Schedul + "SQLServer".
                AddTable(Resource.Schedul+"SQLServer", _configSQLServer);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LFP_LHWX)
            {
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.prtSet, autoLineConfigPrt);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TOP31 ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TOP31s ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBF_MDP)
            {
                // TOP31 and JBF_MDP add the process-config tab first. TOP31s starts directly with
                // foolproof.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TOP31 ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBF_MDP)
                {
                    AddTable(Resource.ProcessConfig, _configFormOrCap);
                }
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.ConfigureDevicID, _configDeviceID);
                AddTable(Resource.Schedul, _configDplSql);
            }
	        else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBF_MDPcom2)
            {
                // JBF_MDPcom2 uses the database-name form under the TestParam label, plus an FTP
                // scheduling tab.
                AddTable(Resource.ProcessConfig, _configFormOrCap);
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.ConfigureDevicID, _configDeviceID);
                AddTable(Resource.TestParam, _ConfigDBCName);
                AddTable(Resource.Schedul+"FTP", _configFTPcnn);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPcom3)                     
            {
                // CPcom3 shows only the foolproof tab after the two common tabs.
                AddTable(Resource.FoolProof, _configStay);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPMESSZSingle)                
            {
                // CPMESSZSingle has no foolproof tab, only the database and FTP forms.
                AddTable(Resource.TestParam, _ConfigDBCName);
                AddTable(Resource.Schedul + "FTP", _configFTPcnn);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DC)       
            {
                AddTable(Resource.TestParam, _ConfigDBCName);
            }
	        else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DCs)       
            {
                // DCs adds _configDBCDCR as its DCR tab, while DC shows only the database tab.
                AddTable(Resource.TestParam, _ConfigDBCName);
                AddTable("DCR", _configDBCDCR);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBF_lead) 
            {
                AddTable(Resource.FoolProof, _configStay);
                // In JBF_lead the pretest form appears under the lead-touch foolproof label
                // instead of Resource.Pretest.
                AddTable(Resource.LeadTouchFoolProof, _configPretest);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBF_MDPcom ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FZ ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GSZ_TQ) 
            {
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.prtSet, autoLineConfigPrt);
                AddTable("BIS" + Resource.Config, _configBISParam);
                // GSZ_TQ alone adds process-config, dQdV and status-colour tabs. They come before
                // the scheduling tab.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GSZ_TQ)
                {
                    AddTable(Resource.ProcessConfig, _configFormOrCap);
                    AddTable("dQdV" + Resource.Config, _configDQDV);
                    AddTable(Resource.StatusColorSet, _configSetColor);
                }
                // This condition covers all three modes of the branch, so the scheduling tab is
                // always added last here.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBF_MDPcom ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GSZ_TQ ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FZ)
                {
                    AddTable(Resource.Schedul, _configDplSql);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CP2PC ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPNSW ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MP2PC)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // CP2PC and MP2PC get the SQL Server tab, MP2PC also gets fire alarm, and CPNSW
                // keeps just foolproof and result judgement.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CP2PC ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MP2PC)
                {
                    AddTable(Resource.Schedul + "SQLServer", _configSQLServer);
                }
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MP2PC)
                {
                    AddTable(Resource.FireAlarm, _configFireAlarm);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MP2PCSimple ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CP2PCSimple ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPM ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPMS)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // CP2PCSimple and CPMS add process-config, DCR and an export-data tab with a
                // literal label.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CP2PCSimple ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPMS)
                {
                    AddTable(Resource.ProcessConfig, _configFormOrCap);
                    AddTable("DCR", _configDCR);
		    AddTable("参数配置", _configExportData);
                }
                // MP2PCSimple adds the SQL Server and fire-alarm tabs, and CPMS adds scheduling.
                // So each of the four modes ends up with a different set.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MP2PCSimple)
                {
                    AddTable(Resource.Schedul + "SQLServer", _configSQLServer);
                    AddTable(Resource.FireAlarm, _configFireAlarm);
                }
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPMS)
                {
                    AddTable(Resource.Schedul, _configDplSql);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPMSWcf)
            {
                // CPMSWcf mirrors the CPMS leakage and process tabs but adds WCF instead of DCR
                // and scheduling.
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.ProcessConfig, _configFormOrCap);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MDPcNK)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul + "SQLServer", _configSQLServer);
                AddTable(Resource.FireAlarm, _configFireAlarm);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPNK)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.SXZ)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.NPBarDCR)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                AddTable(Resource.ResourceNum, _configDevRes);
                AddTable(Resource.Logistics, _configCfg);
                AddTable("DCR", _configDCR);
                // The tab label is put together from the literal "IP&", Resource.Port and
                // Resource.set.
                AddTable("IP&" + Resource.Port + Resource.set, _configPressBedConn);
                AddTable(Resource.prtSet, _configAldeTorPrt);
                AddTable("Kafka", _configKafka);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FGFWblock ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FTFWs ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FGFWs)
            {
                // Covers FGFWblock, FTFWs and FGFWs. FGFWblock is not part of the larger FTFW/FTG
                // group above, so it lands here.
                AddTable(Resource.TestParam, _configTestParam);
                AddTable(Resource.FoolProof, _configStay);
                AddTable("BIS" + Resource.Config, _configBISParam);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QI_CHE)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable("WCF", _configWcf);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JN ||
                SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.ResultJudg, _configJudgResult);
                if (SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
                {
                    AddTable("WCF", _configWcf);
                    // TJ_Space3 adds DCR, and TJKRGL adds fire alarm. Both come after WCF.
                    if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TJ_Space3)
                    {
                        AddTable("DCR", _configDCR);
                    }
                    if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.TJKRGL)
                    {
                        AddTable(Resource.FireAlarm, _configFireAlarm);
                    }
                }
            }
	        else if (_sysConfigParam.sysSet.StartModee ==  Common.SystemSet.StartMode.XA_CWC01 ||
                     _sysConfigParam.sysSet.StartModee ==  Common.SystemSet.StartMode.XA_HTNGL ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XA_CWC02)
            {
                AddTable(Resource.FoolProof, _configStay);
                // The three XA modes share foolproof, WCF, export and scheduling. XA_HTNGL adds
                // leakage first, and XA_CWC01 adds DCR and result judgement.
                if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XA_HTNGL)
                {
                    AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                }
                if(_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XA_CWC01)
                {
                    AddTable("DCR", _configDCR);
                    AddTable(Resource.ResultJudg, _configJudgResult);
                }
                AddTable("WCF", _configWcf);
                AddTable("参数配置", _configExport);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JCCW)
            {
                AddTable(Resource.FoolProof, _configStay);
                // JCCW shows the device-remark form under the TestParam label.
                AddTable(Resource.TestParam, _configDevRemark);
            }
            else if (_sysConfigParam.sysSet.StartModee ==  Common.SystemSet.StartMode.LCQ ||
                     _sysConfigParam.sysSet.StartModee ==  Common.SystemSet.StartMode.LCQdq)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("IP&" + Resource.Port + Resource.set, _configPressBedConn);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
	        else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DchgIR2 ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DCIR_LHBL_SQ)
            {
                AddTable(Resource.FoolProof, _configStay);
                // DchgIR2 adds DCR, and DCIR_LHBL_SQ goes straight to the IP/port and remark tabs.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DchgIR2)
                {
                    AddTable("DCR", _configDCR);
                }
                AddTable("IP&" + Resource.Port + Resource.set, _configPressBedConn);
		        AddTable(Resource.TestParam, _configDevRemark);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CPNT ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LM ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LMNS)
            {
                AddTable(Resource.FoolProof, _configStay);
                // Only LM, among CPNT, LM and LMNS, adds the leakage and calibration tabs before
                // result judgement.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LM)
                {
                    AddTable(Resource.jam + Resource.Leakage, _configLeakRate);
                    AddTable(Resource.NegPreCalib, _configNegativePressCali);
                }
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.KCGL ||
                Common.SystemSet.StartMode.MP2PCmerge == _sysConfigParam.sysSet.StartModee)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.SIMP)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("DCR", _configDCR);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable("参数配置", _configExport);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.GWQ)
            {
                // GWQ places its IP/port tab second and ends with scheduling.
                AddTable(Resource.FoolProof, _configStay);
                AddTable("IP&" + Resource.Port + Resource.set, _configPressBedConn);
                AddTable(Resource.AutoExportRule, _configAutoExport);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.Schedul, _configDplSql);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CeResultExport)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.AutoExportRule, _configAutoExport);
                AddTable(Resource.ResultJudg, _configJudgResult);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CeParamSet)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable(Resource.TestParam, _configDevRemark);
                AddTable(Resource.ResultJudg, _configJudgResult);
                // CeParamSet is the only mode that shows the _configParamSet form.
                AddTable(Resource.paramSet, _configParamSet);
                AddTable("IP&" + Resource.Port + Resource.set, _configPressBedConn);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ME_YRCD_MES_CZ ||
                     _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ME_YRCD_MES_YZ)
            {
                AddTable(Resource.FoolProof, _configStay);
                // Both ME_YRCD modes end with the MES tab, after the auto-export rule tab.
                AddTable(Resource.fixLocationMapTable, _configCellCheckCode);
                AddTable(Resource.ResultJudg, _configJudgResult);
                AddTable(Resource.AutoExportRule, _configAutoExport);

                AddTable("MES", _configMes);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MESCheck)
            {
                AddTable(Resource.FoolProof, _configStay);
                AddTable("MES", _configMes);
                // MESCheck shows the cell-check-code form under the mesDevId label.
                AddTable(Resource.mesDevId, _configCellCheckCode);
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FtpDataImport)
            {
                // Both FtpDataImport modes show only the database form after the two common tabs.
                AddTable(Resource.TestParam, _ConfigDBCName); //数据库
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FtpDataImportQd)
            {
                // Same single tab as FtpDataImport.
                AddTable(Resource.TestParam, _ConfigDBCName); //数据库
            }
        }

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="wnd"></param>
        private void AddTable(string strName, AutoLineConfigForm wnd)
        {
            // AddTable is called at most once per form in any branch. A second call would move the
            // form to the newer page, since a control has one parent, while listing it twice in
            // _listValidParams.
            TabPage page = new TabPage();
            // The label is also the page Name. InitAllEnable compares this Name with
            // Resource.ResultJudg to decide which page stays editable.
            page.Name = strName;
            page.Text = strName;
            page.UseVisualStyleBackColor = true;
            // Fill docking lets the form follow the page size, and tabConfig is anchored on all
            // four sides of the dialog.
            wnd.Dock = DockStyle.Fill;
            // A non-top-level form stays hidden after being added to a parent, so it has to be
            // shown explicitly.
            wnd.Show();
            page.Controls.Add(wnd);
            // Pages are appended, so the tab order matches the call order in
            // InitVisbleByStartMode.
            tabConfig.Controls.Add(page);
            // This list drives InitParameter, InitAllEnable's page set, OK and export. A form
            // shown without being listed would never be validated or read back.
            _listValidParams.Add(wnd);
        }

        /// <summary>
        /// 初始化编辑状态
        /// </summary>
        private void InitAllEnable()
        {
            // Does nothing in edit mode. In read-only mode the page labelled Resource.ResultJudg
            // is left fully enabled.
            if (!_enableEdit)
            {
                List<Control> listDeatilableControl = new List<Control>();
                // The label is compared against each page Name, which AddTable set to the tab
                // label.
                string result = Resource.ResultJudg;
                foreach (TabPage tabPage in this.tabConfig.TabPages)
                {
                    if(tabPage.Name == result)
                    {
                        tabPage.Enabled = true;
                    }
                    else
                    { 
                        // A page's direct children are the embedded forms. Only their direct
                        // children are visited, and deeper controls follow their container's
                        // Enabled state.
                        foreach (object pageChild in tabPage.Controls)
                        {
                            foreach (Control c in ((Control)pageChild).Controls)
                            {
                                // The controls named gBoxFTSConfig and dGMapLocatTFS stay enabled
                                // on every page, matched by name alone.
                                if (c.Name == "gBoxFTSConfig")
                                {
                                    c.Enabled = true;
                                }
                                else if (c.Name == "dGMapLocatTFS")
                                {
                                    c.Enabled = true;
                                }
                                else
                                {
                                    // For a FlowLayoutPanel, each child is disabled but the panel
                                    // itself is skipped by continue, so it stays enabled.
                                    if (c is FlowLayoutPanel)
                                    {
                                        foreach (object child in c.Controls)
                                            ((Control)child).Enabled = false;
                                        continue;
                                    }
                                    // Each GroupBox has all its children disabled. Its
                                    // DataGridViews and the box itself are remembered so they can
                                    // be turned back on afterwards.
                                    if (c is GroupBox)
                                    {
                                        foreach (Control control in c.Controls)
                                        {
                                            if (control is DataGridView)
                                            {
                                                listDeatilableControl.Add(control);
                                            }
                                            control.Enabled = false;
                                        }
                                        listDeatilableControl.Add(c);
                                    }
                                    // Remembered group boxes are disabled here but re-enabled in
                                    // the loop below.
                                    c.Enabled = false;
                                }
                            }
                        }
                    }
                }
                // OK is disabled in read-only mode. btnOK_Click still checks _enableEdit in case
                // it is clicked anyway.
                btnOK.Enabled = false;
                // Re-enabling makes the remembered grids usable, since a control is usable only
                // when its parent is enabled too, which is why the group box is also switched back
                // on. Each grid is first made ReadOnly, so it can be scrolled and selected but not
                // edited, while the box's other children stay disabled.
                foreach (Control c in listDeatilableControl)
                {
                    DataGridView dgv = c as DataGridView;
                    if (dgv != null)
                    {
                        dgv.ReadOnly = true;
                    }
                    c.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // In read-only mode OK just closes the dialog. Nothing is validated, read back or
                // sent.
                if (!_enableEdit)
                {
                    this.Close();
                    return;
                }
                
                // Every shown form is validated before anything else happens. The first form whose
                // OnApply returns false stops the save before the password prompt or any GetConfig
                // call.
                foreach (AutoLineConfigForm form in _listValidParams)
                {
                    if (!form.OnApply())
                    {
                        return;
                    }
                }
                // The snapshot is taken before the forms' GetConfig calls, so FindDiffer compares
                // the values as they stood before this save with _sysConfig afterwards. Taking it
                // after GetConfig would report no changes.
                AutoLineSysConfig lastConfig = Serializer.CloneObject(this._sysConfig);
                // In client debug mode the password check is skipped and _user keeps its earlier
                // value, which stays empty if no save has been authorised yet.
                if (!TestSimuIni.IsBTSClientDebug())
                {
                    // If the password check fails or is cancelled, the method returns before
                    // GetConfig, so this path writes no form values into _sysConfig.
                    if (!UserLogin.CheckPwd(_client, _sysConfigParam, UserLogin.type.CheckPwd, UserManager.type.SaveAutoLineParameter))
                    {
                        return;
                    }
                    _user = _client.CurrUserName;
                 }
                // This point is reached only after validation and authorisation pass. Each form
                // then writes its values back into the objects it was given.
                foreach (AutoLineConfigForm form in _listValidParams)
                {
                    form.GetConfig();
                }
                // bLogIn is false, so only changed settings are sent, and they go with upload
                // class "C". Only LM1ST and NP25LMST actually send. Errors are logged inside
                // SendDataToTOM, so the dialog still closes.
                SendDataToTOM(lastConfig, _sysConfigParam.sysSet.StartModee, _sysConfig, _client.UserInfo.UserStr, false);
                this.Close();
                // Only this path sets DialogResult to OK. The early returns, Cancel and read-only
                // closing do not.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported with Resource1.SaveFail. The dialog stays open
                // so the user can retry or cancel.
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format(Resource1.SaveFail, ex.Message), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No GetConfig runs on this path and DialogResult is not set to OK, so callers should
            // not read back a saved result.
            this.Close();
        }

        /// <summary>
        /// 导出配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the same validation pass as OK. A form returning false, or any exception,
                // stops the export before the file dialog opens.
                foreach (AutoLineConfigForm form in _listValidParams)
                {
                    if(!form.OnApply()) { return; }
                }
            }
            catch(System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            try
            {
                // The filter restricts the dialog to the .AutoConfig extension that
                // btnImport_Click reads.
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "*.AutoConfig|*.AutoConfig";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    // Values are pulled into _sysConfig only after a file is chosen. Unlike OK,
                    // this path has no password prompt and no SendDataToTOM call.
                    foreach (AutoLineConfigForm form in _listValidParams)
                    {
                        form.GetConfig();
                    }
                    // Only _sysConfig is written. ConfigPlus and SysConfigParam are not part of
                    // the file.
                    Serializer.SerializeBinary(_sysConfig, save.FileName, System.Text.Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 导入配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter matches the .AutoConfig extension written by btnExport_Click.
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "*.AutoConfig|*.AutoConfig";
                if (open.ShowDialog() == DialogResult.OK)
                {
                    // The last argument is a caller tag built by reflection. Here it evaluates to
                    // "BTS.MiniCell352.PiefConfigWnd.btnImport_Click".
                    AutoLineSysConfig config = Serializer.DeserializeBinary<AutoLineSysConfig>(open.FileName, System.Text.Encoding.UTF8, MethodBase.GetCurrentMethod().DeclaringType + "." + MethodBase.GetCurrentMethod().Name);
                    // A null result leaves _sysConfig and every form untouched and shows
                    // Resource.loadFailed.
                    if (config != null)
                    {
                        // The imported object replaces the held config, so the SysConfig getter
                        // now returns it. The tabs are not rebuilt, because the start mode comes
                        // from _sysConfigParam, which import does not change.
                        _sysConfig = config;
                        // Passing true makes each shown form run ClearNotAllowedImportConfig
                        // before SetConfig redisplays the imported values. Nothing reaches the
                        // caller until OK saves.
                        InitParameter(true);
                    }
                    else
                    {
                        MessageBox.Show(Resource.loadFailed);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Replaces the captions set in the designer with localised resource strings.
            this.btnOK.Text = Resource.ok;
            this.btnCancel.Text = Resource.cancel;
            this.btnImport.Text = Resource.import;
            this.btnExport.Text = Resource.export;
            // Load later changes this title: it swaps it for Resource.lastParamSet when there is
            // no client, and always appends the start-mode text.
            this.Text = Resource.paramSet;
        }

        /// <summary>
        /// Public, so it can also be called from outside the dialog. bLogIn true marks the upload
        /// class "L" and makes FindDiffer report every setting instead of only changed ones.
        /// </summary>
        public void SendDataToTOM(AutoLineSysConfig lastConfig, Common.SystemSet.StartMode startMode, AutoLineSysConfig _config, string strUser, bool bLogIn = false)
        {
            try
            {
                // Only LM1ST and NP25LMST send anything. Every other start mode returns at once.
                if (startMode != Common.SystemSet.StartMode.LM1ST && startMode != Common.SystemSet.StartMode.NP25LMST)
                {
                    return;
                }
                List<KafkaHelper.ToTOMData> listChanged = new List<KafkaHelper.ToTOMData>();
                // "C" is used for a change upload and "L" when bLogIn is set.
                string strClass = "C";
                if(bLogIn)
                {
                    strClass = "L";
                }
                // FindDiffer compares lastConfig with the dialog's _sysConfig field, not with the
                // _config argument, while the message fields below come from _config. The OK path
                // passes _sysConfig for both.
                listChanged = FindDiffer(lastConfig, bLogIn);
                // With no differences, and bLogIn false, no message is built or sent.
                if(listChanged == null || listChanged.Count == 0)
                {
                    return;
                }
                AutoLine.VersionInfo info = new AutoLine.VersionInfo();
                DateTime time = DateTime.Now;
                try
                {
                    // The version string is parsed with the exact pattern yyyy.MM.dd. On success
                    // the time of day is midnight, so compiledatetime ends in 00:00:00.000.
                    time = DateTime.ParseExact(info.miniCellVersion, "yyyy.MM.dd", System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (Exception)
                {
                    // A version string that does not fit the pattern is logged, and the current
                    // time is used instead.
                    LogFile.LogErr(string.Format("客户端版本字符串{0}转时间异常", info.miniCellVersion));
                    time = DateTime.Now;
                }
                // One message is sent per entry in DictDevResource, each carrying the full changed
                // list. An empty dictionary sends nothing.
                foreach (KeyValuePair<int, string> kv in _config.DictDevResource)
                {
                    KafkaHelper.ToTOM data = new KafkaHelper.ToTOM();
                    data.processesParamKV = new List<KafkaHelper.ToTOMData>();
                    // Timestamps use millisecond precision in yyyy-MM-dd HH:mm:ss.fff form.
                    data.timestamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    data.compiledatetime = time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    data.site = _config.KafkaSite;
                    data.resource = kv.Value;
                    data.userId = strUser;
                    // The edition is the form's ProductVersion, which comes from the executing
                    // application's version information.
                    data.edition = this.ProductVersion;
                    data.upclass = strClass;
                    data.projectName = "BTS";
                    data.processesParamKV.AddRange(listChanged);
                    // The topic is looked up with a Find predicate on KafkaTopic.Type.System. If
                    // no entry matches, the method returns on the first device, so no message at
                    // all is sent.
                    TopicConfig topicData = _config.ListTopic.Find(p => p.T == KafkaTopic.Type.System);
                    if (topicData == null)
                    {
                        return;
                    }
                    // Logs the target URL, the topic and the full JSON payload before sending. The
                    // payload is serialised once for the log and again for the send.
                    LogFile.LogHit(string.Format("发送Kafka,URL:{0},Topic:{1},消息:{2}", _config.KafkaUrl, topicData.Topic, JsonConvert.SerializeObject(data)));
                    _kafka.SendMeesage(topicData.Topic, JsonConvert.SerializeObject(data));
                }
            }
            catch (Exception ex)
            {
                // All errors, including send failures, are only logged, so callers such as
                // btnOK_Click carry on and close the dialog.
                LogFile.LogErr("SendDataToTOM()" + ex.ToString());
            }
        }
        /// <summary>
        /// Builds the list of key/value records for SendDataToTOM. Each check adds an entry when
        /// the old and new values differ, or unconditionally when bUpClass is true. The list order
        /// follows the order of the checks below.
        /// </summary>
        private List<KafkaHelper.ToTOMData> FindDiffer(AutoLineSysConfig lastConfig, bool bUpClass)
        {
            // One template object is reused for every entry, and each Add stores a Clone of it as
            // it stands. A field not set for an entry keeps whatever value the template last held.
            KafkaHelper.ToTOMData toTOMData = new KafkaHelper.ToTOMData();
            List<KafkaHelper.ToTOMData> BarcodeChanged = new List<KafkaHelper.ToTOMData>();

            // With != on strings, contents are compared, so a path that changes only in letter
            // case still counts as changed.
            if ((lastConfig.IsStepFTS != _sysConfig.IsStepFTS) || (bUpClass))
            {
                toTOMData.paramKey = "StepGet_GetFromFTS";
                toTOMData.balance = _sysConfig.IsStepFTS.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The local step folder is reported only while FTS step fetching is off. For example,
            // with IsStepFTS true, a changed StepFolder adds nothing unless bUpClass is set.
            if ((!_sysConfig.IsStepFTS && lastConfig.StepFolder != _sysConfig.StepFolder) || (bUpClass))
            {
                toTOMData.paramKey = "StepGet_ObtainFromLocalPath";
                toTOMData.balance = _sysConfig.StepFolder;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.IsBarcodeFTS != _sysConfig.IsBarcodeFTS) || (bUpClass))
            {
                toTOMData.paramKey = "BarGet_ObtainFromFTS";
                toTOMData.balance = _sysConfig.IsBarcodeFTS.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The barcode folder follows the same rule: it is reported only while IsBarcodeFTS is
            // false, or on a full upload.
            if ((!_sysConfig.IsBarcodeFTS && lastConfig.BarcodeFolder != _sysConfig.BarcodeFolder) || (bUpClass))
            {
                toTOMData.paramKey = "BarGet_ObtainFromLocalPath";
                toTOMData.balance = _sysConfig.BarcodeFolder.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.BackUpPath != _sysConfig.BackUpPath) || (bUpClass))
            {
                toTOMData.paramKey = "DEBPS";
                toTOMData.balance = _sysConfig.BackUpPath.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.BackupSharePath != _sysConfig.BackupSharePath) || (bUpClass))
            {
                toTOMData.paramKey = "BDSP";
                toTOMData.balance = _sysConfig.BackupSharePath;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.ExportInterval != _sysConfig.ExportInterval) || (bUpClass))
            {
                toTOMData.paramKey = "DERI";
                toTOMData.balance = _sysConfig.ExportInterval.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.IsStepRetestPath != _sysConfig.IsStepRetestPath) || (bUpClass))
            {
                toTOMData.paramKey = "DERI";
                toTOMData.balance = _sysConfig.IsStepRetestPath.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // ADP sends "True" only when the new path choice is specifiedPath, and "False" for any
            // other value, as bool.ToString gives.
            if (lastConfig.advProparamSetectPath != _sysConfig.advProparamSetectPath || (bUpClass))
            {
                bool test = false;
                if (_sysConfig.advProparamSetectPath == AutoLineConfigEnum.AdvancedProtectionParamPath.specifiedPath)
                {
                    test = true;
                }
                toTOMData.paramKey = "ADP";
                toTOMData.balance = test.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The specified path is reported only while specifiedPath is selected, except on a
            // full upload.
            if ((_sysConfig.advProparamSetectPath == AutoLineConfigEnum.AdvancedProtectionParamPath.specifiedPath && lastConfig.stradvProparamSpecifiedPath != _sysConfig.stradvProparamSpecifiedPath) || (bUpClass))
            {
                toTOMData.paramKey = "ASP";
                toTOMData.balance = _sysConfig.stradvProparamSpecifiedPath;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.BarcodeCntDetect != _sysConfig.BarcodeCntDetect) || (bUpClass))
            {
                toTOMData.paramKey = "BFN";
                toTOMData.balance = _sysConfig.BarcodeCntDetect.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.KeepBarcode != _sysConfig.KeepBarcode) || (bUpClass))
            {
                toTOMData.paramKey = "BFCT";
                toTOMData.balance = _sysConfig.KeepBarcode.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.MatchBarcodeAndStepName != _sysConfig.MatchBarcodeAndStepName) || (bUpClass))
            {
                toTOMData.paramKey = "BMPN";
                toTOMData.balance = _sysConfig.MatchBarcodeAndStepName.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // This value is assigned as it is, without ToString, unlike the counters and flags
            // above.
            if ((lastConfig.PressTimeOutSet != _sysConfig.PressTimeOutSet) || (bUpClass))
            {
                toTOMData.paramKey = "PTS";
                toTOMData.balance =_sysConfig.PressTimeOutSet;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // Either bound changing produces one entry carrying both. For example, PressICMin
            // going from 1 to 2 with PressICMax at 5 adds a single PTFS entry with lower 2 and
            // upper 5.
            if ((lastConfig.PressICMin != _sysConfig.PressICMin || lastConfig.PressICMax != _sysConfig.PressICMax) || (bUpClass))
            {
                toTOMData.paramKey = "PTFS";
                toTOMData.lower = _sysConfig.PressICMin;
                toTOMData.upper = _sysConfig.PressICMax;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The three entries after PTFS (TVS, TFFT, TFCT) are also range entries that set both
            // lower and upper from their min/max pair.
            if ((lastConfig.PressAGMin != _sysConfig.PressAGMin || lastConfig.PressAGMax != _sysConfig.PressAGMax) || (bUpClass))
            {
                toTOMData.paramKey = "TVS";
                toTOMData.lower = _sysConfig.PressAGMin;
                toTOMData.upper = _sysConfig.PressAGMax;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.TempTimeOutSet != _sysConfig.TempTimeOutSet) || (bUpClass))
            {
                toTOMData.paramKey = "TTS";
                toTOMData.balance = _sysConfig.TempTimeOutSet;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.TempICMin != _sysConfig.TempICMin || lastConfig.TempICMax != _sysConfig.TempICMax) || (bUpClass))
            {
                toTOMData.paramKey = "TFFT";
                toTOMData.lower = _sysConfig.TempICMin;
                toTOMData.upper = _sysConfig.TempICMax;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.TempAGMin != _sysConfig.TempAGMin || lastConfig.TempAGMax != _sysConfig.TempAGMax) || (bUpClass))
            {
                toTOMData.paramKey = "TFCT";
                toTOMData.lower = _sysConfig.TempAGMin;
                toTOMData.upper = _sysConfig.TempAGMax;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // Counts and flags are sent as text through ToString.
            if ((lastConfig.MinNGCountToAllNG != _sysConfig.MinNGCountToAllNG) || (bUpClass))
            {
                toTOMData.paramKey = "ANGS";
                toTOMData.balance = _sysConfig.MinNGCountToAllNG.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NgCount != _sysConfig.NgCount) || (bUpClass))
            {
                toTOMData.paramKey = "CNGS";
                toTOMData.balance = _sysConfig.NgCount.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NegativeCCLock != _sysConfig.NegativeCCLock) || (bUpClass))
            {
                toTOMData.paramKey = "IPSS";
                toTOMData.balance = _sysConfig.NegativeCCLock.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.MaxProtectChlCount != _sysConfig.MaxProtectChlCount) || (bUpClass))
            {
                toTOMData.paramKey = "DEFP";
                toTOMData.balance = _sysConfig.MaxProtectChlCount.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.OpenBedWaitTime != _sysConfig.OpenBedWaitTime) || (bUpClass))
            {
                toTOMData.paramKey = "PSWT";
                toTOMData.balance = _sysConfig.OpenBedWaitTime.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FPress != _sysConfig.FPress) || (bUpClass))
            {
                toTOMData.paramKey = "PVNP";
                toTOMData.balance = _sysConfig.FPress.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.lecds_SamplingFrequency != _sysConfig.lecds_SamplingFrequency) || (bUpClass))
            {
                toTOMData.paramKey = "PDAF";
                toTOMData.balance = _sysConfig.lecds_SamplingFrequency.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.DisengageSampleDir != _sysConfig.DisengageSampleDir) || (bUpClass))
            {
                toTOMData.paramKey = "PDSD";
                toTOMData.balance = _sysConfig.DisengageSampleDir;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.lecds_FileIntervalDays != _sysConfig.lecds_FileIntervalDays) || (bUpClass))
            {
                toTOMData.paramKey = "PDPI";
                toTOMData.balance = _sysConfig.lecds_FileIntervalDays.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // These vacuum-control values are assigned as they are, one entry per field.
            if ((lastConfig.CtrlWaitTime != _sysConfig.CtrlWaitTime) || (bUpClass))
            {
                toTOMData.paramKey = "APWT";
                toTOMData.balance = _sysConfig.CtrlWaitTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.CtrlTimeOut != _sysConfig.CtrlTimeOut) || (bUpClass))
            {
                toTOMData.paramKey = "APCT";
                toTOMData.balance = _sysConfig.CtrlTimeOut;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.HighVacummDiff != _sysConfig.HighVacummDiff) || (bUpClass))
            {
                toTOMData.paramKey = "APHD";
                toTOMData.balance = _sysConfig.HighVacummDiff;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LowVacummDiff != _sysConfig.LowVacummDiff) || (bUpClass))
            {
                toTOMData.paramKey = "APLD";
                toTOMData.balance = _sysConfig.LowVacummDiff;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.ReleaseDiff != _sysConfig.ReleaseDiff) || (bUpClass))
            {
                toTOMData.paramKey = "APVD";
                toTOMData.balance = _sysConfig.ReleaseDiff;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.SlightL != _sysConfig.SlightL) || (bUpClass))
            {
                toTOMData.paramKey = "APLP";
                toTOMData.balance = _sysConfig.SlightL;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.SlightH != _sysConfig.SlightH) || (bUpClass))
            {
                toTOMData.paramKey = "APUP";
                toTOMData.balance = _sysConfig.SlightH;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LowVacummL != _sysConfig.LowVacummL) || (bUpClass))
            {
                toTOMData.paramKey = "APVL";
                toTOMData.balance = _sysConfig.LowVacummL;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LowVacummH != _sysConfig.LowVacummH) || (bUpClass))
            {
                toTOMData.paramKey = "APVU";
                toTOMData.balance = _sysConfig.LowVacummH;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.HighVacummL != _sysConfig.HighVacummL) || (bUpClass))
            {
                toTOMData.paramKey = "APUL";
                toTOMData.balance =_sysConfig.HighVacummL;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.HighVacummH != _sysConfig.HighVacummH) || (bUpClass))
            {
                toTOMData.paramKey = "APHP";
                toTOMData.balance = _sysConfig.HighVacummH;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The leak-rate block sends eight timing and pressure settings, one entry each when
            // changed.
            if ((lastConfig.LeakRateValue != _sysConfig.LeakRateValue) || (bUpClass))
            {
                toTOMData.paramKey = "NPRS";
                toTOMData.balance = _sysConfig.LeakRateValue;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LeakRateVacuumTime != _sysConfig.LeakRateVacuumTime) || (bUpClass))
            {
                toTOMData.paramKey = "NPVT";
                toTOMData.balance = _sysConfig.LeakRateVacuumTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LeakRateSteadyTime != _sysConfig.LeakRateSteadyTime) || (bUpClass))
            {
                toTOMData.paramKey = "NPDCT";
                toTOMData.balance = _sysConfig.LeakRateSteadyTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LeakRateDelayTime != _sysConfig.LeakRateDelayTime) || (bUpClass))
            {
                toTOMData.paramKey = "NPCP";
                toTOMData.balance = _sysConfig.LeakRateDelayTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LeakRateMaintainTime != _sysConfig.LeakRateMaintainTime) || (bUpClass))
            {
                toTOMData.paramKey = "NPVD";
                toTOMData.balance = _sysConfig.LeakRateMaintainTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LeakRatePressL != _sysConfig.LeakRatePressL) || (bUpClass))
            {
                toTOMData.paramKey = "NPLD";
                toTOMData.balance = _sysConfig.LeakRatePressL;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LeakRatePressH != _sysConfig.LeakRatePressH) || (bUpClass))
            {
                toTOMData.paramKey = "NPUD";
                toTOMData.balance = _sysConfig.LeakRatePressH;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.BlockUpValue != _sysConfig.BlockUpValue) || (bUpClass))
            {
                toTOMData.paramKey = "BTST";
                toTOMData.balance = _sysConfig.BlockUpValue;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.BlockUpTime != _sysConfig.BlockUpTime) || (bUpClass))
            {
                toTOMData.paramKey = "BTSHT";
                toTOMData.balance = _sysConfig.BlockUpTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.BlockUpSteadyTime != _sysConfig.BlockUpSteadyTime) || (bUpClass))
            {
                toTOMData.paramKey = "BTSS";
                toTOMData.balance = _sysConfig.BlockUpSteadyTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // These NP entries reuse the keys of the leak-rate block above. On a full upload both
            // sets are sent, with the leak-rate values first.
            if ((lastConfig.NPPluggingValue != _sysConfig.NPPluggingValue) || (bUpClass))
            {
                toTOMData.paramKey = "NPJP";
                toTOMData.balance = _sysConfig.NPPluggingValue;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPHighTime != _sysConfig.NPHighTime) || (bUpClass))
            {
                toTOMData.paramKey = "NPOT";
                toTOMData.balance = _sysConfig.NPHighTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPLeakValue != _sysConfig.NPLeakValue) || (bUpClass))
            {
                toTOMData.paramKey = "NPRS";
                toTOMData.balance = _sysConfig.NPLeakValue;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPLeakTime != _sysConfig.NPLeakTime) || (bUpClass))
            {
                toTOMData.paramKey = "NPVT";
                toTOMData.balance = _sysConfig.NPLeakTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPDelayedCloseHigh != _sysConfig.NPDelayedCloseHigh) || (bUpClass))
            {
                toTOMData.paramKey = "NPDCT";
                toTOMData.balance = _sysConfig.NPDelayedCloseHigh;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPPressurePreserving != _sysConfig.NPPressurePreserving) || (bUpClass))
            {
                toTOMData.paramKey = "NPCP";
                toTOMData.balance = _sysConfig.NPPressurePreserving;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPTestingTime != _sysConfig.NPTestingTime) || (bUpClass))
            {
                toTOMData.paramKey = "NPVD";
                toTOMData.balance = _sysConfig.NPTestingTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPLeakRatePressL != _sysConfig.NPLeakRatePressL) || (bUpClass))
            {
                toTOMData.paramKey = "NPLD";
                toTOMData.balance = _sysConfig.NPLeakRatePressL;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPLeakRatePressH != _sysConfig.NPLeakRatePressH) || (bUpClass))
            {
                toTOMData.paramKey = "NPUD";
                toTOMData.balance = _sysConfig.NPLeakRatePressH;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The low-vacuum upper, lower and time values each get their own key, and they are not
            // combined into a range entry.
            if ((lastConfig.NPLowUpper != _sysConfig.NPLowUpper) || (bUpClass))
            {
                toTOMData.paramKey = "LVUL";
                toTOMData.balance = _sysConfig.NPLowUpper;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPLowLower != _sysConfig.NPLowLower) || (bUpClass))
            {
                toTOMData.paramKey = "LVLL";
                toTOMData.balance = _sysConfig.NPLowLower;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPLowTime != _sysConfig.NPLowTime) || (bUpClass))
            {
                toTOMData.paramKey = "LVLT";
                toTOMData.balance = _sysConfig.NPLowTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPPressPressTime != _sysConfig.NPPressPressTime) || (bUpClass))
            {
                toTOMData.paramKey = "POPT";
                toTOMData.balance = _sysConfig.NPPressPressTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPPressOpenTime != _sysConfig.NPPressOpenTime) || (bUpClass))
            {
                toTOMData.paramKey = "POOT";
                toTOMData.balance = _sysConfig.NPPressOpenTime;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The NP save path and fixture IP are compared and sent as they are.
            if ((lastConfig.NPSavePath != _sysConfig.NPSavePath) || (bUpClass))
            {
                toTOMData.paramKey = "NPDP";
                toTOMData.balance = _sysConfig.NPSavePath;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.NPFrockIP != _sysConfig.NPFrockIP) || (bUpClass))
            {
                toTOMData.paramKey = "NPIP";
                toTOMData.balance = _sysConfig.NPFrockIP;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The location-utilisation flag and its value are checked independently, so either can
            // be reported without the other.
            if ((lastConfig.UseLocationUtilization != _sysConfig.UseLocationUtilization) || (bUpClass))
            {
                toTOMData.paramKey = "LULU";
                toTOMData.balance = _sysConfig.UseLocationUtilization.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.LocationUtilization != _sysConfig.LocationUtilization) || (bUpClass))
            {
                toTOMData.paramKey = "LUS";
                toTOMData.balance = _sysConfig.LocationUtilization.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The FTS connection and heartbeat settings follow, one key per field.
            if ((lastConfig.FTSServerIp != _sysConfig.FTSServerIp) || (bUpClass))
            {
                toTOMData.paramKey = "FTSAD";
                toTOMData.balance = _sysConfig.FTSServerIp;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSAppName != _sysConfig.FTSAppName) || (bUpClass))
            {
                toTOMData.paramKey = "FTSNA";
                toTOMData.balance = _sysConfig.FTSAppName;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSHouseCode != _sysConfig.FTSHouseCode) || (bUpClass))
            {
                toTOMData.paramKey = "FTSLN";
                toTOMData.balance = _sysConfig.FTSHouseCode;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSSystemCode != _sysConfig.FTSSystemCode) || (bUpClass))
            {
                toTOMData.paramKey = "FTSIN";
                toTOMData.balance = _sysConfig.FTSSystemCode;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSUser != _sysConfig.FTSUser) || (bUpClass))
            {
                toTOMData.paramKey = "FTSO";
                toTOMData.balance = _sysConfig.FTSUser;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSMainVersionName != _sysConfig.FTSMainVersionName) || (bUpClass))
            {
                toTOMData.paramKey = "FTSVN";
                toTOMData.balance = _sysConfig.FTSMainVersionName;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // Numeric FTS timing fields are converted with ToString before sending.
            if ((lastConfig.FTSTimeOut != _sysConfig.FTSTimeOut) || (bUpClass))
            {
                toTOMData.paramKey = "FTST";
                toTOMData.balance = _sysConfig.FTSTimeOut.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.UseFTSHeartBeat != _sysConfig.UseFTSHeartBeat) || (bUpClass))
            {
                toTOMData.paramKey = "FTSRH";
                toTOMData.balance = _sysConfig.UseFTSHeartBeat.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSHeartBeatTime != _sysConfig.FTSHeartBeatTime) || (bUpClass))
            {
                toTOMData.paramKey = "FTSRC";
                toTOMData.balance = _sysConfig.FTSHeartBeatTime.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.UseFTSHeartBeatLocStatus != _sysConfig.UseFTSHeartBeatLocStatus) || (bUpClass))
            {
                toTOMData.paramKey = "FTSSH";
                toTOMData.balance = _sysConfig.UseFTSHeartBeatLocStatus.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSHeartBeatTimeLocStatus != _sysConfig.FTSHeartBeatTimeLocStatus) || (bUpClass))
            {
                toTOMData.paramKey = "FTSSC";
                toTOMData.balance = _sysConfig.FTSHeartBeatTimeLocStatus.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FTSLocNoErrCycle != _sysConfig.FTSLocNoErrCycle) || (bUpClass))
            {
                toTOMData.paramKey = "FTSAC";
                toTOMData.balance = _sysConfig.FTSLocNoErrCycle.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The two calibration IP addresses are reported as separate keys.
            if ((lastConfig.RenriraPressCaliIpA != _sysConfig.RenriraPressCaliIpA) || (bUpClass))
            {
                toTOMData.paramKey = "ALIP";
                toTOMData.balance = _sysConfig.RenriraPressCaliIpA;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.RenriraPressCaliIpB != _sysConfig.RenriraPressCaliIpB) || (bUpClass))
            {
                toTOMData.paramKey = "BLIP";
                toTOMData.balance = _sysConfig.RenriraPressCaliIpB;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.DevOfflineAlarmUsed != _sysConfig.DevOfflineAlarmUsed) || (bUpClass))
            {
                toTOMData.paramKey = "DOA";
                toTOMData.balance = _sysConfig.DevOfflineAlarmUsed.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The fire-alarm block covers auto start, communication, IP, port, spray, interval,
            // heartbeat and auto spray, one key each.
            if ((lastConfig.FireAlarmIsAutoStart != _sysConfig.FireAlarmIsAutoStart) || (bUpClass))
            {
                toTOMData.paramKey = "WE1230";
                toTOMData.balance = _sysConfig.FireAlarmIsAutoStart.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.IsNo1230Communication != _sysConfig.IsNo1230Communication) || (bUpClass))
            {
                toTOMData.paramKey = "WC1230";
                toTOMData.balance = _sysConfig.IsNo1230Communication.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FireAlarmIP != _sysConfig.FireAlarmIP) || (bUpClass))
            {
                toTOMData.paramKey = "IP1230";
                toTOMData.balance = _sysConfig.FireAlarmIP;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FireAlarmPort != _sysConfig.FireAlarmPort) || (bUpClass))
            {
                toTOMData.paramKey = "SP1230";
                toTOMData.balance = _sysConfig.FireAlarmPort;
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.MachineSpray != _sysConfig.MachineSpray) || (bUpClass))
            {
                toTOMData.paramKey = "SMS";
                toTOMData.balance = _sysConfig.MachineSpray.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FireAlarmIntervalTime != _sysConfig.FireAlarmIntervalTime) || (bUpClass))
            {
                toTOMData.paramKey = "STI";
                toTOMData.balance = _sysConfig.FireAlarmIntervalTime.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FireAlarmIsUseHeartBeat != _sysConfig.FireAlarmIsUseHeartBeat) || (bUpClass))
            {
                toTOMData.paramKey = "HS1230";
                toTOMData.balance = _sysConfig.FireAlarmIsUseHeartBeat.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            if ((lastConfig.FireAlarmIsAutoSpray != _sysConfig.FireAlarmIsAutoSpray) || (bUpClass))
            {
                toTOMData.paramKey = "ASS";
                toTOMData.balance = _sysConfig.FireAlarmIsAutoSpray.ToString();
                BarcodeChanged.Add(toTOMData.Clone());
            }
            // The list is empty when nothing changed and bUpClass is false, which makes
            // SendDataToTOM return without sending.
            return BarcodeChanged;
        }
    }
}
