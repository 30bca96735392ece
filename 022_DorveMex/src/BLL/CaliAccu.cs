/*
 * Runs the accuracy-check stage of channel calibration: each selected device channel is driven to
 * a series of setpoints, measured by a multimeter (and in the pull modes by an ammeter), and
 * judged against its own reading by DoCalculatePrec. StartPrecisCali is the entry point. It
 * connects the instruments and picks a path per channel from the calibration mode and the tool box
 * range type: a batch path for multi-channel tools, an IGBT path for Modbus tools, or the general
 * single-channel path. It then reruns rows still marked as errors, up to nCranialCount rounds, and
 * exports one summary per box in its finally block. Every finished point goes through
 * EndCaliDateResult into either listCaliGridDate or listSecondCaliGridDate, keyed so that a retest
 * replaces the earlier row. The current channel, tool box, paired channel and current row are kept
 * in fields. Stop reads them to undo the step in progress, and the Sample callbacks read the
 * current row, so each sampling call sets _caliDateTemp first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using static Common.Log;
using Common.Resource;
using Modbus.Device;
using Network;
using Resource = Common.Resource;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;
using ClientSelect = DorveMex.Methods.CaliMethodsEx.ClientSelect;

namespace DorveMex.BLL
{
    /// <summary>
    /// One instance keeps all per-run state in fields: the current channel, tool box, paired
    /// channel, current grid row, retest counts and the per-type error map. Both StartPrecisCali
    /// and StartCaliAccuErrSegm overwrite these fields as they go, and Stop uses whatever they hold
    /// at the moment it is called, so one instance drives one calibration run at a time.
    /// </summary>
    public class CaliAccu
    {
        /// <summary>
        /// Client list used to find the main channel that supplies voltage when auxiliary channels
        /// are checked in MainChl mode; it is also handed to ToolOperation and ChlOperation in the
        /// constructor.
        /// </summary>
        private List<Client>            _listClient;
        /// <summary>
        /// Consulted only when MultiToolMode is set; it then overrides the tool channel taken from
        /// dicDevChlAndToolChlMap.
        /// </summary>
        private ToolMatchup             _toolMatchup = new ToolMatchup();
        private CaliSystemConfig        _configCali;
        private CaliFunction            _caliFunction;
        private ToolOperation           _toolOperation;
        /// <summary>
        /// Task number passed to CaliPeriod.GetAdjustPrec each time the list of check points for a
        /// calibration type is fetched.
        /// </summary>
        private int                     _nTaskID;
        private ITipLog                 _logInfo;
        /// <summary>
        /// Supplies, per box, range index and calibration type, the list of point values that each
        /// type loop walks through; a false return from GetAdjustPrec makes the caller skip that
        /// type.
        /// </summary>
        private CaliPeriod              _caliPeriod;
        private DoSetChlWorkPro         _doSetChlWorkPro;
        /// <summary>
        /// Does the actual sampling into a CaliGridDate and raises the four callbacks wired in the
        /// constructor; its sampling options are copied in at the start of StartPrecisCali.
        /// </summary>
        private Sample                  _sample;
        /// <summary>
        /// Holds the result of the last CalculatePrec call in strError and Err_code, so callers
        /// read those two members right after each call; UpdateInitSeg is called on it before every
        /// sampling.
        /// </summary>
        private DoCalculatePrec         _doCalculatePrec;
        /// <summary>
        /// Occupies, shuts and releases channels, including the paired "mutual" channel variants;
        /// callers log its failures and carry on rather than stop.
        /// </summary>
        private ChlOperation            _chlQccupy;
        private TemperatureCaliTool     _TemperatureCaliTool;

        /// <summary>
        /// Repeating 2-second timer created by InitTimer whose ticks poll every channel in
        /// _listCaliChl; it is stopped at the end of each batch or pull-mode channel and in Stop.
        /// </summary>
        private System.Timers.Timer     timer;
        /// <summary>
        /// Serial ammeter, used instead of _Ammeter_TCP when IsTCPConnect_DLB is false; only the
        /// pull modes create either one.
        /// </summary>
        private AmperemeterConnect      _Ammeter;
        private AmperMeterTCPHelper     _Ammeter_TCP;
        /// <summary>
        /// Channel being measured on the single-channel paths; set right before CaliAccuOneChl /
        /// CaliAccuOneChl_IGBT and per retest row, so Stop can shut and release it.
        /// </summary>
        private CaliChannel             _currCaliChl;
        /// <summary>
        /// Partner channel for the current channel, chosen by the mode rules in StartPrecisCali and
        /// StartCaliAccuErrSegm; in the pull modes it is the channel that sources or sinks the
        /// power while the current channel is measured.
        /// </summary>
        private CaliChannel             _currMutualCaliChl;
        private CailBox                 _currToolBox;
        /// <summary>
        /// Channel list of the current batch run; StartCaliAccuErrSegm reads it to find the
        /// mutual-tool partner when retesting.
        /// </summary>
        private List<CaliChannel>       _currListCaliChl;
        /// <summary>
        /// Partner channel list passed into StartPrecisCali; the pull modes and the 20 V mutual
        /// tool pick the partner for each channel from it.
        /// </summary>
        private List<CaliChannel>       _currListMutualCaliChl;
        /// <summary>
        /// Row currently being sampled. The Sample callbacks return early while it is null, and the
        /// temperature branch of CaliAccuTestOneMultMr samples into this field rather than into its
        /// argument, so callers point it at the row before sampling.
        /// </summary>
        private CaliGridDate            _caliDateTemp;
        /// <summary>
        /// Key is the channel's ToString(), value is how many passes that channel has had: 1 after
        /// StartPrecisCali, plus one per call of StartCaliAccuErrSegm. EndCaliDateResult copies it
        /// into cali_count and throws KeyNotFoundException if the channel was never added. Being a
        /// byte, ++ wraps to 0 after 255 in the default unchecked context.
        /// </summary>
        private Dictionary<string, byte> dicRepeatChl = new Dictionary<string, byte>();
        /// <summary>
        /// Channels polled by TimerUp; always replaced under _lockMutualCaliChl, because the timer
        /// thread enumerates it under the same lock and a change during enumeration would throw.
        /// </summary>
        private List<CaliChannel>       _listCaliChl = new List<CaliChannel>();
        /// <summary>
        /// Guards _listCaliChl between the calibration thread that refills it and the timer thread
        /// that walks it.
        /// </summary>
        private object                  _lockMutualCaliChl = new object();

        /// <summary>
        /// 精度校准方案1或方案2选择
        /// </summary>
        public CaliSystemConfig configCali
        {
            get { return _configCali; }
            set { _configCali = value; }
        }

        /// <summary>
        /// 当前温湿度箱子
        /// </summary>
        public CailBox Tempbox { get; set; }
        /// <summary>
        /// 精度校准更新和数据库数据交互
        /// </summary>

        private List<CaliGridDate> _listCaliGridDate = new List<CaliGridDate>();

        // 记录精度校准列表更新数据
        public List<CaliGridDate> listCaliGridDate
        {
            get { return _listCaliGridDate; }
            set { _listCaliGridDate = value; }
        }// 记录精度校准列表更新数据

        /// <summary>
        /// Selects which result list this pass writes to: eACTFirstCaliErrPass uses
        /// listCaliGridDate, every other value uses listSecondCaliGridDate. It also gates
        /// bErrContin in the precision checks and, together with IsCaliLab, turns on the ALDETOR
        /// extras.
        /// </summary>
        private CailEnum.AutoCaliType _currAccuTestType = CailEnum.AutoCaliType.eACTFirstCaliErrPass;

        public CailEnum.AutoCaliType CurrAccuTestType
        {
            get { return _currAccuTestType; }
            set { _currAccuTestType = value; }
        }

        /// <summary>
        /// Result list used when CurrAccuTestType is anything other than eACTFirstCaliErrPass;
        /// cleared at start only in the tool modes with IsCaliLab and eACTRepeatClear_ALDETOR.
        /// </summary>
        private List<CaliGridDate> _listSecondCaliGridDate = new List<CaliGridDate>();

        public List<CaliGridDate> listSecondCaliGridDate
        {
            get { return _listSecondCaliGridDate; }
            set { _listSecondCaliGridDate = value; }
        }

        /// <summary>
        /// Raised after each row is added or replaced; started with BeginInvoke so the calibration
        /// thread does not wait for the handler, which may therefore run while later rows are being
        /// measured.
        /// </summary>
        public System.Action UpdateEvent;
        /// <summary>
        /// Index in the active result list of the row last written, computed after the insert or
        /// replace so a handler of UpdateEvent can refresh just that row.
        /// </summary>
        private int          _updateLocation;
        public int UpdateLocation
        {
            get { return _updateLocation; }
            set { _updateLocation = value; }
        }

        /// <summary>
        /// Seconds from the start of StartPrecisCali to the end of its finally block, retest rounds
        /// and export included.
        /// </summary>
        private double _totalTime_s;

        public double totalTime_s
        {
            get { return _totalTime_s; }
            set { _totalTime_s = value; }
        }

        /// <summary>
        /// Set when StartPrecisCali begins; it stays DateTime.MinValue until the first run and is
        /// also written into the exported task info as the start time.
        /// </summary>
        private DateTime _startCaliAccuTime = DateTime.MinValue; //开始精度的开始时间
        public DateTime startCaliAccuTime
        {
            get { return _startCaliAccuTime; }
        }

        /// <summary>
        /// Reset to MinValue at the start of each run and set only after the retest rounds
        /// complete, so a run that returns early or throws leaves it at MinValue.
        /// </summary>
        private DateTime _endCaliAccuTime = DateTime.MinValue; //开始精度的结束时间
        public DateTime endCaliAccuTime
        {
            get { return _endCaliAccuTime; }
        }

        /// <summary>
        /// 精度校准阶段更轻量级的显示采样
        /// </summary>
        public event Action<string> actAutoCaliSamp;

        /// <summary>
        /// Raised once per retest round with that round's error rows when OnlyCaliAccuErr is false,
        /// leaving the retest itself to the subscriber; with no subscriber the round only logs.
        /// </summary>
        public event Action<List<CaliGridDate>> actStartCaliAccuErrSegmEvent;

        private string                    _caliAccuExportPath; //临时导出路径
        private MultimeterImp             _Multimeter;  
        /// <summary>
        /// Uploader called by EndCaliDateResult whenever the Token entry read by
        /// CaliRTData_Upload.ReadIni_GetCaliTaskID is non-blank; the constructor does not set it,
        /// so the owner assigns it before such a run.
        /// </summary>
        public CaliRTData_Upload          _caliRTData_Upload;
        /// <summary>
        /// When true and the pass is eACTFirstCaliErrPass, every precision check is made with
        /// bErrContin = true; the ALDETOR extra checks and the Sample pass/fail callback always use
        /// false.
        /// </summary>
        public bool                       _IsToolErrPassCali = false;   //工装错误过滤调零
        /// <summary>
        /// When true, StartPrecisCali empties _dicOneCaliErr at the start of each run; when false,
        /// results from earlier runs keep counting for the ToolErrPassAdjust skip in
        /// CaliAccuOneChl.
        /// </summary>
        public bool                       _IsClearOneCaliErr = true;
        /// <summary>
        /// Copied into Sample at the start of StartPrecisCali together with nMoreSamplInterval and
        /// IsMoreSampling; changing it during a run has no effect until the next start.
        /// </summary>
        public Int32 nMoreSamplCount { get; set; } = 1;//多次数采样次数
        public Int32 nMoreSamplInterval { get; set; } = 150;//多次采样采样间隔ms
        /// <summary>
        /// Chooses how retest rounds run: true calls StartCaliAccuErrSegm directly, false raises
        /// actStartCaliAccuErrSegmEvent instead.
        /// </summary>
        public bool OnlyCaliAccuErr { get; set; } //特殊需求只对错误点进行精度校准

        public string CaliAccuExportPath
        {
            get { return _caliAccuExportPath; }
            set { _caliAccuExportPath = value; }
        }

        /// <summary>
        /// Enables the ALDETOR extras; with it set, StartPrecisCali turns on _repeatAccu_ALDETOR
        /// for lab runs in eACTRepeatClear_ALDETOR and for non-lab runs in eACTFirstCaliErrPass.
        /// </summary>
        private Boolean _CTemplate_ALDETOR = false;

        public bool CTemplate_ALDETOR
        {
            get { return _CTemplate_ALDETOR; }
            set { _CTemplate_ALDETOR = value; }
        }
        /// <summary>
        /// Once set to true by StartPrecisCali it stays true for the life of the instance, since no
        /// code here assigns false. While true, channel 1 gets an extra full-scale point and the
        /// extra ALDETOR sample lists are checked.
        /// </summary>
        private bool _repeatAccu_ALDETOR = false;

        /// <summary>
        /// Per-type result map filled by DoCalculatePrec.CalculatePrec through ref; the key is
        /// BoxCalc.AutoCaliTypeToString of channel, range and type. With ToolErrPassAdjust,
        /// CaliAccuOneChl skips any type whose key is already present.
        /// </summary>
        public Dictionary<string,bool> DicOneCaliErr {
            get { return _dicOneCaliErr; }
            set { _dicOneCaliErr = value; } }//标定点超差记录

        /// <summary>
        /// When true, StartPrecisCali connects the temperature tool at Tempbox.conTempIP before any
        /// channel is measured and returns if that fails.
        /// </summary>
        public bool IsTempcali { get; set; }

        /// <summary>
        /// Lab flag: rows get cali_action 3 when true and 2 when false, and it decides together
        /// with CurrAccuTestType which result list is cleared at start and whether the ALDETOR
        /// extras apply.
        /// </summary>
        public bool IsCaliLab { get; set; }//精度校准1还是精度校准2 

        /// <summary>
        /// Copied into Sample at start; in lab runs EndCaliDateResult also marks each row
        /// IsMoreSampling.
        /// </summary>
        public bool IsMoreSampling { get; set; }//多次采样

        /// <summary>
        /// Builds every helper from the same configuration and log, and subscribes the four Sample
        /// callbacks exactly once. The multimeter is supplied by the caller; this class connects,
        /// configures and stops it but does not create it.
        /// </summary>
        public CaliAccu(List<Client> listClient, CaliSystemConfig nwcaliConfig, Int32 taskID, CaliFunction caliFunction, MultimeterImp multimeter, ITipLog logInfo)
        {
            _configCali = nwcaliConfig;
            _caliFunction = caliFunction;
            _nTaskID = taskID;
            _listClient = listClient;
            _Multimeter = multimeter;
            _toolOperation = new ToolOperation(listClient, nwcaliConfig, _caliFunction, logInfo);
            _logInfo = logInfo;
            _caliPeriod = new CaliPeriod();
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            _sample = new Sample(nwcaliConfig, _caliFunction, logInfo,false,_Multimeter);
            // The two display callbacks format a status text for actAutoCaliSamp; the two fucIsOK
            // callbacks let Sample ask whether a reading already passes.
            _sample.actSampleEvent += _sample_actSampleEvent;
            _sample.actSampleEventForTemp += _sample_actSampleEventForTemp;
            _sample.fucIsOK_show_Meter += _sample_fucIsOK_show_Meter;
            _sample.fucIsOK_show_Meter_Temp += _sample_fucIsOK_show_Meter_Temp;
            _doCalculatePrec = new DoCalculatePrec(nwcaliConfig);
            _chlQccupy = new ChlOperation(nwcaliConfig, listClient, _caliFunction, logInfo);
            _TemperatureCaliTool = new TemperatureCaliTool(_configCali, _logInfo);
        }

        /// <summary>
        /// Undoes whatever step is in progress using the current-state fields. The current channel
        /// and its mutual-tool partner are shut, taken out of calibration and released; the batch
        /// and partner lists are ended the same way; the tool box is told to finish; then the
        /// multimeter, the poll timer and any ammeter are stopped. Each part runs only if its field
        /// is set, so the method can be called before anything has started.
        /// </summary>
        public void Stop()
        {
            if (_currCaliChl != null)
            {
                _chlQccupy.ChlShut(_currCaliChl);
                _caliFunction.ChlEndCali(_currCaliChl.Box, _currCaliChl.ChlID);
                _chlQccupy.Release(_currCaliChl);

                // Mutual tool pairing: channel 2 is paired with channel 1 and every other channel
                // with channel 2, for example current channel 3 gives partner 2.
                if (_currToolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMutualCali)
                {
                    if (_currCaliChl.ChlID == 2)
                    {
                        _chlQccupy.MutualChlShut(_currCaliChl, 1);
                        _caliFunction.ChlEndCali(_currCaliChl.Box, 1);
                        _chlQccupy.Release_caliMutualChl(_currCaliChl, 1);
                    }
                    else
                    {
                        _chlQccupy.MutualChlShut(_currCaliChl, 2);
                        _caliFunction.ChlEndCali(_currCaliChl.Box, 2);
                        _chlQccupy.Release_caliMutualChl(_currCaliChl, 2);
                    }
                }
            }

            if (_currListCaliChl != null)
            {
                foreach (CaliChannel chl in _currListCaliChl)
                {
                    _caliFunction.ChlEndCali(chl.Box, chl.ChlID);
                    _chlQccupy.ChlShut(chl);
                    _chlQccupy.Release(chl);
                }
            }
            if (_currListMutualCaliChl != null)
            {
                foreach (CaliChannel chl in _currListMutualCaliChl)
                {
                    _chlQccupy.ChlShut(chl);
                    _caliFunction.ChlEndCali(chl.Box, chl.ChlID);
                    _chlQccupy.Release(chl);
                }
            }

            // The Modbus branch reads _currCaliChl.ChlID, so it relies on _currCaliChl being set
            // whenever _currToolBox is; both are assigned together before each single-channel call
            // and per retest row.
            if (_currToolBox != null)
            {
                if (_currToolBox.ModbusMaster != null)
                {
                    UInt16 msgWrite = Convert.ToUInt16(_currCaliChl.ChlID);
                    // Writes the current channel ID as a 16-bit value to holding register 40000 of
                    // the tool's Modbus master.
                    _currToolBox.ModbusMaster.WriteSingleRegister(40000, msgWrite);
                }
                else
                {
                    // Without a Modbus master, only the two tool modes have a tool to end; in the
                    // pull modes the tool box is a locally built object.
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                    {
                        _toolOperation.ToolChlEndCali(_currToolBox);
                    } 
                }
            }

            if (_currMutualCaliChl != null)
            {
                _chlQccupy.ChlShut(_currMutualCaliChl);
                _chlQccupy.Release(_currMutualCaliChl);
            }

            if (_Multimeter!=null)
            {
                _Multimeter.Stop();
            }

            if (timer != null)
            {
                timer.Stop();
            }

            // Only the pull modes connect an ammeter, and only one of the two kinds is created,
            // chosen by IsTCPConnect_DLB.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
            {
                if (_configCali.IsTCPConnect_DLB)
                {
                    if (_Ammeter_TCP != null)
                        _Ammeter_TCP.Stop();
                }
                else
                {
                    if (_Ammeter != null)
                        _Ammeter.Stop();
                }
            }
        }

        /// <summary>
        /// Creates a new 2000 ms auto-reset timer whose ticks call TimerUp; callers fill
        /// _listCaliChl under the lock first and stop the timer when the channel or batch is
        /// finished. Setting Enabled already starts it.
        /// </summary>
        private void InitTimer()
        {
            int interval = 2000;
            timer = new System.Timers.Timer(interval);
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Elapsed += new ElapsedEventHandler(TimerUp);
            timer.Start();
        }

        /// <summary>
        /// Runs on a thread-pool thread every 2 s and asks each polled channel for a sample,
        /// discarding the value read. Exceptions are logged here so that one failed request does
        /// not end the polling.
        /// </summary>
        private void TimerUp(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (_listCaliChl.Count > 0)
                {
                    lock (_lockMutualCaliChl)
                    {
                        foreach (CaliChannel chl in _listCaliChl)
                        {
                            CailMessage sample;
                            // Reserve (auxiliary) boxes are read with the auxiliary precision
                            // call; every other box type uses the normal channel sample.
                            if (chl.Box.boxType != CailEnum.BoxType.Reserve)
                            {
                                _caliFunction.GetChlSample(chl.Box, chl.ChlID, out sample);
                            }
                            else
                            {
                                _caliFunction.GetAuxChlSample_Precision(chl.Box, chl.ChlID, out sample);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr("TimerUp Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Reads a key from the BTS section of CaliAssetCode.ini in the configuration directory
        /// with a 1024-character buffer, returning strDefault when the key is absent.
        /// </summary>
        private string ReadIni_AssetCode(string strKey, string strDefault)
        {
            return IniFile.Read(BTS.ConfigDir() + "\\CaliAssetCode.ini", "BTS", strKey, strDefault, 1024);
        }

        /// <summary>
        /// Runs a whole accuracy pass over listCaliChl. In the tool modes listCaliChl must not be
        /// empty and dicToolBox must contain the first channel's key, because that entry picks
        /// between the Mini batch path, the 20 V mutual batch path and the per-channel loop.
        /// dicToolBox is not read in the pull modes, where listMutualCaliChl must supply the
        /// partner channels instead. Any early return still runs the finally block, which exports
        /// what was collected and logs the elapsed time.
        /// </summary>
        public void StartPrecisCali(List<CaliChannel> listCaliChl, Dictionary<string, CailBox> dicToolBox, CailBox multiBox,
            List<CaliChannel> listMutualCaliChl = null)
        {
            _startCaliAccuTime = DateTime.Now;  //精度一开始就开始计时
            _endCaliAccuTime = DateTime.MinValue;
            _totalTime_s = 0;
            // Example: with CTemplate_ALDETOR set, a lab run in eACTRepeatClear_ALDETOR or a
            // non-lab run in eACTFirstCaliErrPass enables the extras, while a lab run in
            // eACTFirstCaliErrPass does not.
            if (_CTemplate_ALDETOR)
            {
                if (IsCaliLab&& _currAccuTestType == CailEnum.AutoCaliType.eACTRepeatClear_ALDETOR)
                {
                    _repeatAccu_ALDETOR = true;//精度校准2
                }
                else if(!IsCaliLab&& _currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass)
                {
                    _repeatAccu_ALDETOR = true;//精度校准1                    
                }

            }
            // Sampling options go to Sample before any channel is touched, so all points of one
            // run use the same settings.
            _sample.IsMoreSampling =IsMoreSampling;
            _sample.nMoreSamplCount = nMoreSamplCount;
            _sample.nMoreSamplInterval = nMoreSamplInterval;
            _sample.RepeatAccu_ALDETOR = _repeatAccu_ALDETOR;
            _sample.CurrAccuTestType = _currAccuTestType;

            try
            {
                _logInfo.SendTip(Leaver.X, Resource.Resource.StartCalibrationAccuracy);
                // Cleared so that every channel measured in this run starts again at pass count 1.
                dicRepeatChl.Clear();
                // The result lists are cleared only for lab runs in the tool modes; in every other
                // case rows stay from earlier runs, and UpdatelistCaliGridDate replaces rows with
                // the same key and appends the rest.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (IsCaliLab)
                    {
                        if (_currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass)
                        {
                            _listCaliGridDate.Clear();
                        }
                        else if (_currAccuTestType == CailEnum.AutoCaliType.eACTRepeatClear_ALDETOR)
                        {
                            _listSecondCaliGridDate.Clear();
                        }
                    }
                }
                // Kept only when _IsClearOneCaliErr is false, in which case types recorded earlier
                // can be skipped by the ToolErrPassAdjust rule.
                if (_IsClearOneCaliErr)
                {
                    _dicOneCaliErr.Clear();
                }
                // Without the multimeter nothing can be measured, so the run stops here; the
                // finally block still exports any rows already in the list.
                if (!_Multimeter.Connect(multiBox))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.IPTcpCantConnect, multiBox.conMultIP));
                    return;
                }
                // The ammeter is needed only for current checks in the pull modes: its connection
                // is made when the default set or CC or DC is selected, and a failed connection
                // ends the run.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCC || _configCali.PrecTypeSel.bDC)
                    {
                        if (_configCali.IsTCPConnect_DLB)
                        {
                            _Ammeter_TCP = new AmperMeterTCPHelper(_configCali);
                            if (!_Ammeter_TCP.Connect())
                            {
                                string mess = string.Format(Resource1.AmmeterConnectFailed,_configCali.IPAddr_DLB);
                                _logInfo.SendTip(Leaver.E, mess);
                                return;
                            }
                            else
                                _sample._Ammeter_TCP = _Ammeter_TCP;
                        }
                        else
                        {
                            _Ammeter = new AmperemeterConnect(_configCali, "", "");

                            if (!_Ammeter.Connect())
                            {
                                string mess = Resource.Resource.AmeterSerialConnectFailed;
                                _logInfo.SendTip(Leaver.E, mess);
                                return;
                            }
                            else
                                _sample._Ammeter = _Ammeter;
                        }
                    }
                }
                // A failed temperature-tool connection returns without a message of its own here.
                if (IsTempcali)
                {
                    if (!_TemperatureCaliTool.Connect(Tempbox.conTempIP))
                    {
                        return;
                    }
                }

                // toolBox stays null in the pull modes; the two tool-type tests below check
                // SelfCali first, so the short-circuit keeps them from reading it.
                CailBox toolBox = null;
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    // The first channel's tool box decides the path for the whole list; a missing
                    // key throws KeyNotFoundException, which the catch below logs.
                    toolBox = dicToolBox[listCaliChl[0].ToString()];
                }

                // A Mini tool in SelfCali measures all channels together; each channel gets pass
                // count 1 before measuring because EndCaliDateResult looks it up.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali &&
                    (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMiniCali))
                {
                    foreach (CaliChannel chl in listCaliChl)
                    {
                        dicRepeatChl[chl.ToString()] = 1;
                    }
                    _currListCaliChl = listCaliChl;
                    CaliAccuAllChl(listCaliChl, toolBox, multiBox);
                }
                else if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali &&
                         (toolBox.RangeType ==
                          CailEnum.eToolRangeType.ToolRange10A10V_20VMutualCali))
                {
                    foreach (CaliChannel chl in listCaliChl)
                    {
                        dicRepeatChl[chl.ToString()] = 1;
                    }
                    _currListCaliChl = listCaliChl;
                    _currListMutualCaliChl = listMutualCaliChl;
                    CaliAccuAllChl_Mutual(listCaliChl, listMutualCaliChl, toolBox, multiBox);
                }
                else
                {
                    // General path: one channel at a time. In the tool modes a channel with no
                    // tool box entry is logged and skipped; in the pull modes a new CailBox is
                    // built for every channel so the later calls have a box object.
                    foreach (CaliChannel caliChl in listCaliChl)
                    {
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                            _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                        {
                            if (!dicToolBox.ContainsKey(caliChl.ToString()))
                            {
                                _logInfo.SendTip(Leaver.E,
                                                 string.Format(Resource1.needXwjDevNotFoundDev, caliChl.ToString()));
                                continue;
                            }
                            toolBox = dicToolBox[caliChl.ToString()];
                        }
                        else
                            toolBox = new CailBox(DevType.type.CailBox, 1, 1, new Device());

                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                            _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                        {
                            // Mutual tool on an energy box: the partner is taken from listCaliChl
                            // itself, ChlID 1 when measuring channel 2 and ChlID 2 otherwise; if
                            // the list has no such channel, the previous partner stays in place.
                            if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMutualCali)
                            {
                                if (caliChl.Box.boxType == CailEnum.BoxType.Energe)
                                {
                                    _currListCaliChl = listCaliChl;
                                    List<CaliChannel> listTemp = listCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID == 2) || (f.ChlID == 2 && (caliChl.ChlID != 2))).ToList();
                                    if (listTemp.Count > 0)
                                    {
                                        _currMutualCaliChl = listTemp[0];
                                    }
                                }
                            }
                        }

                        // PullCali pairing by parity: an even channel uses the partner with ChlID
                        // 1 and an odd channel the partner with ChlID 2, for example channel 4
                        // with 1 and channel 3 with 2. Having no partner ends the whole run, not
                        // just this channel.
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
                        {
                            _currListMutualCaliChl = listMutualCaliChl;

                            List<CaliChannel> listTemp = listMutualCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID%2 == 0) || (f.ChlID == 2 && caliChl.ChlID%2 == 1)).ToList();
                            if (listTemp.Count > 0)
                            {
                                _currMutualCaliChl = listTemp[0];
                            }
                            else
                            {
                                _logInfo.SendTip(Leaver.E, Resource.Resource.NotFoundPullCaliSourceChl);
                                return;
                            }
                        }

                        // CCur_PullCali pairing: channel 1 uses the partner with ChlID 2 and every
                        // other channel the partner with ChlID 1; again, no partner ends the run.
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                        {
                            _currListMutualCaliChl = listMutualCaliChl;

                            List<CaliChannel> listTemp = listMutualCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID!=1) || (f.ChlID == 2 && caliChl.ChlID==1)).ToList();
                            if (listTemp.Count > 0)
                            {
                                _currMutualCaliChl = listTemp[0];
                            }
                            else
                            {
                                _logInfo.SendTip(Leaver.E, Resource.Resource.NotFoundPullCaliSourceChl);
                                return;
                            }
                        }

                        // The current-state fields are set before measuring so that Stop, called
                        // from another thread, can undo this channel.
                        _currToolBox = toolBox;
                        dicRepeatChl[caliChl.ToString()] = 1;
                        _currCaliChl = caliChl;
                        // A tool box with a Modbus master takes the IGBT path, which checks only
                        // CV, CC and DC; every other box takes the general path.
                        if (toolBox.ModbusMaster != null)
                        {
                            CaliAccuOneChl_IGBT(caliChl, toolBox, multiBox);
                        }
                        else
                        {
                            CaliAccuOneChl(caliChl, toolBox, multiBox);
                        }
                    }
                    
                }
                // Ammeters are stopped after the first pass; if the retest uses
                // StartCaliAccuErrSegm, that method creates and connects new ones.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    if (_configCali.IsTCPConnect_DLB)
                    {
                        if (_Ammeter_TCP != null)
                            _Ammeter_TCP.Stop();
                    }
                    else
                    {
                        if (_Ammeter != null)
                            _Ammeter.Stop();
                    }
                }
                _logInfo.SendTip(Leaver.X, Resource.Resource.NormalTestAccuracyCompleted);
                // Example: nCranialCount 2 allows two retest rounds, but the loop stops as soon as
                // the active list holds no row with bError set, so a clean first pass runs none; a
                // value of 0 or less skips retesting.
                Int32 retestNum = _configCali.nCranialCount;
                _logInfo.SendTip(Leaver.X, string.Format(string.Format(Resource1.NumberOfErrorRetests, retestNum)));
                for (int i = 0; i < retestNum; i++)
                {
                    List<CaliGridDate> listCaliDateError = new List<CaliGridDate>();
                    // Each round re-reads the active list, so rows fixed by the previous round,
                    // which replaced their originals, drop out of the next one.
                    if (_currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass)
                    {
                        listCaliDateError = _listCaliGridDate.Where(f => f.bError == true).ToList();
                    }
                    else
                    {
                        listCaliDateError = _listSecondCaliGridDate.Where(f => f.bError == true).ToList();
                    }
                    if (listCaliDateError.Count < 1)
                        break;
                    _logInfo.SendTip(Leaver.X, string.Format(string.Format(Resource.Resource.CalibrationAccuracy + Resource1.NumberOfErrorRetestsCount, listCaliDateError.Count)));
                    // The direct retest ends by stopping the multimeter, but it connects the
                    // multimeter again for each row, so later rounds still work.
                    if (OnlyCaliAccuErr)
                        StartCaliAccuErrSegm(listCaliDateError);
                    else
                    actStartCaliAccuErrSegmEvent?.Invoke(listCaliDateError);

                    _logInfo.SendTip(Leaver.X, string.Format(string.Format(Resource1.RoundErrorRetestEnds, i+1)));
                }
                // The temperature tool is closed only when bAuxTemp is selected.
                if (_configCali.PrecTypeSel.bAuxTemp)
                {
                    _TemperatureCaliTool.Close();
                }
                // Reached only when the pass and retests complete; early returns and exceptions
                // leave the end time at MinValue.
                _endCaliAccuTime = DateTime.Now;
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Other exceptions end the run with an error tip; the finally block still exports
                // and logs.
                _logInfo.SendTip(Leaver.E, "StartPrecisCali Exception:" + ex.ToString());
            }
            finally
            {
                #region 工装相关导出修改
                // Tool and multimeter connection times come from CaliAssetCode.ini. A blank entry
                // leaves 0, and a non-blank entry must be a whole number, since long.Parse throws
                // otherwise.
                string strToolConnTime = ReadIni_AssetCode("ToolConnTime", "");
                string strMutiConnTime = ReadIni_AssetCode("MutiConnTime", "");
                long toolMultiTime = 0;//联机时间
                long mutiTime = 0;//连接时间
                if (!string.IsNullOrWhiteSpace(strToolConnTime))
                {
                    toolMultiTime = long.Parse(strToolConnTime);
                }
                if (!string.IsNullOrWhiteSpace(strMutiConnTime))
                {
                    mutiTime = long.Parse(strMutiConnTime);
                }
                // Exports the same list this pass wrote to: the first list for
                // eACTFirstCaliErrPass, the second list otherwise.
                var listcaligride = _listCaliGridDate;
                if (_currAccuTestType != CailEnum.AutoCaliType.eACTFirstCaliErrPass)
                {
                    listcaligride = _listSecondCaliGridDate;
                }
                

                // One task record per device box: rows are grouped by their channel's box, and
                // each group is saved with the calibration point set computed for that box; an
                // empty list saves nothing.
                foreach (var grp in listcaligride.GroupBy(p => p.caliChl.Box).ToList())
                {
                    CailBox box = grp.Key;
                    var caligrides = grp.ToList();  
                    XwjCaliTaskInfo xwjCaliTaskInfo = new XwjCaliTaskInfo();
                    xwjCaliTaskInfo.work_clothes_online_time = toolMultiTime;
                    xwjCaliTaskInfo.multimeter_online_time = mutiTime;//万用表联机开始
                    List<CaliPointDetail> listCaliPointDetail = new List<CaliPointDetail>();
                    // Fills listCaliPointDetail through ref and returns the point count, which is
                    // stored as a 16-bit value.
                    int cali_point_set = CaliRTData_Upload.GetCaliPoints_CaliAccu(box,this._configCali,ref listCaliPointDetail);
                    xwjCaliTaskInfo.cali_point_set = (Int16)cali_point_set;//标定点数
                    xwjCaliTaskInfo.cali_point_detail = listCaliPointDetail;
                    xwjCaliTaskInfo.computer_name = System.Net.Dns.GetHostName();//电脑名
                    xwjCaliTaskInfo.calibration_ver = _configCali.BtsTitleName;//标定软件版本
                    xwjCaliTaskInfo.CaliStartTime = _startCaliAccuTime; //标定开始时间
                    xwjCaliTaskInfo.current_precis_range = (float)_configCali.currentPrecisRange;
                    xwjCaliTaskInfo.voltage_precis_range = (float)_configCali.voltagePrecisRange;
                    CaliRTData_Upload.SaveCaliRTData(caligrides, xwjCaliTaskInfo);    //保存标定数据
                }
                #endregion
                // Measured at the end of the finally block, so the time includes failed starts,
                // retest rounds and the export itself.
                _totalTime_s = (DateTime.Now - _startCaliAccuTime).TotalSeconds;
                string str_totalTime_s = string.Format(Resource1.TimeConsumingAccuracyTest, SystemUnit.SetTimeDispaly(SystemUnit.ToBaseValue(_totalTime_s, Unit.UnitIndex.Second), true, true));
                LogNCTemp.LogHit(str_totalTime_s);
                _logInfo.SendTip(Leaver.X, str_totalTime_s);

            }
        }

        /// <summary>
        /// Records the result of each calibration type per channel and range; see DicOneCaliErr for
        /// how it is used.
        /// </summary>
        private Dictionary<string, bool> _dicOneCaliErr = new Dictionary<string, bool>();  //记录每个校准点的结果

        /// <summary>
        /// Checks an auxiliary channel against the temperature tool. For each temperature point,
        /// the value is converted to the base unit, a row is built against Tempbox and measured
        /// through _caliDateTemp, then the row is recorded; afterwards the channel is shut and
        /// released and the channel-switch wait follows.
        /// </summary>
        private void CaliAccuTemp(CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            try
            {
                _logInfo.SendTip(Leaver.X, Resource.Resource.StartTempCali);
                List<PrecisionPoint> listPerPoint = CaliPeriod.GetListCaliPointValue(_configCali);
                // If the channel cannot be occupied, no point is measured and the method returns
                // before any shut or release.
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                    return;
                }
                int index = 0;
                foreach (PrecisionPoint per in listPerPoint)
                {
                    string strError = "";
                    string strPullCaliErr = "";
                    // Point values are in display degrees and are converted with the TempC2 unit
                    // before going into the row, because the measuring branch converts them back
                    // when setting the chamber.
                    Double dShowValue = SystemUnit.ToBaseValue(per.dValue, Unit.UnitIndex.TempC2);
                    _caliDateTemp = CaliCallMethod.GetInitCaliDate(caliChl, Tempbox, 0, index, (Byte)81, dShowValue);
                    _caliDateTemp.StartTime = DateTime.Now;
                    _caliDateTemp.toolBox = toolBox;
                    _caliDateTemp.multiBox = multiBox;
                    // The row is passed through the _caliDateTemp field because the temperature
                    // branch of CaliAccuTestOneMultMr samples into that field.
                    CaliAccuTestOneMultMr(ref _caliDateTemp, out strError, out strPullCaliErr);
                    EndCaliDateResult(_caliDateTemp, strError);
                    index++;
                }
                _chlQccupy.ChlShut(caliChl);
                if (!_chlQccupy.Release(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
                int waitTime_ms = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), waitTime_ms));
                Thread.Sleep(waitTime_ms);
            }
            catch (Exception ex)
            {
                LogNC.LogErr("CaliAccuTemp Exception:" + ex.ToString());
                _logInfo.SendTip(Leaver.E, ex.Message);

            }
        }

        /// <summary>
        /// Builds temperature check points. The System selection gives seven fixed values from -40
        /// to 85; Custom takes the selected CaliTemper entries from listPrecisionPointCustom; any
        /// other selection gives an empty list.
        /// </summary>
        private List<Common.Cail.PrecisionPoint> GetListCaliPointValue()
        {
            List<Common.Cail.PrecisionPoint> listCaliValue = new List<Common.Cail.PrecisionPoint>();
            if (_configCali.precisionSelectType == Common.Cail.CailEnum.SelectType.System)
            {
                double[] sysTemArr = new double[] { -40.0, -20.0, 0.0, 25.0, 45.0, 60.0, 85.0 };
                foreach (var item in sysTemArr)
                {
                    Common.Cail.PrecisionPoint precPoint = new Common.Cail.PrecisionPoint();
                    precPoint.IsSelect = true;
                    precPoint.CaliStepType = CaliType.eStepType.CaliTemper;
                    precPoint.nRangeID = 1;
                    // Proportion maps the value onto a 460-wide span starting at -200, rounded to
                    // one decimal: 25 gives 225/460*100 = 48.9, -40 gives 34.8 and 85 gives 62.0.
                    double disValue = ((item + 200) / 460.0) * 100;
                    precPoint.dProportion = Math.Round(disValue, 1);
                    precPoint.dValue = item;
                    listCaliValue.Add(precPoint);
                }
            }
            else if (_configCali.precisionSelectType == Common.Cail.CailEnum.SelectType.Custom)
            {
                listCaliValue = _configCali.listPrecisionPointCustom.Where(f => f.CaliStepType == CaliType.eStepType.CaliTemper && f.IsSelect).ToList();
            }
            return listCaliValue;
        }

        /// <summary>
        /// IGBT tool path for one channel: CV first, then CC and DC for each configured current
        /// range. A false result from any type returns at once, skipping the release, the relay
        /// close and the wait. The method has no try block, so a channel missing from
        /// dicDevChlAndToolChlMap throws into the catch of StartPrecisCali and ends the loop there.
        /// </summary>
        private void CaliAccuOneChl_IGBT(CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];

            if (caliChl.Box.boxType == CailEnum.BoxType.Energe)
            {
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCV)
                {
                    if (!CaliAccuType_IGBT(caliChl, toolBox, multiBox, 0, CaliType.CV))
                    {
                        return;
                    }
                }
                // listCaliAccuNeedCaliRange holds 1-based range numbers: with range keys 0, 1 and
                // 2 and a list of {1, 3}, ranges 0 and 2 are checked.
                foreach (var kvp in caliChl.Box.CCRangeHigh)
                {
                    Int32 nRangeIndex = kvp.Key;
                    if (_configCali.listCaliAccuNeedCaliRange.Contains(nRangeIndex + 1))
                    {
                        if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCC)
                        {
                            if (!CaliAccuType_IGBT(caliChl, toolBox, multiBox, nRangeIndex, CaliType.CC))
                            {
                                return;
                            }
                        }
                        if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDC)
                        {
                            if (!CaliAccuType_IGBT(caliChl, toolBox, multiBox, nRangeIndex, CaliType.DC))
                            {
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Only energy boxes are supported on this path; any other box type is reported and
                // left without release.
                _logInfo.SendTip(Leaver.E, string.Format(Resource2.ChlDoesNotSupportCaliEndCaliOfThisChannel, caliChl.ToString(), BoxCalc.GetBoxTypeStr(caliChl.Box)));
                return;
            }

            if (!_chlQccupy.Release(caliChl))
            {
                _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }
            _toolOperation.ToolChlRelayClose_IGBT(toolBox,caliChl);
            Int32 waitTime_ms = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
            _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), waitTime_ms));
            Thread.Sleep(waitTime_ms);
        }

        /// <summary>
        /// Checks one calibration type on one range with an IGBT tool. True means go on to the next
        /// type, even after a logged skip such as no points, no occupation, ChlEndCali failing or
        /// no tool range. False means stop the channel: a tool switch failed, the tool end step
        /// failed, or an exception was caught. The finally block closes the tool channel on every
        /// path.
        /// </summary>
        private Boolean CaliAccuType_IGBT(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, Int32 nRangeIndex, Byte byCaliType)
        {
            try
            {
                List<double> listAdjustment = new List<double>();
                // No points for this type and range is not an error; the type is skipped and the
                // channel goes on.
                if (!_caliPeriod.GetAdjustPrec(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listAdjustment, _nTaskID))
                {
                    return true;//校准错误不退出
                }
                _logInfo.SendTip(Leaver.X, string.Format(Resource1.StartCalibration, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (Byte)nRangeIndex)));

                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (Byte)nRangeIndex)));
                    return true;
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (Byte)nRangeIndex)));
                    return true;
                }

                // -1 means the tool has no range that covers this channel range and type; the
                // message depends on whether current or voltage was asked for.
                Int32 nToolRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                if (nToolRange == -1)
                {
                    string msg;
                    if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                    {                       
                        msg = Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        msg = Resource.Resource.ToolVoltRangeTooSmall;
                    }
                    _logInfo.SendTip(Leaver.E, msg);
                    return true;
                }
                _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nToolRange);

                // SwitchTool_IGBT gets the flag by ref and is called only while it stays true, so
                // once the callee clears it the later points reuse the tool setting already made.
                Boolean bRetRange = true;
                for (int i = 0; i < listAdjustment.Count; ++i)
                {
                    string error = "";
                    double dProportion = listAdjustment[i];
                    CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dProportion);

                    #region 阶梯电压设置
                    if (bRetRange)
                    {
                        if (!_toolOperation.SwitchTool_IGBT(toolBox.ModbusMaster, byCaliType, caliChl, ref bRetRange))
                        {
                            return false;
                        }
                    }
                    #endregion

                    // Errors for one point are logged and stored in its row, and the loop goes on
                    // to the next point.
                    CaliAccuTestOneMultMr_IGBT(ref caliDate, out error);
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        _logInfo.SendTip(Leaver.E, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, i) + " " + error);
                    }
                    EndCaliDateResult(caliDate, error);
                }

                #region 防止工装一直吸合丢失
                // Uses the first point value for the end step, so it relies on GetAdjustPrec
                // having returned at least one point; an empty list throws, which the catch turns
                // into false.
                if (!_toolOperation.ToolChlEnd_IGBT(toolBox.ModbusMaster, byCaliType,caliChl, listAdjustment[0], nRangeIndex))
                {
                    return false;
                }
                #endregion

                _chlQccupy.ChlShut(caliChl);
                return true;
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Leaver.E, ex.ToString());
                return false;
            }
            finally
            {
                _toolOperation.ToolChlClose_IGBT(caliChl, toolBox);
            }
        }

        /// <summary>
        /// Measures one point on the IGBT path. GetStepAndMeterMode fills cmdMode and
        /// ActualReleaseValue before DoSetChl uses them. For CV the tool voltage is written first
        /// and the tool is then put into discharge-current mode. The multimeter runs for the output
        /// wait and the sampling with meter range 0, and each sample is then checked. A failed
        /// channel or tool setup returns with strError set and no sample taken.
        /// </summary>
        private void CaliAccuTestOneMultMr_IGBT(ref CaliGridDate caliDate, out String strError)
        {
            strError = "";

            CaliChannel caliChl = caliDate.caliChl;
            CailBox toolBox = caliDate.toolBox;
            CailBox multiBox = caliDate.multiBox;
            Int32 nRangeIndex = caliDate.nRangeIndex;
            Byte byCaliType = caliDate.byCaliType;
            Double setValue = caliDate.SetValue;
            Int32 precIndex = caliDate.precIndex;

            #region 设置电压

            ModbusIpMaster _ToolTCPMaster = toolBox.ModbusMaster;
            if (byCaliType == CaliType.CV)
            {
                _toolOperation.WirteToolVoltValue_IGBT(setValue, _ToolTCPMaster);
            }
            // StartTime marks the moment the channel is set up, so it includes the output wait and
            // the sampling.
            caliDate.StartTime = DateTime.Now;
            CaliWorkType.GetStepAndMeterMode(ref caliDate);
            if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, caliDate.ActualReleaseValue, 0))
            {
                strError = string.Format(Resource1.FailedToSetChannelWorkingStatus, caliDate.cmdMode.ToString());
                return;
            }
            _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex), caliDate.cmdMode.ToString()));
            if (byCaliType == CaliType.CV)
            {
                if (!_toolOperation.SetToolStatusDisChargeCurMode(_ToolTCPMaster, caliChl, caliDate))
                {
                    strError = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "DisChargeCurMode");
                    return;
                }
            }
            #endregion

            _Multimeter.StartMeasurement();

            Int32 nThreadCount = ToolWaitTime.GetVoltOutputWait(_configCali);
            _logInfo.SendTip(Leaver.X, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, (Byte)precIndex), nThreadCount));
            Thread.Sleep(nThreadCount);
            _doCalculatePrec.UpdateInitSeg(caliChl, byCaliType, nRangeIndex);

            // Points the Sample callbacks at this row before sampling; they ignore readings while
            // the field is null.
            _caliDateTemp = caliDate;
            _sample.DlgSampleMr_IGBT(ref caliDate, 0);
            _Multimeter.StopMeasurement();
            // Show and meter values are paired by index, so listMeterValue must be at least as
            // long as listshowValue.
            for (int i = 0; i < caliDate.listshowValue.Count(); i++ )
            {
                Boolean bErrContin = false;
                // Only the first pass with _IsToolErrPassCali set passes true; on the second pass
                // every check is strict.
                if (_IsToolErrPassCali && _currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass) //工装误差传导后修改 6.12
                {
                    bErrContin = true;
                }
                _doCalculatePrec.CalculatePrec(setValue, caliDate.listMeterValue[i], caliDate.listshowValue[i], ref _dicOneCaliErr, bErrContin);
                // strError and err_code are overwritten only when a sample fails, so with samples
                // fail, pass, fail the row keeps the last failure, and a later pass never clears
                // an earlier one.
                if (!string.IsNullOrWhiteSpace(_doCalculatePrec.strError))
                {
                    strError = _doCalculatePrec.strError;
                    caliDate.err_code = _doCalculatePrec.Err_code;
                }
            }            
        }

        /// <summary>
        /// General path for one channel. It occupies the channel and takes it out of calibration,
        /// maps the tool channel, and prepares the mutual or pull-mode partner. It then checks each
        /// selected type in a fixed order: CV, DV, CC and DC per range, NCV and NDV for energy
        /// boxes, or AuxDV and temperature for Reserve boxes. The finally block always shuts and
        /// releases the channel and partner, ends the tool, stops the poll timer and waits for the
        /// channel-switch time.
        /// </summary>
        private void CaliAccuOneChl(CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            try
            {
                // Failures to occupy or leave calibration are only logged; measuring goes ahead
                // regardless.
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString()));
                }
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    //通道与工装通道映射表
                    toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                    // In MultiToolMode the tool channel from the matchup replaces the one just
                    // read from the map, but the map lookup still runs first and throws if the
                    // channel is missing.
                    if (_configCali.MultiToolMode)
                    {
                        toolBox.toolTempChlID = _toolMatchup.GetMultiToolChlID(caliChl);
                    }
                }
                #region PACK工装支持4通道同时校电流集合电压电流一体工装

                // Mutual tool on an energy box: the partner (1 for channel 2, otherwise 2) is
                // occupied and put into calibration so it can take part while this channel is
                // measured; failures are only logged.
                if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMutualCali
                    && caliChl.Box.boxType == CailEnum.BoxType.Energe)
                {

                    if (caliChl.ChlID == 2)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, 1));
                        }
                        if (!_caliFunction.ChlStartCali(caliChl.Box, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedEnterEndAdjustment, 1));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, 2));
                        }
                        if (!_caliFunction.ChlStartCali(caliChl.Box, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedEnterEndAdjustment, 2));
                        }
                    }
                }
                #endregion



                // PullCali: the timer starts polling the partner channel, and the partner side is
                // occupied by parity, side 1 for an even channel and side 2 for an odd one.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
                {
                    lock (_lockMutualCaliChl)
                    {
                        _listCaliChl.Clear(); //操作线程20170926解决
                        _listCaliChl.Add(_currMutualCaliChl);
                    }
                    InitTimer();
                    if (caliChl.ChlID % 2 == 0)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                }

                // CCur_PullCali: the poll timer is started the same way; channel 1 occupies side 2
                // of the partner and any other channel side 1.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    lock (_lockMutualCaliChl)
                    {
                        _listCaliChl.Clear(); //操作线程20170926解决
                        _listCaliChl.Add(_currMutualCaliChl);
                    }
                    InitTimer();
                    if (caliChl.ChlID==1)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                }

                // NCV and NDV run only when selected explicitly, not under PrecisDefault; CC and
                // DC are checked per configured current range after CV and DV.
                if (caliChl.Box.boxType == CailEnum.BoxType.Energe)
                {
                    if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCV)
                    {
                        // With ToolErrPassAdjust, a type whose key is already in _dicOneCaliErr is
                        // not measured again. A true value is only reported; a false value skips
                        // the type silently. Otherwise a false result from CaliAccuType returns,
                        // and the finally block cleans up.
                        string strCali =BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.CV);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCali))
                        {
                            if (_dicOneCaliErr[strCali] ==true)
                            {
                                _logInfo.SendTip(Leaver.X, string.Format(Resource1.chlCaliPreciseExceptFormat,strCali));
                            }
                        }
                        else if (!CaliAccuType(caliChl, toolBox, multiBox, 0, CaliType.CV))
                            return;
                    }

                    if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDV)
                    {
                        string strCali = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.DV);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCali))
                        {
                            if (_dicOneCaliErr[strCali] == true)
                            {
                                _logInfo.SendTip(Leaver.X, string.Format(Resource1.chlCaliPreciseExceptFormat, strCali));
                            }
                        }
                        else if (!CaliAccuType(caliChl, toolBox, multiBox, 0, CaliType.DV))
                            return;
                    }
                    // Range keys come from the box's current ranges; nRangeIndex + 1 is matched
                    // against the 1-based configured list.
                    foreach (var kvp in caliChl.Box.CCRangeHigh)
                    {
                        Int32 nRangeIndex = kvp.Key;
                        if (_configCali.listCaliAccuNeedCaliRange.Contains(nRangeIndex + 1))
                        {
                            if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCC)
                            {
                                string strCali = BoxCalc.AutoCaliTypeToString(caliChl, nRangeIndex, CaliType.CC) ;
                                if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCali))
                                {
                                    if (_dicOneCaliErr[strCali] == true)
                                    {
                                        _logInfo.SendTip(Leaver.X, string.Format(Resource1.chlCaliPreciseExceptFormat, strCali));
                                    }
                                }
                                else if (!CaliAccuType(caliChl, toolBox, multiBox, nRangeIndex, CaliType.CC))
                                {
                                    return;
                                }
                            }
                            if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDC)
                            {
                                string strCali = BoxCalc.AutoCaliTypeToString(caliChl, nRangeIndex, CaliType.DC);
                                if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCali))
                                {
                                    if (_dicOneCaliErr[strCali] == true)
                                    {
                                        _logInfo.SendTip(Leaver.X, string.Format(Resource1.chlCaliPreciseExceptFormat, strCali));
                                    }
                                }
                                else if (!CaliAccuType(caliChl, toolBox, multiBox, nRangeIndex, CaliType.DC))
                                {
                                    return;
                                }
                            }

                        }
                    }
                    if (_configCali.PrecTypeSel.bNCV)
                    {
                        string strCali = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.NCV);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCali))
                        {
                            if (_dicOneCaliErr[strCali] == true)
                            {
                                _logInfo.SendTip(Leaver.X, string.Format(Resource1.chlCaliPreciseExceptFormat, strCali));
                            }
                        }
                        else if (!CaliAccuType(caliChl, toolBox, multiBox, 0, CaliType.NCV))
                            return;
                    }
                    if (_configCali.PrecTypeSel.bNDV)
                    {
                        string strCali = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.NDV);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCali))
                        {
                            if (_dicOneCaliErr[strCali] == true)
                            {
                                _logInfo.SendTip(Leaver.X, string.Format(Resource1.chlCaliPreciseExceptFormat, strCali));
                            }
                        }
                        else if (!CaliAccuType(caliChl, toolBox, multiBox, 0, CaliType.NDV))
                            return;
                    }
                }
                #region 精度校准辅助通道
                else if (caliChl.Box.boxType == CailEnum.BoxType.Reserve)
                {
                    // Reserve boxes are auxiliary channels: AuxDV follows the same skip rule, and
                    // temperature points run through CaliAccuTemp when bAuxTemp is selected.
                    if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bAuxDV)
                    {
                        string strCali = BoxCalc.AutoCaliTypeToString(caliChl, 0, CaliType.AuxDV);
                        if (_configCali.ToolErrPassAdjust && _dicOneCaliErr.ContainsKey(strCali))
                        {
                            if (_dicOneCaliErr[strCali] == true)
                            {
                                _logInfo.SendTip(Leaver.X, string.Format(Resource1.chlCaliPreciseExceptFormat, strCali));
                            }
                        }
                        else if (!CaliAccuType(caliChl, toolBox, multiBox, 0, CaliType.AuxDV))
                            return;
                    }
                    if (_configCali.PrecTypeSel.bAuxTemp)
                    {
                        CaliAccuTemp(caliChl, toolBox, multiBox);
                    }
                }
                #endregion
                else
                {
                    // Other box types are reported; the finally block still shuts and releases the
                    // channel.
                    _logInfo.SendTip(Leaver.E, string.Format(Resource2.ChlDoesNotSupportCaliEndCaliOfThisChannel, caliChl.ToString(), BoxCalc.GetBoxTypeStr(caliChl.Box)));
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                LogNC.LogErr("CaliAccuOneChl Exception:" + ex.ToString());
            }
            finally
            {
                // Cleanup runs on every exit, including the early returns from the type checks,
                // and each failed step is logged without stopping the steps after it.
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }

                if (!_chlQccupy.Release(caliChl))  // 放在采样之后，放在verfiyChlIsShut之前可以很好的避免发数据过程中通道悬空
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }

                // Undoes the partner preparation from the top: the partner side is shut, taken out
                // of calibration and released.
                if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMutualCali
                       && caliChl.Box.boxType == CailEnum.BoxType.Energe)
                {
                    if (caliChl.ChlID == 2)
                    {
                        if (!_chlQccupy.MutualChlShut(caliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, 1));
                        }
                        if (!_caliFunction.ChlEndCali(caliChl.Box, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlEndCaliEndAdjus, 1));
                        }
                        if (!_chlQccupy.Release_caliMutualChl(caliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, 1));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.MutualChlShut(caliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, 2));
                        }
                        if (!_caliFunction.ChlEndCali(caliChl.Box, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlEndCaliEndAdjus, 2));
                        }
                        if (!_chlQccupy.Release_caliMutualChl(caliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, 2));
                        }
                        // Only channel 1 waits an extra 1000 ms here; channel 2 takes the other
                        // branch and other channels skip the wait.
                        if (caliChl.ChlID == 1)
                        {
                            Int32 waitTime_ms_ = 1000;
                            _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), waitTime_ms_));
                            Thread.Sleep(waitTime_ms_);
                        }
                    }
                }

                // On the six-channel CE tool a 1 s pause comes before the tool channel is ended;
                // the tool modes end it for every channel.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (_configCali.IsCESixDev)   //CE工装新增6通道
                    {
                        Thread.Sleep(1000);
                    }
                    if (!_toolOperation.ToolChlEndCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                    }
                }

                // The pull modes stop polling and free the partner that was occupied at the start.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    if (timer != null)
                    {
                        timer.Stop();
                    }
                    if (!_chlQccupy.ChlShut(_currMutualCaliChl))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, _currMutualCaliChl.ToString()));
                    }
                    if (!_chlQccupy.Release(_currMutualCaliChl))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, _currMutualCaliChl.ToString()));
                    }
                }
                //通道与工装结束连接
                Int32 waitTime_ms = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), waitTime_ms));
                // This wait separates one channel from the next and is also paid after a channel
                // that failed early.
                Thread.Sleep(waitTime_ms);
            }
        }

        /// <summary>
        /// Checks one calibration type on one range on the general path. It fetches the points,
        /// adds the ALDETOR full-scale point when that applies, sets up the multimeter (and the
        /// ammeter for pull-mode current), then measures and records each point. It returns true
        /// after the points or after a logged skip. It returns false only when the pull-mode 1 %
        /// meter check fails, and CaliAccuOneChl then stops that channel.
        /// </summary>
        private Boolean CaliAccuType(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, Int32 nRangeIndex, Byte byCaliType)
        {
            List<double> listAdjustment = new List<double>();
            if (!_caliPeriod.GetAdjustPrec(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listAdjustment, _nTaskID))
            {
                return true;//校准错误不退出
            }
            _logInfo.SendTip(Leaver.X, string.Format(Resource1.StartCalibration, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (Byte)nRangeIndex)));

            // ALDETOR extra point, channel 1 only: CV adds the box's highest voltage range value,
            // and CC adds the highest current range value only on the last range index, for
            // example index 2 of three ranges. The Contains test keeps the point from appearing
            // twice.
            if (_repeatAccu_ALDETOR && caliChl.ChlID ==1 )
            {//添加满量程测试
                if (byCaliType == CaliType.CV || byCaliType == CaliType.CC) {
                    Double maxrange = 0;
                    if (byCaliType == CaliType.CV) {
                        maxrange = BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box);
                        if (!listAdjustment.Contains(maxrange))
                            listAdjustment.Add(maxrange);
                    } else if (byCaliType == CaliType.CC && nRangeIndex == caliChl.Box.CCRangeHigh.Count - 1) {
                        maxrange = BoxCalc.GetBoxMaxCurrRangeVal(caliChl.Box);  //取最大档满量程
                        if (!listAdjustment.Contains(maxrange))
                            listAdjustment.Add(maxrange);
                    }

                }
            }



            // The tool modes need a tool range, -1 meaning unsupported, before configuring the
            // multimeter with the tool; the pull modes configure it straight from the channel.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
            {
                Int32 nToolRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                if (nToolRange == -1)
                {
                    string msg;
                    if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                    {
                        msg = Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        msg = Resource.Resource.ToolVoltRangeTooSmall;
                    }
                    _logInfo.SendTip(Leaver.E, msg);
                    return true;
                }
                _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nToolRange);

            }
            else
            {
                _Multimeter.Config(caliChl, nRangeIndex, byCaliType, false, 0);
            }

            // Current checks in the pull modes also configure the ammeter; the ammeter field must
            // have been created by the start-up connection, which happens when the default set or
            // CC or DC is selected.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
            {
                if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                {
                    if (_configCali.IsTCPConnect_DLB)
                    {
                        _Ammeter_TCP.Config(caliChl, nRangeIndex);
                    }
                    else
                        _Ammeter.Config(caliChl, nRangeIndex);
                }
            }
            Boolean bRetRange = true;
            // GWCali walks the points from last to first; for example, three points run as indexes
            // 2, 1, 0. Each row is still built with its own index i, so the grid position stays
            // the same.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
            {
                for (int i = listAdjustment.Count - 1; i >= 0; --i)
                {
                    String strError = "";
                    double dProportion = listAdjustment[i];
                    CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dProportion);
                    #region 阶梯电压设置
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                        _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                    {
                        // A tool switch failure records the point with error code 1 and goes on to
                        // the next point instead of ending the type.
                        if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, true, ref bRetRange, caliDate.SetValue))
                        {
                            strError = Resource.Resource.FailedToSwitchTooling;
                            caliDate.err_code = 1;
                            EndCaliDateResult(caliDate, strError);
                            continue;
                        }
                    }
                    #endregion
                    String strPullCaliErr = "";
                    CaliAccuTestOneMultMr(ref caliDate, out strError, out strPullCaliErr);
                    if (!string.IsNullOrWhiteSpace(strError))
                    {
                        _logInfo.SendTip(Leaver.E, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, i) + " " + strError);
                    }
                    EndCaliDateResult(caliDate, strError);
                    // A 1 % meter deviation in the pull modes ends the type after the point is
                    // recorded; the row's own error comes only from strError.
                    if (!string.IsNullOrWhiteSpace(strPullCaliErr))
                    {
                        return false;// 万用表异常也需结束校准
                    }
                }
            }
            else
            {
                for (int i = 0; i < listAdjustment.Count; ++i)
                {
                    String strError = "";
                    double dProportion = listAdjustment[i];
                    CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dProportion);
                    #region 阶梯电压设置
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                        _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                    {
                        if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, true, ref bRetRange, caliDate.SetValue))
                        {
                            strError = Resource.Resource.FailedToSwitchTooling;
                            caliDate.err_code = 1;
                            EndCaliDateResult(caliDate, strError);
                            continue;
                        }
                    }
                    #endregion

                    String strPullCaliErr = "";
                    CaliAccuTestOneMultMr(ref caliDate, out strError, out strPullCaliErr);
                    if (!string.IsNullOrWhiteSpace(strError))
                    {
                        _logInfo.SendTip(Leaver.E, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, i) + " " + strError);
                    }
                    EndCaliDateResult(caliDate, strError);
                    if (!string.IsNullOrWhiteSpace(strPullCaliErr))
                    {
                        return false;
                    }
                }
            }

            // After the points the channel, and any partner, are shut; release happens later in
            // CaliAccuOneChl's finally block.
            if (!_chlQccupy.ChlShut(caliChl))
            {
                _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
            }
            if (_currMutualCaliChl != null)
            {
                if (!_chlQccupy.ChlShut(_currMutualCaliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, _currMutualCaliChl.ToString()));
                }
            }
            return true;
        }

        /// <summary>
        /// Measures one point on the general path. It sets the point up: tool range, partner
        /// channel, tool or main-channel voltage source, CE and pull-mode preloads and ramps, then
        /// the final channel setpoint. It then waits for the output to settle, samples with the
        /// multimeter and any ammeter, ramps pull-mode current back down and checks every sample.
        /// strError carries the point's error; strPullCaliErr is set only by the pull-mode 1 %
        /// check. The setup steps that can fail return early with strError and err_code set.
        /// </summary>
        private void CaliAccuTestOneMultMr(ref CaliGridDate caliDate, out String strError,out String strPullCaliErr)
        {
            // Must come first: it fills cmdMode and ActualReleaseValue, which are read into locals
            // just below.
            CaliWorkType.GetStepAndMeterMode(ref caliDate);
            strError = string.Empty;
            strPullCaliErr = string.Empty;
            CaliChannel caliChl = caliDate.caliChl;
            CailBox toolBox = caliDate.toolBox;
            CailBox multiBox = caliDate.multiBox;
            Int32 nRangeCur = caliDate.nRangeIndex;
            Int32 nRange = -1;//万用表档位
            Byte byCaliType = caliDate.byCaliType;
            Double setValue = caliDate.SetValue;
            Int32 precIndex = caliDate.precIndex;
            Double actionVal = caliDate.ActualReleaseValue;

            caliDate.StartTime = DateTime.Now;
            // Temperature points set the chamber to the display value, wait RetestWaitTimeInter
            // ms, and sample into _caliDateTemp, so the caller must have made that field the row
            // passed in.
            if (caliDate.byCaliType == CaliType.CaliTemp)  //精度分支
            {
                _TemperatureCaliTool.SetTempValue(SystemUnit.ToDisplayValue(setValue, Unit.UnitIndex.TempC2));
                Thread.Sleep(_configCali.RetestWaitTimeInter);
                _sample.DlgSampleMr_TempCali(ref _caliDateTemp, out strError);
                return;
            }

            #region IGBT工装选择档位
            // tempValue remains 0 unless byCaliType is CaliVolt or DiffVolt. In those cases it is
            // capped just under the box's highest voltage range, for example a setpoint of 5000
            // with a top range of 5000 gives 4999.999. The AuxDV branch below takes the smaller of
            // setValue and tempValue.
            double tempValue = 0;
            if (byCaliType == CaliType.CaliVolt ||
                byCaliType == CaliType.DiffVolt)
            {
                if (setValue >= BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box))
                {
                    tempValue = BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box) - 0.001;
                }
                else
                {
                    tempValue = setValue;
                }
            }
            #endregion
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
            {
                // nRange is the tool range handed to the sampler; it stays -1 in the pull modes.
                nRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeCur, byCaliType);
                if (nRange == -1)
                {
                    if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                    {
                        strError = Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        strError = Resource.Resource.ToolVoltRangeTooSmall;
                    }
                    _logInfo.SendTip(Leaver.E, strError);
                    return;
                }

                #region PACK工装支持4通道同时校电流集合电压电流一体工装
                // 20 V mutual tool: the partner with the same ChlID is set to half of its highest
                // voltage range, for example 2500 for a top range of 5000. It is set to charge for
                // CV, DV and AuxDV, and to discharge for CC and NCV; other types leave the partner
                // alone. A failure gives error code 16.
                if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10V_20VMutualCali
                    && caliChl.Box.boxType == CailEnum.BoxType.Energe
                    && _currListMutualCaliChl != null)
                {
                    var listTemp = _currListMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                    if (listTemp.Count > 0)
                    {
                        if (byCaliType == CaliType.CV || byCaliType == CaliType.DV || byCaliType == CaliType.AuxDV)
                        {
                            Double maxVolt = listTemp[0].Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                            _logInfo.SendTip(Leaver.X, string.Format(Resource.ResourceN.CaliAccuTipFormat1, caliChl, listTemp[0].ChlID, CaliWorkType.WorkProcessType.CVCaliResCharge));
                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCaliResCharge, listTemp[0].Box, listTemp[0].ChlID, 0, maxVolt, 0))
                            {
                                strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, listTemp[0].ChlID, CaliWorkType.WorkProcessType.CVCaliResCharge.ToString());
                                caliDate.err_code = 16;
                                _logInfo.SendTip(Leaver.E, strError);
                                return;
                            }
                            Thread.Sleep(50);
                        }
                        else if (byCaliType == CaliType.CC || byCaliType == CaliType.NCV)
                        {
                            Double maxVolt = listTemp[0].Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                            _logInfo.SendTip(Leaver.X, string.Format(Resource.ResourceN.CaliAccuTipFormat2, caliChl, listTemp[0].ChlID, CaliWorkType.WorkProcessType.CCCaliResDischarge));
                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CCCaliResDischarge, listTemp[0].Box, listTemp[0].ChlID, 0, maxVolt, 0))
                            {
                                strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, listTemp[0].ChlID, CaliWorkType.WorkProcessType.CCCaliResDischarge.ToString());
                                caliDate.err_code = 16;
                                _logInfo.SendTip(Leaver.E, strError);
                                return;
                            }
                            Thread.Sleep(50);
                        }
                    }
                }
                #endregion
            }
            #region 辅助通道校准
            // Auxiliary voltage comes from the fixture, or from the paired main channel charging
            // to the setpoint. If no main channel is found, the point is recorded with an error
            // text.
            if (byCaliType == CaliType.AuxDV)
            {
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                   _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.AxuEquip)
                    {
                        // The tool output for auxiliary voltage is the smaller of the setpoint and
                        // tempValue, and it is sent only when the tool is not a multi-channel
                        // tool.
                        double tempVoltage = (setValue > tempValue) ? tempValue : setValue;
                        if (!toolBox.MutiChlTool)
                        {
                            if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, tempVoltage, 0))
                            {
                                strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                caliDate.err_code = 15;
                                return;
                            }
                        }
                    }
                    else if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.MainChl)
                    {
                        CaliChannel cstChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP),
                                                             caliChl, _logInfo);
                        if (cstChl == null)
                        {
                            strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                            caliDate.err_code = 14;
                            return;
                        }
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCharge, cstChl.Box, cstChl.ChlID, 0,
                                                       setValue, 0))
                        {
                            strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                            caliDate.err_code = 14;
                            return;
                        }
                    }
                }
                else if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.MainChl)
                {
                    // Outside the tool modes only MainChl mode can supply auxiliary voltage; with
                    // AxuEquip in a pull mode nothing is sourced here and the point is sampled as
                    // is.
                    CaliChannel cstChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP),
                                                         caliChl, _logInfo);
                    if (cstChl == null)
                    {
                        strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                        caliDate.err_code = 14;
                        return;
                    }
                    if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCharge, cstChl.Box, cstChl.ChlID, 0,
                                                   setValue, 0))
                    {
                        strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                        caliDate.err_code = 14;
                        return;
                    }
                }
            }
            #endregion
            else
            {
                // Main-channel voltage in the tool modes: for CV and NCV the tool outputs the
                // setpoint only when the box lacks DV support. For DV and NDV it outputs with last
                // argument 0 when the box lacks DV support, or with 1 when it has DV support and
                // the tool reports ToolSupportSpecPower. Multi-channel tools skip these calls.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (byCaliType == CaliType.CV || byCaliType == CaliType.NCV)
                    {
                        if (!toolBox.MutiChlTool)
                        {
                            if (!BoxCalc.DVSupport(caliChl.Box))//字段判断，有余配能力给工装输出电压
                            {
                                if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 0))
                                {
                                    strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                    caliDate.err_code = 15;
                                    return;
                                }
                            }                           
                        }
                    }
                    else if (byCaliType == CaliType.DV || byCaliType == CaliType.NDV)
                    {
                        if (!toolBox.MutiChlTool)
                        {
                            if (!BoxCalc.DVSupport(caliChl.Box))
                            {
                                if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 0))
                                {
                                    strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                    caliDate.err_code = 15;
                                    return;
                                }
                            }
                            else if (toolBox.ToolSupportSpecPower)
                            {
                                if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue,1))
                                {
                                    strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                    caliDate.err_code = 15;
                                    return;
                                }
                            }
                        }
                    }
                    // Mini and 20 V mutual tools are switched to this channel with mode 11 and the
                    // current range, then given the tool wait time; a failure gives error code 13.
                    if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMiniCali
                        || toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10V_20VMutualCali)
                    {
                        if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, 11, (Byte)nRangeCur, 0, 0)) //报错误码为13
                        {
                            String err = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                            _logInfo.SendTip(Leaver.E, err);
                            strError = err;
                            caliDate.err_code = 13;
                             return;
                        }
                        _logInfo.SendTip(Leaver.X, string.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));
                        Int32 waitTime_ms = ToolWaitTime.GetToolWaitTime(_configCali);
                        _logInfo.SendTip(Leaver.X, string.Format(Resource1.ToolingSwitchingWaitingTimeMs, waitTime_ms));
                        Thread.Sleep(waitTime_ms);
                    }
                }
                if (_configCali.IsCESixDev)
                {
                    if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)//只有电流才需要下发
                    {
                        Double dBoxVal= BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeCur);
                        // Example: on a 10 A range with a 10 A setpoint, the channel first runs at
                        // 85 % of the release value (8.5 A) for 1 s before the full value is
                        // applied below; smaller setpoints skip this.
                        if (CaliType.byCaliTypeDisplayValue(byCaliType, caliDate.SetValue) == dBoxVal)
                        {
                            //如果校准值为该档位最大值,则先下使用该档位85%的值，再校准
                            if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeCur, caliDate.ActualReleaseValue * 0.85, 0))
                            {
                                strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ToString(), caliDate.cmdMode.ToString());
                                caliDate.err_code = 16;
                                return;
                            }
                            Thread.Sleep(1000);
                        }
                    }
                }
                // CE tool, first CV point only: the channel is first set to 30*1000 and held 3 s;
                // the settle wait further down is 3000 ms for the same case.
                if (_configCali.IsCESixDev)
                {
                    if (precIndex == 0 && byCaliType == CaliType.CV)
                    {
                        if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeCur, 30*1000, 0))
                        {
                            strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ToString(), caliDate.cmdMode.ToString());
                            caliDate.err_code = 16;
                            return;
                        }
                        Thread.Sleep(3000); 
                    }
                }
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
                {
                    if (byCaliType == CaliType.CC)
                    {
                       
                        // PullCali partner: for CC it is put in charge mode and for DC in
                        // discharge mode, each at 80 % of its highest voltage range, for example
                        // 4000 for a top range of 5000, followed by a 200 ms pause.
                        Double maxVolt = _currMutualCaliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.8;
                        _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CVCaliResCharge.ToString()));
                        
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCaliResCharge, _currMutualCaliChl.Box,
                                                       _currMutualCaliChl.ChlID, 0, maxVolt, 50))
                        {
                            strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CVCaliResCharge.ToString());
                            caliDate.err_code = 16;
                            return;
                        }
                        Thread.Sleep(200);
                    }
                    else if (byCaliType == CaliType.DC)
                    {
                        Double maxVolt = _currMutualCaliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.8;
                        _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CCCaliResDischarge.ToString()));
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CCCaliResDischarge, _currMutualCaliChl.Box,
                                                       _currMutualCaliChl.ChlID, 0, maxVolt, 50))
                        {
                            strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CCCaliResDischarge.ToString());
                            caliDate.err_code = 16;
                            return;
                        }
                        Thread.Sleep(200);
                    }
                }
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    if (byCaliType == CaliType.CV || byCaliType == CaliType.NCV)
                    {
                        // CCur_PullCali partner for CV and NCV: charge mode at a fixed value of
                        // 10000; DV and NDV use discharge at 80 % of the partner's highest voltage
                        // range.
                        Double maxVolt = 10000;
                        _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CVCharge.ToString()));

                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCharge, _currMutualCaliChl.Box,
                                                       _currMutualCaliChl.ChlID, 0, maxVolt, 50))
                        {
                            strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CVCharge.ToString());
                            caliDate.err_code = 16;
                            return;
                        }
                        Thread.Sleep(200);
                    }
                    else if (byCaliType == CaliType.DV || byCaliType == CaliType.NDV)
                    {
                        Double maxVolt = _currMutualCaliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.8;
                        _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CVCaliResDischarge.ToString()));
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCaliResDischarge, _currMutualCaliChl.Box,
                                                       _currMutualCaliChl.ChlID, 0, maxVolt, 50))
                        {
                            strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, _currMutualCaliChl.ToString(), CaliWorkType.WorkProcessType.CVCaliResDischarge.ToString());
                            caliDate.err_code = 16;
                            return;
                        }
                        Thread.Sleep(200);
                    }
                }
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
                {
                    if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                    {
                        // PullCali current is stepped up in 20 % steps with 100 ms each before the
                        // full value: a release value of 50 gives 10, 20, 30 and 40, then 50 at
                        // the final DoSetChl.
                        List<double> ratio = new List<double>() { 0.2, 0.4, 0.6, 0.8 };
                        for (int i = 0; i < ratio.Count; i++)
                        {
                            double dTemp = actionVal * ratio[i];
                            if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeCur, dTemp, 0))
                            {
                                strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ToString(), caliDate.cmdMode.ToString());
                                caliDate.err_code = 16;
                                return;
                            }
                            Thread.Sleep(100);
                        }
                    }
                }
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
                {
                    // PullCali, first CV point only: the channel is first set to 20000 and held 1
                    // s before the real setpoint is applied.
                    if (byCaliType == CaliType.CV && precIndex == 0)
                    {
                        if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeCur, 20000, 0))
                        {
                            strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ToString(), caliDate.cmdMode.ToString());
                            caliDate.err_code = 16;
                            return;
                        }
                        Thread.Sleep(1000); 

                    }

                }

                // The real setpoint for this point; every path except AuxDV ends its setup here.
                if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeCur, actionVal, 0))
                {
                    strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ToString(), caliDate.cmdMode.ToString());
                    caliDate.err_code = 16;
                    return;
                }
                _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeCur, precIndex), caliDate.cmdMode.ToString()));
            }
            // IsGetDCI chooses when the multimeter starts: false starts it before the settle wait,
            // true starts it after the wait, right before sampling.
            if (_configCali.IsGetDCI == false)
            {
                _Multimeter.StartMeasurement();
            }

            // In both pull modes ammeter measurement brackets the sampling; the null-conditional
            // calls do nothing when no ammeter was created, for example for voltage-only
            // selections.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali ||
                (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali &&
                (byCaliType == CaliType.CC || byCaliType == CaliType.DC)))
            {
                if (_configCali.IsTCPConnect_DLB)
                {
                    _Ammeter_TCP?.StartMeasurement();
                }
                else
                    _Ammeter?.StartMeasurement();
            }

            // Settle wait: the configured output wait, replaced by 3000 ms for the CE first CV
            // point, and by 600 ms whenever the mode is GWCali, which overrides both.
            Int32 nThreadCount = ToolWaitTime.GetVoltOutputWait(_configCali);
            if (_configCali.IsCESixDev)
            {
                if (precIndex == 0 && byCaliType == CaliType.CV)
                {
                    nThreadCount = 3000;
                }
            }
            if(_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
            {
                nThreadCount = 600;                
            }
            _logInfo.SendTip(Leaver.X, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeCur, (Byte)precIndex), nThreadCount));
            Thread.Sleep(nThreadCount);
            // The segment state is refreshed for this channel, type and range before any sample is
            // checked.
            _doCalculatePrec.UpdateInitSeg(caliChl, byCaliType, nRangeCur);
            _caliDateTemp = caliDate;
            if (_configCali.IsGetDCI)
            {
                _Multimeter.StartMeasurement();
            }
            _sample.DlgSampleMr(ref caliDate, nRange);
            _Multimeter.StopMeasurement();

            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali ||
                (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali &&
                (byCaliType == CaliType.CC || byCaliType == CaliType.DC)))
            {
                if (_configCali.IsTCPConnect_DLB)
                {
                    _Ammeter_TCP?.StopMeasurement();
                }
                else
                    _Ammeter?.StopMeasurement();
            }
            // Ramps PullCali current back down through 80, 60, 40 and 20 % with 100 ms steps; the
            // channel is left at the 20 % value until the caller shuts it.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
            {
                if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                {
                    List<double> ratio = new List<double>() { 0.8, 0.6, 0.4, 0.2 };
                    for (int i = 0; i < ratio.Count; i++)
                    {
                        double dTemp = actionVal * ratio[i];
                        if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeCur, dTemp, 0))
                        {
                            strError = string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ToString(), caliDate.cmdMode.ToString());
                            caliDate.err_code = 16;
                            return;
                        }
                        Thread.Sleep(100);
                    }
                }
            }
            // Every sample is checked; the last failing one sets strError and err_code, and a
            // passing sample does not clear an earlier failure.
            for (int i = 0; i < caliDate.listshowValue.Count(); i++)
            {
                Boolean bErrContin = false;
                if (_IsToolErrPassCali && _currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass) //工装误差传导后修改 6.12
                {
                    bErrContin = true;
                }
                _doCalculatePrec.CalculatePrec(setValue, caliDate.listMeterValue[i], caliDate.listshowValue[i], ref _dicOneCaliErr, bErrContin);
                if (!string.IsNullOrWhiteSpace(_doCalculatePrec.strError))
                {
                    strError = _doCalculatePrec.strError;
                    caliDate.err_code = _doCalculatePrec.Err_code;

                }
            }
            #region 程序联动需求20200420
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
            {
                // Pull-mode sanity check on the module: the meter magnitude must be within 1 % of
                // the setpoint magnitude. For a setpoint of 10, a meter reading of 10.15 gives a
                // difference of 0.15 against a limit of 0.1 and fails. A setpoint of 0 fails on
                // any nonzero difference.
                for (int i = 0; i < caliDate.listMeterValue.Count(); i++)
                {
                    Double dC=Math.Abs(Math.Abs(caliDate.listMeterValue[i]) - Math.Abs(setValue));
                    Double dS= Math.Abs(setValue) * 0.01;
                    if (dC > dS)
                    {
                        strPullCaliErr = string.Format("万用表值与设定值误差超过百分之一，判定模块异常，跳过该通道精度检测");
                        _logInfo.SendTip(Leaver.E,strPullCaliErr);
                    }
                }
            }
            #endregion
            // ALDETOR extras for channel 1: CV and CC also check their own sample lists, always
            // with bErrContin false; other types check nothing extra.
            if (_repeatAccu_ALDETOR && caliChl.ChlID == 1)
            {
                if (byCaliType == CaliType.CV)
                {
                    for (int i = 0; i < caliDate.listshowValue_ALDETOR_CV.Count(); i++)
                    {
                        Boolean bErrContin = false;
                        _doCalculatePrec.CalculatePrec(setValue, caliDate.listMeterValue_ALDETOR_CV[i], caliDate.listshowValue_ALDETOR_CV[i], ref _dicOneCaliErr, bErrContin);
                        if (!string.IsNullOrWhiteSpace(_doCalculatePrec.strError))
                        {
                            strError = _doCalculatePrec.strError;
                            caliDate.err_code = _doCalculatePrec.Err_code;
                        }
                    }
                }
                else if (byCaliType == CaliType.CC)
                {
                    for (int i = 0; i < caliDate.listshowValue_ALDETOR_CC.Count(); i++)
                    {
                        Boolean bErrContin = false;
                        _doCalculatePrec.CalculatePrec(setValue, caliDate.listMeterValue_ALDETOR_CC[i], caliDate.listshowValue_ALDETOR_CC[i], ref _dicOneCaliErr, bErrContin);
                        if (!string.IsNullOrWhiteSpace(_doCalculatePrec.strError))
                        {
                            strError = _doCalculatePrec.strError;
                            caliDate.err_code = _doCalculatePrec.Err_code;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mini-tool batch path. Every channel is first prepared: occupied, taken out of
        /// calibration, its tool channel ended and the channel shut. The timer then polls all of
        /// them while each selected type is run for the whole group, and at the end every channel
        /// is shut, its tool channel ended and released. The box type of the first channel decides
        /// the types for all channels.
        /// </summary>
        private void CaliAccuAllChl(List<CaliChannel> listCaliChl, CailBox toolBox, CailBox multiBox)
        {
            foreach (CaliChannel caliChl in listCaliChl)
            {
                // The tool channel must be mapped to this device channel before every tool call,
                // because toolBox.toolTempChlID is a single shared field.
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString()));
                }
                if (!_toolOperation.ToolChlEndCali(toolBox))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                }
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
            }
            // The whole batch is polled by the timer while it is measured.
            lock (_lockMutualCaliChl)
            {
                _listCaliChl.Clear(); //操作线程20170926解决
                _listCaliChl.AddRange(listCaliChl);
            }
            InitTimer();
            if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Energe)
            {
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCV)
                {
                    if (!CaliAccuType_SelfCali(listCaliChl, toolBox, multiBox, 0, CaliType.CV))
                        return;
                }

                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDV)
                {
                    if (!CaliAccuType_SelfCali(listCaliChl, toolBox, multiBox, 0, CaliType.DV))
                        return;
                }

                foreach (var kvp in listCaliChl[0].Box.CCRangeHigh)
                {
                    Int32 nRangeIndex = kvp.Key;
                    if (_configCali.listCaliAccuNeedCaliRange.Contains(nRangeIndex + 1))
                    {
                        if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCC)
                        {
                            if (!CaliAccuType_SelfCali(listCaliChl, toolBox, multiBox, nRangeIndex, CaliType.CC))
                            {
                                return;
                            }
                        }

                        if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDC)
                        {
                            if (!CaliAccuType_SelfCali(listCaliChl, toolBox, multiBox, nRangeIndex, CaliType.DC))
                            {
                                return;
                            }
                        }
                    }
                }
            }
            else if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Reserve)
            {
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bAuxDV)
                {
                    if (!CaliAccuType_SelfCali(listCaliChl, toolBox, multiBox, 0, CaliType.AuxDV))
                        return;
                }
            }

            // Stopping the timer first keeps it from polling channels that are being shut and
            // released.
            if (timer != null)
            {
                timer.Stop();
            }

            foreach (CaliChannel caliChl in listCaliChl)
            {
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (!_toolOperation.ToolChlEndCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                    }
                }
                if (!_chlQccupy.Release(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
            }
        }

        /// <summary>
        /// Checks one type for a batch of channels that share one tool. For each point the tool is
        /// switched once for the first channel, then every channel is set up. One settle wait
        /// follows, with the multimeter running, and then each channel is switched onto the tool in
        /// turn, sampled, checked and recorded. The channels are therefore driven together but
        /// measured one at a time. Skips after a logged message return true.
        /// </summary>
        public Boolean CaliAccuType_SelfCali(List<CaliChannel> listCaliChl, CailBox toolBox, CailBox multiBox,
                                             Int32 nRangeIndex, Byte byCaliType)
        {
            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[listCaliChl[0].ToString()];
            List<double> listAdjustment = new List<double>();
            if (!_caliPeriod.GetAdjustPrec(_configCali, listCaliChl[0].Box, nRangeIndex, byCaliType, out listAdjustment, _nTaskID))
            {
                return true;//校准错误不退出
            }
            _logInfo.SendTip(Leaver.X, string.Format(Resource1.StartCalibration, CaliCallMethod.EquiCaliPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex)));
            
            Int32 nToolRange = _toolOperation.GetToolRange(listCaliChl[0], toolBox, nRangeIndex, byCaliType);
            if (nToolRange == -1)
            {
                string msg;
                if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                {
                    msg = Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                }
                else
                {
                    msg = Resource.Resource.ToolVoltRangeTooSmall;
                }
                _logInfo.SendTip(Leaver.E, msg);
                return true;
            }
            _Multimeter.Config(listCaliChl[0], toolBox, multiBox, nRangeIndex, byCaliType, nToolRange);

            Boolean bRetRange = true;
            for (int i = 0; i < listAdjustment.Count; ++i)
            {
                Dictionary<CaliChannel, CaliGridDate> dicCaliDate = new Dictionary<CaliChannel, CaliGridDate>();
                double dProportion = listAdjustment[i];
                String strError = "";
                // A failed tool switch marks that point for every channel with error code 1 and
                // moves on to the next point.
                if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref bRetRange, dProportion))
                {
                    strError = Resource.Resource.FailedToSwitchTooling;
                    foreach (CaliChannel caliChl in listCaliChl)
                    {
                        CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dProportion);
                        caliDate.err_code = 1;
                        EndCaliDateResult(caliDate, strError);
                    }
                    _logInfo.SendTip(Leaver.E, CaliCallMethod.CaliAccuPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex, i) + " " + strError);
                    continue;
                }
                foreach (CaliChannel caliChl in listCaliChl)
                {
                    CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dProportion);
                    // A setup error is stored in the row's strErr but the channel is still
                    // sampled. The final result keeps that setup error unless a precision check
                    // later replaces it.
                    CaliAccuTestOneMultMr_MultiChlSelfCali(ref caliDate, out strError);
                    if (!string.IsNullOrWhiteSpace(strError))
                    {
                        caliDate.strErr = strError;
                        _logInfo.SendTip(Leaver.E, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, i) + " " + strError);
                    }
                    dicCaliDate[caliChl] = caliDate;
                }

                // One settle wait serves all channels of the point, since they were all set up
                // before it.
                _Multimeter.StartMeasurement();
                Int32 nThreadCount = ToolWaitTime.GetVoltOutputWait(_configCali);
                _logInfo.SendTip(Leaver.X, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.CaliAccuPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex, (Byte)i), nThreadCount));
                Thread.Sleep(nThreadCount);

                for (int j = 0; j < listCaliChl.Count; j++)
                {
                    toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[listCaliChl[j].ToString()];
                    CaliGridDate caliDate = dicCaliDate[listCaliChl[j]];

                    // Each channel is switched onto the tool with mode 11 before sampling; a
                    // failure records error code 13 for that channel without sampling it.
                    if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, 11,
                                                       (Byte)nRangeIndex, 0, 0))  //报错误码为13
                    {
                        strError = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                        _logInfo.SendTip(Leaver.E, strError);
                        caliDate.err_code = 13;
                        EndCaliDateResult(caliDate, strError);
                        continue;
                    }
                    _logInfo.SendTip(Leaver.X, string.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));
                    Int32 nThreadCount1 = ToolWaitTime.GetToolWaitTime(_configCali);
                    _logInfo.SendTip(Leaver.X, string.Format(Resource1.ToolingSwitchingWaitingTimeMs, nThreadCount1));
                    Thread.Sleep(nThreadCount1);

                    _doCalculatePrec.UpdateInitSeg(listCaliChl[j], byCaliType, nRangeIndex);
                    _caliDateTemp = caliDate;
                    // Samples with the tool range found for the first channel, since all channels
                    // share it.
                    _sample.DlgSampleMr(ref caliDate, nToolRange);
                    for (int iShowIndex = 0; iShowIndex < caliDate.listshowValue.Count(); iShowIndex++)
                    {
                        Boolean bErrContin = false;
                        if (_IsToolErrPassCali && _currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass) //工装误差传导后修改 6.12
                        {
                            bErrContin = true;
                        }
                        _doCalculatePrec.CalculatePrec(caliDate.SetValue, caliDate.listMeterValue[iShowIndex], caliDate.listshowValue[iShowIndex], ref _dicOneCaliErr, bErrContin);
                        if (!string.IsNullOrWhiteSpace(_doCalculatePrec.strError))
                        {
                            caliDate.strErr = _doCalculatePrec.strError;
                            caliDate.err_code = _doCalculatePrec.Err_code;
                        }
                    }
                    EndCaliDateResult(caliDate, caliDate.strErr);
                    // The channel-switch wait follows every channel inside the point loop, so one
                    // point costs at least the channel count times this wait.
                    Int32 nThreadCount2 = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                    
                    _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, listCaliChl[j].ToString(), nThreadCount2));
                    Thread.Sleep(nThreadCount2);
                }

                _Multimeter.StopMeasurement();
            }
            
            return true;
        }

        /// <summary>
        /// Sets up one channel for the batch paths without measuring it: it fills cmdMode, sources
        /// voltage from the tool or the main channel as the type needs, and sets the channel
        /// working state. Measuring and checking are left to the caller. A failure sets strError
        /// and error code 14, 15 or 16.
        /// </summary>
        private void CaliAccuTestOneMultMr_MultiChlSelfCali(ref CaliGridDate caliDate, out String strError)
        {
            strError = "";
            CaliWorkType.GetStepAndMeterMode(ref caliDate);
            CaliChannel caliChl = caliDate.caliChl;
            CailBox toolBox = caliDate.toolBox;
            CailBox multiBox = caliDate.multiBox;
            Int32 nRangeIndex = caliDate.nRangeIndex;
            Byte byCaliType = caliDate.byCaliType;
            Double setValue = caliDate.SetValue;
            Int32 precIndex = caliDate.precIndex;

            caliDate.StartTime = DateTime.Now;
            if (caliDate.byCaliType == CaliType.CaliTemp)  //精度分支
            {
                _TemperatureCaliTool.SetTempValue(SystemUnit.ToDisplayValue(setValue, Unit.UnitIndex.TempC2));
                Thread.Sleep(_configCali.RetestWaitTimeInter);
                _sample.DlgSampleMr_TempCali(ref _caliDateTemp, out strError);
                return;
            }

            #region IGBT工装选择档位
            double tempValue = 0;
            if (byCaliType == CaliType.CaliVolt ||
                byCaliType == CaliType.DiffVolt)
            {
                if (setValue >= BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box))
                {
                    tempValue = BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box) - 0.001;
                }
                else
                {
                    tempValue = setValue;
                }
            }
            #endregion
            if (byCaliType == CaliType.AuxDV)
            {
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.AxuEquip)
                    {
                        // Same rule as the single-channel path: the smaller of setpoint and
                        // tempValue is output, and multi-channel tools skip it.
                        double tempVoltage = (setValue > tempValue) ? tempValue : setValue;
                        if (!toolBox.MutiChlTool)
                        {
                            if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, tempVoltage, 0))
                            {
                                strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                caliDate.err_code = 15;
                                return;
                            }
                        }
                    }
                    else if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.MainChl)
                    {
                        CaliChannel cstChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP),
                                                             caliChl, _logInfo);
                        if (cstChl == null)
                        {
                            strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                            caliDate.err_code = 14;
                            return;
                        }
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCharge, cstChl.Box, cstChl.ChlID, 0,
                                                       setValue, 0))
                        {
                            strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                            caliDate.err_code = 14;
                            return;
                        }
                    }
                }
                else if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.MainChl)
                {
                    CaliChannel cstChl = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP),
                                                         caliChl, _logInfo);
                    if (cstChl == null)
                    {
                        strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                        caliDate.err_code = 14;
                        return;
                    }
                    if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CVCharge, cstChl.Box, cstChl.ChlID, 0,
                                                   setValue, 0))
                    {
                        strError = Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                        caliDate.err_code = 14;
                        return;
                    }
                }
            }
            else
            {
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (byCaliType == CaliType.CV || byCaliType == CaliType.NCV)
                    {
                        if (!toolBox.MutiChlTool)
                        {
                            if (!BoxCalc.DVSupport(caliChl.Box))//字段判断，有余配能力给工装输出电压
                            {
                                if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 0))
                                {
                                    strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                    caliDate.err_code = 15;
                                    return;
                                }
                            }
                        }
                    }
                    else if (byCaliType == CaliType.DV || byCaliType == CaliType.NDV)
                    {
                        if (!toolBox.MutiChlTool)
                        {
                            if (!BoxCalc.DVSupport(caliChl.Box))
                            {
                                if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 0))
                                {
                                    strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                    caliDate.err_code = 15;
                                    return;
                                }
                            }
                            else 
                            {
                                // On this path DV and NDV with DV support always output with last
                                // argument 1, without the ToolSupportSpecPower check used on the
                                // single-channel path.
                                if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, setValue, 1))
                                {
                                    strError = Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                    caliDate.err_code = 15;
                                    return;
                                }
                            }
                        }
                    }
                }

                if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, caliDate.ActualReleaseValue, 0))
                {
                    strError = string.Format(Resource1.FailedToSetChannelWorkingStatus, caliDate.cmdMode.ToString());
                    caliDate.err_code = 16;
                    return;
                }
                _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex), caliDate.cmdMode.ToString()));
            }
        }

        /// <summary>
        /// 20 V mutual-tool batch path. Main channels are occupied and taken out of calibration.
        /// Partner channels are occupied, put into calibration and shut. The selected types are run
        /// for the whole group with DV and DC skipped when Oter reports they are not needed for
        /// this tool. Afterwards main channels are shut, tool-ended and released, and partners are
        /// shut, taken out of calibration and released.
        /// </summary>
        private void CaliAccuAllChl_Mutual(List<CaliChannel> listCaliChl, List<CaliChannel> listMutualCaliChl, CailBox toolBox, CailBox multiBox)
        {
            foreach (CaliChannel caliChl in listCaliChl)
            {
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString()));
                }
            }

            foreach (CaliChannel caliChl in listMutualCaliChl)
            {
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                }
                if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
                }
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
            }

            lock (_lockMutualCaliChl)
            {
                _listCaliChl.Clear(); //操作线程20170926解决
                _listCaliChl.AddRange(listCaliChl);
            }
            
            InitTimer();
            if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Energe)
            {
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCV)
                {
                    if (!CaliAccuType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, 0, CaliType.CV))
                        return;
                }

                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDV)
                {
                    // When Oter.GetNoCaliDV reports DV is not needed for this tool, DV is logged
                    // as skipped rather than measured.
                    if (Oter.GetNoCaliDV(_configCali, toolBox))
                    {
                        _logInfo.SendTip(Leaver.X, string.Format(Resource1.DoNotDoDVDvCopeCV, listCaliChl[0].ToString()));
                    }
                    else if (!CaliAccuType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, 0, CaliType.DV))
                        return;
                }

                foreach (var kvp in listCaliChl[0].Box.CCRangeHigh)
                {
                    Int32 nRangeIndex = kvp.Key;
                    if (_configCali.listCaliAccuNeedCaliRange.Contains(nRangeIndex + 1))
                    {
                        if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCC)
                        {
                            if (!CaliAccuType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, nRangeIndex,
                                                         CaliType.CC))
                                return;
                        }

                        if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDC)
                        {
                            if (Oter.GetNoCaliDC(_configCali, toolBox))
                            {
                                _logInfo.SendTip(Leaver.X, string.Format(Resource1.DoNotDoDCDCIsCopemCC, listCaliChl[0].ToString()));
                            }
                            else if (
                                !CaliAccuType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, nRangeIndex,
                                                         CaliType.DC))
                                return;
                        }
                    }
                }
            }
            else if (listCaliChl[0].Box.boxType == CailEnum.BoxType.Reserve)
            {
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bAuxDV)
                {
                    if (!CaliAccuType_MutualCali(listCaliChl, listMutualCaliChl, toolBox, multiBox, 0, CaliType.AuxDV))
                        return;
                }
            }

            if (timer != null)
            {
                timer.Stop();
            }

            foreach (CaliChannel caliChl in listCaliChl)
            {
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    if (!_toolOperation.ToolChlEndCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                    }
                }
                if (!_chlQccupy.Release(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
            }

            foreach (CaliChannel caliChl in listMutualCaliChl)
            {
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString()));
                }
                if (!_chlQccupy.Release(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
            }
        }

        /// <summary>
        /// Like CaliAccuType_SelfCali, but first sets every partner channel once for the whole
        /// type: CC puts partners in charge mode and DC in discharge mode, both at half their
        /// highest voltage range, for example 2500 for a top range of 5000. Other types leave
        /// partners as they are. A partner that cannot be set skips the type and returns true.
        /// </summary>
        public Boolean CaliAccuType_MutualCali(List<CaliChannel> listCaliChl, List<CaliChannel> listMutualCaliChl,
                                               CailBox toolBox, CailBox multiBox, Int32 nRangeIndex, Byte byCaliType)
        {
            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[listCaliChl[0].ToString()];
            List<double> listAdjustment = new List<double>();
            if (!_caliPeriod.GetAdjustPrec(_configCali, listCaliChl[0].Box, nRangeIndex, byCaliType, out listAdjustment, _nTaskID))
            {
                return true;//校准错误不退出
            }
            _logInfo.SendTip(Leaver.X, string.Format(Resource1.StartCalibration, CaliCallMethod.EquiCaliPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex)));

            foreach (CaliChannel caliChl in listMutualCaliChl)
            {
                Double engValue;
                CaliWorkType.WorkProcessType eCharge;

                if (byCaliType == CaliType.CC)
                {
                    engValue = caliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                    eCharge = CaliWorkType.WorkProcessType.CVCaliResCharge;
                    _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, caliChl.ToString(), eCharge.ToString()));
                    if (!_doSetChlWorkPro.DoSetChl(eCharge, caliChl.Box, caliChl.ChlID, 0, engValue, 0))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ChlID, eCharge.ToString()));
                        return true;
                    }
                    Thread.Sleep(50);
                }
                else if (byCaliType == CaliType.DC)
                {
                    engValue = caliChl.Box.CVRangeHigh.Max(f => f.Value) * 0.5;
                    eCharge = CaliWorkType.WorkProcessType.CCCaliResDischarge;
                    _logInfo.SendTip(Leaver.X, string.Format(Resource2.SetChannelWorkingStatus, caliChl.ToString(), eCharge.ToString()));
                    if (!_doSetChlWorkPro.DoSetChl(eCharge, caliChl.Box, caliChl.ChlID, 0, engValue, 0))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource2.ChlSetWork + " " + Resource.Resource.failed, caliChl.ChlID, eCharge.ToString()));
                        return true;
                    }
                    Thread.Sleep(50);
                }
            }

            Int32 nToolRange = _toolOperation.GetToolRange(listCaliChl[0], toolBox, nRangeIndex, byCaliType);
            if (nToolRange == -1)
            {
                string msg;
                if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                {
                    msg = Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                }
                else
                {
                    msg = Resource.Resource.ToolVoltRangeTooSmall;
                }
                _logInfo.SendTip(Leaver.E, msg);
                return true;
            }

            _Multimeter.Config(listCaliChl[0], toolBox, multiBox, nRangeIndex, byCaliType, nToolRange);

            Boolean bRetRange = true;
            // The point loop is the same as in the self-calibration batch: one tool switch and one
            // settle wait per point, then each channel measured in turn.
            for (int i = 0; i < listAdjustment.Count; ++i)
            {
                Dictionary<CaliChannel, CaliGridDate> dicCaliDate = new Dictionary<CaliChannel, CaliGridDate>();
                double dProportion = listAdjustment[i];
                String strError = "";
                if (!_toolOperation.SwitchTool_MultiChlCali(listCaliChl[0], toolBox, nRangeIndex, byCaliType, ref bRetRange, dProportion))
                {
                    strError = Resource.Resource.FailedToSwitchTooling;
                    foreach (CaliChannel caliChl in listCaliChl)
                    {
                        CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dProportion);
                        caliDate.err_code = 1;
                        EndCaliDateResult(caliDate, strError);
                    }
                    _logInfo.SendTip(Leaver.E, CaliCallMethod.CaliAccuPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex, i) + " " + strError);
                    continue;
                }
                foreach (CaliChannel caliChl in listCaliChl)
                {
                    CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dProportion);
                    CaliAccuTestOneMultMr_MultiChlSelfCali(ref caliDate, out strError);
                    if (!string.IsNullOrWhiteSpace(strError))
                    {
                        caliDate.strErr = strError;
                        _logInfo.SendTip(Leaver.E, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, i) + " " + strError);
                    }
                    dicCaliDate[caliChl] = caliDate;
                }

                _Multimeter.StartMeasurement();
                Int32 nThreadCount = ToolWaitTime.GetVoltOutputWait(_configCali);
                _logInfo.SendTip(Leaver.X, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.CaliAccuPrint(listCaliChl[0], byCaliType, (Byte)nRangeIndex, (Byte)i), nThreadCount));
                Thread.Sleep(nThreadCount);

                for (int j = 0; j < listCaliChl.Count; j++)
                {
                    toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[listCaliChl[j].ToString()];
                    CaliGridDate caliDate = dicCaliDate[listCaliChl[j]];

                    if (!_caliFunction.SetToolCaliModel(toolBox, toolBox.toolTempChlID, 11, (Byte)nRangeIndex, 0, 0)) //报错误码为13
                    {
                        strError = string.Format(Resource2.ToolingFailedToSetCalibrationMode, toolBox, "SwitchChl");
                        _logInfo.SendTip(Leaver.E, strError);
                        caliDate.err_code = 13;
                        EndCaliDateResult(caliDate, strError);
                        continue;
                    }
                    _logInfo.SendTip(Leaver.X, string.Format(Resource2.ToolingSetCalibrationMode, toolBox, "SwitchChl"));
                    Int32 nThreadCount1 = ToolWaitTime.GetToolWaitTime(_configCali);
                    _logInfo.SendTip(Leaver.X, string.Format(Resource1.ToolingSwitchingWaitingTimeMs, nThreadCount1));
                    Thread.Sleep(nThreadCount1);

                    _doCalculatePrec.UpdateInitSeg(listCaliChl[j], byCaliType, nRangeIndex);
                    _caliDateTemp = caliDate;
                    _sample.DlgSampleMr(ref caliDate, nToolRange);
                    for (int iShowIndex = 0; iShowIndex < caliDate.listshowValue.Count(); iShowIndex++)
                    {
                        Boolean bErrContin = false;
                        if (_IsToolErrPassCali && _currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass) //工装误差传导后修改 6.12
                        {
                            bErrContin = true;
                        }
                        _doCalculatePrec.CalculatePrec(caliDate.SetValue, caliDate.listMeterValue[iShowIndex], caliDate.listshowValue[iShowIndex], ref _dicOneCaliErr, bErrContin);
                        if (!string.IsNullOrWhiteSpace(_doCalculatePrec.strError))
                        {
                            caliDate.strErr = _doCalculatePrec.strError;
                            caliDate.err_code = _doCalculatePrec.Err_code;
                        }
                    }
                    EndCaliDateResult(caliDate, caliDate.strErr);
                    Int32 nThreadCount2 = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                    _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, listCaliChl[j].ToString(), nThreadCount2));
                    Thread.Sleep(nThreadCount2);
                }

                _Multimeter.StopMeasurement();
            }

            return true;
        }

        /// <summary>
        /// Formats the live status for the current row (type, setpoint, channel, 1-based point
        /// number, sampled and meter values) and hands it to actAutoCaliSamp.
        /// CaliCallMethod.ThreadUpdateLanguage is called with the calling thread before any
        /// resource text is read.
        /// </summary>
        private void _sample_actSampleEvent(double dshow, double dMeter)
        {
            if (_caliDateTemp == null)
                return;

            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);

            string strInfo = "----------------" + Resource.Resource.status + "----------------\r\n";

            strInfo += string.Format(Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                                     CaliType.Text(CaliType.GetType(_caliDateTemp.byCaliType)),
                                     CaliType.byCaliTypeDisplayValue_Unit(_caliDateTemp.byCaliType, _caliDateTemp.SetValue));

            strInfo += string.Format(Resource2.CalibrationChannelNumberChannelPoint + "\r\n",
                                     _caliDateTemp.caliChl.ChlID, _caliDateTemp.precIndex + 1);

            strInfo += "----------------" + Resource.Resource.Sampling + "----------------\r\n";

            strInfo += string.Format(Resource2.SamplingValueMultimeterValue,
                                     CaliType.byCaliTypeDisplayValue_Unit(_caliDateTemp.byCaliType, dshow),
                                     CaliType.byCaliTypeDisplayValue_Unit(_caliDateTemp.byCaliType, dMeter));
            actAutoCaliSamp?.Invoke(strInfo);
        }
        /// <summary>
        /// Same status for temperature points: setpoint and sample are converted to display degrees
        /// and shown with two decimals, so 25.456 becomes "25.46℃".
        /// </summary>
        private void _sample_actSampleEventForTemp(double tempValue)
        {
            if (_caliDateTemp == null)
                return;

            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);

            string strInfo = "----------------" + Resource.Resource.status + "----------------\r\n";

            Double valConv = SystemUnit.ToDisplayValue(_caliDateTemp.SetValue, Unit.UnitIndex.TempC2);
            strInfo += string.Format(Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                                     CaliType.Text(CaliType.eStepType.CaliTemper), (Math.Round(valConv, 2).ToString("f2") + "℃"));

            strInfo += string.Format(Resource2.CalibrationChannelNumberChannelPoint + "\r\n",
                                     _caliDateTemp.caliChl.ChlID, _caliDateTemp.precIndex + 1);

            strInfo += "----------------" + Resource.Resource.Sampling + "----------------\r\n";
            valConv = SystemUnit.ToDisplayValue(tempValue, Unit.UnitIndex.TempC2);
            strInfo += string.Format("采样值:{0}",
                                     (Math.Round(valConv, 2).ToString("f2") + "℃"));

            actAutoCaliSamp?.Invoke(strInfo);

        }

        /// <summary>
        /// Lets Sample ask whether one reading already passes: CalculatePrec on the current row's
        /// setpoint with bErrContin false, and a blank strError means pass. The call also updates
        /// _dicOneCaliErr, so this check leaves a record just as a full check does.
        /// </summary>
        private Boolean _sample_fucIsOK_show_Meter(Double dshow, Double dMeter)
        {
            if (_caliDateTemp == null)
                return false;
            _doCalculatePrec.CalculatePrec(_caliDateTemp.SetValue, dMeter, dshow, ref _dicOneCaliErr, false);
            if (string.IsNullOrWhiteSpace(_doCalculatePrec.strError))
                return true;
            return false;
        }
        /// <summary>
        /// Temperature pass test: the absolute difference is converted with TempC2 and compared
        /// with TemperaturePrecisRange. For example, a set of 25.0, a reading of 25.3 and a limit
        /// of 0.5 passes; without a current row it answers false.
        /// </summary>
        private Boolean _sample_fucIsOK_show_Meter_Temp(Double setValue, Double showValue)
        {
            if (_caliDateTemp == null)
                return false;
            if (SystemUnit.ToDisplayValue(Math.Abs(showValue - setValue), Unit.UnitIndex.TempC2) > _configCali.TemperaturePrecisRange)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finishes a row and stores it. bError is true exactly when strError is non-blank.
        /// Laboratory temperature and humidity are copied in, cali_action is set to 3 for lab runs
        /// and 2 otherwise, and cali_count is taken from dicRepeatChl. The row is uploaded when a
        /// Token is configured and then written into the active list.
        /// </summary>
        private void EndCaliDateResult(CaliGridDate caliDate, String strError)
        {
            caliDate.EndTime = DateTime.Now;
            caliDate.bError = !string.IsNullOrWhiteSpace(strError);
            caliDate.strErr = strError;
            caliDate.Temperature = _configCali.laboratoryConfig.Temperature;
            caliDate.Humidity = _configCali.laboratoryConfig.Humidity;
            if (IsCaliLab)
            {
                caliDate.cali_action = 3;
                if (IsMoreSampling)
                {
                    caliDate.IsMoreSampling = true;
                }
            }
            else
            {
                caliDate.cali_action = 2;
            }
            // The channel must already be in dicRepeatChl; StartPrecisCali and
            // StartCaliAccuErrSegm add it before measuring, and a missing key throws
            // KeyNotFoundException.
            caliDate.cali_count = dicRepeatChl[caliDate.caliChl.ToString()];
            //联机时上传数据
            if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
            {
                _caliRTData_Upload.AddUploadRTData(caliDate);
            }            
            UpdatelistCaliGridDate(caliDate);
        }

        //记录精度校准列表更新数据
        private void UpdatelistCaliGridDate(CaliGridDate cgd)
        {
            // AutoPrecToString is the row key: a row with the same key replaces the old one in
            // place, otherwise it is appended. A retested point therefore overwrites its first
            // result, and the retest loop sees only the latest bError.
            int index = -1;
            if (_currAccuTestType == CailEnum.AutoCaliType.eACTFirstCaliErrPass)
            {
                for (int i = 0; i < _listCaliGridDate.Count; i++)
                {
                    if (_listCaliGridDate[i].AutoPrecToString() == cgd.AutoPrecToString())
                    {
                        index = i;
                        break;
                    }
                }
                if (index < 0)
                {
                    _listCaliGridDate.Add(cgd);
                }
                else
                {
                    _listCaliGridDate[index] = cgd;
                }
                // After a replace this is the found index; after an append it is the new last
                // index.
                _updateLocation = _listCaliGridDate.FindIndex(f => f.AutoPrecToString() == cgd.AutoPrecToString());
            }
            else
            {
                for (int i = 0; i < _listSecondCaliGridDate.Count; i++)
                {
                    if (_listSecondCaliGridDate[i].AutoPrecToString() == cgd.AutoPrecToString())
                    {
                        index = i;
                        break;
                    }
                }
                if (index < 0)
                {
                    _listSecondCaliGridDate.Add(cgd);
                }
                else
                {
                    _listSecondCaliGridDate[index] = cgd;
                }
                _updateLocation = _listSecondCaliGridDate.FindIndex(f => f.AutoPrecToString() == cgd.AutoPrecToString());
            }
            

            UpdateEvent?.BeginInvoke(null, null);
        }
        /// <summary>
        /// 重新校准
        /// </summary>
        /// <param name="listCaliDateError"></param>
        public void StartCaliAccuErrSegm(List<CaliGridDate> listCaliDateError)
        {
            try
            {
                // Applies the configured language before any resource text is formatted, since
                // this may run on a thread other than the one that started the pass.
                BTS.RefreshLanguage(_configCali.Language, null, true);
                if (listCaliDateError.Count < 1)
                    return;
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCC || _configCali.PrecTypeSel.bDC)
                    {
                        if (_configCali.IsTCPConnect_DLB)
                        {
                            _Ammeter_TCP = new AmperMeterTCPHelper(_configCali);
                            if (!_Ammeter_TCP.Connect())
                            {
                                string mess = string.Format(Resource1.AmmeterConnectFailed, _configCali.IPAddr_DLB);
                                _logInfo.SendTip(Leaver.E, mess);
                                return;
                            }
                            else
                                _sample._Ammeter_TCP = _Ammeter_TCP;
                        }
                        else
                        {
                            _Ammeter = new AmperemeterConnect(_configCali, "", "");

                            if (!_Ammeter.Connect())
                            {
                                string mess = Resource.Resource.AmeterSerialConnectFailed;
                                _logInfo.SendTip(Leaver.E, mess);
                                return;
                            }
                            else
                                _sample._Ammeter = _Ammeter;
                        }
                    }
                }




                CailBox multiBox = null;

                // Counts go up once per channel per call, not once per row: a channel with three
                // error rows goes from 1 to 2 in one round.
                foreach (var grp in listCaliDateError.GroupBy(f => f.caliChl.ToString()))
                {
                    var cgds = grp.ToList();
                    if (cgds.Count >= 1)
                    {
                        if (!dicRepeatChl.ContainsKey(cgds[0].caliChl.ToString()))
                        {
                            dicRepeatChl[cgds[0].caliChl.ToString()] = 1;
                        }
                        else
                        {
                            dicRepeatChl[cgds[0].caliChl.ToString()]++;
                        }
                    }
                }
                foreach (CaliGridDate cgd in listCaliDateError)
                {
                    CaliChannel caliChl = cgd.caliChl;
                    CailBox toolBox = cgd.toolBox;
                    multiBox = cgd.multiBox;
                    _currCaliChl = caliChl;
                    _currToolBox = toolBox;
                    Int32 nRangeIndex = cgd.nRangeIndex;
                    Int32 precIndex = cgd.precIndex;
                    Byte byCaliType = cgd.byCaliType;
                    _caliDateTemp = cgd;
                    // The multimeter is connected again for every row; one failed connection ends
                    // the whole retest without stopping the instruments.
                    if (!_Multimeter.Connect(multiBox))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.IPTcpCantConnect, multiBox.conMultIP));
                        return;
                    }
                    if (_configCali.PrecTypeSel.bAuxTemp)
                    {
                        if (Tempbox != null)
                        {
                            if (!_TemperatureCaliTool.Connect(Tempbox.conTempIP))
                            {
                                return;
                            }
                        }
                    }
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                        _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                    {
                        if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMutualCali
                            && caliChl.Box.boxType == CailEnum.BoxType.Energe)
                        {
                            // Mutual tool partner, by the same rule as the first pass: ChlID 1 for
                            // channel 2, otherwise ChlID 2, looked up in _currListCaliChl from the
                            // first pass.
                            List<CaliChannel> listTemp =
                                _currListCaliChl.Where(
                                    f => f.ChlID == 1 && caliChl.ChlID == 2 || f.ChlID == 2 && (caliChl.ChlID != 2)).
                                    ToList();
                            if (listTemp.Count > 0)
                            {
                                _currMutualCaliChl = listTemp[0];
                            }
                        }
                    }
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
                    {
                        List<CaliChannel> listTemp = _currListMutualCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID % 2 == 0) || (f.ChlID == 2 && caliChl.ChlID % 2 == 1)).ToList();
                        if (listTemp.Count > 0)
                        {
                            _currMutualCaliChl = listTemp[0];
                        }
                        else
                        {
                            _logInfo.SendTip(Leaver.E, Resource.Resource.NotFoundPullCaliSourceChl);
                            return;
                        }
                    }
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                    {
                        List<CaliChannel> listTemp = _currListMutualCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID != 1) || (f.ChlID == 2 && caliChl.ChlID == 1)).ToList();
                        if (listTemp.Count > 0)
                        {
                            _currMutualCaliChl = listTemp[0];
                        }
                        else
                        {
                            _logInfo.SendTip(Leaver.E, Resource.Resource.NotFoundPullCaliSourceChl);
                            return;
                        }
                    }
                    // Rows from a Modbus tool go to the IGBT retest; the general retest serves
                    // every other row, including pull-mode rows whose tool box was built during
                    // the first pass.
                    if (_currToolBox.ModbusMaster != null)
                    {
                        CaliAccuErrSegmOne_IGBT(cgd, caliChl, toolBox, multiBox);
                    }
                    else
                    {
                        CaliAccuErrSegmOne(cgd, caliChl, toolBox, multiBox);
                    }
                    Int32 waitTime_ms = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                    _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), waitTime_ms));
                    Thread.Sleep(waitTime_ms);
                }
                if (_configCali.PrecTypeSel.bAuxTemp)
                {
                    _TemperatureCaliTool.Close();
                }
                _Multimeter.Stop();
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    if (_configCali.IsTCPConnect_DLB)
                    {
                        if (_Ammeter_TCP != null)
                            _Ammeter_TCP.Stop();
                    }
                    else
                    {
                        if (_Ammeter != null)
                            _Ammeter.Stop();
                    }
                }
                _logInfo.SendTip(Leaver.X, Resource.Resource.rightMenuFunction + ":" + Resource.Resource.calied);
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Retests one row on the general path. It repeats the setup of CaliAccuOneChl for this
        /// single point, measures the row in place through CaliAccuTestOneMultMr, records it, and
        /// then undoes the setup. A temperature row skips the tool and partner setup and only
        /// occupies the channel. It returns false only when the tool switch fails, and true
        /// otherwise, including when the tool has no range for the row.
        /// </summary>
        private Boolean CaliAccuErrSegmOne(CaliGridDate cgd, CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            Int32 nRangeIndex = cgd.nRangeIndex;
            Int32 precIndex = cgd.precIndex;
            Byte byCaliType = cgd.byCaliType;

            if (byCaliType == CaliType.CaliTemp)//精度
            {
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                }
            }
            else
            {
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                }

                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    //通道与工装通道映射表
                    toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
                    if (_configCali.MultiToolMode)
                    {
                        toolBox.toolTempChlID = _toolMatchup.GetMultiToolChlID(caliChl);
                    }

                    Boolean bRetRange = true;
                    // The tool is switched for this one point with the row's setpoint; a failure
                    // leaves the row unchanged in the list and ends this row's retest.
                    if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, true, ref bRetRange, cgd.SetValue))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.FailedToSwitchToolingEndTheCalibrationOfThisSegment, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                        return false;
                    }
                }

                if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMutualCali
                       && caliChl.Box.boxType == CailEnum.BoxType.Energe)
                {
                    if (caliChl.ChlID == 2)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, 1));
                        }
                        if (!_caliFunction.ChlStartCali(caliChl.Box, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedEnterEndAdjustment, 1));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(caliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, 2));
                        }
                        if (!_caliFunction.ChlStartCali(caliChl.Box, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedEnterEndAdjustment, 2));
                        }
                    }
                }

                // 20 V mutual tool: the partner with the same ChlID is occupied and put into
                // calibration for the point, and ended and released further down.
                if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10V_20VMutualCali
                    && caliChl.Box.boxType == CailEnum.BoxType.Energe
                    && _currListMutualCaliChl != null)
                {
                    var listTemp = _currListMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                    if (listTemp.Count > 0)
                    {
                        if (!_chlQccupy.Qccupy(listTemp[0]))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, listTemp[0].ToString()));
                        }
                        if (!_caliFunction.ChlStartCali(listTemp[0].Box, listTemp[0].ChlID))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedEnterEndAdjustment, listTemp[0].ToString()));
                        }
                    }
                }



                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali)
                {
                    lock (_lockMutualCaliChl)
                    {
                        _listCaliChl.Clear(); //操作线程20170926解决
                        _listCaliChl.Add(_currMutualCaliChl);
                    }
                    InitTimer();
                    if (caliChl.ChlID % 2 == 0)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                }

                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
                {
                    lock (_lockMutualCaliChl)
                    {
                        _listCaliChl.Clear(); //操作线程20170926解决
                        _listCaliChl.Add(_currMutualCaliChl);
                    }
                    InitTimer();
                    if (caliChl.ChlID == 1)
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 2))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                    else
                    {
                        if (!_chlQccupy.Qccupy_caliMutualChl(_currMutualCaliChl, 1))
                        {
                            _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlFailedOccupyEndAdjustment, _currMutualCaliChl.ToString()));
                        }
                    }
                }
            }


            String strError = "";
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
            {
                Int32 nToolRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                if (nToolRange == -1)
                {
                    if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                    {
                        strError = Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        strError = Resource.Resource.ToolVoltRangeTooSmall;
                    }
                    _logInfo.SendTip(Leaver.E, strError);
                    return true;
                }
                _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nToolRange);
            }
            else
            {
                _Multimeter.Config(caliChl, nRangeIndex, byCaliType, false, 0);
            }

            // In PullCali the ammeter is configured for every type, in CCur_PullCali only for CC
            // and DC; the ammeter object must exist, which StartCaliAccuErrSegm ensures only when
            // the default set or CC or DC is selected.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali ||
                (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali &&
                (byCaliType == CaliType.CC || byCaliType == CaliType.DC)))
            {
                if (_configCali.IsTCPConnect_DLB)
                {
                    _Ammeter_TCP.Config(caliChl, nRangeIndex);
                }
                else
                    _Ammeter.Config(caliChl, nRangeIndex);
            }
            // The same row object is measured again, so its key is unchanged and EndCaliDateResult
            // replaces it in the list rather than adding a new one.
            String strPullCaliErr = "";
            CaliAccuTestOneMultMr(ref cgd, out strError, out strPullCaliErr);
            if (!string.IsNullOrWhiteSpace(strError))
            {
                _logInfo.SendTip(Leaver.E, strError);
            }

            EndCaliDateResult(cgd, strError);
            if (!_chlQccupy.ChlShut(caliChl))
            {
                _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
            }
            if (!_chlQccupy.Release(caliChl))  // 放在采样之后，放在verfiyChlIsShut之前可以很好的避免发数据过程中通道悬空
            {
                _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }

            // Partner cleanup mirrors the setup above; channel 1 also waits an extra 1000 ms.
            if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10VMutualCali
                       && caliChl.Box.boxType == CailEnum.BoxType.Energe)
            {
                if (caliChl.ChlID == 2)
                {
                    if (!_chlQccupy.MutualChlShut(caliChl, 1))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, 1));
                    }
                    if (!_caliFunction.ChlEndCali(caliChl.Box, 1))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlEndCaliEndAdjus, 1));
                    }
                    if (!_chlQccupy.Release_caliMutualChl(caliChl, 1))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, 1));
                    }
                }
                else
                {
                    if (!_chlQccupy.MutualChlShut(caliChl, 2))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, 2));
                    }
                    if (!_caliFunction.ChlEndCali(caliChl.Box, 2))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlEndCaliEndAdjus, 2));
                    }
                    if (!_chlQccupy.Release_caliMutualChl(caliChl, 2))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, 2));
                    }
                    if (caliChl.ChlID == 1)
                    {
                        Int32 waitTime_ms_ = 1000;
                        _logInfo.SendTip(Leaver.X, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), waitTime_ms_));
                        Thread.Sleep(waitTime_ms_);
                    }
                }
            }

            if (toolBox.RangeType == CailEnum.eToolRangeType.ToolRange10A10V_20VMutualCali
                && caliChl.Box.boxType == CailEnum.BoxType.Energe
                && _currListMutualCaliChl != null)
            {
                var listTemp = _currListMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                if (listTemp.Count > 0)
                {
                    _chlQccupy.ChlShut(listTemp[0]);
                    if (!_caliFunction.ChlEndCali(listTemp[0].Box, listTemp[0].ChlID))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlEndCaliEndAdjus, listTemp[0].ToString()));
                    }
                    _chlQccupy.Release(listTemp[0]);
                }
            }

            // Temperature rows never switched the tool, so only the other types end the tool
            // channel, with the CE 1 s pause first.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
            {
                if (byCaliType != CaliType.CaliTemp)
                {
                    if (_configCali.IsCESixDev)   //CE工装新增6通道
                    {
                        Thread.Sleep(1000);
                    }
                    if (!_toolOperation.ToolChlEndCali(toolBox))
                    {
                        _logInfo.SendTip(Leaver.E, string.Format(Resource1.ToolExitAdjusFailEndAdjust, toolBox.ToString()));
                    }
                }
            }

            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.PullCali||
                _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.CCur_PullCali)
            {
                if (timer != null)
                {
                    timer.Stop();
                }
                if (!_chlQccupy.ChlShut(_currMutualCaliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, _currMutualCaliChl.ToString()));
                }
                if (!_chlQccupy.Release(_currMutualCaliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, _currMutualCaliChl.ToString()));
                }
            }

            return true;
        }

        /// <summary>
        /// Retests one row on the IGBT tool: it maps and occupies the channel, switches the tool
        /// for the calibration type, configures the multimeter and measures the row again through
        /// CaliAccuTestOneMultMr_IGBT. It returns false when the tool switch fails or an exception
        /// is caught, and the finally block closes the tool channel in every case.
        /// </summary>
        private Boolean CaliAccuErrSegmOne_IGBT(CaliGridDate cgd, CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            try
            {
                Int32 nRangeIndex = cgd.nRangeIndex;
                Int32 precIndex = cgd.precIndex;
                Byte byCaliType = cgd.byCaliType;

                // A channel missing from the map throws here, which the catch below turns into
                // false after logging the message.
                toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];

                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Leaver.E,
                                     string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration,
                                                   CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                }
                if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                }
                Boolean bRetRange = true;

                // A fresh true flag means the tool is always switched for a retested row, whatever
                // state the first pass left it in.
                if (!_toolOperation.SwitchTool_IGBT(toolBox.ModbusMaster, byCaliType, caliChl,  ref bRetRange))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.FailedToSwitchToolingEndTheCalibrationOfThisSegment, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (Byte)nRangeIndex, precIndex)));
                    return false;
                }

                String strError = "";
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.SelfCali ||
                    _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.GWCali)
                {
                    Int32 nToolRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);
                    if (nToolRange == -1)
                    {
                        if (byCaliType == CaliType.CC || byCaliType == CaliType.DC)
                        {
                            strError = Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                        }
                        else
                        {
                            strError = Resource.Resource.ToolVoltRangeTooSmall;
                        }
                        _logInfo.SendTip(Leaver.E, strError);
                        return true;
                    }
                    _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nToolRange);
                }
                else
                {
                    _Multimeter.Config(caliChl, nRangeIndex, byCaliType, false, 0);
                }

                // The row is measured in place, so EndCaliDateResult replaces the original entry
                // with this result.
                CaliAccuTestOneMultMr_IGBT(ref cgd, out strError);
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    _logInfo.SendTip(Leaver.E, strError);
                }
                EndCaliDateResult(cgd, strError);
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
                if (!_chlQccupy.Release(caliChl))  // 放在采样之后，放在verfiyChlIsShut之前可以很好的避免发数据过程中通道悬空
                {
                    _logInfo.SendTip(Leaver.E, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
                return true;
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Leaver.E, ex.Message);
                return false;
            }
            finally
            {
                _toolOperation.ToolChlClose_IGBT(caliChl,toolBox);
            }
        }
    }
}
