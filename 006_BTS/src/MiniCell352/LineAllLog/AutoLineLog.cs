/*
 * Queries production-line logs and two statistics for a time range, then shows them in three
 * virtual-mode grids on separate tabs. The log sources are dated log files under
 * StartupPath\LogData, device-log tables and daily server_log tables on the MySQL server; the
 * statistics come from monthly OutputStatistics and DevUtilizationRate tables. btnQuery_Click
 * validates the range, locks the condition controls and starts QuerylistN2LineLog on a background
 * thread. That thread refills _logList, _RateList and _DevvRateList, filters by event text, sorts
 * newest first, and pushes row counts to the grids through Invoke. The grids then pull each cell
 * from those lists in their CellValueNeeded handlers, progress text goes to an optional
 * ShowPrintWnd, and Dispose only hides the form unless AllowDispose is set.
 */
namespace BTS.MiniCell352.LineAllLog
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Linq;
    using CommonCtrl;
    using Common;
    using Resource = Common.Resource;

    /// <summary>
    /// 产线日志表窗口
    /// </summary>
    public class AutoLineLog : Form
    {
        #region 定义变量
        /// <summary>
        /// 待处理的数据，用于DataGridView延迟加载
        /// </summary>
        private List<N2LineLog> _logList = new List<N2LineLog>();

        /// <summary>
        /// Good-rate rows, one per (unit, device) group built by GoodRateSqlAddTolistN2LineLog.
        /// Each query replaces the list, and dataGridViewNFGoodRate_CellValueNeeded reads from it
        /// by row index.
        /// </summary>
        private List<OutPutResult> _RateList = new List<OutPutResult>();

        /// <summary>
        /// Utilization rows, one per (unit, device) group built by
        /// DevUtilizationRateSqlAddTolistN2LineLog. Each query replaces the list, and
        /// dataGridViewNFDevRate_CellValueNeeded reads from it by row index.
        /// </summary>
        private List<DevRuningTime> _DevvRateList = new List<DevRuningTime>();

        /// <summary>
        /// 灌装资源号
        /// </summary>
        private string _resources = string.Empty;

        /// <summary>
        /// Selected index of cmbResources captured by Query. Index 0 is the empty entry
        /// InitComboBoxEx always adds first, so 0 selects the whole device-type range in the
        /// server-log query. Any other value is passed as the device number to MakeDevUid.
        /// </summary>
        private int _currentDevID;
        /// <summary>
        /// Output window that receives the progress lines written by Print. It is created in Load,
        /// or later by btnShowPrint_Click if it is still null. While it is null, Print and
        /// PrintClear do nothing.
        /// </summary>
        private ShowPrintWnd _ShowPrintWnd;
        /// <summary>
        /// Worker thread of the running query. Query creates and starts a new one on each call, and
        /// btnBreakQuery_Click aborts it while it is alive.
        /// </summary>
        private System.Threading.Thread _ThreadQuery = null;
        #endregion

        #region 属性
        /// <summary>
        /// 窗口关闭时是否真的关掉，否则只是隐藏
        /// </summary>
        public bool AllowDispose { get; set; }

        /// <summary>
        /// 产线对象配置
        /// </summary>
        public AutoLine.AutoLineSysConfig config
        {
            // Reads through _autoLine, so _autoLine must be assigned before the form loads. If it
            // is null, InitComboBoxEx throws on its first use of config, and that method's catch
            // only logs it.
            get { return this._autoLine.Config; }
        }

        /// <summary>
        /// 产线对象
        /// </summary>
        public AutoLine.AutoLine _autoLine { get; set; }

        /// <summary>
        /// 产线操作对象
        /// </summary>
        public Network.Client Client { get; set; }

        #endregion

        #region 窗体方法
        /// <summary>
        /// 構造函數
        /// </summary>
        public AutoLineLog()
        {
            // Runs first because setting the icon and RefreshLanguage both touch controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            this.Icon = ProgramImage.Icon;

            // Replaces the fixed designer captions with Resource strings. The btnShowPrint text
            // set there is overwritten again in Load by btnShowPrintText.
            this.RefreshLanguage();
        }

        /// <summary>
        /// 窗口关闭时是否真的关掉，否则只是隐藏
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When AllowDispose is false, a dispose request only hides the form and returns.
            // Controls, query results and the output window stay alive, so showing the form again
            // shows the last query as it was.
            if (!this.AllowDispose)
            {
                this.Hide();
                return;
            }

            // The components container is disposed only on an explicit dispose (disposing true),
            // never from a finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 窗体Load，初始化各边控件的值
        /// </summary>
        private void AutoLineLog_Load(object sender, EventArgs e)
        {
            // Init runs before the output window exists, so any Print call during Init does
            // nothing. The try means a failure here is only logged, and the form opens with
            // whatever was initialised before the exception.
            try
            {
                //初始初始化查询默认值
                this.Init();

                //处理输出语言
                btnShowPrintText(true);

                //初始化要显示的dataGridView和打印输出提示信息
                _ShowPrintWnd = new ShowPrintWnd(this.Height);
                // Hooks the output window's own hide notification so the button text returns to
                // its "show" state when that window hides itself.
                _ShowPrintWnd.hideEvent += new ShowPrintWnd.hideDelegate(ShowPrintWndHideEvent);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource.Resource1.AutoLineLogLogFile1, ex.ToString()));
            }
        }
        #endregion

        #region 查询方法

        #region 初始化方法
        /// <summary>
        /// 初始化查询界面查询默认
        /// </summary>
        private void Init()
        {
            #region 加载初始化
            // Order of defaults: the resource list, then a range of the last three days up to now,
            // then every log-type and grade check box checked. btnReset_Click calls this again, so
            // each step must tolerate being run more than once.
            this.InitComboBoxEx();
            this.InitDateTimePicker();
            this.InitgrbLogType();
            this.InitgrbLevel();
            #endregion
        }

        /// <summary>
        /// 查询界面资源号设置
        /// </summary>
        private void InitComboBoxEx()
        {
            try
            {
                // The empty entry is added only if it is absent, so repeated Init calls keep
                // exactly one empty entry. Because it is added before any resource, it stays at
                // index 0 and means no resource filter.
                if (!this.cmbResources.Items.Contains(string.Empty))
                {
                    this.cmbResources.Items.Add(string.Empty);
                }

                // For each device key in DictDevResource, the resource number is looked up through
                // the production-line object. A number is added only when the lookup succeeds and
                // the number is not already listed, so several devices sharing one number yield a
                // single entry.
                foreach (var item in this.config.DictDevResource)
                {
                    string strResourceNo = string.Empty;
                    if (_autoLine != null)
                    {
                        if (_autoLine.GetResource_AB_DevIdToDevID(item.Key, ref strResourceNo))
                        {
                            string strResource_AB_Number = strResourceNo;
                            if (!this.cmbResources.Items.Contains(strResource_AB_Number))
                            {
                                this.cmbResources.Items.Add(strResource_AB_Number);
                            }
                        }
                    }
                }
                // Preselects the first real resource when there is one, otherwise the empty entry.
                // For example, items "", "A1", "B1" select index 1, which is "A1".
                if (this.cmbResources.Items.Count > 1)
                {
                    this.cmbResources.SelectedIndex = 1;
                }
                else
                {
                    this.cmbResources.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource.Resource1.AutoLineLogLogFile2, ex.Message));
            }
        }


        /// <summary>
        /// 查询界面日期控件默认值
        /// </summary>
        private void InitDateTimePicker()
        {
            try
            {
                this.dateTimeStartTime.Value = DateTime.Now.AddDays(-3);//最早时间为当前时间前3天
                this.dateTimeEndtTime.Value = DateTime.Now;//最晚时间 当前时间
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource.Resource1.AutoLineLogLogFile3, ex.Message));
            }
        }

        /// <summary>
        /// 查询界面-日志类型-所有选项 选中
        /// </summary>
        private void InitgrbLogType()
        {
            // Only direct CheckBox children of the group are checked, so all five log sources are
            // queried by default.
            this.AllSelectCheckBox(this.grbLogType);
        }

        /// <summary>
        /// 查询界面-等级-所有选项 选中
        /// </summary>
        private void InitgrbLevel()
        {
            // All three grades are checked by default, so device and server rows of every grade
            // pass the grade filter.
            this.AllSelectCheckBox(this.grbLevel);
        }

        /// <summary>
        /// 指定控件的子CheckBox都设为选中状态
        /// </summary>
        private void AllSelectCheckBox(GroupBox gpb)
        {
            // Walks only the direct children of the group box; check boxes nested in deeper
            // containers are not changed.
            try
            {
                foreach (Control con in gpb.Controls)
                {
                    if (con is CheckBox)
                    {
                        (con as CheckBox).Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource.Resource1.AutoLineLogLogFile4, ex.Message));
            }
        }
        #endregion

        #region 滤集查询
        /// <summary>
        /// 查询日志
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Query only starts the worker and returns, so this catch sees only failures that
                // happen while the query is being set up.
                this.Query();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource1.AutoLineLogLogFile5 + ex.ToString());
            }
        }

        /// <summary>
        /// 查询日志
        /// </summary>
        private void Query()
        {
            try
            {
                // An invalid range shows its message and returns before anything is locked, so
                // nothing needs to be restored.
                if (!this.JudgeTimeFormatIsOK()) { return; }
                // The resource selection is copied into fields here because the worker thread
                // reads _resources and _currentDevID instead of the combo box.
                this._currentDevID = cmbResources.SelectedIndex;
                // A null SelectedItem throws here, before the UI is locked, and the exception is
                // only logged by the catch below.
                this._resources = cmbResources.SelectedItem.ToString();
                //弹出进度条，查询窗口不允许操作
                ProgressQueryIsVisible(true);
                grbQueryConditionsEnabled(false);
                //清空输出
                PrintClear();
                Print("开始查询");
                // A background thread does not keep the process alive on exit. A query still
                // running when the application closes is simply stopped.
                _ThreadQuery = new System.Threading.Thread(new System.Threading.ThreadStart(QuerylistN2LineLog));
                _ThreadQuery.IsBackground = true;
                _ThreadQuery.Start();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile6 + ex.Message);
            }
        }
        /// <summary>
        /// 查询条件可否操作--弹出进度条，查询窗口不允许操作
        /// </summary>
        private void grbQueryConditionsEnabled(bool bEnabled)
        {
            // This method is called from both the UI thread and the worker, so the change is
            // marshalled through Invoke. It is skipped once the form is disposed or has no handle
            // yet.
            try
            {
                if (!this.IsDisposed && IsHandleCreated)
                {
                    Action act = () =>
                    {
                        //弹出进度条，查询窗口不允许操作
                        foreach (Control con in grbQueryConditions.Controls)
                        {
                            // This also disables btnQuery, which sits in the same group box, so a
                            // second query cannot be started while one is running.
                            con.Enabled = bEnabled;
                        }
                        // Output and break stay enabled in both states, so the user can watch
                        // progress and abort the query while the other conditions are locked.
                        this.btnShowPrint.Enabled = true;
                        this.btnBreakQuery.Enabled = true;
                    };
                    // Invoke blocks the calling thread until the UI thread has run the action, so
                    // the worker's later steps see the controls already updated.
                    this.Invoke(act);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志_查询grbQueryConditionsEnabled 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// Worker body of one query. It builds the filter, fetches all selected sources into fresh
        /// lists, filters by event text, sorts newest first, and then sets grid row counts and the
        /// title on the UI thread. The finally block always unlocks the conditions and hides the
        /// spinner, including after an abort.
        /// </summary>
        private void QuerylistN2LineLog()
        {
            try
            {
                // Start timestamp used for the elapsed time shown in the title.
                DateTime dtnow = DateTime.Now;
                //滤集条件
                FilterCondition cnd = new FilterCondition();
                cnd.Resource = this._resources;
                cnd.LayerNo = this.txtLayerNo.Text;
                cnd.ChlID = this.txtChlNumbel.Text;
                cnd.TrayNo = this.txtTray.Text;
                cnd.Barcode = this.txtBarcode.Text;
                cnd.Event = this.txtEvent.Text;
                cnd.StartTime = this.dateTimeStartTime.Value;
                cnd.EndTime = this.dateTimeEndtTime.Value;
                // Only checked grades are added to cnd.Grade. With none checked, every device-log
                // and server-log row fails its cnd.Grade.Contains test and is dropped.
                if (this.ckbTip.Checked)
                {
                    cnd.Grade.Add(LineAllLog.GradeType.Tip);
                }
                if (this.ckbWarning.Checked)
                {
                    cnd.Grade.Add(LineAllLog.GradeType.Warning);
                }
                if (this.ckbError.Checked)
                {
                    cnd.Grade.Add(LineAllLog.GradeType.Error);
                }

                // New lists replace the ones the grids read before the grids' row counts are
                // updated. Until dataGridViewLOGRowCount runs, the grids keep the old counts, and
                // the CellValueNeeded guards against RowIndex >= Count return no value for those
                // rows.
                _logList = new List<N2LineLog>();
                _RateList = new List<OutPutResult>();
                _DevvRateList = new List<DevRuningTime>();

                //日志读取范围
                Print("获取日志");
                // Fills all three lists. Log rows from every source are appended to _logList in a
                // fixed source order, which the sort below then replaces.
                this.GetlistN2LineLog(_logList, _RateList, _DevvRateList, cnd);

                Print("分选日志");//此处分选里有线程Abote(中断)停止
                //日志内容所需功能查询
                this.SortingByCondition(_logList, cnd);

                Print("日志按时间排序，最新时间显示在开头");   //日志按时间排序，最新时间显示在开头
                // OrderByDescending is a stable sort, so rows with equal timestamps keep their
                // fetch order. The sorted result replaces _logList.
                List<N2LineLog> alist = _logList.OrderByDescending(a => a.dateTime).ToList();
                _logList = alist;

                Print("dataGridViewLOG显示的行数赋值");
                //dataGridViewLOG显示的行数赋值
                this.dataGridViewLOGRowCount(_logList.Count, _RateList.Count, _DevvRateList.Count);

                Print(" 查询耗时显示到标题");
                //查询耗时显示到标题
                string strTime = (DateTime.Now - dtnow).ToString("g");
                this.SelectTimeConsumingShowToTitle(strTime);

            }
            catch (System.Threading.ThreadAbortException)
            {
                Print("退出日志查询线程");
                LogFile.LogHit("退出日志查询线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile7 + ex.Message);
            }
            finally
            {
                // The finally runs on success, failure and abort alike, so the condition controls
                // are always re-enabled and the spinner hidden.
                this.grbQueryConditionsEnabled(true);
                this.ProgressQueryIsVisible(false);
                Print("结束查询");
            }
        }

        /// <summary>
        /// dataGridViewLOG显示的行数赋值
        /// </summary>
        private void dataGridViewLOGRowCount(int nCount, int nRCount, int nDevRCount)
        {
            try
            {
                // Skipped when the form is disposed or its handle does not exist, because Invoke
                // needs a live window handle.
                if (!this.IsDisposed && IsHandleCreated)
                {
                    Action act = () =>
                    {
                        //dataGridViewLOG显示的行数赋值
                        this.dataGridViewLOG.RowCount = 0;
                        // In virtual mode, setting RowCount to 0 first drops all existing rows, so
                        // the new count makes the grid request every visible cell again from the
                        // new lists, even when the count is unchanged.
                        this.dataGridViewLOG.RowCount = nCount;
                        // The statistics grids are resized only when their check boxes are checked
                        // as the action runs. Otherwise they keep their old counts over lists that
                        // this query replaced with empty ones.
                        if (ckGoodRate.Checked)
                        {
                            dataGridViewNFGoodRate.RowCount = 0;
                            dataGridViewNFGoodRate.RowCount = nRCount;
                        }
                        if (ckUtilizationRate.Checked)
                        {
                            dataGridViewNFDevRate.RowCount = 0;
                            dataGridViewNFDevRate.RowCount = nDevRCount;
                        }
                    };
                    this.Invoke(act);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("多线程时-dataGridViewLOG显示的行数 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 查询耗时显示到标题
        /// </summary>
        /// <param name="strTime"></param>
        private void SelectTimeConsumingShowToTitle(string strTime)
        {
            try
            {
                // Same handle check and Invoke pattern as the other UI updates made from the
                // worker thread.
                if (!this.IsDisposed && IsHandleCreated)
                {
                    Action act = () =>
                    {
                        //查询耗时显示到标题
                        this.Text = string.Format(Resource.Resource1.AutoLineLogLogFile8, strTime);
                    };
                    this.Invoke(act);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("查询耗时显示到标题 异常:" + ex.ToString());
            }
        }


        /// <summary>
        /// 查询界面的时间范围值是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool JudgeTimeFormatIsOK()
        {
            try
            {
                DateTime dtSta = this.dateTimeStartTime.Value;
                DateTime dtEnd = this.dateTimeEndtTime.Value;
                // Only a start strictly after the end is rejected. An equal start and end is
                // accepted, which gives a zero-length range.
                if (dtSta > dtEnd) //开始时间大于结束时间 弹出报错
                {
                    MessageBox.Show(Resource.Resource.AutoLineLogLogFile9, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource.Resource1.AutoLineLogLogFile11, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 日志读取的范围 列出待查询日志的Path并赋值
        /// 可选---自动产线日志 服务器日志
        ///        MES日志,   DPL日志,    设备日志
        /// </summary>
        private void GetlistN2LineLog(List<N2LineLog> listN2LineLog, List<OutPutResult> listRate, List<DevRuningTime> listDevRate, FilterCondition cnd)
        {
            // File sources are read first, then database sources. Each appends to the shared list
            // or fills its own statistics list. The inner methods catch their own errors, so this
            // catch is reached only if a call outside them throws, and then the sources after it
            // are skipped.
            try
            {
                #region 日志文件
                //自动产线日志
                if (this.ckbAutoLineLog.Checked)
                {
                    Print("获取日志_AutoLine文件");
                    // Each file source lives in a folder under the program's start-up directory.
                    // The same name is used as the folder and as the file-name prefix passed to
                    // strPathAddTolistN2LineLog.
                    string strPath = System.Windows.Forms.Application.StartupPath + "\\LogData\\AutoLine";
                    strPathAddTolistN2LineLog(strPath, LineAllLog.Ltype.AutoLineLog, listN2LineLog, "AutoLine", cnd);
                }
                //MES日志
                if (this.ckbMESLog.Checked)
                {
                    Print("获取日志_mes文件");
                    string strPath = System.Windows.Forms.Application.StartupPath + "\\LogData\\MESLocal";
                    strPathAddTolistN2LineLog(strPath, LineAllLog.Ltype.MesLog, listN2LineLog, "MESLocal", cnd);
                }
                //DPL日志
                if (this.ckbDPLLog.Checked)
                {
                    Print("获取日志_DPL文件");
                    string strPath = System.Windows.Forms.Application.StartupPath + "\\LogData\\DPL";
                    strPathAddTolistN2LineLog(strPath, LineAllLog.Ltype.DPLLog, listN2LineLog, "DPL", cnd);
                }
                #endregion

                #region 数据库
                //设备日志
                if (this.ckbDevLog.Checked)
                {
                    Print("获取日志_设备日志");
                    this.DevLogSqlAddTolistN2LineLog(LineAllLog.Ltype.DevLog, listN2LineLog, cnd);
                    // Called after each database source, and after each file read in
                    // strPathAddTolistN2LineLog, between the large per-source loads.
                    Common.ClearMemory.Clear();
                }
                //服务器日志
                if (this.ckbServerLog.Checked)
                {
                    Print("获取日志_服务器日志");
                    this.SeverLogSqlAddTolistN2LineLog(LineAllLog.Ltype.ServerLog, listN2LineLog, cnd);
                    Common.ClearMemory.Clear();
                }
                //优率
                if (ckGoodRate.Checked)
                {
                    Print("获取数据_产量统计");
                    // Good-rate data goes to its own list and never into the log list, so it is
                    // not affected by the event filter or the time sort.
                    this.GoodRateSqlAddTolistN2LineLog(listRate, cnd);
                    Common.ClearMemory.Clear();
                }
                //利用率
                if (ckUtilizationRate.Checked)
                {
                    Print("获取数据_利用率统计");
                    this.DevUtilizationRateSqlAddTolistN2LineLog(listDevRate, cnd);
                    Common.ClearMemory.Clear();
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        ///  <summary>
        /// 列出待查询日志的Path并赋值
        ///  </summary>
        ///  <param name="strPath">日志的Path</param>
        ///  <param name="type">日志路径类型</param>
        ///  <param name="listN2LineLog">返回列出的路径日志</param>
        ///  <param name="strLogName">日志种类名称</param>
        ///  <param name="cnd">日志查找范围</param>
        private void strPathAddTolistN2LineLog(string strPath, LineAllLog.Ltype type, List<N2LineLog> listN2LineLog, string strLogName, FilterCondition cnd)
        {
            try
            {
                // A missing folder makes GetFiles throw, and the catch below logs it. The query
                // then continues with the next source.
                DirectoryInfo theFolder = new DirectoryInfo(strPath);
                List<FileInfo> selectfiles = new List<FileInfo>();
                foreach (FileInfo tempfile in theFolder.GetFiles(string.Format("{0}*.log",strLogName)))
                {
                    selectfiles.Add(tempfile);
                }
                int nYear = 0;
                int nMonth = 0;
                int nDay = 0;
                string strYear = string.Empty;
                string strMonth = string.Empty;
                string strDay = string.Empty;
                for (int i = selectfiles.Count - 1; i >= 0; i--)
                {
                    // Only names exactly 12 characters longer than the prefix are used: eight date
                    // digits plus ".log". For prefix "DPL" that means names like DPLyyyyMMdd.log,
                    // 15 characters long; other files matching the pattern are ignored.
                    if (selectfiles[i].Name.Length == (strLogName.Length + 12))
                    {
                        strYear = selectfiles[i].Name.Substring(strLogName.Length, 4);
                        strMonth = selectfiles[i].Name.Substring(strLogName.Length + 4, 2);
                        strDay = selectfiles[i].Name.Substring(strLogName.Length + 6, 2);
                        if (int.TryParse(strYear, out nYear) && int.TryParse(strMonth, out nMonth)
                            && int.TryParse(strDay, out nDay))
                        {
                            DateTime dt = new DateTime(nYear, nMonth, nDay, 0, 0, 0);
                            // The file date is midnight of its day. It is compared with the
                            // start's date and with the full end time, so a file dated on the end
                            // day always qualifies. For example, a range from day D 10:00 to day
                            // D+2 09:00 reads the files of D, D+1 and D+2.
                            if (dt >= cnd.StartTime.Date && dt <= cnd.EndTime)
                            {
                                AddN2LineLog(selectfiles[i].FullName, type, cnd, listN2LineLog);
                                Common.ClearMemory.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile12 + ex.ToString());
            }
        }

        /// <summary>
        /// 读日志文件并初始化到日志队列中
        /// </summary>
        /// <param name="filePath">日志文件路径</param>
        /// <param name="type">日志来源 自动产线日志，服务器日志，MES日志，DPL日志，设备日志</param>
        /// <param name="cnd">查询条件</param>
        /// <param name="listN2LineLog">产线日志分析并新添已读的日志内容</param>
        private void AddN2LineLog(string filePath, LineAllLog.Ltype type, FilterCondition cnd, List<N2LineLog> listN2LineLog)
        {
            try
            {
                using (FuncTime ftm = new FuncTime(filePath, 1000, false))
                {
                    N2LineLog n2logTop = null;
                    // The file is opened with FileShare.ReadWrite so a log still held open for
                    // writing elsewhere can be read. Encoding.Default decodes it with the system
                    // ANSI code page.
                    using (StreamReader sr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default))
                    {
                        string strrd;
                        while ((strrd = sr.ReadLine()) != null)
                        {
                            bool isdate;
                            // Each line is parsed with the last line whose date parsed as context.
                            // That lets Parse relate following lines to it, and a null result
                            // means the line is not added.
                            var a = N2LineLog.Parse(strrd, n2logTop, this._autoLine, cnd, out isdate);
                            if (isdate) // 日期判断正确时作为上一次的记录
                            {
                                n2logTop = a;
                            }
                            if (a != null)
                            {
                                // The source type is set here for every added row, whatever Parse
                                // produced.
                                a.LogType = type;
                                listN2LineLog.Add(a);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile13 + ex.ToString());
            }
        }

        /// <summary>
        /// 添加符合筛选条件的设备日志到返回列表
        /// </summary>
        /// <param name="type">添加的日志类型</param>
        /// <param name="listN2LineLog">返回添加 dev_log的列表</param>
        /// <param name="cnd">查询条件</param>
        private void DevLogSqlAddTolistN2LineLog(LineAllLog.Ltype type, List<N2LineLog> listN2LineLog, FilterCondition cnd)
        {
            try
            {
                // Servers at V4_0_1_000 or later have one device-log table per suffix returned by
                // GetAllTableName, and each suffix is appended to h_log_mid. Older servers get a
                // single empty suffix, which queries the plain h_log_mid table.
                var svrVer = MySql.GetSvrVersion(Client.SvrIP);
                List<string> listtxt = new List<string>();
                if (svrVer >= Common.Version.ServerVersion.V4_0_1_000)
                {
                    listtxt = MySql.GetAllTableName(Client.SvrIP);
                }
                else
                {
                    listtxt.Add(string.Empty);
                }

                foreach (var ii in listtxt)
                {
                    // Suffix tables are named with yyyyMMdd in their first eight characters.
                    // Tables whose day falls before the day of StartTime are skipped, so this
                    // check runs only for named tables and a set start time.
                    if (cnd.StartTime != DateTime.MinValue && !string.IsNullOrWhiteSpace(ii))
                    {
                        int nYear = int.Parse(ii.Substring(0, 4));
                        int nMonth = int.Parse(ii.Substring(4, 2));
                        int nDay = int.Parse(ii.Substring(6, 2));
                        if ((new DateTime(nYear, nMonth, nDay) - cnd.StartTime.Date).TotalDays < 0) //以每一天为基数,有日志的日期相减如果小于0的舍弃
                        {
                            continue;
                        }
                    }
                    string strSql = "select * from h_log_mid" + ii;

                    strSql += " where ";
                    // The two MakeDevUid bounds are exclusive and differ only in device type, so
                    // the query returns rows of every device of this line's device type.
                    strSql += " dev_uid > " + ValueValidate.MakeDevUid((byte)this._autoLine.DeviceType, 0) + " and dev_uid < " + ValueValidate.MakeDevUid((byte)((byte)this._autoLine.DeviceType + 1), 0);     //设备类型查询.flow常规深化等（设备类型）


                    if (!string.IsNullOrWhiteSpace(cnd.LayerNo)) // 层可选
                    {
                        // LayerNo and ChlID come from text boxes set to unsigned-integer input and
                        // are appended as bare numbers.
                        strSql += " and " + "unit_id = " + cnd.LayerNo;
                    }
                    if (!string.IsNullOrWhiteSpace(cnd.ChlID)) // 通道可选
                    {
                        strSql += " and " + "chl_id = " + cnd.ChlID;
                    }
                    // The dates are formatted with the same explicit format as the server-log
                    // query.
                    strSql += string.Format(" and dataupdate between '{0}' AND  '{1}' ", cnd.StartTime.ToString("yyyy-MM-dd HH:mm:ss"), cnd.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Grouping on these columns collapses rows that repeat the same device, unit,
                    // channel, test, sequence, time and event code into one row.
                    strSql += " group by dev_uid,unit_id,chl_id,test_id,seq_id,dataupdate,test_ir";
                    strSql += " order by dataupdate asc,dev_uid asc,unit_id asc,chl_id asc";

                    List<N2LineLog> listN2TmpLineLog = new List<N2LineLog>();

                    AsyncMySqlHandler qh = new AsyncMySqlHandler(AsyncMySqlExecute);
                    // BeginInvoke followed immediately by EndInvoke runs the query on a
                    // thread-pool thread but blocks this worker until it finishes. For the caller
                    // this behaves like a direct call.
                    IAsyncResult aresult = qh.BeginInvoke(Client.SvrIP, strSql, null, null);
                    DataView dt = qh.EndInvoke(aresult);

                    for (int i = 0; i < dt.Count; i++)
                    {
                        N2LineLog dev_log = new N2LineLog();
                        dev_log._autoLine = this._autoLine;

                        // The raw dev_uid is reduced to a device ID, which is stored on the row
                        // and used for the resource lookup.
                        int nDevID = (int)(dev_log.dev_uid = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(dt, i, "dev_uid")));
                        string strAB_ResourceNo = string.Empty;

                        if (this._autoLine == null || !this._autoLine.GetResource_AB_DevIdToDevID(nDevID, ref strAB_ResourceNo))
                        {
                            strAB_ResourceNo = "";
                        }

                        // A row is dropped only when a resource is selected, the row's own
                        // resource number is known, and the two differ. Rows whose device has no
                        // resource number always pass the resource filter.
                        if (!string.IsNullOrWhiteSpace(cnd.Resource) && !string.IsNullOrWhiteSpace(strAB_ResourceNo) && cnd.Resource != strAB_ResourceNo)  //进行滤集 资源号
                        {
                            continue;
                        }
                        dev_log.strResources = strAB_ResourceNo;

                        dev_log.strLayerNo = Sql.ParseByte(dt, i, "unit_id").ToString();
                        dev_log.strChl = Sql.ParseByte(dt, i, "chl_id").ToString();
                        dev_log.dateTime = Sql.ParseDateTime(dt, i, "dataupdate"); //时间
                        uint nTest_Ir = Sql.ParseUInt32(dt, i, "test_ir");
                        ulong ulEngChg = Sql.ParseUInt64(dt, i, "test_engchg");
                        ulong ulEngDchg = Sql.ParseUInt64(dt, i, "test_engdchg");
                        int nVol = Sql.ParseInt32(dt, i, "test_vol");
                        int nCur = Sql.ParseInt32(dt, i, "test_cur");
                        string strEvent = string.Empty;
                        Common.DevLogItem.LogLeaver leaver = Common.DevLogItem.LogLeaver.Null;
                        // Plus device types read their event text from DicLogsPlus and never set a
                        // level, so those rows are always graded Tip. Other types use DicLogs,
                        // pass energies, voltage and current divided by 10.0 to the text builder,
                        // and take the level from the entry.
                        if (Common.DevType.IsPlus(this._autoLine.DeviceType))
                        {
                            if (Common.DevLog.GetInstance().DicLogsPlus.ContainsKey(nTest_Ir))
                            {
                                strEvent = Common.DevLog.GetInstance().DicLogsPlus[nTest_Ir].Text(nTest_Ir, Common.SysConfigParam.Language_Tpye.Chinese, null, Common.SystemSet.StartMode.exportPointExcel);
                            }
                            else
                            {
                                // Unknown codes on Plus types are shown in decimal, while unknown
                                // codes on other types are shown in hex; for example, code 255
                                // appears as 0xFF.
                                strEvent = string.Format("{0}：{1}", Resource.Resource.undefineLog, nTest_Ir);
                            }
                        }
                        else
                        {
                            if (Common.DevLog.GetInstance().DicLogs.ContainsKey(nTest_Ir))
                            {
                                strEvent = Common.DevLog.GetInstance().DicLogs[nTest_Ir].Text(nTest_Ir, Common.SysConfigParam.Language_Tpye.Chinese, ulEngChg, ulEngDchg, nVol, nCur / 10.0, true, Common.WorkType.type.Cc, Common.SystemSet.StartMode.exportPointExcel);
                                leaver = Common.DevLog.GetInstance().DicLogs[nTest_Ir].LogLeaverr;
                            }
                            else
                            {
                                strEvent = string.Format("{0}：0x{1:X}", Resource.Resource.undefineLog, nTest_Ir);
                            }
                        }
                        dev_log.strEvent = strEvent;
                        dev_log.LogType = type;
                        //错误等级
                        if (leaver == Common.DevLogItem.LogLeaver.Null)
                        {
                            dev_log.LogGrade = LineAllLog.GradeType.Tip;
                        }
                        else if (leaver >= Common.DevLogItem.LogLeaver.Error)
                        {
                            dev_log.LogGrade = LineAllLog.GradeType.Error;
                        }
                        else if (leaver == Common.DevLogItem.LogLeaver.Warning)
                        {
                            dev_log.LogGrade = LineAllLog.GradeType.Warning;
                        }
                        else
                        {
                            dev_log.LogGrade = LineAllLog.GradeType.Tip;
                        }
                        // Only grades checked in the form survive. Rows are collected per table
                        // and appended together after the table is read.
                        if (cnd.Grade.Contains(dev_log.LogGrade))
                        {
                            listN2TmpLineLog.Add(dev_log);
                        }
                    }
                    listN2LineLog.AddRange(listN2TmpLineLog);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile14 + ex.Message);
            }
        }
        /// <summary>
        /// Target of AsyncMySqlHandler, so the device-log and server-log queries can be run through
        /// the delegate's BeginInvoke and EndInvoke.
        /// </summary>
        private DataView AsyncMySqlExecute(string strIP, string strSql)
        {
            return MySqlHelper.Execute(strIP, strSql, false);
        }

        /// <summary>
        /// 添加符合筛选条件的服务器日志到返回列表
        /// </summary>
        /// <param name="type">添加的日志类型</param>
        /// <param name="listN2LineLog">返回添加 dev_log的列表</param>
        /// <param name="cnd">查询条件</param>
        private void SeverLogSqlAddTolistN2LineLog(LineAllLog.Ltype type, List<N2LineLog> listN2LineLog, FilterCondition cnd)
        {
            try
            {
                // Server logs are stored one table per day. The loop visits one date per day from
                // StartTime while it stays before EndTime plus one day. For example, D 10:00 to
                // D+1 09:00 visits D and D+1, because D+2 10:00 is not before D+2 09:00.
                DateTime endTime = cnd.EndTime.AddDays(1);
                for (var date = cnd.StartTime; date < endTime; date = date.AddDays(1))  //以每一天为基数
                {
                    string strSevLogName = string.Format("server_log_{0}", date.ToString("yyyyMMdd"));
                    string strtable = string.Format("SHOW TABLES WHERE Tables_in_bts63 LIKE '{0}'", strSevLogName);
                    // Days without a server_log table are skipped by this existence check, so gaps
                    // in the date range cause no query error.
                    if (Common.MySqlHelper.Execute(Client.SvrIP, strtable, false).Count >= 1)
                    {
                        string strSql = string.Format("SELECT dev_uid, unit_id, chl_id, level, tray, log, upd_dt FROM {0} WHERE ", strSevLogName);

                        // A chosen device matches its exact dev_uid. With the empty entry chosen,
                        // the range runs from this line's device type up to MaxDevType + 1. Either
                        // way, rows with dev_uid 0 are always included.
                        if (this._currentDevID != 0) // 设备可选 “全部” 为0 其他为devID
                        {
                            strSql += string.Format(" (dev_uid = {0} OR dev_uid = 0) ", ValueValidate.MakeDevUid((byte)this._autoLine.DeviceType, (byte)this._currentDevID));     //查询条件
                        }
                        else     //设备类型查询.flow常规深化等（设备类型）
                        {
                            strSql += string.Format(" ((dev_uid > {0} and dev_uid < {1}) OR dev_uid = 0) ", ValueValidate.MakeDevUid((byte)this._autoLine.DeviceType, 0), ValueValidate.MakeDevUid((byte)((byte)Common.DevType.MaxDevType + 1), 0));     //查询条件
                        }

                        if (!string.IsNullOrWhiteSpace(cnd.LayerNo)) // 层可选
                        {
                            // Rows with unit_id 0 pass the layer filter alongside the chosen
                            // layer. The channel filter below treats chl_id 0 the same way.
                            strSql += string.Format(" and (unit_id = {0} OR unit_id = 0) ", cnd.LayerNo);     //201711补充--返回层的包
                        }
                        if (!string.IsNullOrWhiteSpace(cnd.ChlID)) // 通道可选
                        {
                            strSql += string.Format(" and (chl_id = {0} OR chl_id=0) ", cnd.ChlID);     //201711补充--返回通道的包
                        }
                        if (!string.IsNullOrWhiteSpace(cnd.TrayNo)) // 托盘可选
                        {
                            // The tray text is escaped and used as a LIKE pattern with no
                            // wildcards added. It matches exactly unless the user types % or _
                            // themselves.
                            strSql += string.Format(" and tray LIKE '{0}' ", global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(cnd.TrayNo));
                        }

                        strSql += string.Format(" and upd_dt between '{0}' AND  '{1}' ", cnd.StartTime.ToString("yyyy-MM-dd HH:mm:ss"), cnd.EndTime.ToString("yyyy-MM-dd HH:mm:ss"));

                        if (!string.IsNullOrWhiteSpace(cnd.Event))
                        {
                            // The event text is also a LIKE pattern without added wildcards.
                            // SortingByCondition later applies a Contains check on top of it, so
                            // server rows must pass both tests.
                            strSql += string.Format(" and log LIKE '{0}' ", global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(cnd.Event));
                        }
                        // This order only affects the order in which rows are fetched, because
                        // QuerylistN2LineLog re-sorts everything by time.
                        strSql += "  ORDER BY seq_id DESC ; ";

                        List<N2LineLog> listN2TmpLineLog = new List<N2LineLog>();

                        AsyncMySqlHandler qh = new AsyncMySqlHandler(AsyncMySqlExecute);
                        IAsyncResult aresult = qh.BeginInvoke(Client.SvrIP, strSql, null, null);
                        DataView dt = qh.EndInvoke(aresult);

                        for (int i = 0; i < dt.Count; i++)
                        {
                            N2LineLog dev_log = new N2LineLog();
                            dev_log._autoLine = this._autoLine;

                            int nDevID = (int)(dev_log.dev_uid = ValueValidate.GetDevIDFromDevUid(Sql.ParseUInt32(dt, i, "dev_uid")));
                            string strAB_ResourceNo = string.Empty;
                            if (this._autoLine == null || !this._autoLine.GetResource_AB_DevIdToDevID(nDevID, ref strAB_ResourceNo))
                            {
                                strAB_ResourceNo = "";
                            }

                            if (!string.IsNullOrWhiteSpace(cnd.Resource) && !string.IsNullOrWhiteSpace(strAB_ResourceNo) && cnd.Resource != strAB_ResourceNo)  //进行滤集 资源号
                            {
                                continue;
                            }

                            dev_log.strResources = strAB_ResourceNo;

                            dev_log.strLayerNo = Sql.ParseByte(dt, i, "unit_id").ToString();
                            dev_log.strChl = Sql.ParseByte(dt, i, "chl_id").ToString();
                            dev_log.dateTime = Sql.ParseDateTime(dt, i, "upd_dt"); //时间

                            string strLog = Sql.ParseStr(dt, i, "log");
                            // Each character of the text read from the log column is turned back
                            // into its latin1 byte. Those bytes are then decoded as GB2312, so
                            // text stored as GB2312 bytes in a latin1 column reads correctly.
                            byte[] bTyte = Encoding.GetEncoding("latin1").GetBytes(strLog);
                            string strtxt = Encoding.GetEncoding("GB2312").GetString(bTyte);//latin1转GB2312
                            dev_log.strEvent = strtxt;
                            dev_log.LogType = type;
                            // The level byte maps 1 to Warning and 2 to Error. Any other value,
                            // including 0, is graded Tip.
                            string strlevel = Sql.ParseByte(dt, i, "level").ToString();
                            if (strlevel == "1")        // 警告
                            {
                                dev_log.LogGrade = LineAllLog.GradeType.Warning;
                            }
                            else if (strlevel == "2")     // 错误
                            {
                                dev_log.LogGrade = LineAllLog.GradeType.Error;
                            }
                            else // 提示
                            {
                                dev_log.LogGrade = LineAllLog.GradeType.Tip;
                            }
                            if (cnd.Grade.Contains(dev_log.LogGrade))
                            {
                                listN2TmpLineLog.Add(dev_log);
                            }
                        }

                        listN2LineLog.AddRange(listN2TmpLineLog);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile15 + ex.Message);
            }

        }

        /// <summary>
        /// Builds per-(unit, device) OK/NG counts and a good rate from the monthly OutputStatistics
        /// tables over the query range. Rows with result 0 count as OK and any other result counts
        /// as NG.
        /// </summary>
        private void GoodRateSqlAddTolistN2LineLog(List<OutPutResult> listRate, FilterCondition cnd)
        {
            try
            {
                DateTime dtStart = cnd.StartTime;
                DateTime dtEnd = cnd.EndTime;
                int strCount = 0;
                List<OutPutResultItem> listResult = new List<OutPutResultItem>();
                // Visits one table per calendar month from the start's month through the end's
                // month, comparing year and month only. For example, a November start and a
                // February end query four tables, OutputStatistics_yyyyMM for November, December,
                // January and February.
                for (DateTime dt = dtStart; dt.Year < dtEnd.Year || (dt.Year == dtEnd.Year && dt.Month <= dtEnd.Month); dt = dt.AddMonths(1))
                {
                    string strOutputStatistics = "OutputStatistics" + dt.ToString("_yyyyMM");
                    string strSql = "select * from " + strOutputStatistics;
                    strSql += " where ";

                    if (!string.IsNullOrWhiteSpace(cnd.LayerNo)) // 层可选
                    {
                        // Each optional condition ends with "and", so the time condition that is
                        // always appended next keeps the WHERE clause valid whether or not any
                        // optional condition is present.
                        strSql += " unit_id = " + cnd.LayerNo + " and ";
                    }
                    if (!string.IsNullOrWhiteSpace(cnd.ChlID)) // 通道可选
                    {
                        strSql += " chl_id = " + cnd.ChlID + " and ";
                    }

                    // The same inclusive range, with both ends included, is applied to every
                    // monthly table, so the first and last months are trimmed to the exact start
                    // and end times.
                    strSql += " upd_dt >= " + string.Format
                                        ("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dtStart.Year, dtStart.Month, dtStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second)
                                + " and upd_dt <= "
                                + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dtEnd.Year, dtEnd.Month, dtEnd.Day, dtEnd.Hour, dtEnd.Minute, dtEnd.Second);

                    strSql += " order by upd_dt desc";

                    DataView dv = MySqlHelper.Execute(Client.SvrIP, strSql, false);
                    if (dv != null)
                    {
                        for (int i = 0; i < dv.Count; i++)
                        {
                            OutPutResultItem item = new OutPutResultItem();
                            item.DevID = Sql.ParseInt32(dv, i, "dev_id");
                            item.UintID = Sql.ParseInt32(dv, i, "unit_id");
                            item.Result = Sql.ParseInt32(dv, i, "result");
                            if (item.Result == 0)
                            {
                                item.IsOK = true;
                            }
                            else
                            {
                                item.IsOK = false;
                            }
                            listResult.Add(item);
                        }

                        strCount += dv.Count;
                    }
                }

                // When no month returned rows, the spinner of the selected tab is hidden and a
                // message is shown. listRate stays empty, and the rest of the query still runs.
                if (strCount == 0 || listResult == null || listResult.Count == 0)
                {
                    //进度控制
                    HideProgress();
                    MessageBox.Show(Common.Resource.Resource.NoMatchingDataFound, Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // LINQ grouping keeps groups in order of first appearance in listResult, and that
                // order becomes the grid's row order.
                var groupResult = from table in listResult group table by new { table.UintID, table.DevID } into newtable select newtable;
                foreach (var t1 in groupResult)
                {
                    OutPutResult item = new OutPutResult();
                    List<OutPutResultItem> result = t1.ToList<OutPutResultItem>();
                    int OkCount = result.Count(p => p.IsOK == true);
                    int NgCount = result.Count(p => p.IsOK == false);
                    string strResource = string.Empty;
                    item.UnitID = result[0].UintID;
                    item.OKChlCount = OkCount;
                    item.NGChlCount = NgCount;
                    // ChlCount is the number of rows in the group, so it is never zero and the
                    // division below is always defined.
                    item.ChlCount = result.Count;
                    // Percentage of OK rows with two decimals. For example, 47 OK out of 50 rows
                    // gives "94.00%".
                    item.Rate = ((OkCount * 100.0) / (result.Count)).ToString("f2") + "%";
                    // ResNo keeps its empty default when the device has no resource number.
                    if (this._autoLine != null && this._autoLine.GetResource_AB_DevIdToDevID(result[0].DevID, ref strResource))
                    {
                        item.ResNo = strResource;
                    }

                    listRate.Add(item);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GoodRateSqlAddTolistN2LineLog()" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds per-(unit, device) utilization from the monthly DevUtilizationRate tables. Each
        /// run interval is clipped to the query range, the whole minutes of the runs are summed,
        /// and the sum is divided by 24 hours times the number of calendar days the range touches.
        /// </summary>
        private void DevUtilizationRateSqlAddTolistN2LineLog(List<DevRuningTime> listdevRuning, FilterCondition cnd)
        {
            try
            {
                DateTime dtStart = cnd.StartTime;
                DateTime dtEnd = cnd.EndTime;
                DateTime dtNow = DateTime.Now;
                List<RuningTime> listRuning = new List<RuningTime>();
                // Same month-by-month table walk as the good-rate query, one
                // DevUtilizationRate_yyyyMM table per calendar month in the range.
                for (DateTime dt = dtStart; dt.Year < dtEnd.Year || (dt.Year == dtEnd.Year && dt.Month <= dtEnd.Month); dt = dt.AddMonths(1))
                {
                    string strOutputStatistics = "DevUtilizationRate" + dt.ToString("_yyyyMM");
                    string strSql = "select * from " + strOutputStatistics + " where ";

                    // A row matches if its start or its end falls inside the range, or if it
                    // starts before the range and ends after it.
                    strSql +=
                        " (" + " start_time >= " + string.Format
                                        ("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dtStart.Year, dtStart.Month, dtStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second)
                                + " and start_time <= "
                                + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}') or ", dtEnd.Year, dtEnd.Month, dtEnd.Day, dtEnd.Hour, dtEnd.Minute, dtEnd.Second);

                    strSql += " (" + " end_time >= " + string.Format
                                        ("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dtStart.Year, dtStart.Month, dtStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second)
                                + " and end_time <= "
                                + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}') or ", dtEnd.Year, dtEnd.Month, dtEnd.Day, dtEnd.Hour, dtEnd.Minute, dtEnd.Second);

                    strSql += " (" + " start_time < " + string.Format
                                        ("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", dtStart.Year, dtStart.Month, dtStart.Day, dtStart.Hour, dtStart.Minute, dtStart.Second)
                                + " and end_time > "
                                + string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}')", dtEnd.Year, dtEnd.Month, dtEnd.Day, dtEnd.Hour, dtEnd.Minute, dtEnd.Second);
                    strSql += " order by upd_dt desc";

                    DataView dv = MySqlHelper.Execute(Client.SvrIP, strSql, false);
                    if (dv != null)
                    {
                        for (int i = 0; i < dv.Count; i++)
                        {
                            DateTime startTime, endTime;
                            startTime = default(DateTime);
                            endTime = default(DateTime);
                            string strAB_ResourceNo = string.Empty;
                            RuningTime item = new RuningTime();
                            startTime = Sql.ParseDateTime(dv, i, "start_time");
                            endTime = Sql.ParseDateTime(dv, i, "end_time");
                            // Runs that started before the range are counted only from the range
                            // start.
                            if (startTime < dtStart)
                            {
                                startTime = dtStart;
                            }
                            // An end time before 1970 or after the range end is replaced by the
                            // current time or the range end, whichever is earlier, so a run that
                            // is still open counts up to now but never past the range.
                            if (endTime < new DateTime(1970, 1, 1, 0, 0, 0, 0) || endTime > dtEnd)
                            {
                                endTime = dtNow < dtEnd ? dtNow : dtEnd;
                            }
                            item.startTime = startTime;
                            item.endTime = endTime;
                            item.barcode = Sql.ParseStr(dv, i, "barcode");
                            item.sn = Sql.ParseStr(dv, i, "sn");
                            item.DevID = Sql.ParseInt32(dv, i, "dev_id");
                            item.Unit = Sql.ParseInt32(dv, i, "unit_id");

                            if (this._autoLine != null && this._autoLine.GetResource_AB_DevIdToDevID(Sql.ParseInt32(dv, i, "dev_id"), ref strAB_ResourceNo))
                            {
                                item.strReson = strAB_ResourceNo;
                            }

                            listRuning.Add(item);
                        }
                    }
                }



                var groupDevRuning = from table in listRuning group table by new { table.Unit, table.DevID } into newtable select newtable;

                foreach (var t1 in groupDevRuning)
                {
                    DevRuningTime itemDev = new DevRuningTime();
                    List<RuningTime> listRunings = t1.ToList<RuningTime>();
                    // nDay counts calendar days from the start date through the end date. For
                    // example, D 08:00 to D+2 17:00 gives 3, so alltime shows "72h".
                    int nDay = 1;
                    if ((dtEnd.Date - dtStart.Date).Days > 0)
                    {
                        nDay += (dtEnd.Date - dtStart.Date).Days;
                    }

                    itemDev.strReson = listRunings[0].strReson;
                    itemDev.Unit = listRunings[0].Unit;
                    // The start and end columns show the whole days covered, with unpadded month
                    // and day and the end written as 24:00 of the last day.
                    itemDev.startTime = string.Format("{0}-{1}-{2} 00:00", dtStart.Year, dtStart.Month, dtStart.Day);
                    itemDev.endTime = string.Format("{0}-{1}-{2} 24:00", dtEnd.Year, dtEnd.Month, dtEnd.Day);
                    itemDev.alltime = string.Format("{0}h", (24 * nDay));

                    DateTime dtStartT = default(DateTime);
                    int ndevtime = 0;
                    foreach (var x in listRunings)
                    {
                        // A row whose start equals the previous row's start in the group is
                        // skipped, so repeated intervals next to each other count once. dtStartT
                        // begins at default(DateTime), so the first row is always counted unless
                        // its start is that default.
                        if (x.startTime != dtStartT)
                        {
                            // Whole minutes of the interval; seconds are dropped. For example, 3 h
                            // plus 1 h 48 min 30 s gives 180 + 108 = 288 minutes.
                            ndevtime += (x.endTime - x.startTime).Minutes + (x.endTime - x.startTime).Hours * 60 + (x.endTime - x.startTime).Days * 24 * 60;
                        }

                        dtStartT = x.startTime;
                    }
                    // Minutes are shown as hours with two decimals. 288 minutes shows "4.80h".
                    itemDev.effecttime = ((double)ndevtime / 60.0).ToString("f2") + "h";
                    // Rate against 1440 minutes per day of the range. 288 minutes over one day
                    // gives 288 × 100 / 1440 = "20.00%".
                    itemDev.utilizationRate = ((ndevtime * 100.0) / ((60 * 24) * nDay)).ToString("f2") + "%";

                    listdevRuning.Add(itemDev);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DevUtilizationRateSqlAddTolistN2LineLog()" + ex.ToString());
            }
        }

        /// <summary>
        /// 结合查询条件增加的查询逻辑
        /// </summary>
        private void SortingByCondition(List<N2LineLog> listN2LineLog, FilterCondition cnd)
        {
            // Applies the event-text filter after all sources are loaded. The passed list is
            // emptied and refilled in place, so the caller's reference to _logList stays valid.
            try
            {
                var listN2Line = new List<N2LineLog>();
                #region  过滤条件增加的查询逻辑

                if (!string.IsNullOrWhiteSpace(cnd.Event))//增加事件
                {
                    Print("分选日志_事件");
                    foreach (var a in listN2LineLog)
                    {
                        // string.Contains is ordinal and case-sensitive, and rows with a blank
                        // event never match, so they are dropped whenever an event filter is set.
                        if (!string.IsNullOrWhiteSpace(a.strEvent) && a.strEvent.Contains(cnd.Event))
                        {
                            listN2Line.Add(a);
                        }
                    }
                    listN2LineLog.Clear();
                    listN2LineLog.AddRange(listN2Line);
                    listN2Line.Clear();
                }
                #endregion

            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile16 + ex.ToString());
            }
            finally
            {
                // Called whether or not filtering happened or failed.
                Common.ClearMemory.Clear();
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// 绘制使用中的Control边框
        /// </summary>
        private void grpBorderColor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Shared Paint handler of the query-condition, grade and log-type group boxes, which
            // draws their borders.
            Common.BorderColor.grpBorderColor(sender);
        }

        /// <summary>
        /// 重置查询的默认值
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Re-running Init keeps existing combo-box entries and only reselects, resets the
            // dates, and rechecks log types and grades. The statistics check boxes in groupBox1
            // are left as they are.
            this.Init();
            // Only direct TextBox children of the condition group are cleared.
            this.ClearTextBoxDate(this.grbQueryConditions);//清空text文本框拓展
            // Replaces the elapsed-time title left by the last query with the plain window title.
            this.Text = Resource.Resource.log;
        }
        /// <summary>
        /// 清空指定控件的文本文本框拓展
        /// </summary>
        private void ClearTextBoxDate(GroupBox gpb)
        {
            try
            {
                foreach (Control con in gpb.Controls)
                {
                    if (con is TextBox)
                    {
                        (con as TextBox).Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource.Resource1.AutoLineLogLogFile17, ex.Message));
            }
        }

        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            var curCell = this.dataGridViewLOG.CurrentCell;
            if (curCell == null)
                return;

            // In virtual mode, EditedFormattedValue of the cell comes from CellValueNeeded, so
            // this copies what the grid shows.
            Clipboard.SetDataObject(curCell.EditedFormattedValue.ToString());
        }

        private void dataGridViewLOG_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Virtual-mode callback. Every visible cell is fetched from _logList on demand,
                // and indexes outside the current list, for example while a new query has replaced
                // it, return no value.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex >= this._logList.Count)
                {
                    return;
                }
                // The background is set per cell on every request, alternating by row parity,
                // because the designer turns off the grid's own interval colouring.
                var cellStyle = this.dataGridViewLOG.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (e.RowIndex % 2 == 0)//交叉背景色
                {
                    cellStyle.Style.BackColor = Color.FromArgb(243, 251, 255);
                }
                else
                {
                    cellStyle.Style.BackColor = Color.FromArgb(255, 255, 255);
                }
                if (e.ColumnIndex == this.colSerial.Index)
                {
                    // Serial numbers are display positions after the sort, not stored values.
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == this.colResources.Index)
                {
                    e.Value = this._logList[e.RowIndex].strResources;
                }
                else if (e.ColumnIndex == this.colLayerNo.Index)
                {
                    e.Value = this._logList[e.RowIndex].strLayerNo;
                }
                else if (e.ColumnIndex == this.colChl.Index)
                {
                    e.Value = this._logList[e.RowIndex].strChl;
                }
                else if (e.ColumnIndex == this.colTime.Index)
                {
                    e.Value = this._logList[e.RowIndex].dateTime;
                }
                else if (e.ColumnIndex == this.colType.Index)
                {
                    e.Value = LineAllLog.LtypeToText(this._logList[e.RowIndex].LogType);
                }
                else if (e.ColumnIndex == this.colGrade.Index)
                {
                    e.Value = LineAllLog.GradeTypeToText(this._logList[e.RowIndex].LogGrade);
                    // The whole row's text color is set from the grade when the grade cell is
                    // fetched: Error and Warning each get their own color, and any other grade
                    // gets black.
                    if (this._logList[e.RowIndex].LogGrade == LineAllLog.GradeType.Error)
                    {
                        this.dataGridViewLOG.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(255, 57, 72);
                    }
                    else if (this._logList[e.RowIndex].LogGrade == LineAllLog.GradeType.Warning)
                    {
                        this.dataGridViewLOG.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.DarkOrange;
                    }
                    else
                    {
                        this.dataGridViewLOG.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
                else if (e.ColumnIndex == this.colTrayNo.Index)
                {
                    e.Value = this._logList[e.RowIndex].strTrayNo;
                    
                }
                else if (e.ColumnIndex == this.colBarcode.Index)
                {
                    e.Value = this._logList[e.RowIndex].strBarCode;
                }
                else if (e.ColumnIndex == this.colEvent.Index)
                {
                    e.Value = this._logList[e.RowIndex].strEvent;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ProgressQueryIsVisible(bool IsVisible)
        {
            try
            {
                // Marshals the spinner change to the UI thread through Invoke because the worker
                // thread calls this method. It is skipped when the form is disposed or has no
                // handle.
                if (!this.IsDisposed && IsHandleCreated)
                {
                    Action act = () =>
                    {
                        if (IsVisible)
                        {
                            ShowProgress();
                        }
                        else
                            HideProgress();
                    };
                    this.Invoke(act);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("是否显示进度条 异常:" + ex.ToString());
            }
        }

        private void ShowProgress()
        {
            // Tab 0 is the log grid, tab 1 the good-rate grid and tab 2 the utilization grid. Only
            // the spinner on the tab selected at call time is shown.
            if (tabControl.SelectedIndex == 0)
            {
                this.ProgressQuery.Visible = true;
                this.ProgressQuery.IsRunning = true;
            }
            else if (tabControl.SelectedIndex == 1)
            {
                this.ProgressQueryR.Visible = true;
                this.ProgressQueryR.IsRunning = true;
            }
            else if (tabControl.SelectedIndex == 2)
            {
                this.ProgressQueryU.Visible = true;
                this.ProgressQueryU.IsRunning = true;
            }
        }

        private void HideProgress()
        {
            // Hides only the spinner of the tab selected at call time, using the same mapping as
            // ShowProgress.
            if (tabControl.SelectedIndex == 0)
            {
                this.ProgressQuery.Visible = false;
                this.ProgressQuery.IsRunning = false;
            }
            else if (tabControl.SelectedIndex == 1)
            {
                this.ProgressQueryR.Visible = false;
                this.ProgressQueryR.IsRunning = false;
            }
            else if (tabControl.SelectedIndex == 2)
            {
                this.ProgressQueryU.Visible = false;
                this.ProgressQueryU.IsRunning = false;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Export needs both a non-empty grid and a non-empty list, so an empty result
                // shows a tip or writes a log entry instead of creating a file.
                if (dataGridViewLOG.RowCount < 1)
                {
                    MessageBox.Show(Resource.Resource.AutoLineLogLogFile18, Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (this._logList == null)
                {
                    LogFile.LogErr(Resource.Resource.AutoLineLogLogFile19);
                    return;
                }
                if (this._logList.Count < 1)
                {
                    LogFile.LogErr(Resource.Resource.AutoLineLogLogFile20);
                    return;
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = "log.csv";
                saveFileDialog.Filter = "CSV" + Resource.Resource.file + " |*.csv";
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The CsvStreamWriter indexer is [row, column] starting at 1. Row 1 holds the
                // headers, and list item i is written to row i + 2.
                CsvStreamWriter csvStream = new CsvStreamWriter(saveFileDialog.FileName);
                csvStream[1, 1] = Resource.Resource.index;
                csvStream[1, 2] = Resource.Resource.AutoLineLogMdlText1;
                csvStream[1, 3] = Resource.Resource.floorID;
                csvStream[1, 4] = Resource.Resource.chl;
                csvStream[1, 5] = Resource.Resource.time;
                csvStream[1, 6] = Resource.Resource.AutoLineLogMdlText2;
                csvStream[1, 7] = Resource.Resource.grade;
                csvStream[1, 8] = Resource.Resource.Tray;
                csvStream[1, 9] = Resource.Resource.batteryBarcode;
                csvStream[1, 10] = Resource.Resource.Event;
                for (int i = 0; i < this._logList.Count; i++)
                {
                    csvStream[i + 2, 1] = (i + 1).ToString();
                    csvStream[i + 2, 2] = Common.ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strResources);
                    csvStream[i + 2, 3] = Common.ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strLayerNo);
                    csvStream[i + 2, 4] = Common.ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strChl);
                    csvStream[i + 2, 5] = this._logList[i].dateTime.ToString();
                    csvStream[i + 2, 6] = LineAllLog.LtypeToText(this._logList[i].LogType);
                    csvStream[i + 2, 7] = LineAllLog.GradeTypeToText(this._logList[i].LogGrade);
                    csvStream[i + 2, 8] = Common.ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strTrayNo);
                    csvStream[i + 2, 9] = Common.ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strBarCode);
                    // Commas in event text are replaced by full-width commas so the text does not
                    // split into extra CSV columns.
                    csvStream[i + 2, 10] = Common.ValueValidate.ValuesIsNullOrWhiteSpace(_logList[i].strEvent.Replace(',', '，'));
                }
                // After saving, the window is closed, which only hides it unless AllowDispose is
                // set.
                csvStream.Save(false);
                this.Close();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.Resource.AutoLineLogLogFile21 + ex.Message);
            }
        }

        /// <summary>
        /// 刷新窗体语言显示
        /// </summary>
        private void RefreshLanguage()
        {
            // Every caption set here comes from the Resource tables, so switching the resource
            // language changes all headers and labels on the next construction.
            this.colSerial.HeaderText = Resource.Resource.index;
            this.colResources.HeaderText = Resource.Resource.ResourceNum;
            this.colLayerNo.HeaderText = Resource.Resource.floorID;
            this.colChl.HeaderText = Resource.Resource.chl;
            this.colTime.HeaderText = Resource.Resource.time;
            this.colType.HeaderText = Resource.Resource.type;
            this.colGrade.HeaderText = Resource.Resource.grade;
            this.colTrayNo.HeaderText = Resource.Resource.TrayNo;
            this.colBarcode.HeaderText = Resource.Resource.batteryBarcode;
            this.colEvent.HeaderText = Resource.Resource.Event;
            this.MenuItemCopy.Text = Resource.Resource.copy;
            this.btnQuery.Text = Resource.Resource.query;
            this.grbQueryConditions.Text = Resource.Resource.AutoLineLogText1;
            this.btnExport.Text = Resource.Resource.AutoLineLogText2;
            this.btnReset.Text = Resource.Resource.AutoLineLogText3;
            this.lblBarcode.Text = Resource.Resource.batteryBarcode + ":";
            this.lblTray.Text = Resource.Resource.TrayNo + ":";
            this.lblEvent.Text = Resource.Resource.Event + ":";
            this.lblResources.Text = Resource.Resource.ResourceNum + ":";
            this.grbLevel.Text = Resource.Resource.grade;
            this.ckbError.Text = Resource.Resource.error;
            this.ckbWarning.Text = Resource.Resource.warning;
            this.ckbTip.Text = Resource.Resource.tip;
            this.grbLogType.Text = Resource.Resource.AutoLineLogMdlText2;
            this.ckbMESLog.Text = "MES" + Resource.Resource.log;
            this.ckbAutoLineLog.Text = Resource.Resource.AutoLineLogText4;
            this.ckbServerLog.Text = Resource.Resource.AutoLineLogText5;
            this.ckbDPLLog.Text = "DPL" + Resource.Resource.log;
            this.ckbDevLog.Text = Resource.Resource.devLog;
            this.lblEndtTime.Text = Resource.Resource.endTime + ":";
            this.lblStartTime.Text = Resource.Resource.beginTime + ":";
            this.lblChlNumbel.Text = Resource.Resource.chlID + ":";
            this.lblLayerNo.Text = Resource.Resource.floorID + ":";
            this.Text = Resource.Resource.log;
            this.btnShowPrint.Text = Resource.Resource.displayOutput;
            this.btnBreakQuery.Text = Resource.Resource.breakQuery;

            groupBox1.Text = Resource.Resource.statisticQuery;
            ckGoodRate.Text = Resource.Resource.advantageQuery;
            tabPage2.Text = Resource.Resource.advantageQuery;
            ckUtilizationRate.Text = Resource.Resource.utilizationQuery;
            tabPage3.Text = Resource.Resource.utilizationQuery;
            tabPage1.Text = Resource.Resource.MiniText12;

            colRIndex.HeaderText = Resource.Resource.index;
            colRResource.HeaderText = Resource.Resource.ResourceNum;
            colRLayerNo.HeaderText = Resource.Resource.floorID;
            colRNum.HeaderText = Resource.Resource.Sum;
            colROKNum.HeaderText = Resource.Resource.OKCount;
            colRNGNum.HeaderText = Resource.Resource.NGCount;
            colRGoodRate.HeaderText = Resource.Resource.OutputStatText2;

            colUIndex.HeaderText= Resource.Resource.index;
            colUResource.HeaderText = Resource.Resource.ResourceNum;
            colULayerNo.HeaderText= Resource.Resource.floorID;
            colUStartTime.HeaderText = Resource.Resource.StartTime;
            colEndTime.HeaderText = Resource.Resource.endTime;
            colEffectTime.HeaderText = Resource.Resource.validTime;
            colAllTime.HeaderText = Resource.Resource.totalTime;
            colUDev.HeaderText = Resource.Resource.devRate;
        }

        private void dataGridViewLOG_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {

                // Shows the Event column of the current row in a message box so long texts can be
                // read in full. Blank events show nothing.
                DataGridViewRow dgvr = dataGridViewLOG.CurrentRow;
                if (dgvr == null)
                    return;

                string strWndText = dgvr.Cells[colEvent.Index].EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(strWndText))
                {
                    return;
                }

                //根据CellValueNeeded里定义已选行的内容
                MessageBox.Show(strWndText, Resource.Resource.view, MessageBoxButtons.OK);

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("查看认日志--双击表格结果信息，弹出提示框便于查看异常：" + ex.ToString());
            }
        }
        #region 显示/隐藏输出
        private void btnShowPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Recreates the output window if it is still null and hooks its hide event the
                // same way Load does.
                if (this._ShowPrintWnd == null)
                {
                    this._ShowPrintWnd = new ShowPrintWnd(this.Height);
                    _ShowPrintWnd.hideEvent += new ShowPrintWnd.hideDelegate(ShowPrintWndHideEvent);
                }
                if (this._ShowPrintWnd.Visible) //可视 隐藏
                {
                    this._ShowPrintWnd.Hide();
                    this.btnShowPrintText(true);
                }
                else //不可视 显示
                {
                    this._ShowPrintWnd.Show();
                    // If the output window would not fit right of this form on the primary screen,
                    // it is laid over this form's right edge. For example, with a screen 1920
                    // wide, Left 600, Width 1237 and an output width of 400, 1837 ≥ 1520, so Left
                    // becomes 1437.
                    if (this.Left + this.Width >= Screen.PrimaryScreen.Bounds.Width - _ShowPrintWnd.Width) //超出屏幕最右边
                    {
                        this._ShowPrintWnd.Left = this.Left + this.Width - _ShowPrintWnd.Width;
                        this._ShowPrintWnd.Top = this.Top;
                    }
                    else
                    {
                        this._ShowPrintWnd.Left = this.Left + this.Width;
                        this._ShowPrintWnd.Top = this.Top;
                    }
                    this.btnShowPrintText(false);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 显示/隐藏输出 异常" + ex.ToString());
            }
        }

        /// <summary>
        /// 提示框隐藏时
        /// </summary>
        private void ShowPrintWndHideEvent()
        {
            // Keeps the button caption in step when the output window hides itself rather than
            // through the button.
            this.btnShowPrintText(true);
        }

        /// <summary>
        /// 打印出要输出的messaga.
        /// </summary>
        /// <param name="msg"></param>
        private void Print(string msg)
        {
            try
            {
                if (this._ShowPrintWnd == null)
                {
                    return;
                }
                // Called from both the UI thread and the worker during a query, and the same
                // ShowPrintWnd instance receives every message.
                this._ShowPrintWnd.WndPrint(msg);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 打印输出信息 异常" + ex.ToString());
            }
        }

        private void PrintClear()
        {
            try
            {
                if (this._ShowPrintWnd == null)
                {
                    return;
                }
                // Called by Query before each run so the output window shows only the current
                // query's progress.
                this._ShowPrintWnd.WndPrintClear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 打印输出信息清空 异常" + ex.ToString());
            }
        }

        private void btnShowPrintText(bool bHide)
        {
            try
            {
                if (!this.IsDisposed && IsHandleCreated)
                {
                    // true sets the "show output" caption and false sets the "hide output"
                    // caption. These captions are fixed strings, unlike the Resource text
                    // RefreshLanguage sets.
                    Action act = () =>
                    {
                        if (bHide)
                        {
                            this.btnShowPrint.Text = "显示输出";
                        }
                        else
                        {
                            this.btnShowPrint.Text = "隐藏输出";
                        }
                    };
                    this.Invoke(act);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("btnShowPrint按钮名 异常:" + ex.ToString());
            }
        }
        #endregion

        private void AutoLineLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_ShowPrintWnd != null)
                {
                    // The output window is hidden together with this form so it does not stay on
                    // screen alone.
                    this._ShowPrintWnd.Hide();
                }
                this.btnShowPrintText(true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("日志查询 打印输出信息跟随AutoLineLog_FormClosing关闭 异常" + ex.ToString());
            }
        }

        private void btnBreakQuery_Click(object sender, EventArgs e)
        {
            if ((null != _ThreadQuery) && _ThreadQuery.IsAlive)
            {
                // Aborting raises ThreadAbortException inside QuerylistN2LineLog. Its catch logs
                // the stop, and its finally re-enables the conditions and hides the spinner.
                _ThreadQuery.Abort(); // 中断
            }
        }

        /// <summary>
        /// Same virtual-mode pattern as the log grid, reading good-rate rows from _RateList by row
        /// index with the same bounds guard and alternating backgrounds.
        /// </summary>
        private void dataGridViewNFGoodRate_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex >= this._RateList.Count)
            {
                return;
            }
            var cellStyle = dataGridViewNFGoodRate.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.RowIndex % 2 == 0)//交叉背景色
            {
                cellStyle.Style.BackColor = Color.FromArgb(243, 251, 255);
            }
            else
            {
                cellStyle.Style.BackColor = Color.FromArgb(255, 255, 255);
            }
            if (e.ColumnIndex == colRIndex.Index)
            {
                e.Value = e.RowIndex + 1;
            }
            else if (e.ColumnIndex == colRResource.Index)
            {
                e.Value = _RateList[e.RowIndex].ResNo;
            }
            else if (e.ColumnIndex == colRLayerNo.Index)
            {
                e.Value = _RateList[e.RowIndex].UnitID;
            }
            else if (e.ColumnIndex == colRNum.Index)
            {
                e.Value = _RateList[e.RowIndex].ChlCount;
            }
            else if (e.ColumnIndex == colROKNum.Index)
            {
                e.Value = _RateList[e.RowIndex].OKChlCount;
            }
            else if (e.ColumnIndex == colRNGNum.Index)
            {
                e.Value = _RateList[e.RowIndex].NGChlCount;
            }
            else if (e.ColumnIndex == colRGoodRate.Index)
            {
                e.Value = _RateList[e.RowIndex].Rate;
            }
        }

        /// <summary>
        /// Same virtual-mode pattern for utilization rows, reading the preformatted strings of
        /// _DevvRateList by row index.
        /// </summary>
        private void dataGridViewNFDevRate_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex >= this._DevvRateList.Count)
            {
                return;
            }
            var cellStyle = dataGridViewNFDevRate.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.RowIndex % 2 == 0)//交叉背景色
            {
                cellStyle.Style.BackColor = Color.FromArgb(243, 251, 255);
            }
            else
            {
                cellStyle.Style.BackColor = Color.FromArgb(255, 255, 255);
            }
            if (e.ColumnIndex == colRIndex.Index)
            {
                e.Value = e.RowIndex + 1;
            }
            else if (e.ColumnIndex == colUResource.Index)
            {
                e.Value = _DevvRateList[e.RowIndex].strReson;
            }
            else if (e.ColumnIndex == colULayerNo.Index)
            {
                e.Value = _DevvRateList[e.RowIndex].Unit;
            }
            else if (e.ColumnIndex == colUStartTime.Index)
            {
                e.Value = _DevvRateList[e.RowIndex].startTime;
            }
            else if (e.ColumnIndex == colEndTime.Index)
            {
                e.Value = _DevvRateList[e.RowIndex].endTime;
            }
            else if (e.ColumnIndex == colEffectTime.Index)
            {
                e.Value = _DevvRateList[e.RowIndex].effecttime;
            }
            else if (e.ColumnIndex == colAllTime.Index)
            {
                e.Value = _DevvRateList[e.RowIndex].alltime;
            }
            else if (e.ColumnIndex == colUDev.Index)
            {
                e.Value = _DevvRateList[e.RowIndex].utilizationRate;
            }
        }
        #region 窗体布局
        /// <summary>
        /// Container owning components that need disposal, such as the grid's context menu. Dispose
        /// releases it only when AllowDispose lets the form really dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CommonCtrl.DataGridViewNF dataGridViewLOG;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox grbQueryConditions;
        private System.Windows.Forms.ComboBox cmbResources;
        private DevComponents.DotNetBar.LabelX lblChlNumbel;
        private DevComponents.DotNetBar.LabelX lblLayerNo;
        private CommonCtrl.LimitTextBox txtLayerNo;
        private System.Windows.Forms.GroupBox grbLevel;
        private System.Windows.Forms.GroupBox grbLogType;
        private DevComponents.DotNetBar.LabelX lblEndtTime;
        private DevComponents.DotNetBar.LabelX lblStartTime;
        private System.Windows.Forms.DateTimePicker dateTimeEndtTime;
        private System.Windows.Forms.DateTimePicker dateTimeStartTime;
        private System.Windows.Forms.CheckBox ckbDevLog;
        private System.Windows.Forms.CheckBox ckbServerLog;
        private System.Windows.Forms.CheckBox ckbDPLLog;
        private DevComponents.DotNetBar.LabelX lblResources;
        private System.Windows.Forms.CheckBox ckbError;
        private System.Windows.Forms.CheckBox ckbWarning;
        private System.Windows.Forms.CheckBox ckbTip;
        private CommonCtrl.LimitTextBox txtChlNumbel;
        private System.Windows.Forms.CheckBox ckbAutoLineLog;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnReset;
        private CommonCtrl.LimitTextBox txtBarcode;
        private DevComponents.DotNetBar.LabelX lblBarcode;
        private CommonCtrl.LimitTextBox txtTray;
        private CommonCtrl.LimitTextBox txtEvent;
        private DevComponents.DotNetBar.LabelX lblTray;
        private DevComponents.DotNetBar.LabelX lblEvent;
        private System.Windows.Forms.CheckBox ckbMESLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGridLOG;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.Button btnShowPrint;
        private System.Windows.Forms.Button btnBreakQuery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResources;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrayNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckUtilizationRate;
        private System.Windows.Forms.CheckBox ckGoodRate;
        private Microsoft.WindowsAPICodePack.Controls.WindowsForms.CommandLink commandLink1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private CommonCtrl.DataGridViewNF dataGridViewNFGoodRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRResource;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRLayerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colROKNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRNGNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRGoodRate;
        private System.Windows.Forms.TabPage tabPage3;
        private CommonCtrl.DataGridViewNF dataGridViewNFDevRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUResource;
        private System.Windows.Forms.DataGridViewTextBoxColumn colULayerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEffectTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAllTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUDev;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressQuery;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressQueryR;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressQueryU;

        /// <summary>
        /// Builds the designer layout: the condition group on the left and three tabs each holding
        /// a virtual-mode grid with a hidden spinner. It also wires the CellValueNeeded, click,
        /// paint, Load and FormClosing handlers that the methods above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineLog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewLOG = new CommonCtrl.DataGridViewNF();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResources = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrayNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripGridLOG = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnQuery = new System.Windows.Forms.Button();
            this.grbQueryConditions = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckUtilizationRate = new System.Windows.Forms.CheckBox();
            this.ckGoodRate = new System.Windows.Forms.CheckBox();
            this.btnShowPrint = new System.Windows.Forms.Button();
            this.btnBreakQuery = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtBarcode = new CommonCtrl.LimitTextBox();
            this.lblBarcode = new DevComponents.DotNetBar.LabelX();
            this.txtTray = new CommonCtrl.LimitTextBox();
            this.txtEvent = new CommonCtrl.LimitTextBox();
            this.lblTray = new DevComponents.DotNetBar.LabelX();
            this.lblEvent = new DevComponents.DotNetBar.LabelX();
            this.txtChlNumbel = new CommonCtrl.LimitTextBox();
            this.lblResources = new DevComponents.DotNetBar.LabelX();
            this.grbLevel = new System.Windows.Forms.GroupBox();
            this.ckbError = new System.Windows.Forms.CheckBox();
            this.ckbWarning = new System.Windows.Forms.CheckBox();
            this.ckbTip = new System.Windows.Forms.CheckBox();
            this.grbLogType = new System.Windows.Forms.GroupBox();
            this.ckbMESLog = new System.Windows.Forms.CheckBox();
            this.ckbAutoLineLog = new System.Windows.Forms.CheckBox();
            this.ckbServerLog = new System.Windows.Forms.CheckBox();
            this.ckbDPLLog = new System.Windows.Forms.CheckBox();
            this.ckbDevLog = new System.Windows.Forms.CheckBox();
            this.lblEndtTime = new DevComponents.DotNetBar.LabelX();
            this.lblStartTime = new DevComponents.DotNetBar.LabelX();
            this.dateTimeEndtTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimeStartTime = new System.Windows.Forms.DateTimePicker();
            this.txtLayerNo = new CommonCtrl.LimitTextBox();
            this.lblChlNumbel = new DevComponents.DotNetBar.LabelX();
            this.lblLayerNo = new DevComponents.DotNetBar.LabelX();
            this.cmbResources = new System.Windows.Forms.ComboBox();
            this.commandLink1 = new Microsoft.WindowsAPICodePack.Controls.WindowsForms.CommandLink();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ProgressQuery = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ProgressQueryR = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewNFGoodRate = new CommonCtrl.DataGridViewNF();
            this.colRIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRResource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRLayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colROKNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRNGNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRGoodRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ProgressQueryU = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewNFDevRate = new CommonCtrl.DataGridViewNF();
            this.colUIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUResource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colULayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEffectTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLOG)).BeginInit();
            this.contextMenuStripGridLOG.SuspendLayout();
            this.grbQueryConditions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grbLevel.SuspendLayout();
            this.grbLogType.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNFGoodRate)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNFDevRate)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewLOG
            // 
            this.dataGridViewLOG.AllowUserToAddRows = false;
            this.dataGridViewLOG.AllowUserToResizeRows = false;
            this.dataGridViewLOG.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewLOG.bIntervalColor = false;
            this.dataGridViewLOG.bNeedDisableGray = false;
            this.dataGridViewLOG.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLOG.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLOG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLOG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLOG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerial,
            this.colResources,
            this.colLayerNo,
            this.colChl,
            this.colTime,
            this.colType,
            this.colGrade,
            this.colTrayNo,
            this.colBarcode,
            this.colEvent});
            this.dataGridViewLOG.ContextMenuStrip = this.contextMenuStripGridLOG;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLOG.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLOG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLOG.EnableHeadersVisualStyles = false;
            this.dataGridViewLOG.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLOG.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewLOG.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewLOG.Name = "dataGridViewLOG";
            this.dataGridViewLOG.ReadOnly = true;
            this.dataGridViewLOG.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLOG.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLOG.RowHeadersVisible = false;
            this.dataGridViewLOG.RowTemplate.Height = 23;
            this.dataGridViewLOG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLOG.Size = new System.Drawing.Size(959, 592);
            this.dataGridViewLOG.TabIndex = 2;
            this.dataGridViewLOG.VirtualMode = true;
            this.dataGridViewLOG.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewLOG_CellValueNeeded);
            this.dataGridViewLOG.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewLOG_MouseDoubleClick);
            // 
            // colSerial
            // 
            this.colSerial.Frozen = true;
            this.colSerial.HeaderText = "序号";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            this.colSerial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSerial.Width = 50;
            // 
            // colResources
            // 
            this.colResources.Frozen = true;
            this.colResources.HeaderText = "资源号";
            this.colResources.Name = "colResources";
            this.colResources.ReadOnly = true;
            this.colResources.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLayerNo
            // 
            this.colLayerNo.Frozen = true;
            this.colLayerNo.HeaderText = "层号";
            this.colLayerNo.Name = "colLayerNo";
            this.colLayerNo.ReadOnly = true;
            this.colLayerNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLayerNo.Width = 50;
            // 
            // colChl
            // 
            this.colChl.Frozen = true;
            this.colChl.HeaderText = "通道";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 50;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime.Width = 150;
            // 
            // colType
            // 
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGrade
            // 
            this.colGrade.HeaderText = "等级";
            this.colGrade.Name = "colGrade";
            this.colGrade.ReadOnly = true;
            this.colGrade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTrayNo
            // 
            this.colTrayNo.HeaderText = "托盘号";
            this.colTrayNo.Name = "colTrayNo";
            this.colTrayNo.ReadOnly = true;
            this.colTrayNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBarcode
            // 
            this.colBarcode.HeaderText = "电池条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEvent
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colEvent.DefaultCellStyle = dataGridViewCellStyle4;
            this.colEvent.HeaderText = "事件";
            this.colEvent.Name = "colEvent";
            this.colEvent.ReadOnly = true;
            this.colEvent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEvent.Width = 800;
            // 
            // contextMenuStripGridLOG
            // 
            this.contextMenuStripGridLOG.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCopy});
            this.contextMenuStripGridLOG.Name = "contextMenuStripGridLOG";
            this.contextMenuStripGridLOG.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuery.Location = new System.Drawing.Point(11, 504);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 21);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // grbQueryConditions
            // 
            this.grbQueryConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grbQueryConditions.Controls.Add(this.groupBox1);
            this.grbQueryConditions.Controls.Add(this.btnShowPrint);
            this.grbQueryConditions.Controls.Add(this.btnBreakQuery);
            this.grbQueryConditions.Controls.Add(this.btnExport);
            this.grbQueryConditions.Controls.Add(this.btnReset);
            this.grbQueryConditions.Controls.Add(this.txtBarcode);
            this.grbQueryConditions.Controls.Add(this.lblBarcode);
            this.grbQueryConditions.Controls.Add(this.txtTray);
            this.grbQueryConditions.Controls.Add(this.txtEvent);
            this.grbQueryConditions.Controls.Add(this.lblTray);
            this.grbQueryConditions.Controls.Add(this.lblEvent);
            this.grbQueryConditions.Controls.Add(this.txtChlNumbel);
            this.grbQueryConditions.Controls.Add(this.lblResources);
            this.grbQueryConditions.Controls.Add(this.grbLevel);
            this.grbQueryConditions.Controls.Add(this.grbLogType);
            this.grbQueryConditions.Controls.Add(this.lblEndtTime);
            this.grbQueryConditions.Controls.Add(this.lblStartTime);
            this.grbQueryConditions.Controls.Add(this.dateTimeEndtTime);
            this.grbQueryConditions.Controls.Add(this.dateTimeStartTime);
            this.grbQueryConditions.Controls.Add(this.txtLayerNo);
            this.grbQueryConditions.Controls.Add(this.lblChlNumbel);
            this.grbQueryConditions.Controls.Add(this.lblLayerNo);
            this.grbQueryConditions.Controls.Add(this.cmbResources);
            this.grbQueryConditions.Controls.Add(this.btnQuery);
            this.grbQueryConditions.Location = new System.Drawing.Point(12, 12);
            this.grbQueryConditions.Name = "grbQueryConditions";
            this.grbQueryConditions.Size = new System.Drawing.Size(234, 627);
            this.grbQueryConditions.TabIndex = 15;
            this.grbQueryConditions.TabStop = false;
            this.grbQueryConditions.Text = "查询条件";
            this.grbQueryConditions.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckUtilizationRate);
            this.groupBox1.Controls.Add(this.ckGoodRate);
            this.groupBox1.Location = new System.Drawing.Point(9, 431);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 55);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "统计查询";
            // 
            // ckUtilizationRate
            // 
            this.ckUtilizationRate.AutoSize = true;
            this.ckUtilizationRate.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckUtilizationRate.Location = new System.Drawing.Point(114, 23);
            this.ckUtilizationRate.Name = "ckUtilizationRate";
            this.ckUtilizationRate.Size = new System.Drawing.Size(84, 16);
            this.ckUtilizationRate.TabIndex = 20;
            this.ckUtilizationRate.Text = "利用率查询";
            this.ckUtilizationRate.UseVisualStyleBackColor = true;
            // 
            // ckGoodRate
            // 
            this.ckGoodRate.AutoSize = true;
            this.ckGoodRate.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckGoodRate.Location = new System.Drawing.Point(10, 23);
            this.ckGoodRate.Name = "ckGoodRate";
            this.ckGoodRate.Size = new System.Drawing.Size(72, 16);
            this.ckGoodRate.TabIndex = 19;
            this.ckGoodRate.Text = "优率查询";
            this.ckGoodRate.UseVisualStyleBackColor = true;
            // 
            // btnShowPrint
            // 
            this.btnShowPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShowPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowPrint.Location = new System.Drawing.Point(122, 543);
            this.btnShowPrint.Name = "btnShowPrint";
            this.btnShowPrint.Size = new System.Drawing.Size(100, 21);
            this.btnShowPrint.TabIndex = 36;
            this.btnShowPrint.Text = "显示输出";
            this.btnShowPrint.Click += new System.EventHandler(this.btnShowPrint_Click);
            // 
            // btnBreakQuery
            // 
            this.btnBreakQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBreakQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBreakQuery.Location = new System.Drawing.Point(122, 504);
            this.btnBreakQuery.Name = "btnBreakQuery";
            this.btnBreakQuery.Size = new System.Drawing.Size(100, 21);
            this.btnBreakQuery.TabIndex = 35;
            this.btnBreakQuery.Text = "中断查询";
            this.btnBreakQuery.Click += new System.EventHandler(this.btnBreakQuery_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(11, 581);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 21);
            this.btnExport.TabIndex = 34;
            this.btnExport.Text = "直接导出文件";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnReset
            // 
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(11, 543);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 21);
            this.btnReset.TabIndex = 33;
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtBarcode
            // 
            this.txtBarcode.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarcode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBarcode.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtBarcode.Location = new System.Drawing.Point(71, 402);
            this.txtBarcode.MaxLength = 999;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(153, 23);
            this.txtBarcode.TabIndex = 32;
            this.txtBarcode.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBarcode.TextEncode")));
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            // 
            // 
            // 
            this.lblBarcode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBarcode.Location = new System.Drawing.Point(9, 402);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(62, 18);
            this.lblBarcode.TabIndex = 31;
            this.lblBarcode.Text = "电池条码:";
            // 
            // txtTray
            // 
            this.txtTray.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTray.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTray.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTray.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTray.Location = new System.Drawing.Point(71, 371);
            this.txtTray.MaxLength = 999;
            this.txtTray.Name = "txtTray";
            this.txtTray.Size = new System.Drawing.Size(153, 23);
            this.txtTray.TabIndex = 30;
            this.txtTray.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTray.TextEncode")));
            // 
            // txtEvent
            // 
            this.txtEvent.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEvent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtEvent.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtEvent.Location = new System.Drawing.Point(71, 337);
            this.txtEvent.MaxLength = 999;
            this.txtEvent.Name = "txtEvent";
            this.txtEvent.Size = new System.Drawing.Size(153, 23);
            this.txtEvent.TabIndex = 29;
            this.txtEvent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEvent.TextEncode")));
            // 
            // lblTray
            // 
            this.lblTray.AutoSize = true;
            // 
            // 
            // 
            this.lblTray.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTray.Location = new System.Drawing.Point(20, 371);
            this.lblTray.Name = "lblTray";
            this.lblTray.Size = new System.Drawing.Size(50, 18);
            this.lblTray.TabIndex = 28;
            this.lblTray.Text = "托盘号:";
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            // 
            // 
            // 
            this.lblEvent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEvent.Location = new System.Drawing.Point(29, 340);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(37, 18);
            this.lblEvent.TabIndex = 27;
            this.lblEvent.Text = "事件:";
            // 
            // txtChlNumbel
            // 
            this.txtChlNumbel.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtChlNumbel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlNumbel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlNumbel.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtChlNumbel.Location = new System.Drawing.Point(71, 80);
            this.txtChlNumbel.Max = 99999D;
            this.txtChlNumbel.MaxLength = 5;
            this.txtChlNumbel.Min = 1D;
            this.txtChlNumbel.Name = "txtChlNumbel";
            this.txtChlNumbel.Size = new System.Drawing.Size(153, 23);
            this.txtChlNumbel.TabIndex = 26;
            this.txtChlNumbel.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlNumbel.TextEncode")));
            this.txtChlNumbel.TextInputType = CommonCtrl.LimitTextBox.InputType.TypeUint;
            // 
            // lblResources
            // 
            this.lblResources.AutoSize = true;
            // 
            // 
            // 
            this.lblResources.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblResources.Location = new System.Drawing.Point(21, 21);
            this.lblResources.Name = "lblResources";
            this.lblResources.Size = new System.Drawing.Size(50, 18);
            this.lblResources.TabIndex = 25;
            this.lblResources.Text = "资源号:";
            // 
            // grbLevel
            // 
            this.grbLevel.Controls.Add(this.ckbError);
            this.grbLevel.Controls.Add(this.ckbWarning);
            this.grbLevel.Controls.Add(this.ckbTip);
            this.grbLevel.Location = new System.Drawing.Point(6, 260);
            this.grbLevel.Name = "grbLevel";
            this.grbLevel.Size = new System.Drawing.Size(222, 68);
            this.grbLevel.TabIndex = 24;
            this.grbLevel.TabStop = false;
            this.grbLevel.Text = "等级";
            this.grbLevel.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // ckbError
            // 
            this.ckbError.AutoSize = true;
            this.ckbError.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbError.Location = new System.Drawing.Point(13, 42);
            this.ckbError.Name = "ckbError";
            this.ckbError.Size = new System.Drawing.Size(48, 16);
            this.ckbError.TabIndex = 21;
            this.ckbError.Text = "错误";
            this.ckbError.UseVisualStyleBackColor = true;
            // 
            // ckbWarning
            // 
            this.ckbWarning.AutoSize = true;
            this.ckbWarning.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbWarning.Location = new System.Drawing.Point(114, 20);
            this.ckbWarning.Name = "ckbWarning";
            this.ckbWarning.Size = new System.Drawing.Size(48, 16);
            this.ckbWarning.TabIndex = 20;
            this.ckbWarning.Text = "警告";
            this.ckbWarning.UseVisualStyleBackColor = true;
            // 
            // ckbTip
            // 
            this.ckbTip.AutoSize = true;
            this.ckbTip.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbTip.Location = new System.Drawing.Point(13, 20);
            this.ckbTip.Name = "ckbTip";
            this.ckbTip.Size = new System.Drawing.Size(48, 16);
            this.ckbTip.TabIndex = 19;
            this.ckbTip.Text = "提示";
            this.ckbTip.UseVisualStyleBackColor = true;
            // 
            // grbLogType
            // 
            this.grbLogType.Controls.Add(this.ckbMESLog);
            this.grbLogType.Controls.Add(this.ckbAutoLineLog);
            this.grbLogType.Controls.Add(this.ckbServerLog);
            this.grbLogType.Controls.Add(this.ckbDPLLog);
            this.grbLogType.Controls.Add(this.ckbDevLog);
            this.grbLogType.Location = new System.Drawing.Point(6, 169);
            this.grbLogType.Name = "grbLogType";
            this.grbLogType.Size = new System.Drawing.Size(222, 85);
            this.grbLogType.TabIndex = 23;
            this.grbLogType.TabStop = false;
            this.grbLogType.Text = "日志类型";
            this.grbLogType.Paint += new System.Windows.Forms.PaintEventHandler(this.grpBorderColor_Paint);
            // 
            // ckbMESLog
            // 
            this.ckbMESLog.AutoSize = true;
            this.ckbMESLog.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbMESLog.Location = new System.Drawing.Point(14, 64);
            this.ckbMESLog.Name = "ckbMESLog";
            this.ckbMESLog.Size = new System.Drawing.Size(66, 16);
            this.ckbMESLog.TabIndex = 20;
            this.ckbMESLog.Text = "MES日志";
            this.ckbMESLog.UseVisualStyleBackColor = true;
            // 
            // ckbAutoLineLog
            // 
            this.ckbAutoLineLog.AutoSize = true;
            this.ckbAutoLineLog.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbAutoLineLog.Location = new System.Drawing.Point(114, 42);
            this.ckbAutoLineLog.Name = "ckbAutoLineLog";
            this.ckbAutoLineLog.Size = new System.Drawing.Size(96, 16);
            this.ckbAutoLineLog.TabIndex = 19;
            this.ckbAutoLineLog.Text = "自动产线日志";
            this.ckbAutoLineLog.UseVisualStyleBackColor = true;
            // 
            // ckbServerLog
            // 
            this.ckbServerLog.AutoSize = true;
            this.ckbServerLog.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbServerLog.Location = new System.Drawing.Point(14, 42);
            this.ckbServerLog.Name = "ckbServerLog";
            this.ckbServerLog.Size = new System.Drawing.Size(84, 16);
            this.ckbServerLog.TabIndex = 18;
            this.ckbServerLog.Text = "服务器日志";
            this.ckbServerLog.UseVisualStyleBackColor = true;
            // 
            // ckbDPLLog
            // 
            this.ckbDPLLog.AutoSize = true;
            this.ckbDPLLog.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbDPLLog.Location = new System.Drawing.Point(114, 20);
            this.ckbDPLLog.Name = "ckbDPLLog";
            this.ckbDPLLog.Size = new System.Drawing.Size(66, 16);
            this.ckbDPLLog.TabIndex = 17;
            this.ckbDPLLog.Text = "DPL日志";
            this.ckbDPLLog.UseVisualStyleBackColor = true;
            // 
            // ckbDevLog
            // 
            this.ckbDevLog.AutoSize = true;
            this.ckbDevLog.ForeColor = System.Drawing.Color.FromArgb(21, 66, 138);
            this.ckbDevLog.Location = new System.Drawing.Point(14, 20);
            this.ckbDevLog.Name = "ckbDevLog";
            this.ckbDevLog.Size = new System.Drawing.Size(72, 16);
            this.ckbDevLog.TabIndex = 16;
            this.ckbDevLog.Text = "设备日志";
            this.ckbDevLog.UseVisualStyleBackColor = true;
            // 
            // lblEndtTime
            // 
            this.lblEndtTime.AutoSize = true;
            // 
            // 
            // 
            this.lblEndtTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndtTime.Location = new System.Drawing.Point(9, 145);
            this.lblEndtTime.Name = "lblEndtTime";
            this.lblEndtTime.Size = new System.Drawing.Size(62, 18);
            this.lblEndtTime.TabIndex = 22;
            this.lblEndtTime.Text = "结束时间:";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            // 
            // 
            // 
            this.lblStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartTime.Location = new System.Drawing.Point(9, 114);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(62, 18);
            this.lblStartTime.TabIndex = 21;
            this.lblStartTime.Text = "开始时间:";
            // 
            // dateTimeEndtTime
            // 
            this.dateTimeEndtTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeEndtTime.Location = new System.Drawing.Point(71, 143);
            this.dateTimeEndtTime.Name = "dateTimeEndtTime";
            this.dateTimeEndtTime.Size = new System.Drawing.Size(153, 21);
            this.dateTimeEndtTime.TabIndex = 20;
            // 
            // dateTimeStartTime
            // 
            this.dateTimeStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimeStartTime.Location = new System.Drawing.Point(71, 112);
            this.dateTimeStartTime.Name = "dateTimeStartTime";
            this.dateTimeStartTime.Size = new System.Drawing.Size(153, 21);
            this.dateTimeStartTime.TabIndex = 19;
            // 
            // txtLayerNo
            // 
            this.txtLayerNo.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtLayerNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLayerNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLayerNo.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtLayerNo.Location = new System.Drawing.Point(71, 49);
            this.txtLayerNo.Max = 99999D;
            this.txtLayerNo.MaxLength = 5;
            this.txtLayerNo.Min = 1D;
            this.txtLayerNo.Name = "txtLayerNo";
            this.txtLayerNo.Size = new System.Drawing.Size(153, 23);
            this.txtLayerNo.TabIndex = 18;
            this.txtLayerNo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLayerNo.TextEncode")));
            this.txtLayerNo.TextInputType = CommonCtrl.LimitTextBox.InputType.TypeUint;
            // 
            // lblChlNumbel
            // 
            this.lblChlNumbel.AutoSize = true;
            // 
            // 
            // 
            this.lblChlNumbel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChlNumbel.Location = new System.Drawing.Point(21, 83);
            this.lblChlNumbel.Name = "lblChlNumbel";
            this.lblChlNumbel.Size = new System.Drawing.Size(50, 18);
            this.lblChlNumbel.TabIndex = 17;
            this.lblChlNumbel.Text = "通道号:";
            // 
            // lblLayerNo
            // 
            this.lblLayerNo.AutoSize = true;
            // 
            // 
            // 
            this.lblLayerNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLayerNo.Location = new System.Drawing.Point(34, 52);
            this.lblLayerNo.Name = "lblLayerNo";
            this.lblLayerNo.Size = new System.Drawing.Size(37, 18);
            this.lblLayerNo.TabIndex = 16;
            this.lblLayerNo.Text = "层号:";
            // 
            // cmbResources
            // 
            this.cmbResources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResources.FormattingEnabled = true;
            this.cmbResources.ItemHeight = 12;
            this.cmbResources.Location = new System.Drawing.Point(71, 18);
            this.cmbResources.Name = "cmbResources";
            this.cmbResources.Size = new System.Drawing.Size(153, 20);
            this.cmbResources.TabIndex = 15;
            // 
            // commandLink1
            // 
            this.commandLink1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink1.Location = new System.Drawing.Point(511, 201);
            this.commandLink1.Name = "commandLink1";
            this.commandLink1.NoteText = "";
            this.commandLink1.Size = new System.Drawing.Size(8, 8);
            this.commandLink1.TabIndex = 62;
            this.commandLink1.Text = "commandLink1";
            this.commandLink1.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Location = new System.Drawing.Point(252, 15);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(973, 624);
            this.tabControl.TabIndex = 63;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ProgressQuery);
            this.tabPage1.Controls.Add(this.dataGridViewLOG);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(965, 598);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "日志查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ProgressQuery
            // 
            this.ProgressQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressQuery.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ProgressQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressQuery.Location = new System.Drawing.Point(425, 242);
            this.ProgressQuery.Name = "ProgressQuery";
            this.ProgressQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressQuery.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressQuery.Size = new System.Drawing.Size(115, 115);
            this.ProgressQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressQuery.TabIndex = 28;
            this.ProgressQuery.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ProgressQueryR);
            this.tabPage2.Controls.Add(this.dataGridViewNFGoodRate);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(965, 598);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "优率查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ProgressQueryR
            // 
            this.ProgressQueryR.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressQueryR.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ProgressQueryR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressQueryR.Location = new System.Drawing.Point(425, 242);
            this.ProgressQueryR.Name = "ProgressQueryR";
            this.ProgressQueryR.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressQueryR.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressQueryR.Size = new System.Drawing.Size(115, 115);
            this.ProgressQueryR.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressQueryR.TabIndex = 29;
            this.ProgressQueryR.Visible = false;
            // 
            // dataGridViewNFGoodRate
            // 
            this.dataGridViewNFGoodRate.AllowUserToAddRows = false;
            this.dataGridViewNFGoodRate.AllowUserToResizeRows = false;
            this.dataGridViewNFGoodRate.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewNFGoodRate.bIntervalColor = false;
            this.dataGridViewNFGoodRate.bNeedDisableGray = false;
            this.dataGridViewNFGoodRate.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFGoodRate.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFGoodRate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewNFGoodRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNFGoodRate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRIndex,
            this.colRResource,
            this.colRLayerNo,
            this.colRNum,
            this.colROKNum,
            this.colRNGNum,
            this.colRGoodRate});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNFGoodRate.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewNFGoodRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNFGoodRate.EnableHeadersVisualStyles = false;
            this.dataGridViewNFGoodRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewNFGoodRate.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewNFGoodRate.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewNFGoodRate.Name = "dataGridViewNFGoodRate";
            this.dataGridViewNFGoodRate.ReDrawHead = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFGoodRate.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewNFGoodRate.RowHeadersVisible = false;
            this.dataGridViewNFGoodRate.RowTemplate.Height = 23;
            this.dataGridViewNFGoodRate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNFGoodRate.Size = new System.Drawing.Size(959, 592);
            this.dataGridViewNFGoodRate.TabIndex = 0;
            this.dataGridViewNFGoodRate.VirtualMode = true;
            this.dataGridViewNFGoodRate.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewNFGoodRate_CellValueNeeded);
            // 
            // colRIndex
            // 
            this.colRIndex.HeaderText = "序号";
            this.colRIndex.Name = "colRIndex";
            // 
            // colRResource
            // 
            this.colRResource.HeaderText = "资源号";
            this.colRResource.Name = "colRResource";
            // 
            // colRLayerNo
            // 
            this.colRLayerNo.HeaderText = "层号";
            this.colRLayerNo.Name = "colRLayerNo";
            // 
            // colRNum
            // 
            this.colRNum.HeaderText = "总数";
            this.colRNum.Name = "colRNum";
            // 
            // colROKNum
            // 
            this.colROKNum.HeaderText = "OK数";
            this.colROKNum.Name = "colROKNum";
            // 
            // colRNGNum
            // 
            this.colRNGNum.HeaderText = "NG数";
            this.colRNGNum.Name = "colRNGNum";
            // 
            // colRGoodRate
            // 
            this.colRGoodRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRGoodRate.HeaderText = "优率";
            this.colRGoodRate.Name = "colRGoodRate";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ProgressQueryU);
            this.tabPage3.Controls.Add(this.dataGridViewNFDevRate);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(965, 598);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "利用率查询";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ProgressQueryU
            // 
            this.ProgressQueryU.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressQueryU.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ProgressQueryU.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressQueryU.Location = new System.Drawing.Point(425, 242);
            this.ProgressQueryU.Name = "ProgressQueryU";
            this.ProgressQueryU.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressQueryU.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressQueryU.Size = new System.Drawing.Size(115, 115);
            this.ProgressQueryU.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressQueryU.TabIndex = 30;
            this.ProgressQueryU.Visible = false;
            // 
            // dataGridViewNFDevRate
            // 
            this.dataGridViewNFDevRate.AllowUserToAddRows = false;
            this.dataGridViewNFDevRate.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewNFDevRate.bIntervalColor = false;
            this.dataGridViewNFDevRate.bNeedDisableGray = false;
            this.dataGridViewNFDevRate.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFDevRate.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFDevRate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewNFDevRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNFDevRate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUIndex,
            this.colUResource,
            this.colULayerNo,
            this.colUStartTime,
            this.colEndTime,
            this.colEffectTime,
            this.colAllTime,
            this.colUDev});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNFDevRate.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewNFDevRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNFDevRate.EnableHeadersVisualStyles = false;
            this.dataGridViewNFDevRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewNFDevRate.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewNFDevRate.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewNFDevRate.Name = "dataGridViewNFDevRate";
            this.dataGridViewNFDevRate.ReDrawHead = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFDevRate.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewNFDevRate.RowHeadersVisible = false;
            this.dataGridViewNFDevRate.RowTemplate.Height = 23;
            this.dataGridViewNFDevRate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNFDevRate.Size = new System.Drawing.Size(965, 598);
            this.dataGridViewNFDevRate.TabIndex = 0;
            this.dataGridViewNFDevRate.VirtualMode = true;
            this.dataGridViewNFDevRate.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewNFDevRate_CellValueNeeded);
            // 
            // colUIndex
            // 
            this.colUIndex.HeaderText = "序号";
            this.colUIndex.Name = "colUIndex";
            this.colUIndex.Width = 60;
            // 
            // colUResource
            // 
            this.colUResource.HeaderText = "资源号";
            this.colUResource.Name = "colUResource";
            // 
            // colULayerNo
            // 
            this.colULayerNo.HeaderText = "层号";
            this.colULayerNo.Name = "colULayerNo";
            this.colULayerNo.Width = 60;
            // 
            // colUStartTime
            // 
            this.colUStartTime.HeaderText = "开始时间";
            this.colUStartTime.Name = "colUStartTime";
            this.colUStartTime.Width = 150;
            // 
            // colEndTime
            // 
            this.colEndTime.HeaderText = "结束时间";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.Width = 150;
            // 
            // colEffectTime
            // 
            this.colEffectTime.HeaderText = "有效时间";
            this.colEffectTime.Name = "colEffectTime";
            // 
            // colAllTime
            // 
            this.colAllTime.HeaderText = "总时间";
            this.colAllTime.Name = "colAllTime";
            // 
            // colUDev
            // 
            this.colUDev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUDev.HeaderText = "设备利用率";
            this.colUDev.Name = "colUDev";
            // 
            // AutoLineLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1237, 651);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.commandLink1);
            this.Controls.Add(this.grbQueryConditions);
            this.Name = "AutoLineLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日志";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoLineLog_FormClosing);
            this.Load += new System.EventHandler(this.AutoLineLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLOG)).EndInit();
            this.contextMenuStripGridLOG.ResumeLayout(false);
            this.grbQueryConditions.ResumeLayout(false);
            this.grbQueryConditions.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbLevel.ResumeLayout(false);
            this.grbLevel.PerformLayout();
            this.grbLogType.ResumeLayout(false);
            this.grbLogType.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNFGoodRate)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNFDevRate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region private class                      
        /// <summary>
        /// One row read from an OutputStatistics table before grouping.
        /// </summary>
        private class OutPutResultItem
        {
            public int DevID;
            public int UintID;
            /// <summary>
            /// True only when Result is 0, as set while reading rows.
            /// </summary>
            public bool IsOK;
            public int Result;
        }

        /// <summary>
        /// One good-rate grid row per (unit, device) group. Rate is already formatted as a
        /// percentage string with two decimals.
        /// </summary>
        public class OutPutResult
        {
            /// <summary>
            /// Stays empty when the device has no resource number.
            /// </summary>
            public string ResNo = string.Empty;
            public int UnitID;
            public int ChlCount;
            public int OKChlCount;
            public int NGChlCount;
            public string Rate = string.Empty;
        }

        /// <summary>
        /// One run interval from a DevUtilizationRate table, already clipped to the query range
        /// before grouping.
        /// </summary>
        private class RuningTime
        {
            public DateTime startTime;
            public DateTime endTime;
            public string barcode = string.Empty;
            public string sn = string.Empty;
            public int DevID;
            public int Unit;
            public string strReson = string.Empty;
        }

        /// <summary>
        /// One utilization grid row per (unit, device) group. Every time and rate is stored as
        /// display text built in DevUtilizationRateSqlAddTolistN2LineLog.
        /// </summary>
        private class DevRuningTime
        {
            public int Unit;
            public string startTime = string.Empty;
            public string endTime = string.Empty;
            public string strReson = string.Empty;
            public string effecttime = string.Empty;
            public string alltime = string.Empty;
            public string utilizationRate = string.Empty;
        }
        #endregion

        /// <summary>
        /// Delegate type for AsyncMySqlExecute. The device-log and server-log queries run it
        /// through BeginInvoke and wait at once with EndInvoke.
        /// </summary>
        public delegate DataView AsyncMySqlHandler(string strIP, string strSql);

    }
}
