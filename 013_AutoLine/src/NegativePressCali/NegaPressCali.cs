/*
 * Runs one negative-pressure or flow check on a fixture and shows the readings in a small window.
 * Start launches RunSteps on a background thread. It powers the tool, connects, and waits for the
 * receive side to move the step on. Then it closes the press bed, opens high vacuum, polls until
 * SelectSaveType has stored readings, closes vacuum and judges them. PowerRemoval always shuts the
 * valves and power. PLC and meter operations are virtual with 3PT defaults; subclasses override
 * them and call UpdateStatus and SelectSaveType from their handlers. _dicValues, guarded by
 * _lockValues, is shared by the worker, the receive side and a one-second UI refresh thread, and
 * failure travels through _bFail and Result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Interface.LeakRate;

namespace AutoLine
{
    /// <summary>
    /// 负压/流量检测窗口的基类: 连接负压(流量)工装, 压床、阀门控制由子类按各自的 PLC 布局实现,
    /// 测试流程(STEP_NO)、取值保存、结果判断在这里
    /// </summary>
    // Base of the windows in AutoLine.NegativePressCali; FixtureStatus.cs uses it unqualified in namespace AutoLine
    public class NegaPressCali : Form
    {
        /// <summary>
        /// 测试步骤
        /// </summary>
        // The subclasses use TestNetwork, BLOCK_OpenHigh, FlowRate_OpenHigh, PowerRemoval; None/End mark idle and done
        public enum STEP_NO
        {
            None,
            TestNetwork,//连接工装: 工装回"开始"后转到读值步骤
            BLOCK_OpenHigh,//负压检测: 开高真空, 读各通道负压
            FlowRate_OpenHigh,//流量检测: 开高真空, 读各通道流量
            PowerRemoval,//关阀、断工装供电 (出错时直接到这一步)
            End,
        }

        #region 变量
        protected Common.SystemSet.StartMode _startMode;
        protected int _fixIndexInDev;
        protected AutoLineSysConfig _config;
        protected Network.Client _client;
        protected string _strIP = "";

        /// <summary>流量检测(true)或负压检测(false); 自动线流量检测前置 true</summary>
        public bool bFlowRate;

        /// <summary>
        /// Written by the worker thread and read from others, hence volatile.
        /// </summary>
        private volatile bool _isAuto;
        /// <summary>
        /// The run's failure flag; WaitFor and RunSteps check it to stop early and skip the
        /// remaining stages.
        /// </summary>
        private volatile bool _bFail;
        private Thread _workThread;
        private Thread _timeThread;
        private string _strFilePath;
        private readonly object _lockValues = new object();
        /// <summary>每一步读到的各通道值 (SelectSaveType 按当前步骤存)</summary>
        private readonly Dictionary<STEP_NO, double[]> _dicValues = new Dictionary<STEP_NO, double[]>();

        private readonly DataGridView _grid = new DataGridView();
        private readonly TextBox _txtLog = new TextBox();
        private readonly Label _lblStatus = new Label();
        #endregion

        #region 属性
        public AutoLineSysConfig Config { get { return _config; } set { _config = value; } }
        public Network.Client Client { get { return _client; } set { _client = value; } }
        public Common.DevType.type DeviceType { get; set; }
        public ushort DevID { get; set; }
        public int FixID { get; set; }
        public int FixIndexInDev { get { return _fixIndexInDev; } set { _fixIndexInDev = value; } }
        /// <summary>
        /// Looked up on every access; null when there is no client or LookForDev finds no device.
        /// </summary>
        public Common.Device Dev { get { return _client == null ? null : _client.LookForDev(DeviceType, DevID); } }
        public STEP_NO currentState { get; protected set; }
        public N2Define.DPL_CALI_ERR_CODE Result { get; set; }
        /// <summary>测试线程在跑</summary>
        public bool IsRunning { get { return _workThread != null && _workThread.IsAlive; } }
        /// <summary>本次测试已走完 (结果在 Result)</summary>
        public bool IsFinished { get { return currentState == STEP_NO.End; } }
        #endregion

        /// <summary>工装供电前, 告诉中位机工装 IP 对应的夹具号</summary>
        public event Action<string, int> ZWJIPToFixID;
        /// <summary>工装供电/断电 (IP, 是否供电, 起始, 掩码)</summary>
        public event Action<string, bool, int, int> ToolSupply;

        public NegaPressCali(Common.SystemSet.StartMode startMode)
        {
            _startMode = startMode;
            // Result starts as SUCCESS and failures only overwrite it; UpdateStatus replaces
            // SUCCESS with Other1 when no specific code was set.
            Result = N2Define.DPL_CALI_ERR_CODE.SUCCESS;
            Text = "负压检测";
            ClientSize = new Size(640, 480);
            _lblStatus.Dock = DockStyle.Top;
            _lblStatus.Height = 24;
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _txtLog.Dock = DockStyle.Bottom;
            _txtLog.Height = 160;
            _txtLog.Multiline = true;
            _txtLog.ReadOnly = true;
            _txtLog.ScrollBars = ScrollBars.Vertical;
            // The last control added docks first, so the label takes the top, the log box the
            // bottom, and the grid fills what remains.
            Controls.Add(_grid);
            Controls.Add(_txtLog);
            Controls.Add(_lblStatus);
            // MiniCell reopens the window from the menu, so closing only hides it
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }

        #region 自动线调用
        /// <summary>
        /// 自动线启动一次检测 (ip: 工装地址)
        /// </summary>
        public void Start(string ip)
        {
            // A second call while the worker thread is alive is ignored, so each window runs one
            // check at a time.
            if (IsRunning)
                return;
            _strIP = string.IsNullOrWhiteSpace(ip) ? "127.0.0.1" : ip;//同 FRFrockIP 的说明: 空时用本机
            _isAuto = true;
            // Clearing matters because the polling loop stops as soon as GetValues finds this
            // step's entry; stale values from an earlier run would end it at once.
            lock (_lockValues)
                _dicValues.Clear();
            // Null makes CreartGridSerializeFilse build a new timestamped path for this run.
            _strFilePath = null;
            _bFail = false;
            Result = N2Define.DPL_CALI_ERR_CODE.SUCCESS;
            currentState = STEP_NO.None;
            // A background thread does not keep the process alive on exit.
            _workThread = new Thread(RunSteps) { IsBackground = true, Name = "NegaPressCali" + FixID };
            _workThread.Start();
        }

        /// <summary>
        /// 启动界面刷新线程 (每次打开窗口都会调用, 只起一个)
        /// </summary>
        public void StartOnTimeThread()
        {
            if (_timeThread != null && _timeThread.IsAlive)
                return;
            _timeThread = new Thread(() =>
            {
                // The timed thread keeps the readings on screen up to date
                while (!IsDisposed)
                {
                    try
                    {
                        // A refresh is queued only while the window has a handle and is visible; a
                        // hidden window skips it, and the loop ends once the form is disposed.
                        if (IsHandleCreated && Visible)
                            BeginInvoke(new Action(RefreshGrid));
                    }
                    catch (Exception ex)
                    {
                        // Any exception is logged and the loop keeps going.
                        LogFile.LogErr(ex.ToString());
                    }
                    Thread.Sleep(1000);
                }
            }) { IsBackground = true, Name = "NegaPressCaliTime" + FixID };
            _timeThread.Start();
        }
        #endregion

        #region 流程
        // The step order follows the replies (Start reply -> BLOCK_OpenHigh/FlowRate_OpenHigh, bad frame -> PowerRemoval)
        private void RunSteps()
        {
            try
            {
                UpdateStatus(STEP_NO.TestNetwork, Common.Resource.Resource.tcpSendConnCmd, true);
                // If the tool cannot be powered, Fail sets _bFail, so every later stage is skipped
                // and only the shutdown in finally runs.
                if (!WorkSupply(true))
                {
                    Fail(N2Define.DPL_CALI_ERR_CODE.Other1, Common.Resource.Resource.WorkSupplyTip1);
                }
                else
                {
                    // Listening is restarted only when IsConnBreak reports a broken link; the base
                    // version always reports one.
                    if (IsConnBreak())
                        StartLinstening();
                    // The wait below polls every 100 ms, 300 times for 30 s. It returns false
                    // early if a handler has already failed the run.
                    SendConnCmd();
                    // the tool answers "start" and the receive handler moves the step on; 30 s without it is a network error
                    if (!WaitFor(() => currentState != STEP_NO.TestNetwork, 30))
                        Fail(N2Define.DPL_CALI_ERR_CODE._310_NegaCaliInt_errNoReadIntP, Common.Resource.Resource.dataPackStructErr);
                }

                // UpdateStatus with ok false sets _bFail, including calls from subclass handlers
                // on other threads, so the flag is checked again before each stage.
                if (!_bFail)
                {
                    // bFlowRate picks the step key under which readings are stored and looked up,
                    // so it must be set before Start.
                    STEP_NO readStep = bFlowRate ? STEP_NO.FlowRate_OpenHigh : STEP_NO.BLOCK_OpenHigh;
                    UpdateStatus(readStep, Common.Resource.Resource.highVacuum, true);
                    // the bed must be pressed before vacuum: SendBedOpenCloseCtrl(false) closes it
                    if (!IsPressBedClosed(Dev))
                    {
                        SendBedOpenCloseCtrl(false);
                        // Same 30 s poll, on the PLC status; if the bed never reports pressed,
                        // vacuum is not opened.
                        if (!WaitFor(() => IsPressBedClosed(Dev), 30))
                            Fail(N2Define.DPL_CALI_ERR_CODE.Other1, Common.Resource.Resource.close);
                    }
                    if (!_bFail)
                    {
                        OutPrintStr(OpenHighVacuum());
                        // up to 10 reads 1 s apart, until the reply handler has stored this step's values
                        for (int i = 0; i < 10 && !_bFail && GetValues(readStep) == null; i++)
                        {
                            // Each pass asks the meter again. The loop ends when a handler stores
                            // values for readStep, after 10 tries, or on failure, so it spends at
                            // most about 10 s.
                            SendGetFPressCmd();
                            Thread.Sleep(1000);
                        }
                        // High vacuum is closed before judging, whether or not values arrived.
                        OutPrintStr(CloseHighVacuum());
                        if (!_bFail)
                            Judge(readStep);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception keeps any specific failure code already set and otherwise records
                // Other1; the finally block still shuts everything down.
                LogNegaPress.LogError("负压检测异常：" + ex.Message);
                if (Result == N2Define.DPL_CALI_ERR_CODE.SUCCESS)
                    Result = N2Define.DPL_CALI_ERR_CODE.Other1;
            }
            finally
            {
                PowerRemoval();
            }
        }

        /// <summary>
        /// 判断读到的值: 没读到为 310; 负压检测时超出 NegativePressureSetMin..Max 为负压不良
        /// </summary>
        // Config NegativePressureSetMin/Max are the negative-pressure range; a range with Max <= Min is not set
        private void Judge(STEP_NO readStep)
        {
            double[] values = GetValues(readStep);
            if (values == null)
            {
                Fail(N2Define.DPL_CALI_ERR_CODE._310_NegaCaliInt_errNoReadIntP, Common.Resource.Resource.dataPackDataLenExcept);
                return;
            }
            // Only negative-pressure readings are range-checked. Flow readings, a missing config,
            // or a range not set all pass once values exist.
            if (readStep != STEP_NO.BLOCK_OpenHigh || _config == null || _config.NegativePressureSetMax <= _config.NegativePressureSetMin)
                return;
            // Every channel is checked and each bad one calls Fail with its own message, so all
            // are logged. For example, with range -90..-80, a reading of -75 on channel 3 fails as
            // "CH3: -75 (-90~-80)".
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] < _config.NegativePressureSetMin || values[i] > _config.NegativePressureSetMax)
                {
                    Fail(N2Define.DPL_CALI_ERR_CODE.DPL_CALI_ERR_CODE_NN000001_NEGAPRESS,
                        string.Format("CH{0}: {1} ({2}~{3})", i + 1, values[i], _config.NegativePressureSetMin, _config.NegativePressureSetMax));
                }
            }
        }

        /// <summary>
        /// 收尾: 关阀、断工装供电、断开工装、自动时存文件
        /// </summary>
        private void PowerRemoval()
        {
            try
            {
                // Fail may already have entered this step; otherwise the step is recorded as OK or
                // failed according to _bFail.
                if (currentState != STEP_NO.PowerRemoval)
                    UpdateStatus(STEP_NO.PowerRemoval, GetTime(), !_bFail);
                // Low vacuum and positive pressure are closed here and high vacuum in RunSteps;
                // SendBedCtrl sends a command only when the PLC shows a different state.
                CloseLowVacuum();
                ClosePositivePressure();
                WorkSupply(false);
                StopConn();
                // 自动模式不每次保存文件, 测试完成统一保存 (FlowRate3PT 的说明)
                if (IsAuto())
                    CreartGridSerializeFilse();
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("负压检测收尾异常：" + ex.Message);
            }
            finally
            {
                // Clearing _isAuto and setting End come last, so IsFinished turns true only after
                // the shutdown and the file save.
                _isAuto = false;
                currentState = STEP_NO.End;
                OutPrintStr(string.Format("{0} {1}", GetTime(), Result));
            }
        }

        /// <summary>
        /// The code is set before UpdateStatus, so UpdateStatus sees a Result other than SUCCESS
        /// and keeps it instead of writing Other1.
        /// </summary>
        private void Fail(N2Define.DPL_CALI_ERR_CODE code, string msg)
        {
            Result = code;
            UpdateStatus(STEP_NO.PowerRemoval, msg, false);
        }

        private bool WaitFor(Func<bool> cond, int seconds)
        {
            // Checks every 100 ms, seconds × 10 times; a failure flagged meanwhile ends the wait
            // with false, as does the timeout, and with 0 seconds it returns false without
            // checking.
            for (int i = 0; i < seconds * 10; i++)
            {
                if (_bFail)
                    return false;
                if (cond())
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }
        #endregion

        #region 给子类用
        /// <summary>
        /// 进入某一步并记录; ok 为 false 时本次检测失败(结果未定时记为 Other1)
        /// </summary>
        protected void UpdateStatus(STEP_NO step, string msg, bool ok)
        {
            // The step is set first, so a handler that calls this with the next step is what
            // releases the TestNetwork wait in RunSteps.
            currentState = step;
            if (!ok)
            {
                _bFail = true;
                if (Result == N2Define.DPL_CALI_ERR_CODE.SUCCESS)
                    Result = N2Define.DPL_CALI_ERR_CODE.Other1;
            }
            string str = string.Format("[{0}] {1}", step, msg);
            if (ok)
                LogFile.LogHit(str);
            else
                LogNegaPress.LogError(str);
            // The label update is marshalled to the UI thread and dropped if the window has no
            // handle yet.
            SetUi(() => _lblStatus.Text = str);
        }

        protected string GetTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 输出到窗口下方的信息框
        /// </summary>
        protected void OutPrintStr(string str)
        {
            if (string.IsNullOrEmpty(str))
                return;
            string line = string.Format("{0} {1}\r\n", DateTime.Now.ToString("HH:mm:ss"), str);
            SetUi(() =>
            {
                // Once the log box passes 60000 characters it is cleared, so long runs keep only
                // recent lines.
                if (_txtLog.TextLength > 60000)
                    _txtLog.Clear();
                _txtLog.AppendText(line);
            });
        }

        /// <summary>自动线启动的检测 (手动打开窗口时为 false)</summary>
        protected bool IsAuto()
        {
            return _isAuto;
        }

        /// <summary>
        /// 按当前步骤保存各通道值
        /// </summary>
        protected void SelectSaveType(double[] values, STEP_NO state)
        {
            // Null readings are ignored and leave any earlier entry for the step in place.
            if (values == null)
                return;
            // A copy is stored so later changes to the caller's array do not alter the saved
            // readings; a second call for the same step replaces the first.
            lock (_lockValues)
                _dicValues[state] = (double[])values.Clone();
            OutPrintStr(string.Format("{0}: {1}", state, string.Join(", ", values)));
        }

        /// <summary>
        /// Returns null until SelectSaveType has stored values for the step; RunSteps and Judge
        /// treat null as not read yet.
        /// </summary>
        private double[] GetValues(STEP_NO state)
        {
            lock (_lockValues)
            {
                double[] values;
                return _dicValues.TryGetValue(state, out values) ? values : null;
            }
        }

        /// <summary>
        /// 把表格(各步骤各通道值)存为 NPSavePath\夹具_时间\夹具_时间.NePC (一个文件夹一个 *.NePC, 历史窗口按此读取)
        /// </summary>
        protected void CreartGridSerializeFilse()
        {
            try
            {
                // The path is fixed on the first save of a run, so later saves in that run
                // overwrite one file; FixID 3 gives a folder and file both named 3_ followed by
                // yyyyMMddHHmmss.
                if (_strFilePath == null)
                {
                    // Falls back to D:\负压工装 when there is no config or NPSavePath is blank.
                    string strRoot = _config == null || string.IsNullOrWhiteSpace(_config.NPSavePath) ? "D:\\负压工装" : _config.NPSavePath;
                    string strName = string.Format("{0}_{1}", FixID, DateTime.Now.ToString("yyyyMMddHHmmss"));
                    _strFilePath = Path.Combine(Path.Combine(strRoot, strName), strName + ".NePC");
                }
                // Creates the folder if it does not exist; a write error is only logged and does
                // not reach the caller.
                Directory.CreateDirectory(Path.GetDirectoryName(_strFilePath));
                File.WriteAllText(_strFilePath, GridText(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogNegaPress.LogError("负压文件保存异常：" + ex.Message);
            }
        }

        /// <summary>表头为步骤名, 一行一个通道, Tab 分隔</summary>
        private string GridText()
        {
            lock (_lockValues)
            {
                StringBuilder sb = new StringBuilder();
                // Columns follow the enum order of the stored steps, not the order in which they
                // were read.
                List<STEP_NO> steps = _dicValues.Keys.OrderBy(k => k).ToList();
                sb.AppendLine("CH\t" + string.Join("\t", steps));
                // The row count is the longest array, and shorter columns get empty cells;
                // BLOCK_OpenHigh with 4 values gives the header "CH\tBLOCK_OpenHigh" and rows
                // "1\tv1" to "4\tv4".
                int nRows = steps.Count == 0 ? 0 : steps.Max(k => _dicValues[k].Length);
                for (int i = 0; i < nRows; i++)
                {
                    sb.Append(i + 1);
                    foreach (STEP_NO k in steps)
                        sb.Append('\t').Append(i < _dicValues[k].Length ? _dicValues[k][i].ToString() : "");
                    sb.AppendLine();
                }
                return sb.ToString();
            }
        }

        private void RefreshGrid()
        {
            string[] lines = GridText().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
                return;
            string[] head = lines[0].Split('\t');
            // Columns are rebuilt only when their count changes, while rows are replaced on every
            // refresh.
            if (_grid.ColumnCount != head.Length)
            {
                _grid.Columns.Clear();
                foreach (string h in head)
                    _grid.Columns.Add(h, h);
            }
            _grid.Rows.Clear();
            for (int i = 1; i < lines.Length; i++)
                _grid.Rows.Add(lines[i].Split('\t'));
        }

        protected string bytetohex(byte[] msg)
        {
            // Formats the bytes as space-separated hex pairs, so {0x0A, 0xFF} gives "0A FF"; null
            // gives an empty string.
            return msg == null ? "" : BitConverter.ToString(msg).Replace("-", " ");
        }

        protected void SendZWJIPToFixIDEvent(string ip, int fixID)
        {
            // Does nothing when no handler is attached.
            ZWJIPToFixID?.Invoke(ip, fixID);
        }

        protected void SendToolSupplyEvent(string ip, bool bSupply, int nStart, int nMask)
        {
            ToolSupply?.Invoke(ip, bSupply, nStart, nMask);
        }

        private void SetUi(Action act)
        {
            try
            {
                // Calls made before the handle exists or after disposal are dropped silently.
                if (IsDisposed || !IsHandleCreated)
                    return;
                // From a worker thread the action is queued and not waited for.
                if (InvokeRequired)
                    BeginInvoke(act);
                else
                    act();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 设备操作 (子类按各自的 PLC 布局重写)
        // defaults follow the 3PT layout (dev.Plc3PT by fixture index), the one OneKeyVacuum3PT inherits
        protected virtual bool IsPressBedClosed(Common.Device dev)
        {
            // Closed needs the clamp bit set and the release bit clear. With both or neither set,
            // the bed counts as neither closed nor opened, and a null device reads as not closed.
            return dev != null && dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.压紧)
                && !dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.松开);
        }

        protected virtual bool IsPressBedOpened(Common.Device dev)
        {
            return dev != null && !dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.压紧)
                && dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(Common.Device.PlcLY3PTItem.type.松开);
        }

        /// <summary>压床动作 (设备上的夹具号从 1 起)</summary>
        protected virtual void SendBedOpenCloseCtrl(bool isOpen)
        {
            // The fixture index is 0-based here and 1-based on the device, so index 0 goes out as
            // fixture 1.
            _client.SendBedOpenClose(DeviceType, DevID, (byte)(_fixIndexInDev + 1), isOpen);
        }

        protected virtual string OpenHighVacuum()
        {
            return SendBedCtrl(Common.Device.PlcLY3PTItem.type.高真空, Common.PlcStatus.CtrlType.typeEx, Common.Resource.Resource.highVacuum, true);
        }

        protected virtual string CloseHighVacuum()
        {
            return SendBedCtrl(Common.Device.PlcLY3PTItem.type.高真空, Common.PlcStatus.CtrlType.typeEx, Common.Resource.Resource.highVacuum, false);
        }

        protected virtual void OpenLowVacuum()
        {
            SendBedCtrl(Common.Device.PlcLY3PTItem.type.低真空, Common.PlcStatus.CtrlType.typeLvcuum, Common.Resource.Resource.lowVacuum, true);
        }

        protected virtual void CloseLowVacuum()
        {
            SendBedCtrl(Common.Device.PlcLY3PTItem.type.低真空, Common.PlcStatus.CtrlType.typeLvcuum, Common.Resource.Resource.lowVacuum, false);
        }

        protected virtual void OpenPositivePressure()
        {
            SendBedCtrl(Common.Device.PlcLY3PTItem.type.微正压, Common.PlcStatus.CtrlType.typeMicI, Common.Resource.Resource.MicPositivePre, true);
        }

        protected virtual void ClosePositivePressure()
        {
            SendBedCtrl(Common.Device.PlcLY3PTItem.type.微正压, Common.PlcStatus.CtrlType.typeMicI, Common.Resource.Resource.MicPositivePre, false);
        }

        /// <summary>
        /// 阀门控制: 只有状态与要求不同才发指令, 返回提示文字
        /// </summary>
        protected virtual string SendBedCtrl(object sType, Common.PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen)
        {
            // sType must be a boxed PlcLY3PTItem.type; anything else returns the PLC type error
            // text and sends nothing.
            Common.Device.PlcLY3PTItem.type? st = sType as Common.Device.PlcLY3PTItem.type?;
            Common.Device dev = Dev;
            if (st == null)
                return Common.Resource.Resource.plcTypeErr;
            if (dev == null)
                return Common.Resource.Resource.devIsNull;
            string strOpen = bOpen ? Common.Resource.Resource.Open : Common.Resource.Resource.close;
            string str;
            // A command is sent only when the PLC state differs from the request; the returned
            // text says whether a command went out or the valve was already in place.
            if (dev.Plc3PT.ListStatus[_fixIndexInDev].Enable(st.Value) != bOpen)
            {
                str = string.Format(Common.Resource.Resource2.sendBedCtrlTip1, strOpen, strCtrlType);
                _client.SendBedCtrl(DeviceType, DevID, (byte)(_fixIndexInDev + 1), ctrlType, bOpen);
            }
            else
            {
                str = string.Format(bOpen ? Common.Resource.Resource2.sendBedCtrlTip3 : Common.Resource.Resource2.sendBedCtrlTip4, strCtrlType, strOpen);
            }
            OutPrintStr(str);
            return str;
        }

        /// <summary>工装供电: 基类只要求设备在线且有 IP</summary>
        public virtual bool WorkSupply(bool yesOrno)
        {
            Common.Device dev = Dev;
            // Returns true only for a device found by LookForDev with a non-blank IP; nothing is
            // switched here.
            return dev != null && !string.IsNullOrWhiteSpace(dev.IP);
        }

        // the base has no meter link: a window without one (OneKeyVacuum3PT) only drives the valves
        protected virtual void StartLinstening()
        {
            OutPrintStr(Common.Resource.Resource.NotSetNegaCaliIp);
        }

        protected virtual void StopConn()
        {
        }

        /// <summary>
        /// Empty in the base. Without an override nothing moves the step off TestNetwork, so the
        /// connect wait times out after 30 s with code 310.
        /// </summary>
        public virtual void SendConnCmd()
        {
        }

        /// <summary>
        /// Empty in the base, so without an override the read loop requests nothing and uses up its
        /// 10 tries.
        /// </summary>
        public virtual void SendGetFPressCmd()
        {
        }

        public virtual bool IsConnBreak()
        {
            // Always reports a broken link, so RunSteps calls StartLinstening whenever this is not
            // overridden.
            return true;
        }
        #endregion
    }
}
