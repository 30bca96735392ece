/*
 * Lists the channels in listChl as grid rows and starts each channel that has a barcode, using a
 * step XML file and, in Modee106 mode, a sorting CSV chosen per row. On load, SetConfig adds one
 * row per channel in listChl order. LoadBarcode then cleans each barcode, writes it into its row
 * and records it in _listBarCodeContent. The start button runs startJudge and JudgeBarcodeOK,
 * shows a spinner and launches test_thread on a worker. The worker builds a formation name, loads
 * and checks the step, sends it through Client, then waits two seconds before the next channel.
 * listChl, Client, config and SysConfig must be set before the form loads, and row i always
 * belongs to listChl[i].
 */
using AutoLine;
using Common;
using Resource = Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using static Common.BackupParam;
using static Common.ChlBase;
using static Common.MiniCellConfig;
using static Common.SysGlobalPrt;
using static Common.SystemSet;

namespace BTS.RigthMenuView.StepEditAndView
{
    public partial class MBManualStartUpWnd : Form
    {
        /// <summary>
        /// Worker that runs test_thread. InitMBstart_thread makes a new one only when none exists
        /// or the last one has finished, so clicking again during a run does not start a second
        /// sequence.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Set by the caller before Load. Its order fixes the grid row order, and every grid lookup
        /// in this class depends on that.
        /// </summary>
        public List<Channel> listChl;
        private Client _client;
        private List<SortingContent> _listSortingContent = new List<SortingContent>();
        /// <summary>
        /// Filled only by LoadBarcode, with one entry per channel whose barcode is not blank.
        /// startJudge checks its count, JudgeBarcodeOK checks its validity flags, and test_thread
        /// searches it by device, unit and channel.
        /// </summary>
        private List<BarCodeContent> _listBarCodeContent = new List<BarCodeContent>();
        private NodeEx _node;

        /// <summary>
        /// StartModee in sysSet decides whether sorting files, formation names and step loading are
        /// used. DefaultFormPath and ByteCodePath feed the step folder and the step loader.
        /// </summary>
        public SysConfigParam SysConfig
        {
            get
            {
                return _sysConfig;
            }

            set
            {
                _sysConfig = value;
            }
        }

        SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Used to look up devices, to fill the backup server address and to send the start
        /// command. SendStartStep refuses to send when it is null or not connected.
        /// </summary>
        public Client Client
        {
            get
            {
                return _client;
            }

            set
            {
                _client = value;
            }
        }
        public NodeEx Node
        {
            get
            {
                return _node;
            }

            set
            {
                _node = value;
            }
        }
        /// <summary>
        /// Supplies FixCountEachDev for the global channel number, the JALDELIN_SortFile map and
        /// EXCELExportPath. It starts as null, so it must be assigned before a start is run.
        /// </summary>
        public AutoLineSysConfig config = null;

        /// <summary>
        /// 分选格式名称
        /// </summary>
        string _formationName = "";

        /// <summary>
        /// Builds the controls, then overwrites the designer's text with localized resources. Grid
        /// rows are added later, in the Load handler.
        /// </summary>
        public MBManualStartUpWnd()
        {

            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();


        }
        /// <summary>
        /// Replaces the title, column headers, group caption, tip text and both context-menu
        /// captions with strings from the resource class.
        /// </summary>
        void RefreshLanguage()
        {
            Text = Common.Resource.Resource.MBManualChooseStepStartUp;
            btnMBStartUp.Text = Resource.Resource.MBStartUp;
            colNumber.HeaderText = Resource.Resource.index;
            colComputerName.HeaderText = Resource.Resource.ComputerNumber;
            colDeviceNum.HeaderText = Resource.Resource.devID;
            colUnit.HeaderText = Resource.Resource.unitID;
            colChl.HeaderText = Resource.Resource.chlID;
            colChlCode.HeaderText = Resource.Resource.batteryBarcode;
            colStepFileName.HeaderText = Resource.Resource.stepFileName;
            colStepFileDir.HeaderText = Resource.Resource.stepFileDir;
            colSortFileName.HeaderText = Resource.Resource.SortingFileName;
            colSortFileDir.HeaderText = Resource.Resource.SortingFileDir;
            grpSortingConditions.Text = Resource.Resource.startInfo;
            labTip.Text = Resource.Resource.mbManualStartupTip1;
            MenuItemlineMode.Text = Resource.Resource.modifyStepFile;
            toolStripMenuItem1.Text = Resource.Resource.modifySortingFile;
        }

        /// <summary>
        /// SetConfig must run first because LoadBarcode writes into rows by channel index. If
        /// loading fails, the error is only logged and the form stays open.
        /// </summary>
        private void MBStartUpWnd_Load(object sender, EventArgs e)
        {
            SetConfig();
            if (!LoadBarcode())
            {
                Common.LogFile.LogHit(string.Format("加载条码失败！"));
                return;
            }
        }




        /// <summary>
        /// 发送工步进度条显示
        /// </summary>
        private void ShowSendStepProgress(bool bProgressTextVisible)
        {
            // True shows a donut spinner with text, starting at 0. False shows the running dot
            // animation without text. The start button passes false.
            ProgressSelect2.Visible = true;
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

        /// <summary>
        /// 发送工步结束隐藏进度条
        /// </summary>
        private void HideProgress()
        {
            // Refresh forces a repaint at once so the hidden spinner disappears before any
            // following message box.
            ProgressSelect2.Visible = false;
            ProgressSelect2.IsRunning = false;
            Refresh();
        }

        #region Public & Private Functions

        /// <summary>
        /// 延时函数
        /// </summary>
        /// <param name="delayTime">延迟的秒数</param>
        /// <returns>是否延时完毕</returns>
        public static bool Delay(int delayTime)
        {
            // Busy-waits while pumping the message loop with DoEvents, so the window keeps
            // repainting. s is the whole-seconds part of the elapsed time, so Delay(2) returns
            // once two full seconds have passed. It always returns true.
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
        #endregion
        #region 条码校验
        /// <summary>
        /// 加载电池条码并进行条码检验
        /// </summary>
        /// <returns></returns>
        bool LoadBarcode()
        {
            // Returns false and logs if any step throws, for example when listChl is null.
            try
            {
                foreach (Channel chl in listChl)
                {
                    //每读一个条码就往通道里面保存一个条码
                    if (!string.IsNullOrWhiteSpace(chl.Barcode))
                    {
                        // The cleaned value is written back to the channel, so startJudge and
                        // test_thread see the same barcode. If nothing survives the filter, the
                        // channel's barcode becomes empty, but an entry is still added here.
                        // test_thread's query skips entries with blank barcodes.
                        string strBtBarCOde = FilterChar(chl.Barcode);
                        chl.Barcode = strBtBarCOde;
                        // The row for a channel sits at its index in listChl, as added in
                        // SetConfig.
                        dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colChlCode"].Value = chl.Barcode;
                        // Device, unit and channel are stored as strings. test_thread converts
                        // them back to int to match the channel. ChannelValidity is always set
                        // true here.
                        BarCodeContent barCodeContent = new BarCodeContent();
                        barCodeContent.DevNumbel = chl.DevID.ToString();
                        barCodeContent.Unit = chl.UnitID.ToString();
                        barCodeContent.chl = chl.ChlID.ToString();
                        barCodeContent.Barcode = chl.Barcode;
                        barCodeContent.ChannelValidity = true;
                        _listBarCodeContent.Add(barCodeContent);
                    }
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
        /// 过滤字符串
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        static string FilterChar(string inputValue)
        {
            // Keeps only the first run of ASCII letters, digits, hyphens and CJK ideographs in the
            // range 一 to 龥. For example, "  AB-12 #3" becomes "AB-12". Input with no such
            // character returns "".
            Regex re = new Regex("[A-Za-z0-9一-龥-]+");
            if (re.IsMatch(inputValue))
            {
                return re.Match(inputValue).Value;
            }
            return "";
        }

        /// <summary>
        /// 打开选择工步文件
        /// </summary>
        private void OpenStepFileDir()
        {

            // Writes into the row of the grid's current cell. The right-click handler sets that
            // cell before showing the menu. In Modee106 the sorting file is also filled with the
            // same base name and a .csv extension in the same folder, so D:\s\cyc.xml gives
            // cyc.csv in D:\s. That file is not checked to exist. Cancelling the dialog leaves the
            // row unchanged.
            OpenFileDialog fileSelect = new OpenFileDialog();
            fileSelect.Filter = "*.xml | *.xml";
            if (fileSelect.ShowDialog() == DialogResult.OK)
            {
                int i = this.dataGridViewMBStartMessage.CurrentCell.RowIndex;
                this.dataGridViewMBStartMessage.Rows[i].Cells["colStepFileName"].Value = Path.GetFileName(fileSelect.FileName);
                this.dataGridViewMBStartMessage.Rows[i].Cells["colStepFileDir"].Value = Path.GetDirectoryName(fileSelect.FileName);

                if (SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
                {
                    string sortName = Path.GetFileNameWithoutExtension(fileSelect.FileName) + ".csv";
                    this.dataGridViewMBStartMessage.Rows[i].Cells["colSortFileName"].Value = sortName;
                    this.dataGridViewMBStartMessage.Rows[i].Cells["colSortFileDir"].Value = Path.GetDirectoryName(fileSelect.FileName);
                }
            }
        }

        /// <summary> 
        /// 打开选择分选文件
        /// </summary>
        private void OpenSortFileDir()
        {
            // Fills the sorting file name and folder of the current row. It only runs in Modee106,
            // because both callers check the mode first.
            OpenFileDialog fileSelect = new OpenFileDialog();
            fileSelect.Filter = "*.csv | *.csv"; if (fileSelect.ShowDialog() == DialogResult.OK)
            {
                int rowIndex = this.dataGridViewMBStartMessage.CurrentCell.RowIndex;
                this.dataGridViewMBStartMessage.Rows[rowIndex].Cells["colSortFileName"].Value = Path.GetFileName(fileSelect.FileName);
                this.dataGridViewMBStartMessage.Rows[rowIndex].Cells["colSortFileDir"].Value = Path.GetDirectoryName(fileSelect.FileName);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 文件配置列表右键选择文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewFileMBStart_CellMouseRightClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // CellMouseClick also fires for left clicks, so the button check limits this to right
            // clicks. A null barcode cell means LoadBarcode found no barcode for that channel, and
            // such rows offer no menu.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Right
                && dataGridViewMBStartMessage.Rows[e.RowIndex].Cells["colChlCode"].Value != null)
            {

                // Moves the current cell to the clicked one, because the menu handlers use
                // CurrentCell.RowIndex to pick the row to change.
                this.dataGridViewMBStartMessage.CurrentCell = this.dataGridViewMBStartMessage.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (e.ColumnIndex == colStepFileDir.Index || e.ColumnIndex == colStepFileName.Index)
                {
                    this.contextMenuStripStepDir.Show(MousePosition.X, MousePosition.Y);
                }
                else if (e.ColumnIndex == colSortFileDir.Index || e.ColumnIndex == colSortFileName.Index)
                {
                    this.contextMenuStripSortDir.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// 右键打开工步文件菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemStepDir_Click(object sender, EventArgs e)
        {
            // An exception from the dialog or the grid is logged and otherwise ignored.
            try
            {
                OpenStepFileDir();
            }
            catch (Exception ex)
            {

                LogFile.LogErr("右键菜单打开工步文件路径失败原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 右键打开分选文件菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemSortDir_Click(object sender, EventArgs e)
        {
            try
            {
                // Outside Modee106 this menu item does nothing.
                if (SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
                {
                    OpenSortFileDir();
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr("右键菜单打开分选文件路径失败原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 双击单元格打开工步文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMBStartMessage_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Uses the same guards as the right-click handler. It relies on the double-clicked
                // cell having become current so OpenStepFileDir edits this row.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dataGridViewMBStartMessage.Rows[e.RowIndex].Cells["colChlCode"].Value != null)
                {
                    if (e.ColumnIndex == colStepFileDir.Index || e.ColumnIndex == colStepFileName.Index)
                    {
                        OpenStepFileDir();
                    }
                    else if (e.ColumnIndex == colSortFileDir.Index || e.ColumnIndex == colSortFileName.Index)
                    {
                        if (SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
                        {
                            OpenSortFileDir();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 手动启动工步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMBStartUp_Click(object sender, EventArgs e)
        {
            // startJudge runs before JudgeBarcodeOK, so a missing barcode list or file name is
            // reported first. The UI thread then pauses 200 ms after showing the spinner and
            // before starting the worker.
            try
            {
                if (!startJudge())
                {
                    return;
                }
                if (!JudgeBarcodeOK())
                {
                    return;
                }

                ShowSendStepProgress(false);
                System.Threading.Thread.Sleep(200);
                InitMBstart_thread();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
                LogFile.LogErr("MB btnMBStartUp_Click Exception:" + ex.ToString());

            }
        }

        void InitMBstart_thread()
        {
            try
            {
                // Prevents two sequences from running at once while the last thread is still
                // alive.
                if ((null == _thread) || (!_thread.IsAlive))
                {
                    _thread = new Thread(new ThreadStart(test_thread));
                    // A background thread does not keep the process alive when the application
                    // exits.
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
        /// Runs on the worker thread. Spinner changes and Close go through ControlInvoke. A failure
        /// on any channel returns at once, leaving later channels unstarted and the form open. Only
        /// a finished loop closes the dialog.
        /// </summary>
        void test_thread()
        {
            try
            {
                for (int i = 0; i < listChl.Count; i++)
                {
                    Channel chl = listChl[i];
                    // Reset for every channel, including the ones skipped just below.
                    chl.chlNG = false;
                    // Skips channels with no barcode, channels where the main or auxiliary link is
                    // offline, and channels whose work type does not allow a start.
                    if (string.IsNullOrWhiteSpace(chl.Barcode) || !chl.IsOnline || !chl.IsAuxOnline || !WorkType.AllowStart(chl.WorkTypee))
                    {
                        continue;
                    }
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    // Matches on the numeric values of device, unit and channel, so listBarcode
                    // gets at most one entry. If nothing matches, the list stays empty, and
                    // SendStartStep then saves the step copy but sends no start command.
                    IEnumerable<BarCodeContent> barCodeContent = _listBarCodeContent.Where(
                               lc => Convert.ToInt32(lc.DevNumbel) == Convert.ToInt32(chl.DevID) && Convert.ToInt32(lc.Unit) == Convert.ToInt32(chl.UnitID) &&
                               Convert.ToInt32(lc.chl) == Convert.ToInt32(chl.ChlID) && lc.ChannelValidity == true && !string.IsNullOrWhiteSpace(lc.Barcode));
                    if (barCodeContent.Count() > 0)
                    {
                        BarcodeDefine barcodeDefine = new BarcodeDefine();
                        barcodeDefine.Barcode = barCodeContent.ToList()[0].Barcode;
                        barcodeDefine.DevID = chl.DevID;
                        barcodeDefine.DevType = (byte)chl.DevType;
                        barcodeDefine.UnitID = chl.UnitID;
                        barcodeDefine.ChlID = chl.ChlID;
                        listBarcode.Add(barcodeDefine);
                    }
                    // Global channel number across devices. For example, with FixCountEachDev 8,
                    // device 2 channel 3 gives (2-1)*8+3 = 11, while device 1 keeps its own
                    // channel number.
                    int chlId = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                    Step stepData = null;
                    if (SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
                    {
                        // Grid rows are read by list index i, the same row that LoadBarcode and
                        // startJudge use for this channel.
                        string sortFileName = this.dataGridViewMBStartMessage.Rows[i].Cells["colSortFileName"].Value.ToString();
                        string sortFileDir = this.dataGridViewMBStartMessage.Rows[i].Cells["colSortFileDir"].Value.ToString();
                        // Records the row's sorting file against the global channel number. Each
                        // start replaces any earlier entry for that channel.
                        SortData_JALDELIN _sortFile_JALDELIN = new SortData_JALDELIN();
                        _sortFile_JALDELIN.SortFileName = sortFileName;
                        _sortFile_JALDELIN.SortFileDir = sortFileDir;
                        if (!config.JALDELIN_SortFile.ContainsKey(chlId))
                        {
                            config.JALDELIN_SortFile.Add(chlId, _sortFile_JALDELIN);
                        }
                        else
                        {
                            config.JALDELIN_SortFile[chlId] = _sortFile_JALDELIN;
                        }

                    }


                    // Formation naming and step loading happen only in Modee106. In any other mode
                    // stepData stays null and the loop ends at the null check without starting
                    // anything.
                    if (SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
                    {
                        // GetFormationName saves the new name to the ini file right away, so the
                        // counter advances even if a later check fails.
                        string formationName = GetFormationName(chlId);
                        // Kept in a field because GetStepInFolder uses it for TestName and
                        // SendStartStep uses it for the save path.
                        _formationName = formationName;
                        // DefaultFormPath is joined to the name without a separator, so it must
                        // end with one. Create does nothing if the folder already exists.
                        DirectoryInfo di = new DirectoryInfo(_sysConfig.sysSet.DefaultFormPath + formationName);
                        di.Create();
                        // The folder and file name come from the row's cells and are joined with
                        // "/".
                        string stepFilePath = this.dataGridViewMBStartMessage.Rows[i].Cells["colStepFileDir"].Value.ToString() + "/" + this.dataGridViewMBStartMessage.Rows[i].Cells["colStepFileName"].Value.ToString();
                        LogFile.LogHit(string.Format("工步文件路径为: {0}", stepFilePath));
                        stepData = GetStepInFolder(stepFilePath, chl);
                    }
                    // GetStepInFolder has already shown its own error, so this only hides the
                    // spinner and stops.
                    if (stepData == null)
                    {
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                        {
                            HideProgress();

                        });
                        return;
                    }

                    // CheckZwjVer checks the step against the device found for this channel and
                    // collects problems in ListCheckErr. Any problem stops the whole sequence.
                    Device device = _client.LookForDev(chl.DevType, chl.DevID);
                    stepData.CheckZwjVer(device);
                    if (stepData.ListCheckErr.Count > 0)
                    {
                        string strMsg = stepData.GetCheckZwjVerStr(stepData.ListCheckErr);
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                        {
                            HideProgress();

                        });
                        MessageBox.Show(strMsg, Resource.Resource.error);
                        return;
                    }

                    if (!SendStartStep(stepData, listBarcode))
                    {
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                        {
                            HideProgress();

                        });
                        return;
                    }

                    // Spaces the channel starts about two seconds apart.
                    Delay(2);

                }
            }
            catch (Exception ex)
            {
                // Any exception during the loop is logged, the spinner is hidden and the message
                // is shown. The form stays open.
                LogFile.LogErr(ex.ToString());
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
                {
                    HideProgress();

                });
                MessageBox.Show(ex.Message, Resource.Resource.error);
                return;
            }
            // Reached after the loop finishes. The progress indicator is hidden and the dialog
            // closes.
            Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () =>
            {
                HideProgress();
                Close();

            });
        }
        /// <summary>
        /// Returns false when the client is offline or LoadSimFile returns error text, where empty
        /// text means success. A failure to save the step copy is only logged. It returns true even
        /// when listBarcode is empty and nothing is sent.
        /// </summary>
        private bool SendStartStep(Step stepData, List<BarcodeDefine> listBarcode)
        {
            if ((null == _client) || (!_client.Connected))
            {
                MessageBox.Show(Resource.Resource.StartupTestFailedServerOffline, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            string strMsg = SimFile.LoadSimFile(stepData);
            if (!string.IsNullOrWhiteSpace(strMsg))
            {
                MessageBox.Show(strMsg, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Saves the step into the formation folder made by test_thread, as DefaultFormPath +
            // formation name + "\" + step file name.
            if (!Common.XmlStep.SaveStepFile(_sysConfig.sysSet.DefaultFormPath + _formationName + "\\" + stepData.StepFileName, stepData, MainFrame.Title))
            {
                Common.LogFile.LogErr(Resource.Resource.MBStartBackUPError);
            }

            // Sends one start command per DevUid group, using the first entry's device type and ID
            // for the whole group.
            foreach (var groupData in from table in listBarcode group table by table.DevUid into newtable select newtable)
            {
                // Global protection settings are reloaded from SysGlobalPrt.Load before each send.
                stepData.GlobalPrt = Common.SysGlobalPrt.Load();
                List<BarcodeDefine> cellData = groupData.ToList();

              _client.SendStartStep((DevType.type)cellData[0].DevType, cellData[0].DevID,stepData, cellData, _sysConfig, null, null, _sysConfig.sysSet.IsBusIndexMap);

                // Records the started channels and the current user in the action log.
                Common.LogAction.WriteLine(LogAction.LogType.MonitorChannel, _client.UserInfo.UserStr, " ", cellData);
            }
            return true;
        }
        /// <summary>
        /// 判断列表条码 确保有值
        /// </summary>
        /// <returns></returns>
        private bool JudgeBarcodeOK()
        {
            // Passes if any entry has ChannelValidity set. LoadBarcode sets it true for every
            // entry, so this passes whenever the list has at least one entry.
            try
            {
                bool valid = false;
                foreach (BarCodeContent barcode in _listBarCodeContent)
                {
                    if (barcode.ChannelValidity)
                    {
                        //只要有一个值是ture,证明这一队没有问题
                        valid = true;
                        break;
                    }
                }
                if (!valid)
                {
                    MessageBox.Show(Resource.Resource.NoBarEffective, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.Message, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogFile.LogErr(Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.ToString());
                return false;
            }
        }
        //启动之前最后判断
        private bool startJudge()
        {
            //逻辑修改： 因为工步和分选文件是不能为空的，这里需要判断工步和分选文件是否为空
            //然后是在走便利的时候判断DataGridView对应单元格是否为空，为空的跳过，寻找下一个单元格的值
            if (_listBarCodeContent.Count < 1)
            {
                MessageBox.Show(Resource.Resource.barcode + " " + Resource.Resource.cannotBeEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Each channel with a barcode must have a step file name, and in Modee106 also a
            // sorting file name. Only the name cells are checked. The folder cells are filled
            // together with them by the file dialogs.
            foreach (Channel chl in listChl)
            {
                if (!string.IsNullOrWhiteSpace(chl.Barcode))
                {
                    if (this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileName"].Value == null)
                    {
                        MessageBox.Show(Resource.Resource.stepFileName + " " + Resource.Resource.cannotBeEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
                        {
                            if (this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortFileName"].Value == null)
                            {
                                MessageBox.Show(Resource.Resource.SortingFileName + " " + Resource.Resource.cannotBeEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                }
            }
            return true;
        }


        /// <summary>
        /// Accepts only paths ending in .xml, ignoring case. A path shorter than four characters
        /// makes Substring throw, which the catch turns into a message and null. The loaded step
        /// takes the current formation name as TestName and gets system settings, the CC/CV range
        /// for the channel and backup options.
        /// </summary>
        private Step GetStepInFolder(string strDir, Channel Chl)
        {

            try
            {
                string strValidStepFile = string.Empty;
                if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml")
                {
                    strValidStepFile = strDir;
                }
                else
                {
                    MessageBox.Show(Resource.Resource.FailedGetStepNotExist, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }

                // LoadFile returns null on failure, and XmlStep.ErrCode then holds the reason
                // shown to the user.
                Step stepData = new XmlStep().LoadFile(strValidStepFile, _sysConfig.sysSet.ByteCodePath);
                if (stepData == null)
                {
                    MessageBox.Show(string.Format(Resource.Resource1.IFactory1Send25 + ":" + Common.XmlStep.ErrCode, strValidStepFile), Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                string stepFileName = Path.GetFileName(strValidStepFile);
                stepData.TestName = _formationName;
                stepData.StepFileName = stepFileName;  //使用SYS变换工步
                stepData.MergeWholePrt(SysConfig.sysSet);
  
                stepData.SetCCCVRange(SysConfig.sysSet, Chl.ListParalRange);
                // Backup options start from a clone of the default. BackupTypee is set twice, and
                // the later assignment leaves it at StartStep.
                BackupParam paramBackup = BackupManager.GetDefault().Clone(true);
                //设置备份的格式为：自定义和路径加序号加时间方式
                paramBackup.BackupTypee = BackupParam.BackupType.Auto;
                paramBackup.SvrIP = _client.SvrIP;
                // Backups go to a daily subfolder of EXCELExportPath, named yyyy_MM_dd.
                string strBakupPath = string.Format(@"{0}\{1}",config.EXCELExportPath, DateTime.Now.Date.ToString("yyyy_MM_dd"));
                paramBackup.BackupDir = strBakupPath;
                paramBackup.FileNameTypee = FileNameType.Custom;
                // The name follows the pattern #dev_chl-host-stepbase-barcode- followed by a
                // yyyyMMddHHmm stamp. For example, device 1, channel 3, host HOST, step cyc.xml
                // and barcode AB12 give "#1_3-HOST-cyc-AB12-" plus the stamp.
                paramBackup.CustomFileName = string.Format(@"#{0}_{1}-{2}-{3}-{4}-{5}", Chl.DevID, Chl.ChlID, Dns.GetHostName(),
                                                                                 Path.GetFileNameWithoutExtension(stepFileName), Chl.Barcode, DateTime.Now.ToString("yyyyMMddHHmm"));
                // If a file with that name already exists, the backup adds time to the name.
                paramBackup.AddTimeWhenRepeat = true;
                paramBackup.BackupTypee = BackupParam.BackupType.StartStep;
                paramBackup.FileTypee = BackupParam.FileType.MbCSV;
                stepData.BackupParam = paramBackup;
                return stepData;
            }

            catch (Exception ex)
            {
                MessageBox.Show(Resource.Resource.GetStepDataException + ":" + ex.Message, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogFile.LogErr(Resource.Resource.GetStepDataException + ":" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 得到分选名称
        /// </summary>
        /// <param name="nChl"></param>
        /// <returns></returns>
        public string GetFormationName(int nChl)
        {

            // The counter starts at 1. strDate is the two-digit year, then month and day, each
            // padded to two digits.
            int iFormationParam = 1;
            string strDate = string.Format("{0}{1:00}{2:00}", DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);  //记录启动时间
            string strFormationName = ""; //分选名称 ：计算机+通道+时间+以通道为单位没启动一次分选增加1
            if(SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
            {
                // Only Modee106 reads and stores the previous name. Other modes always produce
                // counter 1 and save nothing.
                strFormationName = ReadIniStr_JALDELIN(string.Format("FormationName{0}", nChl), "");
            }

            // The counter continues only when field 1 of the saved name equals today's date
            // string. For example, if today's string is X and the saved name is "PC7-X-3", the new
            // name is "PC7-X-4". A different date restarts at 1, and a non-numeric field 2 makes
            // Convert throw.
            if (!string.IsNullOrWhiteSpace(strFormationName))
            {
                string[] strFormations = strFormationName.Split('-');
                if (strFormations.Length >= 3)
                {
                    if (strFormations[1] == strDate)
                    {
                        iFormationParam = Convert.ToInt32(strFormations[2]) + 1;
                    }
                }
            }
            strFormationName = string.Format("{0}{1}-{2}-{3}", Common.ComputerName.GetAtlName(false, false, ""), nChl, strDate, iFormationParam);
            if(SysConfig.sysSet.StartModee == SystemSet.StartMode.Modee106)
            {
                // Saves the name and the start time under keys numbered by channel, so the next
                // start of the same channel continues the count.
                WriteIni_JALDELIN(string.Format("FormationName{0}", nChl), strFormationName);
                WriteIni_JALDELIN(string.Format("LastStartTime{0}", nChl), DateTime.Now.ToString());
            }
    
            return strFormationName;
        }

        #endregion

        /// <summary>
        /// Adds one row per channel in listChl order, holding the channel ID as the index, the host
        /// name, device, unit and channel. The barcode and file cells stay null until they are
        /// filled. All columns are then centered, replacing the designer's left alignment.
        /// </summary>
        private void SetConfig()
        {
            foreach (Channel chl in listChl)
            {
                dataGridViewMBStartMessage.Rows.Add(chl.ChlID, System.Net.Dns.GetHostName(), chl.DevID, chl.UnitID, chl.ChlID);
            }

            // 对齐方式 
            dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//这里来表示表头的文本居中
            //同样的这里来表示行数据的文本的对齐方式为居中
            foreach (DataGridViewColumn column in dataGridViewMBStartMessage.Columns)
            {
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
         
        /// <summary>
        /// Writes to section BTS of JALDELIN.ini in the program's config folder.
        /// </summary>
        public void WriteIni_JALDELIN(string strKey, string strValue)
        {
            IniFile.Write(Common.BTS.ConfigDir() + "\\JALDELIN.ini", "BTS", strKey, strValue);
        }

        public string ReadIniStr_JALDELIN(string strKey, string strDefault)
        {
            // Reads from the same file and section, with a 1024-character buffer. It returns
            // strDefault when the key is missing.
            return IniFile.Read(Common.BTS.ConfigDir() + "\\JALDELIN.ini", "BTS", strKey, strDefault, 1024);
        }
    }
}
