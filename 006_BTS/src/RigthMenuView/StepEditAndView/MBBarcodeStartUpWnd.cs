/*
 * Runs a barcode-driven start of test channels, one channel at a time. On Load, SetConfig adds one
 * grid row per entry of listChl. In StartMode.唐山 a station check then fills _listBarCodeContent
 * and the barcode, step-file and sort cells of those rows: either every barcoded channel is
 * accepted with sort minima of -1, or each barcode is posted to a web interface whose
 * CapMin/EngeryMin land in config.GARDELIX_Sortinfo. The button checks that list and starts a
 * background thread. For each channel, the thread loads the step file named in its grid row,
 * registers the barcode in the MySQL running_barcode table and sends the start through Client.
 * listChl, config, Client and SysConfig must be assigned before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.FunctionalFormula;
using Network;
using Steps;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Common.Helper;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System.Linq;

namespace BTS.RigthMenuView.StepEditAndView
{
    public partial class MBBarcodeStartUpWnd : Form
    {
        /// <summary>
        /// Filled only at Load, by GARDELIXSortAPI or GARDELIX_NewStationCheck, with one record per
        /// barcoded channel that has no GARDELIX_dicVerify message. startJudge and JudgeBarcodeOK
        /// read it, and test_thread matches channels against it by device, unit and channel number.
        /// </summary>
        private List<BarCodeContent> _listBarCodeContent = new List<BarCodeContent>();
        /// <summary>
        /// Grid row i describes listChl[i], because SetConfig adds rows in this order. The API
        /// methods write to rows through IndexOf and test_thread reads Rows[i], so the list must
        /// not be reordered after Load.
        /// </summary>
        public List<Channel> listChl { set; get; }
        /// <summary>
        /// Cleared only when test_thread gets through every channel. While it is true, FormClosing
        /// wipes the barcode of every channel in listChl.
        /// </summary>
        private bool CancelStart = true;
        private SysConfigParam _sysConfig = new SysConfigParam();
        public Common.SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } }
        /// <summary>
        /// Supplies the connection check, the device lookup, the server IP used for the MySQL
        /// statements and the start command itself.
        /// </summary>
        private Network.Client _client;
        public Network.Client Client 
        {
            get { return _client; }
            set { _client = value; }
        }
        private NodeEx _node;
        public NodeEx Node { get { return _node; } set { _node = value; } }
        private Thread _thread;
        /// <summary>
        /// Set by test_thread from GetFormationName before GetStepInFolder and SendStartStep run
        /// for the same channel. It becomes the step's TestName and the folder for the step-file
        /// copy, so the order of those calls matters.
        /// </summary>
        private string _formationName = "";
        /// <summary>
        /// Must be assigned before Load. Its FixCountEachDev, GARDELIX dictionaries, interface
        /// address and debug/log flags drive every path below.
        /// </summary>
        public AutoLine.AutoLineSysConfig config;

        /// <summary>
        /// Replaces the designer's fixed captions with the resource strings for the current
        /// language.
        /// </summary>
        public MBBarcodeStartUpWnd()
        {
            this.InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.MBBarcodeStartUp;
            btnMBStartUp.Text = Common.Resource.Resource.MBStartUp;
            colNumber.HeaderText = Common.Resource.Resource.index;
            colComputerName.HeaderText = Common.Resource.Resource.ComputerNumber;
            colDeviceNum.HeaderText = Common.Resource.Resource.devID;
            colUnit.HeaderText = Common.Resource.Resource.unitID;
            colChl.HeaderText = Common.Resource.Resource.chlID;
            colChlCode.HeaderText = Common.Resource.Resource.batteryBarcode;
            colStepFileName.HeaderText = Common.Resource.Resource.stepFileName;
            colStepFileDir.HeaderText = Common.Resource.Resource.stepFileDir;
            colSortInfo.HeaderText = Common.Resource.Resource.gradeSetting;
            grpSortingConditions.Text = Common.Resource.Resource.startInfo;
        }

        //时间类
        public static bool Delay(int delayTime)
        {
            DateTime now = DateTime.Now;
            int s;
            do
            {
                TimeSpan spam = DateTime.Now - now;
                s = spam.Seconds;
                System.Windows.Forms.Application.DoEvents();
            }
            while (s < delayTime);
            return true;
        }

        /// <summary>
        /// The grid rows must exist before the check methods write cells by row index, so SetConfig
        /// runs first. A failed check is only logged; any records added before a failure stay in
        /// the list. In other start modes nothing fills _listBarCodeContent, so startJudge rejects
        /// every click.
        /// </summary>
        private void MBStartUpWnd_Load(object sender, EventArgs e)
        {
            SetConfig();

            if (SysConfig.sysSet.StartModee == SystemSet.StartMode.唐山)
            {
                if (config.IsNewStationCheck)
                {
                    // New-station mode skips the web interface and accepts every barcoded channel
                    // with sort minima of -1.
                    if (!GARDELIX_NewStationCheck())
                    {
                        LogFile.LogHit(string.Format("获取卡站信息失败"));
                        return;
                    }
                }
                else
                {
                    if (!GARDELIXSortAPI())
                    {
                        LogFile.LogHit(string.Format("获取分选接口信息失败"));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// With true, shows the donut style with text and the value reset to 0. With false, shows
        /// the spinning dot. The start button uses the dot style.
        /// </summary>
        private void ShowSendStepProgress(bool bProgressTextVisible)
        {
            ProgressSelect2.Visible = true;
            if (bProgressTextVisible)
            {
                ProgressSelect2.Value = 0;
                ProgressSelect2.ProgressBarType = eCircularProgressType.Donut;
            }
            else
            {
                ProgressSelect2.IsRunning = true;
                ProgressSelect2.ProgressBarType = eCircularProgressType.Dot;
            }

            ProgressSelect2.ProgressTextVisible = bProgressTextVisible;
        }

        /// <summary>
        /// Refresh repaints at once. When the worker thread finishes or stops, it reaches this
        /// method through CrossThreadAccess.ControlInvoke.
        /// </summary>
        private void HideProgress()
        {
            ProgressSelect2.Visible = false;
            ProgressSelect2.IsRunning = false;
            this.Refresh();
        }

        /// <summary>
        /// Two gates come first: at least one record exists, then at least one record is valid.
        /// Only then does the progress animation show and the worker start.
        /// </summary>
        private void btnMBStartUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!startJudge()) //电池未进站
                    return;

                if (!JudgeBarcodeOK()) //整批条码判断
                    return;

                ShowSendStepProgress(false);
                Thread.Sleep(200);
                InitMBstart_thread();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                LogFile.LogErr("MB btnMBStartUp_Click Exception:" + ex.ToString());
            }

        }

        #region 逐台启动
        private void InitMBstart_thread()
        {
            try
            {
                // Only one worker runs at a time; a click while the thread is alive starts
                // nothing. As a background thread, it does not keep the process running after the
                // UI exits.
                if (_thread == null || _thread.IsAlive == false)
                {
                    _thread = new Thread(test_thread);
                    _thread.IsBackground = true;
                    _thread.Start();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitMBstart_thread: {0}", ex.ToString()));
            }

        }

        /// <summary>
        /// Skipped channels are passed over, but the first eligible channel that fails stops the
        /// whole run. That happens on a null step, on step version errors or when SendStartStep
        /// returns false; the progress is hidden, the form stays open and CancelStart stays true.
        /// Starts already sent for earlier channels are not undone. After a full pass, the form
        /// closes with CancelStart false.
        /// </summary>
        private void test_thread()
        {
            try
            {
                for (int i = 0; i < listChl.Count; i++)
                {
                    Channel chl = listChl[i];
                    chl.chlNG = false;
                    // Global channel number used as the key for GARDELIX_dicVerify, GARDELIX_Stepinfo,
                    // GARDELIX_Sortinfo and the INI counter. With FixCountEachDev 8, DevID 2 and
                    // ChlID 3 it is (2-1)*8+3 = 11. DevID and ChlID are 1-based here, so channel 1
                    // of device 1 is 1.
                    var uidChannel = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                    // Channels without a barcode were also passed over at Load, so their grid rows
                    // hold no step-file cells.
                    if (string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        continue;
                    }
                    // A non-empty verify message for this global channel number blocks the start.
                    // GARDELIXSortAPI collects the same messages for display at Load.
                    if (config.GARDELIX_dicVerify.ContainsKey(uidChannel) && config.GARDELIX_dicVerify[uidChannel] != "")
                    {
                        continue;
                    }
                    // The channel must be online, its auxiliary link must be online, and
                    // WorkType.AllowStart must accept its current work type.
                    if (false == chl.IsOnline || false == chl.IsAuxOnline || WorkType.AllowStart(chl.WorkTypee) == false)
                        continue;

                    // The record fields hold the numeric IDs as text (set with ToString at Load),
                    // so they are parsed back before comparing. A record with ChannelValidity
                    // false matches nothing. listBarcode then stays empty, yet the channel still
                    // goes through step loading and SendStartStep.
                    var barCodeChannelCollect = _listBarCodeContent.Where(f =>
                        Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) &&
                        Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID) &&
                        Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID) 
                        && f.ChannelValidity
                        && !string.IsNullOrWhiteSpace(f.Barcode)
                        );

                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    // Takes the first matching record. At Load only one record is added per
                    // channel.
                    if (barCodeChannelCollect.Count() > 0)
                    {
                        BarcodeDefine barcode = new BarcodeDefine();
                        barcode.Barcode = barCodeChannelCollect.ToList()[0].Barcode;
                        barcode.DevID = chl.DevID;
                        barcode.DevType = (byte)chl.DevType;
                        barcode.UnitID = chl.UnitID;
                        barcode.ChlID = chl.ChlID;
                        listBarcode.Add(barcode);
                    }


                    // Only the 唐山 branch produces a step. In any other mode stepData stays null
                    // and the run stops at the first eligible channel.
                    Step stepData = null;
                    if (SysConfig.sysSet.StartModee == SystemSet.StartMode.唐山)
                    {
                        // Each call raises the stored serial for this channel in GARDELIX.ini, so
                        // every started channel gets a new formation name.
                        string FormationName = GetFormationName(uidChannel); //反映成组名称
                        _formationName = FormationName;

                        // The path is built by plain concatenation, so DefaultFormPath must
                        // already end with a separator. Create does nothing if the folder exists.
                        // SendStartStep saves the step copy here.
                        DirectoryInfo di = new DirectoryInfo(string.Format(@"{0}{1}", _sysConfig.sysSet.DefaultFormPath, FormationName));
                        di.Create();

                        // Reads the path and name the station check wrote into row i. ".xml" is
                        // appended so that GetStepInFolder's extension check passes.
                        var stepFileDir = this.dataGridViewMBStartMessage.Rows[i].Cells["colStepFileDir"].Value.ToString();
                        var stepFileName = this.dataGridViewMBStartMessage.Rows[i].Cells["colStepFileName"].Value.ToString() + ".xml";
                        var stepFileFullPath = stepFileDir + "/" + stepFileName;
                        LogFile.LogHit(string.Format("工步文件路径为: {0}", stepFileFullPath));
                        stepData = GetStepInFolder(stepFileFullPath, chl);
                    }
                    if (stepData == null)
                    {
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => this.HideProgress());
                        return;
                    }
                    // CheckZwjVer checks the step's run-file version against this device. Any
                    // mismatch is collected in ListCheckErr.
                    var dev = _client.LookForDev(chl.DevType, chl.DevID);
                    stepData.CheckZwjVer(dev); //判断启动的工步里面，运行文件的版本

                    if (stepData.ListCheckErr.Count > 0)
                    {
                        string str = stepData.GetCheckZwjVerStr(stepData.ListCheckErr);
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => this.HideProgress());
                        MessageBox.Show(str, Common.Resource.Resource.error);
                        return;
                    }

                    // Sends for this one channel only, with a single-element channel list.
                    if (!SendStartStep(stepData, listBarcode, new List<Channel>() { chl }, chl))
                    {
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => this.HideProgress());
                        return;
                    }

                    // Pauses at least two whole seconds between channels.
                    Delay(2);
                }

                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                {
                    this.HideProgress();
                    CancelStart = false;
                    this.Close();
                });

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Runs its steps in order: server connection, sim file, baud setting and reboot,
        /// running_barcode registration (唐山 only), step-file copy, and finally the start command.
        /// Any failure before the start command returns false, and nothing is sent.
        /// </summary>
        private bool SendStartStep(Step stepData, List<BarcodeDefine> listBarcode, List<Channel> listChl, Channel chl)
        {
            if (_client == null || _client.Connected == false)
            {
                MessageBox.Show(Common.Resource.Resource.StartupTestFailedServerOffline, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A non-empty return means the sim file failed to load, and that text is shown as the
            // error.
            string str = SimFile.LoadSimFile(stepData);
            if (!string.IsNullOrWhiteSpace(str))
            {
                MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string err = string.Empty;
            if (!Steps.UsrWnd.SetBaudReboot(listChl, stepData, _client, ref err))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.CommBoxSetBaudFail, err), Common.Resource.Resource.error);
                LogFile.LogErr(err);
                return false;
            }

            // The table is created on every call through IF NOT EXISTS. The duplicate-barcode
            // check then runs before the insert.
            if (SysConfig.sysSet.StartModee == SystemSet.StartMode.唐山)
            {
                if (!Create_running_barcode())
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.createDBTableFailureFormat, "running_barcode"), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(string.Format(Common.Resource.Resource1.createDBTableFailureFormat, "running_barcode"));
                    return false;
                }
                if (!Update_running_barcode(chl))
                {
                    return false;
                }
            }

            // A failed save of the step copy is only logged and does not stop the start.
            if (XmlStep.SaveStepFile(_sysConfig.sysSet.DefaultFormPath + _formationName + "\\" + stepData.StepFileName, stepData, MainFrame.Title) == false)
                LogFile.LogErr(Common.Resource.Resource.MBStartBackUPError);

            // Groups the barcodes by DevUid so each device receives one SendStartStep. Here
            // listBarcode holds at most one entry, so the body runs once or not at all. GlobalPrt
            // is reloaded before each send.
            foreach (var table in from table in listBarcode group table by table.DevUid into newtable select newtable)
            {
                stepData.GlobalPrt = SysGlobalPrt.Load();
                var listBarcode1 = table.ToList();
                _client.SendStartStep((DevType.type)listBarcode1[0].DevType, listBarcode1[0].DevID, stepData, listBarcode1, _sysConfig, null, null, _sysConfig.sysSet.IsBusIndexMap);
                LogAction.WriteLine(LogAction.LogType.客户端_批量启动, _client.UserInfo.UserStr, " ", listBarcode1);
            }
            return true;
        }

        /// <summary>
        /// The primary key on barcode lets each barcode appear in the table only once.
        /// ExecuteNonQuery is tried up to 10 times while it returns -1. An exception ends the
        /// attempts through the catch and returns false.
        /// </summary>
        public bool Create_running_barcode()
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder("CREATE TABLE IF NOT EXISTS `running_barcode` (");
                stringBuilder.Append("`dev_unit_chl` varchar(10) NOT NULL DEFAULT '' COMMENT '设备_单元_通道号',");
                stringBuilder.Append("`barcode` varchar(100) NOT NULL DEFAULT '' COMMENT '条码',");
                stringBuilder.Append("`start_time` datetime DEFAULT NULL COMMENT '启动时间',");
                stringBuilder.Append(" PRIMARY KEY(`barcode`)");
                stringBuilder.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8");
                var affectedRows = -1;
                for (var i = 0; i < 10; i++) //重试10次
                {
                    affectedRows = Common.MySqlHelper.ExecuteNonQuery(_client.SvrIP, stringBuilder.ToString());
                    if (affectedRows != -1)
                    {
                        break;
                    }
                }
                if (affectedRows == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Any existing row with this barcode means the barcode is already running, so the channel
        /// is refused. Otherwise a row with the channel's dev_unit_chl text, the barcode and the
        /// current time is inserted. The insert's result is not checked, and the method returns
        /// true once it completes.
        /// </summary>
        public bool Update_running_barcode(Channel chl)
        {
            try
            {
                string sql = "select * from `running_barcode` where barcode = '" + EscapeSqlValue(chl.Barcode) + "'";
                var dataTable = Common.MySqlHelper.Execute(_client.SvrIP, sql);
                if (dataTable.Count > 0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.barcodeStartedFormat, chl.Barcode), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(string.Format(Common.Resource.Resource1.barcodeStartedFormat, chl.Barcode));
                    return false;
                }
                sql = string.Format("insert into `running_barcode` (dev_unit_chl, barcode, start_time)values ( '{0}', '{1}', '{2}')",
                    EscapeSqlValue(chl.devUnitChl_ID_ToString()),
                    EscapeSqlValue(chl.Barcode),
                    DateTime.Now);

                Common.MySqlHelper.ExecuteNonQuery(this._client.SvrIP, sql);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// A null becomes an empty string. MySqlHelper.EscapeString then escapes quotes and
        /// backslashes before the value is placed inside single quotes.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? string.Empty);
        }

        /// <summary>
        /// Returns true as soon as one record is valid. For records valid false, true, false the
        /// loop stops at the second and the batch passes, though the invalid channels are still not
        /// given a barcode in test_thread.
        /// </summary>
        private bool JudgeBarcodeOK()
        {
            try
            {
                var effenum = false;
                foreach (BarCodeContent contect in this._listBarCodeContent)
                {
                    if (contect.ChannelValidity)
                    {
                        effenum = true;
                        break;
                    }
                }
                if (!effenum)
                {
                    MessageBox.Show(Common.Resource.Resource.NoBarEffective, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.ToString());
                return false;
            }

        }

        //开始判断是否有电池进入通道
        private bool startJudge()
        {
            // The list is empty when the Load check failed before adding anything, when no channel
            // had a barcode or every one had a verify message, or when the start mode is not 唐山.
            if (this._listBarCodeContent.Count < 1)
            {
                MessageBox.Show(Common.Resource.Resource.barcode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }



        /// <summary>
        /// strDir must end in ".xml" in any letter case. A string shorter than four characters
        /// makes Substring throw, which the catch reports. The loaded step gets the current
        /// formation name, the file name, the merged system parameters and the CCCV range for the
        /// channel's parallel ranges, plus a backup setting.
        /// </summary>
        private Step GetStepInFolder(string strDir, Channel Chl)
        {
            string path;
            Step step;
            string fileName;
            BackupParam backupParam;
            try
            {
                path = string.Empty;
                if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml")
                {
                    path = strDir;
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.FailedGetStepNotExist, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                // A null result means the file could not be loaded. XmlStep.ErrCode is appended to
                // the message.
                step = new XmlStep().LoadFile(path, this._sysConfig.sysSet.ByteCodePath);
                if (step == null)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.IFactory1Send25 + ":" + XmlStep.ErrCode, path), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                fileName = Path.GetFileName(path);
                step.TestName = this._formationName;
                step.StepFileName = fileName;
                step.MergeWholePrt(SysConfig.sysSet, false);
                step.SetCCCVRange(SysConfig.sysSet, Chl.ListParalRange);
                backupParam = BackupManager.GetDefault().Clone(true);
                backupParam.BackupTypee = BackupParam.BackupType.结束信息表除外的所有表;
                backupParam.SvrIP = this._client.SvrIP;
                // Gives one export folder per day under EXCELExportPath, named with the yyyy_MM_dd
                // pattern.
                backupParam.BackupDir = $"{config.EXCELExportPath}\\{DateTime.Now.Date.ToString("yyyy_MM_dd")}";
                backupParam.FileNameTypee = BackupParam.FileNameType.自定义文件名;
                BackupParam param = backupParam;
                // param and backupParam are the same object. For device 2, channel 3, step file
                // "A.xml" and barcode "B1", the name is "#2_3-<host>-A-B1-" followed by the
                // yyyyMMddHHmm time.
                param.CustomFileName = string.Format("#{0}_{1}-{2}-{3}-{4}-{5}",
                    Chl.DevID,
                    Chl.ChlID,
                    Dns.GetHostName(),
                    Path.GetFileNameWithoutExtension(fileName),
                    Chl.Barcode,
                    DateTime.Now.ToString("yyyyMMddHHmm"));
                // These settings are the last written before the step is returned, so they are the
                // ones the step carries.
                backupParam.AddTimeWhenRepeat = true;
                backupParam.BackupTypee = BackupParam.BackupType.当前实时数据表;
                backupParam.FileTypee = BackupParam.FileType.excel;
                step.BackupParam = backupParam;
                return step;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.GetStepDataException + ":" + ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(Common.Resource.Resource.GetStepDataException + ":" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The name is the ATL computer name, the channel number, a yyMMdd date and a serial,
        /// joined by '-'. If the stored name for this channel has today's date as its second '-'
        /// part and ends in 4, the new serial is 5; any other date gives 1. This holds only while
        /// the computer name contains no '-'.
        /// </summary>
        public string GetFormationName(int nChl)
        {
            int serialNo = 1;
            string dateTime = string.Format("{0}{1:00}{2:00}", DateTime.Now.Year - 2000,
                DateTime.Now.Month, DateTime.Now.Day);
            string bf = "";
            if (SysConfig.sysSet.StartModee == SystemSet.StartMode.唐山)
            {
                // The INI key is per global channel, for example FormationName11 for channel 11.
                bf = ReadIniStr_GARDELIX(string.Format("FormationName{0}", nChl), "");
            }
            if (!string.IsNullOrWhiteSpace(bf))
            {
                var bfSplitted = bf.Split('-');
                if (bfSplitted.Length >= 3 && bfSplitted[1] == dateTime)
                    serialNo = Convert.ToInt32(bfSplitted[2]) + 1;
            }


            // Outside 唐山 mode nothing is read or stored, so the serial is always 1.
            bf = string.Format("{0}{1}-{2}-{3}", ComputerName.GetAtlName(false, false, ""), nChl, dateTime, serialNo);
            if (SysConfig.sysSet.StartModee == SystemSet.StartMode.唐山)
            {
                // The new name is stored so the next call for this channel can continue the
                // serial, and the start time is stored under its own key.
                WriteIni_GARDELIX(string.Format("FormationName{0}", nChl), bf);
                //每次分选带启动都记录启动时间
                WriteIni_GARDELIX(string.Format("LastStartTime{0}", nChl), DateTime.Now.ToString());
            }
            return bf;
        }

        /// <summary>
        /// The first column receives the channel number, not a running index. The computer column
        /// shows the local host name.
        /// </summary>
        private void SetConfig()
        {
            foreach (var chl in this.listChl)
            {
                this.dataGridViewMBStartMessage.Rows.Add(chl.ChlID, Dns.GetHostName(), chl.DevID, chl.UnitID, chl.ChlID);
            }
            dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn column in dataGridViewMBStartMessage.Columns)
            {
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// All keys go to the BTS section of GARDELIX.ini in the program's config folder.
        /// </summary>
        public void WriteIni_GARDELIX(string strKey, string strValue)
        {
            IniFile.Write(Common.BTS.ConfigDir() + "\\GARDELIX.ini", "BTS", strKey, strValue);
        }

        /// <summary>
        /// Reads at most 1024 characters and returns strDefault when the key is absent.
        /// </summary>
        public string ReadIniStr_GARDELIX(string strKey, string strDefault)
        {
            return IniFile.Read(Common.BTS.ConfigDir() + "\\GARDELIX.ini", "BTS", strKey, strDefault, 1024);
        }

        /// <summary>
        /// For each barcoded channel: a verify message is collected and the channel is left without
        /// a record, so it cannot start. Otherwise the grid is filled from GARDELIX_Stepinfo, the
        /// barcode is posted to the web interface, and a record with the result as its validity is
        /// added. A channel missing from GARDELIX_Stepinfo throws and ends the check with false.
        /// Collected messages are shown, but the result is still true.
        /// </summary>
        private bool GARDELIXSortAPI()
        {
            try
            {
                var verifyapi = new VerifyAPI();
                string msg = string.Empty;
                foreach (var chl in listChl)
                {
                    //没有条码已经被过滤过了
                    if (string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        continue;
                    }
                    var uidChannel = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                    if (config.GARDELIX_dicVerify.ContainsKey(uidChannel) && config.GARDELIX_dicVerify[uidChannel] != "")
                    {
                        msg = msg + "条码" + chl.Barcode + " " + config.GARDELIX_dicVerify[uidChannel] + ";" + "\n";
                        continue;
                    }
                    //记录工步信息  由于总通道数不确定之前直接获取工步信息进行剔除
                    if (listChl.Count() > config.FixCountEachDev)
                    {
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colChlCode"].Value = chl.Barcode;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileName"].Value = config.GARDELIX_Stepinfo[uidChannel].WorkStepFile;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileDir"].Value = config.GARDELIX_Stepinfo[uidChannel].StepFilePath;

                    }
                    else
                    {
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colChlCode"].Value = chl.Barcode;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileName"].Value = config.GARDELIX_Stepinfo[uidChannel].WorkStepFile;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileDir"].Value = config.GARDELIX_Stepinfo[uidChannel].StepFilePath;
                    }
                    // One request object serves all channels; only Data changes between calls.
                    verifyapi.Data = chl.Barcode;
                    verifyapi.Module = "TestRange.HWES_GetCapacityScript";
                    //下面是条码过检数据
                    var contect = new BarCodeContent();
                    contect.DevNumbel = chl.DevID.ToString();
                    contect.Unit = chl.UnitID.ToString();
                    contect.chl = chl.ChlID.ToString();
                    contect.Barcode = chl.Barcode;
                    if (!GARDELIXSortAPIToMes(verifyapi, chl))
                    {
                        contect.ChannelValidity = false;
                    }
                    else
                    {
                        contect.ChannelValidity = true;
                    }
                    _listBarCodeContent.Add(contect);
                }
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    MessageBox.Show(msg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GARDELIXSortAPI()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Serializes the request to JSON and posts it, or uses a canned reply in debug mode. The
        /// reply is parsed and its minima are shown and stored in GARDELIX_Sortinfo even when
        /// Success is false. The method returns Success. An empty reply from HttpPostToJsWeb parses
        /// to null, so reading Data throws and the catch returns false.
        /// </summary>
        private bool GARDELIXSortAPIToMes(VerifyAPI verifyapi, Channel chl)
        {
            try
            {
                var httpHelper = new HttpHelper();
                var strvalue = JsonConvert.SerializeObject(verifyapi);
                string strReturn = String.Empty;

                string url = config.JALDELINInterfaceAddress[MiniCellConfig.JALDELINDevRemark.Merry_DS_生产];
                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口HZ_DSSortAPI() 参数为{0}", strvalue));
                }
                // In debug mode channel 2 gets CapMin and EngeryMin of 0, and every other channel
                // gets 1 and 2.
                if (config.DebugMode)
                {
                    if (chl.ChlID != 2)
                    {
                        strReturn =
                            "{\"Success\":\"true\",\"Errorcode\":\"\",\"ErrorMessage\":\"\",\"Data\":{\"CapMin\":\"1\",\"EngeryMin\":\"2\",\"CapConfigFile\":\"\"}}";
                    }
                    else
                    {
                        strReturn =
                            "{\"Success\":\"true\",\"Errorcode\":\"\",\"ErrorMessage\":\"\",\"Data\":{\"CapMin\":\"0\",\"EngeryMin\":\"0\",\"CapConfigFile\":\"\"}}";
                    }

                }
                else
                {
                    using (new FuncTime("HttpPostToJsWeb", 5000d, true))
                        strReturn = HttpPostToJsWeb(url, strvalue);
                }
                var jsonReturn = new ResponseSortValue();
                jsonReturn = JsonConvert.DeserializeObject<ResponseSortValue>(strReturn);

                if (config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口HZ_DSSortAPI() 返回值为{0}", strReturn));
                }
                //记录工步信息
                int uidChannel = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                //记录修改过的工步信息  由于总通道数不确定之前直接获取工步信息进行剔除
                if (listChl.Count() > config.FixCountEachDev)
                {
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortInfo"].Value = "CapMin:" + jsonReturn.Data.CapMin + ", " +
                            "EngeryMin:" + jsonReturn.Data.EngeryMin;
                }
                else
                {
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortInfo"].Value = "CapMin:" + jsonReturn.Data.CapMin + ", " +
                            "EngeryMin:" + jsonReturn.Data.EngeryMin;
                }

                var gardelixData = new MiniCellConfig.SortData_GARDELIX();
                gardelixData.CapMin = jsonReturn.Data.CapMin;
                gardelixData.EngeryMin = jsonReturn.Data.EngeryMin;
                // Adds or replaces the entry, so repeated checks keep only the latest minima for
                // the channel.
                if (!config.GARDELIX_Sortinfo.ContainsKey(uidChannel))
                {
                    config.GARDELIX_Sortinfo.Add(uidChannel, gardelixData);
                }
                else
                {
                    config.GARDELIX_Sortinfo[uidChannel] = gardelixData;
                }

                if (!jsonReturn.Success)
                {
                    LogFile.LogErr(string.Format("条码{0}获取分选信息失败，Success:{1},ErrorMessage:{2}", verifyapi.Data, jsonReturn.Success, jsonReturn.ErrorMessage));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GARDELIXSortAPIToMes()" + ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //向指定Url提交请求，有参数  
        private string HttpPostToJsWeb(string url, string body)
        {
            try
            {
                lock (new object())
                {
                    if (SysConfig.sysSet.StartModee == SystemSet.StartMode.南铁)
                    {
                        const string bodyHeader = "jsonData=";
                        //这是为了向指定Url发送请求，给Url增加的参数jsonData，
                        //Url是get方法，可以通过浏览器请求得到响应，可以放在HttpWebRequest的Url
                        HttpWebRequest connection = (HttpWebRequest)HttpWebRequest.Create(url + bodyHeader + body);
                        connection.Method = "Post";
                        connection.ContentType = "application/json";
                        ///创建上行流  
                        byte[] postData = Encoding.Default.GetBytes(body);//将字符串转字节  
                        connection.ContentLength = postData.Length;
                        Stream requestStream = connection.GetRequestStream();
                        requestStream.Write(postData, 0, postData.Length);
                        requestStream.Close();

                        // The reply is decoded as UTF-8. In the other branch the StreamReader uses
                        // its default, which is also UTF-8.
                        return new StreamReader(connection.GetResponse().GetResponseStream(), Encoding.UTF8).ReadToEnd();
                    }
                    else
                    {
                        //该方式是默认提交方式，url是get不是get，加上参数头部jsonData构成http协议对应的form表单的键值对，body是对应的值，把body构不成正确的form表单键值对，所以要把jsonData去掉
                        HttpWebRequest connection = (HttpWebRequest)HttpWebRequest.Create(url);
                        connection.Method = "Post";
                        connection.ContentType = "application/json";
                        ///创建上行流  
                        byte[] postData = Encoding.Default.GetBytes(body);//将字符串转字节  
                        connection.ContentLength = postData.Length;
                        Stream requestStream = connection.GetRequestStream();
                        requestStream.Write(postData, 0, postData.Length);
                        requestStream.Close();
                        using (StreamReader rd = new StreamReader(connection.GetResponse().GetResponseStream()))
                        {
                            string result = rd.ReadToEnd();
                            return result;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("上传报警信息日志码给JSWeb异常：" + ex.Message);
                return "";
            }

        }

        /// <summary>
        /// No web call is made. Every barcoded channel without a verify message gets CapMin and
        /// EngeryMin of -1 in GARDELIX_Sortinfo, its grid cells filled, and a valid record. A
        /// channel missing from GARDELIX_Stepinfo throws, ends the loop and returns false.
        /// </summary>
        private bool GARDELIX_NewStationCheck()
        {
            try
            {
                foreach (var chl in listChl)
                {
                    //没有条码已经被过滤过了
                    if (string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        continue;
                    }
                    var uidChannel = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                    if (config.GARDELIX_dicVerify.ContainsKey(uidChannel) && config.GARDELIX_dicVerify[uidChannel] != "")
                    {
                        continue;
                    }

                    var data = new MiniCellConfig.SortData_GARDELIX();
                    data.CapMin = -1;
                    data.EngeryMin = -1;
                    if (!config.GARDELIX_Sortinfo.ContainsKey(uidChannel))
                    {
                        config.GARDELIX_Sortinfo.Add(uidChannel, data);
                    }
                    else
                    {
                        config.GARDELIX_Sortinfo[uidChannel] = data;
                    }
                    if (listChl.Count() > config.FixCountEachDev)
                    {
                        //记录修改过的工步信息  由于总通道数不确定之前直接获取工步信息进行剔除
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colChlCode"].Value = chl.Barcode;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileName"].Value = config.GARDELIX_Stepinfo[uidChannel].WorkStepFile;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileDir"].Value = config.GARDELIX_Stepinfo[uidChannel].StepFilePath;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortInfo"].Value =
                            "CapMin:" + data.CapMin + ", " +
                            "EngeryMin:" + data.EngeryMin;
                    }
                    else
                    {
                        //记录修改过的工步信息  由于总通道数不确定之前直接获取工步信息进行剔除
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colChlCode"].Value = chl.Barcode;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileName"].Value = config.GARDELIX_Stepinfo[uidChannel].WorkStepFile;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileDir"].Value = config.GARDELIX_Stepinfo[uidChannel].StepFilePath;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortInfo"].Value =
                            "CapMin:" + data.CapMin + ", " +
                            "EngeryMin:" + data.EngeryMin;
                    }

                    //下面是条码过检数据
                    var contect = new BarCodeContent();
                    contect.DevNumbel = chl.DevID.ToString();
                    contect.Unit = chl.UnitID.ToString();
                    contect.chl = chl.ChlID.ToString();
                    contect.Barcode = chl.Barcode;
                    contect.ChannelValidity = true;
                    _listBarCodeContent.Add(contect);

                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GARDELIX_NewStationCheck()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Runs on every close. Unless the worker finished all channels, every channel in listChl
        /// loses its barcode, including channels already started in a partial run.
        /// </summary>
        private void MBBarcodeStartUpWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CancelStart)
            {
                foreach (var chl in listChl)
                {
                    chl.Barcode = string.Empty;
                }

            }
        }

        #region 结构体
        /// <summary>
        /// The request body. Only Module and Data are set here, so File and VerifyCode are
        /// serialized as null, which Json.NET includes by default.
        /// </summary>
        [Serializable]
        public class VerifyAPI
        {
            public string Module { get; set; }//ME名字
            public string File { get; set; }//文件名称
            public string Data { get; set; }//条码
            public string VerifyCode { get; set; }//分段号

        }

        /// <summary>
        /// Json.NET matches property names without regard to case, so a reply field "Errorcode"
        /// fills ErrorCode. It also turns the string "true" into the bool Success.
        /// </summary>
        [Serializable]
        public class ResponseSortValue
        {
            public bool Success { get; set; }//成功标志
            public string ErrorCode { get; set; }//请求返回码
            public string ErrorMessage { get; set; }//ME强制提示
            public MiniCellConfig.SortData_GARDELIX Data { get; set; }//分组值
        }
        #endregion



    }
}
