/*
 * Runs a form that talks over UDP to two cleaning toolings, left and right, each reached at the IP
 * and port typed into the panel, which are loaded from and saved through the AutoLine object's ini
 * store. Connecting opens one Udp socket on _config.UdpPort. Each reply of at least 42 bytes from
 * a current left or right IP is decoded into a ToolCleanConfig kept per IP, and its three live
 * readings are shown in the grid. Every outgoing frame is built by Encode from _config plus a
 * start and a stop value. A one-second timer sends the idle frame to both sides unless a Start or
 * Stop loop is running on its own background thread; those loops resend their command until each
 * tooling's decoded status confirms it, and Stop then writes the final readings to a CSV file.
 */
using AutoLine;
using Common;
using Resource = Common.Resource;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ZwjList;
using System.IO;
using Udp = Network.Udp;

namespace BTS.Manual.ToolClean
{
    public partial class ToolClean : Form
    {
        /// <summary>
        /// Written into the CSV file name and its third column by SaveData; nothing else in this
        /// form reads it.
        /// </summary>
        private int _fixID;                         //层号
        public int FixID
        {
            set { _fixID = value; }
            get { return _fixID; }
        }

        /// <summary>
        /// Replacing the config takes effect on the next use, since Encode, JudgStart, SaveData and
        /// StartLinstening read _config on each call rather than caching its values.
        /// </summary>
        public AutoLineSysConfig Config
        {
            set { _config = value; }
            get { return _config; }
        }

        private AutoLine.AutoLine _autoLine;              //主框体返回类对象 

        /// <summary>
        /// Must be assigned before the form loads: ToolClean_Load reads the saved addresses through
        /// it and a connect writes them back, and neither checks it for null.
        /// </summary>
        public AutoLine.AutoLine autoLine
        {
            get { return _autoLine; }
            set { _autoLine = value; }
        }
       
        /// <summary>
        /// The default instance lets Encode run before Config is set; its UdpPort, parameter values
        /// and ToolCleanBackPath drive the socket, the frames and the file output.
        /// </summary>
        protected AutoLineSysConfig _config = new AutoLineSysConfig();      //全局变量设置

        /// <summary>
        /// Latest decoded status per tooling IP, written by the UDP receive callback and read by
        /// the Start and Stop threads, JudgStart, SaveData and the grid refresh. Only addresses
        /// equal to the current left or right IP text are stored; if both boxes hold the same IP,
        /// both sides share one entry.
        /// </summary>
        private Dictionary<String, ToolCleanConfig> dicToolCleanConfig = new Dictionary<string, ToolCleanConfig>();
        /// <summary>
        /// Created on each connect; StopConn disposes it but leaves the reference in place until
        /// the next connect replaces it.
        /// </summary>
        private Udp ToolCleanUdp;                   //UDP连接

        /// <summary>
        /// Pending timestamped output lines, drained to txtOutput only when OutPrint gets an empty
        /// message, which the timer sends every second.
        /// </summary>
        List<string> listStr = new List<string>();

        /// <summary>
        /// The timer starts here, before any connection, so output flushing begins at once; its
        /// sends are skipped while ToolCleanUdp is still null.
        /// </summary>
        public ToolClean()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            timer.Interval = 1000;
            timer.Enabled = true;
            RefreshLanguage();
        }

        /// <summary>
        /// Overwrites the designer captions with the resource strings, including the three grid
        /// column headers.
        /// </summary>
        public void RefreshLanguage()
        {
            grpOutput.Text = Resource.Resource.MiniText3;
            lblIP.Text = Resource.Resource.leftToolingIp;
            btnStart.Text = Resource.Resource.begin;
            btnStop.Text = Resource.Resource.stop;
            btnOnline.Text = Resource.Resource.online;
            lblToolRight.Text = Resource.Resource.rightToolingIp;
            MenuItemEmpty.Text = Resource.Resource.Clear;
            Text = Resource.Resource.toolingClean;

            colName.HeaderText = Resource.Resource.Name;
            colResult.HeaderText = Resource.Resource.leftTooling;
            colResultRight.HeaderText = Resource.Resource.rightTooling;
        }


        private void btnOnline_Click(object sender, EventArgs e)
        {
            // Only the left IP and port are checked here; nPort and nPortR parse the text later,
            // when frames are sent.
            if (string.IsNullOrWhiteSpace(txtPort.Text) || string.IsNullOrWhiteSpace(txtIP.Text))
            {
                OutPrintStr("工装IP或者端口号为空");
                return;
            } 
            btnLog(btnOnline.Text);
            // The button caption holds the connection state: one value triggers a connect, the
            // other a disconnect, and any other caption does nothing.
            if (btnOnline.Text == "联机")
            {
                btnOnline.Text = "断开";
                // Disposes any previous socket before StartLinstening binds a new one on
                // _config.UdpPort.
                StopConn();
                Enable(false);     //连接控件使能  打开
                StartLinstening(); //开始监听
                // This wait runs on the UI thread before the connect thread starts; Online waits
                // another 500 ms before sending.
                System.Threading.Thread.Sleep(500);
                _threadOnline = new Thread(new ThreadStart(Online));
                _threadOnline.IsBackground = true;
                _threadOnline.Start();
                // Addresses are saved only here, so edits persist only after a connect is
                // attempted.
                SaveToolIPPort();
            }
            else if (btnOnline.Text == "断开")
            {
                btnOnline.Text = "联机";
                Enable(true);     //连接控件使能  关闭
                StopConn();
                // Abort ends any running connect, Start or Stop loop; Online catches the resulting
                // ThreadAbortException and logs it as an interruption.
                if (_threadOnline != null && _threadOnline.IsAlive)
                {
                    _threadOnline.Abort();
                    _threadOnline = null;
                }
                if (_threadStart != null && _threadStart.IsAlive)
                {
                    _threadStart.Abort();
                    _threadStart = null;
                }
                if (_threadStop != null && _threadStop.IsAlive)
                {
                    _threadStop.Abort();
                    _threadStop = null;
                }
                // Clearing both flags lets timer_Tick resume its idle sends.
                bStartStopL = false;
                bStartStopR = false;
            }
        }

        private Thread _threadOnline;
        private Thread _threadStart;
        private Thread _threadStop;

        /// <summary>
        /// These read the text boxes on every use; nPort and nPortR throw FormatException when the
        /// text is empty or not a number.
        /// </summary>
        private string toolIP { get { return txtIP.Text; } }
        private int nPort { get { return int.Parse(txtPort.Text); } }
        private string toolIPR { get { return txtRightIP.Text; } }
        private int nPortR { get { return int.Parse(txtRightPort.Text); } }
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Each click starts a new background thread; the field keeps only the latest one,
            // which is the one a disconnect aborts.
            _threadStart = new Thread(new ThreadStart(Start));
            _threadStart.IsBackground = true;
            _threadStart.Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            _threadStop = new Thread(new ThreadStart(Stop));
            _threadStop.IsBackground = true;
            _threadStop.Start();
        }

        /// <summary>
        /// True while the Start or Stop loop still waits on the left (L) or right (R) tooling;
        /// while either is true the timer sends nothing.
        /// </summary>
        bool bStartStopL = false;
        bool bStartStopR = false;

        /// <summary>
        /// Runs every second on the UI thread: first flushes buffered output, then, when no Start
        /// or Stop loop is active, sends the idle frame Encode(0, 0) to the left then the right
        /// tooling. The two 100 ms sleeps pause the form while they run.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // A null message makes OutPrint only flush listStr, so lines queued by other
                // threads appear here.
                OutPrintStr(null);
                if (!bStartStopL && !bStartStopR)
                {
                    if (ToolCleanUdp != null)
                    {
                        ToolCleanUdp.Send(this.Encode(0, 0), toolIP, nPort);
                        Thread.Sleep(100);
                    }
                    if (ToolCleanUdp != null)
                    {
                        ToolCleanUdp.Send(this.Encode(0, 0), toolIPR, nPortR);
                        Thread.Sleep(100);
                    }
                }
            }
            catch(Exception ex)
            {
                // A parse error in a port box or a send failure lands here each tick and is only
                // logged.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The thread fields are only set to null here, not aborted; all three are started as
        /// background threads.
        /// </summary>
        private void ToolClean_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ToolCleanUdp != null)
            {
                ToolCleanUdp.Dispose();
            }
            if (_threadOnline != null)
            {
                _threadOnline = null;
            }           
            if (_threadStart != null)
            {
                _threadStart = null;
            }            
            if (_threadStop != null)
            {
                _threadStop = null;
            }
        }

        private void ToolClean_Load(object sender, EventArgs e)
        {
            // FlushUpdateGridView addresses these rows by index 0, 1 and 2, so the order here
            // decides which reading lands in which row; the right column starts empty.
            dataGridViewToolClean.Rows.Add("实时浓度", "");
            dataGridViewToolClean.Rows.Add("实时流量", "");
            dataGridViewToolClean.Rows.Add("实时DEC浓度", "");
            // Runs after the designer defaults are set, so the saved addresses replace them.
            SetToolIPPort();
        }

        /// <summary>
        /// Runs on a background thread. After JudgStart passes, both flags are set so the timer
        /// stops its idle sends; then every second the start frame Encode(1, 0) goes to each side
        /// that has a status entry, and once a side's latest status reports AutoRun equal to 1 it
        /// also gets the idle frame and its flag is cleared. The loop ends when both flags are
        /// clear.
        /// </summary>
        private void Start()
        {
            try
            {
                // Returns with the flags untouched, so the timer keeps sending idle frames.
                if (!JudgStart())
                {
                    return;
                }
                bStartStopL = true;
                bStartStopR = true; 
                OutPrintStr("开始发送启动信号");
                System.Threading.Thread.Sleep(100);
                while (true)
                {
                    byte[] start = this.Encode(1, 0);
                    byte[] stop = this.Encode(0, 0);
                    // AutoRun comes from whatever status the receive callback stored last, so
                    // confirmation arrives only as new replies are decoded between passes.
                    if (dicToolCleanConfig.ContainsKey(txtIP.Text))
                    {
                        OutPrintStr("左工装开始命令：" + BitConverter.ToString(start));
                        ToolCleanUdp.Send(start, toolIP, nPort);
                        if (dicToolCleanConfig[txtIP.Text].AutoRun == 1)
                        {
                            OutPrintStr("左工装启动状态-自动运转中，停止发送启动信号");
                            OutPrintStr("左工装停止发送开始：" + BitConverter.ToString(stop));
                            ToolCleanUdp.Send(stop, toolIP, nPort);
                            bStartStopL = false;
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                    if (dicToolCleanConfig.ContainsKey(txtRightIP.Text))
                    {
                        OutPrintStr("右工装开始命令：" + BitConverter.ToString(start));
                        ToolCleanUdp.Send(start, toolIPR, nPortR);
                        if (dicToolCleanConfig[txtRightIP.Text].AutoRun == 1)
                        {
                            OutPrintStr("右工装启动状态-自动运转中，停止发送启动信号");
                            OutPrintStr("右工装停止发送开始：" + BitConverter.ToString(stop));
                            ToolCleanUdp.Send(stop, toolIPR, nPortR);
                            bStartStopR = false;
                        }
                    }
                    
                    if (!bStartStopL && !bStartStopR) { break; }
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                // Clearing both flags after any failure lets the timer resume idle sends.
                bStartStopL = false;
                bStartStopR = false;
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Mirrors Start with the stop frame Encode(0, 1) and the StopRun word, but without the
        /// JudgStart check; when both sides have confirmed, SaveData records their final readings.
        /// </summary>
        private void Stop()
        {
            try
            {               
                // Set before the first send so the timer's idle frame does not interleave with the
                // stop frames.
                bStartStopL = true;
                bStartStopR = true; 
                OutPrintStr("开始发送停止信号");
                while (true)
                {
                    byte[] start = this.Encode(0, 1);
                    byte[] stop = this.Encode(0, 0);
                    if (dicToolCleanConfig.ContainsKey(txtIP.Text))
                    {
                        OutPrintStr("左工装停止命令：" + BitConverter.ToString(start));
                        ToolCleanUdp.Send(start, toolIP, nPort);
                        if (dicToolCleanConfig[txtIP.Text].StopRun == 1)
                        {
                            OutPrintStr("左工装停止状态-停止流程中，停止发送停止信号");
                            OutPrintStr("左工装停止发送停止命令：" + BitConverter.ToString(stop));
                            ToolCleanUdp.Send(stop, toolIP, nPort);
                            bStartStopL = false;
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                    if (dicToolCleanConfig.ContainsKey(txtRightIP.Text))
                    {
                        OutPrintStr("右工装停止命令：" + BitConverter.ToString(start));
                        ToolCleanUdp.Send(start, toolIPR, nPortR);
                        if (dicToolCleanConfig[txtRightIP.Text].StopRun == 1)
                        {
                            OutPrintStr("右工装停止状态-停止流程中，停止发送停止信号");
                            OutPrintStr("右工装停止发送停止命令：" + BitConverter.ToString(stop));
                            ToolCleanUdp.Send(stop, toolIPR, nPortR);
                            bStartStopR = false;
                        }
                    }                  

                    // Both flags are cleared only inside the ContainsKey branches above, so both
                    // status entries normally exist when SaveData indexes them.
                    if (!bStartStopL && !bStartStopR) { SaveData(); break; }

                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                bStartStopL = false;
                bStartStopR = false;
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Allows a start only when status has been decoded for both tooling IPs and every
        /// parameter each tooling reports equals the matching _config value, checked in the order
        /// below; the first mismatch shows a message with the configured, left and right values and
        /// returns false. Values are compared with exact equality.
        /// </summary>
        private bool JudgStart()
        {
            // The map is only ever initialized, never set to null in this form, so in practice
            // this branch fires when no reply has been decoded yet.
            if (dicToolCleanConfig == null || dicToolCleanConfig.Count == 0)
            {
                MessageBox.Show(Resource.Resource.plcRetParaNull, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!dicToolCleanConfig.ContainsKey(txtIP.Text))
            {
                MessageBox.Show(Resource.Resource.leftToolingRetParaNull, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!dicToolCleanConfig.ContainsKey(txtRightIP.Text))
            {
                MessageBox.Show(Resource.Resource.rightToolilngRetParaNull, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ToolCleanConfig left = dicToolCleanConfig[txtIP.Text];
            ToolCleanConfig right = dicToolCleanConfig[txtRightIP.Text];
            // For example, a configured CleanTime of 30 with the left tooling reporting 30 and the
            // right 25 fails here, and the message shows 30, 30 and 25.
            if (left.CleanTime != _config.CleanTime || right.CleanTime != _config.CleanTime)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat1, _config.CleanTime, left.CleanTime,right.CleanTime),
                    Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.ResidueTime != _config.ResidueTime || right.ResidueTime != _config.ResidueTime)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat2, _config.ResidueTime, left.ResidueTime, right.ResidueTime)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.ResidueTime2 != _config.ResidueTime2 || right.ResidueTime2 != _config.ResidueTime2)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat3, _config.ResidueTime2, left.ResidueTime2, right.ResidueTime2)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.ResidueTime3 != _config.ResidueTime3 || right.ResidueTime3 != _config.ResidueTime3)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat4, _config.ResidueTime3, left.ResidueTime3, right.ResidueTime3)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.DryingTime != _config.DryingTime || right.DryingTime != _config.DryingTime)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat5, _config.DryingTime, left.DryingTime, right.DryingTime)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.CoolWaitTime != _config.CoolWaitTime || right.CoolWaitTime != _config.CoolWaitTime)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat6, _config.CoolWaitTime, left.CoolWaitTime, right.CoolWaitTime)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.AirTightValue != _config.AirTightValue || right.AirTightValue != _config.AirTightValue)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat7, _config.AirTightValue, left.AirTightValue, right.AirTightValue)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.Humidity != _config.Humidity || right.Humidity != _config.Humidity)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat8, _config.Humidity, left.Humidity, right.Humidity)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.FlowValue != _config.FlowValue || right.FlowValue != _config.FlowValue)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat9, _config.FlowValue, left.FlowValue, right.FlowValue)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.DECValue != _config.DECValue || right.DECValue != _config.DECValue)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat10, _config.DECValue, left.DECValue, right.DECValue)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.WorkCount != _config.WorkCount || right.WorkCount != _config.WorkCount)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat11, _config.WorkCount, left.WorkCount, right.WorkCount)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (left.ClearBack != _config.ClearBack || right.ClearBack != _config.ClearBack)
            {
                MessageBox.Show(string.Format(Resource.ResourceN.toolCleanSetErrTipFormat12, _config.ClearBack, left.ClearBack, right.ClearBack)
                    , Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            return true;
        }


        /// <summary>
        /// 控件使能
        /// </summary>
        /// <param name="bEnable">是否使能</param>
        private void Enable(bool bEnable)
        {
            // Disabled while connected so the addresses used by sends and as status keys stay
            // unchanged from the UI for the session.
            txtIP.Enabled = bEnable;
            txtPort.Enabled = bEnable;
            txtRightIP.Enabled = bEnable;
            txtRightPort.Enabled = bEnable;
             
        }
        
        /// <summary>
        /// Clears only the displayed text; lines still waiting in listStr appear on the next tick.
        /// </summary>
        private void MenuItemEmpty_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOutput == null) return;
                txtOutput.Clear();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 连接控制接收

        #region UDP监听

        /// <summary>
        /// UDP通讯监听
        /// </summary>
        private void StartLinstening()
        {        
            // Replies arrive through ClientAppEvent with the sender's IP as text, which Decode
            // compares with the IP boxes.
            ToolCleanUdp = new Udp(_config.UdpPort);
            ToolCleanUdp.ClientAppEvent += new Udp.appMsg(ToolCleanUDPMonitorUdp);
        }  

        /// <summary>
        /// 工装清洗UDP监听
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="strIP"></param>
        private void ToolCleanUDPMonitorUdp(byte[] msg,string strIP)
        {
            int _nDataLen = 0;
            // Frames shorter than 42 bytes are dropped before Decode, whose last read covers bytes
            // 40 and 41.
            if (!DataPacketJudge(msg, ref _nDataLen)) { return; }
            Decode(msg, strIP);
            // The handler may be raised off the UI thread; updateGridView marshals to it when
            // needed.
            updateGridView();
        }
        #endregion

        #region 中断连接

        /// <summary>
        /// 停止UDP连接
        /// </summary>
        protected void StopConn()
        {
            if (ToolCleanUdp != null)
            {
                // The field is not cleared, so later null checks still see this instance until
                // StartLinstening replaces it.
                ToolCleanUdp.Dispose();
            }
        }
        #endregion

        #region 联机
        /// <summary>
        /// Body of the connect thread; a disconnect may abort it during its sleep, which lands in
        /// the ThreadAbortException handler instead of the error log.
        /// </summary>
        private void Online()
        {
            try
            {
                SendConnCmd();
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("联机：中断线程");
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 发送连接
        /// </summary>
        public void SendConnCmd()
        {
            // The connect command is the same idle frame the timer sends, delivered left then
            // right through SendData.
            System.Threading.Thread.Sleep(500);
            OutPrintStr("UDP通讯--发送连接指令");
            byte[] msg = this.Encode(0, 0);
            OutPrintStr(BitConverter.ToString(msg));
            SendData(msg);
        }
        #endregion

        #region 监听数据判断
        /// <summary>
        /// 工装清洗数据判断
        /// </summary>
        /// <param name="msg">接收的数据</param>
        /// <param name="nDataLen">数据长度</param>
        /// <returns></returns>
        protected bool DataPacketJudge(byte[] msg, ref int nDataLen)
        {
            try
            {
                // BitConverter throws on a null array or one shorter than 2 bytes; the catch below
                // logs that and rejects the frame.
                Int16 _nLen = BitConverter.ToInt16(msg, 0);
                // 42 bytes is the length Decode needs, since it reads 16-bit values up to offset
                // 40.
                if (msg.Length < 42)
                {
                    OutPrintStr("数据长度小于42");
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
        #region 发送数据
         
        /// <summary>
        /// Builds a 34-byte frame of 17 two-byte words, low byte first: the value 32, which equals
        /// the bytes after this first word, a constant 1, the twelve _config parameters in the
        /// order below, then nStart, nStop and a zero. Start sends (1, 0), Stop (0, 1) and every
        /// other send (0, 0). Replies use another layout: the same parameter sequence begins at
        /// byte 10, after the alarm, auto-run and stop-run words.
        /// </summary>
        private byte[] Encode(int nStart,int nStop)
        {
            List<byte> _listData = new List<byte>();
            EncodeValue(32, ref _listData);         //固定报文长度32
            EncodeValue(1, ref _listData);         //固定
            EncodeValue(_config.CleanTime, ref _listData);
            EncodeValue(_config.ResidueTime, ref _listData);
            EncodeValue(_config.ResidueTime2, ref _listData);
            EncodeValue(_config.ResidueTime3, ref _listData);
            EncodeValue(_config.DryingTime, ref _listData);
            EncodeValue(_config.CoolWaitTime, ref _listData);
            EncodeValue(_config.AirTightValue, ref _listData);

            EncodeValue(_config.Humidity, ref _listData);
            EncodeValue(_config.FlowValue, ref _listData);
            EncodeValue(_config.DECValue, ref _listData);
            EncodeValue(_config.ClearBack, ref _listData);

            EncodeValue(_config.WorkCount, ref _listData);
            EncodeValue(nStart, ref _listData);
            EncodeValue(nStop, ref _listData);

            EncodeValue(0, ref _listData);     //备用
            return _listData.ToArray();
        }
        /// <summary>
        /// 编码数据，低位在前高位在后
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="_listData"></param>
        private void EncodeValue(double dValue, ref List<byte> _listData)
        {
            try
            {
                // Splits the value into a low then high byte: 300 gives 300 % 256 = 44 and 300 /
                // 256 = 1.17, truncated to 1, so the bytes print as 2C-01. Any fraction is dropped
                // by the byte casts.
                _listData.Add((byte)(dValue % 256));
                _listData.Add((byte)(dValue / 256));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 解码

        /// <summary>
        /// Builds a fresh status from one reply and replaces any earlier entry for that sender.
        /// BitConverter.ToInt16 uses the machine's byte order, low byte first on little-endian
        /// hardware, matching EncodeValue; bytes 0 to 3 and 34 to 35 are not read here.
        /// </summary>
        private void Decode(byte[] msg,string strIP)
        {
            try
            {
                ToolCleanConfig config = new ToolCleanConfig();
                config.Alarm = BitConverter.ToInt16(msg, 4);
                config.AutoRun = BitConverter.ToInt16(msg, 6);
                config.StopRun =BitConverter.ToInt16( msg, 8);
                config.CleanTime = BitConverter.ToInt16(msg, 10);
                config.ResidueTime = BitConverter.ToInt16(msg, 12);
                config.ResidueTime2 = BitConverter.ToInt16(msg, 14);
                config.ResidueTime3 = BitConverter.ToInt16(msg, 16);
                config.DryingTime = BitConverter.ToInt16(msg, 18);
                config.CoolWaitTime = BitConverter.ToInt16(msg, 20);
                config.AirTightValue = BitConverter.ToInt16(msg, 22);
                config.Humidity = BitConverter.ToInt16(msg, 24);
                config.FlowValue = BitConverter.ToInt16(msg, 26);
                config.DECValue = BitConverter.ToInt16(msg, 28);
                config.ClearBack = BitConverter.ToInt16(msg, 30);
                config.WorkCount = BitConverter.ToInt16(msg, 32);
                config.RealHumidity = BitConverter.ToInt16(msg, 36);
                config.RealFlowValue = BitConverter.ToInt16(msg, 38);
                config.RealDEC = BitConverter.ToInt16(msg, 40);
                // A sender matching neither IP box is dropped; when both boxes hold the same IP,
                // one entry serves both sides.
                if (strIP == txtIP.Text)
                {
                    dicToolCleanConfig[strIP] = config;
                }                
                if(strIP == txtRightIP.Text)
                {
                    dicToolCleanConfig[strIP] = config;
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 发送数据
        /// <summary>
        /// Signature used to re-enter updateGridView on the UI thread.
        /// </summary>
        delegate void FlushGridView();

        /// <summary>
        /// 向左右工装发送数据
        /// </summary>
        /// <param name="btSend"></param>
        private void SendData(Byte[] btSend)
        {
            // Left first, then right after 100 ms; SendConnCmd reaches this only from the connect
            // thread started after StartLinstening created the socket.
            ToolCleanUdp.Send(btSend, toolIP, nPort);
            System.Threading.Thread.Sleep(100);
            ToolCleanUdp.Send(btSend, toolIPR, nPortR);
        }
        #endregion

        #region 打印输出测试信息
        /// <summary>
        /// 打印输出测试信息
        /// </summary>
        /// <param name="str">要打印的字符</param>
        public void OutPrintStr(String str)
        {
            try
            {
                // Callable from any thread: once the window handle exists the call is re-run on
                // the UI thread through Invoke, which blocks the caller until OutPrint returns.
                // Before that, messages are timestamped straight into listStr, which loses its
                // oldest 100 entries each time it reaches 500.
                if (this.IsHandleCreated)
                {
                    if (this.txtOutput.InvokeRequired)
                    {
                        FlushString d = new FlushString(OutPrintStr);
                        this.Invoke(d, new object[] { str });
                    }
                    else
                    {
                        OutPrint(str);
                    }
                }
                else
                {
                    if (listStr == null)
                    {
                        listStr = new List<string>();
                    }
                    // An empty message, the flush signal, has nothing to queue before the handle
                    // exists.
                    if (string.IsNullOrWhiteSpace(str)) return;
                    string strTime = string.Format("[{0}]:", DateTime.Now.ToString());
                    listStr.Add(strTime + str);
                    if (listStr.Count() >= 500)
                    {
                        listStr.RemoveRange(0, 100);
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        delegate void FlushString(String str);

        /// <summary>
        /// 打印信息
        /// </summary>
        /// <param name="strMsg"></param>
        private void OutPrint(String strMsg)
        {
            try
            {
                if (listStr == null)
                {
                    listStr = new List<string>();
                }
                // A null or blank message is the flush signal from timer_Tick: trim old lines,
                // append every queued line followed by a blank line while logging it, then empty
                // the queue. Any other message is only queued, so text shows up on the next tick.
                if (string.IsNullOrWhiteSpace(strMsg))//无输入 只做刷新动作
                {
                    if (txtOutput.Lines.Count()+listStr.Count() >= 500)
                    {
                        // Read-only is lifted only for this deletion and restored right after.
                        txtOutput.ReadOnly = false;
                        txtOutput.SelectionStart = 0;
                        txtOutput.SelectionLength = txtOutput.GetFirstCharIndexFromLine(txtOutput.Lines.Count() +listStr.Count()- 499);
                        txtOutput.SelectedText = string.Empty;
                        txtOutput.ReadOnly = true;
                    }
                    if (listStr.Count> 0)
                    {
                        for (int i = 0; i < listStr.Count; i++)
                        {
                            LogFile.LogHit("工装清洗：" + listStr[i]);
                            txtOutput.AppendText(listStr[i] + "\r\n\r\n");
                        }
                    }
                    listStr.Clear();
                }
                else
                {
                    string strTime = string.Format("[{0}]:", DateTime.Now.ToString());
                    listStr.Add(strTime + strMsg);
                }
                
            }
            catch (Exception ex1)
            {
               LogFile.LogErr("打印输出信息异常：" + ex1.Message);
            }
        }
        #endregion 打印输出测试信息
        /// <summary>
        /// 操作台按键日志信息
        /// </summary>
        /// <param name="strLog"></param>
        private void btnLog(String strLog)
        {
            try
            {
                // Records the caption the button had when clicked, through the same buffered
                // output.
                OutPrintStr(string.Format("操作台--<{0}>", strLog));
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 保存数据
        private void SaveData()
        {
            try
            {
                // Files go under ToolCleanBackPath in a folder named by the current date as
                // yyyyMMdd; for FixID 3 the file name is 3- followed by the date and time to the
                // second, with .csv.
                string path = _config.ToolCleanBackPath + string.Format("\\{0}", DateTime.Now.ToString("yyyyMMdd"));
                if (!Directory.Exists(path))   //判断文件夹是否存在
                {
                    Directory.CreateDirectory(path);  //创建文件夹
                }
                path = path + string.Format("\\{0}-{1}.csv", _fixID, DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
                OutPrintStr(String.Format("保存测试数据{0}", path));
                // Row 1 holds headers, rows 2 and 3 the left and right tooling's IP, FixID and
                // last live readings. A missing status entry throws KeyNotFoundException, which is
                // logged, and Save is not reached.
                var swCsv = new CsvStreamWriter(path)
                {
                    [1, 1] = "工装",
                    [1, 2] = "工装IP",
                    [1, 3] = "层号",
                    [1, 4] = "实时湿度",
                    [1, 5] = "实时流量",
                    [1, 6] = "实时DEC浓度",

                    [2,1]="左工装",
                    [2,2]=txtIP.Text,
                    [2,3]=_fixID.ToString(),
                    [2,4]= dicToolCleanConfig[txtIP.Text].RealHumidity.ToString(),
                    [2,5]=dicToolCleanConfig[txtIP.Text].RealFlowValue.ToString(),
                    [2,6]= dicToolCleanConfig[txtIP.Text].RealDEC.ToString(),
                    [3,1]="右工装",
                    [3,2]=txtRightIP.Text,
                    [3,3]=_fixID.ToString(),
                    [3,4]= dicToolCleanConfig[txtRightIP.Text].RealHumidity.ToString(),
                    [3,5]=dicToolCleanConfig[txtRightIP.Text].RealFlowValue.ToString(),
                    [3,6]= dicToolCleanConfig[txtRightIP.Text].RealDEC.ToString(),

                };
                swCsv.Save(false);
                OutPrintStr(string.Format("测试数据保存完成"));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region IP端口配置文件
        /// <summary>
        /// 保存IP端口配置文件
        /// </summary>
        private void SaveToolIPPort()
        {
            // Keys match those read by SetToolIPPort; the ports are stored as the raw text.
            _autoLine.WriteIni("ToolCleanIpLeft", toolIP);
            _autoLine.WriteIni("ToolCleanPortLeft", txtPort.Text);
            _autoLine.WriteIni("ToolCleanIpRight", toolIPR);
            _autoLine.WriteIni("ToolCleanPortRight", txtRightPort.Text);
        }

        /// <summary>
        /// 从文件中设置工装的IP和端口
        /// </summary>
        private void SetToolIPPort()
        {
            // The second arguments equal the designer defaults, and the loaded text is not checked
            // here; a bad port fails only when nPort or nPortR parses it.
            txtIP.Text = _autoLine.ReadIniStr("ToolCleanIpLeft", "127.0.0.1");
            txtPort.Text = _autoLine.ReadIniStr("ToolCleanPortLeft", "9600");
            txtRightIP.Text = _autoLine.ReadIniStr("ToolCleanIpRight", "127.0.0.1");
            txtRightPort.Text = _autoLine.ReadIniStr("ToolCleanPortRight", "9601");
        }
        #endregion     
        /// <summary>
        /// One decoded reply: the twelve echoed parameters checked by JudgStart, three live
        /// readings shown in the grid and saved to CSV, and the AutoRun, StopRun and Alarm words.
        /// Each field comes from a signed 16-bit read, though stored as double or int.
        /// </summary>
        private class ToolCleanConfig
        {
            public double AirTightValue { get; set; }
            public double WorkCount { get; set; }
            public double Humidity { get; set; }
            public double CleanTime { get; set; }
            public double DECValue { get; set; }
            public double ClearBack { get; set; }
            public double DryingTime { get; set; }
            public double FlowValue { get; set; }
            public double CoolWaitTime { get; set; }
            public double ResidueTime { get; set; }
            public double ResidueTime2 { get; set; }
            public double ResidueTime3 { get; set; }

            public double RealHumidity { get; set; }
            public double RealFlowValue { get; set; }
            public double RealDEC { get; set; }
            /// <summary>
            /// Start and Stop treat exactly 1 as confirmation; any other value keeps them
            /// resending.
            /// </summary>
            public int AutoRun { get; set; }
            public int StopRun { get; set; }
            public int Alarm { get; set; }
        }

        #region 表格数据刷新

        /// <summary>
        /// 表格数据刷新
        /// </summary>
        private void updateGridView()
        {
            try
            {
                // Re-enters itself through Invoke when called off the UI thread, which blocks the
                // receive callback until the grid is written.
                if (dataGridViewToolClean.InvokeRequired)
                {
                    FlushGridView d = new FlushGridView(updateGridView);
                    this.Invoke(d);
                }
                else
                {
                    FlushUpdateGridView();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void FlushUpdateGridView()
        {
            try
            {
                // A side with no status entry keeps its previous cell values.
                if (dicToolCleanConfig.ContainsKey(txtIP.Text))
                {
                    dataGridViewToolClean.Rows[0].Cells[colResult.Name].Value = dicToolCleanConfig[txtIP.Text].RealHumidity;
                    dataGridViewToolClean.Rows[1].Cells[colResult.Name].Value = dicToolCleanConfig[txtIP.Text].RealFlowValue;
                    dataGridViewToolClean.Rows[2].Cells[colResult.Name].Value = dicToolCleanConfig[txtIP.Text].RealDEC;
                }
                if (dicToolCleanConfig.ContainsKey(txtRightIP.Text))
                {
                    dataGridViewToolClean.Rows[0].Cells[colResultRight.Name].Value = dicToolCleanConfig[txtRightIP.Text].RealHumidity;
                    dataGridViewToolClean.Rows[1].Cells[colResultRight.Name].Value = dicToolCleanConfig[txtRightIP.Text].RealFlowValue;
                    dataGridViewToolClean.Rows[2].Cells[colResultRight.Name].Value = dicToolCleanConfig[txtRightIP.Text].RealDEC;
                }
                
            }
            catch (Exception ex)
            {
                // Errors here go to LogNegaPress rather than LogFile.
                LogNegaPress.LogError("表格刷新异常：" + ex.Message);
            }
        }

        #endregion
    }
}
