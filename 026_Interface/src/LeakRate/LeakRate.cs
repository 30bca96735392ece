/*
 * Runs a leak-rate test for one fixture of a PLC-controlled device on a background thread, and
 * shows its stage list, pressure samples and a pressure-over-time curve in this form. After a 500
 * ms sleep on each pass, the thread resolves the device, and a Make…Progress method reads its
 * status and either moves _currProgress on through InitNewProgress or ends the test through
 * ProgressFailed. RunProgress then sends that stage's PLC commands, at most once per 30 seconds,
 * and RecordData adds a pressure sample. One branch handles devices read through PlcStatusN2 and
 * another handles devices read through Plc3PT, chosen by the device's PlcTypee. Samples are saved
 * as CSV under the formation folder, and for one start mode a MySQL NG counter decides when
 * channels are locked. The worker thread writes the stage, sample list and timers that the UI
 * handlers read, and it reaches controls only through Invoke.
 */
using static Interface.LeakRate.N2Define;
using Add = Common.Resource.ResourceN;
using Resource = Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Network;

using Common;

using Curve;
using Common.Resource;

namespace Interface.LeakRate
{
    public partial class LeakRate : CommonCtrl.FormEx
    {

        #region fields
        /// <summary>
        /// Set by ProgressFailed. RunThread stops as soon as this is non-blank, so Start and
        /// StartSingle clear it before the thread begins.
        /// </summary>
        private string _errCode;
        public string errCode { get { return this._errCode; } set { this._errCode = value; } }

        /// <summary>
        /// FloorState saved together with _errCode by the last ProgressFailed call, so the caller
        /// can tell which stage and condition failed.
        /// </summary>
        private FloorState _errFloorState;
        public FloorState errFloorState { get { return this._errFloorState; } set { this._errFloorState = value; } }


        /// <summary>
        /// Formation name used both in the window title and as the folder name that SaveData writes
        /// LeakRateData.csv into. A blank name turns off the automatic save.
        /// </summary>
        string _formationName = string.Empty;
        public string FormationName
        {
            get { return this._formationName; }
            set
            {
                try
                {
                    this._formationName = value;

                    // Invoke needs a window handle. Before the handle exists, only the field is
                    // set, and LeakRate_VisibleChanged rebuilds the title when the form is shown.
                    // From the UI thread, such as in MenuItemViewHistory_Click, the Invoke runs at
                    // once.
                    if (IsHandleCreated)
                    {
                        DelegateRefreshTitle act = new DelegateRefreshTitle(this.RefreshTitle);
                        this.Invoke(act);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
        }


        /// <summary>
        /// Current stage. It selects which Make… and RunProgress… method runs, which row of
        /// dataGridViewPro gets the marker image, and which stage each recorded sample is tagged
        /// with.
        /// </summary>
        private LeakRateProgress.Progress _currProgress;
        public LeakRateProgress.Progress currProgress { get { return this._currProgress; } set { this._currProgress = value; } }

        /// <summary>
        /// Pressure samples in the order they were recorded. RecordData appends to it on the worker
        /// thread; RefreshData, CellValueNeeded, the curve sync handlers and SaveData read it.
        /// Start and a history load clear it.
        /// </summary>
        private List<LeakRateDataItem> _listData = new List<LeakRateDataItem>();

        private Thread _workThread;
        /// <summary>
        /// True only while the worker thread is alive. It blocks a second Start, the curve and
        /// history menus, and single-step launches from the stage grid.
        /// </summary>
        public bool IsRunning { get { if (_workThread == null) return false; if (_workThread.IsAlive) { return true; } else { return false; } } }

        /// <summary>
        /// Client used to send bed commands, find the device and channels, and supply the server IP
        /// for the NG-count table.
        /// </summary>
        private Client _client;
        public Client curClient { get { return this._client; } set { this._client = value; } }

        private DevType.type _devType;
        public DevType.type deviceType { get { return this._devType; } set { this._devType = value; } }

        private int _fixID;
        public int FixID { get { return this._fixID; } set { this._fixID = value; } }

        /// <summary>
        /// devType and devID together identify the device on _client.
        /// </summary>
        private int _devID;
        public int devID { get { return this._devID; } set { this._devID = value; } }

        /// <summary>
        /// Zero-based fixture index into the device's status arrays and status offsets. Commands
        /// receive it plus one.
        /// </summary>
        private int _fixIndexInDev;
        public int fixIndexInDev { get { return this._fixIndexInDev; } set { this._fixIndexInDev = value; } }


        /// <summary>
        /// Resolved fresh on every read, so a disconnect shows up as null on the next pass. Every
        /// caller checks for null before touching PLC status.
        /// </summary>
        Device Dev
        {
            get
            {
                if (_client == null || _client.Connected == false)
                    return null;

                return _client.LookForDev(this._devType, (byte)this._devID);
            }
        }


        /// <summary>
        /// Threshold for SaveLockChl: once the stored ng_count reaches it, all channels in listChl
        /// are locked.
        /// </summary>
        private int _LeakNgLockCount;
        public int LeakNgLockCount { get { return this._LeakNgLockCount; } set { this._LeakNgLockCount = value; } }

        /// <summary>
        /// Channels of this fixture. Their AutoLineStatus is set when a full run starts and again
        /// in RunThread's finally; SaveLockChl locks them.
        /// </summary>
        private List<Common.Channel> _listChl;
        public List<Common.Channel> listChl { get { return this._listChl; } set { this._listChl = value; } }



        /// <summary>
        /// Supplies the language for the worker thread and DefaultFormPath, the root folder for
        /// saved and loaded CSV files.
        /// </summary>
        private SysConfigParam _sysConfig;
        public SysConfigParam sysConfig { get { return this._sysConfig; } set { this._sysConfig = value; } }

        /// <summary>
        /// Leak-test settings kept as strings and parsed when used. A blank steady or delay time
        /// skips that stage, while other blank or missing settings end the test through
        /// ProgressFailed.
        /// </summary>
        private LeakRateConfig _leakRateConfig;
        public LeakRateConfig leakRateConfig { get { return this._leakRateConfig; } set { this._leakRateConfig = value; } }

        private Common.AutoLinePlusConfig.FixMode.Mode _fixMode;
        /// <summary>
        /// Only FixMode.Mode.Single lets a double-click on the stage grid start a single-stage run.
        /// </summary>
        public Common.AutoLinePlusConfig.FixMode.Mode Modee { get { return this._fixMode; } set { this._fixMode = value; } }

        /// <summary>
        /// Returns the tray conditions for a fixture id. RunProgressCloseBed uses them in the
        /// listed start modes and skips that pass when the result is null.
        /// </summary>
        public Func<int, PlcProgressCnd> funcGetPlcProgressCnd;
        Common.SystemSet.StartMode _startMode;
        /// <summary>
        /// Receives every status message through SendTip, tagged with _fixID and a warning flag.
        /// </summary>
        public event Action<object, EventTip> actTip;
        /// <summary>
        /// Given the key "dLeakRate{FixID}" and the leak value rounded to four places when a
        /// PlcStatusN2 run reaches the end of the maintaining stage.
        /// </summary>
        public Action<string, string> actWriteIni { get; set; }
        /// <summary>
        /// Invoked asynchronously with _fixID when a run ends on an error, and in
        /// RunProgressFinish.
        /// </summary>
        public Action<int> actPostDateEvent { get; set; }
        /// <summary>
        /// Raised asynchronously from RunThread's finally, and only when the run ended in the
        /// Finish stage.
        /// </summary>
        public event Action layerTestLeakRateEvent;


        /// <summary>
        /// Built by InitCurve in LeakRate_Load; RefreshData redraws its single line from _listData.
        /// </summary>
        Curve.MultiYDemo _curve;
        Curve.CurverItem _curverItem = new Curve.CurverItem();
        Curve.CurverLineItem _lineItem = new Curve.CurverLineItem();
        DateTime _beginProgressTime = DateTime.MinValue;
        public DateTime beginProgressTime { get { return this._beginProgressTime; } }

        DateTime _endProgressTime = DateTime.MinValue;
        public DateTime endProgressTime { get { return this._endProgressTime; } }


        /// <summary>
        /// When the current stage last sent a command batch. InitNewProgress resets it to MinValue,
        /// so the 30-second check in each RunProgress… method passes on the very next pass.
        /// </summary>
        DateTime _lastRunActionTime = DateTime.MinValue;
        /// <summary>
        /// Start of the current stage, reset by InitNewProgress. Stage timeouts compare elapsed
        /// milliseconds since this moment directly with the configured time strings.
        /// </summary>
        DateTime _beginActionTime = DateTime.Now;

        /// <summary>
        /// True for a StartSingle run. The loop then stops at the first stage change, and SaveData
        /// writes nothing.
        /// </summary>
        bool _isSingleStep = false;
        /// <summary>
        /// Command batches sent in the current stage. Each batch is 30 s after the last and the
        /// Make… checks run before RunProgress, so a stage that never answers fails after the ninth
        /// batch, about 240 s in.
        /// </summary>
        int _repeatActionCount = 0;
        const int MAX_ACTION_COUNT_IN_ONE_PROGRESS = 8;

        /// <summary>
        /// Order of the rows in dataGridViewPro: row i shows AllProgress[i]. The row at index
        /// AllProgress.Count() holds the leak result written by SetLeakRateResult.
        /// </summary>
        private static LeakRateProgress.Progress[] AllProgress = new LeakRateProgress.Progress[]
        {
            LeakRateProgress.Progress.CloseBed,
            LeakRateProgress.Progress.Vacuum,
            LeakRateProgress.Progress.SteadyPressure,
            LeakRateProgress.Progress.CloseHighVacuum,
            LeakRateProgress.Progress.PressureMaintainingDelay,
            LeakRateProgress.Progress.PressureMaintaining,
            LeakRateProgress.Progress.Finish,
        };

        #endregion

        #region life time

        /// <summary>
        /// InitializeComponent must come first, because Init fills rows of the designer's grid and
        /// RefreshLanguage overwrites the designer's header and menu texts.
        /// </summary>
        public LeakRate(Common.SystemSet.StartMode startMode)
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;
            this.Image = ProgramImage.Image;


            _startMode = startMode;

            Init();
            RefreshLanguage();
        }


        /// <summary>
        /// Replaces the fixed designer captions with resource strings, so the grid headers, menu
        /// items and window title follow the loaded language.
        /// </summary>
        void RefreshLanguage()
        {
            colIndex.HeaderText = Common.Resource.Resource.LeakRate0Text1;
            colProgress.HeaderText = Common.Resource.Resource.LeakRate0Text2;

            colDataIndex.HeaderText = Common.Resource.Resource.index;
            colDateTime.HeaderText = Common.Resource.Resource.time;
            colStep.HeaderText = Common.Resource.Resource.LeakRate0Text1;
            colData.HeaderText = Common.Resource.Resource.vacuumValue;

            MenuItemViewHistory.Text = Common.Resource.Resource.LeakRate0Text3;
            MenuItemSaveAs.Text = Common.Resource.Resource.SaveAs;

            this.Text = Common.Resource.Resource.Leakage;
        }

        /// <summary>
        /// Builds one numbered row per entry of AllProgress. RowPostPaint and
        /// dataGridViewPro_CellDoubleClick map the row text back with TextToProgress, so the text
        /// must round-trip to the same stage.
        /// </summary>
        void Init()
        {
            //进度采用列表形式
            dataGridViewPro.RowCount = AllProgress.Count();
            for (int i = 0; i < dataGridViewPro.RowCount; i++)
            {
                dataGridViewPro.Rows[i].Cells[this.colIndex.Name].Value = i + 1;
                dataGridViewPro.Rows[i].Cells[this.colProgress.Name].Value = LeakRateProgress.Text(AllProgress[i]);
            }
        }

        /// <summary>
        /// The curve is created here, not in the constructor. InitCurve fills _curve and
        /// _curverItem, and CurvorDrawing docks its graph control inside panelCurve.
        /// </summary>
        void LeakRate_Load(object sender, EventArgs e)
        {
            this.MaxBox = false;
            this.MinBox = false;

            InitCurve(ref _curve, ref _curverItem);
            CurvorDrawing(this.panelCurve, _curve);
        }

        delegate void DelegateRefreshTitle();
        /// <summary>
        /// Builds the title from the resource prefix and _formationName. It touches this.Text, so
        /// callers off the UI thread go through DelegateRefreshTitle and Invoke.
        /// </summary>
        void RefreshTitle()
        {
            try
            {
                this.Text = Resource.Resource.jam + _formationName;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// RefreshData does nothing while the form is hidden, so the grid and curve are rebuilt
        /// here from whatever samples came in while it was not shown.
        /// </summary>
        void LeakRate_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                RefreshTitle();
                RefreshData();
            }
        }
        #endregion

        #region 测漏启动/暂停

        /// <summary>
        /// Starts a full run from CloseBed on a new background thread. If a run is alive it only
        /// sends a warning tip. The stage is set before the thread starts, so the first pass
        /// already sees CloseBed.
        /// </summary>
        public void Start()
        {
            if (IsRunning)
            {
                SendTip(Resource.Resource.BlockUp0Send18, true);
                return;
            }

            if (_listChl != null)
            {
                // Marks each channel with the StopNostart text while the test runs. RunThread's
                // finally clears it on success or appends "失败" on any other ending.
                foreach (Common.Channel chl in _listChl)
                {
                    chl.AutoLineStatus = WorkType.Text(WorkType.type.StopNostart);
                }
            }



            // A new full run starts with no samples. A record index of -1 makes the next throttled
            // RecordData call always record.
            _listData.Clear();
            _RecordIndex = -1;

            _beginProgressTime = DateTime.Now;

            _workThread = new Thread(this.RunThread);
            _workThread.IsBackground = true;

            _isSingleStep = false;

            _errCode = string.Empty;

            // Sets CloseBed, records a first sample and resets the stage timers and command
            // counter before the worker reads them.
            InitNewProgress(LeakRateProgress.Progress.CloseBed);
            _workThread.Start();
        }

        /// <summary>
        /// Runs from the given stage and stops when that stage changes. Unlike Start, it keeps
        /// earlier samples and leaves channel status alone, so new samples are appended to the list
        /// on screen.
        /// </summary>
        public void StartSingle(LeakRateProgress.Progress p)
        {
            if (IsRunning)
            {
                SendTip(string.Format(Resource.Resource1.LeakRate1Send1, LeakRateProgress.Text(p)), true);
                return;
            }

            _beginProgressTime = DateTime.Now;
            _workThread = new Thread(this.RunThread);
            _workThread.IsBackground = true;

            _isSingleStep = true;

            _errCode = string.Empty;
            InitNewProgress(p);
            _workThread.Start();
        }


        /// <summary>
        /// Aborts the worker. RunThread catches ThreadAbortException, and its finally still marks
        /// the channels as failed and runs ResetPressureClose, because the stage is not Finish.
        /// </summary>
        public void Stop()
        {
            if (!IsRunning)
                return;

            SendTip(Resource.Resource.BlockUp0Send19, false);

            _workThread.Abort();
        }

        #endregion

        #region 测漏流程线程

        public string strLeakRate;
        /// <summary>
        /// Pressure read when the maintaining stage begins; the leak rate is its difference from
        /// the last reading, divided by elapsed seconds.
        /// </summary>
        double _startPress;         //维持压力开始时比较值
        public double dStartMaintainingPress
        {
            get { return this._startPress; }
        }

        /// <summary>
        /// Last pressure read in the maintaining stage, updated on every pass of that stage, so it
        /// holds the value at the moment the test ended.
        /// </summary>
        double _dEndMaintainingPress;               //维持压力结束时值
        public double dEndMaintainingPress { get { return this._dEndMaintainingPress; } }

        delegate void DelegateEnableResizeCurve(bool bEnable);

        /// <summary>
        /// Worker loop. On each pass it runs the Make… check for the device type, which may change
        /// the stage, then the command sender for the stage now current, then a throttled sample,
        /// then the exit checks for Finish, Idle, a single-step stage change or an error.
        /// </summary>
        void RunThread()
        {
            try
            {
                Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);

                // The curve may not be rescaled by the user while samples are arriving; the
                // finally block turns this back on by the same Invoke route.
                if (IsHandleCreated && !IsDisposed)
                {
                    DelegateEnableResizeCurve act = new DelegateEnableResizeCurve(EnableResizeCurve);
                    this.Invoke(act, false);
                }

                if (_isSingleStep)
                {
                    SendTip(string.Format(Resource.Resource1.BlockUp1Send6, LeakRateProgress.Text(_currProgress)), false);
                }
                else
                {
                    SendTip(Resource.Resource.BlockUp0Send20, false);
                }

                // Counts passes with no device or with an unsupported PLC type, over the whole
                // run. With 500 ms sleeps, 120 such passes is about 60 seconds before the thread
                // gives up.
                int nSendTimeCount = 0;

                strLeakRate = string.Empty;
                // Clears the result row in the stage grid so a result from an earlier run is not
                // shown during this one.
                SetLeakRateResult("");
                //开始进度控制
                while (true)
                {
                    Thread.Sleep(500);

                    // Taken before the Make… call so a single-step run can tell that the stage
                    // moved during this pass.
                    LeakRateProgress.Progress oldProgress = this._currProgress;

                    // A missing device skips the whole pass, including command sending and
                    // sampling, until the retry limit ends the thread.
                    Device dev = Dev;
                    if (dev == null)
                    {
                        if (nSendTimeCount == 120)
                        {
                            SendTip(Resource.Resource.LeakRate0Send21, false);
                            return;
                        }
                        nSendTimeCount++;
                        continue;
                    }

                    if (dev.PlcTypee == Device.PlcType.欧拉2代双层机型 || dev.PlcTypee == Device.PlcType.欧拉1代双层机型)
                    {
                        MakeProgress();
                    }
                    else if (dev.PlcTypee == Device.PlcType.一拖二高低压机型)
                    {
                        Make3PTProgress();
                    }
                    else
                    {
                        if (nSendTimeCount == 120)
                        {
                            return;
                        }
                        nSendTimeCount++;
                    }

                    // Runs after the Make… check so a stage entered in this pass gets its commands
                    // at once. For example, when CloseBed turns into Vacuum, RunProgressVacuum
                    // sends its valve commands in the same pass because _lastRunActionTime is
                    // MinValue.
                    RunProgress();

                    // Throttled sample: it records only if the last sample was at least two passes
                    // earlier, giving about one sample per second during steady stages.
                    RecordData(true);

                    // Reaching Finish means RunProgressFinish has already run once in this pass.
                    // The NG counter is reset to zero for the start mode that uses it, and the
                    // loop ends.
                    if (_currProgress == LeakRateProgress.Progress.Finish)
                    {
                        UpdateLeakNGCount(true);
                        SendTip(Resource.Resource.BlockUp0Send21, false);
                        break;
                    }
                    else if (_currProgress == LeakRateProgress.Progress.Idle)
                    {
                        SendTip(string.Format(Resource.Resource1.BlockUp1Send3, _currProgress), true);
                        break;
                    }
                    else if (_isSingleStep && oldProgress != _currProgress)
                    {
                        SendTip(string.Format(Resource.Resource1.LeakRate1Send2, LeakRateProgress.Text(_currProgress)), false);
                        break;
                    }


                    // ProgressFailed has already tipped, recorded and saved. This only stamps the
                    // end time, posts the fixture id and leaves the loop without a new stage.
                    if (!string.IsNullOrWhiteSpace(_errCode))
                    {
                        _endProgressTime = System.DateTime.Now;

                        actPostDateEvent.BeginInvoke(_fixID, null, null);
                        break;
                    }

                    // Pass counter that RecordData uses to space its samples. It is not reset by
                    // Start, so it keeps counting across runs of this form.
                    _threadRunTimes++;
                }

                return;

            }
            catch (System.Threading.ThreadAbortException)
            {
                LogFile.LogDebug("中断测漏线程");
                return;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
            finally
            {
                // Only a run that reached Finish counts as success. An abort, an error, a missing
                // device or an Idle stage takes the else branch, which marks the channels as
                // failed and puts the valves back.
                if (_currProgress == LeakRateProgress.Progress.Finish)
                {
                    if (layerTestLeakRateEvent != null)
                    {
                        layerTestLeakRateEvent.BeginInvoke(null, null);
                    }
                    if (_listChl != null)
                    {
                        foreach (Common.Channel chl in _listChl)
                        {
                            chl.AutoLineStatus = string.Empty;
                        }
                    }
                }
                else
                {
                    if (_listChl != null)
                    {
                        foreach (Common.Channel chl in _listChl)
                        {
                            chl.AutoLineStatus = WorkType.Text(WorkType.type.StopNostart) + "失败";
                        }
                    }

                    ResetPressureClose();
                }

                if (IsHandleCreated && !IsDisposed)
                {
                    DelegateEnableResizeCurve act = new DelegateEnableResizeCurve(EnableResizeCurve);
                    this.Invoke(act, true);
                }
            }
        }


        /// <summary>
        /// Returns the valves of a PlcStatusN2 device to rest after a run that did not finish. It
        /// closes the low-pressure outlet, closes the inlet and pulses the 起始检漏或复位 control: it is
        /// set, held for 5 s, and cleared only if the status bit then reads set. Other PLC types
        /// get no reset here.
        /// </summary>
        void ResetPressureClose()
        {
            Device dev = Dev;
            if (dev == null)
                return;

            if (dev.PlcTypee == Device.PlcType.欧拉2代双层机型 || dev.PlcTypee == Device.PlcType.欧拉1代双层机型)
            {
                SendTip(Resource.Resource.LeakRate0Send22, false);

                // Each status type is offset by _fixIndexInDev, so every fixture reads its own
                // status entry, while commands take the one-based fixture number.
                if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.低压出气孔开启0x30 + _fixIndexInDev))
                {
                    _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.LowCloseAll, false);
                    SendTip(Resource.Resource.LeakRate0Send23 + Resource.Resource.BlockUp0Send12, false);
                }
                else
                {
                    SendTip(Resource.Resource.LeakRate0Send23 + Resource.Resource.LeakRate0Send24, false);
                }

                if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.低压进气孔开启0x2C + _fixIndexInDev))
                {
                    _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.LowOpenExhaust, false);
                    SendTip(Resource.Resource.LeakRate0Send23 + Resource.Resource.BlockUp0Send14, false);
                }
                else
                {
                    SendTip(Resource.Resource.LeakRate0Send23 + Resource.Resource.LeakRate0Send25, false);
                }

                if (!dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.升降检漏开始0x28 + _fixIndexInDev))
                {
                    _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.起始检漏或复位, true);
                    SendTip(Resource.Resource.LeakRate0Send23 + Resource.Resource.LeakRate0Send9, false);
                }
                else
                {
                    SendTip(Resource.Resource.LeakRate0Send23 + Resource.Resource.LeakRate0Send26, false);
                }


                SendTip(Resource.Resource.LeakRate0Send27, false);
                // Blocks the worker for 5 s so the PLC can act on the set command before the bit
                // is read back and cleared below.
                Thread.Sleep(5 * 1000);

                if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.升降检漏开始0x28 + _fixIndexInDev))
                {
                    _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.起始检漏或复位, false);
                    SendTip(Resource.Resource.LeakRate0Send23 + Resource.Resource.BlockUp0Send11, false);
                }


            }
        }

        #endregion



        int _threadRunTimes = 0;    //线程当前运行次数

        /// <summary>
        /// Pass number at which the last sample was stored. Start sets it to -1 so the next
        /// throttled call records.
        /// </summary>
        int _RecordIndex = -1;
        /// <summary>
        /// A forced call (bIgnoreRepeat false) always records. Otherwise a sample is stored only
        /// when at least two passes have gone by: last at pass 10 means pass 11 is skipped and pass
        /// 12 is recorded. An index of 0 skips this spacing check.
        /// </summary>
        void RecordData(bool bIgnoreRepeat = true, string strErrCode = "")
        {
            try
            {
                Device dev = Dev;
                if (dev == null)
                    return;

                // Only the three PLC types with a known pressure source produce samples; on any
                // other type the list stays unchanged.
                if (dev.PlcTypee != Device.PlcType.欧拉2代双层机型 && dev.PlcTypee != Device.PlcType.一拖二高低压机型 && dev.PlcTypee != Device.PlcType.欧拉1代双层机型)
                    return;

                if (bIgnoreRepeat && _RecordIndex != 0 && _threadRunTimes - _RecordIndex < 2)
                    return;

                int airPressure = 0;

                // PlcStatusN2 pressure is stored as an absolute value, while Plc3PT AirPressure is
                // stored as read. Both are in the base unit that ToDisplayValue converts to kPa.
                if (dev.PlcTypee == Device.PlcType.欧拉2代双层机型 || dev.PlcTypee == Device.PlcType.欧拉1代双层机型)
                {
                    airPressure = Math.Abs(dev.PlcStatusN2.Press[this._fixIndexInDev]);
                }
                else if (dev.PlcTypee == Device.PlcType.一拖二高低压机型)
                {
                    airPressure = dev.Plc3PT.ListStatus[this._fixIndexInDev].AirPressure;
                }


                _listData.Add(new LeakRateDataItem(_currProgress, DateTime.Now, airPressure, strErrCode));
                _RecordIndex = _threadRunTimes;//记录添加当前线程运行次数

                // Invoke blocks the worker until the grid and curve have been redrawn on the UI
                // thread, so a slow redraw lengthens the pass.
                if (IsHandleCreated)
                {
                    DelegateRefreshData act = new DelegateRefreshData(RefreshData);
                    this.Invoke(act);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        delegate void DelegateRefreshData();
        /// <summary>
        /// Redraws the sample grid and curve only while visible. Setting RowCount in virtual mode
        /// makes CellValueNeeded pull each cell from _listData. X is milliseconds since the first
        /// sample: samples at 10:00:00.0 and 10:00:01.5 give X values 0 and 1500.
        /// </summary>
        void RefreshData()
        {
            try
            {
                if (this.Visible)
                {
                    dataGridViewData.RowCount = _listData.Count;

                    List<double> XValues = new List<double>();
                    List<double> YValues = new List<double>();
                    foreach (LeakRateDataItem item in _listData)
                    {
                        XValues.Add((item.Time - _listData[0].Time).TotalMilliseconds);
                        YValues.Add(SystemUnit.ToDisplayValue(item.AirPressure, Common.Unit.UnitIndex.真空_kPa));
                    }


                    // The old line is removed every time and added back only when there are
                    // samples, so clearing _listData also blanks the curve.
                    _curve.RemoveCurver(_curverItem.YName[0], "");
                    if (_listData.Count > 0)
                    {
                        _curve.SetYScale(_curverItem.YName[0], YValues, -1, 1, 1d, false);
                        _curve.AddLineItem(_curverItem.YName[0].YAxisType, _curverItem.YName[0].YLabel, XValues, YValues, _curverItem.YName[0].ForeColor, "", 1000 * 60);
                    }

                    // AxisChange rescales the axes to the new points, ResizeMasterPane relays out
                    // the panes, and Invalidate queues the repaint.
                    _curve.ZedGraphControl.AxisChange();//重新设置坐标轴
                    _curve.ZedGraphControl.ResizeMasterPane();
                    _curve.ZedGraphControl.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Called through Invoke from RunThread: false at start and true in the finally block.
        /// </summary>
        void EnableResizeCurve(bool bEnable)
        {
            try
            {
                this._curve.ZedGraphControl.AllowUserResize = bEnable;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void _client_OnLineMsg(NetEvent e)
        {

        }

        #region 测漏流程控制

        /// <summary>
        /// Stage checks for PlcStatusN2 devices. Each Make…When method reads the status snapshot
        /// and either advances with InitNewProgress, ends the run with ProgressFailed, or leaves
        /// the stage alone to wait. An exception, such as a bad number in the config, is logged and
        /// the stage stays as it was.
        /// </summary>
        void MakeProgress()
        {
            try
            {
                Device dev = Dev;
                if (dev == null)
                    return;

                if (dev.PlcTypee != Device.PlcType.欧拉2代双层机型 && dev.PlcTypee != Device.PlcType.欧拉1代双层机型)
                    return;


                if (_currProgress == LeakRateProgress.Progress.CloseBed)
                {
                    MakeProgressWhenCloseBed(dev.PlcStatusN2);
                }
                else if (_currProgress == LeakRateProgress.Progress.Vacuum)
                {
                    MakeProgressWhenVacuum(dev.PlcStatusN2);
                }
                else if (_currProgress == LeakRateProgress.Progress.SteadyPressure)
                {
                    MakeProgressWhenSteadyPressure(dev.PlcStatusN2);
                }
                else if (_currProgress == LeakRateProgress.Progress.CloseHighVacuum)
                {
                    MakeProgressWhenCloseHighVacuum(dev.PlcStatusN2);
                }
                else if (_currProgress == LeakRateProgress.Progress.PressureMaintainingDelay)
                {
                    MakeProgressWhenPressureMaintainingDelay(dev.PlcStatusN2);
                }
                else if (_currProgress == LeakRateProgress.Progress.PressureMaintaining)
                {
                    MakeProgressWhenPressureMaintaining(dev.PlcStatusN2);
                }
                else if (_currProgress == LeakRateProgress.Progress.Finish)
                {
                    MakeProgressWhenFinish(dev.PlcStatusN2);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Enters a stage. It tags a forced sample with the new stage, zeroes the command counter,
        /// sets _lastRunActionTime to MinValue so commands go out on the next RunProgress, starts
        /// the stage timer and repaints the marker row.
        /// </summary>
        void InitNewProgress(LeakRateProgress.Progress progress)
        {
            _currProgress = progress;
            RecordData(false);


            this._repeatActionCount = 0;

            this._lastRunActionTime = DateTime.MinValue;//动作次数重新初始化

            _beginActionTime = DateTime.Now;//确定维持压力开始时间

            dataGridViewPro.Invalidate();


            RecordData(false);
        }

        /// <summary>
        /// Ends the run on an error. It stores the code and state, sends a warning tip, records a
        /// sample carrying the error text, saves the CSV and, in the lock-enabled start mode,
        /// updates the NG count. The stage is left as it was, so RunThread's finally treats the run
        /// as failed.
        /// </summary>
        void ProgressFailed(string strErrCode, FloorState floorState)
        {
            _errCode = strErrCode;
            _errFloorState = floorState;

            SendTip(_errCode, true);
            RecordData(false, strErrCode);
            SaveData();

            SaveLockChl();
        }


        /// <summary>
        /// Moves on to Vacuum once 紧密压合到位0x18 is set and 到位压合超时0x20 is clear for this fixture.
        /// Otherwise it waits, and fails after more than 8 close commands counted by
        /// RunProgressCloseBed.
        /// </summary>
        void MakeProgressWhenCloseBed(Device.PlcStatus24Ch plc) {
            if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.紧密压合到位0x18 + this._fixIndexInDev) &&
                !plc.GetStatus(Device.PlcStatus24Ch.StatusType.到位压合超时0x20 + this._fixIndexInDev))

            {
                SendTip(Resource.Resource.LeakRate0Send1, false);
                InitNewProgress(LeakRateProgress.Progress.Vacuum);
            }
            else
            {
                if (_repeatActionCount > MAX_ACTION_COUNT_IN_ONE_PROGRESS)
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send13, _repeatActionCount),
                        FloorState.fsCloseBedFailedWhenVacuum);

            }
        }


        /// <summary>
        /// The fixture must stay closed and a vacuum time must be set. When the three valve bits
        /// match (升降检漏开始 clear, 低压出气孔开启 clear, 低压进气孔开启 set), the pressure is tested; when they do
        /// not match, RunProgressVacuum keeps correcting them and this fails only after more than 8
        /// batches.
        /// </summary>
        void MakeProgressWhenVacuum(Device.PlcStatus24Ch plc)
        {
            //在真空阶段，治具必须为压合状态	
            if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.紧密压合到位0x18 + this._fixIndexInDev)
                && !plc.GetStatus(Device.PlcStatus24Ch.StatusType.到位压合超时0x20 + this._fixIndexInDev))
            {
                //正常
            }
            else
            {
                ProgressFailed(Resource.Resource.LeakRate0Send10, FloorState.fsBedNoCloseWhenVacuum);
                return;
            }

            //在真空阶段，必须设置好真空时间
            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateVacuumTime))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send11, FloorState.fsVacuumErr);
                return;
            }

            //判断达到真空值
            if (!plc.GetStatus(Device.PlcStatus24Ch.StatusType.升降检漏开始0x28 + this._fixIndexInDev) &&
                !plc.GetStatus(Device.PlcStatus24Ch.StatusType.低压出气孔开启0x30 + this._fixIndexInDev) &&
                plc.GetStatus(Device.PlcStatus24Ch.StatusType.低压进气孔开启0x2C + this._fixIndexInDev))			//正常进入真空泵
            {
                // double.Parse throws on text that is not a number; MakeProgress catches and logs
                // it, so the stage stays in Vacuum and the same error repeats on later passes.
                double dVacuumTime = double.Parse(_leakRateConfig.LeakRateVacuumTime);

                double dHighVacuumValueH = 0;
                if (!double.TryParse(_leakRateConfig.HighVacummH, out dHighVacuumValueH))
                {
                    ProgressFailed(Resource.Resource.LeakRate0Send12, FloorState.fsVacuumErr);
                    return;
                }

                double dHighVacuumValueL = 0;
                if (!double.TryParse(_leakRateConfig.HighVacummL, out dHighVacuumValueL))
                {
                    ProgressFailed(Resource.Resource.LeakRate0Send13, FloorState.fsVacuumErr);
                    return;
                }

                //获取当前持续时间
                double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;

                //获取当前真空值
                double dCurrVacuumValue = Math.Abs((double)plc.Press[this._fixIndexInDev]);

                // Both bounds are strict: with L 80 and H 100, a reading of -90 becomes 90 and
                // passes, while exactly 80 or 100 does not. Outside the range the stage keeps
                // waiting until dVacuumTime milliseconds have gone by.
                if (dCurrVacuumValue > dHighVacuumValueL && dCurrVacuumValue < dHighVacuumValueH)
                {
                    SendTip(Resource.Resource.LeakRate0Send2, false);
                    InitNewProgress(LeakRateProgress.Progress.SteadyPressure);
                }
                else if (dCurrTime > dVacuumTime)
                {
                    ProgressFailed(
                        string.Format(Resource.Resource2.LeakRate2Send1,
                        Common.SystemUnit.ToDisplayValueStr(dHighVacuumValueL, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dHighVacuumValueH, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dCurrVacuumValue, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0)),
                        FloorState.fsVacuumErr);
                }

            }
            else if (_repeatActionCount > MAX_ACTION_COUNT_IN_ONE_PROGRESS)
            {
                // The failure message names the first bit found in the wrong state, checked in the
                // same order as the three conditions above.
                if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.升降检漏开始0x28 + this._fixIndexInDev))
                {
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send9, _repeatActionCount),
                        FloorState.fsVacuumErr);
                }
                else if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.低压出气孔开启0x30 + this._fixIndexInDev))//低压阀门异常，报错
                {
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send15, _repeatActionCount),
                        FloorState.fsVacuumErr);
                }
                else if (!plc.GetStatus(Device.PlcStatus24Ch.StatusType.低压进气孔开启0x2C + this._fixIndexInDev))//低压阀门异常，报错
                {
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send16, _repeatActionCount),
                        FloorState.fsVacuumErr);
                }
            }
        }


        /// <summary>
        /// A blank steady time skips straight to CloseHighVacuum. Otherwise, during the whole wait,
        /// the fixture must stay closed and 低压进气孔开启0x2C must stay set, or the run fails.
        /// </summary>
        void MakeProgressWhenSteadyPressure(Device.PlcStatus24Ch plc)
        {
            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateSteadyTime))
            {
                SendTip(Resource.Resource.LeakRate0Send3, false);
                InitNewProgress(LeakRateProgress.Progress.CloseHighVacuum);
                return;
            }

            //在稳压阶段，治具必须为压合状态	
            if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.紧密压合到位0x18 + this._fixIndexInDev)
                && !plc.GetStatus(Device.PlcStatus24Ch.StatusType.到位压合超时0x20 + this._fixIndexInDev))
            {
                //正常
            }
            else
            {
                ProgressFailed(Resource.Resource.LeakRate0Send14, FloorState.fsVacuumErr);
                return;
            }

            //开启高压
            if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.低压进气孔开启0x2C + this._fixIndexInDev))
            {
                //正常
            }
            else//高压阀门异常，报错
            {
                ProgressFailed(Resource.Resource.LeakRate0Send15, FloorState.fsVacuumErr);
                return;
            }

            //获取当前持续时间
            double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;

            //获取稳压时间
            double dSteadyTime = double.Parse(_leakRateConfig.LeakRateSteadyTime);

            // For example, with a steady time of 5000, the stage ends on the first pass at least
            // 5000 ms after it began, so with 500 ms passes it can run up to about half a second
            // longer.
            if (dCurrTime >= dSteadyTime)
            {
                SendTip(Resource.Resource.LeakRate0Send4, false);
                InitNewProgress(LeakRateProgress.Progress.CloseHighVacuum);
            }
        }

        /// <summary>
        /// Moves on once 低压进气孔开启0x2C reads clear. RunProgressCloseHighVacuum sends the close
        /// command every 30 s, and more than 8 sends without the bit clearing fails the run.
        /// </summary>
        void MakeProgressWhenCloseHighVacuum(Device.PlcStatus24Ch plc)
        {
            if (!plc.GetStatus(Device.PlcStatus24Ch.StatusType.低压进气孔开启0x2C + this._fixIndexInDev))
            {
                SendTip(Resource.Resource.LeakRate0Send5, false);
                InitNewProgress(LeakRateProgress.Progress.PressureMaintainingDelay);
            }
            else
            {
                if (_repeatActionCount > MAX_ACTION_COUNT_IN_ONE_PROGRESS)//8次发送之后将这个默认为报警超时,中断测试
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send12, _repeatActionCount),
                        FloorState.fsVacuumErr);
            }
        }

        /// <summary>
        /// A blank delay time moves straight to PressureMaintaining. In both paths the baseline
        /// _startPress is taken after InitNewProgress, from the same status snapshot, so the first
        /// maintaining sample and the baseline match.
        /// </summary>
        void MakeProgressWhenPressureMaintainingDelay(Device.PlcStatus24Ch plc)
        {
            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateDelayTime))
            {
                SendTip(Resource.Resource.LeakRate0Send6, false);
                InitNewProgress(LeakRateProgress.Progress.PressureMaintaining);
                _startPress = Math.Abs(plc.Press[this._fixIndexInDev]);
                return;
            }


            //在维持压力阶段，治具必须为压合状态	
            if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.紧密压合到位0x18 + this._fixIndexInDev) &&
                !plc.GetStatus(Device.PlcStatus24Ch.StatusType.到位压合超时0x20 + this._fixIndexInDev))
            {
                //正常
            }
            else
            {
                ProgressFailed(Resource.Resource.LeakRate0Send16, FloorState.fsBedNoCloseWhenLeakageRage);
                return;
            }

            //获取当前持续时间
            double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;

            //获取稳压时间
            double dDelayTime = double.Parse(_leakRateConfig.LeakRateDelayTime);


            if (dCurrTime >= dDelayTime)
            {
                SendTip(Resource.Resource.LeakRate0Send7, false);
                InitNewProgress(LeakRateProgress.Progress.PressureMaintaining);
                _startPress = Math.Abs(plc.Press[this._fixIndexInDev]);
            }
        }

        /// <summary>
        /// On every pass it stores the current pressure as the end value and ends the run if it
        /// leaves the configured high or low bound. It then checks the clamp and the settings, and
        /// once the maintain time has gone by it calculates and judges the leak rate.
        /// </summary>
        void MakeProgressWhenPressureMaintaining(Device.PlcStatus24Ch plc)
        {
            double outMaintainingPress = Math.Abs(plc.Press[this._fixIndexInDev]);//测试维持压力值
            _dEndMaintainingPress = outMaintainingPress;


            //比较输出维持的压力值与设置压力值
            if (!string.IsNullOrWhiteSpace(_leakRateConfig.LeakRatePressH))
            {
                double setMaintainingPress = double.Parse(_leakRateConfig.LeakRatePressH);
                // Both pressure bounds apply on every pass, not only at the end, so a fast leak
                // fails before the maintain time is up. A blank bound is not checked.
                if (outMaintainingPress > setMaintainingPress)
                {
                    ProgressFailed(
                        string.Format(Resource.Resource2.LeakRate2Send2,
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(setMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0)),
                        FloorState.fsLeakageRageErr);

                    return;
                }
            }

            if (!string.IsNullOrWhiteSpace(_leakRateConfig.LeakRatePressL))
            {
                double setMaintainingPress = double.Parse(_leakRateConfig.LeakRatePressL);
                if (outMaintainingPress < setMaintainingPress)
                {

                    ProgressFailed(
                          string.Format(Resource.Resource2.LeakRate1Send3,
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(setMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0)),
                        FloorState.fsLeakageRageErr);

                    return;
                }
            }

            //在开始测漏阶段，治具必须为压合状态	
            if (plc.GetStatus(Device.PlcStatus24Ch.StatusType.紧密压合到位0x18 + this._fixIndexInDev) &&
                !plc.GetStatus(Device.PlcStatus24Ch.StatusType.到位压合超时0x20 + this._fixIndexInDev))
            {
                //正常
            }
            else
            {
                ProgressFailed(Resource.Resource.LeakRate0Send17, FloorState.fsBedNoCloseWhenLeakageRage);
                return;
            }

            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateMaintainTime))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send18, FloorState.fsLeakageRageErr);
                return;
            }

            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateValue))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send19, FloorState.fsLeakageRageErr);
                return;
            }

            //获取当前持续时间
            double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;
            // Elapsed time and maintain time are both in milliseconds here; the elapsed value is
            // turned into seconds only for the rate below.
            double dMaintainTime = double.Parse(_leakRateConfig.LeakRateMaintainTime);


            if (dCurrTime >= dMaintainTime)
            {
                //这里对漏率进行判断，避免有漏率合格的假象。要以压力为主！

                double dValue = double.Parse(_leakRateConfig.LeakRateValue);
                // Rate is the pressure change in display kPa over measured seconds. For example, a
                // start of 90 and an end of 88 after 60 s gives 2 / 60 ≈ 0.033, which passes
                // against a limit of 0.05. The divisor is the measured time, which can exceed the
                // configured one by up to one pass.
                double dPressDrop = Math.Abs(Common.SystemUnit.ToDisplayValue(outMaintainingPress - _startPress, Common.Unit.UnitIndex.真空_kPa));
                dCurrTime = Common.SystemUnit.ToDisplayValue(dCurrTime, Common.Unit.UnitIndex.时间_s);
                double dLeakValue = dPressDrop / dCurrTime;
                if (actWriteIni != null)
                {
                    // Written before the pass/fail decision, so the ini holds the value for failed
                    // fixtures too.
                    actWriteIni(string.Format("dLeakRate{0}", FixID), Math.Round(dLeakValue, 4).ToString());
                }

                // The limit is inclusive: a rate equal to LeakRateValue fails.
                if (dLeakValue >= dValue)
                {
                    ProgressFailed(
                      string.Format(Add.LeakRateNSend2,
                        Common.SystemUnit.ToDisplayValueStr(_startPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dMaintainTime, Common.Unit.UnitIndex.时间_s, 1000, true, 0), dLeakValue, dValue),
                        FloorState.fsLeakageRageErr);
                }
                else
                {
                    string strSendTip = string.Format(Add.LeakRateNSend1,
                        Common.SystemUnit.ToDisplayValueStr(_startPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dMaintainTime, Common.Unit.UnitIndex.时间_s, 1000, true, 0), dLeakValue, dValue);
                    // The "F" format uses the culture's default number of decimals, two under the
                    // invariant culture, so 0.0333 is shown as "0.03". This string also goes into
                    // row 2, column 5 of the CSV.
                    strLeakRate = string.Format("{0:F}", dLeakValue);
                    string strResult = string.Format(Resource.Resource1.LeakRateResult, strLeakRate);
                    SetLeakRateResult(strResult);
                    SendTip(strSendTip, false);
                    InitNewProgress(LeakRateProgress.Progress.Finish);
                }

                // Runs in both outcomes; on failure ProgressFailed has already written the same
                // file once, and this write replaces it with the same samples.
                SaveData();
            }
        }


        /// <summary>
        /// Automatic save for full runs. The path is DefaultFormPath with the formation name
        /// appended by plain string joining, so DefaultFormPath must end with a separator.
        /// DirectoryInfo.Create does nothing if the folder already exists.
        /// </summary>
        void SaveData() {
            try {
                if (_isSingleStep)
                    return;

                if (string.IsNullOrWhiteSpace(FormationName))
                {
                    LogFile.LogHit("化成名为空,不记录测漏数据");
                    return;
                }

                string path = _sysConfig.sysSet.DefaultFormPath + FormationName;
                DirectoryInfo dir = new DirectoryInfo(path);
                dir.Create();

                string fileName = path + @"\LeakRateData.csv";
                SaveData(fileName);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes one header row and then one row per sample starting at row 2. The leak result
        /// goes only into row 2, column 5. MenuItemViewHistory_Click reads back exactly this
        /// layout, so column order and the result cell must stay in step with it.
        /// </summary>
        void SaveData(string strPath)
        {
            try
            {
                CsvStreamWriter sr = new CsvStreamWriter(strPath);
                sr[1, 1] = "步骤";
                sr[1, 2] = "时间";
                sr[1, 3] = "气压(kPa)";
                sr[1, 4] = "错误码";
                sr[1, 5] = "漏率结果";

                for (int i = 0; i < _listData.Count; i++) {
                    sr[i + 2, 1] = LeakRateProgress.Text(_listData[i].Progress);
                    sr[i + 2, 2] = _listData[i].Time.ToString("yyyy-MM-dd HH:mm:ss");
                    // Pressure is written as the kPa display string; loading turns it back with
                    // ToBaseValue.
                    sr[i + 2, 3] =
                        Common.SystemUnit.ToDisplayValueStr(_listData[i].AirPressure, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0);
                    sr[i + 2, 4] = _listData[i].ErrCode;
                }
                sr[2, 5] = strLeakRate;
                sr.Save(false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Finish needs no checks: RunThread ends on the same pass that entered it.
        /// </summary>
        void MakeProgressWhenFinish(Device.PlcStatus24Ch plc)
        {

        }

        #endregion

        #region 测漏过程控制，相关流程的具体实现和Plc的具体命令实现

        /// <summary>
        /// Sends commands for the current stage. The senders throttle themselves with
        /// _lastRunActionTime, and every counted send raises _repeatActionCount, which the Make…
        /// checks compare with MAX_ACTION_COUNT_IN_ONE_PROGRESS.
        /// </summary>
        void RunProgress()
        {
            try
            {
                if (_currProgress == LeakRateProgress.Progress.CloseBed)
                {
                    RunProgressCloseBed();
                }
                else if (_currProgress == LeakRateProgress.Progress.Vacuum)
                {
                    RunProgressVacuum();
                }
                else if (_currProgress == LeakRateProgress.Progress.SteadyPressure)
                {
                    RunProgressSteadyPressure();
                }
                else if (_currProgress == LeakRateProgress.Progress.CloseHighVacuum)
                {
                    RunProgressCloseHighVacuum();
                }
                else if (_currProgress == LeakRateProgress.Progress.PressureMaintainingDelay)
                {
                    RunProgressPressureMaintainingDelay();
                }
                else if (_currProgress == LeakRateProgress.Progress.PressureMaintaining)
                {
                    RunProgressPressureMaintaining();
                }
                else if (_currProgress == LeakRateProgress.Progress.Finish)
                {
                    RunProgressFinish();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the close-bed command once per 30 s. In the listed start modes it first needs tray
        /// conditions, a 一拖二高低压机型 device and an ErrCode other than 2. Four other start-mode groups
        /// send the command with no checks, and any other mode sends nothing but still tips and
        /// counts.
        /// </summary>
        private void RunProgressCloseBed()
        {
            //每隔30秒发一次,每次发送间隔30秒
            if ((DateTime.Now - _lastRunActionTime).TotalSeconds >= 30)
            {
                if (this._startMode == Common.SystemSet.StartMode.Tiger_Copy_Matrix_Auto
                    || this._startMode == Common.SystemSet.StartMode.老化柜阳狮1Pack自动项目
                    || this._startMode == Common.SystemSet.StartMode.老化柜自动阳狮项目
                    || this._startMode == Common.SystemSet.StartMode.欧拉LCM阳狮RBCell项目
                    || this._startMode == Common.SystemSet.StartMode.AC老化柜SYRONIX三层机项目
                    || this._startMode == Common.SystemSet.StartMode.AC老化柜SYRONIX三层机项目自动段
                    || this._startMode == Common.SystemSet.StartMode.AC老化柜LGCC项目
                    || this._startMode == Common.SystemSet.StartMode.AC老化柜MSL项目
                    || this._startMode == Common.SystemSet.StartMode.TG65项目
                    || this._startMode == Common.SystemSet.StartMode.Tiger_AC老化柜TORLATO自动六层机项
                    )
                {
                    // An early return in this block leaves _lastRunActionTime and the counter
                    // unchanged, so the checks run again on the next 500 ms pass instead of after
                    // 30 s.
                    PlcProgressCnd cnd = funcGetPlcProgressCnd(this._fixID);
                    if (cnd == null)
                        return;

                    if (this._startMode == Common.SystemSet.StartMode.老化柜阳狮1Pack自动项目)
                    {
                        if (cnd.bInplace == false)
                        {
                            SendTip(Resource.Resource.TrayNotInPlaceCantCloseBed, true);
                            return;
                        }
                    }
                    if (!cnd.bHaveMaterial)
                    {
                        //治具增加判定有没有托盘
                        SendTip(Resource.Resource.NoTrayCantCloseBed, true);
                        return;
                    }

                    Device dev = Dev;
                    Device.PlcLY3PT plc3PT = null;
                    if (dev == null || dev.PlcTypee != Device.PlcType.一拖二高低压机型)
                        return;

                    plc3PT = dev.Plc3PT;

                    if (plc3PT.ListStatus[this._fixIndexInDev].ErrCode == 2)
                    {
                        ProgressFailed(Resource.Resource.PLCErr2CantCloseBed, FloorState.fsBedErr);
                        return;
                    }

                    // The third argument is the one-based fixture number, while status lists use
                    // the zero-based _fixIndexInDev.
                    _client.SendBedOpenClose(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), false);
                }
                else if (this._startMode == Common.SystemSet.StartMode.MatrixAuto)
                {
                    _client.SendBedOpenClose(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), false);
                }
                else if (Common.SystemSet.IsC2AutoProject(_startMode))
                {
                    _client.SendBedOpenClose(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), false);
                }
                else if (Common.SystemSet.IsL52AutoProject(_startMode))
                {
                    _client.SendBedOpenClose(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), false);
                }
                else if (Common.SystemSet.IsQHAutoProject(_startMode))
                {
                    //其他小工段测漏前关闭治具,恢复压合状态,确保测试CNG没问题
                    _client.SendBedOpenClose(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), false);
                }


                // Counted even when the start mode matched no branch above and no command was
                // sent, so such a mode still fails CloseBed after more than 8 rounds.
                SendTip(Resource.Resource.LeakRate0Send8, false);
                _repeatActionCount++;

                _lastRunActionTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Once per 30 s, it sends only the corrective commands for valve bits that are in the
        /// wrong state: it clears the 起始检漏或复位 control, closes the low outlet and opens the low
        /// inlet. Plc3PT devices read their own item types for the same three checks.
        /// </summary>
        private void RunProgressVacuum()
        {
            //每隔30秒发一次,每次发送间隔30秒
            if ((DateTime.Now - _lastRunActionTime).TotalSeconds >= 30)
            {
                Device dev = Dev;
                if (dev == null)
                    return;

                if (dev.PlcTypee == Device.PlcType.欧拉2代双层机型 || dev.PlcTypee == Device.PlcType.欧拉1代双层机型)
                {
                    if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.升降检漏开始0x28 + this._fixIndexInDev))
                    {
                        _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.起始检漏或复位, false);
                        SendTip(Resource.Resource.BlockUp0Send11, false);
                    }

                    if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.低压出气孔开启0x30 + this._fixIndexInDev))
                    {
                        _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.LowCloseAll, false);
                        SendTip(Resource.Resource.BlockUp0Send12, false);
                    }

                    if (!dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.低压进气孔开启0x2C + this._fixIndexInDev))
                    {
                        _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.LowOpenExhaust, true);
                        SendTip(Resource.Resource.BlockUp0Send10, false);
                    }
                }
                else if (dev.PlcTypee == Device.PlcType.一拖二高低压机型)
                {
                    if (dev.Plc3PT.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.真空排气阀0x0A))
                    {
                        _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.起始检漏或复位, false);
                        SendTip(Resource.Resource.BlockUp0Send11, false);
                    }

                    if (dev.Plc3PT.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.真空大气开阀0x0B))
                    {
                        _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.LowCloseAll, false);
                        SendTip(Resource.Resource.BlockUp0Send12, false);
                    }

                    if (!dev.Plc3PT.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.低压进气孔0x0C))
                    {
                        _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.LowOpenExhaust, true);
                        SendTip(Resource.Resource.BlockUp0Send10, false);
                    }
                }
                else
                {
                    // For an unsupported type nothing is sent or counted, so the timer is not
                    // restarted and the check repeats on every pass.
                    return;
                }
                _repeatActionCount++;

                _lastRunActionTime = DateTime.Now;
            }
        }

        /// <summary>
        /// No command is needed here; MakeProgressWhenSteadyPressure only watches the clamp, the
        /// valve and the elapsed time.
        /// </summary>
        private void RunProgressSteadyPressure()
        {
        }

        /// <summary>
        /// Sends the close command without reading the device, so it goes out every 30 s until the
        /// Make… check sees the inlet closed.
        /// </summary>
        private void RunProgressCloseHighVacuum()
        {
            //低压进气孔关闭
            //每隔30秒发一次,每次发送间隔30秒
            if ((DateTime.Now - _lastRunActionTime).TotalSeconds >= 30)
            {
                _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.LowOpenExhaust, false);
                SendTip(Resource.Resource.BlockUp0Send14, false);
                _repeatActionCount++;

                _lastRunActionTime = DateTime.Now;
            }
        }

        /// <summary>
        /// No command is needed here either; the delay stage only waits for LeakRateDelayTime
        /// before the baseline is taken.
        /// </summary>
        private void RunProgressPressureMaintainingDelay()
        {

        }

        private void RunProgressPressureMaintaining()
        {
            //等待Plc的测试结果
        }

        /// <summary>
        /// The unlock command is sent only on the first call in Finish, guarded by the counter that
        /// InitNewProgress zeroed. RunThread leaves the loop on that same pass, so the end time and
        /// the asynchronous post also happen once per run.
        /// </summary>
        private void RunProgressFinish()
        {
            //测试完成发送命令

            if (_repeatActionCount == 0)
            {
                //解锁治具
                _client.SendBedCtrl(_devType, (byte)this._devID, (byte)(_fixIndexInDev + 1), PlcStatus.CtrlType.起始检漏或复位, true);
                SendTip(Resource.Resource.LeakRate0Send9, false);
                _repeatActionCount++;
            }

            _endProgressTime = System.DateTime.Now;

            actPostDateEvent.BeginInvoke(this._fixID, null, null);
        }

        /// <summary>
        /// Without subscribers, tips are dropped; every tip carries _fixID so one handler can serve
        /// several fixtures.
        /// </summary>
        void SendTip(string str, bool bWarning = false)
        {
            if (actTip != null)
                actTip(this, new EventTip(_fixID, str, bWarning));
        }

        #endregion

        #region 测漏流程控制3PT

        /// <summary>
        /// Stage checks for 一拖二高低压机型 devices, mirroring MakeProgress but reading per-fixture items
        /// from Plc3PT.ListStatus. In the 老化柜阳狮1Pack自动项目 start mode, an open 网门打开0x0100 general
        /// status fails the run in any stage before the stage check.
        /// </summary>
        void Make3PTProgress()
        {
            try
            {
                Device dev = Dev;
                if (dev == null)
                    return;

                if (dev.PlcTypee != Device.PlcType.一拖二高低压机型)
                    return;

                if (this._startMode == Common.SystemSet.StartMode.老化柜阳狮1Pack自动项目 && dev.Plc3PT.GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType.网门打开0x0100))
                {
                    ProgressFailed(string.Format(Resource.Resource.LeakRate0Send20), FloorState.fsFireDoorOpen);
                    return;
                }


                if (_currProgress == LeakRateProgress.Progress.CloseBed)
                {
                    Make3PTProgressWhenCloseBed(dev.Plc3PT);
                }
                else if (_currProgress == LeakRateProgress.Progress.Vacuum)
                {
                    Make3PTProgressWhenVacuum(dev.Plc3PT);
                }
                else if (_currProgress == LeakRateProgress.Progress.SteadyPressure)
                {
                    Make3PTProgressWhenSteadyPressure(dev.Plc3PT);
                }
                else if (_currProgress == LeakRateProgress.Progress.CloseHighVacuum)
                {
                    Make3PTProgressWhenCloseHighVacuum(dev.Plc3PT);
                }
                else if (_currProgress == LeakRateProgress.Progress.PressureMaintainingDelay)
                {
                    Make3PTProgressWhenPressureMaintainingDelay(dev.Plc3PT);
                }
                else if (_currProgress == LeakRateProgress.Progress.PressureMaintaining)
                {
                    Make3PTProgressWhenPressureMaintaining(dev.Plc3PT);
                }
                else if (_currProgress == LeakRateProgress.Progress.Finish)
                {
                    Make3PTProgressWhenFinish(dev.Plc3PT);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Moves on to Vacuum once 上网门压合到位0x04 is set and 到位压合超时0x05 is clear; otherwise it fails
        /// after more than 8 counted close rounds.
        /// </summary>
        void Make3PTProgressWhenCloseBed(Device.PlcLY3PT plc)
        {
            if (plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.上网门压合到位0x04) &&
                !plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.到位压合超时0x05))

            {
                SendTip(Resource.Resource.LeakRate0Send1, false);
                InitNewProgress(LeakRateProgress.Progress.Vacuum);
            }
            else
            {
                if (_repeatActionCount > MAX_ACTION_COUNT_IN_ONE_PROGRESS)
                    ProgressFailed(string.Format(Resource.Resource1.BlockUp1Send13, _repeatActionCount), FloorState.fsCloseBedFailedWhenVacuum);
            }
        }

        /// <summary>
        /// Same rules as MakeProgressWhenVacuum, with valve items 真空排气阀0x0A and 真空大气开阀0x0B clear
        /// and 低压进气孔0x0C set, and pressure taken from AirPressure.
        /// </summary>
        void Make3PTProgressWhenVacuum(Device.PlcLY3PT plc)
        {
            //在真空阶段，治具必须为压合状态	
            if (plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.上网门压合到位0x04) &&
                !plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.到位压合超时0x05))
            {
                //正常
            }
            else
            {
                ProgressFailed(Resource.Resource.LeakRate0Send10, FloorState.fsBedNoCloseWhenVacuum);
                return;
            }

            //在真空阶段，必须设置好真空时间
            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateVacuumTime))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send11, FloorState.fsVacuumErr);
                return;
            }

            //判断达到真空值
            if (!plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.真空排气阀0x0A) &&
                !plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.真空大气开阀0x0B) &&
                plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.低压进气孔0x0C))			//正常进入真空泵
            {
                double dVacuumTime = double.Parse(_leakRateConfig.LeakRateVacuumTime);

                double dHighVacuumValueH = 0;
                if (!double.TryParse(_leakRateConfig.HighVacummH, out dHighVacuumValueH))
                {
                    ProgressFailed(Resource.Resource.LeakRate0Send12, FloorState.fsVacuumErr);
                    return;
                }

                double dHighVacuumValueL = 0;
                if (!double.TryParse(_leakRateConfig.HighVacummL, out dHighVacuumValueL))
                {
                    ProgressFailed(Resource.Resource.LeakRate0Send13, FloorState.fsVacuumErr);
                    return;
                }

                //获取当前持续时间
                double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;

                //获取当前真空值
                double dCurrVacuumValue = Math.Abs((double)plc.ListStatus[this._fixIndexInDev].AirPressure);

                // Strict range as in the other branch: the absolute AirPressure must lie strictly
                // between HighVacummL and HighVacummH.
                if (dCurrVacuumValue > dHighVacuumValueL && dCurrVacuumValue < dHighVacuumValueH)
                {
                    SendTip(Resource.Resource.LeakRate0Send2, false);
                    InitNewProgress(LeakRateProgress.Progress.SteadyPressure);
                }
                else if (dCurrTime > dVacuumTime)
                {
                    ProgressFailed(
                        string.Format(Resource.Resource2.LeakRate2Send1,
                        Common.SystemUnit.ToDisplayValueStr(dHighVacuumValueL, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dHighVacuumValueH, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dCurrVacuumValue, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0)),
                        FloorState.fsVacuumErr);
                }

            }
            else if (_repeatActionCount > MAX_ACTION_COUNT_IN_ONE_PROGRESS)
            {
                if (plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.真空排气阀0x0A))
                {
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send9, _repeatActionCount),
                        FloorState.fsVacuumErr);
                }
                else if (plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.真空大气开阀0x0B))
                {
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send15, _repeatActionCount),
                        FloorState.fsVacuumErr);
                }
                else if (!plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.低压进气孔0x0C))//低压阀门异常，报错
                {
                    ProgressFailed(
                        string.Format(Resource.Resource1.BlockUp1Send16, _repeatActionCount),
                        FloorState.fsVacuumErr);
                }
            }
        }

        /// <summary>
        /// A blank steady time skips the stage. During the wait, the clamp and 低压进气孔0x0C must both
        /// hold, or the run fails with the same messages as the other branch.
        /// </summary>
        void Make3PTProgressWhenSteadyPressure(Device.PlcLY3PT plc)
        {
            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateSteadyTime))
            {
                SendTip(Resource.Resource.LeakRate0Send3, false);
                InitNewProgress(LeakRateProgress.Progress.CloseHighVacuum);
                return;
            }

            //在稳压阶段，治具必须为压合状态	
            if (!plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.上网门压合到位0x04) ||
                plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.到位压合超时0x05))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send14, FloorState.fsVacuumErr);
                return;
            }

            //开启高压
            if (!plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.低压进气孔0x0C))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send15, FloorState.fsVacuumErr);
                return;
            }

            //获取当前持续时间
            double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;

            //获取稳压时间
            double dSteadyTime = double.Parse(_leakRateConfig.LeakRateSteadyTime);

            if (dCurrTime >= dSteadyTime)
            {
                SendTip(Resource.Resource.LeakRate0Send4, false);
                InitNewProgress(LeakRateProgress.Progress.CloseHighVacuum);
            }
        }

        /// <summary>
        /// Waits until 低压进气孔0x0C reads clear, and fails with its own message once more than 8 close
        /// commands have gone unanswered.
        /// </summary>
        void Make3PTProgressWhenCloseHighVacuum(Device.PlcLY3PT plc)
        {
            if (!plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.低压进气孔0x0C))
            {
                SendTip(Resource.Resource.LeakRate0Send5, false);
                InitNewProgress(LeakRateProgress.Progress.PressureMaintainingDelay);
            }
            else
            {
                if (_repeatActionCount > MAX_ACTION_COUNT_IN_ONE_PROGRESS)
                    ProgressFailed(string.Format(Resource.Resource1.sendCloseHighVacNotRespone, _repeatActionCount), FloorState.fsVacuumErr);
            }
        }

        /// <summary>
        /// As in the other branch, the baseline AirPressure is taken after InitNewProgress, both
        /// when a blank delay skips the wait and when the delay runs out.
        /// </summary>
        void Make3PTProgressWhenPressureMaintainingDelay(Device.PlcLY3PT plc)
        {
            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateDelayTime))
            {
                SendTip(Resource.Resource.LeakRate0Send6, false);
                InitNewProgress(LeakRateProgress.Progress.PressureMaintaining);
                _startPress = Math.Abs(plc.ListStatus[this._fixIndexInDev].AirPressure);
                return;
            }


            //在维持压力阶段，治具必须为压合状态	
            if (plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.上网门压合到位0x04) &&
                !plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.到位压合超时0x05))
            {
                //正常
            }
            else
            {
                ProgressFailed(Resource.Resource.LeakRate0Send16, FloorState.fsBedNoCloseWhenLeakageRage);
                return;
            }

            //获取当前持续时间
            double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;

            //获取稳压时间
            double dDelayTime = double.Parse(_leakRateConfig.LeakRateDelayTime);

            if (dCurrTime >= dDelayTime)
            {
                SendTip(Resource.Resource.LeakRate0Send7, false);
                InitNewProgress(LeakRateProgress.Progress.PressureMaintaining);
                _startPress = Math.Abs(plc.ListStatus[this._fixIndexInDev].AirPressure);
            }
        }

        /// <summary>
        /// Same bounds, clamp, settings and rate calculation as
        /// MakeProgressWhenPressureMaintaining, but with no actWriteIni call, so no ini value is
        /// written for this device type.
        /// </summary>
        void Make3PTProgressWhenPressureMaintaining(Device.PlcLY3PT plc)
        {
            double outMaintainingPress = Math.Abs(plc.ListStatus[this._fixIndexInDev].AirPressure);
            _dEndMaintainingPress = outMaintainingPress;


            //比较输出维持的压力值与设置压力值
            if (!string.IsNullOrWhiteSpace(_leakRateConfig.LeakRatePressH))
            {
                double setMaintainingPress = double.Parse(_leakRateConfig.LeakRatePressH);
                if (outMaintainingPress > setMaintainingPress)
                {
                    ProgressFailed(
                        string.Format(Resource.Resource2.LeakRate2Send2,
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(setMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0)),
                        FloorState.fsLeakageRageErr);

                    return;
                }
            }

            if (!string.IsNullOrWhiteSpace(_leakRateConfig.LeakRatePressL))
            {
                double setMaintainingPress = double.Parse(_leakRateConfig.LeakRatePressL);
                if (outMaintainingPress < setMaintainingPress)
                {

                    ProgressFailed(
                          string.Format(Resource.Resource2.LeakRate1Send3,
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(setMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0)),
                        FloorState.fsLeakageRageErr);

                    return;
                }
            }


            //在开始测漏阶段，治具必须为压合状态	
            if (plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.上网门压合到位0x04) &&
                !plc.ListStatus[this._fixIndexInDev].Enable(Device.PlcLY3PTItem.type.到位压合超时0x05))
            {
                //正常
            }
            else
            {
                ProgressFailed(Resource.Resource.LeakRate0Send17, FloorState.fsBedNoCloseWhenLeakageRage);
                return;
            }

            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateMaintainTime))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send18, FloorState.fsLeakageRageErr);
                return;
            }

            if (string.IsNullOrWhiteSpace(_leakRateConfig.LeakRateValue))
            {
                ProgressFailed(Resource.Resource.LeakRate0Send19, FloorState.fsLeakageRageErr);
                return;
            }

            //获取当前持续时间
            double dCurrTime = (DateTime.Now - _beginActionTime).TotalMilliseconds;
            double dMaintainTime = double.Parse(_leakRateConfig.LeakRateMaintainTime);


            if (dCurrTime >= dMaintainTime)
            {
                //这里对漏率进行判断，避免有漏率合格的假象。要以压力为主！

                double dValue = double.Parse(_leakRateConfig.LeakRateValue);
                double dPressDrop = Math.Abs(Common.SystemUnit.ToDisplayValue(outMaintainingPress - _startPress, Common.Unit.UnitIndex.真空_kPa));
                dCurrTime = Common.SystemUnit.ToDisplayValue(dCurrTime, Common.Unit.UnitIndex.时间_s);
                // Example: a baseline of 85 and an end reading of 84.4 after 30 s give 0.6 / 30 =
                // 0.02 per second, compared with LeakRateValue using the same inclusive limit.
                double dLeakValue = dPressDrop / dCurrTime;

                if (dLeakValue >= dValue)
                {
                    ProgressFailed(
                        string.Format(Add.LeakRateNSend2,
                        Common.SystemUnit.ToDisplayValueStr(_startPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dMaintainTime, Common.Unit.UnitIndex.时间_s, 1000, true, 0), dLeakValue, dValue),
                        FloorState.fsLeakageRageErr);
                }
                else
                {
                    string strSendTip = string.Format(Add.LeakRateNSend1,
                        Common.SystemUnit.ToDisplayValueStr(_startPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(outMaintainingPress, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0),
                        Common.SystemUnit.ToDisplayValueStr(dMaintainTime, Common.Unit.UnitIndex.时间_s, 1000, true, 0), dLeakValue, dValue);
                    strLeakRate = string.Format("{0:F}", dLeakValue);
                    string strResult = string.Format(Resource.Resource1.LeakRateResult, strLeakRate);
                    SetLeakRateResult(strResult);
                    SendTip(strSendTip, false);
                    InitNewProgress(LeakRateProgress.Progress.Finish);
                }
                SaveData();
            }
        }

        /// <summary>
        /// Writes the result text into the extra row after the stage rows, switching to the UI
        /// thread first when called from the worker.
        /// </summary>
        private delegate void SetLeakRateDelegate(string str);
        private void SetLeakRateResult(string strLeakRate)
        {
            try
            {
                if (dataGridViewPro.IsDisposed)
                    return;
                if (dataGridViewPro.InvokeRequired && !dataGridViewPro.IsDisposed && dataGridViewPro.IsHandleCreated)
                {
                    this.Invoke(new SetLeakRateDelegate(SetLeakRateResult), new object[] { strLeakRate });
                }
                else
                {
                    // With 7 stages the result row is at index 7. It is created once with
                    // Rows.Add, whose first value 8 fills colIndex, and later calls only overwrite
                    // its second cell.
                    if (dataGridViewPro.RowCount >= AllProgress.Count() + 1)
                    {
                        dataGridViewPro.Rows[AllProgress.Count()].Cells[1].Value = strLeakRate;
                    }
                    else
                    {
                        dataGridViewPro.Rows.Add(AllProgress.Count() + 1, strLeakRate);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void Make3PTProgressWhenFinish(Device.PlcLY3PT plc)
        {

        }

        #endregion

        #region 曲线
        /// <summary>
        /// Builds a curve with a time X axis in milliseconds and a single red vacuum line on axis
        /// Y1, which RefreshData refills. User rescaling is off by default, and the graph's context
        /// menu and point-click event are hooked here.
        /// </summary>
        void InitCurve(ref MultiYDemo curve, ref CurverItem curverItem)
        {
            curverItem = new CurverItem();
            curverItem.Text = Resource.Resource.timeBarometricCurve;
            curverItem.XType = Common.Nda.Curve.AxisType.Time;
            curverItem.UnitIndex = Common.Unit.UnitIndex.时间_ms;
            curverItem.IsShow = true;
            curverItem.BackColor = Color.Transparent;

            _lineItem = new CurverLineItem();
            _lineItem.YAxisType = "Y1";
            _lineItem.ParamType = Common.Nda.Curve.AxisType.气压_百帕;
            _lineItem.UnitIndex = Common.Unit.UnitIndex.真空_kPa;
            _lineItem.ForeColor = Color.Red;
            _lineItem.IsShow = true;
            curverItem.YName.Add(_lineItem);

            curve = new MultiYDemo(curverItem);
            curve.IsCheckModule = false;
            curve.ClickMode = MultiYDemo.enumClickMode.ShowVMark;
            curve.TipMode = MultiYDemo.enumTipMode.ShowNull;
            curve.ZedGraphControl.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            curve.ZedGraphControl.AllowUserResize = false;//禁用用户更改坐标
            curve.ZedGraphControl.Cursor = Cursors.Default;

            curve.CurverPointToRelevancyEvent += Curve_CurverPointToRelevancyEvent;
        }

        /// <summary>
        /// Blocks the curve's own context menu while a run is active.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (this.IsRunning)
                e.Cancel = true;
        }

        /// <summary>
        /// Selects the grid row whose sample offset equals the clicked X value exactly. The X
        /// values were built with the same subtraction in RefreshData, so a point taken from the
        /// curve matches its row; the first match wins.
        /// </summary>
        private void Curve_CurverPointToRelevancyEvent(string xName, double dXValue)
        {
            try
            {
                if (_listData.Count <= 0)
                    return;

                foreach (DataGridViewRow row in dataGridViewData.SelectedRows)
                {
                    row.Selected = false;
                }
                for (int i = 0; i < _listData.Count; i++)
                {
                    //需要将判断转换成毫秒
                    if (dXValue == (_listData[i].Time - _listData[0].Time).TotalMilliseconds)
                    {
                        dataGridViewData.Rows[i].Selected = true;
                        dataGridViewData.CurrentCell = dataGridViewData.Rows[i].Cells[0];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Reverse of the curve link: it moves the curve marker to the offset of the double-clicked
        /// sample. Rows outside _listData are ignored.
        /// </summary>
        private void dataGridViewData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < _listData.Count)
                {
                    _curve.RelevancyToCurverPos((_listData[e.RowIndex].Time - _listData[0].Time).TotalMilliseconds);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Replaces anything in the panel with the graph control, docked to fill it, and
        /// recalculates axes and layout before the repaint.
        /// </summary>
        void CurvorDrawing(Panel panel, MultiYDemo curve)
        {
            if (curve == null)
                return;

            //绘制游标图
            panel.Controls.Clear();
            panel.Controls.Add(curve.ZedGraphControl);
            curve.ZedGraphControl.IsDrawBorder = false;//不描绘游标图的边框
            curve.ZedGraphControl.AxisChange();//重新设置坐标轴
            curve.ZedGraphControl.Dock = DockStyle.Fill;

            curve.ZedGraphControl.ResizeMasterPane();
            this.Invalidate();
        }

        #endregion

        #region 事件注册
        /// <summary>
        /// Hides instead of closing, so a running test, its samples and the curve stay alive. The
        /// click is ignored unless the cursor is the default one.
        /// </summary>
        protected override void OnClosePictureClick()
        {
            if (this.Cursor == Cursors.Default)
                Hide();
        }
        #endregion

        #region datagridview绘制，注意绘制的效率问题
        /// <summary>
        /// Draws the "index" image in a 14×14 box at the left of the row whose stage is current.
        /// For a row at Y 46 with height 23, centerY is 57 and the box top is 50. Rows whose text
        /// does not map to the current stage, and all rows while Idle, get nothing.
        /// </summary>
        private void dataGridViewPro_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                if (dataGridViewPro.Rows[e.RowIndex].Cells[colProgress.Name].Value == null)
                    return;

                LeakRateProgress.Progress typeSelectedRow = LeakRateProgress.TextToProgress(dataGridViewPro.Rows[e.RowIndex].Cells[colProgress.Name].Value.ToString());

                if (this._currProgress != LeakRateProgress.Progress.Idle)
                {
                    if (typeSelectedRow == _currProgress)
                    {
                        Image img = imageList1.Images["index"];
                        int centerY = e.RowBounds.Y + e.RowBounds.Height / 2;
                        Rectangle rect = new Rectangle(e.RowBounds.X + 5, centerY - 7, 14, 14);

                        e.Graphics.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode source for dataGridViewData: every cell is built from _listData on demand,
        /// and rows beyond the list are left empty. Cells of a sample with an error text are red
        /// with the error as tooltip; all others are reset to black, because the cell style
        /// persists.
        /// </summary>
        private void dataGridViewData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;

                if (e.RowIndex >= _listData.Count)
                    return;


                if (e.ColumnIndex == colDataIndex.Index)
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colStep.Index)
                {
                    e.Value = LeakRateProgress.Text(_listData[e.RowIndex].Progress);
                }
                else if (e.ColumnIndex == colDateTime.Index)
                {
                    e.Value = _listData[e.RowIndex].Time.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else if (e.ColumnIndex == colData.Index)
                {
                    e.Value = Common.SystemUnit.ToDisplayValueStr(_listData[e.RowIndex].AirPressure, Common.Unit.UnitIndex.真空_kPa, 1000, true, 0);
                }

                if (!string.IsNullOrWhiteSpace(_listData[e.RowIndex].ErrCode))
                {
                    dataGridViewData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
                    dataGridViewData.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = _listData[e.RowIndex].ErrCode;
                }
                else
                {
                    dataGridViewData.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
                    dataGridViewData.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Empty;
                }

                // Follows new data only when the view ended one row short of the last row, which
                // is what happens just after a sample is appended. With 20 rows, first displayed 5
                // and 14 rows fully shown, 19 equals 19 and the view jumps to row 19.
                if (dataGridViewData.FirstDisplayedScrollingRowIndex + dataGridViewData.DisplayedRowCount(true) == (dataGridViewData.Rows.Count - 1))
                {
                    dataGridViewData.FirstDisplayedScrollingRowIndex = dataGridViewData.Rows.Count - 1;//滚动显示到最后一行数据
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 右键菜单

        /// <summary>
        /// A history load replaces _listData, so it is refused while a run is writing to the list.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.IsRunning)
            {
                MenuItemViewHistory.Enabled = false;
                MenuItemViewHistory.ToolTipText = "正在测漏，不允许加载其他测试的测堵数据";
            }
            else
            {
                MenuItemViewHistory.Enabled = true;
                MenuItemViewHistory.ToolTipText = string.Empty;
            }

        }
        /// <summary>
        /// After OK, clears the current samples even if nothing was picked. A picked name also
        /// becomes FormationName, which changes the title and the folder the next automatic save
        /// writes to. The file must have at least 4 columns; a bad date or number stops the load
        /// and the error is logged.
        /// </summary>
        private void MenuItemViewHistory_Click(object sender, EventArgs e)
        {
            try
            {
                LoadHistoryLeakRate frm = new LoadHistoryLeakRate();
                frm.DefaultFormPath = this._sysConfig.sysSet.DefaultFormPath;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _listData.Clear();
                    RefreshData();
                    if (string.IsNullOrWhiteSpace(frm.SelectFormaintName))
                    {
                        return;
                    }

                    this.FormationName = frm.SelectFormaintName;
                    string fileName = _sysConfig.sysSet.DefaultFormPath + frm.SelectFormaintName + @"\LeakRateData.csv";
                    if (!File.Exists(fileName))
                        return;

                    CsvStreamReader sr = new CsvStreamReader(fileName);
                    if (sr.ColCount < 4)
                        return;

                    // Row 1 is the header that SaveData writes, so samples start at row 2, and
                    // ToBaseValue turns the kPa text back into base units.
                    for (int i = 2; i <= sr.RowCount; i++)
                    {
                        _listData.Add(new LeakRateDataItem(
                            LeakRateProgress.TextToProgress(sr[i, 1]),
                            DateTime.Parse(sr[i, 2]),
                            Common.SystemUnit.ToBaseValue(sr[i, 3], Common.Unit.UnitIndex.真空_kPa),
                            sr[i, 4]));
                    }

                    // The result sits only in row 2, column 5; a blank cell is shown as "0".
                    String LeakValue = sr[2, 5];
                    if (string.IsNullOrWhiteSpace(LeakValue))
                    {
                        LeakValue = "0";
                    }
                    SetLeakRateResult(string.Format(Resource.Resource1.LeakRateResult, LeakValue));
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Starts a single-stage run from a double-clicked stage row. Idle, Finish and the result
        /// row are refused, as are double-clicks during a run or when the fixture mode is not
        /// Single, and the user must confirm first.
        /// </summary>
        private void dataGridViewPro_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (dataGridViewPro.Rows[e.RowIndex].Cells[colProgress.Name].Value == null)
                return;

            LeakRateProgress.Progress typeSelectedRow = LeakRateProgress.TextToProgress(dataGridViewPro.Rows[e.RowIndex].Cells[colProgress.Name].Value.ToString());
            if (typeSelectedRow == LeakRateProgress.Progress.Idle || typeSelectedRow == LeakRateProgress.Progress.Finish)
                return;

            if (this.IsRunning)
                return;

            if (this._fixMode != Common.AutoLinePlusConfig.FixMode.Mode.Single)
                return;

            if (MessageBox.Show(string.Format(Resource.Resource1.LBlockUp1Show1, LeakRateProgress.Text(typeSelectedRow)),
                Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.StartSingle(typeSelectedRow);
            }
        }

        /// <summary>
        /// Writes the samples now in memory, whether live or loaded from history, in the same CSV
        /// layout to any chosen file. Unlike the automatic save, it also works after single-step
        /// runs.
        /// </summary>
        private void MenuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "*.csv|*.csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SaveData(dlg.FileName);
            }
        }
        #endregion

        #region 边框绘制

        /// <summary>
        /// Draws a one-pixel border inside the form edges; the width and height minus one keep the
        /// right and bottom lines visible.
        /// </summary>
        private void LeakRate_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.DarkOliveGreen, 0, 0, this.Width - 1, this.Height - 1);
        }

        #endregion

        #region Leak Count NG
        /// <summary>
        /// Makes sure the table exists, then reads this fixture's ng_count. fix_id is the primary
        /// key, so at most one row comes back. Both a missing row and any exception return -1, so
        /// UpdateLeakNGCount treats a failed query like a missing row.
        /// </summary>
        private int GetDevNgCount() {
            string strSql;
            int NGCount = 0;
            try {
                strSql = string.Empty;
                NGCount = 0;

                CreateLeakNGCount();
                strSql = "select *from LeakNGCount where fix_id = " + FixID;

                System.Data.DataView dataView = Common.MySqlHelper.Execute(_client.SvrIP, strSql, false);
                if (dataView.Count > 0) {
                    for (int i = 0; i < dataView.Count; i++) {
                        NGCount = Sql.ParseInt32(dataView, i, "ng_count");
                    }
                } else {
                    return -1;
                }
                return NGCount;
            }
            catch (Exception){
                return -1;
            }
        }

        /// <summary>
        /// Only for 老化柜阳狮1Pack自动项目. It first increments the stored NG count, then reads it back and
        /// compares it with LeakNgLockCount. For example, with a threshold of 3 and a stored count
        /// of 2, the update makes it 3 and every channel is locked. The warning tip is sent whether
        /// or not a lock happened.
        /// </summary>
        private void SaveLockChl()
        {
            if (_startMode != Common.SystemSet.StartMode.老化柜阳狮1Pack自动项目)
                return;
            UpdateLeakNGCount();
            int NGCount = GetDevNgCount();
            int LockNgCount = _LeakNgLockCount;
            if (NGCount >= LockNgCount)
            {
                foreach (Common.Channel chl in listChl)
                {
                    Common.Channel c = _client.LookForChl(deviceType, devID, chl.UnitID, chl.ChlID);
                    if (c != null)
                    {
                        c.ChlLockReason = Resource.Resource.leakRateNGLock;
                    }
                    // Each channel's lock is saved separately, with a 100 ms pause between saves.
                    // The reason is also set on the client's own channel object when one is found.
                    Network.ChlLock.SaveLockCSV(_client, _client.SvrIP, deviceType, (ushort)devID, (int)chl.UnitID, (int)chl.ChlID, "连续三次测漏NG锁定通道");
                    Thread.Sleep(100);
                }
            }

            SendTip(string.Format(Resource.Resource2.fixDev, FixID, devID), true);
        }

        /// <summary>
        /// IF NOT EXISTS makes this safe to call before every read. fix_id is the key, and both
        /// columns are unsigned TINYINT, so ids and counts stay within 0–255.
        /// </summary>
        private void CreateLeakNGCount()
        {
            try
            {
                string SqlCreateLeakNGCount = "CREATE TABLE IF NOT EXISTS LeakNGCount ( `fix_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`ng_count` tinyint(1) unsigned DEFAULT '0',PRIMARY KEY(`fix_id`)) ENGINE = InnoDB;";
                Common.MySqlHelper.ExecuteNonQuery(_client.SvrIP, SqlCreateLeakNGCount);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only for 老化柜阳狮1Pack自动项目. A finished run resets the count to 0, and a failure raises it
        /// by one. When no row exists, or the read failed, it inserts a count of 1 whatever bFinish
        /// is.
        /// </summary>
        private void UpdateLeakNGCount(bool bFinish = false)
        {
            if (_startMode != Common.SystemSet.StartMode.老化柜阳狮1Pack自动项目)
                return;

            string strSql = string.Empty;
            int NGCount = GetDevNgCount();
            if (NGCount < 0)
            {
                strSql = "insert into LeakNGCount (fix_id,ng_count) values (" + FixID.ToString() + ", 1)";
            }
            else
            {
                if (bFinish)
                {
                    strSql = "update LeakNGCount set ng_count = 0 where fix_id = " + FixID;
                }
                else
                {
                    strSql = "update LeakNGCount set ng_count = " + (NGCount + 1) + " where fix_id = " + FixID;
                }
            }
            Common.MySqlHelper.ExecuteNonQuery(_client.SvrIP, strSql);
        }
        #endregion
    }
}
