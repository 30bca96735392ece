/*
 * Lets an operator pick a new process stage for one fixture on the production line and, depending
 * on the start mode, give a formation name or tray code that is checked before the dialog closes
 * with OK. On load, the start mode selects which stage list fills the combo box, and the selected
 * stage decides which input fields are visible. The Set button then runs, in order: an optional
 * password check, recording the old and new stage, hardware-state checks for assembly-station
 * modes, a formation-name legality check, and a database check that the fixture belongs to that
 * formation name. The caller sets StartMode, CurrProgress, Client and the other properties before
 * showing the form, then reads CurrProgress, User, RunOnce, QueryFormationName and ExportDataNum
 * after it closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Common;
using Common.Resource;
using AutoLine;
using Network;
using System.Drawing;
using System.Collections.Generic;
using static Common.SystemSet;

namespace BTS.MiniCell352
{
    public partial class CustomStatus : Form
    {
        /// <summary>
        /// Drives almost every decision in the form: the stage list in Load, which fields are
        /// visible, the password exception and which validations run. It must be set before the
        /// form loads.
        /// </summary>
        public StartMode StartMode { get; set; }

        /// <summary>
        /// Only read in Load. The Set button is disabled only when both this and
        /// _enableForciblyExec are false.
        /// </summary>
        private bool _enableChangeProcess = true;
        public bool EnableChangeProcess
        {
            get { return _enableChangeProcess; }
            set { _enableChangeProcess = value; }
        }
        /// <summary>
        /// Controls whether the "execute current process" check box can be used. Load copies it to
        /// checkBoxRun.Enabled.
        /// </summary>
        private bool _enableForciblyExec = true;
        /// <summary>
        /// 是否显示强制执行当前流程
        /// </summary>
        public bool EnableForciblyExec
        {
            get { return _enableForciblyExec; }
            set { _enableForciblyExec = value; }
        }
        /// <summary>
        /// Holds the stage shown when the dialog opens. btnSet_Click overwrites it with the chosen
        /// stage, so after OK it carries the operator's choice back to the caller.
        /// </summary>
        private FixtureStatus.Progress _currProgress;
        /// <summary>
        /// Stage held before the last Set click. The assembly-station branch uses it to put the
        /// combo text back when a check rejects the change.
        /// </summary>
        private FixtureStatus.Progress _LastProgress;
        public FixtureStatus.Progress CurrProgress
        {
            get { return _currProgress; }
            set { _currProgress = value; }
        }
        /// <summary>
        /// Used for the password prompt, the logged-in user name, and the server version and IP
        /// used by the formation-name query.
        /// </summary>
        private Client _client;
        public Client Client {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Stays empty unless a password check succeeds in btnSet_Click. It then holds the client's
        /// current user name.
        /// </summary>
        private string _user = string.Empty;
        public string User
        {
            get { return _user; }
        }
        /// <summary>
        /// Read by the caller after the dialog closes to learn whether the operator asked to re-run
        /// the current process.
        /// </summary>
        public bool RunOnce
        {
            get { return checkBoxRun.Checked; }
        }

        /// <summary>
        /// Trimmed formation name or tray code. It is empty when nothing was entered, which the
        /// on-screen tip describes as exporting current rather than historical data.
        /// </summary>
        public string QueryFormationName
        {
            get {return txb_formationName.Text.Trim();}
        }

        /// <summary>
        /// Trimmed raw text of the export-count box. The designer limits that box to integers, at
        /// most two characters, with Min 0 and Max 99. The value is returned as a string, so the
        /// caller parses it.
        /// </summary>
        public string ExportDataNum
        {
            get { return limitTextBoxExportDataNum.Text.Trim(); }
        }
        //设置化成名的委托及其事件
        public delegate bool DelegateJudgeFormationNameLegalHandle(string sQueryFormationName);
        /// <summary>
        /// Optional validator supplied by the caller. When it is null, SetFormationVisible hides
        /// the formation field and btnSet_Click skips the legality check.
        /// </summary>
        public DelegateJudgeFormationNameLegalHandle JudgeFormationNameLegal;
        /// <summary>
        /// Read in btnSet_Click to decide whether the password prompt is skipped: debug client, the
        /// HealthCap start mode in the system settings, or SwitchNoPasswd.
        /// </summary>
        Common.SysConfigParam _sysConfig;
        /// <summary>
        /// One-based fixture number across the whole line. btnSet_Click splits it into a device
        /// number and a unit number using Config.FixCountEachDev.
        /// </summary>
        public int FixID //当前夹具ID
        { get; set; }
        /// <summary>
        /// Every fixture status that CheckCustomStatus walks through. If it is null there, the
        /// exception reaches btnSet_Click's inner catch, which logs it, shows it and rejects the
        /// change.
        /// </summary>
        private List<FixtureStatus> _listFixStatus;
        public List<FixtureStatus> ListFixStatus //系统下产线所有夹具的状态
        {
            get { return _listFixStatus; }
            set { _listFixStatus = value; }
        }
        /// <summary>
        /// Supplies the channel configuration and the per-fixture hardware condition that
        /// CheckCustomStatus reads.
        /// </summary>
        private AutoLine.AutoLine _autoLine;
        public AutoLine.AutoLine AutoLinee
        {
            get { return _autoLine; }
            set { _autoLine = value; }
        }
        /// <summary>
        /// Must be non-null with a non-zero FixCountEachDev in the modes that query the database.
        /// Otherwise the division in btnSet_Click throws, the outer catch logs it, and the dialog
        /// stays open.
        /// </summary>
        public AutoLineSysConfig Config { get; set; }
        /// <summary>
        /// Builds the designer controls first, so that the properties reading control state
        /// (RunOnce, QueryFormationName) are usable right after construction.
        /// </summary>
        public CustomStatus(Common.SysConfigParam sysConfig)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            _sysConfig = sysConfig;
        }
        /// <summary>
        /// Fills the stage combo for the current start mode, shows the current stage, applies the
        /// enable flags, then runs the selection handler once so field visibility matches the
        /// initial stage.
        /// </summary>
        private void CustomStatus_Load(object sender, EventArgs e)
        {
            FixtureStatus.Progress[] proArray;

            // Maps the start mode to its stage list. The first matching branch wins, several modes
            // share one list (QHAutoCap and DALRONOAutoCap both use DefaultProgressQHAutoCap), and
            // any mode not listed falls back to DefaultProgress. IsWX is tested partway down, so
            // modes matched earlier never reach it.
            if (StartMode == StartMode.StartModeCap001 ||
                StartMode == StartMode.StartModeCap002)
            {
                proArray = FixtureStatus.DefaultProgress10PPMSoc;
            }
            else if (StartMode == StartMode.Normal1PPM || StartMode == StartMode.WH1 || StartMode == StartMode.Normal1PPMSoc)//增加容量工装模式
                proArray = FixtureStatus.DefaultProgress10PPMFormCap;
            else if (StartMode == StartMode.StartModeDCR_From ||
                StartMode == StartMode.StartModeDCR_Cap)
            {
                proArray = FixtureStatus.DefaultProgress10PPMDcrSoc;
            }
            else if (StartMode == StartMode.Aging1PPM)
                proArray = FixtureStatus.DefaultProgressN2;
            else if (StartMode == StartMode.StartNHQNormalCap)
                proArray = FixtureStatus.DefaultProgressL52Form;
            else if (StartMode == StartMode.StartNHQCutCap)
                proArray = FixtureStatus.DefaultProgressL52Cap;
            else if (StartMode == StartMode.StartC2NormalCap)
                proArray = FixtureStatus.DefaultProgressC2Form;
            else if (StartMode == StartMode.StartC2CutCap)
                proArray = FixtureStatus.DefaultProgressC2Cap;
            else if (StartMode == StartMode.QH_SYSC_From ||
                StartMode == StartMode.StartSuper8CHSyCap)
                proArray = FixtureStatus.DefaultProgressQHSyForm;
            else if (StartMode == StartMode.StartQHAutoCap)
                proArray = FixtureStatus.DefaultProgressQHAutoCap;
            else if (StartMode == StartMode.StartDALRONOAutoCap)
                proArray = FixtureStatus.DefaultProgressQHAutoCap;
            else if (StartMode == StartMode.StartQHManualCap)
                proArray = FixtureStatus.DefaultProgressQHManualCap;

            else if (StartMode == StartMode._3PT_NormalCap)
                proArray = FixtureStatus.DefaultProgress3PTForm;
            else if (StartMode == StartMode._3PT_CutCap)
                proArray = FixtureStatus.DefaultProgress3PTCap;
            else if (StartMode == StartMode.StartModeKB_PRIRALOR)
                proArray = FixtureStatus.DefaultProgressKB;
            else if (StartMode == StartMode.StartModePRIRALOR8Ch)
                proArray = FixtureStatus.DefaultProgressPriralor8Ch;
            else if (IsWX(StartMode))
                proArray = FixtureStatus.DefaultProgressWX;
            else if (StartMode == StartMode.StartModeMJYlBbsycx)
                proArray = FixtureStatus.DefaultProgressJNDCR;
            else if (StartMode == StartMode.StartModeBltd_Chh_Ly_M)
                proArray = FixtureStatus.DefaultProgressShortingM_AUTO;
            else if (StartMode == StartMode.StartModeQUAVILOR)
                proArray = FixtureStatus.DefaultProgressC2_general;
            else if (StartMode == StartMode.StartModeKX_Form || StartMode == StartMode.StartModeKX_Cap ||
                StartMode == StartMode.StartModePriralor_DCR_Fake || StartMode == StartMode.StartModeDFD_DCR)
                proArray = FixtureStatus.DefaultProgressDFDdcr;
            else if (StartMode == StartMode.StartModeJQ_JIBB)
                proArray = FixtureStatus.DefaultProgressJQDCIR;
            else if (StartMode == StartMode.StartModeML_Fake|| StartMode == StartMode.StartModeML_Cap)
                proArray = FixtureStatus.DefaultProgressML;
            else if (StartMode == StartMode.StartModeHealthCap || StartMode == StartMode.StartModeHealthFake ||
                StartMode == StartMode.StartModeM46_Fake || StartMode == StartMode.StartModeM46_Cap || StartMode == StartMode.StartModeQYSC)
                proArray = FixtureStatus.DefaultProgressGARDELIX;
            else if (StartMode == StartMode.StartModeDALRONO256_Fake)
                proArray = FixtureStatus.DefaultProgressDALRONO256;
            else if (StartMode == StartMode.MiniCell352 || StartMode == StartMode.MiniCell352ProcessingPosition ||
                StartMode == StartMode.MiniCell352_ML)
                proArray = FixtureStatus.DefaultProgressMiniCell352;
            else if (StartMode == StartMode.StartModeJMYWGZ || StartMode == StartMode.StartModeJMYW_ScCap ||
                StartMode == StartMode.StartModeJMYW_WXS)
                proArray = FixtureStatus.DefaultProgressJMYW;
            else if (StartMode == StartMode.StartModeLehman)
                proArray= FixtureStatus.DefaultProgressELTENOShell;
            else if (StartMode == StartMode.StartModeLehmanCap)
                proArray = FixtureStatus.DefaultProgressELTENOShellCap;
            else if (StartMode == StartMode.StartModeAgingN2 ||StartMode == StartMode.StartModeDCR_AHLS_AF  ||
                StartMode == StartMode.StartModeJalsatoTrd_AHLS_AF|| StartMode == StartMode.SOC_DEMO)
                proArray = FixtureStatus.DefaultProgressAHLSShellForm;
            else if (StartMode == StartMode.StartModeAgingN2_Cap)
                proArray = FixtureStatus.DefaultProgressAHLSShellCap;
            else if (StartMode == StartMode.StartModeAHLS_N2ClampSoft || StartMode == StartMode.StartModeAHLS_N2PumpSoft)
                proArray = FixtureStatus.DefaultAHLSSoftProgress;
            else if (StartMode == StartMode.TFE_Shorting_FAKE)
                proArray = FixtureStatus.DefaultProgressShortingTFE;
            else if (StartMode == StartMode.StartModeHX1PPM)
                proArray = FixtureStatus.DefaultProgressHX4_DCR;
            else if (StartMode == StartMode.Xjtn_Func_1PPM)
                proArray = FixtureStatus.DefaultProgressXJTN;
            else if (StartMode == StartMode.StartModeKX_1PPM)
                proArray = FixtureStatus.DefaultProgressKX_From;
            else if (StartMode == StartMode.StartModePRIRALOR)
                proArray = FixtureStatus.DefaultProgressPRIRALOR;
            else if (StartMode == StartMode.StartModePRIRALOR_1PPM)
                proArray = FixtureStatus.DefaultProgressPRIRALOR_From;
            else if (StartMode == StartMode.StartModePRIRALOR_Cap)
                proArray = FixtureStatus.DefaultProgressPRIRALOR_Cap;
            else if (StartMode == StartMode.MC1515ProjVoltage1PPM || StartMode == StartMode.SHORTING || StartMode == StartMode.MTW_NTY||StartMode == StartMode.PET180601Y)
                proArray = FixtureStatus.DefaultProgressMTW;
            else if (StartMode == StartMode.StartModePief144NTest)
                proArray = FixtureStatus.DefaultProgressPief144;
            else if (StartMode == StartMode.StartModeDALRONO_SCM197)
                proArray = FixtureStatus.DefaultProgress_DALRONO_SCM197;
            else if (StartMode == StartMode.StartModeDALRONO_Shorting)
                proArray = FixtureStatus.DefaultProgressDALRONO_Shorting;
            else if (StartMode == StartMode.StartModeAwlt1PPM || StartMode == StartMode.StartModeAWLTAging)
                proArray = FixtureStatus.DefaultProgressAWLT;
            else if (StartMode == StartMode.StartModeWH_LT_Auto)
                proArray = FixtureStatus.DefaultProgressWH_LT_Auto;
            else if (StartMode == StartMode.StartModeShengYao)
                proArray = FixtureStatus.DefaultProgressGARRIVAN;
            else if (StartMode == StartMode.StartModeXASF)
                proArray = FixtureStatus.DefaultProgressXASF;
            else if (StartMode == StartMode.StartModeDTI)
                proArray = FixtureStatus.DefaultProgressQuabeDor;
            else
                proArray = FixtureStatus.DefaultProgress;
            // With progNull as the current stage, str stays empty and the combo shows no stage
            // text.
            string str = "";
            if (_currProgress != FixtureStatus.Progress.progNull)
            {
                str = FixtureStatus.Text(_currProgress);
            }
            // Each stage is added by its display text. The rest of the form converts back with
            // TextToProgress, so the combo holds only text, never enum values.
            foreach (FixtureStatus.Progress zch in proArray)
            {
                comboBoxStatus.Items.Add(FixtureStatus.Text(zch));
            }
            comboBoxStatus.Text = str;
            // The check box is only disabled here, never hidden. A value set before load still
            // shows on screen.
            checkBoxRun.Enabled = _enableForciblyExec;
            if (!_enableChangeProcess && !_enableForciblyExec)
            {
                btnSet.Enabled = false;
            }
            // Called directly with null arguments because the handler uses neither. This makes
            // sure the formation, tray-code and export fields are shown or hidden for the initial
            // stage.
            comboBoxStatus_SelectedIndexChanged(null, null);
        }

        
        /// <summary>
        /// Validates the chosen stage and closes with OK when every check for the current start
        /// mode passes. Any failing check returns early and leaves the dialog open. Any exception
        /// inside is only logged, with no message shown and no result set.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // In this method, true means "skip the password prompt", not "check the password".
                bool bCheckLevel =    false;
                // The HealthCap test reads the start mode from the system settings, not from the
                // StartMode property of this form.
                if (TestSimuIni.IsBTSClientDebug() || _sysConfig.sysSet.StartModee == StartMode.StartModeHealthCap)
                { //调试模式不需要检测密码
                    bCheckLevel = true;
                }
                else
                {
                    bCheckLevel = _sysConfig.sysSet.SwitchNoPasswd;
                }
                // In HX1PPM mode, choosing PutUp with a non-blank tray code forces the password
                // prompt even when debug mode or SwitchNoPasswd would skip it.
                if (StartMode == StartMode.StartModeHX1PPM)
                {
                    if (FixtureStatus.Progress.PutUp == FixtureStatus.TextToProgress(comboBoxStatus.Text))
                    {
                        if (!string.IsNullOrWhiteSpace(txb_formationName.Text))
                        {
                            bCheckLevel = false;
                        }
                    }
                }
                if (!bCheckLevel) //开机免密码
                {
                    // The permission asked for depends on the request. Changing the stage needs
                    // ChangeProcess. Keeping the stage with the run box ticked needs ForciblyExec.
                    // Keeping the stage without it still needs a password under the undefine type.
                    // A failed or cancelled prompt leaves the dialog open with nothing changed.
                    if (FixtureStatus.TextToProgress(comboBoxStatus.Text) != _currProgress)//修改化成阶段
                    {
                        if (UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd,
                            UserManager.type.ChangeProcess))
                        {
                        }
                        else{
                            return;
                        }
                    }
                    else if (checkBoxRun.Checked)
                    {
                        if (UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd,
                            UserManager.type.ForciblyExec))
                        {
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, 
                            UserManager.type.undefine))
                        {
                        }
                        else
                        {
                            return;
                        }
                    }
                    // Only set when a prompt succeeded. When the prompt is skipped, User keeps its
                    // previous value, which starts out empty.
                    _user = _client.CurrUserName;
                }

                // The new stage is stored before the checks below, because CheckCustomStatus reads
                // it through CurrProgress. The previous value is kept so the combo text can be
                // restored on rejection.
                _LastProgress = _currProgress;
                _currProgress = FixtureStatus.TextToProgress(comboBoxStatus.Text);

                // Assembly-station modes check the live fixture hardware state before the stage
                // can change.
                if (SystemSet.IsLY3PtProj(StartMode)) //装配工站
                {
                    try
                    {
                        string err;
                        // An exception thrown inside the check is logged and rejects the stage
                        // change, the same as a failed check.
                        if (!CheckCustomStatus(out err))
                        {
                            // On rejection only the combo text is put back to _LastProgress. The
                            // method returns without closing.
                            MessageBox.Show(err, Common.Resource.Resource.error,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            comboBoxStatus.Text = FixtureStatus.Text(_LastProgress);
                            return;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception from the hardware check, including a null fixture list, is
                        // logged, shown to the operator and handled like a failed check.
                        LogFile.LogErr(ex.Message);
                        MessageBox.Show(ex.Message, Common.Resource.Resource.error,
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        comboBoxStatus.Text = FixtureStatus.Text(_LastProgress);
                        return;
                    }
                }

                // Modes in which a non-blank formation name must pass the caller's validator. A
                // blank name skips the check, and so does a null validator.
                if (StartMode == StartMode.MiniCell352 || 
                    StartMode == StartMode.StartMode__allAni ||
                    StartMode == StartMode.StartModeKX_Form ||
                    StartMode == StartMode.StartModeKX_Cap ||
                    StartMode == StartMode.StartModePief144NTest ||
                    StartMode == StartMode.Voltage1PPM||
                    StartMode == StartMode.SHORTING ||
                    StartMode == StartMode.TFE_Shorting_FAKE ||
                    StartMode == StartMode.MiniCell352ProcessingPosition ||
                    StartMode == StartMode.TS_HX_SH_300AHPack ||
                    StartMode == StartMode.StartModeShorting||
                    StartMode == StartMode.LfpN2Ageing ||
                    StartMode == StartMode.MiniCell352_ML ||
                    StartMode == StartMode.MC1515ProjVoltage1PPM ||
                    StartMode == StartMode.MTW_NTY || 
                    StartMode == StartMode.PET180601Y ||
                    StartMode == StartMode.StartModePET180601Y)
                {
                    if (!string.IsNullOrWhiteSpace(txb_formationName.Text))
                    {
                        if (JudgeFormationNameLegal != null) //加载化成名合法性判断委托
                        {
                            // An illegal name shows a red hint, clears the field and moves focus
                            // there so the operator can retype. The dialog stays open.
                            if (!JudgeFormationNameLegal(txb_formationName.Text))
                            {
                                lb_formationWarningText.Text = string.Format("(请输入合法的化成名)");
                                lb_formationWarningText.ForeColor = Color.Red;
                                txb_formationName.Text = "";
                                txb_formationName.Focus();
                                return;
                            }
                            else
                            {
                                lb_formationWarningText.Text = "";
                            }
                        }
                    }
                }
                // Modes in which a non-blank formation name must match database records that
                // include this fixture's device and unit.
                if (StartMode == StartMode.Aging1PPM || IsQHAutoProject(StartMode) || 
                    IsL52AutoProject(StartMode) || IsC2AutoProject(StartMode) ||
                    StartMode == StartMode.StartModeBltd_Chh_Ly_M||
                    StartMode == StartMode.StartModeQUAVILOR)
                {
                    if (!string.IsNullOrWhiteSpace(txb_formationName.Text))
                    {
                        List<string> strDevAndUnitList = new List<string>();//存储该化成名所有的“设备号_单元号”
                        // A failed lookup, whether from no rows or an exception, gets one generic
                        // message, because GetN2devAndUnit only returns false.
                        if (!GetN2devAndUnit(txb_formationName.Text, ref strDevAndUnitList))
                        {
                            MessageBox.Show(Common.Resource.Resource.getDevUnitFailByFormName,
     Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        else
                        {
                             
                            // Converts the line-wide one-based FixID into a device number and a
                            // unit number within that device. For example, FixID 7 with
                            // FixCountEachDev 4 gives device (6/4)+1 = 2 and unit (6%4)+1 = 3, so
                            // the key is "2_3".
                            int devID = (FixID - 1) / this.Config.FixCountEachDev + 1;
                            int fixID = (FixID - 1) % this.Config.FixCountEachDev + 1;
                            string strDev_Unit = string.Format("{0}_{1}", devID, fixID);
                            // The key has to match the "dev_unit" form built in GetN2devAndUnit.
                            // If the fixture is not among the recorded ones, the message lists all
                            // recorded pairs so the operator can see where that formation ran.
                            if (!strDevAndUnitList.Contains(strDev_Unit))
                            {
                                string strDevAndUnit = string.Empty;
                                foreach (var item in strDevAndUnitList)
                                {
                                    // Joins the pairs with single spaces. A trailing space is left
                                    // at the end.
                                    strDevAndUnit = strDevAndUnit + item + " ";
                                }
                                MessageBox.Show(string.Format(Common.Resource.ResourceN.customStatusTipFormat1, devID, fixID, strDevAndUnit),
                                    Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }          
                // Only reached when every check that applies to the start mode has passed. This is
                // the only path that sets DialogResult to OK.
                Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The full exception text is logged with the method name as a prefix. No message
                // box appears here.
                LogFile.LogErr("btnSet_Click" + ex.ToString());
            }
        }
        /// <summary>
        /// 获取化成名对应的设备号和单元号的值;返回false代表异常退出，返回true代表正常退出
        /// </summary>
        private bool GetN2devAndUnit(string strFormationName, ref List<string> listStrDevAndUnit)
        {
            // Uses the server version to choose the table. Servers at or above VERSION_2048 keep
            // formation records in "test", older ones in "test_note".
            try
            {
                string strTableName = "test_note";
                if (_client.SvrVersion >= Common.Version.ServerVersion.VERSION_2048)//高版本
                {
                    strTableName = "test";
                }
                // The name goes through MySqlHelper.EscapeString before it is placed inside the
                // single quotes. The table name comes only from the two literals above.
                string strQueryFormationNameSql = string.Format("SELECT * FROM `{0}` WHERE test_name = '{1}'", strTableName, global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strFormationName));
                DataView dvNow = MySqlHelper.Execute(_client.SvrIP, strQueryFormationNameSql, false);
                // Both a null result and zero rows are logged with the SQL text and reported as
                // failure.
                if (dvNow == null || dvNow.Count <= 0)
                {
                    LogFile.LogErr(string.Format("执行数据库语句:{0};查询结果为空", strQueryFormationNameSql));
                    return false;
                }
                else//取出数据表中的数据，存储到listStr中
                {
                    for (int i = 0; i < dvNow.Count; i++)
                    {
                        // Each row adds a "device_unit" string. A formation that ran across
                        // several units yields several entries.
                        UInt16 devID = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(dvNow, i, "dev_uid"));//根据dev_uid获取设备号，因为数据库里存储的是dev_uid
                        byte unitID = Sql.ParseByte(dvNow, i, "unit_id");
                        string strDevAndUnit = string.Format("{0}_{1}", devID, unitID);
                        // Identical pairs from different rows are added once only, so the list
                        // holds distinct pairs in the order first seen.
                        if (!listStrDevAndUnit.Contains(strDevAndUnit))
                        {
                            listStrDevAndUnit.Add(strDevAndUnit);
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from the query or from parsing a column, is logged
                // with only its message and reported as an ordinary failure.
                LogFile.LogErr("产线状态--获取设备号和单元号时异常：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 设置化成名称输入框是否可用
        /// </summary>
        private void SetFormationVisible(bool bVisible)
        {
            // The requested visibility is overridden to hidden when no validator is set or the
            // start mode is not one of those that use a formation name. The field can therefore
            // only appear when both hold.
            if ((JudgeFormationNameLegal == null) ||
                    (StartMode != StartMode.MiniCell352 && StartMode != StartMode.StartMode__allAni &&
                    StartMode != StartMode.MiniCell352ProcessingPosition &&
                    StartMode != StartMode.Aging1PPM && !IsQHAutoProject(StartMode) &&
                    !IsL52AutoProject(StartMode) && !IsC2AutoProject(StartMode) &&
                    StartMode != StartMode.StartModeBltd_Chh_Ly_M &&
                    StartMode != StartMode.StartModeQUAVILOR &&
                    StartMode != StartMode.StartModeKX_Form && StartMode != StartMode.StartModeKX_Cap &&
                    StartMode != StartMode.StartModePief144NTest && StartMode != StartMode.Voltage1PPM &&
                    StartMode != StartMode.TFE_Shorting_FAKE && StartMode != StartMode.SHORTING &&
                    StartMode != StartMode.TS_HX_SH_300AHPack && StartMode != StartMode.StartModeShorting &&
                    StartMode != StartMode.LfpN2Ageing && StartMode != StartMode.MiniCell352_ML &&
                    StartMode != StartMode.MC1515ProjVoltage1PPM && StartMode != StartMode.MTW_NTY &&
                    StartMode != StartMode.PET180601Y && StartMode != StartMode.StartModeDALRONO_SCM197 &&
                     StartMode != StartMode.StartModePET180601Y))
            {
                bVisible = false;
            }

            // The input box, its label, the warning label and the tip always share one visibility.
            txb_formationName.Visible = bVisible;
            lb_formationText.Visible = bVisible;
            lb_formationWarningText.Visible = bVisible;
            lb_formationTips.Visible = bVisible;
            // This list is narrower than the one above, for example it leaves out KX_Form and
            // DALRONO_SCM197. bVisible may already have been forced false above, so the export count
            // is never shown while the formation field is hidden.
            if (StartMode != StartMode.MiniCell352 &&
                StartMode != StartMode.StartMode__allAni &&
                StartMode != StartMode.MiniCell352ProcessingPosition &&
                StartMode != StartMode.StartModeKX_Cap &&
                StartMode != StartMode.StartModePief144NTest &&
                StartMode != StartMode.Voltage1PPM &&
                StartMode != StartMode.SHORTING &&
                StartMode != StartMode.TS_HX_SH_300AHPack &&
                StartMode != StartMode.StartModeShorting &&
                StartMode != StartMode.LfpN2Ageing &&
                StartMode != StartMode.MiniCell352_ML &&
                StartMode != StartMode.MC1515ProjVoltage1PPM &&
                StartMode != StartMode.MTW_NTY &&
                StartMode != StartMode.PET180601Y &&
                StartMode != StartMode.StartModePET180601Y)
            {
                bVisible = false;
            }
            // Export count visibility follows bVisible after both overrides above.
            lb_ExportDataText.Visible = bVisible;
            limitTextBoxExportDataNum.Visible = bVisible;

        }
        /// <summary>
        /// HX1PPM form of the visibility rule. The formation text box is reused as the tray-code
        /// input (RefreshLanguage relabels it), and warnings, tips and the export count are hidden
        /// in every case.
        /// </summary>
        private void SetTrayCode(bool bVisible)
        {
            txb_formationName.Visible = bVisible;
            lb_formationText.Visible = bVisible;
            lb_formationWarningText.Visible = false;
            lb_formationTips.Visible = false;
            lb_ExportDataText.Visible = false;
            limitTextBoxExportDataNum.Visible = false;
        }
        /// <summary>
        /// Runs on every stage change and once from Load. HX1PPM shows the input only for PutUp.
        /// All other modes ask for it only when Over1Ppm is selected, and SetFormationVisible may
        /// still hide it.
        /// </summary>
        private void comboBoxStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StartMode == StartMode.StartModeHX1PPM)
            {
                SetTrayCode(FixtureStatus.Progress.PutUp == FixtureStatus.TextToProgress(comboBoxStatus.Text));
            }
            else
                SetFormationVisible(FixtureStatus.Progress.Over1Ppm == FixtureStatus.TextToProgress(comboBoxStatus.Text));
        }

        /// <summary>
        /// Only clears the warning once the text becomes legal. The warning itself is set only by
        /// btnSet_Click, so typing an illegal name shows nothing until Set is pressed.
        /// </summary>
        private void txb_formationName_TextChanged(object sender, EventArgs e)
        {
            if (JudgeFormationNameLegal != null)
            {
                if (JudgeFormationNameLegal(txb_formationName.Text))
                {
                    lb_formationWarningText.Text = "";
                }
            }
        }

        /// <summary>
        /// Checks the newly chosen stage against the live condition of every fixture in
        /// _listFixStatus and stops at the first fixture that fails. An empty list passes. A
        /// fixture with no channel configuration fails with strErr left empty. Stages not listed
        /// below pass without hardware checks.
        /// </summary>
        private bool CheckCustomStatus(out string strErr)
        {
            strErr = string.Empty;
            foreach (FixtureStatus fixStatus in _listFixStatus)
            {
                // Channel configuration is indexed from zero, so the one-based FixtureID is
                // reduced by one. The first entry's DevID identifies the device whose condition is
                // read.
                List<FixtureConfig> configList = _autoLine.Config.GetChlConfig(fixStatus.FixtureID - 1);
                if (configList == null || configList.Count < 1)
                {
                    return false;
                }
                AutoLine.AutoLine.ProgressCnd cnd;
                cnd = AutoLinee.GetProgressCnd(fixStatus, configList[0].DevID);
                // Scanning the barcode requires the fire door closed and the press open. No tray
                // is needed.
                if (FixtureStatus.Progress.ScanBcr == CurrProgress)
                {
                    if (!cnd.bFireDoorClose)
                    {
                        strErr = string.Format("防火门未处于关闭状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                    else if (!cnd.bOpen)
                    {
                        strErr = string.Format("压床未处于张开状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.LowerStay == CurrProgress)
                {
                    if (!cnd.bHaveMaterial)
                    {
                        strErr = string.Format("无托盘，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.PutUp == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.VsInitiate == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.CheckVolAndConn == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.CheckVolAndConnOk == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.CloseVSwitch == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bOpen)
                    {
                        strErr = string.Format("压床未处于张开状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                    else if (!cnd.bSolenoidClose)
                    {
                        strErr = string.Format("压床上升电磁阀未处于关闭状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.WaitNormal == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.ExceptionStop == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.Stay == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.OcvStay == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.Over1Ppm == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.StepStay == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.TemStay == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.S3PTWait == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.Using == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.NormalStay == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.Jumping == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bClose)//压床已闭合？
                    {
                        strErr = string.Format("压床未处于闭合状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
                else if (FixtureStatus.Progress.PutDown == CurrProgress)
                {
                    if (!checkMaterialAndInplace(cnd, out strErr))
                    {
                        return false;
                    }
                    else if (!cnd.bFireDoorClose)
                    {
                        strErr = string.Format("防火门未处于关闭状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                    else if (!cnd.bOpen)
                    {
                        strErr = string.Format("压床未处于张开状态，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                        return false;
                    }
                }
            }
           

            return true;
        }
        /// <summary>
        /// Shared tray check. Presence is tested before position, so a missing tray reports "no
        /// tray" and never "not in place". Messages name the chosen stage through _currProgress.
        /// </summary>
        private bool checkMaterialAndInplace(AutoLine.AutoLine.ProgressCnd cnd, out string strErr)
        {
            strErr = string.Empty;
            if (!cnd.bHaveMaterial)
            {
                strErr = string.Format("无托盘，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                return false;
            }
            if (!cnd.bInplace)
            {
                strErr = string.Format("托盘未到位，不能跳转到{0}状态", FixtureStatus.Text(_currProgress));
                return false;
            }
            return true;
        }
        //调整语言
        public void RefreshLanguage()
        {
            // HX1PPM labels the shared input as a tray code, and other modes label it as the
            // formation name. StartMode must therefore be set before this is called.
            if(this.StartMode == StartMode.StartModeHX1PPM)
            {
                this.lb_formationText.Text = Common.Resource.Resource.TrayCode + ":";
            }
            else
            {
                this.lb_formationText.Text = Common.Resource.Resource.OutputStatText1 + ":";
            }
            this.lb_ExportDataText.Text = Common.Resource.Resource.ExportTimes+":";
            this.btnSet.Text = Common.Resource.Resource.set;
            this.checkBoxRun.Text = Common.Resource.Resource.ExecuteCurrentProcess;
            this.lblStatus.Text = Common.Resource.Resource.status + ":";
            this.lb_formationTips.Text = Common.Resource.Resource.formationTips;
            this.Text = Common.Resource.Resource.ProductionLineStatus;
        }

        /// <summary>
        /// Permission lookup for the logged-in user. It returns false without asking UserManager
        /// when there is no client, the client is disconnected, or nobody is logged in, and
        /// otherwise passes the user's admin flag and permission set.
        /// </summary>
        private bool Allow(UserManager.type t)
        {
            if (Client == null)
                return false;
            if (!Client.Connected)
                return false;
            if (!Client.IsUserLogin)
                return false;
            return UserManager.Allow(this.Client.UserGroup.IsAdmin, this.Client.UserGroup.Popedom, t, false);
        }
    }
}
