/*
 * A dialog that starts a test on every eligible channel of one device node in a single action. On
 * load it fills a ten-row grading grid from the autoline judgement ranges. On start it reads the
 * fixture barcode CSV, generates a formation name persisted in an INI file, and validates the
 * inputs. It then loads and adjusts the chosen XML step file, matches barcodes to online channels,
 * saves the step file and sends one start request per device group through the client. The barcode
 * list, formation name and started-barcode list are instance state shared by these steps, so they
 * must run in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Resource;
using Common.BTSJudgOKNG;
using System.Net;
using Network;
using AutoLine;
using System.Linq;

namespace BTS.RigthMenuView.StepEditAndView
{
    public partial class MBMultiChannelStartupWnd : Form
    {
        /// <summary>
        /// Channels supplied by the caller; only the first entry's parallel range is used, when the
        /// step's CC/CV range is set in GetStepInFolder.
        /// </summary>
        public List<Channel> ListChl;

        public MBMultiChannelStartupWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;

            // Replaces the designer's fixed captions with localized resource strings; the ESR
            // column header is left as designed.
            RefreshLanguage();
        }

        public AutoLineSysConfig AutolineConfig { get; set; }

        public NodeEx Node { get; set; }

        public Client Client { get; set; }

        public SysConfigParam SysConfig { get; set; } = new SysConfigParam();

        List<BarCodeContent> ListBarCodeContent { get; } = new List<BarCodeContent>();

        private string FormationName { get; set; }

        /// <summary>
        /// INI file that holds the last formation name and start time for each device ID.
        /// </summary>
        private string StrIniPath { get { return Common.BTS.ConfigDir() + "\\ELTENO_Soft.ini"; } }

        /// <summary>
        /// Resolved on every read, so the grid shows the host name current at paint time.
        /// </summary>
        private string ComputerName { get => Dns.GetHostName(); }

        /// <summary>
        /// Backing store for the virtual grading grid: ten grade rows by four columns (grade,
        /// capacity, ESR, initial voltage).
        /// </summary>
        string[,] SortingText { get; set; } = new string[10, 4];

        /// <summary>
        /// Channels actually sent a start command; it backs the virtual channel grid and is cleared
        /// before each send.
        /// </summary>
        List<BarcodeDefine> StartedBarcode { get; } = new List<BarcodeDefine>();

        private void RefreshLanguage()
        {
            this.lbStepFileDir.Text = Resource.stepFileDir;
            this.btnStartTest.Text = Resource.startTest;
            this.grpStartInfo.Text = Resource.startInfo;
            this.lbBatchNumber.Text = Resource.batchDefault + ":";
            this.lbOperatorNumber.Text = Resource.userCode + ":";
            this.grpSortingCond.Text = Resource.gradeSetting;
            this.Text = Resource.MBMultiChannelStartUp;

            sortingLevel.HeaderText = Resource.grade;
            sortingCapacity.HeaderText = Resource.cap;
            sortingInitVolt.HeaderText = Resource.InitVoltage;
            startInfoSNo.HeaderText = Resource.index;
            startInfoPCName.HeaderText = Resource.ComputerName;
            startInfoDevNo.HeaderText = Resource.devID;
            startInfoUnityNo.HeaderText = Resource.unitID;
            startInfoChannelNo.HeaderText = Resource.chlID;
            startInfoChannelBarcode.HeaderText = Resource.chlBarcode;
        }

        private void MBMultiChannelStartupWnd_Load(object sender, EventArgs e)
        {
            try
            {
                // Fewer than 13 judgement entries disables starting; the lookups below would
                // otherwise be incomplete.
                if (AutolineConfig.BTSjudg.Count < 13)
                {
                    btnStartTest.Enabled = false;
                    MessageBox.Show(Resource.noGradCondition);
                    return;
                }

                string[] arrow1 = AutolineConfig.BTSjudg[BTSJudgOKNG.type.InitVolOK];
                String strmin1 = arrow1[0];
                String strmax1 = arrow1[1];
                // Each judgement entry is read as a two-element array: element 0 is the minimum,
                // element 1 the maximum.
                String strInit = strmin1 + "<=初始电压<=" + strmax1;


                string[] arrow2 = AutolineConfig.BTSjudg[BTSJudgOKNG.type.ESROK];
                String strmin2 = arrow2[0];
                String strmax2 = arrow2[1];
                String strESR = strmin2 + "<=ESR<=" + strmax2;

                BTSJudgOKNG.type[] typeArr = 
                {
                    BTSJudgOKNG.type.Cap0OK,
                    BTSJudgOKNG.type.Cap1OK,
                    BTSJudgOKNG.type.Cap2OK,
                    BTSJudgOKNG.type.Cap3OK,
                    BTSJudgOKNG.type.Cap4OK,
                    BTSJudgOKNG.type.Cap5OK,
                    BTSJudgOKNG.type.Cap6OK,
                    BTSJudgOKNG.type.Cap7OK,
                    BTSJudgOKNG.type.Cap8OK,
                    BTSJudgOKNG.type.Cap9OK,
                };

                // The ten rows share the same ESR and initial-voltage ranges and differ only by
                // capacity range; row i gets grade i+1 and the range of Cap{i}OK.
                int i = 0;
                foreach(BTSJudgOKNG.type type in typeArr)
                {
                    string[] arrow3 = AutolineConfig.BTSjudg[type];
                    String strmin3 = arrow3[0];
                    String strmax3 = arrow3[1];

                    String strCap = strmin3 + "<=" + Resource.cap + "<=" + strmax3;

                    SortingText[i, 0] = (i + 1).ToString();
                    SortingText[i, 1] = strCap;
                    SortingText[i, 2] = strESR;
                    SortingText[i, 3] = strInit;
                    i++;
                }

                // The grid is in virtual mode, so setting RowCount and invalidating makes it pull
                // cells from SortingText.
                dgvSorting.RowCount = 10;
                dgvSorting.Invalidate();
            }
            catch (Exception)
            {
                // Any exception while reading the ranges leaves the dialog open but with starting
                // disabled.
                btnStartTest.Enabled = false;
                MessageBox.Show(Resource.noGradCondition);
            }
        }

        private void btnStartTest_Click(object sender, EventArgs e)
        {
            try
            {
                // 获取工序
                if (!LoadBarCodeFile() || !StartJudge())
                {
                    return;
                }

                string stepFilePath = ltbStepFileDir.Text;
                Step stepData = GetStepInFolder(stepFilePath);
                if (null == stepData)
                {
                    return;
                }

                // The step count is checked against the limit of each channel's device type; one
                // channel over its limit blocks the whole start.
                foreach(Channel chl in Node.ListChl)
                {
                    if (stepData.ListStep.Count > Step.MaxStepCount(chl.DevType))
                    {
                        MessageBox.Show(string.Format(Resource1.stepCount, Step.MaxStepCount(chl.DevType)));
                        return;
                    }
                }

                // The dialog closes only after the start requests have been sent; on failure it
                // stays open for correction.
                if (SendStartStep(stepData))
                {
                    dgvSorting.RowCount = StartedBarcode.Count;
                    dgvSorting.Invalidate();

                    Close();
                }
            }
            catch(Exception ex)
            {
                // Exceptions from any step, such as a missing barcode file or non-numeric IDs, end
                // here and are only logged.
                LogFile.LogErr("[MBMultiChannelStartupWnd]--整柜启动时错误：" + ex.Message);
            }
        }

        private void btnStepFileDir_Click(object sender, EventArgs e)
        {
            var form = new OpenFileDialog();
            //for xml
            form.Filter = "*.xml | *.xml";

            if (form.ShowDialog() == DialogResult.OK)
            {
                ltbStepFileDir.Text = Path.GetFileName(form.FileName);
                ltbStepFileDir.Text = form.FileName;
            }
        }

        private void dgvSorting_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Negative indices come from header cells and are skipped; rows past the ten
                // stored grades stay empty.
                if (e.RowIndex < 0 ||
                    e.ColumnIndex < 0 ||
                    e.RowIndex >= SortingText.GetLength(0))
                {
                    return;
                }

                e.Value = SortingText[e.RowIndex, e.ColumnIndex];
            }
            catch(Exception ex)
            {
                LogFile.LogErr("dgvSorting_CellValueNeeded Exception:" + ex.ToString());
            }
        }

        private void dgvChannel_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Rows beyond the started list are left blank, so RowCount may exceed the data
                // without error.
                if (e.RowIndex < 0 ||
                    e.ColumnIndex < 0 ||
                    e.RowIndex >= StartedBarcode.Count)
                {
                    return;
                }

                if (e.ColumnIndex == startInfoSNo.Index)
                {
                    // Serial numbers are 1-based while row indices are 0-based.
                    e.Value = e.RowIndex + 1;
                }
                if (e.ColumnIndex == startInfoPCName.Index)
                {
                    e.Value = ComputerName;
                }
                if (e.ColumnIndex == startInfoDevNo.Index)
                {
                    e.Value = StartedBarcode[e.RowIndex].DevID;
                }
                if (e.ColumnIndex == startInfoUnityNo.Index)
                {
                    e.Value = StartedBarcode[e.RowIndex].UnitID;
                }
                if (e.ColumnIndex == startInfoChannelNo.Index)
                {
                    e.Value = StartedBarcode[e.RowIndex].ChlID;
                }
                if (e.ColumnIndex == startInfoChannelBarcode.Index)
                {
                    e.Value = StartedBarcode[e.RowIndex].Barcode;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dgvChannel_CellValueNeeded Exception:" + ex.ToString());
            }
        }

        private bool LoadBarCodeFile()
        {
            //read data
            ListBarCodeContent.Clear();
            // The barcode source is always Fixture1.csv in the configured barcode folder; its last
            // write time is stored as the scan time of every entry.
            string logFile = Path.Combine(AutolineConfig.BarcodeFolder, "Fixture1.csv");
            DateTime set_time = new FileInfo(logFile).LastWriteTime;
            try
            {
                CsvStreamReader msr = new CsvStreamReader(logFile);
                // Requires at least three columns; reading starts at row 2 and includes RowCount,
                // with column 1 as channel number and column 2 as barcode.
                if (msr.ColCount >= 3)
                {
                    for (int j = 2; j <= msr.RowCount; j++)
                    {
                        string chl = msr[j, 1];
                        string code = msr[j, 2];
                        
                        BarCodeContent card = new BarCodeContent()
                        {
                            ComputerNumber = CompanyName,
                            Barcode = code,
                            chl = chl,
                            DevNumbel = Node.DevID.ToString(),
                            ScanTime = set_time.ToString(),
                            Unit = (int.Parse(chl) % AutolineConfig.FloorCountEachFix / SysConfig.sysSet.ChlCountEachRow + 1).ToString()
                        };

                        ListBarCodeContent.Add(card);
                    }
                }

                // The formation name is generated, and written to the INI, only after the CSV has
                // been parsed without error.
                FormationName = GetFormationName();
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LoadBarCodeFile Exception:" + ex.ToString());
                MessageBox.Show(ex.Message, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool StartJudge()
        {
            // Checks run in a fixed order and stop at the first failure, each showing its own
            // message.
            if (string.IsNullOrWhiteSpace(FormationName))
            {
                MessageBox.Show(Resource.FormationName + " " + Resource.cannotBeEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (ListBarCodeContent.Count <= 0)
            {
                MessageBox.Show(Resource.barcode + " " + Resource.cannotBeEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(ltbStepFileDir.Text))
            {
                MessageBox.Show(Resource.ProcessFlowFile + " " + Resource.cannotBeEmpty,
                                Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A batch number is optional; when given, it must not already exist in the server's
            // test records.
            if (!string.IsNullOrWhiteSpace(ltbBatchNumber.Text))
            {
                if (IsUseBatchNumber(ltbBatchNumber.Text))
                {
                    MessageBox.Show(Resource.batterySn + Resource.AlreadyUsed, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Unless barcode count detection is enabled, the CSV must hold exactly one barcode per
            // fixture floor.
            if (!AutolineConfig.BarcodeCntDetect && ListBarCodeContent.Count != AutolineConfig.FloorCountEachFix)
            {
                MessageBox.Show(Resource.please + " " + Resource.importBarcode, Resource.ok, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            string stepFileName = Path.GetFileName(ltbStepFileDir.Text);
            // The step file name has to map to a formation type, otherwise the start is refused.
            if (string.IsNullOrWhiteSpace(Step.GetFormationByStepName(stepFileName)))
            {
                MessageBox.Show(Resource.typeStepIsEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        //获取文件夹中相应的工步文件
        private Step GetStepInFolder(string strDir)
        {
            string strStepFile = string.Empty;
            // Only paths ending in ".xml" in any case are accepted; StartJudge has already
            // rejected blank paths.
            if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml")
            {
                strStepFile = strDir;
            }
            else
            {
                MessageBox.Show(Resource.FailedGetStepNotExist, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // 拿读取的
            XmlStep xmlStep = new XmlStep();
            Step stepData = xmlStep.LoadFile(strStepFile, SysConfig.sysSet.ByteCodePath);
            if (null == stepData)
            {
                // XmlStep.ErrCode carries the reason from the failed load and is appended to the
                // message.
                MessageBox.Show(string.Format(Resource1.IFactory1Send25 + ":" + XmlStep.ErrCode, strStepFile), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // 获取工步名
            string strStepName = Path.GetFileName(strStepFile);
            if (!string.IsNullOrWhiteSpace(ltbBatchNumber.Text))
            {
                // The batch number becomes the step's SN only when entered; otherwise SN keeps
                // whatever the step file held.
                stepData.SN = ltbBatchNumber.Text;
            }
            stepData.TestName = FormationName;
            stepData.StepFileName = strStepName;
            // 合并全局保护
            if (null != Node)
            {
                // Global protection is merged only for 4S normal devices, or when the node type is
                // 0xFF and its real type is 4S normal.
                if (DevType.Is4SNormal(Node.DeviceType) || ((int)Node.DeviceType == 0xFF && DevType.Is4SNormal(Node.RealDevType)))
                {
                    stepData.MergeWholePrt(SysConfig.sysSet, false);
                }
            }
            if (ListChl != null && ListChl.Count > 0)
            {
                stepData.SetCCCVRange(SysConfig.sysSet, ListChl[0].ListParalRange);
            }

            // The local backup directory must exist before the step is accepted, even though the
            // backup settings below use the share path.
            if (!Examine_BackupPath(AutolineConfig.BackUpPath))
            {
                return null;
            }

            BackupParam bp = new BackupParam();
            bp.BackupTypee = BackupParam.BackupType.Share;
            bp.SvrIP = Client.SvrIP;
            // Share path layout is BackupSharePath\DevID\FormationName, so each formation gets its
            // own folder per device.
            string sharePath = string.Format(@"{0}\{1}\{2}", AutolineConfig.BackupSharePath, Node.DevID, FormationName);
            bp.BackupDir = sharePath;
            bp.FileNameTypee = BackupParam.FileNameType.Barcode;
            bp.AddTimeWhenRepeat = true;
            bp.BackupTypee = BackupParam.BackupType.Mysql;
            bp.FileTypee = BackupParam.FileType.AllStep;
            stepData.BackupParam = bp;

            return stepData;
        }

        protected bool Examine_BackupPath(string strBackupPath)
        {
            if (string.IsNullOrWhiteSpace(strBackupPath))
            {
                MessageBox.Show(Resource.backupTestDataDirAir, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            DirectoryInfo di = new DirectoryInfo(strBackupPath);
            if (!di.Exists)
            {
                MessageBox.Show(Resource.backupTestDataDirNopresence + ":" + strBackupPath,
                                Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool SendStartStep(Step stepData)
        {
            if (null == Client || !Client.Connected)
            {
                MessageBox.Show(Resource.StartupTestFailedServerOffline,Resource.error,MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //prepare start
            List<Channel> listChl = Node.ListChl;

            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            for (int i = 0; i < listChl.Count; i++)
            {
                Channel chl = listChl[i];
                // A channel is considered only when it and its auxiliary are online and its work
                // type allows a start; others are skipped silently.
                if(!(chl.IsOnline && chl.IsAuxOnline && WorkType.AllowStart(chl.WorkTypee)))
                {
                    continue;
                }

                // Barcodes match on device, unit and channel compared as integers, and blank
                // barcodes never match; a non-numeric field throws.
                var temp = ListBarCodeContent.Where(f =>
                    Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) &&
                    Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID) &&
                    Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID) &&
                    !string.IsNullOrWhiteSpace(f.Barcode));
                if (temp.Count() > 0)
                {
                    BarcodeDefine barcode = new BarcodeDefine();
                    // When several CSV rows match one channel, the first one is used.
                    barcode.Barcode = temp.ToList()[0].Barcode;
                    barcode.DevID = chl.DevID;
                    barcode.DevType = (byte)chl.DevType;
                    barcode.UnitID = chl.UnitID;
                    barcode.ChlID = chl.ChlID;
                    listBarcode.Add(barcode);
                }
            }

            // A non-empty string from the simulation file check is an error message and aborts the
            // start.
            string strTemp = SimFile.LoadSimFile(stepData);

            if (!string.IsNullOrWhiteSpace(strTemp))
            {
                MessageBox.Show(strTemp, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Device devInfo = Client.LookForDev(Node.DeviceType, Node.DevID);
            // The step is checked against the device's firmware version; any collected error
            // aborts before anything is sent.
            stepData.CheckZwjVer(devInfo);
            if(stepData.ListCheckErr.Count > 0)
            {
                MessageBox.Show(stepData.GetCheckZwjVerStr(stepData.ListCheckErr), Resource.error);
                return false;
            }
            // 保存工步
            string FormalPath = SysConfig.sysSet.DefaultFormPath + FormationName;
            DirectoryInfo DirInfo = new DirectoryInfo(FormalPath);
            DirInfo.Create();
            // A failed save is logged but does not stop the start.
            if (!XmlStep.SaveStepFile(FormalPath + "\\" + stepData.StepFileName, stepData, MainFrame.Title))
            {
                LogFile.LogErr(Resource.MBStartBackUPError);
            }
            StartedBarcode.Clear();
            // 按柜下发
            IEnumerable<IGrouping<uint, BarcodeDefine>> mergeBarcodes = listBarcode.GroupBy(table => table.DevUid, newtable =>newtable).Select(newtable => newtable);
            foreach (IGrouping<uint, BarcodeDefine> table in mergeBarcodes)
            {
                // Global protection is reloaded from its store for every group before sending.
                stepData.GlobalPrt = SysGlobalPrt.Load();
                List<BarcodeDefine> _listBarcode = table.ToList();
                Client.SendStartStep((DevType.type)_listBarcode[0].DevType, _listBarcode[0].DevID, stepData, _listBarcode, SysConfig);
                LogAction.WriteLine(LogAction.LogType.one_key_start_up, Client.UserInfo.UserStr, " ", _listBarcode);
                // The started list grows group by group, so it holds every channel sent even if a
                // later send throws.
                StartedBarcode.AddRange(_listBarcode);
            }

            return true;
        }

        private string GetFormationName()
        {
            int serialNo = 1;
            // Date part is the year minus 2000 followed by two-digit month and day, giving six
            // digits for years 2000 to 2099.
            var str = string.Format("{0}{1:00}{2:00}", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);
            var name = ReadIniStr(string.Format("FormationName{0}", Node.DevID), "");
            if (!string.IsNullOrWhiteSpace(name))
            {
                // The stored name is split on '-': when its second part equals today's date part,
                // the serial continues from the third part plus one, otherwise it restarts at 1.
                string[] sArray = name.Split('-');
                if ((sArray.Length >= 3) && (sArray[1] == str))
                {
                    serialNo = Convert.ToInt32(sArray[2]) + 1;
                }
            }
            // The name is the host prefix followed by the device ID, date part and serial; for
            // device 5 with stored serial 3 from today, it ends in "5-<today>-4".
            name = string.Format("{0}{1}-{2}-{3}", Common.ComputerName.GetAtlName(false, false, ""), Node.DevID, str, serialNo);
            // The new name and start time are saved at once, so the next call continues the
            // serial.
            WriteIni(string.Format("FormationName{0}", Node.DevID), name);
            WriteIni(string.Format("LastStartTime{0}", Node.DevID), DateTime.Now.ToString());
            return name;
        }

        /// <summary>
        /// All keys are read from the "BTS" section with a 1024-character buffer limit.
        /// </summary>
        private string ReadIniStr(string strKey, string strDefault) => IniFile.Read(StrIniPath, "BTS", strKey, strDefault, 1024);

        public void WriteIni(string strKey, string strValue)
        {
            IniFile.Write(StrIniPath, "BTS", strKey, strValue);
        }

        private bool IsUseBatchNumber(string strBatchNumber)
        {
            String tableName = "test_note";
            // Servers with a version of 2048 or higher keep batch numbers in the "test" table;
            // older ones use "test_note".
            if ((int)Client.SvrVersion >= 2048)
            {
                tableName = "test";
            }
            // The batch number is escaped through MySqlHelper.EscapeString before being placed in
            // the quoted literal, and null becomes an empty string.
            String strSql = "SELECT COUNT(*) FROM " + tableName + " WHERE batch_no='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(strBatchNumber ?? string.Empty) + "';";

            String strCount = Sql.ParseStr(MySqlHelper.Execute(Client.SvrIP, strSql, false), 0, "count(*)");
            // Only a count string of exactly "0" counts as unused; any other result, including an
            // empty one, is treated as already used.
            if (strCount == "0")
            {
                return false;
            }

            return true;
        }
    }
}
