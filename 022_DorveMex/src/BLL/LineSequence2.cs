/*
 * Runs a wire-sequence check over pairs of voltage-box and current-box channels and collects one
 * result record per pair. StartLine splits the channel list by box type and pairs the i-th voltage
 * channel with the i-th current channel. For each pair it calls one of the per-channel routines,
 * which occupy channels, switch the tooling, set a working mode, wait, and have the Sample object
 * fill the shared _caliDateTemp record. After each pair, fucIsOK_show_Meter checks the sampled
 * values against configured limits, the message is stored in DicChlLineErr, and EndCaliDateResult
 * stamps the record and upserts it into listCaliGridDate, raising UpdateEvent. Sample events turn
 * readings into status text for actAutoCaliSamp while a record is in progress, and
 * ExportLineSequence2 writes the collected records with the run's start and end times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorveMex.BLL.ChlOper;

namespace DorveMex.BLL
{
    /// <summary>
    /// 纹波线序2功能操作类
    /// </summary>
    public class LineSequence2
    {
        /// <summary>
        /// 系统配置
        /// </summary>
        private Common.Cail.CaliSystemConfig _configCali;
        /// <summary>
        /// Client connections passed in by the caller; the charge mode of sequence 2 uses them to
        /// find the client whose server address matches a channel's device, and the tool and
        /// channel helpers receive the same list.
        /// </summary>
        private List<Network.Client> _listClient;
        /// <summary>
        /// 列表数据
        /// </summary>
        private List<Common.Cail.CaliGridDate>  _listCaliGridDate = new List<Common.Cail.CaliGridDate>();
        /// <summary>
        /// Records filled by UpdatelistCaliGridDate and written by ExportLineSequence2; the setter
        /// swaps the list object, so later results go into whatever list was set last.
        /// </summary>
        public List<Common.Cail.CaliGridDate> listCaliGridDate
        {
            get { return _listCaliGridDate; }
            set { _listCaliGridDate = value; }
        }
        /// <summary>
        /// 信息打印操作句柄
        /// </summary>
        private Common.ITipLog _logInfo;
        /// <summary>
        /// 设置工装对象  自动化校准工装操作
        /// </summary>
        private ToolOperation _toolOperation;
        /// <summary>
        /// 通道占用类
        /// </summary>
        private ChlOperation _chlQccupy;
        /// <summary>
        /// 仪器函数
        /// </summary>
        private CaliFunction _caliFunction;
        /// <summary>
        /// 采样类
        /// </summary>
        private Sample _sample;
        /// <summary>
        /// 通道处理类
        /// </summary>
        private DoSetChlWorkPro _doSetChlWorkPro;
        /// <summary>
        /// 线序2功能初始化类
        /// </summary>
        /// <param name="listClient">客户端列表</param>
        /// <param name="nwcaliConfig">配置文件</param>
        /// <param name="caliFunction"></param>
        /// <param name="logInfo"></param>
        public LineSequence2(List<Network.Client> listClient, Common.Cail.CaliSystemConfig nwcaliConfig, CaliFunction caliFunction, Common.ITipLog logInfo)
        {
            // The config is stored first because the Sample built below reads it back through the
            // configCali property; the same holds for _logInfo, which must be assigned before that
            // call.
            _configCali = nwcaliConfig;
            _caliFunction = caliFunction;
            _listClient = listClient;
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            _toolOperation = new ToolOperation(listClient, nwcaliConfig, _caliFunction, logInfo);
            _logInfo = logInfo;
            _sample = new Sample(configCali, _caliFunction, _logInfo, false, null);
            // Both sample events are wired once for the life of this object; their handlers return
            // at once while _caliDateTemp is null, so readings that arrive before a record exists
            // produce no status text.
            _sample.actSampleEvent += new Action<double, double>(_sample_actSampleEvent);
            _sample.actSampleEventForTemp += new Action<double>(_sample_actSampleEventTemp);
            // ChlOperation occupies, shuts and releases channels; each per-channel routine
            // occupies a channel before driving it and shuts and releases it when done.
            _chlQccupy = new ChlOperation(nwcaliConfig, listClient, _caliFunction, logInfo);
        }

        /// <summary>
        /// 配置文件
        /// </summary>
        public Common.Cail.CaliSystemConfig configCali
        {
            get { return _configCali; }
            set { _configCali = value; }
        }
        /// <summary>
        /// 自动校准采样事件
        /// </summary>
        public event Action<string> actAutoCaliSamp;
        /// <summary>
        /// 更新列表事件
        /// </summary>
        public System.Action UpdateEvent;
        /// <summary>
        /// 更新位置
        /// </summary>
        private int _updateLocation;
        /// <summary>
        /// 错误记录
        /// </summary>
        private Dictionary<int, string> DicChlLineErr = new Dictionary<int, string>();
        /// <summary>
        /// Index in listCaliGridDate of the record most recently written by UpdatelistCaliGridDate,
        /// which an UpdateEvent listener can read to find the changed row; any value set from
        /// outside is replaced on the next update.
        /// </summary>
        public int UpdateLocation
        {
            get { return _updateLocation; }
            set { _updateLocation = value; }
        }
        /// <summary>
        /// 开始自动线序测试
        /// </summary>
        /// <param name="listCaliChl">通道列表</param>
        public void StartLine(List<Common.Cail.CaliChannel> listCaliChl, Dictionary<string, Common.Cail.CailBox> dicToolBox, List<Common.Cail.CaliChannel> listCaliMainChlUncheck, ref string strErr, List<Common.Cail.CaliChannel> listMutualCaliChl)
        {
            // The mode is chosen per run by CheckWireSeqTestByCC. An exception from any pair lands
            // in the catch below, which also ends every pair not yet run, leaves
            // _endLineSequenceTime at MinValue and appends the full exception text to strErr.
            try
            {
                // Start and end times bracket the run for the export; the end time is reset first,
                // so a run that stops early exports MinValue as its end.
                _startLineSequenceTime = DateTime.Now;
                _endLineSequenceTime = DateTime.MinValue;
                _logInfo.SendTip(Common.Log.Leaver.INFO, Common.Resource.Resource.StartLineSequenceDetection);
                //DC
                List<Common.Cail.CaliChannel> caliChlListDV = listCaliChl.Where(q => q.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT).ToList();
                //DI
                List<Common.Cail.CaliChannel> caliChlListDI = listCaliChl.Where(q => q.Box.boxType == Common.Cail.CailEnum.BoxType.CURR).ToList();
                //如果DC-和DI-不是一一对应，退出
                if (caliChlListDI.Count() != caliChlListDV.Count())
                {
                    // Pairing is by list position, so both lists must have the same length; when
                    // both are empty the lengths match, the loop does nothing and no error is
                    // raised.
                    _logInfo.SendTip(Common.Log.Leaver.ERROR, Common.Resource.Resource.mainAuxChlNotEqual);
                    strErr += Common.Resource.Resource.mainAuxChlNotEqual;
                    return;
                }
                // setValue is reloaded from the config for every pair, according to the mode.
                double setValue = 0;

                int index = 0;
                //遍历
                foreach (Common.Cail.CaliChannel caliChl in caliChlListDV)
                {
                    // strErrTemp holds this pair's message; an empty string means the pair passed.
                    string strErrTemp = string.Empty;
                    // Clearing here lets the null checks after the calls tell whether this pair
                    // got far enough to build a record.
                    _caliDateTemp = null;
                    if (_configCali.CheckWireSeqTestByCC)
                    {
                        // Current mode: one call handles the whole pair, sampling the voltage
                        // channel with the current channel as its aux, and it writes its own
                        // failure messages into strErrTemp.
                        setValue = _configCali.WireSeqCurSetValue;
                        CaliOneChnlCC(caliChl, caliChlListDI[index], dicToolBox, setValue, (byte)Common.Cail.CaliType.CURR, index, ref strErrTemp,
                            caliChlListDV, listMutualCaliChl);
                    }
                    else
                    {
                        // Voltage mode: two calls on one record. The first builds it on the
                        // voltage channel; the second reuses it on the current channel.
                        // CaliOneChnl reports failures only to the log, so strErrTemp stays empty
                        // unless the limit check below fills it.
                        setValue = _configCali.WireSeqVoltSetValue;
                        //第一步先设置线序1 - 通道
                        CaliOneChnl(caliChl, dicToolBox, setValue, (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1, index, listCaliMainChlUncheck);
                        //第二步，设置线序1 - 同名通道，线序2通道。
                        CaliOneChnl(caliChlListDI[index], dicToolBox, setValue, (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2, index, listCaliMainChlUncheck);
                    }
                    // _caliDateTemp is a field, not a local. It is cleared before each pair, so it
                    // holds only a record built for the current pair.
                    if (_caliDateTemp != null)
                    {
                        // When a record exists, the limit check's result takes the place of any
                        // message the call wrote into strErrTemp; when no record was built, the
                        // call's message is kept.
                        strErrTemp = this.fucIsOK_show_Meter(_caliDateTemp);
                    }

                    if (!string.IsNullOrWhiteSpace(strErrTemp))
                    {
                        // strErr gathers messages across all pairs; messages from the limit check
                        // already end in ';'.
                        strErr += strErrTemp;
                    }
                    // Keyed by the voltage channel's ChlID; a later pair or run with the same ID
                    // overwrites the entry, and EndCaliDateResult reads the message back from
                    // here.
                    if (!DicChlLineErr.ContainsKey(caliChl.ChlID))
                        DicChlLineErr.Add(caliChl.ChlID, strErrTemp);
                    else
                        DicChlLineErr[caliChl.ChlID] = strErrTemp;
                    if (_caliDateTemp != null)
                    {
                        // Only pairs that produced a record reach the result list; a pair that
                        // failed before its record was built leaves a trace only in strErr and
                        // DicChlLineErr.
                        EndCaliDateResult(_caliDateTemp, strErrTemp);
                    }


                    // index follows the voltage list position, so it selects the matching current
                    // channel and is also passed on as precIndex for the record.
                    index++;
                }

                _endLineSequenceTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                // LogNC receives the full stack text, while the tip shows only the message.
                Common.LogNC.LogErr("LineSequence Exception:" + ex.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, ex.Message);
                strErr = strErr + ex.ToString();
            }
        }

        /// <summary>
        /// This overload always uses the current-mode set value, whatever CheckWireSeqTestByCC
        /// says. It accepts an empty current list, in which case each voltage channel runs alone
        /// through CaliOneChnlCCNoAux; a non-empty current list must match the voltage list in
        /// length.
        /// </summary>
        public void StartLine(List<Common.Cail.CaliChannel> listCaliChl, Dictionary<string, Common.Cail.CailBox> dicToolBox, ref string strErr, List<Common.Cail.CaliChannel> listMutualCaliChl = null)
        {
            try
            {
                _startLineSequenceTime = DateTime.Now;
                _endLineSequenceTime = DateTime.MinValue;
                _logInfo.SendTip(Common.Log.Leaver.INFO, Common.Resource.Resource.StartLineSequenceDetection);
                //DC
                List<Common.Cail.CaliChannel> caliChlListDV = listCaliChl.Where(q => q.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT).ToList();
                //DI
                List<Common.Cail.CaliChannel> caliChlListDI = listCaliChl.Where(q => q.Box.boxType == Common.Cail.CailEnum.BoxType.CURR).ToList();
                //如果DC-和DI-不是一一对应，且不为空退出
                if (caliChlListDI.Count() != 0 && caliChlListDI.Count() != caliChlListDV.Count())
                {
                    // Example: 4 voltage and 0 current channels gives four single-channel passes;
                    // 4 and 3 stops here with mainAuxChlNotEqual.
                    _logInfo.SendTip(Common.Log.Leaver.ERROR, Common.Resource.Resource.mainAuxChlNotEqual);
                    strErr += Common.Resource.Resource.mainAuxChlNotEqual;
                    return;
                }
                double setValue = 0;

                int index = 0;
                //遍历
                foreach (Common.Cail.CaliChannel caliChl in caliChlListDV)
                {
                    setValue = _configCali.WireSeqCurSetValue;

                    string strErrTemp = string.Empty;
                    _caliDateTemp = null;
                    if (caliChlListDI.Count == 0)
                    {
                        // No aux channel here: the record is sampled from the voltage channel
                        // alone.
                        CaliOneChnlCCNoAux(caliChl, dicToolBox, setValue, (byte)Common.Cail.CaliType.CURR, index, ref strErrTemp, caliChlListDV, listMutualCaliChl);
                    }
                    else
                    {
                        CaliOneChnlCC(caliChl, caliChlListDI[index], dicToolBox, setValue, (byte)Common.Cail.CaliType.CURR, index, ref strErrTemp,
                            caliChlListDV, listMutualCaliChl);
                    }

                    // Result handling is the same as in the other overload: the limit check
                    // replaces the call's message when a record exists, the message is stored per
                    // voltage ChlID, and only pairs with a record are finished and listed.
                    if (_caliDateTemp != null)
                    {
                        strErrTemp = this.fucIsOK_show_Meter(_caliDateTemp);
                    }

                    if (!string.IsNullOrWhiteSpace(strErrTemp))
                    {
                        strErr += strErrTemp;
                    }
                    if (!DicChlLineErr.ContainsKey(caliChl.ChlID))
                        DicChlLineErr.Add(caliChl.ChlID, strErrTemp);
                    else
                        DicChlLineErr[caliChl.ChlID] = strErrTemp;
                    if (_caliDateTemp != null)
                    {
                        EndCaliDateResult(_caliDateTemp, strErrTemp);
                    }

                    index++;
                }

                _endLineSequenceTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                Common.LogNC.LogErr("LineSequence Exception:" + ex.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, ex.Message);
                strErr = strErr + ex.ToString();
            }
        }
        /// <summary>
        /// 线序1和線序2共用 - 主程序
        /// </summary>
        /// <param name="caliChl"></param>
        /// <param name="setValue"></param>
        /// <param name="caliType"></param>
        /// <param name="precIndex"></param>
        private void CaliOneChnl(Common.Cail.CaliChannel caliChl, Dictionary<string, Common.Cail.CailBox> dicToolBox, double setValue, byte caliType, int precIndex, List<Common.Cail.CaliChannel> listCaliMainChlUncheck)
        {
            // Step 2 works on the record built by step 1 of the same pair.
            if (caliType == (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2 && _caliDateTemp == null)
            {
                // Returning here also means that a pair whose first step failed early gets no
                // second step, no limit check and no result row.
                return;
            }
            //获取通道对应的量程索引
            int range = Common.Cail.Calculate.BoxCalc.GetUserRange(caliChl.Box, caliType, setValue);
            if (range == -1)
            {
                // -1 means no range of the box fits this type and value. This check and the next
                // two return before any channel is occupied, so there is nothing to release.
                _logInfo.SendTip(Common.Log.Leaver.ERROR, Common.Resource.Resource.currRangeEmpty);
                return;
            }

            //获取工装盒子对象
            if (!dicToolBox.ContainsKey(caliChl.ToString()))
            {
                // Tool boxes are looked up by the channel's ToString text, the same key used for
                // dicDevChlAndToolChlMap just below.
                _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.needXwjDevNotFoundDev, caliChl.ToString()));
                return;
            }
            Common.Cail.CailBox toolToChl = dicToolBox[caliChl.ToString()];
            // toolTempChlID is written onto the shared tool box object, so it is set again for
            // each channel before the tool calls that read it.
            toolToChl.toolTempChlID = configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
            //通道占用
            if (!_chlQccupy.Qccupy(caliChl))
            {
                _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                return;
            }
            // From here on, the finally block shuts and releases caliChl on every exit: a normal
            // end, an early return or an exception. Exceptions still pass on afterwards to
            // StartLine's catch, which ends the run.
            try
            {

            //退出自动校准,即解锁通道  通道结束校准
            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
            {
                _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString()));
                // A failure here returns before the tool is touched; the finally block still shuts
                // and releases the channel.
                return;
            }
            // bForceSwitch is passed by ref so SwitchTool can change it; it is not read again in
            // this method.
            bool bForceSwitch = true;
            //工装设置
            if (!_toolOperation.SwitchTool(caliChl, toolToChl, range, caliType, true, ref bForceSwitch, setValue))
            {
                _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource.FailedToSwitchTooling, caliChl.ToString()));
                return;
            }


            //DV下，函数大于最大电压量程，函数值改为最大量程
            double setValue_Real = 0;
            // Clamps the value just below the box's highest voltage range. Example: max 5 and
            // setValue 6 gives 5 - 0.001f, about 4.999; setValue 3 stays 3. Only the sequence-2
            // fixed-aux branch uses the clamped value.
            if (setValue >= Common.Cail.Calculate.BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box))
            {
                setValue_Real = Common.Cail.Calculate.BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box) - 0.001f;
            }
            else
            {
                setValue_Real = setValue;
            }

            //获取工装输出量程
            int toolRange = _toolOperation.GetToolRange(caliChl, toolToChl, range, caliType);
            if (toolRange == -1)
            {
                // The message depends on the type: current types get the tool-current message, and
                // every other type gets the tool-voltage one.
                string strErr = caliType == (byte)Common.Cail.CaliType.CC_CURR || caliType == (byte)Common.Cail.CaliType.CV_CURR
                    ? Common.Resource.Resource.ToolCCRangeUnsupportedTheXwj : Common.Resource.Resource.ToolVoltRangeTooSmall;
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            //多量程工装不用切换量程
            if (!Common.Cail.Calculate.BoxCalc.IsMultRangeTool(toolToChl))
            {
                // Multi-range tools skip this block. Single-range tools get their calibration
                // model set and then the configured tool wait before anything else is driven; a
                // failure throws.
                if (!_caliFunction.SetToolCaliModelByCaliType(toolToChl, toolToChl.toolTempChlID, (byte)toolRange, caliType, -2.147483648e10, 0))
                {
                    throw new Exception(Common.Resource.Resource.FailedToSetToolingCalibrationMode);//设置工装校准模式函数调用出错
                }
                System.Threading.Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
            }
            //DV时，设置工装输出值
            if (caliType == (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1 && Common.Cail.Calculate.BoxCalc.DVSupport(caliChl.Box) && !toolToChl.MutiChlTool)
            {
                // Only step 1 drives the tool's output voltage here, and only when the box
                // supports DV and the tool box is not multi-channel; a failure throws and ends the
                // run in StartLine.
                if (!_caliFunction.SetToolOutputVolt(toolToChl, toolToChl.toolTempChlID, setValue, 1))
                {
                    throw new Exception(Common.Resource.Resource.FailedToSetOutputVoltageOfTooling);
                }
            }


            //设置工作状态
            if (caliType == (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2)
            {
                // Step 2 points the step 1 record at the current channel and its tool box, so the
                // samples from both steps land in the same record.
                _caliDateTemp.byCaliType = (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2;
                _caliDateTemp.caliChl = caliChl;//当前力矩板
                _caliDateTemp.toolBox = toolToChl;//当前XWJ
            }
            else
            {
                //初始化结果列表数据                 
                _caliDateTemp = Common.Cail.CaliCallMethod.GetInitCaliDate(caliChl, toolToChl, null, range, precIndex, caliType, setValue);
                _caliDateTemp.StartTime = DateTime.Now;//开始校准时间
            }
            
            // Called for both steps after any type or channel change and before cmdMode is read
            // below, passing the record by ref.
            Common.Cail.CaliWorkType.GetStepAndMeterMode(ref _caliDateTemp);

            //根据校准功能类型，设置辅助模块隔离或 主机附加
            if (caliType == (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2)
            {
                // Step 2 sets no working state on the current channel; what drives it depends on
                // AuxEquipAdjustMode. Fix mode drives the tool at the smaller of setValue and the
                // clamped value and resets its model with the sequence-1 type; charge mode has the
                // matching main channel output setValue; any other mode drives nothing.
                if (_configCali.AuxEquipAdjustMode == Common.Cail.CailEnum.AuxAutoCali.AutoCali_Fix)
                {
                    double setValueTemp = setValue > setValue_Real ? setValue_Real : setValue;
                    if (!toolToChl.MutiChlTool)
                    {
                        _caliFunction.SetToolOutputVolt(toolToChl, toolToChl.toolTempChlID, setValueTemp, 0);
                    }

                    //单盒子工装如果是多量程，不需要设置量程
                    if (!Common.Cail.Calculate.BoxCalc.IsMultRangeTool(toolToChl))
                    {

                        if (!_caliFunction.SetToolCaliModelByCaliType(toolToChl, toolToChl.toolTempChlID, (byte)toolRange, (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1, -2.147483648e10, 0))
                        {
                            throw new Exception(Common.Resource.Resource.FailedToSetToolingCalibrationMode);//设置工装校准模式函数调用出错
                        }
                        System.Threading.Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
                    }
                }
                else if (_configCali.AuxEquipAdjustMode == Common.Cail.CailEnum.AuxAutoCali.AutoCali_Charge)
                {
                    //获取与该通道对应的主机辅助模块对象
                    Common.Cail.CaliChannel mainChl = Methods.CaliMethodsEx.Oter.GetMainChl(Methods.CaliMethodsEx.ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP), caliChl, _logInfo);
                    if (mainChl == null)
                    {
                        // A missing main channel causes a silent return. The record has already
                        // been pointed at the current channel but gets no step-2 sample, and the
                        // finally block still releases the channel.
                        return;
                    }
                    //设置主机通道输出
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.VOLTDC_TOOL, mainChl.Box, mainChl.ChlID, range, setValue, 0))
                    {
                        throw new Exception(Common.Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging);
                    }
                }
            }
            else
            {
                // Step 1 puts the voltage channel into the record's working mode at the found
                // range and setValue; a failure returns, and the finally block releases the
                // channel.
                if (!_doSetChlWorkPro.DoSetChl(_caliDateTemp.cmdMode, caliChl.Box, caliChl.ChlID, range, setValue, 0))
                {
                    _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.FailedToSetChannelWorkingStatus, Common.Cail.CaliWorkType.WorkProcessType.INIT));
                    return;
                }
            }

            //计算电压通道稳定时间
            int iVoutWait = ToolWaitTime.GetVoltOutputWait(_configCali);
            // The wait length comes from the config and is logged before the sleep, so the tip
            // shows why the run pauses.
            _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.VoltageStabilizationTimeMs, caliChl.ToString(), iVoutWait));
            System.Threading.Thread.Sleep(iVoutWait);

            //采集值 并设置
            _sample.DlgSampleMr_LineSequence2(ref _caliDateTemp, caliType);


            // Only step 1 sweeps the unchecked main channels, each one occupied, sampled into the
            // same record and released in turn. An occupy failure returns at once, which skips the
            // rest of the list and the channel-switch wait after the finally block.
            if (caliType == (byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1)
            {
                //未选中的通道逐个采集
                foreach (Common.Cail.CaliChannel chlUncheck in listCaliMainChlUncheck)
                {
                    //通道占用
                    if (!_chlQccupy.Qccupy(chlUncheck))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                        return;
                    }

                    //采集值 并设置 多个通道
                    _sample.DlgSampleMr_LineSequence2_UncheckChls(ref _caliDateTemp, chlUncheck);

                    //通道释放
                    if (!_chlQccupy.Release(chlUncheck))
                    {
                        // A release failure is only logged, and the sweep moves on to the next
                        // channel.
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                    }
                }
            }

            }
            finally
            {
                //通道关闭
                _chlQccupy.ChlShut(caliChl);

                //通道释放
                if (!_chlQccupy.Release(caliChl))
                {
                    // ChlShut always runs before Release, and a failed release here is only
                    // logged.
                    _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
            }

            //获取进行电压设置时的  通道之间等待时间
            int iWaitVal = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
            // The switch wait runs only when the try block finished without returning; any early
            // return above leaves through the finally block and skips it.
            _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), iWaitVal));
            System.Threading.Thread.Sleep(iWaitVal);

        }

        /// <summary>
        /// Current-mode pass for one voltage channel with its current channel as aux. Both channels
        /// are occupied, the tool is switched and set, a mate channel for 1.6 tooling may be
        /// started and driven, the record is built, the voltage channel gets the record's work
        /// mode, and one sampling call reads both channels. Failures set strErr and return; a
        /// failed tool model setting throws.
        /// </summary>
        private void CaliOneChnlCC(
            Common.Cail.CaliChannel caliChl,
            Common.Cail.CaliChannel caliChlAux,
            Dictionary<string, Common.Cail.CailBox> dicToolBox,
            double setValue, byte caliType, int precIndex, ref string strErr,
            List<Common.Cail.CaliChannel> listCaliChl,
            List<Common.Cail.CaliChannel> listMutualCaliChl)
        {
            //获取通道对应的量程索引
            int range = Common.Cail.Calculate.BoxCalc.GetUserRange(caliChl.Box, caliType, setValue);
            if (range == -1)
            {
                // Checks up to and including the tool lookup return before anything is occupied.
                strErr = Common.Resource.Resource.currRangeEmpty;
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            //获取工装盒子对象
            if (!dicToolBox.ContainsKey(caliChl.ToString()))
            {
                strErr = string.Format(Common.Resource.Resource1.needXwjDevNotFoundDev, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            Common.Cail.CailBox toolToChl = dicToolBox[caliChl.ToString()];
            toolToChl.toolTempChlID = configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
            //通道占用
            bool bMainOccupied = _chlQccupy.Qccupy(caliChl);
            if (!bMainOccupied || !_chlQccupy.Qccupy(caliChlAux))
            {
                if (bMainOccupied)
                {
                    _chlQccupy.Release(caliChl);
                }
                strErr = string.Format(Common.Resource.Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            // bSampled marks that the sampling call was reached. On any early return or exception
            // before it, the finally block shuts and releases both channels and any 1.6 mate; on
            // success the finally block does nothing and the checked cleanup after it runs
            // instead.
            bool bSampled = false;
            try
            {

            //退出自动校准,即解锁通道  通道结束校准
            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID) || !_caliFunction.ChlEndCali(caliChlAux.Box, caliChlAux.ChlID))
            {
                strErr = string.Format(Common.Resource.Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            #region 1.6低量程工作
            //只有1.6低量程工装并且为交流通道同时启动
            if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.CaliModeXwj_8800 &&
                    toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ &&
                    caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT)
            {
                //another chl
                List<Common.Cail.CaliChannel> caliChlList = listCaliChl.Where(f => f.Box == caliChl.Box && (
                f.ChlID == 1 && caliChl.ChlID == 2 ||
                f.ChlID == 2 && !(caliChl.ChlID == 2))
                ).ToList(); ;
                if (caliChlList.Count > 0)
                {
                    if (!_chlQccupy.Qccupy(caliChlList[0]))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChlList[0].ToString()));
                    }

                    //通道进入校准
                    if (!_caliFunction.ChlStartCali(caliChlList[0].Box, caliChlList[0].ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChlList[0].ToString()));
                    }
                }
            }
            //单盒1.6ACMA
            else if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.CaliModeXwj_8800 &&
                toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC && listMutualCaliChl != null)
            {
                // With a 1.6ACXZDC tool and a mutual list, the first mutual channel with the same
                // ChlID is started instead; its box is not compared here.
                List<Common.Cail.CaliChannel> caliChlList = listMutualCaliChl.Where(f => 
                    f.ChlID == caliChl.ChlID
                ).ToList(); ;
                if (caliChlList.Count > 0)
                {
                    if (!_chlQccupy.Qccupy(caliChlList[0]))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChlList[0].ToString()));
                    }

                    //通道进入校准
                    if (!_caliFunction.ChlStartCali(caliChlList[0].Box, caliChlList[0].ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChlList[0].ToString()));
                    }
                }
            }
            #endregion


            bool bForceSwitch = true;
            //工装设置
            if (!_toolOperation.SwitchTool(caliChl, toolToChl, range, caliType, true, ref bForceSwitch, setValue))
            {
                strErr = Common.Resource.Resource.FailedToSwitchTooling;
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            //获取工装输出量程
            int toolRange = _toolOperation.GetToolRange(caliChl, toolToChl, range, caliType);
            if (toolRange == -1)
            {
                strErr = caliType == (byte)Common.Cail.CaliType.CC_CURR || caliType == (byte)Common.Cail.CaliType.CV_CURR
                    ? Common.Resource.Resource.ToolCCRangeUnsupportedTheXwj : Common.Resource.Resource.ToolVoltRangeTooSmall;
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            //多量程工装不用切换量程
            if (!Common.Cail.Calculate.BoxCalc.IsMultRangeTool(toolToChl))
            {
                // Same single-range rule as in CaliOneChnl: the model is set with this method's
                // caliType, and then the configured tool wait follows.
                if (!_caliFunction.SetToolCaliModelByCaliType(toolToChl, toolToChl.toolTempChlID, (byte)toolRange, caliType, -2.147483648e10, 0))
                {
                    throw new Exception(Common.Resource.Resource.FailedToSetToolingCalibrationMode);//设置工装校准模式函数调用出错
                }
                System.Threading.Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
            }

            //根据类型加误差保护 RangeType
            if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ &&
              caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT && caliType == (byte)Common.Cail.CaliType.CC_CURR)
            {
                // With a 1.6ACXZ tool on a voltage box in CC_CURR, the mate channel runs
                // VALCHECKMODEDC at range 0 with half the box's largest CVRangeHigh value,
                // followed by a 50 ms wait. Example: a largest value of 10 gives 5. The mate is
                // channel 1 for caliChl 2 and channel 2 otherwise, as when it was started.
                double doutputCaM = caliChl.Box.CVRangeHigh.Max(x => x.Value) * 0.5;
                if (caliChl.ChlID == 2)
                {
                    _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.ResourceN.CaliAccuTipFormat1, caliChl, 1, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                    //设置成自动循环
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC, caliChl.Box, 1, 0, doutputCaM, 0))
                    {
                        string strError = string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, 1, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC);
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, strError);
                        // Returning here leaves bSampled false, so the finally block also shuts
                        // the mate and takes it out of calibration.
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                }
                else
                {
                    _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.ResourceN.CaliAccuTipFormat1, caliChl, 2, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                    //设置成自动循环
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC, caliChl.Box, 2, 0, doutputCaM, 0))
                    {
                        string strError = string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, 2, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC);
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, strError);
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                }

            }
            else if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC &&
                caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT && listMutualCaliChl != null)
            {
                // For a 1.6ACXZDC tool, the same-ID mutual channel is driven in the same way, at
                // its own ChlID and at half of its own box's largest CVRangeHigh value; this
                // happens only for CC_CURR.
                List<Common.Cail.CaliChannel> lCanCur = listMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                if (lCanCur.Count > 0 && caliType == (byte)Common.Cail.CaliType.CC_CURR)
                {
                    double doutputCaM = lCanCur[0].Box.CVRangeHigh.Max(x => x.Value) * 0.5;
                    _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.SetChannelWorkingStatus, lCanCur[0].ToString(), Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                    //设置成自动循环
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC, lCanCur[0].Box, lCanCur[0].ChlID, 0, doutputCaM, 0))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, (lCanCur[0].ToString()), Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }

            //初始化结果列表数据                 
            _caliDateTemp = Common.Cail.CaliCallMethod.GetInitCaliDate(caliChl, toolToChl, null, range, precIndex, caliType, setValue);
            _caliDateTemp.StartTime = DateTime.Now;//开始校准时间
            Common.Cail.CaliWorkType.GetStepAndMeterMode(ref _caliDateTemp);

            // Only the voltage channel gets a working mode; the aux channel is read but never set
            // in this method.
            if (!_doSetChlWorkPro.DoSetChl(_caliDateTemp.cmdMode, caliChl.Box, caliChl.ChlID, range, setValue, 0))
            {
                strErr = string.Format(Common.Resource.Resource1.FailedToSetChannelWorkingStatus, Common.Cail.CaliWorkType.WorkProcessType.INIT);
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            //计算通道稳定时间
            int iVoutWait = ToolWaitTime.GetVoltOutputWait(_configCali);

            _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.VoltageStabilizationTimeMs, caliChl.ToString(), iVoutWait));
            System.Threading.Thread.Sleep(iVoutWait);

            //采集值 并设置
            _sample.DlgSampleMr_LineSequence2CC(ref _caliDateTemp, caliChlAux, range);
            // Set only after sampling returns; an exception from Sample leaves it false, and the
            // finally block then cleans up.
            bSampled = true;
            }
            finally
            {
                if (!bSampled)
                {
                    ShutAndReleaseChls(caliChl, caliChlAux, toolToChl, listMutualCaliChl);
                }
            }

            //通道关闭
            _chlQccupy.ChlShut(caliChl);
            _chlQccupy.ChlShut(caliChlAux);

            //通道释放
            if (!_chlQccupy.Release(caliChl) || !_chlQccupy.Release(caliChlAux))
            {
                strErr = string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            #region 1.6低量程工作
            //只有1.6低量程工装并且为交流通道同时启动
            if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ &&
                caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT)
            {
                // The 1.6ACXZ mate started earlier is shut, taken out of calibration and released
                // by ID through the mutual helpers, and failures are only logged. When caliChl is
                // channel 1, another 1000 ms wait is added on top of the configured switch wait.
                if (caliChl.ChlID == 2)
                {
                    if (!_chlQccupy.MutualChlShut(caliChl, 1))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, 1));
                    }

                    //退出自动校准,即解锁通道  通道结束校准
                    if (!_caliFunction.ChlEndCali(caliChl.Box, 1))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, 1));
                    }

                    //通道释放
                    if (!_chlQccupy.Release_caliMutualChl(caliChl, 1))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, 1));
                    }
                }
                else
                {
                    if (!_chlQccupy.MutualChlShut(caliChl, 2))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, 2));
                    }

                    //退出自动校准,即解锁通道  通道结束校准
                    if (!_caliFunction.ChlEndCali(caliChl.Box, 2))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, 2));
                    }

                    //通道释放
                    if (!_chlQccupy.Release_caliMutualChl(caliChl, 2))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, 2));
                    }

                    //通道1时休眠
                    if (caliChl.ChlID == 1)
                    {
                        _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), 1000));
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            //单盒1.6ACMA
            else if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC &&
                caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT && listMutualCaliChl != null)
            {
                // 1.6ACXZDC: the same-ID mutual channel is shut, taken out of calibration and
                // released; the result of the release is not checked.
                List<Common.Cail.CaliChannel> caliChlList = listMutualCaliChl.Where(f => 
                f.ChlID == caliChl.ChlID
                ).ToList(); ;
                if (caliChlList.Count > 0)
                {
                    _chlQccupy.ChlShut(caliChlList[0]);

                    //退出自动校准,即解锁通道  通道结束校准
                    if (!_caliFunction.ChlEndCali(caliChlList[0].Box, caliChlList[0].ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, caliChlList[0].ToString()));
                    }

                    //通道释放
                    _chlQccupy.Release(caliChlList[0]);
                }
            }
            #endregion

            //获取进行电压设置时的  通道之间等待时间
            int iWaitVal = ToolWaitTime.GetChlSwitchWaitTime(_configCali);

            // The configured switch wait comes before the next pair's channels are driven.
            _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), iWaitVal));
            System.Threading.Thread.Sleep(iWaitVal);

        }

        /// <summary>
        /// Same sequence as CaliOneChnlCC for a voltage channel with no current channel: only
        /// caliChl is occupied, and sampling gets a null aux. This method never sets the tool
        /// calibration model or waits for the tool, and a failed GetToolRange always reports the
        /// tool-current message.
        /// </summary>
        private void CaliOneChnlCCNoAux(
            Common.Cail.CaliChannel caliChl,
            Dictionary<string, Common.Cail.CailBox> dicToolBox,
            double setValue, byte caliType, int precIndex, ref string strErr,
            List<Common.Cail.CaliChannel> listCaliChl,
            List<Common.Cail.CaliChannel> listMutualCaliChl)
        {
            //获取通道对应的量程索引
            int range = Common.Cail.Calculate.BoxCalc.GetUserRange(caliChl.Box, caliType, setValue);
            if (range == -1)
            {
                strErr = Common.Resource.Resource.currRangeEmpty;
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            //获取工装盒子对象
            if (!dicToolBox.ContainsKey(caliChl.ToString()))
            {
                strErr = string.Format(Common.Resource.Resource1.needXwjDevNotFoundDev, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            Common.Cail.CailBox toolToChl = dicToolBox[caliChl.ToString()];
            toolToChl.toolTempChlID = configCali.dicDevChlAndToolChlMap[caliChl.ToString()];
            //通道占用
            if (!_chlQccupy.Qccupy(caliChl))
            {
                strErr = string.Format(Common.Resource.Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            // Same bSampled pattern as CaliOneChnlCC: the finally block cleans up only when
            // sampling was not reached, and it passes null as the aux.
            bool bSampled = false;
            try
            {

            //退出自动校准,即解锁通道  通道结束校准
            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
            {
                strErr = string.Format(Common.Resource.Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            #region 1.6低量程工作
            //只有1.6低量程工装并且为交流通道同时启动
            if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.CaliModeXwj_8800 &&
                    toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ &&
                    caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT)
            {
                //another chl
                List<Common.Cail.CaliChannel> caliChlList = listCaliChl.Where(f => f.Box == caliChl.Box && (
                f.ChlID == 1 && caliChl.ChlID == 2 ||
                f.ChlID == 2 && !(caliChl.ChlID == 2))
                ).ToList();
                if (caliChlList.Count > 0)
                {
                    // Mate occupy and start failures are only logged, as in CaliOneChnlCC.
                    if (!_chlQccupy.Qccupy(caliChlList[0]))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChlList[0].ToString()));
                    }

                    //通道进入校准
                    if (!_caliFunction.ChlStartCali(caliChlList[0].Box, caliChlList[0].ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChlList[0].ToString()));
                    }
                }
            }
            //单盒1.6ACMA
            else if (_configCali.autoCaliMode == Common.Cail.NwCaliEnum.AutoCaliMode.CaliModeXwj_8800 &&
                toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC && listMutualCaliChl != null)
            {
                List<Common.Cail.CaliChannel> caliChlList = listMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                if (caliChlList.Count > 0)
                {
                    if (!_chlQccupy.Qccupy(caliChlList[0]))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedOccupyEndAdjustment, caliChlList[0].ToString()));
                    }

                    //通道进入校准
                    if (!_caliFunction.ChlStartCali(caliChlList[0].Box, caliChlList[0].ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlFailedEnterEndAdjustment, caliChlList[0].ToString()));
                    }
                }
            }
            #endregion

            bool bForceSwitch = true;
            //工装设置
            if (!_toolOperation.SwitchTool(caliChl, toolToChl, range, caliType, true, ref bForceSwitch, setValue))
            {
                // A SwitchTool failure reports the range message chosen by type here, whereas
                // CaliOneChnlCC reports FailedToSwitchTooling.
                strErr = caliType == (byte)Common.Cail.CaliType.CC_CURR || caliType == (byte)Common.Cail.CaliType.CV_CURR
                   ? Common.Resource.Resource.ToolCCRangeUnsupportedTheXwj : Common.Resource.Resource.ToolVoltRangeTooSmall;
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            //获取工装输出量程
            if (_toolOperation.GetToolRange(caliChl, toolToChl, range, caliType) == -1)
            {
                strErr = Common.Resource.Resource.ToolCCRangeUnsupportedTheXwj;
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            //根据类型加误差保护 RangeType
            if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ &&
                caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT && caliType == (byte)Common.Cail.CaliType.CC_CURR)
            {
                // The mate is driven as in CaliOneChnlCC: half the largest CVRangeHigh value, on
                // channel 1 for caliChl 2 and channel 2 otherwise.
                double doutputCaM = caliChl.Box.CVRangeHigh.Max(x => x.Value) * 0.5;
                if (caliChl.ChlID == 2)
                {
                    _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.ResourceN.CaliAccuTipFormat1, caliChl, 1, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                    //设置成自动循环
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC, caliChl.Box, 1, 0, doutputCaM, 0))
                    {
                        string strError = string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, 1, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC);
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, strError);
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                }
                else
                {
                    _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.ResourceN.CaliAccuTipFormat1, caliChl, 2, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                    //设置成自动循环
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC, caliChl.Box, 2, 0, doutputCaM, 0))
                    {
                        string strError = string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, 2, Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC);
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, strError);
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                }

            }
            else if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC &&
                caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT && listMutualCaliChl != null)
            {
                List<Common.Cail.CaliChannel> lCanCur = listMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                if (lCanCur.Count > 0 && caliType == (byte)Common.Cail.CaliType.CC_CURR)
                {
                    double doutputCaM = lCanCur[0].Box.CVRangeHigh.Max(x => x.Value) * 0.5;
                    _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.SetChannelWorkingStatus, lCanCur[0].ToString(), Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                    //设置成自动循环
                    if (!_doSetChlWorkPro.DoSetChl(Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC, lCanCur[0].Box, lCanCur[0].ChlID, 0, doutputCaM, 0))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource2.ChlSetWork + " " + Common.Resource.Resource.failed, (lCanCur[0].ToString()), Common.Cail.CaliWorkType.WorkProcessType.VALCHECKMODEDC));
                        return;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }

            //初始化结果列表数据                 
            _caliDateTemp = Common.Cail.CaliCallMethod.GetInitCaliDate(caliChl, toolToChl, null, range, precIndex, caliType, setValue);
            _caliDateTemp.StartTime = DateTime.Now;//开始校准时间
            Common.Cail.CaliWorkType.GetStepAndMeterMode(ref _caliDateTemp);

            if (!_doSetChlWorkPro.DoSetChl(_caliDateTemp.cmdMode, caliChl.Box, caliChl.ChlID, range, setValue, 0))
            {
                strErr = string.Format(Common.Resource.Resource1.FailedToSetChannelWorkingStatus, Common.Cail.CaliWorkType.WorkProcessType.INIT);
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }

            //计算通道稳定时间
            int iVoutWait = ToolWaitTime.GetVoltOutputWait(_configCali);

            _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.VoltageStabilizationTimeMs, caliChl.ToString(), iVoutWait));
            System.Threading.Thread.Sleep(iVoutWait);

            //采集值
            Common.Cail.CaliChannel caliChlAux = null;
            _sample.DlgSampleMr_LineSequence2CC(ref _caliDateTemp, caliChlAux, range);
            bSampled = true;
            }
            finally
            {
                if (!bSampled)
                {
                    ShutAndReleaseChls(caliChl, null, toolToChl, listMutualCaliChl);
                }
            }

            //通道关闭
            _chlQccupy.ChlShut(caliChl);

            //通道释放
            if (!_chlQccupy.Release(caliChl))
            {
                strErr = string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString());
                _logInfo.SendTip(Common.Log.Leaver.ERROR, strErr);
                return;
            }
            #region 1.6低量程工作
            //只有1.6低量程工装并且为交流通道同时启动
            if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ &&
                caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT)
            {
                if (caliChl.ChlID == 2)
                {
                    if (!_chlQccupy.MutualChlShut(caliChl, 1))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, 1));
                    }

                    //退出自动校准,即解锁通道  通道结束校准
                    if (!_caliFunction.ChlEndCali(caliChl.Box, 1))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, 1));
                    }

                    //通道释放
                    if (!_chlQccupy.Release_caliMutualChl(caliChl, 1))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, 1));
                    }
                }
                else
                {
                    if (!_chlQccupy.MutualChlShut(caliChl, 2))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlShutEndAdjust, 2));
                    }

                    //退出自动校准,即解锁通道  通道结束校准
                    if (!_caliFunction.ChlEndCali(caliChl.Box, 2))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, 2));
                    }

                    //通道释放
                    if (!_chlQccupy.Release_caliMutualChl(caliChl, 2))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.QccupyReleaseFailedEndAdjus, 2));
                    }

                    //通道1时休眠
                    if (caliChl.ChlID == 1)
                    {
                        _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), 1000));
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            //单盒1.6ACMA
            else if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC &&
                caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.VOLT && listMutualCaliChl != null)
            {
                List<Common.Cail.CaliChannel> caliChlList = listMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                if (caliChlList.Count > 0)
                {
                    _chlQccupy.ChlShut(caliChlList[0]);

                    //退出自动校准,即解锁通道  通道结束校准
                    if (!_caliFunction.ChlEndCali(caliChlList[0].Box, caliChlList[0].ChlID))
                    {
                        _logInfo.SendTip(Common.Log.Leaver.ERROR, string.Format(Common.Resource.Resource1.ChlEndCaliEndAdjus, caliChlList[0].ToString()));
                    }

                    //通道释放
                    _chlQccupy.Release(caliChlList[0]);
                }
            }
            #endregion

            //获取进行电压设置时的  通道之间等待时间
            int iWaitVal = ToolWaitTime.GetChlSwitchWaitTime(_configCali);

            _logInfo.SendTip(Common.Log.Leaver.INFO, string.Format(Common.Resource.Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), iWaitVal));
            System.Threading.Thread.Sleep(iWaitVal);

        }

        /// <summary>
        /// 中途退出时关闭并释放已占用的通道
        /// </summary>
        private void ShutAndReleaseChls(Common.Cail.CaliChannel caliChl, Common.Cail.CaliChannel caliChlAux, Common.Cail.CailBox toolToChl, List<Common.Cail.CaliChannel> listMutualCaliChl)
        {
            // Best-effort cleanup for a pair that stopped before sampling. Every result is
            // ignored, so each step runs even when an earlier one fails; the aux is skipped when
            // null.
            _chlQccupy.ChlShut(caliChl);
            _chlQccupy.Release(caliChl);
            if (caliChlAux != null)
            {
                _chlQccupy.ChlShut(caliChlAux);
                _chlQccupy.Release(caliChlAux);
            }
            // As in the cleanup after sampling, the mate handling below applies only to voltage
            // boxes; other box types stop after the main and aux channels.
            if (caliChl.Box.boxType != Common.Cail.CailEnum.BoxType.VOLT)
            {
                return;
            }
            // 1.6ACXZ: the mate is channel 1 for caliChl 2 and channel 2 otherwise, matching the
            // channel started before sampling.
            if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZ)
            {
                if (caliChl.ChlID == 2)
                {
                    _chlQccupy.MutualChlShut(caliChl, 1);
                    _caliFunction.ChlEndCali(caliChl.Box, 1);
                    _chlQccupy.Release_caliMutualChl(caliChl, 1);
                }
                else
                {
                    _chlQccupy.MutualChlShut(caliChl, 2);
                    _caliFunction.ChlEndCali(caliChl.Box, 2);
                    _chlQccupy.Release_caliMutualChl(caliChl, 2);
                }
            }
            else if (toolToChl.RangeType == Common.Cail.CailEnum.eToolRangeType.TOOL_RANGE_1_6ACXZDC && listMutualCaliChl != null)
            {
                // 1.6ACXZDC: the first mutual channel with the same ChlID, matching the one
                // started before sampling.
                List<Common.Cail.CaliChannel> caliChlList = listMutualCaliChl.Where(f => f.ChlID == caliChl.ChlID).ToList();
                if (caliChlList.Count > 0)
                {
                    _chlQccupy.ChlShut(caliChlList[0]);
                    _caliFunction.ChlEndCali(caliChlList[0].Box, caliChlList[0].ChlID);
                    _chlQccupy.Release(caliChlList[0]);
                }
            }
        }

        /// <summary>
        /// Formats a status block from the main and aux readings for actAutoCaliSamp; nothing is
        /// sent while no record is in progress.
        /// </summary>
        private void _sample_actSampleEvent(double dVolValue, double dAuxVolValue)
        {
            if (_caliDateTemp == null)
            {
                return;
            }
            // Applied to the thread that raised the event, before resource strings are read for
            // the text.
            Common.Cail.CaliCallMethod.ThreadUpdateLanguage(System.Threading.Thread.CurrentThread, _configCali);
            string strMeterResult = "----------------" + Common.Resource.Resource.status + "----------------\r\n";
            // Current mode shows both readings. Voltage mode shows one: the aux reading under the
            // sequence-2 label once step 2 has moved the record to a current box, and otherwise
            // the main reading under the sequence-1 label.
            if (_configCali.CheckWireSeqTestByCC)
            {
                strMeterResult += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                    Common.Cail.CaliType.Text(Common.Cail.CaliType.GetType((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1)),
                    Common.Cail.CaliType.byCaliTypeDisplayValue_Unit((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1, dVolValue));
                strMeterResult += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                Common.Cail.CaliType.Text(Common.Cail.CaliType.GetType((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2)),
                Common.Cail.CaliType.byCaliTypeDisplayValue_Unit((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2, dAuxVolValue));
            }
            else
            {
                if (_caliDateTemp.caliChl.Box.boxType == Common.Cail.CailEnum.BoxType.CURR)
                {
                    strMeterResult += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                    Common.Cail.CaliType.Text(Common.Cail.CaliType.GetType((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2)),
                    Common.Cail.CaliType.byCaliTypeDisplayValue_Unit((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE2, dAuxVolValue));
                }
                else
                {
                    strMeterResult += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                    Common.Cail.CaliType.Text(Common.Cail.CaliType.GetType((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1)),
                    Common.Cail.CaliType.byCaliTypeDisplayValue_Unit((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1, dVolValue));
                }
            }

            // The event is raised synchronously on the same thread that delivered the sample
            // event.
            if (actAutoCaliSamp != null)
            {
                actAutoCaliSamp(strMeterResult);
            }
        }

        /// <summary>
        /// Single-reading variant: it always labels the value with the sequence-1 type.
        /// </summary>
        private void _sample_actSampleEventTemp(double dVolValue)
        {
            if (_caliDateTemp == null)
            {
                return;
            }
            Common.Cail.CaliCallMethod.ThreadUpdateLanguage(System.Threading.Thread.CurrentThread, _configCali);
            string strMeterResult = "----------------" + Common.Resource.Resource.status + "----------------\r\n";
            strMeterResult += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                Common.Cail.CaliType.Text(Common.Cail.CaliType.GetType((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1)),
                Common.Cail.CaliType.byCaliTypeDisplayValue_Unit((byte)Common.Cail.CaliType.VOLT_DC_WIRE_SEQUENCE1, dVolValue));
            if (actAutoCaliSamp != null)
            {
                actAutoCaliSamp(strMeterResult);
            }
        }
        /// <summary>
        /// 是否纹波验证通过
        /// </summary>
        /// <returns></returns>
        private string fucIsOK_show_Meter(Common.Cail.CaliGridDate _caliDateTemp)
        {
            //上下限
            double dLimiteLow = 0, dLimiteHigh = 0;
            //采样值
            double dVal = _caliDateTemp.VolSampleValue, dValAux = _caliDateTemp.AuxVolSampleValue;
            // Returns an empty string when every check passes, and otherwise one ';'-terminated
            // message per failed check, three at most. The parameter hides the field of the same
            // name, so only the record passed in is checked.
            string strRes = string.Empty;
            // Current mode and voltage mode each have their own low and high limits in the config.
            if (_configCali.CheckWireSeqTestByCC)
            {
                dLimiteLow = _configCali.WireSeq2LowRangeLimitValueCC;
                dLimiteHigh = _configCali.WireSeq2HighRangeLimitValueCC;
            }
            else
            {
                dLimiteLow = _configCali.WireSeqLowRangeLimitValue;
                dLimiteHigh = _configCali.WireSeqHighRangeLimitValue;
            }

            // The main-to-aux difference must lie within [low, high], so a difference that is too
            // small fails as well as one that is too large. Example: readings of 5.00 and 4.98
            // differ by 0.02, which passes with low 0 and high 0.05 but fails with low 0.03.
            if (Math.Abs(dVal - dValAux) < dLimiteLow || Math.Abs(dVal - dValAux) > dLimiteHigh)
            {
                strRes += Common.Resource.Resource.chlID + string.Format(":{0} ", _caliDateTemp.ChlID)
                        + Common.Resource.Resource.mainAuxDV + Common.Resource.Resource.NotWithinVoltageRange + ";";
            }

            if (_caliDateTemp.DicChlId2Value.Count > 0)
            {
                foreach (KeyValuePair<int, double> item in _caliDateTemp.DicChlId2Value)
                {
                    // Each unchecked channel's reading must not exceed SetValue times
                    // WireSeqLimitScale in magnitude. Example: SetValue 5 and scale 0.1 give 0.5,
                    // so a reading of -0.7 fails. The loop stops at the first failure, so it adds
                    // one message at most.
                    double dValUncheck = _caliDateTemp.SetValue * _configCali.WireSeqLimitScale;
                    if (Math.Abs(item.Value) > dValUncheck)
                    {
                        strRes += Common.Resource.Resource.chlID + string.Format(":{0} ", item.Key)
                        + Common.Resource.Resource.mainAuxDV + Common.Resource.Resource.NotWithinVoltageRange + ";";
                        break;
                    }
                }
            }

            if (_caliDateTemp.DicChlIdCurrValue.Count > 0)
            {
                foreach (KeyValuePair<int, double> item in _caliDateTemp.DicChlIdCurrValue)
                {
                    // Current readings must stay within Seq2CurrJudgePerc percent of SetValue.
                    // Example: SetValue 10 and 2 percent give 0.2, so a reading of 10.3 is 0.3 off
                    // and fails. Only the first failure is reported.
                    double er = Math.Abs(item.Value - _caliDateTemp.SetValue);
                    double judgevalue = _caliDateTemp.SetValue * _configCali.Seq2CurrJudgePerc / 100d;
                    if (er > judgevalue)
                    {
                        strRes += Common.Resource.Resource.chlID + string.Format(":{0} ", item.Key)
                        + Common.Resource.Resource.OpenCurrentDiff + ";";
                        break;
                    }
                }
            }
            return strRes;
        }
        //结束的处理
        private void EndCaliDateResult(Common.Cail.CaliGridDate caliDate, string strError)
        {
            // The error text comes from DicChlLineErr by the record's ChlID, and a blank entry
            // marks the record as passed.
            caliDate.EndTime = DateTime.Now;//结束校准时间

            caliDate.bError = !string.IsNullOrWhiteSpace(DicChlLineErr[caliDate.ChlID]);
            caliDate.strErr = DicChlLineErr[caliDate.ChlID];

            UpdatelistCaliGridDate(caliDate);
        }
        /// <summary>
        /// 更新列表数据
        /// </summary>
        /// <param name="cgd"></param>
        private void UpdatelistCaliGridDate(Common.Cail.CaliGridDate cgd)
        {
            // Upsert keyed by the AutoPrecToString text: the first row with the same text is
            // replaced, and otherwise the record is appended.
            int FindInt = -1;
            for (int i = 0; i < _listCaliGridDate.Count; i++)
            {
                if (_listCaliGridDate[i].AutoPrecToString() == cgd.AutoPrecToString())
                {
                    FindInt = i;
                    break;
                }
            }
            if (FindInt < 0)
            {
                _listCaliGridDate.Add(cgd);
            }
            else
            {
                _listCaliGridDate[FindInt] = cgd;
            }
            // Recomputed by a search, which gives the replaced row's index or, after an append,
            // the index of the new last row.
            _updateLocation = _listCaliGridDate.FindIndex(f => f.AutoPrecToString() == cgd.AutoPrecToString());
            // BeginInvoke queues the handler to run asynchronously, and this method returns
            // without waiting for it.
            if (UpdateEvent != null)
                UpdateEvent.BeginInvoke(null, null);
        }

        /// <summary>
        /// Set at the start and end of StartLine; both stay MinValue until a run starts, and the
        /// end stays MinValue when a run stops early.
        /// </summary>
        private DateTime _startLineSequenceTime = DateTime.MinValue;
        private DateTime _endLineSequenceTime = DateTime.MinValue;
        /// <summary>
        /// Exports listCaliGridDate with the latest run's times; the success flag and strError come
        /// from the exporter.
        /// </summary>
        public bool ExportLineSequence2(string strPath, out string strError)
        {
            Export.ExpLineSequence exp = new Export.ExpLineSequence(_configCali, _logInfo);

            return exp.ExportLineSequence2(_listCaliGridDate, strPath, _startLineSequenceTime, _endLineSequenceTime, out strError);
        }

        /// <summary>
        /// Record for the pair in progress, shared by StartLine, the per-channel routines and the
        /// sample handlers; it is null from the start of each pair until a routine builds it.
        /// </summary>
        private Common.Cail.CaliGridDate _caliDateTemp;

        private ToolMatchup _toolMatchup = new ToolMatchup();

    }
}
