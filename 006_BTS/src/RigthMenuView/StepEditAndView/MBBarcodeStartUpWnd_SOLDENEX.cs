/*
 * Runs a barcode-driven start for a set of channels: the grid gets one row per channel in listChl,
 * the operator types a barcode in each row, picks a battery type and an XML step file, then
 * presses Start. btnStart_Click collects the barcodes (GetBarcode), posts them to the configured
 * process-check URL (ProcessCheckBurnIn), and then, per channel, loads the step file
 * (GetStepInFolder) and sends it (SendStartStep). GetStepInFolder sets _formationName, which
 * SendStartStep and BackupBarcode then use to build their output folder, so they must run in that
 * order for the same channel. listChl, config and Client must be set before the form loads.
 */
using Common;
using Network;
using Steps;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Helper;
using Newtonsoft.Json;
using Common.Resource;

namespace BTS.RigthMenuView.StepEditAndView
{
    public partial class MBBarcodeStartUpWnd_SOLDENEX: Form
    {
        #region 字段

        /// <summary>
        /// Supplies sysSet values: the default formation folder, the byte-code path for loading
        /// steps and the bus index map flag passed on send.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// The connection used to look up devices and send the start command; SendStartStep refuses
        /// to send when it is null or not connected.
        /// </summary>
        private Client _client;

        /// <summary>
        /// Set by GetStepInFolder for the channel being processed and read by SendStartStep and
        /// BackupBarcode to name the output folder.
        /// </summary>
        private string _formationName = "";
        /// <summary>
        /// Read on Load for the battery types and later for FixCountEachDev, the backup share path,
        /// the interface address and the debug/log flags; Load dereferences it, so it must be
        /// assigned before the form is shown.
        /// </summary>
        public AutoLine.AutoLineSysConfig config;

        #endregion

        #region 属性

        /// <summary>
        /// Each entry becomes one grid row; Start iterates all of them, while the step viewer uses
        /// only the first.
        /// </summary>
        public List<Common.Channel> listChl { get; set; }

        /// <summary>
        /// Refilled by GetBarcode on every Start, one entry per grid row that has a non-blank
        /// barcode.
        /// </summary>
        private List<BarCode> _listBarCodeContent = new List<BarCode>();

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }
        #endregion

        public MBBarcodeStartUpWnd_SOLDENEX()
        {
            // Controls must exist before RefreshLanguage overwrites their designer texts.
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this.RefreshLanguage();
        }

        /// <summary>
        ///     刷新语言
        /// </summary>
        public void RefreshLanguage()
        {
            lblPath.Text = Common.Resource.Resource.FlowDir + ":";
            btnStart.Text = Common.Resource.Resource.start;
            lblBarCodeType.Text = Common.Resource.Resource.batteryType;
            btnSetp.Text = Common.Resource.Resource.LookStep;
            colDevNum.HeaderText = Common.Resource.Resource.devID;
            colBar.HeaderText = Common.Resource.Resource.barcode;
        }
        /// <summary>
        /// Only offers .xml files; the chosen path is persisted to the ini only after a Start pass
        /// over all channels completes.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            var open = new OpenFileDialog();
            open.Filter = Resource.StepFile + "|*.xml";
            open.RestoreDirectory = true;
            if (open.ShowDialog() == DialogResult.OK)
            {
                txtProcessPath.Text = open.FileName;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // If reading the grid throws, the dialog closes without sending anything.
            if(!GetBarcode())
            {
                this.Close();
                return;
            }
            // With no barcodes entered, the dialog stays open so the operator can fill them in.
            if (_listBarCodeContent == null || _listBarCodeContent.Count == 0)
            {
                MessageBox.Show(Common.Resource.Resource.FTW0Send1, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A rejected or failed process check closes the dialog; nothing is sent.
            if (!ProcessCheckBurnIn())
            {
                this.Close();
                return;
            }
            // false selects the spinning dot style without percentage text.
            ShowSendStepProgress(false);
            foreach (Common.Channel chl in listChl)
            {
                // The step is reloaded for each channel so each gets its own formation name,
                // serial number and backup folder.
                var step = GetStepInFolder(txtProcessPath.Text, chl);
                if (step == null)
                {
                    // Stops at the first channel whose step cannot be loaded; channels before it
                    // have already been sent, and the path is not saved.
                    return;
                }
                SendStartStep(step,chl);
                MBBarcodeStartUpWnd.Delay(2);
            }
            // Load reads this key back to prefill the path next time.
            WriteIni(@"ProcessPath", txtProcessPath.Text);
            this.Close();
        }

        /// <summary>
        /// 向连接的设备发送启动指令
        /// </summary>
        /// <returns></returns>
        private bool SendStartStep(Common.Step stepData,Common.Channel chl)
        {
            try
            {
                // The server check comes first so an offline server is reported even for channels
                // that would be skipped.
                if (_client == null || !_client.Connected)
                {
                    MessageBox.Show(Common.Resource.Resource.StartupTestFailedServerOffline, Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                List<Common.BarcodeDefine> list = new List<Common.BarcodeDefine>();
                // Channels that are offline, or whose auxiliary link is offline, or whose work
                // type disallows starting, return false without a message.
                if (!chl.IsOnline || !chl.IsAuxOnline)
                {
                    return false;
                }
                if (!WorkType.AllowStart(chl.WorkTypee))
                {
                    return false;
                }
                
                // Matches by device, unit and channel IDs compared as integers, since BarCode
                // holds them as strings; for example a channel with DevID 2, UnitID 1, ChlID 5
                // matches a BarCode with "2", "1", "5". Blank barcodes are excluded.
                var BarCodeMessage = _listBarCodeContent.Where(f => Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) && Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID)
                                     && Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID) && !string.IsNullOrWhiteSpace(f.Barcode));
                // Only the first matching barcode is used.
                if (BarCodeMessage.Count() > 0)
                {
                    var define = new Common.BarcodeDefine();
                    define.Barcode = BarCodeMessage.ToList()[0].Barcode;
                    define.DevID = chl.DevID;
                    define.DevType = (byte)chl.DevType;
                    define.UnitID = chl.UnitID;
                    define.ChlID = chl.ChlID;
                    list.Add(define);
                }
                // When no barcode matched, list is empty and indexing it throws; the catch below
                // logs it and returns false.
                stepData.Remark = list[0].Barcode;
                // A non-blank message from LoadSimFile means the step cannot be sent and is shown
                // as the error.
                string msg = SimFile.LoadSimFile(stepData);
                if(!string.IsNullOrWhiteSpace(msg))
                {
                    MessageBox.Show(msg, Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                Device d = _client.LookForDev(chl.DevType, chl.DevID);
                // Checks the step against the device found by type and ID; any entries in
                // ListCheckErr block the send.
                stepData.CheckZwjVer(d);
                if (stepData.ListCheckErr.Count > 0)
                {
                    MessageBox.Show(stepData.GetCheckZwjVerStr(stepData.ListCheckErr), Common.Resource.Resource.error);
                    return false;
                }
                #region LogAction -- 工步文件备份及启动日志
                // The folder is DefaultFormPath followed directly by the formation name
                // GetStepInFolder produced for this channel.
                string strDir = _sysConfig.sysSet.DefaultFormPath + _formationName;
                DirectoryInfo d1 = new DirectoryInfo(strDir);
                d1.Create(); //创建文件夹
                // A failed step-file backup is only logged; the start still goes ahead.
                if (!XmlStep.SaveStepFile(strDir + "\\" + stepData.StepFileName, stepData, MainFrame.Title))
                {
                    LogFile.LogErr(Common.Resource.Resource.MBStartBackUPError);
                }
                #endregion
                // Writes the barcode CSV into the same formation folder before the send.
                BackupBarcode(chl);
                // Groups by DevUid so each device receives one start call; here list holds at most
                // one entry, so at most one group.
                var groups = from table in list
                             group table by table.DevUid into newtable
                             select newtable;
                foreach (var groupTable in groups)
                {
                    // GlobalPrt is reloaded right before each send.
                    stepData.GlobalPrt = SysGlobalPrt.Load();
                    var deflist = groupTable.ToList();
                    _client.SendStartStep((DevType.type)deflist[0].DevType, deflist[0].DevID, stepData, deflist, SysConfig, null, null, SysConfig.sysSet.IsBusIndexMap);
                    LogAction.WriteLine(LogAction.LogType.IIAS102, _client.UserInfo.UserStr, " ", deflist);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception in the checks or the send is logged and reported as false.
                LogFile.LogErr("SendStartStep()" + ex.ToString());
                return false;
            }
        }

        private void BackupBarcode(Common.Channel chl)
        {
            // One CSV per device ID, named Fixture plus the DevID, inside the formation folder.
            string FileName = string.Format(@"{0}{1}\Fixture{2}.csv", _sysConfig.sysSet.DefaultFormPath, _formationName,chl.DevID);
            CsvStreamWriter csvBackup = new CsvStreamWriter(FileName);
            // Row 1 holds the headers, row 2 the data for this one channel.
            csvBackup[1, 1] = @"Serial_Num";
            csvBackup[1, 2] = @"Barcode";
            csvBackup[1, 3] = @"Retest";
            csvBackup[1, 4] = @"Dev";
            csvBackup[1, 5] = @"Unit";
            csvBackup[1, 6] = @"Chl";
            _client.LookForChls(chl.DevType, chl.DevID);
            
            // Unlike SendStartStep this match does not skip blank barcodes; no match leaves the
            // Barcode cell empty.
            var BarCodeMessage = _listBarCodeContent.Where(f => Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) && Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID)
                                     && Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID));
            // Serial number is always 1 and Retest always 0 for this single-row file.
            csvBackup[2, 1] = (1).ToString();
            if (BarCodeMessage.Count() > 0)
            {
                csvBackup[2, 2] = BarCodeMessage.ToList()[0].Barcode; ;
            }
            else
            {
                csvBackup[2, 2] = "";
            }
            csvBackup[2, 3] = "0";
            csvBackup[2, 4] = chl.DevID.ToString();
            csvBackup[2, 5] = chl.UnitID.ToString();
            csvBackup[2, 6] = chl.ChlID.ToString();
            csvBackup.Save(false);
            LogFile.LogHit(string.Format(Resource1.MBstartBarcodeSavePosition, FileName));
        }

        /// <summary>
        /// 获取扫码的数据
        /// </summary>
        /// <returns></returns>
        private bool GetBarcode()
        {
            // Cleared first so a repeated Start does not keep barcodes from an earlier attempt.
            _listBarCodeContent.Clear();
            try
            {
                for (int i = 0; i < dataGridViewManageBarcode.Rows.Count; i++)
                {
                    // Cell 0 holds the Channel object that Load put there, so the cast recovers
                    // it; any other value becomes null and the row is skipped.
                    Common.Channel chl = dataGridViewManageBarcode.Rows[i].Cells[0].Value as Common.Channel;
                    string barcode = dataGridViewManageBarcode.Rows[i].Cells[1].Value == null ? "" : dataGridViewManageBarcode.Rows[i].Cells[1].Value.ToString();
                    // Rows with a blank barcode are left out entirely.
                    if (!string.IsNullOrWhiteSpace(barcode) && chl != null)
                    {
                        BarCode barCode = new BarCode();
                        barCode.DevNumbel = chl.DevID.ToString();
                        barCode.Unit = chl.UnitID.ToString();
                        barCode.chl = chl.ChlID.ToString();
                        barCode.Barcode = barcode;
                        _listBarCodeContent.Add(barCode);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBarcode()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        ///     打开发送工步进度条
        /// </summary>
        private void ShowSendStepProgress(bool bProgressTextVisible)
        {
            ProgressBIS.Visible = true;
            // true shows a donut with percentage text starting at 0; false runs the indeterminate
            // dot animation.
            if (bProgressTextVisible)
            {
                ProgressBIS.Value = 0; //设置进度条初始值为 0(不设置也没有关系，起始值就是零)
                ProgressBIS.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            }
            else
            {
                ProgressBIS.IsRunning = true; //开始转动
                ProgressBIS.ProgressBarType =
                    DevComponents.DotNetBar.eCircularProgressType.Dot; ////首先设定进度条样式为圆形流动型(必须要有这行，否则DxProgress_ValueChanged没有响应)
            }

            ProgressBIS.ProgressTextVisible = bProgressTextVisible; //设定进度条显示百分比字符
        }

        /// <summary>
        /// 获取指定文件夹内对应类型的文件
        /// </summary>
        /// <param name="strDir">指定文件夹路径</param>
        /// <param name="Chl">通道</param>
        /// <returns></returns>
        private Common.Step GetStepInFolder(string strDir, Common.Channel Chl)
        {
            try
            {
                string strPath = strDir;
                // The path must end in ".xml", case-insensitive; a path shorter than four
                // characters makes Substring throw, which the catch reports as a step-data
                // exception.
                if (strDir.Substring(strDir.Length - 4, 4).ToLower() != ".xml")
                {
                    MessageBox.Show(Common.Resource.Resource.FailedGetStepNotExist, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                // A null result means loading failed; XmlStep.ErrCode is appended to the message.
                var step = new XmlStep().LoadFile(strPath, _sysConfig.sysSet.ByteCodePath);
                if (step == null)
                {
                    MessageBox.Show(string.Format(Resource1.IFactory1Send25 + ":" + XmlStep.ErrCode, strPath), Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                var fileName = Path.GetFileName(strPath);
                // Each call advances the per-channel counter in SOLDENEX.ini, including calls made
                // only to view the step.
                string id = GetFormationName(Chl);
                // Shared with SendStartStep and BackupBarcode, which must follow for the same
                // channel.
                _formationName = id;
                step.TestName = id;
                step.StepFileName = fileName;
                // The battery type chosen in the combo box becomes the step's SN.
                step.SN = comBoxBarcodeType.Text;
                step.MergeWholePrt(SysConfig.sysSet, false);
                // The share path is checked only after the step is loaded; an empty or missing
                // path aborts this channel.
                if (!Examine_BackupPath(config.BackupSharePath))
                {
                    return null;
                }
                Device d = Client.LookForDev(Chl.DevType, Chl.DevID);
                var backup = new BackupParam();
                backup.BackupTypee = BackupParam.BackupType.BackupPath;
                backup.SvrIP = _client.SvrIP;
                // Results go under the share path, then the device IP, the channel ID and today's
                // date as yyyyMMdd.
                string dir = string.Format(@"{0}\{1}\{2}\{3}", config.BackupSharePath, d.IP, Chl.ChlID, DateTime.Now.ToString("yyyyMMdd"));
                backup.BackupDir = dir;
                backup.FileNameTypee = BackupParam.FileNameType.FileOrignalName;
                backup.SaveFileNameMiddleLine = true;
                // The custom file name parts are set in this order: IP, CH, FL, WK.
                backup.SelectCustomFileNameType.Clear();
                backup.SelectCustomFileNameType.Add(SystemSet.CustomFileNameType.IP);
                backup.SelectCustomFileNameType.Add(SystemSet.CustomFileNameType.CH);
                backup.SelectCustomFileNameType.Add(SystemSet.CustomFileNameType.FL);
                backup.SelectCustomFileNameType.Add(SystemSet.CustomFileNameType.WK);
                backup.AddTimeWhenRepeat = true;
                // This later assignment replaces the BackupPath type set above, so the step
                // carries BackupBoth.
                backup.BackupTypee = BackupParam.BackupType.BackupBoth;
                backup.FileTypee = BackupParam.FileType.CSV;
                step.BackupParam = backup;
                return step;
            }
            catch (Exception ex)
            {
                // Errors are both shown and logged, and null tells the caller to stop.
                MessageBox.Show(Common.Resource.Resource.GetStepDataException + ":" + ex.Message, Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(Common.Resource.Resource.GetStepDataException + ":" + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 检查备份目录
        /// </summary>
        /// <returns></returns>
        protected bool Examine_BackupPath(string strBackupPath)
        {
            // An empty path and a missing directory get separate messages; both return false.
            if (string.IsNullOrWhiteSpace(strBackupPath))
            {
                MessageBox.Show(Common.Resource.Resource.backupTestDataDirAir, Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!Directory.Exists(strBackupPath))
            {
                MessageBox.Show(Common.Resource.Resource.backupTestDataDirNopresence + ":" + strBackupPath, Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取计数ID（参照E0750，同一天启动同一通道大于1次需要添加尾号）
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        private string GetFormationName(Common.Channel chl)
        {
            // The suffix restarts at 1 unless the stored name is from today.
            int endNumber = 1;
            // Six digits: the year minus 2000, then month and day, each zero-padded to two digits.
            string date = string.Format("{0}{1:00}{2:00}", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);
            // A channel number unique across devices: for DevID 3, FixCountEachDev 8 and ChlID 2
            // it is 2*8+2 = 18.
            int fileStep = (chl.DevID - 1) * config.FixCountEachDev+chl.ChlID;
            // The previous name is looked up under the same key that is written below.
            string ini = ReadIniStr("FormationName" + fileStep, "");
            if (!string.IsNullOrWhiteSpace(ini))
            {
                // Only the last two dash-separated parts are compared, so a computer name
                // containing '-' still parses; with a stored date equal to today and a last part
                // of 2, the new suffix is 3.
                var parts = ini.Split('-');
                if (parts.Length >= 3 && parts[parts.Count() - 2] == date)
                {
                    endNumber = Convert.ToInt32(parts[parts.Count() - 1]) + 1;
                }
            }
            // Produces computer name, channel number, date and suffix, as in the name-18-date-3
            // pattern.
            ini = string.Format("{0}{1}-{2}-{3}", Common.ComputerName.GetAtlName(false, false), fileStep, date, endNumber);
            WriteIni("FormationName" + fileStep,ini);
            // Alongside the name, records that this channel was started here and when.
            WriteIni("FixMBStart" + fileStep, "1");
            WriteIni("LastStartTime" + fileStep, DateTime.Now.ToString());
            return ini;
        }
        /// <summary>
        ///     写入工步信息到Step.ini
        /// </summary>
        public void WriteIni(string strKey, string strValue)
        {

            // All keys of this dialog live in the "BTS" section of SOLDENEX.ini.
            IniFile.Write($"{Common.BTS.ConfigDir()}\\SOLDENEX.ini", "BTS", strKey, strValue);

        }

        /// <summary>
        ///     读取字符串
        /// </summary>
        /// <returns></returns>
        private string ReadIniStr(string strKey, string strDefault)
        {
            // Reads from the same file and section that WriteIni writes, so the ProcessPath and
            // FormationName keys round-trip.
            return IniFile.Read($"{Common.BTS.ConfigDir()}\\SOLDENEX.ini", "BTS", strKey, strDefault, 1024);
        }

        private void MBBarcodeStartUpWnd_SOLDENEX_Load(object sender, EventArgs e)
        {
            // Clearing first keeps rows and types from doubling if Load runs again.
            dataGridViewManageBarcode.Rows.Clear();
            comBoxBarcodeType.Items.Clear();
            foreach (Common.Channel chl in listChl)
            {
                // The Channel object itself goes in the first cell so GetBarcode can read it back.
                dataGridViewManageBarcode.Rows.Add(chl , "");
            }
            foreach (var item in config.GD_HCDBCSignal)
            {
                // Battery types are the keys of config.GD_HCDBCSignal.
                comBoxBarcodeType.Items.Add(item.Key);
            }
            // Throws if that dictionary has no keys, since index 0 would not exist.
            comBoxBarcodeType.SelectedIndex = 0;
            // Restores the step path saved by the last full Start.
            txtProcessPath.Text = ReadIniStr("ProcessPath","");
        }

        /// <summary>
        /// Holds one grid row's IDs as strings; the send and backup code convert them back to
        /// integers to match a channel.
        /// </summary>
        class BarCode
        {
            public string DevNumbel { get; set; }
            public string Unit { get; set; }
            public string chl { get; set; }
            public string Barcode { get; set; }
        }

        /// <summary>
        /// Request body for the process check: cmdId comes from config.InterfaceIndex and
        /// productCode is the comma-joined barcode list.
        /// </summary>
        [Serializable]
        public class ProcessCheck
        {
            public string cmdId { get; set; }
            public string productCode { get; set; }
        }

        /// <summary>
        /// One per-barcode entry in the check response; ProcessCheckBurnIn reads none of these
        /// fields.
        /// </summary>
        [Serializable]
        public class MsgItem
        {
            public string productCode { get; set; }
            public int Status { get; set; }
            public string Msg { get; set; }
        }

        /// <summary>
        /// Only the top-level Status decides whether Start continues.
        /// </summary>
        [Serializable]
        public class Result
        {
            public int Status { get; set; }
            public List<MsgItem> Msg { get; set; }
        }


        /// <summary>
        /// 条码流程检查接口
        /// </summary>
        private bool ProcessCheckBurnIn()
        {
            try
            {
                ProcessCheck checkData = new ProcessCheck();
                string barcode = string.Empty;
                // For barcodes "A" and "B" the loop builds "A,B," and TrimEnd leaves "A,B".
                foreach (var bc in _listBarCodeContent)
                {
                    barcode += bc.Barcode;
                    barcode += ",";
                }
                barcode = barcode.TrimEnd(',');
                checkData.cmdId = config.InterfaceIndex;
                checkData.productCode = barcode;
                // The URL is looked up by the CheckProcess key of the configured interface
                // addresses.
                string url = config.SOLDENEXInterfaceAddress[MiniCellConfig.SOLDENEXInterface.CheckProcess];
                string data = JsonConvert.SerializeObject(checkData);
                string res = string.Empty;

                // Request and response are logged only when IsPrintThrowMsg is set.
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit($"接口{url}上抛参数为{data}");
                }
                if (config.DebugMode)
                {
                    // DebugMode skips the HTTP call and parses this fixed JSON, whose top-level
                    // Status is 1, so the check passes.
                    res = "{\"Status\": 1,\"Msg\": [{\"productCode\": \"123\",\"Status\": 0,\"Msg\": \"OK\"},{\"productCode\": \"GF029GF20230722TD0427\",\"Status\": 1,\"Msg\": \"OK\"}]}";
                }
                else
                {
                    res = HttpHelper.HttpPostToJsWeb(url, data);
                }
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit($"接口{url}返回值为{res}");
                }
                var checkRes = JsonConvert.DeserializeObject<Result>(res);

                // Only Status 0 fails; any other value passes regardless of the per-barcode items.
                if (checkRes.Status == 0)
                {
                    LogFile.LogErr(res);
                    MessageBox.Show(res, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    //检测通过
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Network or JSON errors are shown, logged and treated as a failed check, which
                // closes the dialog.
                MessageBox.Show(ex.ToString(), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr("ProcessCheckBurnIn()" + ex.ToString());
                return false;
            }
        }

        private void btnSetp_Click(object sender, EventArgs e)
        {
            // Views the step for the first channel only; an empty listChl throws here.
            var chl = listChl[0];
            // The editor gets a freshly loaded configuration rather than this form's SysConfig.
            var _dlgStepEdit = new StepEdit(LoadConfig(), chl.DevType, chl.DevID, StepEdit.type.curve);
            // GetStepInFolder may show an error and return null, which is passed on unchanged.
            _dlgStepEdit.SetStep(GetStepInFolder(txtProcessPath.Text, chl), false);
            _dlgStepEdit.StepFilePath = txtProcessPath.Text;
            _dlgStepEdit.ShowDialog();
        }

        private Common.SysConfigParam LoadConfig()
        {
            Common.SysConfigParam config = null;
            try
            {
                // BuildTestConfig.iconf is used when present; otherwise a default config takes
                // only its language from Language.ini.
                string file = Common.BTS.ConfigDir() + "\\BuildTestConfig.iconf";
                if (System.IO.File.Exists(file))
                {
                    LogFile.LogHit("LoadConfigByIni BuildTestConfig");
                    config = Common.SysConfigParam.LoadConfigByIni(config, file);
                }
                else
                {
                    if (config == null)
                    {
                        config = new Common.SysConfigParam();
                    }
                    config.Language = (Common.SysConfigParam.Language_Tpye)Common.IniFile.ReadLocalInt("Language.ini", "language", "language", "0");
                }
                string file1 = Common.BTS.ConfigDir() + "\\SysConfigParam.iconf";
                if (System.IO.File.Exists(file1))
                {
                    // StartModee from SysConfigParam.iconf overrides whatever the first source
                    // set.
                    Common.SysConfigParam configdb = Common.SysConfigParam.LoadConfigByIni(null, file1);
                    config.sysSet.StartModee = configdb.sysSet.StartModee;
                }
                config.Init();
                return config;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // On any error the editor still opens with a default configuration.
                return new Common.SysConfigParam();
            }
        }
    }
}
