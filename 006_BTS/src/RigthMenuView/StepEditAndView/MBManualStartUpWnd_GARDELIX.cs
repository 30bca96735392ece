/*
 * A dialog that starts battery test channels one after another. The operator picks one step XML
 * file and one sorting CSV file, and every listed channel that has a barcode uses them. On load,
 * one grid row is added per channel in listChl, in list order. Barcodes that pass the MES
 * verification check are then copied into the grid and into _listBarCodeContent. Pressing start
 * saves the chosen files into config and validates the input, then hands off to a background
 * thread. For each eligible channel, that thread builds a formation name, loads the step file and
 * sends it through SendStartStep, which first records the barcode in the MySQL running_barcode
 * table. Callers must assign listChl, config, Client and SysConfig before the form loads, because
 * Load reads them directly.
 */
using Common;
using Common.Resource;
using Common.FunctionalFormula;
using DevComponents.DotNetBar.Controls;
using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonCtrl;
using Steps;
using AutoLine;
using Newtonsoft.Json;
using static Common.MiniCellConfig;

namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// The grid rows, listChl and _listBarCodeContent are tied together by channel order and by
    /// device, unit and channel IDs. Code that reorders any of them must keep those links
    /// consistent.
    /// </summary>
    public class MBManualStartUpWnd_GARDELIX : Form
    {
        //MB存储参数
        private List<SortingContent> _listSortingContent = new List<SortingContent>();
        //条码存储列表
        private List<BarCodeContent> _listBarCodeContent = new List<BarCodeContent>();
        /// <summary>
        /// Stays true until test_thread has handled every channel and is about to close the form.
        /// While it is true, closing the form in any way clears the Barcode of every channel in
        /// listChl.
        /// </summary>
        private bool CancelStart = true;
        /// <summary>
        /// Worker running test_thread. A new thread is created only when none exists or the
        /// previous one has finished, so a second click during a running start launches nothing.
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// Replaced through the SysConfig property; test_thread and GetStepInFolder read it both
        /// through the field and through the property, which refer to the same object.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Set by test_thread for each channel just before GetStepInFolder and SendStartStep, which
        /// use it as the test name and as the folder for the saved step copy. After a run it holds
        /// the last channel's name.
        /// </summary>
        private string _formationName = "";
        /// <summary>
        /// File name handed to AutoLineSysConfig.SaveConfig when GetConfig persists the chosen step
        /// and sort files.
        /// </summary>
        public string configFileNameGARDELIX = "GARDELIX";


        /// <summary>
        /// SetConfig adds grid rows in this list's order, so a channel's list index is also its row
        /// index; LoadBarcode relies on that when writing barcodes into the grid.
        /// </summary>
        public List<Channel> listChl { get; set; }
        public SysConfigParam SysConfig { get => _sysConfig; set => _sysConfig = value; }
        public Client Client { get => _client; set => _client = value; }
        public NodeEx Node { get => _node; set => _node = value; }

        private Client _client = null;
        private NodeEx _node = null;

        /// <summary>
        /// Supplies the initial file locations, FixCountEachDev, the MES verification results and
        /// the per-channel sort dictionaries. GetConfig writes the operator's choice back into it
        /// and saves it.
        /// </summary>
        public AutoLineSysConfig config;

        private System.ComponentModel.IContainer components = null;
        private GroupBoxExBorder grpStepAndSortDESAI;
        private TextBoxX txtSortFileName;
        private Label lblSortFileName;
        private TextBoxX txtStepFileDir;
        private TextBoxX txtSortFileDir;
        private TextBoxX txtStepFileName;
        private Label lblStepDir;
        private Label lblStepName;
        private Label lblSortDir;
        private GroupBoxExBorder grpSortingConditions;
        private CircularProgress ProgressSelect2;
        private DataGridViewNF dataGridViewMBStartMessage;
        private Label label4;
        private Button btnMBStartUp;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colComputerName;
        private DataGridViewTextBoxColumn colDeviceNum;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colChl;
        private DataGridViewTextBoxColumn colChlCode;
        private DataGridViewTextBoxColumn colStepFileName;
        private DataGridViewTextBoxColumn colSortFileName;
        private Button btnSortFileDir;
        private Button btnStepFileDir;

        /// <summary>
        /// RefreshLanguage must run after InitializeComponent, because it overwrites the designer's
        /// fixed texts with resource strings.
        /// </summary>
        public MBManualStartUpWnd_GARDELIX()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this.RefreshLanguage();
        }

        /// <summary>
        /// Besides labels and headers, this puts resource captions into the four file text boxes.
        /// SetConfig replaces those captions with the real config values when the form loads.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.MBManualChooseStepStartUp;
            this.btnMBStartUp.Text = Common.Resource.Resource.MBStartUp;
            this.txtStepFileDir.Text = Common.Resource.Resource.stepFileDir;
            this.txtStepFileName.Text = Common.Resource.Resource.stepFileName;
            this.txtSortFileDir.Text = Common.Resource.Resource.SortingFileDir;
            this.txtSortFileName.Text = Common.Resource.Resource.SortingFileName;
            this.colNumber.HeaderText = Common.Resource.Resource.index;
            this.colComputerName.HeaderText = Common.Resource.Resource.ComputerNumber;
            this.colDeviceNum.HeaderText = Common.Resource.Resource.devID;
            this.colUnit.HeaderText = Common.Resource.Resource.unitID;
            this.colChl.HeaderText = Common.Resource.Resource.chlID;
            this.colChlCode.HeaderText = Common.Resource.Resource.batteryBarcode;
            this.colStepFileName.HeaderText = Common.Resource.Resource.stepFileName;
            this.colSortFileName.HeaderText = Common.Resource.Resource.SortingFileName;

            this.grpStepAndSortDESAI.Text = Common.Resource.Resource.stepAndSortingInfo;
            this.lblStepName.Text = Common.Resource.Resource.stepFileName + ":";
            this.lblStepDir.Text = Common.Resource.Resource.stepFileDir + ":";
            this.lblSortDir.Text = Common.Resource.Resource.SortingFileDir + ":";
            this.lblSortFileName.Text = Common.Resource.Resource.SortingFileName + ":";
            this.grpSortingConditions.Text = Common.Resource.Resource.startInfo;
        }

        /// <summary>
        /// SetConfig has to run before LoadBarcode, because it creates the rows that LoadBarcode
        /// indexes. After the barcodes are in place, only rows showing a barcode get the step and
        /// sort file names.
        /// </summary>
        private void MBStartUpWnd_Load(object sender, EventArgs e)
        {
            SetConfig();
            //初始化表格，显示条码信息
            if (!LoadBarcode())
            {
                // Only an exception inside LoadBarcode reaches this point. The form stays open,
                // and no row gets file names.
                LogFile.LogHit(string.Format("加载条码失败！"));
                return;
            }
            foreach (DataGridViewRow dgvr in this.dataGridViewMBStartMessage.Rows)
            {
                if (dgvr.Cells["colChlCode"].Value != null)
                {
                    dgvr.Cells["colStepFileName"].Value = this.txtStepFileName.Text;
                    dgvr.Cells["colSortFileName"].Value = this.txtSortFileName.Text;
                }
            }
        }

        //显示进度条
        private void ShowSendStepProgress(bool bProgressTextVisible)
        {
            this.ProgressSelect2.Visible = true;
            if (bProgressTextVisible)
            {
                ProgressSelect2.Value = 0;
                ProgressSelect2.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            }
            else
            {
                ProgressSelect2.IsRunning = true;
                ProgressSelect2.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            }
            ProgressSelect2.ProgressTextVisible = bProgressTextVisible;
        }

        //隐藏进度条
        private void HideProgress()
        {
            // Refresh forces an immediate repaint. test_thread calls this through the UI thread
            // before it returns or closes the form.
            this.ProgressSelect2.Visible = false;
            this.ProgressSelect2.IsRunning = false;
            this.Refresh();
        }

        /// <summary>
        /// Busy-waits while pumping messages with Application.DoEvents, until the Seconds component
        /// of the elapsed time reaches delayTime. It always returns true. test_thread uses Delay(2)
        /// to space out consecutive channel starts by about two seconds.
        /// </summary>
        public static bool Delay(int delayTime)
        {
            DateTime now = DateTime.Now;
            int s;
            do
            {
                TimeSpan spand = DateTime.Now - now;
                s = spand.Seconds;
                Application.DoEvents();
            }
            while (s < delayTime);
            return true;
        }

        private void btnStepFileDir_Click(object sender, EventArgs e)
        {
            OpenStepFileDir();
        }

        private void btnSortFileDir_Click(object sender, EventArgs e)
        {
            OpenSortFileDir();
        }

        /// <summary>
        /// Splits the chosen file into its directory and file name. Only grid rows that show a
        /// barcode receive the new step file name. Cancelling the dialog changes nothing.
        /// </summary>
        private void OpenStepFileDir()
        {
            OpenFileDialog od = new OpenFileDialog();
            od.InitialDirectory = config.stepfiledirGARDELIX;
            od.Filter = "*.xml | *.xml";
            if (od.ShowDialog() == DialogResult.OK)
            {
                this.txtStepFileDir.Text = Path.GetDirectoryName(od.FileName);
                this.txtStepFileName.Text = Path.GetFileName(od.FileName);

                foreach (DataGridViewRow dgvr in this.dataGridViewMBStartMessage.Rows)
                {
                    if (dgvr.Cells["colChlCode"].Value != null)
                    {
                        dgvr.Cells["colStepFileName"].Value = this.txtStepFileName.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as OpenStepFileDir, for the CSV sorting file. Only rows with a barcode get the
        /// new sort file name.
        /// </summary>
        private void OpenSortFileDir()
        {
            OpenFileDialog od = new OpenFileDialog();
            od.InitialDirectory = config.sortfiledirGARDELIX;
            od.Filter = "*.csv | *.csv";
            if (od.ShowDialog() == DialogResult.OK)
            {
                this.txtSortFileDir.Text = Path.GetDirectoryName(od.FileName);
                this.txtSortFileName.Text = Path.GetFileName(od.FileName);

                foreach (DataGridViewRow dgvr in this.dataGridViewMBStartMessage.Rows)
                {
                    if (dgvr.Cells["colChlCode"].Value != null)
                    {
                        dgvr.Cells["colSortFileName"].Value = this.txtSortFileName.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Both the first and the fifth cell of each row receive ChlID, and the second receives the
        /// local host name. The barcode, step and sort columns stay empty here and are filled later
        /// by LoadBarcode and the Load handler.
        /// </summary>
        private void SetConfig()
        {
            // 添加DataGridView行
            foreach (var channel in listChl)
            {
                this.dataGridViewMBStartMessage.Rows.Add(new object[]
                {
                    channel.ChlID,
                    Dns.GetHostName(),
                    channel.DevID,
                    channel.UnitID,
                    channel.ChlID
                });
            }

            // 根据config设置界面
            this.txtStepFileDir.Text = config.stepfiledirGARDELIX;
            this.txtStepFileName.Text = config.stepfilenameGARDELIX;
            this.txtSortFileDir.Text = config.sortfiledirGARDELIX;
            this.txtSortFileName.Text = config.sortfilenameGARDELIX;
            this.dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn dgvc in this.dataGridViewMBStartMessage.Columns)
            {
                dgvc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        // 根据界面更新config
        private void GetConfig()
        {
            config.stepfiledirGARDELIX = this.txtStepFileDir.Text;
            config.stepfilenameGARDELIX = this.txtStepFileName.Text;
            config.sortfiledirGARDELIX = this.txtSortFileDir.Text;
            config.sortfilenameGARDELIX = this.txtSortFileName.Text;
            AutoLineSysConfig.SaveConfig(config, configFileNameGARDELIX);

            // 获取每个通道对应文件完整路径
            foreach (DataGridViewRow dgvr in this.dataGridViewMBStartMessage.Rows)
            {
                // Sort file names are written only to rows that show a barcode, so in practice
                // this covers only channels with a loaded barcode.
                if (dgvr.Cells["colSortFileName"].Value != null)
                {
                    int DevID = Convert.ToInt32(dgvr.Cells["colDeviceNum"].Value);
                    int chlID = Convert.ToInt32(dgvr.Cells["colChl"].Value);
                    // For example, with FixCountEachDev = 16, device 3 channel 5 gives (3 - 1) *
                    // 16 + 5 = 37.
                    int chlFix = (DevID - 1) * config.FixCountEachDev + chlID;//转化为修正号
                    // Every selected channel gets the same path: the directory and file name just
                    // copied from the text boxes, joined with "/".
                    string strSortPath = config.sortfiledirGARDELIX + "/" + config.sortfilenameGARDELIX;
                    if (!config.GARDELIX_SortPath.ContainsKey(chlFix))
                    {
                        config.GARDELIX_SortPath.Add(chlFix, strSortPath);
                    }
                    else
                    {
                        config.GARDELIX_SortPath[chlFix] = strSortPath;
                    }

                    // Each start resets the channel's sort entry to a fresh object with CapMin and
                    // EngeryMin set to -1. Nothing from a previous run is kept.
                    MiniCellConfig.SortData_GARDELIX newDict = new MiniCellConfig.SortData_GARDELIX();
                    newDict.CapMin = -1;
                    newDict.EngeryMin = -1;
                    if (!config.GARDELIX_Sortinfo.ContainsKey(chlFix))
                    {
                        config.GARDELIX_Sortinfo.Add(chlFix, newDict);
                    }
                    else
                    {
                        config.GARDELIX_Sortinfo[chlFix] = newDict  ;
                    }


                }
            }
        }
        /// <summary>
        /// 写Ini文件
        /// </summary>
        /// <param name="strKey">Key值</param>
        /// <param name="strValue">Value值</param>
        public void WriteIni_GARDELIX(string strKey, string strValue)
        {
            // All keys go into the BTS section of GARDELIX.ini in the config directory.
            IniFile.Write(Common.BTS.ConfigDir() + "\\GARDELIX.ini","BTS",strKey, strValue);
        }
        /// <summary>
        /// 读Ini文件
        /// </summary>
        /// <param name="strKey">Key值</param>
        /// <returns>返回Value值</returns>
        public string ReadIniStr_GARDELIX(string strKey, string strDefault)
        {
            return IniFile.Read(Common.BTS.ConfigDir() + "\\GARDELIX.ini", "BTS", strKey,strDefault, 1024);
        }

        /// <summary>
        /// 加载条码
        /// </summary>
        /// <returns></returns>
        private bool LoadBarcode()
        {
            try
            {
                string strErrInf = string.Empty;
                foreach (Channel chl in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        int chlFix = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;//转化为修正号
                        if (config.IsUploadMes && config.GARDELIX_dicVerify.ContainsKey(chlFix) && config.GARDELIX_dicVerify[chlFix] != "")
                        {                        
                            // Rejected barcodes are collected one per line and shown together in a
                            // single error box after the loop.
                            strErrInf += "条码" + chl.Barcode + " " + config.GARDELIX_dicVerify[chlFix] + ";\n";                        
                        }
                        else
                        { 
                            // 软连接通道校验   兼容旧版本
                            if (listChl.Count() > config.FixCountEachDev)  // 如果配置了软连接通道
                            {
                                this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colChlCode"].Value = chl.Barcode;                                
                            }
                            else
                            {
                                this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colChlCode"].Value = chl.Barcode;
                            }

                            

                            //加载条码
                            BarCodeContent barCodeContent = new BarCodeContent();
                            // IDs are stored as strings. test_thread converts them back to
                            // integers to find this channel's entry.
                            barCodeContent.DevNumbel = chl.DevID.ToString();
                            barCodeContent.Unit = chl.UnitID.ToString();
                            barCodeContent.chl = chl.ChlID.ToString();
                            barCodeContent.Barcode = chl.Barcode;
                            barCodeContent.ChannelValidity = true;
                            _listBarCodeContent.Add(barCodeContent);
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(strErrInf))
                {
                    MessageBox.Show(strErrInf, Common.Resource.Resource.error,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LoadBarcode()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// A start that was cancelled, failed partway or never ran leaves CancelStart true. In that
        /// case the barcodes are removed from the shared Channel objects, including those of
        /// channels that were already sent.
        /// </summary>
        private void MBManualStartUpWnd_GARDELIX_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.CancelStart)
            {
                foreach (Channel channel in listChl)
                {
                    channel.Barcode = string.Empty;
                }
            }
        }

        /// <summary>
        /// The order matters: GetConfig saves the selection and fills the sort dictionaries,
        /// startJudge and JudgeBarcodeOK may still stop the start, and only then does the progress
        /// indicator appear and the worker thread start. The 200 ms sleep blocks the UI thread
        /// before the thread is created.
        /// </summary>
        private void btnMBStartUp_Click(object sender, EventArgs e)
        {
            try
            {
                GetConfig();
                if (!startJudge()) //启动前的判断组合
                {
                    return;
                }
                if (!JudgeBarcodeOK())  //判断条码是否合格
                {
                    return;
                }
                ShowSendStepProgress(false);
                Thread.Sleep(200);
                InitMBstart_thread();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogFile.LogErr("MB btnMBStartUp_Click Exception:" + ex.ToString());
            }
        }

        // 开启启动线程
        private void InitMBstart_thread()
        {
            try
            {
                if (this._thread == null || !this._thread.IsAlive)
                {
                    this._thread = new Thread(new ThreadStart(this.test_thread));
                    this._thread.IsBackground = true;
                    this._thread.Start();
                }
            }
            catch (Exception Ex)
            {
                LogFile.LogErr(string.Format("InitMBstart_thread: {0}", Ex.ToString()));
            }
        }


        // 执行线程
        private void test_thread()
        {
            try{
                for (int i = 0; i < listChl.Count; i++)
                {
                    Channel chl = listChl[i];
                    // chlNG is cleared for every channel, including those skipped later in this
                    // iteration.
                    chl.chlNG = false;
                    // The fixed number is a flat channel index across all devices: (DevID - 1) *
                    // FixCountEachDev + ChlID. For example, with 8 channels per device, device 2
                    // channel 3 gives 11. It keys GARDELIX_dicVerify, the sort dictionaries and the
                    // INI counters.
                    int chlFix = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;//转化为修正号
                    if (string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        continue;
                    }
                    //MES校验未通过的通道跳过
                    if (config.IsUploadMes && config.GARDELIX_dicVerify.ContainsKey(chlFix) && config.GARDELIX_dicVerify[chlFix] != "")
                    {
                        continue;                       
                    }

                    if (!chl.IsOnline) //判断通道是否联机              
                    {
                        continue;
                    }
                    if (!chl.IsAuxOnline) //判断辅助通道是否联机
                    {
                        continue;
                    }

                    byte subType = 1; //这里就写正常型了 原写法主从型类型是0，正常型是1.
                    if (!WorkType.AllowStart(chl.WorkTypee)) //判断通道类型是否允许启动 
                    {
                        continue;
                    }
                    // Finds this channel's loaded barcode by comparing device, unit and channel
                    // IDs as integers. Only the first match is used. When nothing matches,
                    // barcodeDefines stays empty.
                    IEnumerable<BarCodeContent> listBarCodeContentNew =
                        _listBarCodeContent.Where(
                            (f) =>
                                Convert.ToInt32(f.DevNumbel) == Convert.ToInt32(chl.DevID) &&
                                Convert.ToInt32(f.Unit) == Convert.ToInt32(chl.UnitID) &&
                                Convert.ToInt32(f.chl) == Convert.ToInt32(chl.ChlID) && f.ChannelValidity &&
                                !string.IsNullOrWhiteSpace(f.Barcode));
                    List<BarcodeDefine> barcodeDefines = new List<BarcodeDefine>();
                    if (listBarCodeContentNew.Count() > 0)
                    {
                        BarcodeDefine barcodeDefine = new BarcodeDefine();
                        barcodeDefine.Barcode = listBarCodeContentNew.ToList()[0].Barcode;
                        barcodeDefine.DevID = chl.DevID;
                        barcodeDefine.DevType = (byte)chl.DevType;
                        barcodeDefine.UnitID = chl.UnitID;
                        barcodeDefine.ChlID = chl.ChlID;
                        barcodeDefine.SubType = subType;
                        barcodeDefines.Add(barcodeDefine);
                    }
                    Step stepData = null;

                    // In GARDELIX start mode, each channel gets its own formation name and folder
                    // under DefaultFormPath; DirectoryInfo.Create does nothing when the folder
                    // already exists. The name must be set before GetStepInFolder, which copies it
                    // into stepData.TestName.
                    if (SysConfig.sysSet.StartModee == SystemSet.StartMode.GARDELIX)//10.1.1 每次启动都建一个文件夹，按照目前cnt的方式建文件
                    {
                        _formationName = GetFormationName(chlFix);
                        DirectoryInfo PackDirectInfo = new DirectoryInfo(_sysConfig.sysSet.DefaultFormPath + _formationName);//创建新文件夹
                        PackDirectInfo.Create();

                        // 以config中的文件地址为工步来源
                        string strStepFilePath = config.stepfiledirGARDELIX + "/" + config.stepfilenameGARDELIX;
                        LogFile.LogHit($"工步文件路径为: {strStepFilePath}");
                        stepData = GetStepInFolder(strStepFilePath, chl);
                    }
                    // This also covers a start mode other than GARDELIX, where no step is loaded.
                    // Returning here stops the whole loop: earlier channels stay started, later
                    // ones are never sent, and CancelStart stays true.
                    if (stepData == null)
                    {
                        CrossThreadAccess.ControlInvoke(this, () => { HideProgress(); });                        
                        return;
                    }

                    //驱动文件名必须对应
                    Common.Device mDevice = _client.LookForDev(chl.DevType, chl.DevID);
                    stepData.CheckZwjVer(mDevice);
                    if (stepData.ListCheckErr.Count > 0)
                    {
                        string strInfo = stepData.GetCheckZwjVerStr(stepData.ListCheckErr);
                        CrossThreadAccess.ControlInvoke(this, () => { HideProgress(); });
                        MessageBox.Show(strInfo , Resource.error);
                        return;
                    }
                    // Each call carries exactly one channel and at most one barcode, so every
                    // channel gets its own start command.
                    if (!SendStartStep(stepData, barcodeDefines, new List<Channel>(){chl} , chl))
                    {
                        CrossThreadAccess.ControlInvoke(this, () => { HideProgress(); });
                        return;
                    }
                        
                    Delay(2);

                }
                // Reached only when the loop went through every channel. Clearing CancelStart
                // before Close keeps the channels' barcodes in FormClosing.
                CrossThreadAccess.ControlInvoke(this, () =>
                {
                    HideProgress();
                    this.CancelStart = false;
                    Close();
                });
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Steps run in a fixed order: server connection, simulation file loading, baud rate setup,
        /// table creation, duplicate barcode check and insert, saving a copy of the step, and
        /// finally the start commands. Each failure shows a message and returns false before
        /// anything later runs. A failed step copy is only logged. With an empty listBarcode no
        /// command is sent, yet the method still returns true.
        /// </summary>
        private bool SendStartStep(Common.Step stepData, List<BarcodeDefine> listBarcode,List<Channel> listChl, Channel chl)
        {
            if (_client == null || !_client.Connected)
            {
                MessageBox.Show(Common.Resource.Resource.StartupTestFailedServerOffline,
                    Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string strError = SimFile.LoadSimFile(stepData);
            if (!string.IsNullOrWhiteSpace(strError))
            {
                MessageBox.Show(strError,
                        Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string sErrorInfo = string.Empty;
            if (!Steps.UsrWnd.SetBaudReboot(listChl, stepData, _client, ref sErrorInfo))   //必须在bts设备类型前面，单独设置波特率
            {
                MessageBox.Show(string.Format(Resource1.CommBoxSetBaudFail, sErrorInfo), Common.Resource.Resource.error);
                LogFile.LogErr(sErrorInfo);
                return false;
            }
            //启动前保存条码
            if (!Create_running_barcode())
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.createDBTableFailureFormat, "running_barcode"),
                    Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(
                    string.Format(Common.Resource.Resource1.createDBTableFailureFormat,
                        "running_barcode"));
                return false;
            }
            // The barcode is inserted into running_barcode here, before any start command goes
            // out.
            if (!Update_running_barcode(chl))
                return false;
            //将修改后的STEP（工步文件）另存一份
            if (!XmlStep.SaveStepFile(_sysConfig.sysSet.DefaultFormPath + _formationName + "\\" + stepData.StepFileName, stepData,MainFrame.Title))// 存储工步文件
            {
                LogFile.LogErr(Common.Resource.Resource.MBStartBackUPError);
            }

            //取出UUID相同的条码列表
            var BarcodeDefineList = from table in listBarcode
                                    group table by table.DevUid into newtable
                                    select newtable;
            foreach (var n in BarcodeDefineList)
            {
                // GlobalPrt is reloaded for each group right before its command is sent.
                stepData.GlobalPrt = SysGlobalPrt.Load();
                List<BarcodeDefine> list = n.ToList();
                _client.SendStartStep((DevType.type)list[0].DevType, list[0].DevID, stepData, list, _sysConfig, null, null, _sysConfig.sysSet.IsBusIndexMap);
                LogAction.WriteLine(LogAction.LogType.Start, _client.UserInfo.UserStr, " ", list);
            }
            return true;
        }

        /// <summary>
        /// Makes sure running_barcode exists. Its primary key is the barcode, so a barcode can be
        /// stored only once. The statement is tried up to 10 times with no pause between tries. Any
        /// result other than -1 counts as success. An exception is logged and returns false.
        /// </summary>
        public bool Create_running_barcode()
        {
            try
            {
                StringBuilder strBld = new StringBuilder("CREATE TABLE IF NOT EXISTS `running_barcode` (");
                strBld.Append("`dev_unit_chl` varchar(10) NOT NULL DEFAULT '' COMMENT '设备_单元_通道号',");
                strBld.Append("`barcode` varchar(100) NOT NULL DEFAULT '' COMMENT '条码',");
                strBld.Append("`start_time` datetime DEFAULT NULL COMMENT '启动时间',");
                strBld.Append(" PRIMARY KEY(`barcode`)");
                strBld.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8");
                //启动前保存条码
                int executerNum = -1;
                for (int i = 0; i < 10; i++)
                {
                    if (Common.MySqlHelper.ExecuteNonQuery(Client.SvrIP, strBld.ToString()) != -1)
                    {
                        executerNum = 0;
                        break;
                    }
                }
                if (executerNum == -1)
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
        /// Escapes the barcode, then looks it up. Any existing row means the barcode is already
        /// running: an error is shown and false returned. Otherwise a row is inserted with the
        /// channel's device/unit/channel string, the barcode and the current time in its default
        /// string form. The insert's result is not checked. A null barcode turns into an empty
        /// quoted string, so it is looked up as ''.
        /// </summary>
        public bool Update_running_barcode(Channel chl)
        {
            try
            {
                string strBarcode = chl.Barcode == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(chl.Barcode);
                string strSqlCmd = "select * from `running_barcode` where barcode = " + "'" + strBarcode + "'";
                System.Data.DataView running_barcode = Common.MySqlHelper.Execute(Client.SvrIP, strSqlCmd);
                if (running_barcode.Count > 0)
                {
                    MessageBox.Show(string.Format(Resource1.barcodeStartedFormat, chl.Barcode), Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(
                        string.Format(Common.Resource.Resource1.barcodeStartedFormat, chl.Barcode));
                    return false;
                }
                strSqlCmd = string.Format(
                    "insert into `running_barcode` (dev_unit_chl, barcode, start_time)" +
                    "values ( '{0}', '{1}', '{2}')",
                    chl.devUnitChl_ID_ToString(), strBarcode, DateTime.Now);
                Common.MySqlHelper.ExecuteNonQuery(Client.SvrIP, strSqlCmd);
                return true;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message, Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// 判断条码是否合格
        /// </summary>
        private bool JudgeBarcodeOK()
        {
            try
            {
                bool bHaveInfo = false;//判断是否有条码数据合格
                foreach (BarCodeContent barcodelInfo in this._listBarCodeContent)
                {
                    if (barcodelInfo.ChannelValidity == true)
                    {
                        bHaveInfo = true;
                        break;
                    }
                }
                if (!bHaveInfo)//没有条码数据合格
                {
                    MessageBox.Show(Common.Resource.Resource.NoBarEffective,
                       Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.Message,
                    Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 启动前的判断条件
        /// </summary>
        /// <returns></returns>
        private bool startJudge()
        {
            if (_listBarCodeContent.Count < 1)
            {
                MessageBox.Show(Common.Resource.Resource.barcode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtStepFileDir.Text))
            {
                MessageBox.Show(Common.Resource.Resource.stepFileDir + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtSortFileDir.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SortingFileDir + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// strDir is a full file path, not a folder. It is accepted only if its last four
        /// characters are ".xml", ignoring case. A path shorter than four characters throws inside
        /// Substring and ends in the catch, which shows the error and returns null. On success, the
        /// step gets the formation name, its file name, the merged system settings and the
        /// channel's CCCV ranges.
        /// </summary>
        private Step GetStepInFolder(string strDir, Channel Chl)
        {
            try
            {
                string strPath = string.Empty;
                if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml")
                {
                    strPath = strDir;
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.FailedGetStepNotExist,
                       Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                Step stepData = new XmlStep().LoadFile(strPath, _sysConfig.sysSet.ByteCodePath);
                if (stepData == null)
                {
                    MessageBox.Show(string.Format(Resource1.IFactory1Send25 + ":" + XmlStep.ErrCode, strPath),
                        Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                string name = Path.GetFileName(strPath);
                stepData.TestName = _formationName;
                stepData.StepFileName = name;
                stepData.MergeWholePrt(SysConfig.sysSet);
                stepData.SetCCCVRange(SysConfig.sysSet, Chl.ListParalRange);
                //backup
                BackupParam backPm = BackupManager.GetDefault().Clone(true);
                backPm.BackupTypee = BackupParam.BackupType.Step;
                backPm.SvrIP = Client.SvrIP;
                //获取路径
                string path = string.Format("{0}\\{1}", config.EXCELExportPath, DateTime.Now.Date.ToString("yyyy_MM_dd"));// 添加EXCEL文件

                backPm.BackupDir = path;
                backPm.FileNameTypee = BackupParam.FileNameType.CustomizedWithTimeAndRep;
                // For example, device 1 channel 4 on host PC01 with step file Cycle.xml and
                // barcode ABC gives "#1_4-PC01-Cycle-ABC-" followed by the time as yyyyMMddHHmm.
                // AddTimeWhenRepeat adds a time when a file name repeats.
                backPm.CustomFileName = string.Format("#{0}_{1}-{2}-{3}-{4}-{5}",
                    Chl.DevID, Chl.ChlID, Dns.GetHostName(), Path.GetFileNameWithoutExtension(name), Chl.Barcode,
                    DateTime.Now.ToString("yyyyMMddHHmm"));
                backPm.AddTimeWhenRepeat = true;
                backPm.BackupTypee = BackupParam.BackupType.Data;
                backPm.FileTypee = BackupParam.FileType.Excel;
                stepData.BackupParam = backPm;

                return stepData;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Common.Resource.Resource.GetStepDataException + ":" + ex.Message,
                     Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(Common.Resource.Resource.GetStepDataException + ":" + ex.ToString());
                return null;
            }

        }

       
        /// <summary>
        /// 获取流程名，同一天内序号递增
        /// </summary>
        /// <returns></returns>
        public string GetFormationName(int nChl)
        {
            int nNum = 1;
            // Builds a six-digit yyMMdd string: the year minus 2000, then the month and day padded
            // to two digits.
            string DateNow = string.Format("{0}{1:00}{2:00}", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);//存储当前时间字符串
            string strFormationName = "";
            if (SysConfig.sysSet.StartModee == SystemSet.StartMode.GARDELIX )
            {
                string sSaveLastStartTime = ReadIniStr_GARDELIX($"FormationName{nChl}","");
                if (!string.IsNullOrWhiteSpace(sSaveLastStartTime))
                {
                    string[] times = sSaveLastStartTime.Split('-');
                    if (times.Length >= 3)
                    {
                        if (times[1] == DateNow)
                        {
                            nNum = Convert.ToInt32(times[2]) + 1;
                        }

                    }

                }                
            }           
            // Gives the host's ATL name directly followed by the channel number, then the date and
            // the counter. For channel 37, the third start of the day ends in "37-" + date + "-3".
            strFormationName = string.Format("{0}{1}-{2}-{3}", ComputerName.GetAtlName(), nChl,DateNow, nNum);
            if (SysConfig.sysSet.StartModee == SystemSet.StartMode.GARDELIX)
            {
                WriteIni_GARDELIX($"FormationName{nChl}", strFormationName);
                WriteIni_GARDELIX($"LastStartTime{nChl}", DateTime.Now.ToString());
            }
            return strFormationName;
        }

        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Chinese texts set here are replaced by RefreshLanguage. The grid
        /// does not let users add, delete or resize rows, and all its columns are read-only. The
        /// Click, Load and FormClosing handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.grpStepAndSortDESAI = new CommonCtrl.GroupBoxExBorder();
            this.btnSortFileDir = new Button();
            this.btnStepFileDir = new Button();
            this.txtSortFileName = new TextBoxX();
            this.lblSortFileName = new Label();
            this.txtStepFileDir = new TextBoxX();
            this.txtSortFileDir = new TextBoxX();
            this.txtStepFileName = new TextBoxX();
            this.lblStepDir = new Label();
            this.lblStepName = new Label();
            this.lblSortDir = new Label();
            this.grpSortingConditions = new CommonCtrl.GroupBoxExBorder();
            this.ProgressSelect2 = new CircularProgress();
            this.dataGridViewMBStartMessage = new CommonCtrl.DataGridViewNF();
            this.colNumber = new DataGridViewTextBoxColumn();
            this.colComputerName = new DataGridViewTextBoxColumn();
            this.colDeviceNum = new DataGridViewTextBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.colChl = new DataGridViewTextBoxColumn();
            this.colChlCode = new DataGridViewTextBoxColumn();
            this.colStepFileName = new DataGridViewTextBoxColumn();
            this.colSortFileName = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.btnMBStartUp = new Button();
            this.grpStepAndSortDESAI.SuspendLayout();
            this.grpSortingConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // grpStepAndSortDESAI
            // 
            this.grpStepAndSortDESAI.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grpStepAndSortDESAI.BorderColor = Color.FromArgb(113, 147, 180);
            this.grpStepAndSortDESAI.BorderFontColor = Color.FromArgb(25, 65, 112);
            this.grpStepAndSortDESAI.Controls.Add(this.btnSortFileDir);
            this.grpStepAndSortDESAI.Controls.Add(this.btnStepFileDir);
            this.grpStepAndSortDESAI.Controls.Add(this.txtSortFileName);
            this.grpStepAndSortDESAI.Controls.Add(this.lblSortFileName);
            this.grpStepAndSortDESAI.Controls.Add(this.txtStepFileDir);
            this.grpStepAndSortDESAI.Controls.Add(this.txtSortFileDir);
            this.grpStepAndSortDESAI.Controls.Add(this.txtStepFileName);
            this.grpStepAndSortDESAI.Controls.Add(this.lblStepDir);
            this.grpStepAndSortDESAI.Controls.Add(this.lblStepName);
            this.grpStepAndSortDESAI.Controls.Add(this.lblSortDir);
            this.grpStepAndSortDESAI.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
            this.grpStepAndSortDESAI.Font = new Font("微软雅黑", 9F);
            this.grpStepAndSortDESAI.ForeColor = Color.FromArgb(36, 47, 68);
            this.grpStepAndSortDESAI.Location = new Point(12, 12);
            this.grpStepAndSortDESAI.Name = "grpStepAndSortDESAI";
            this.grpStepAndSortDESAI.Size = new Size(584, 173);
            this.grpStepAndSortDESAI.TabIndex = 114;
            this.grpStepAndSortDESAI.TabStop = false;
            this.grpStepAndSortDESAI.Text = "工步和分选文件信息";
            // 
            // btnSortFileDir
            // 
            this.btnSortFileDir.Location = new Point(526, 102);
            this.btnSortFileDir.Name = "btnSortFileDir";
            this.btnSortFileDir.Size = new Size(38, 23);
            this.btnSortFileDir.TabIndex = 108;
            this.btnSortFileDir.Text = "…";
            this.btnSortFileDir.TextAlign = ContentAlignment.BottomCenter;
            this.btnSortFileDir.UseVisualStyleBackColor = true;
            this.btnSortFileDir.Click += new EventHandler(this.btnSortFileDir_Click);
            // 
            // btnStepFileDir
            // 
            this.btnStepFileDir.Location = new Point(526, 21);
            this.btnStepFileDir.Name = "btnStepFileDir";
            this.btnStepFileDir.Size = new Size(38, 23);
            this.btnStepFileDir.TabIndex = 107;
            this.btnStepFileDir.Text = "…";
            this.btnStepFileDir.TextAlign = ContentAlignment.BottomCenter;
            this.btnStepFileDir.UseVisualStyleBackColor = true;
            this.btnStepFileDir.Click += new EventHandler(this.btnStepFileDir_Click);
            // 
            // txtSortFileName
            // 
            this.txtSortFileName.BackColor = Color.FromArgb(254, 240, 158);
            this.txtSortFileName.Border.Class = "TextBoxBorder";
            this.txtSortFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSortFileName.Cursor = Cursors.Default;
            this.txtSortFileName.FocusHighlightColor = Color.Black;
            this.txtSortFileName.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtSortFileName.Location = new Point(110, 141);
            this.txtSortFileName.Name = "txtSortFileName";
            this.txtSortFileName.PreventEnterBeep = true;
            this.txtSortFileName.ReadOnly = true;
            this.txtSortFileName.Size = new Size(188, 23);
            this.txtSortFileName.TabIndex = 106;
            // 
            // lblSortFileName
            // 
            this.lblSortFileName.AutoSize = true;
            this.lblSortFileName.Location = new Point(19, 141);
            this.lblSortFileName.Name = "lblSortFileName";
            this.lblSortFileName.Size = new Size(75, 17);
            this.lblSortFileName.TabIndex = 105;
            this.lblSortFileName.Text = "分选文件名: ";
            // 
            // txtStepFileDir
            // 
            this.txtStepFileDir.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepFileDir.Border.Class = "TextBoxBorder";
            this.txtStepFileDir.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStepFileDir.Cursor = Cursors.Default;
            this.txtStepFileDir.FocusHighlightColor = Color.Black;
            this.txtStepFileDir.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepFileDir.Location = new Point(110, 21);
            this.txtStepFileDir.Name = "txtStepFileDir";
            this.txtStepFileDir.PreventEnterBeep = true;
            this.txtStepFileDir.ReadOnly = true;
            this.txtStepFileDir.Size = new Size(410, 23);
            this.txtStepFileDir.TabIndex = 104;
            // 
            // txtSortFileDir
            // 
            this.txtSortFileDir.BackColor = Color.FromArgb(254, 240, 158);
            this.txtSortFileDir.Border.Class = "TextBoxBorder";
            this.txtSortFileDir.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSortFileDir.Cursor = Cursors.Default;
            this.txtSortFileDir.FocusHighlightColor = Color.Black;
            this.txtSortFileDir.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtSortFileDir.Location = new Point(110, 102);
            this.txtSortFileDir.Name = "txtSortFileDir";
            this.txtSortFileDir.PreventEnterBeep = true;
            this.txtSortFileDir.ReadOnly = true;
            this.txtSortFileDir.Size = new Size(410, 23);
            this.txtSortFileDir.TabIndex = 103;
            // 
            // txtStepFileName
            // 
            this.txtStepFileName.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepFileName.Border.Class = "TextBoxBorder";
            this.txtStepFileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStepFileName.Cursor = Cursors.Default;
            this.txtStepFileName.FocusHighlightColor = Color.Black;
            this.txtStepFileName.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepFileName.Location = new Point(110, 62);
            this.txtStepFileName.Name = "txtStepFileName";
            this.txtStepFileName.PreventEnterBeep = true;
            this.txtStepFileName.ReadOnly = true;
            this.txtStepFileName.Size = new Size(188, 23);
            this.txtStepFileName.TabIndex = 102;
            // 
            // lblStepDir
            // 
            this.lblStepDir.AutoSize = true;
            this.lblStepDir.Location = new Point(17, 27);
            this.lblStepDir.Name = "lblStepDir";
            this.lblStepDir.Size = new Size(92, 17);
            this.lblStepDir.TabIndex = 95;
            this.lblStepDir.Text = "工步文件来源：";
            // 
            // lblStepName
            // 
            this.lblStepName.AutoSize = true;
            this.lblStepName.Location = new Point(18, 63);
            this.lblStepName.Name = "lblStepName";
            this.lblStepName.Size = new Size(75, 17);
            this.lblStepName.TabIndex = 97;
            this.lblStepName.Text = "工步文件名: ";
            // 
            // lblSortDir
            // 
            this.lblSortDir.AutoSize = true;
            this.lblSortDir.Location = new Point(18, 102);
            this.lblSortDir.Name = "lblSortDir";
            this.lblSortDir.Size = new Size(92, 17);
            this.lblSortDir.TabIndex = 99;
            this.lblSortDir.Text = "分选文件来源：";
            // 
            // grpSortingConditions
            // 
            this.grpSortingConditions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grpSortingConditions.BorderColor = Color.FromArgb(113, 147, 180);
            this.grpSortingConditions.BorderFontColor = Color.FromArgb(25, 65, 112);
            this.grpSortingConditions.Controls.Add(this.ProgressSelect2);
            this.grpSortingConditions.Controls.Add(this.dataGridViewMBStartMessage);
            this.grpSortingConditions.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
            this.grpSortingConditions.Font = new Font("微软雅黑", 9F);
            this.grpSortingConditions.ForeColor = Color.FromArgb(36, 47, 68);
            this.grpSortingConditions.Location = new Point(12, 191);
            this.grpSortingConditions.Name = "grpSortingConditions";
            this.grpSortingConditions.Size = new Size(728, 290);
            this.grpSortingConditions.TabIndex = 115;
            this.grpSortingConditions.TabStop = false;
            this.grpSortingConditions.Text = "启动信息";
            // 
            // ProgressSelect2
            // 
            this.ProgressSelect2.Anchor = AnchorStyles.None;
            this.ProgressSelect2.BackColor = Color.Transparent;
            this.ProgressSelect2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect2.Location = new Point(298, -24);
            this.ProgressSelect2.Name = "ProgressSelect2";
            this.ProgressSelect2.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect2.ProgressColor = Color.LawnGreen;
            this.ProgressSelect2.Size = new Size(84, 128);
            this.ProgressSelect2.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect2.TabIndex = 105;
            this.ProgressSelect2.Visible = false;
            // 
            // dataGridViewMBStartMessage
            // 
            this.dataGridViewMBStartMessage.AllowUserToAddRows = false;
            this.dataGridViewMBStartMessage.AllowUserToDeleteRows = false;
            this.dataGridViewMBStartMessage.AllowUserToResizeColumns = false;
            this.dataGridViewMBStartMessage.AllowUserToResizeRows = false;
            this.dataGridViewMBStartMessage.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.dataGridViewMBStartMessage.bIntervalColor = false;
            this.dataGridViewMBStartMessage.bNeedDisableGray = false;
            this.dataGridViewMBStartMessage.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMBStartMessage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMBStartMessage.Columns.AddRange(new DataGridViewColumn[] {
            this.colNumber,
            this.colComputerName,
            this.colDeviceNum,
            this.colUnit,
            this.colChl,
            this.colChlCode,
            this.colStepFileName,
            this.colSortFileName});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewMBStartMessage.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMBStartMessage.Dock = DockStyle.Fill;
            this.dataGridViewMBStartMessage.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMBStartMessage.EnableCellValueChanged = true;
            this.dataGridViewMBStartMessage.EnableHeadersVisualStyles = false;
            this.dataGridViewMBStartMessage.Font = new Font("微软雅黑", 9F);
            this.dataGridViewMBStartMessage.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewMBStartMessage.Location = new Point(3, 19);
            this.dataGridViewMBStartMessage.Name = "dataGridViewMBStartMessage";
            this.dataGridViewMBStartMessage.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMBStartMessage.RowHeadersVisible = false;
            this.dataGridViewMBStartMessage.RowHeadersWidth = 40;
            this.dataGridViewMBStartMessage.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMBStartMessage.RowTemplate.Height = 23;
            this.dataGridViewMBStartMessage.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMBStartMessage.Size = new Size(722, 268);
            this.dataGridViewMBStartMessage.TabIndex = 63;
            // 
            // colNumber
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle4;
            this.colNumber.HeaderText = "序号";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colNumber.Width = 30;
            // 
            // colComputerName
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.colComputerName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colComputerName.HeaderText = "电脑号";
            this.colComputerName.Name = "colComputerName";
            this.colComputerName.ReadOnly = true;
            this.colComputerName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colComputerName.Width = 90;
            // 
            // colDeviceNum
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colDeviceNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDeviceNum.HeaderText = "设备号";
            this.colDeviceNum.Name = "colDeviceNum";
            this.colDeviceNum.ReadOnly = true;
            this.colDeviceNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDeviceNum.Width = 30;
            // 
            // colUnit
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle7;
            this.colUnit.HeaderText = "单元号";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 30;
            // 
            // colChl
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colChl.DefaultCellStyle = dataGridViewCellStyle8;
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 30;
            // 
            // colChlCode
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colChlCode.DefaultCellStyle = dataGridViewCellStyle9;
            this.colChlCode.HeaderText = "通道条码";
            this.colChlCode.Name = "colChlCode";
            this.colChlCode.ReadOnly = true;
            this.colChlCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChlCode.Width = 200;
            // 
            // colStepFileName
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colStepFileName.DefaultCellStyle = dataGridViewCellStyle10;
            this.colStepFileName.HeaderText = "工步文件名";
            this.colStepFileName.Name = "colStepFileName";
            this.colStepFileName.ReadOnly = true;
            this.colStepFileName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colStepFileName.Width = 150;
            // 
            // colSortFileName
            // 
            this.colSortFileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colSortFileName.HeaderText = "分选文件名";
            this.colSortFileName.Name = "colSortFileName";
            this.colSortFileName.ReadOnly = true;
            this.colSortFileName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label4.BorderStyle = BorderStyle.Fixed3D;
            this.label4.Location = new Point(612, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(2, 150);
            this.label4.TabIndex = 117;
            this.label4.Text = "label4";
            // 
            // btnMBStartUp
            // 
            this.btnMBStartUp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMBStartUp.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnMBStartUp.Location = new Point(630, 39);
            this.btnMBStartUp.Name = "btnMBStartUp";
            this.btnMBStartUp.Size = new Size(110, 122);
            this.btnMBStartUp.TabIndex = 116;
            this.btnMBStartUp.Text = "MB启动";
            this.btnMBStartUp.UseVisualStyleBackColor = true;
            this.btnMBStartUp.Click += new EventHandler(this.btnMBStartUp_Click);
            // 
            // MBManualStartUpWnd_GARDELIX
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(752, 493);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnMBStartUp);
            this.Controls.Add(this.grpSortingConditions);
            this.Controls.Add(this.grpStepAndSortDESAI);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBManualStartUpWnd_GARDELIX";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MB手动选择工步启动";
            this.FormClosing += new FormClosingEventHandler(this.MBManualStartUpWnd_GARDELIX_FormClosing);
            this.Load += new EventHandler(this.MBStartUpWnd_Load);
            this.grpStepAndSortDESAI.ResumeLayout(false);
            this.grpStepAndSortDESAI.PerformLayout();
            this.grpSortingConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
