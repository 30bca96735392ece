/*
 * Runs automatic equipment calibration. It measures set points with a multimeter and, in the
 * ammeter modes, an ammeter. It derives KB values per segment, then retests rows flagged in error.
 * StartEquipAdjust connects the meters, picks a tool box from autoCaliMode, and either calibrates
 * all channels of a twenty-channel tool together or walks the channels one by one. Channels whose
 * tool box has a Modbus master take the IGBT path: EquipAdjustOneChl_IGBT runs each calibration
 * type, AdiustCaliType_IGBT runs its segments, and AutoAdjustOneMultMr_IGBT measures each
 * segment's low and high points and computes KB. The _curr* fields record what is running so Stop
 * can shut and release it from another call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Network;
using Common.Cail.Calculate;
using Common.Cail;
using Common.BramedorCalculation;
using Common.Resource;
using DorveMex.BLL;
using Oter = DorveMex.Methods.CaliMethodsEx.Oter;

namespace DorveMex.BLL
{
    /// <summary>
    /// 设备校准调整类
    /// </summary>
    public partial class EquipAdjust
    {
        /// <summary>
        /// 调校测试结果
        /// </summary>
        List<CaliGridDate> _listCaliGridDate = new List<CaliGridDate>();
        /// <summary>
        /// Calibration result rows; StartEquipAdjust reruns the rows whose bError is set, once per
        /// retest round.
        /// </summary>
        public List<CaliGridDate> listCaliGridDate 
        {
            get { return _listCaliGridDate; }
            set { _listCaliGridDate = value; }
        }
        /// <summary>
        /// 用于计数，设备校准时，复测数据是否增加
        /// </summary>
        private int _updateLocation = 0;
        public int UpdateLocation
        {
            get { return _updateLocation; }
            set { _updateLocation = value; }
        }

        /// <summary>
        /// 设备校准单通道的错误状态,不能多线程校准
        /// </summary>
        private Dictionary<string, bool> _dicOneCaliErr = new Dictionary<string, bool>();
        public Dictionary<string, bool> DicOneCaliErr
        {
            get { return _dicOneCaliErr; }
            set { _dicOneCaliErr = value; }
        }

        /// <summary>
        /// 设备设置校准功能
        /// </summary>
        ToolMatchup _toolMatchup = new ToolMatchup();

        private Common.Cail.CaliSystemConfig _configCali;
        /// <summary>
        /// 检定系统校准功能
        /// </summary>
        private CaliFunction _caliFunction;

        /// <summary>
        /// 任务ID号
        /// </summary>
        private int _nTaskID;

        /// <summary>
        /// 分段系数计算校准功能
        /// </summary>
        private CaliPeriod _caliPeriod;

        /// <summary>
        /// 设置分段系数高低点
        /// </summary>
        private ReSetSegKBHighLowPoint _reSetSegKBHighLowPoint;

        /// <summary>
        /// 工装功能
        /// </summary>
        private ToolOperation _toolOperation;

        /// <summary>
        /// 配置通道类
        /// </summary>
        private DoSetChlWorkPro _doSetChlWorkPro;

        /// <summary>
        /// 取样
        /// </summary>
        private Sample _sample;

        /// <summary>
        /// 计算KB
        /// </summary>
        private DoCalculateKB _doCalculateKB;

        /// <summary>
        /// 写KB值
        /// </summary>
        private DoWriteKb _doWriteKb;

        /// <summary>
        /// 日志记录功能
        /// </summary>
        Common.ITipLog _logInfo;

        public System.Action UpdateEvent;

        public Action<string> MessageboxShowEvent;

        //总共调整时间
        private double _totalTime_s = 0;         
        /// <summary>
        /// Reset to 0 when a run starts and set in StartEquipAdjust's finally block to the seconds
        /// elapsed since _startEquipAdjustTime, whatever the outcome.
        /// </summary>
        public double totalTime_s
        {
            get { return _totalTime_s; }
            set { _totalTime_s = value; }
        }

        /// <summary>
        /// Set to DateTime.Now when a run starts.
        /// </summary>
        DateTime _startEquipAdjustTime = DateTime.MinValue;
        /// <summary>
        /// Reset to MinValue at the start of a run and set to Now only when the run finishes
        /// normally, so an early return or exception leaves it at MinValue.
        /// </summary>
        DateTime _endEquipAdjustTime = DateTime.MinValue;

        /// <summary>
        /// Occupies, shuts and releases device channels (and their mutual partners) around each
        /// calibration step.
        /// </summary>
        ChlOperation _chlQccupy;
        /// <summary>
        /// 万用表功能
        /// </summary>
        MultimeterImp _Multimeter;

        /// <summary>
        /// 实时数据上传
        /// </summary>
        public CaliRTData_Upload _caliRTData_Upload;

        /// <summary>
        /// KB值数据上传
        /// </summary>
        public CaliKBValue_Upload _caliKBValue_Upload;
        

        /// <summary>
        /// 电流表功能
        /// </summary>
        AmperemeterConnect _Ammeter;

        /// <summary>
        /// Created in StartEquipAdjust only when the ammeter is reached over TCP
        /// (IsTCPConnect_DLB); otherwise _Ammeter is used.
        /// </summary>
        AmperMeterTCPHelper _Ammeter_TCP;

        /// <summary>
        /// 万用表标记重复校准
        /// </summary>
        Dictionary<string, byte> dicRepeatChl = new Dictionary<string, byte>();
        /// <summary>
        /// 定时获取取样数据的定时器
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Channels polled by TimerUp; while it is empty each timer tick does nothing.
        /// </summary>
        List<CaliChannel> _listCaliChl = new List<CaliChannel>();

        /// <summary>
        /// Channel being calibrated on the per-channel path; Stop shuts, ends and releases it.
        /// </summary>
        CaliChannel _currCaliChl;
        /// <summary>
        /// Partner channel paired with _currCaliChl in the 2-and-1 aux tool and ammeter modes; Stop
        /// only shuts and releases it.
        /// </summary>
        CaliChannel _currMutualCaliChl;
        /// <summary>
        /// Tool box of the current channel; Stop reads its RangeType and Modbus master.
        /// </summary>
        CailBox _currToolBox;
        /// <summary>
        /// Whole channel list of the current run, set for the twenty-channel tool paths and the
        /// 2-and-1 aux path, so Stop can end every channel in it.
        /// </summary>
        List<CaliChannel> _currListCaliChl;
        List<CaliChannel> _currListMutualCaliChl;

        /// <summary>
        /// Held by TimerUp while it walks _listCaliChl, so other code locking the same object
        /// cannot interleave with a polling pass.
        /// </summary>
        readonly object _lockMutualCaliChl = new object();

        /// <summary>
        /// 低点GridDate
        /// </summary>
        private CaliGridDate _lowCaliDate;
        /// <summary>
        /// 高点GridDate，用于计算时调用相位电压
        /// </summary>
        private CaliGridDate _highCaliDate;

        /// <summary>
        /// 上一段的GridDate
        /// </summary>
        private CaliGridDate _cgdTemp;

        public event Action<string> actEquipAdjustSamp;

        /// <summary>
        /// 开线程执行计算KB，写KB
        /// </summary>
        private Thread _thredWriteKb;
        private List<ThredWriteKbClass> _listThredWriteKbClass = new List<ThredWriteKbClass>();

        /// <summary>
        /// 记录工装校准时间
        /// </summary>
        Dictionary<CailBox, DateTime> _dicCaliInfoTime = new Dictionary<CailBox, DateTime>();
        
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="nwcaliConfig"></param>
        /// <param name="taskID"></param>
        /// <param name="caliFunction"></param>
        /// <param name="logInfo"></param>
        public EquipAdjust(List<Client> listClient, Common.Cail.CaliSystemConfig nwcaliConfig, 
            int taskID, CaliFunction caliFunction, MultimeterImp multimeter, Common.ITipLog logInfo)
        {
            // Collaborators built here share the same config, calibration function and log, so
            // they all act on the same devices.
            _logInfo = logInfo;
            _configCali = nwcaliConfig;
            _caliFunction = caliFunction;
            _nTaskID = taskID;
            _Multimeter = multimeter;

            _caliPeriod = new CaliPeriod();
            _reSetSegKBHighLowPoint = new ReSetSegKBHighLowPoint();
            _toolOperation = new ToolOperation(listClient, _configCali, _caliFunction, _logInfo);
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
           
            // The multimeter is given to Sample now. The ammeters only exist once a run starts, so
            // StartEquipAdjust attaches them to Sample later.
            _sample = new Sample(_configCali, _caliFunction, _logInfo, true, _Multimeter);
            // Sample reports readings and asks whether a meter value is acceptable through these
            // two handlers of this class.
            _sample.actSampleEvent += new Action<double, double>(_sample_actSampleEvent);
            _sample.fucIsOK_show_Meter += new Func<double, double, bool>(_sample_fucIsOK_show_Meter);
            // Its upload sink is not set here; StartEquipAdjust copies _caliKBValue_Upload into it
            // at the start of every run.
            _doCalculateKB = new DoCalculateKB(_configCali, _caliFunction);
            _doWriteKb = new DoWriteKb(_configCali, _caliFunction, _logInfo);

            _chlQccupy = new ChlOperation(nwcaliConfig, listClient, _caliFunction, logInfo);
        }


        /// <summary>
        /// 停止校准
        /// </summary>
        public void Stop()
        {
            // Output is shut first, then the channel leaves calibration mode, and only then is its
            // occupation released.
            if (_currCaliChl != null)
            {
                _chlQccupy.ChlShut(_currCaliChl);
                _caliFunction.ChlEndCali(_currCaliChl.Box, _currCaliChl.ChlID);
                _chlQccupy.Release(_currCaliChl);

                //辅道冒烟校准
                if (_currToolBox.RangeType == CailEnum.eToolRangeType.EightAuxChl_2And1)
                {
                    // With the 2-and-1 aux tool, channel 2 is paired with channel 1 and every
                    // other channel with channel 2; the partner gets the same shut, end and
                    // release sequence.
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

            // Whole-tool runs set this list, so every channel in it is shut, taken out of
            // calibration and released.
            if (_currListCaliChl != null)
            {
                foreach (var chl in _currListCaliChl)
                {
                    _chlQccupy.ChlShut(chl);
                    _caliFunction.ChlEndCali(chl.Box, chl.ChlID);
                    _chlQccupy.Release(chl);
                }
            }

            if (_currListMutualCaliChl != null)
            {
                foreach (var chl in _currListMutualCaliChl)
                {
                    _chlQccupy.ChlShut(chl);
                    _caliFunction.ChlEndCali(chl.Box, chl.ChlID);
                    _chlQccupy.Release(chl);
                }
            }

            // Unlike the other channels, the mutual channel is only shut and released; ChlEndCali
            // is not sent to it.
            if (_currMutualCaliChl != null)
            {
                _chlQccupy.ChlShut(_currMutualCaliChl);
                _chlQccupy.Release(_currMutualCaliChl);
            }

            if (_currToolBox != null)
            {
                // For an IGBT tool the current channel ID is written to holding register 40000.
                // Other tools are told to end calibration only in the two local modes.
                if (_currToolBox.ModbusMaster != null)
                {
                    ushort byValChlID = (ushort)_currCaliChl.ChlID;
                    _currToolBox.ModbusMaster.WriteSingleRegister(40000, byValChlID);
                }
                else
                {
                    if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Local || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocal)
                    {
                        _toolOperation.ToolChlEndCali(_currToolBox);
                    }
                }
            }
            // The meters are stopped after the channels and tools so no measurement is left
            // running once the outputs are off.
            if(_Multimeter != null)
                _Multimeter.Stop();

            if (timer != null)
            {
                timer.Stop();
            }

            // Only the ammeter modes create an ammeter, and the connection kind picks which of the
            // two objects to stop.
            if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.LocalAmmeter || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocalAmmeter)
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

        private void InitTimer()
        {
            // Ticks every 2000 ms. AutoReset makes it repeat, and setting Enabled already starts
            // it before Start is called.
            int interval = 2000;
            timer = new System.Timers.Timer(interval);
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(TimerUp);
            timer.Start();
        }

        /// <summary>
        /// 隔2s定时获取取样数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerUp(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Each tick requests a sample from every listed channel; aux boxes use the
                // auto-calibration aux request, all other box types the normal one.
                if (_listCaliChl.Count > 0)
                {
                    lock (_lockMutualCaliChl)
                    {
                        CailMessage cailMessage;
                        foreach (var caliChl in _listCaliChl)
                        {
                            cailMessage = new Common.Cail.CailMessage();
                            if (caliChl.Box.boxType != Common.Cail.CailEnum.BoxType.Aux)
                            {
                                _caliFunction.GetChlSample(caliChl.Box, caliChl.ChlID, out cailMessage);
                            }
                            else
                            {
                                _caliFunction.GetAuxChlSample_AutoCali(caliChl.Box, caliChl.ChlID, out cailMessage);
                            }

                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Exceptions are logged rather than thrown, so one failed request ends only the
                // current tick.
                Common.LogNC.LogErr("TimerUp Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 开始自动调校
        /// </summary>
        public void StartEquipAdjust(List<CaliChannel> listCaliChl, Dictionary<string, CailBox> dicToolBox, CailBox multiBox, bool IsClearAdjustData = true, List<CaliChannel> listMutualCaliChl = null)
        {
            // Timing state is reset first so the finally block measures only this run.
            _startEquipAdjustTime = DateTime.Now;
            _endEquipAdjustTime = DateTime.MinValue;
            _totalTime_s = 0;
            // Re-read every run, so a sink assigned to the public field between runs takes effect.
            _doCalculateKB._caliKBValue_Upload = this._caliKBValue_Upload;

            try
            {
                _logInfo.SendTip(Common.Log.Leaver.Run, Resource.StartEquipmentAdjustment);

                //初始化列表
                if (IsClearAdjustData)
                {
                    _listCaliGridDate.Clear();
                }

                _dicCaliInfoTime.Clear();

                dicRepeatChl.Clear();

                // 启动万用表
                if (!_Multimeter.Connect(multiBox))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Err, string.Format(Resource1.IPTcpCantConnect, multiBox.conMultIP));
                    return;
                }

                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.LocalAmmeter || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocalAmmeter)
                {
                    // An ammeter is connected only when current or discharge calibration is
                    // selected, or the default type set is used.
                    if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bCC || _configCali.CaliTypeSel.bDC)
                    {
                        if (_configCali.IsTCPConnect_DLB)
                        {
                            _Ammeter_TCP = new AmperMeterTCPHelper(_configCali);

                            if (!_Ammeter_TCP.Connect())
                            {
                                string err = string.Format(Resource1.AmmeterConnectFailed, _configCali.IPAddr_DLB);
                                _logInfo.SendTip(Common.Log.Leaver.Err, err);
                                return;
                            }
                            // Sample reads current through whichever ammeter object it is given
                            // here.
                            _sample._Ammeter_TCP = this._Ammeter_TCP;
                        }
                        else
                        {
                            _Ammeter = new AmperemeterConnect(_configCali, "", "");
                            if (!_Ammeter.Connect())
                            {
                                string err = Resource.AmeterSerialConnectFailed;
                                _logInfo.SendTip(Common.Log.Leaver.Err, err);
                                return;
                            }
                            _sample._Ammeter = this._Ammeter;
                        }
                    }
                }

                CailBox toolBox = null;
                // In the local tool modes the tool box of the first channel decides which batch
                // path is used.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Local || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocal)
                {
                    toolBox = dicToolBox[listCaliChl[0].ToString()];
                }

                // autoCaliMode is tested first, so toolBox, which stays null outside Local and
                // MultLocal, is only read when it was looked up.
                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Local && toolBox.RangeType == CailEnum.eToolRangeType.TwentyMainChl)
                {
                    _currListCaliChl = listCaliChl;
                    EquipAdjustAllChl(listCaliChl, toolBox, multiBox);
                }
                else if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Local && toolBox.RangeType == CailEnum.eToolRangeType.TwentyAuxChl)
                {
                    // With the twenty-aux tool the mutual channel list is recorded too, so Stop
                    // can release both lists.
                    _currListCaliChl = listCaliChl;
                    _currListMutualCaliChl = listMutualCaliChl;
                    this.EquipAdjustAllChl_Mutual(listCaliChl, listMutualCaliChl, toolBox, multiBox);
                }
                else
                {
                    // Per-channel path: each channel is calibrated fully before the next one
                    // starts.
                    foreach (var caliChl in listCaliChl)
                    {
                        ///校准取样源
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Local || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocal)
                        {
                            // A channel with no tool box is logged and skipped; the remaining
                            // channels are still calibrated.
                            if (!dicToolBox.ContainsKey(caliChl.ToString()))
                            {
                                _logInfo.SendTip(Common.Log.Leaver.Err, string.Format(Resource1.AdjustXwjNoCanTool, caliChl.ToString()));
                                continue;
                            }
                            toolBox = dicToolBox[caliChl.ToString()];
                        }
                        else
                        {
                            // Outside the local tool modes each channel gets a newly built
                            // AutoCali box instead of a looked-up tool.
                            toolBox = new CailBox(Common.DevType.type.AutoCali, 1, 1, new Common.Device());
                        }

                        // Recorded before calibration starts so Stop can act on this channel and
                        // tool.
                        _currToolBox = toolBox;

                        dicRepeatChl[caliChl.ToString()] = 1;  //多台设备可能包含2个相同ChlID的通道,要使用新的字典类
                        _currCaliChl = caliChl;

                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.Local || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocal)
                        {
                            //计算辅道相逆
                            if (toolBox.RangeType == CailEnum.eToolRangeType.EightAuxChl_2And1 && caliChl.Box.boxType == CailEnum.BoxType.Main)
                            {
                                _currListCaliChl = listCaliChl;
                                // Partner rule for the 2-and-1 aux tool: calibrating channel 2
                                // picks channel 1, any other channel picks channel 2. For example,
                                // channel 5 pairs with 2 and channel 2 pairs with 1.
                                List<CaliChannel> listAuxMutChl = listCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID == 2) || (f.ChlID == 2 && caliChl.ChlID != 2)).ToList();
                                if (listAuxMutChl.Count > 0)
                                {
                                    _currMutualCaliChl = listAuxMutChl[0];
                                }
                            }
                        }

                        //按通道 自动相逆
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.LocalAmmeter)
                        {
                            _currListMutualCaliChl = listMutualCaliChl;
                            // LocalAmmeter pairs by parity: an even ChlID uses source channel 1
                            // and an odd one uses source 2. For example, channel 4 pairs with 1
                            // and channel 3 pairs with 2.
                            List<CaliChannel> listCaliChlMl = listMutualCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID % 2 == 0) || (f.ChlID == 2 && caliChl.ChlID % 2 == 1)).ToList();
                            if (listCaliChlMl.Count > 0)
                            {
                                _currMutualCaliChl = listCaliChlMl[0];
                            }
                            else
                            {
                                // No source channel ends the whole run, not just this channel, so
                                // EndWriteCaliInfo and the retests are skipped.
                                _logInfo.SendTip(Common.Log.Leaver.Err, Resource.NotFoundPullCaliSourceChl);
                                return;
                            }
                        }

                        //按工装通道 自动相逆
                        if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocalAmmeter)
                        {
                            _currListMutualCaliChl = listMutualCaliChl;
                            // MultLocalAmmeter pairs by tool channel: channel 1 uses source 2, and
                            // every other channel uses source 1.
                            List<CaliChannel> listCaliChlMl = listMutualCaliChl.Where(f => (f.ChlID == 1 && caliChl.ChlID != 1) || (f.ChlID == 2 && caliChl.ChlID == 1)).ToList();
                            if (listCaliChlMl.Count > 0)
                            {
                                _currMutualCaliChl = listCaliChlMl[0];
                            }
                            else
                            {
                                _logInfo.SendTip(Common.Log.Leaver.Err, Resource.NotFoundPullCaliSourceChl);
                                return;
                            }
                        }

                        //IGBT设备
                        if (toolBox.ModbusMaster != null)
                        {
                            EquipAdjustOneChl_IGBT(caliChl, toolBox, multiBox);
                        }
                        else
                        {
                            EquipAdjustOneChl(caliChl, toolBox, multiBox);
                        }
                    }
                }

                // Runs once, after every channel has been calibrated and before the retest rounds.
                EndWriteCaliInfo();

                if (_configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.LocalAmmeter || _configCali.autoCaliMode == NwCaliEnum.AutoCaliMode.MultLocalAmmeter)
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

                _logInfo.SendTip(Common.Log.Leaver.Run, Resource.NormalTestAdjustmentCompleted);

                // nCranialCount is the maximum number of error-retest rounds.
                int i = _configCali.nCranialCount;
                _logInfo.SendTip(Common.Log.Leaver.Run, string.Format(string.Format(Resource1.NumberOfErrorRetests,i)));

                for (int irt = 0; irt < _configCali.nCranialCount; irt++)
                {
                    // Error rows are queried again each round, so rows that pass in one round drop
                    // out of the next. For example, with 3 rounds, 4 errors and then 0, one retest
                    // runs and the second round breaks at once.
                    List<Common.Cail.CaliGridDate> listErrCaliGridDate = _listCaliGridDate.Where(f => f.bError).ToList();

                    _logInfo.SendTip(Common.Log.Leaver.Run, string.Format(string.Format(Resource.EquipmentAdjustment + Resource1.NumberOfErrorRetestsCount, listErrCaliGridDate.Count)));
                    if (listErrCaliGridDate.Count < 1)
                        break;

                    StartEquipAdjustErrSegm(listErrCaliGridDate);
                    _logInfo.SendTip(Common.Log.Leaver.Run,
                        string.Format(string.Format(Resource1.RoundErrorRetestEnds, irt + 1)));
                }
                // Reached only on normal completion, so _endEquipAdjustTime stays MinValue after
                // any early return.
                _endEquipAdjustTime = DateTime.Now;
                return;
            }
            catch (ThreadAbortException)
            {
                // An aborted run returns quietly; the finally block still records and logs the
                // elapsed time.
                return;
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Common.Log.Leaver.Err, "StartEquipAdjust Exception:" + ex.ToString());

                return;
            }
            finally
            {
                // The elapsed seconds are converted to the base time unit and formatted for
                // display before being logged.
                _totalTime_s = (DateTime.Now - _startEquipAdjustTime).TotalSeconds;
                string totalTimeStr = string.Format(Resource1.TimeConsumingEquipmentAdjustmentTest, SystemUnit.SetTimeDispaly(SystemUnit.ToBaseValue(_totalTime_s, Common.Unit.UnitIndex.TimeForTimeOther), true, true));
                Common.LogNCTemp.LogHit(totalTimeStr);
                _logInfo.SendTip(Common.Log.Leaver.Run, totalTimeStr);
            }
        }

        #region  物理设备的IGBT工装

        /// <summary>
        /// 设备调校(根据配置界面设置，进行设备校准)
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="toolBox"></param>
        /// <param name="multiBox"></param>
        private void EquipAdjustOneChl_IGBT(CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            // Maps the device channel, keyed by its string, to the tool channel; the tool calls
            // below read it from toolBox.
            toolBox.toolTempChlID = _configCali.dicDevChlAndToolChlMap[caliChl.ToString()];

            // Only main boxes are calibrated here. Other box types are logged and return before
            // anything is occupied, so there is nothing to end or release.
            if (caliChl.Box.boxType == CailEnum.BoxType.Main)
            {
                //主通道电压、辅通道电压
                if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bCV)
                {
                        // Voltage is calibrated before the current ranges. A failing type aborts
                        // the rest of this channel and skips EndWriteKb, but still ends
                        // calibration and releases the channel.
                        if (!AdiustCaliType_IGBT(caliChl, toolBox, multiBox, 0, Common.Cail.CaliType.TYPE_CV))
                    {
                        _caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID);
                        _chlQccupy.Release(caliChl);
                        return;
                    }
                }

                //主通道电流
                //辅通道电流 一般采用主通道进行电流校准，辅通道用于特殊用途
                foreach (var y in caliChl.Box.CCRangeHigh)
                {
                    // Range keys are 0-based while listEquipAdjustNeedCaliRange holds 1-based
                    // numbers, so key 0 matches entry 1.
                    int nRangeIndex = y.Key;
                    if (_configCali.listEquipAdjustNeedCaliRange.Contains((nRangeIndex + 1)))//挡位相符合
                    {
                        // For each selected range, charge current is calibrated before discharge
                        // current.
                        if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bCC)
                        {
                            if (!AdiustCaliType_IGBT(caliChl, toolBox, multiBox, nRangeIndex,
                                Common.Cail.CaliType.TYPE_CC))
                            {
                                _caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID);
                                _chlQccupy.Release(caliChl);
                                return;
                            }
                        }
                        if (_configCali.CalTypeDefault || _configCali.CaliTypeSel.bDC)
                        {
                            //放电电流
                            if (Oter.GetNoCaliDC(_configCali, toolBox))
                            {
                                _logInfo.SendTip(Common.Log.Leaver.Run, string.Format(Resource1.DoNotDoDCDCIsCopemCC, caliChl.ToString()));
                            }
                            else if (!AdiustCaliType_IGBT(caliChl, toolBox, multiBox, nRangeIndex,
                                Common.Cail.CaliType.TYPE_CCDC))
                            {
                                _caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID);
                                _chlQccupy.Release(caliChl);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                _logInfo.SendTip(Common.Log.Leaver.Err, string.Format(Resource2.chlNoAdjustEndAdjust, caliChl.ToString(),
                    BoxCalc.GetBoxTypeStr(caliChl.Box)));
                return;
            }
            
            //写KB值
            EndWriteKb();

            // Failures to end calibration or release the channel are logged, but the relay close
            // and channel wait still run.
            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
            {
                _logInfo.SendTip(Common.Log.Leaver.Err,
                    string.Format(Resource1.ChlEndCaliEndAdjus, caliChl.ToString()));
            }

            if (!_chlQccupy.Release(caliChl))
            {
                _logInfo.SendTip(Common.Log.Leaver.Err,
                    string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }

            _toolOperation.ToolChlRelayClose_IGBT(toolBox, caliChl);

            // Configurable pause between channels so the tool settles before the next channel is
            // switched in.
            int nWaitTime = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
            _logInfo.SendTip(Common.Log.Leaver.Run, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), nWaitTime));
            Thread.Sleep(nWaitTime);
        }

        /// <summary>
        /// 设备校准，根据校准类型和挡位校准
        /// (设备校准中初始化 没使用SetInitCaliDate, 为程序运行方便，先修改)
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="nRangeIndex">量程挡位</param>
        /// <param name="byCaliType">校准类型</param>
        /// <returns></returns>
        private bool AdiustCaliType_IGBT(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, byte byCaliType)
        {
            try
            {
                // When GetAdjustSegm yields no segments the type counts as done (true). Nothing
                // has been occupied yet, and only the finally block's relay close runs.
                List<CaliSegmParamValue> listAdiustSegm = new List<CaliSegmParamValue>();
                //单双高扫才需要取段
                if (!_caliPeriod.GetAdjustSegm(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listAdiustSegm))
                {
                    return true;
                }


                _logInfo.SendTip(Common.Log.Leaver.Run, 
                    string.Format(Resource2.StartAdjustmentType, 
                    CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex), CaliType.Text(CaliType.GetType(byCaliType))));

                // The channel must be occupied and in calibration mode before measuring. On false
                // the caller ends calibration and releases the channel.
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Err,
                        string.Format(Resource1.ChlFailedOccupyEndAdjustment, caliChl.ToString()));
                    return false;
                }
                if (!_caliFunction.ChlStartCali(caliChl.Box, caliChl.ChlID))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Err,
                        string.Format(Resource1.ChlFailedEnterEndAdjustment, caliChl.ToString()));
                    return false;
                }

                // -1 means the tool cannot cover this range; the error text depends on whether a
                // current or a voltage type was asked for.
                int nRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);//获取当前断路器设备的wjCailRange
                if (nRange == -1)
                {
                    //工装测试方法内，本地和远方都会判断量程
                    string err = "";
                    if (byCaliType == Common.Cail.CaliType.TYPE_CC || byCaliType == Common.Cail.CaliType.TYPE_CCDC)
                    {
                        err = Resource.ToolCCRangeUnsupportedTheXwj;
                    }
                    else
                    {
                        err = Resource.ToolVoltRangeTooSmall;
                    }
                    _logInfo.SendTip(Common.Log.Leaver.Err, err);
                    return false;
                }

                // The multimeter is configured once per type and range, before any segment is
                // measured.
                _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nRange);

                // True so the tool is switched before the first segment. SwitchTool_IGBT gets it
                // by ref and can change it, which decides whether later segments switch again.
                bool bImmediately = true; //立即切换工装
                // Starts true so the first segment always measures its low point.
                bool bCaliLowPoint = true;
                // Carries the previous segment's high point into the next call so a shared
                // boundary value is not measured twice.
                CaliGridDate CaliDateTemp = new CaliGridDate();//用于临时存储上段的CaliGridDate, AutoAdjustOneMultMr需要调用上段kb设置本段,也就是需要调用上段的setvalue

                for (int j = 0; j < listAdiustSegm.Count; j++)
                {
                    //一个万用表 一组通道，界面设置含有低点和高点

                    string strError = "";
                    double fLowValue = listAdiustSegm[j].Low;
                    double fHighValue = listAdiustSegm[j].High;
                    // SegmID is 1-based and the grid index 0-based, so SegmID 3 becomes index 2.
                    int nSegIndex = listAdiustSegm[j].SegmID - 1;
                    CaliGridDate lowCaliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nSegIndex,
                          byCaliType, Common.Cail.CailEnum.PointLoc.Low, fLowValue);
                    CaliGridDate highCaliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, nSegIndex,
                           byCaliType, Common.Cail.CailEnum.PointLoc.High, fHighValue);

                    //主要解决 联动 的 低点 的 SetValue 现实为0的BUG
                    highCaliDate.SetValue_Low = fLowValue;//用于联动高低点 低点的setvalue

                    // The segment's KB points are reset to this low/high pair before anything is
                    // measured.
                    _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, nSegIndex, byCaliType, fLowValue, fHighValue);

                    //电压不校准 电流需要做
                    if (Oter.GetNoCaliDV(_configCali, toolBox) && byCaliType == CaliType.TYPE_CV)
                    {
                        _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, nSegIndex, CaliType.TYPE_PHASE_VOLTAGE, fLowValue, fHighValue);
                    }

                    //电流不校准 电压需要做
                    if (Oter.GetNoCaliDC(_configCali, toolBox) && byCaliType == CaliType.TYPE_CC)
                    {
                        _reSetSegKBHighLowPoint.ReSetKBPoint(caliChl, nRangeIndex, nSegIndex, CaliType.TYPE_CCDC, fLowValue, fHighValue);
                    }

                    if (bImmediately)
                    {
                        //切换工装，立即切换一次
                        if (!_toolOperation.SwitchTool_IGBT(toolBox.ModbusMaster, byCaliType, caliChl,
                            ref bImmediately))
                        {
                            return false;
                        }
                    }

                    // The four ref arguments carry state between segments; a non-empty strError is
                    // logged and the loop moves on to the next segment.
                    AutoAdjustOneMultMr_IGBT(ref lowCaliDate, ref highCaliDate, ref bCaliLowPoint, ref CaliDateTemp, out strError);

                    //错误信息,说明不能自动计算KB，需要手动计算，也就是说计算KB的值
                    if (!string.IsNullOrWhiteSpace(strError))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.Err, strError);
                    }

                    //因为是串行设计,后面的更高效的KB并行设计，写KB不再使用
                    EndCaliDateResult(lowCaliDate, highCaliDate, strError, false);
                }

                //关闭工装
                if (!_toolOperation.ToolChlEnd_IGBT(toolBox.ModbusMaster, byCaliType, caliChl, listAdiustSegm[0].Low, nRangeIndex))
                {
                    return false;
                }

                //请求端，关闭小车;
                if (!_chlQccupy.ChlShut(caliChl))
                {
                    _logInfo.SendTip(Common.Log.Leaver.Err,
                        string.Format(Resource1.ChlShutEndAdjust, caliChl.ToString()));
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception makes the type fail, so the caller ends calibration and releases
                // the channel.
                _logInfo.SendTip(Common.Log.Leaver.Err, e.ToString());
                return false;
            }
            finally
            {
                //误操作保护,在ToolChlClose异常的时候断开继电器
                _toolOperation.ToolChlClose_IGBT(caliChl, toolBox);
            }
        }

        /// <summary>
        /// IGBT电源根据用户设置的高低点，自动化完成设备的设置
        /// </summary>
        /// <param name="lowCaliDate"></param>
        /// <param name="highCaliDate"></param>
        /// <param name="bCaliLowPoint">更新手动调校的状态</param>
        /// <returns></returns>
        private void AutoAdjustOneMultMr_IGBT(ref CaliGridDate lowCaliDate, ref CaliGridDate highCaliDate, ref bool bCaliLowPoint, ref CaliGridDate CaliDateTemp, out string strError)
        {
            strError = "";
            // Channel, tool, range, segment and type are all read from the low point; the high
            // point must describe the same segment.
            CaliChannel caliChl = lowCaliDate.caliChl;
            CailBox toolBox = lowCaliDate.toolBox;
            int nRangeIndex = lowCaliDate.nRangeIndex;
            int nSegmId = lowCaliDate.segIndex;
            byte byCaliType = lowCaliDate.byCaliType;
            double fSetLowValue = lowCaliDate.SetValue;
            double fSetHighValue = highCaliDate.SetValue;
            string strErrInfoLow = string.Empty;
            // Both points get the same start time and the laboratory temperature and humidity from
            // the config.
            DateTime time = DateTime.Now;//统一时间
            lowCaliDate.StartTime = time;
            highCaliDate.StartTime = time;
            lowCaliDate.Temperature = _configCali.laboratoryConfig.Temperature;
            lowCaliDate.Humidity = _configCali.laboratoryConfig.Humidity;
            highCaliDate.Temperature = _configCali.laboratoryConfig.Temperature;
            highCaliDate.Humidity = _configCali.laboratoryConfig.Humidity;
            // Passed to AdjustAPoint_IGBT; it becomes true once this call has set the low point,
            // so the high-point call knows a point was just set.
            bool bHavFirstCali = false;//是否存在低点重新设置

            // Step and meter mode are resolved for each point before it is measured.
            CaliWorkType.GetStepAndMeterMode(ref lowCaliDate);
            CaliWorkType.GetStepAndMeterMode(ref highCaliDate);

            // Kept in fields so the current segment's points are reachable outside this method
            // while it runs.
            _lowCaliDate = lowCaliDate;
            _highCaliDate = highCaliDate;

            //这里判断依据:同一段不进行重复设置,但对于相邻段，比如3-4段，4-5段，5-6段，对于3-4段需要设置3和4的值，4-5段需要设置4,5的值，但是由于比较的引用了4的值，故也在考虑范围内，即，当设置值不相等或者由不设置变为设置，才进行重新设置。
            if (bCaliLowPoint || !CalRange.DoubleEquals(CaliDateTemp.SetValue, fSetLowValue))
            {
                if (!AdjustAPoint_IGBT(ref lowCaliDate, bHavFirstCali))
                {
                    strError = String.Format(Resource1.FailedToSetLowPointEndTheAdjustmentOfThisSegment, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegmId));
                    // err_code 2 marks a low-point failure and 3 a high-point failure; the high
                    // point is not attempted after a low failure.
                    lowCaliDate.err_code = 2;

                    //数据采集——实时通讯协议数据
                    if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                    {
                        _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                    }

                    return;
                }

                bHavFirstCali = true;

                //数据采集——实时通讯协议数据
                if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                {
                    _caliRTData_Upload.AddUploadRTData(lowCaliDate);
                }

            }
            else
            {
                // Only the displayed and meter readings are reused; the reused low point is not
                // uploaded again.
                lowCaliDate.ShowValue = CaliDateTemp.ShowValue;
                lowCaliDate.MeterValue = CaliDateTemp.MeterValue;
            }

            if (!AdjustAPoint_IGBT(ref highCaliDate, bHavFirstCali))
            {
                strError = String.Format(Resource1.FailedToSetHighPointEndTheAdjustmentOfThisSegment, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegmId));
                highCaliDate.err_code = 3;

                //数据采集——实时通讯协议数据
                if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
                {
                    _caliRTData_Upload.AddUploadRTData(highCaliDate);
                }

                return;
            }

            // Saved after the high point succeeds but before KB is computed. When KB then fails,
            // bCaliLowPoint forces the next low point to be measured anyway.
            CaliDateTemp = highCaliDate;

            //计算KB值
            _logInfo.SendTip(Common.Log.Leaver.Run, string.Format(Resource1.CalculateKBValue, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegmId)));
            // On failure the calculator's error code goes on the high point, and the next segment
            // measures its low point again rather than reusing this one.
            if (!_doCalculateKB.CalculateKB(lowCaliDate, highCaliDate, true))
            {
                strError = string.Format(Resource2.FailedToCalculateKBValue, CaliCallMethod.EquiAdjustPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)nSegmId), _doCalculateKB.errStr);
                highCaliDate.err_code = _doCalculateKB.err_code;
                bCaliLowPoint = true;
            }
            else
            {
                bCaliLowPoint = false;
            }

            //数据采集——实时通讯协议数据
            if (!string.IsNullOrWhiteSpace(CaliRTData_Upload.ReadIni_GetCaliTaskID("Token", "")))
            {
                _caliRTData_Upload.AddUploadRTData(highCaliDate);
            }
        }
        #endregion
    }
}
