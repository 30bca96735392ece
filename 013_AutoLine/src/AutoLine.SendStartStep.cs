/*
 * Runs the start sequence for one fixture, usually on a worker thread, and sends start steps to
 * the server per device. SendStartStep runs a chain of pre-start checks, most of which end the
 * attempt early when they fail. It then applies barcode or MES judgments on a first start, builds
 * or prunes the per-device barcode lists in fix.DicBarcode, marks devices as not yet started in
 * fix.DicStartFlag, and hands off to SendStartByDev. SendStartByDev skips devices already flagged
 * started or listed in fix.ListStartFailDevID, and sends each remaining device's steps through
 * _client. The helpers share the fixture's DicBarcode, ListBarcode, DicStartFlag and Errorr
 * fields, so the order in which they are called matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using static Common.Log;
using Common.Resource;
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 启动工步下发线程，开始启动条码确认按钮出发，下发启动工步给服务端，发送启动指令
        /// </summary>
        /// <param name="objFix"></param>
        public void SendStartStep(Object objFix)
        {
            //实时更新语言'
            BTS.RefreshLanguage(_sysConfig.Language);
            // The thread entry takes an object; anything that is not a FixtureStatus makes the
            // method return silently, without sending a start result or tip.
            FixtureStatus fix = objFix as FixtureStatus;
            if (null == fix)
            {
                return;
            }

            // Any exception from the steps below is caught at the end and reported as a failed
            // start, through both the start result and an exception tip.
            try
            {
                //每次启动前清空启动失败设备ID列表
                fix.ListStartFailDevID.Clear();
                //checkreq
                if (!GetPief112Req2(fix))
                {
                    // Each early return here leaves the fixture unstarted; this method sends no
                    // result of its own for these checks.
                    return;
                }
                //检查夹具型号是否有误
                if (!CheckXwjGuidChange(fix))
                {
                    return;
                }
                //检测通道是否有掉线的
                if (!CheckChlDisconnected(fix))
                {
                    return;
                }
                //检测是否有量程为0A,则提示扫描新条码
                if (!RangeIsZero(fix))
                {
                    return;
                }
                //磷酸铁锂cell电芯DCIR和静置
                if (StartModee == SystemSet.StartMode.JQDCIR)
                {
                    // In the JQDCIR mode this marking step runs before the polarity check, and its
                    // outcome does not gate the start.
                    JQDCIR_fnUpdataMark(fix);
                }
                //电压极性判断
                if (!VoltPolarityJudge(fix))
                {
                    return;
                }
                // Counted on every attempt that gets past the polarity check, whether or not the
                // start later succeeds.
                fix.FixErrorCount++;
                LockTempErr(fix);
                //短路条
                if (StartModee == SystemSet.StartMode.SDC_IR || StartModee == SystemSet.StartMode.InOutTest)
                {
                    // Shorting-bar binding is checked only in the SDC_IR and InOutTest modes; a
                    // failure ends the attempt.
                    if (!GetShortingBarCodeBind(fix))
                    {
                        return;
                    }
                }
                // These two modes call their own channel-start routines; their results are not
                // checked, so they never stop the start.
                if (StartModee == SystemSet.StartMode.测漏)
                {
                    JMYW_fnStartingChl(fix);
                }
                else if (StartModee == SystemSet.StartMode.宏力ZN)
                {
                    HLNY_fnStartingChl(fix);
                }

                //启动前temp 工步过滤温度
                if (SystemSet.IsCATL(StartModee))
                {
                    // The temperature and voltage checks share the same CATL condition but are
                    // separate ifs, so a temperature failure returns before the voltage check
                    // runs.
                    if (!ChlTempCheckBeforeStart(fix))
                    {
                        return;
                    }
                }
                //POUCH启动前初容量异常判断
                if (SystemSet.IsCATL(StartModee))
                {
                    if (!ChlVoltCheckBeforeStart(fix))
                    {
                        return;
                    }
                }

                //是否按多工步启动
                bool isStartWithMultiStep = false;
                // This local flag only decides whether RemoveNoStepChl runs later. SendStartByDev
                // works out its own flag with extra cases (WH_LT_Auto with InOutFit, and CATL with
                // GetStartCap and step lists), so the two can differ.
                if (Config.IsStartWithMultiStepWcs)
                {
                    if (StartModee == SystemSet.StartMode.多循环查看各工步 || fix.Progres == FixtureStatus.Progress.StartingSOC || StartModee == SystemSet.StartMode.工步清洗混合     || StartModee == SystemSet.StartMode.SDC_IR)
                    {
                        isStartWithMultiStep = true;
                    }
                }
                //FW start
                if (StartModee == SystemSet.StartMode.型腔极耳弱化FW || StartModee == SystemSet.StartMode.方壳容量分选FW)
                {
                    // FW modes fall back to the INI key FormationName plus the fixture id when the
                    // fixture has no formation name, and store the result back. For example,
                    // fixture 3 reads FormationName3.
                    string strFormShellJson = fix.FormationName;
                    if (string.IsNullOrWhiteSpace(strFormShellJson))
                    {
                        strFormShellJson = ReadIniStr(string.Format("FormationName{0}", fix.FixtureID),
                           String.Empty);
                    }
                    fix.FormationName = strFormShellJson;

                    // The last formation started successfully is read from StartedSuccessFormName
                    // plus the fixture id. If it equals the current one, the operator must confirm
                    // starting it again.
                    string tmpStr = ReadIniStr(string.Format("StartedSuccessFormName{0}", fix.FixtureID),
                        String.Empty);
                    if (tmpStr == fix.FormationName)
                    {
                        DialogResult defaultRes;
                        // Button2 (Cancel) is the default, so pressing Enter aborts the restart.
                        // Cancel logs the prompt with a "no" suffix and returns without sending a
                        // start result.
                        defaultRes = MessageBox.Show(String.Format(Common.Resource.Resource1.LThread1Show1, tmpStr), Common.Resource.Resource.LThread0Show1,
                                      MessageBoxButtons.OKCancel,
                                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (DialogResult.Cancel == defaultRes)
                        {
                            LogFile.LogHit(String.Format(Common.Resource.Resource1.LThread1Show1, tmpStr) + " ——否");
                            return;
                        }
                        else
                        {
                            LogFile.LogHit(String.Format(Common.Resource.Resource1.LThread1Show1, tmpStr) + " ——是");
                        }
                    }
                }      //FW end
                //为每个设备每个通道分配一套启动工步
                SetStepRemark(fix);
                //FW start
                if (StartModee == SystemSet.StartMode.型腔极耳弱化FW || StartModee == SystemSet.StartMode.方壳容量分选FW)
                {
                    // Marks that there is a channel to start. SendStartByDev clears this flag
                    // again in the 型腔极耳弱化FW mode when it meets a device with no barcodes.
                    fix.IsHaveChlToStart = true;   //暂时表明其为启动校准
                }  //FW end

                //上传内码需要主服务端提供网络支撑
                if (_client == null || !_client.Connected)
                {
                    // A start needs a connected server client. Without one, the failure is
                    // reported both as a start result and as an exception tip.
                    fix.Errorr = string.Format(Common.Resource.Resource.StartupTestFailedServerOffline);
                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                    SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                    return;
                }


                //发送
                SendTip(fix.FixtureID, Leaver.Normal, String.Format(Common.Resource.Resource.Thread0Send6));
                //判断夹具是否能启动
                if (fix.DicStartFlag.Count <= 0 && !CheckChlEnableStart(fix))
                {
                    // Only reached on a first start: the channel-online check is evaluated only
                    // while DicStartFlag is still empty.
                    return;
                }
                // Unlike the channel check above, this fixture-level check runs on every attempt,
                // including retries where some devices already have start flags.
                if (!CheckFixEnableStart(fix))
                {
                    return;
                }
                //备份工步记录
                BlackupStepAndBarcodeWhenStart(fix);
                //获取配方名称
                fix.Step.TestName = fix.FormationName;
                // An empty DicStartFlag means no device of this fixture has been flagged yet. The
                // barcode and MES judgments, non-step channel removal, M2 check and empty-barcode
                // detection therefore run only on the first attempt, not on later retries.
                if (fix.DicStartFlag.Count <= 0) //每台设备只上传一次
                {
                    //自定义启动判断条码是否正确
                    if (_config.IsBarcodeCustom)
                    {
                        // With custom barcodes, the modes listed here use the local-model judgment
                        // and FTWIC uses the FTW IC judgment. Any other mode gets no barcode
                        // judgment in this branch.
                        if (this.StartModee == SystemSet.StartMode.Hydraulic ||
                            this.StartModee == SystemSet.StartMode.环冠ICM ||
                            this.StartModee == SystemSet.StartMode.Full_Charge ||
                            this.StartModee == SystemSet.StartMode.SDC ||
                            this.StartModee == SystemSet.StartMode.LCR_Tab_Resistance ||
                            this.StartModee == SystemSet.StartMode.型腔极耳弱化FW ||
                            this.StartModee == SystemSet.StartMode.环冠_out0_测试 ||
                            this.StartModee == SystemSet.StartMode.环冠测试_全工序非成组或模组叠片 ||
                            this.StartModee == SystemSet.StartMode.环冠化成 ||
                            this.StartModee == SystemSet.StartMode.IV ||
                            this.StartModee == SystemSet.StartMode.LSD ||
                            this.StartModee == SystemSet.StartMode.WH4008CYCLE注液 ||
                            this.StartModee == SystemSet.StartMode.LIYIEOL ||
                            this.StartModee == SystemSet.StartMode.PackUnit ||
                            this.StartModee == SystemSet.StartMode.XWDIC检测 ||
                            this.StartModee == SystemSet.StartMode.环冠_out1 ||
                            this.StartModee == SystemSet.StartMode.环冠_out2 ||
                            this.StartModee == SystemSet.StartMode.LEDS_ChangNing ||
                            this.StartModee == SystemSet.StartMode.XWD全工序分选 ||
                            this.StartModee == SystemSet.StartMode.方壳容量分选FW ||
                            this.StartModee == SystemSet.StartMode.QQZJCLHKJ)
                        {
                            // The Judge methods return false to reject, despite the IsNG in their
                            // names. The start result then carries whatever text fix.Errorr holds
                            // at that moment.
                            if (!JudgeLocalModelResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        //气密性
                        else if (this.StartModee == SystemSet.StartMode.FTWIC检测)
                        {
                            if (!JudgeFtwICResultIsNg(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                    }
                    else if (_config.IsBarcodesDispatch) //下发模式判断
                    {
                        //气密性检测
                        if (StartModee == SystemSet.StartMode.FTWIC检测 ||
                            StartModee == SystemSet.StartMode.XWDIC检测 ||
                            StartModee == SystemSet.StartMode.XWD全工序分选 ||
                            StartModee == SystemSet.StartMode.环冠测试_全工序非成组或模组叠片 ||
                            StartModee == SystemSet.StartMode.环冠_out0_测试 ||
                            StartModee == SystemSet.StartMode.环冠化成 ||
                            StartModee == SystemSet.StartMode.环冠_out1 ||
                            StartModee == SystemSet.StartMode.环冠_out2 ||
                            ((StartModee == SystemSet.StartMode.环冠ICM || StartModee == SystemSet.StartMode.LIYIEOL) && _config.IsMesReform))
                        {
                            // Branch order matters here. 环冠ICM and LIYIEOL reach this FTW IC
                            // branch only when IsMesReform is set. Otherwise 环冠ICM falls to the
                            // STF branch and LIYIEOL to its own branch further down.
                            if (!JudgeFtwICResultIsNg(fix))//气密性检测,同样判断条码信息 //1
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        //敲击剥离强度//卷绕EOL测试
                        else if (StartModee == SystemSet.StartMode.XWD检测)
                        {
                            if (!JudgeXWD112ResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }

                        else if (StartModee == SystemSet.StartMode.环冠ICM ||
                        StartModee == SystemSet.StartMode.LSD ||
                        StartModee == SystemSet.StartMode.WH4008CYCLE注液 ||
                        StartModee == SystemSet.StartMode.LEDS_ChangNing ||
                        StartModee == SystemSet.StartMode.QQZJCLHKJ)
                        {
                            if (!JudgeSTFResultIsNG(fix))//只判断条码不为空
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        else if (StartModee == SystemSet.StartMode.LIYIEOL)
                        {
                            // In LIYIEOL dispatch, FormOrCap equal to 1 selects the M6R barcode
                            // check. Any other value uses the STF check.
                            if (1 == fix.FormOrCap)
                            {
                                if (!JudgeM6RBarcodeIsNG(fix))//检测M6R条码
                                {
                                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                                    return;
                                }
                            }
                            else
                            {
                                if (!JudgeSTFResultIsNG(fix))
                                {
                                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                                    return;
                                }
                            }
                        }
                        else if (StartModee == SystemSet.StartMode.AGEING)
                        {
                            if (!JudgeBISResultIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                        else
                        {
                            // Any dispatch-mode start mode not named in the branches above gets
                            // the generic dispatch judgment.
                            if (!JudgeDispatchModeResultlIsNG(fix))
                            {
                                SendStartResult(fix.FixtureID, false, fix.Errorr);
                                return;
                            }
                        }
                    }
                    else if (_config.IsBarcodesMes && StartModee == SystemSet.StartMode.PackUnit)
                    {
                        //MES结果判断
                        if (!JudgeLocalModelResultIsNG(fix))
                        {
                            // The MES judgment branch applies only to PackUnit, and only when
                            // neither custom barcodes nor dispatch mode is enabled.
                            SendStartResult(fix.FixtureID, false, fix.Errorr);
                            return;
                        }
                    }
                    //删除非工步型地址通道()
                    if (isStartWithMultiStep)
                    {
                        // Runs only when the local multi-step flag computed above is set.
                        RemoveNoStepChl(fix);
                    }
                    //增加M2流程的启动前检查
                    if (SystemSet.IsM2(StartModee) && !ChannelStatusFromMes(fix))
                    {
                        // For M2 modes, the channel status from MES must allow the start, or the
                        // attempt ends here.
                        return;
                    }
                    //增加支架绑定短路条
                    if (StartModee == SystemSet.StartMode.SDC_IR ||
                        StartModee == SystemSet.StartMode.InOutTest)
                    {
                        // The result of this detection is not checked, so it never stops the
                        // start.
                        DetectEmptyBarcode(fix);
                    }
                }

                //支持只启动部分通道
                //判断启动工步是否分配给了
                bool hasChlDistribToStart = false;
                // The scan stops at the first device whose barcode list is non-empty. One such
                // device is enough to treat the start as already distributed.
                foreach (KeyValuePair<ushort, List<BarcodeDefine>> keypair in fix.DicBarcode)
                {
                    List<BarcodeDefine> listBarDefine = keypair.Value;
                    if (listBarDefine.Count != 0) //任意设备任意通道的启动工步不为空
                    {
                        hasChlDistribToStart = true;
                        break;
                    }
                }
                if (!hasChlDistribToStart)
                {
                    // With nothing distributed, CATL modes rebuild every device's list from the
                    // barcode file, then drop locked and blank-barcode channels. Every other mode
                    // fails the start with a "no barcode" error.
                    if (SystemSet.IsCATL(StartModee))
                    {
                        //兼容老版本
                        Common.LogFile.LogHit(string.Format("夹具{0}未查询到可启动通道，可能是没执行判断可否启动流程，默认全部启动", fix.FixtureID));
                        // GetTotalBarcode clears DicBarcode first, so it must run before the two
                        // deletion helpers that prune it.
                        GetTotalBarcode(fix);
                        
                        //删除锁定通道()
                        DelectHandleLockChl(fix);
                        
                        //删除没条码的通道
                        DeleteEmptyBarcodeChl(fix);
                    }
                    else
                    {
                        fix.Errorr = Common.Resource.Resource.fixNoBarcodeAllowStart;
                        SendStartResult(fix.FixtureID, false, fix.Errorr);
                        return;
                    }
                }
                else
                {
                    //删除清洗通道()
                    DelectNoChlStatusXjtn(fix);
                    //删除锁定通道()
                    DelectHandleLockChl(fix);
                    //删除没条码的通道
                    DeleteEmptyBarcodeChl(fix);
                    //预加载未敲击的通道不启动
                    if (StartModee == SystemSet.StartMode.预加载 && !fix.PretestType)
                    {
                        // In 预加载 mode with PretestType false, channels whose pretest result equals
                        // the configured NG value are also removed.
                        DeletePretestFailChl(fix);
                    }
                }
               

                // The FTWIC mode maps the fixture id to another number; that number is used only
                // in the log line below.
                int nShowFixID = fix.FixtureID;
                if (StartModee == SystemSet.StartMode.FTWIC检测)
                {
                    nShowFixID = GetFTWFixID(fix.FixtureID);
                }
                LogFile.LogHit(string.Format("夹具{0}开始下发工步", nShowFixID));
                // Adds a false flag for each device that has barcodes and no flag yet. Existing
                // entries, including true ones from earlier successful sends, are kept, so
                // SendStartByDev can skip devices already started.
                foreach (KeyValuePair<ushort, List<BarcodeDefine>> keypair in fix.DicBarcode)
                {
                    if (!fix.DicStartFlag.ContainsKey(keypair.Key) && keypair.Value.Count > 0)
                    {
                        fix.DicStartFlag[keypair.Key] = false;
                    }
                }
                //检测主控是否启动搭机看门狗
                SenOpenCurrCheckSinge(fix, false);
                //启动
                if (!SendStartByDev(fix))
                {
                    // A false return from SendStartByDev skips the mode-specific follow-ups and
                    // the clean-up steps at the end of this block.
                    return;
                }
                // These follow-ups run only after SendStartByDev returns true. This one applies to
                // four modes and depends on the factory mode setting.
                if (StartModee == SystemSet.StartMode.Full_Charge || StartModee == SystemSet.StartMode.SDC || StartModee == SystemSet.StartMode.环冠ICM || StartModee == SystemSet.StartMode.LCR_Tab_Resistance)
                {
                    // IFactoryMode is compared as a string, so only the exact values "1" or "2"
                    // start the MES upload.
                    if (_config.IFactoryMode == "1" || _config.IFactoryMode == "2")
                    {
                        //mes测试
                        Thread mesWjzzl = new Thread(() =>
                        {
                            // The upload waits 60000 ms, that is 60 s, on its own thread, so this
                            // method returns without blocking. The lambda keeps using the same fix
                            // object.
                            Thread.Sleep(60000);
                            SendTip(fix.FixtureID, Leaver.Normal, Common.Resource.Resource.Thread0Send7);
                            UploadStartMqtt(fix);
                        });
                        mesWjzzl.Start();
                    }
                }
                //切片机专用
                else if (StartModee == SystemSet.StartMode.HuZhengQiePian || StartModee == SystemSet.StartMode.HuZhengQP22)
                {
                    // The slicer modes set their busy flag to 1 for this fixture after the steps
                    // are sent.
                    HZSX_SetBusyFlag(fix.FixtureID, 1);
                }
                //二次注液
                else if (StartModee == SystemSet.StartMode.WH_LT_Auto)
                {
                    // The finished flag is cleared before the testing flag is set, for both this
                    // mode and the DZDS one below.
                    WH_LT_AutoSetTestingFinish(fix.FixtureID, false);
                    WH_LT_AutoSetTesting(fix.FixtureID, true);
                }
                else if (StartModee == SystemSet.StartMode.DZDS_DCIR_S7)
                {
                    DZDS_DCIR_S7SetTestingFinish(fix.FixtureID, false);
                    DZDS_DCIR_S7SetTesting(fix.FixtureID, true);
                }
                //清除tcp发送缓存区
                ClearReq(fix);
                //清除料架条码
                ClearTrayCode(fix);
                //记录启动信息
                StartInfoWriteIni(fix);
                //发送完毕清空工步信息
                fix.ListStepInfo.Clear();
            }
            catch (Exception ex)
            {
                // The exception message is formatted into Thread1Send9, sent as the start result
                // and tip, and the full exception goes to the error log.
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send9, ex.Message);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 按设备启动并需要做检查，指装夹及其他守护进程
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool SendStartByDev(FixtureStatus fix)
        {
            // Exceptions are only logged here and turned into false. The caller then returns
            // without sending a start result for them.
            try
            {
                // Multi-step sending can be switched on from three sources: the WCS multi-step
                // setting with certain modes or StartingSOC progress, WH_LT_Auto with InOutFit, or
                // CATL with GetStartCap and a non-empty DicStepList.
                bool isStartWithMultiStep = false;
                if (Config.IsStartWithMultiStepWcs)
                {
                    if (StartModee == SystemSet.StartMode.多循环查看各工步 || fix.Progres == FixtureStatus.Progress.StartingSOC || StartModee == SystemSet.StartMode.工步清洗混合 || StartModee == SystemSet.StartMode.SDC_IR)
                    {
                        isStartWithMultiStep = true;
                    }
                }
                if (StartModee == SystemSet.StartMode.WH_LT_Auto && Config.WH_LT_Auto_Enable_InOutFit)
                {
                    isStartWithMultiStep = true;
                }
                //增加工步直接通过前送的
                if (SystemSet.IsCATL(StartModee) && _config.GetStartCap && fix.DicStepList != null && fix.DicStepList.Count != 0)
                {
                    isStartWithMultiStep = true;
                }

                // Devices are visited in DicBarcode order. The outcome for each depends on its
                // start flag, the fail list and its barcode count.
                foreach (KeyValuePair<ushort, List<BarcodeDefine>> keypair in fix.DicBarcode)
                {
                    // A device flagged true was already started by an earlier send and is not sent
                    // again.
                    if (fix.DicStartFlag.ContainsKey(keypair.Key) && fix.DicStartFlag[keypair.Key])
                    {
                        LogFile.LogDebug(string.Format("夹具{0}设备{1}已经启动成功", fix.FixtureID, keypair.Key));
                        continue;
                    }
                    //如果已经检查了不进行下发
                    if (fix.ListStartFailDevID.Contains(keypair.Key))
                    {
                        // Devices recorded as failed during this attempt are skipped.
                        // SendStartStep clears this list at the start of every attempt.
                        continue;
                    }

                    if (keypair.Value.Count > 0)
                    {
                        // Set before sending, so the device counts as pending until something else
                        // sets it true.
                        fix.DicStartFlag[keypair.Key] = false;
                        // The device uid built from the device type and device id selects which
                        // global parameters are loaded for this device.
                        uint devUid = ValueValidate.MakeDevUid((byte)DeviceType, (int)keypair.Key);

                        //针对工步组合
                        if (isStartWithMultiStep)
                        {
                            // Each step in this device's step list gets the global parameters
                            // loaded for this device uid, and the fixture id.
                            for (int i = 0; i < fix.DicStepList[keypair.Key].Count; i++)
                            {
                                fix.DicStepList[keypair.Key][i].ChlStep.GlobalPrt = (Common.SysGlobalPrt.Load(_sysConfig.GlobalPrtApplyToAll, devUid)).Clone();
                                fix.DicStepList[keypair.Key][i].ChlStep.FixID = fix.FixtureID;
                            }
                            //工步下发前检查条码配置文件是否包含片数之类的
                            if ((StartModee == SystemSet.StartMode.WH_LT_Auto) && Config.WH_LT_Auto_Enable_InOutFit)
                            {
                                //逐条下发
                                foreach (Common.BarcodeDefine chBarDefine in keypair.Value)
                                {
                                    // Each barcode is matched to a step by device, unit and
                                    // channel id, and sent alone with that step. A barcode with no
                                    // matching step is skipped silently.
                                    Common.StepDefine stepDef = fix.DicStepList[keypair.Key]
                                        .Where(p => p.DevID == chBarDefine.DevID &&
                                                    p.UnitID == chBarDefine.UnitID &&
                                                    p.ChlID == chBarDefine.ChlID).FirstOrDefault();
                                    if (stepDef != null)
                                    {
                                        _client.SendStartStep(DeviceType, keypair.Key,
                                            stepDef.ChlStep,
                                            new List<BarcodeDefine>() { chBarDefine }, _sysConfig, null, null, _sysConfig.sysSet.IsBusIndexMap); //只发送第i个通道的
                                    }
                                }
                            }
                            else
                            {
                                // Without per-channel sending, the whole barcode list goes out
                                // with fix.Step plus this device's step list.
                                _client.SendStartStep(DeviceType, keypair.Key, fix.Step, keypair.Value, _sysConfig, fix.DicStepList[keypair.Key], null, _sysConfig.sysSet.IsBusIndexMap);
                            }
                            // The multi-step path goes on to the next device, so every eligible
                            // device is sent in one call.
                            continue;
                        }
                        else
                        {
                            // The single-step path writes this device's parameters into the shared
                            // fix.Step before checking the version and sending.
                            fix.Step.GlobalPrt = (Common.SysGlobalPrt.Load(_sysConfig.GlobalPrtApplyToAll, devUid)).Clone();
                            fix.Step.FixID = fix.FixtureID;
                            //增加下发前检查zwj的版本
                            if (!CheckZwjVer(fix.FixtureID, keypair.Key, fix.Step))
                            {
                                // A version mismatch ends the whole send with false. The tip from
                                // CheckZwjVer is followed by this exception tip.
                                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send9, Common.Resource.Resource.pleaseUpdateZwj);
                                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                                return false;
                            }
                            _client.SendStartStep(DeviceType, keypair.Key, fix.Step, keypair.Value, _sysConfig, null, null, _sysConfig.sysSet.IsBusIndexMap);
                        }
                        // In the single-step path the loop stops after the first device that has
                        // barcodes is sent. Later devices are not visited in this call.
                        break;
                    }
                    else //增加未分配的通道在晶瑞独立区ddress清空的log
                    {
                        // A device with an empty barcode list is only logged in these four modes.
                        // In other modes it raises a warning tip to the operator.
                        if (StartModee == SystemSet.StartMode.型腔极耳弱化FW ||
                            StartModee == SystemSet.StartMode.JR_Chl_Independ_Addr_Start ||
                            StartModee == SystemSet.StartMode.PIEF测试机 ||
                            StartModee == SystemSet.StartMode.方壳容量分选FW)
                        {
                            LogFile.LogHit(string.Format(Common.Resource.Resource1.Thread1Send8, keypair.Key));
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.Warn, string.Format(Common.Resource.Resource1.Thread1Send8, keypair.Key));
                        }
                        //报不起来的，认为是全空工步组
                        if (StartModee == SystemSet.StartMode.型腔极耳弱化FW)
                        {
                            // In the 型腔极耳弱化FW mode, an empty device clears the flag that
                            // SendStartStep set before sending.
                            fix.IsHaveChlToStart = false;
                        }
                    }
                }
                // Returns true even when no device was sent, for example when every device was
                // skipped or empty.
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SendStartByDev()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查zwj的版本
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CheckZwjVer(int nFixID, ushort sDevID, Step step)
        {
            // When the device is not found, the version check is skipped and the start may go on.
            Device dev = _client.LookForDev(DeviceType, sDevID);
            if (dev == null)
            {
                return true;
            }
            // After this call, a non-empty ListCheckErr on the step means the check found
            // problems. Their text is sent as a warning tip, and false stops the send.
            step.CheckZwjVer(dev, _sysConfig.GlobalPrtApplyToAll);
            if (step.ListCheckErr.Count > 0)
            {
                string strErr = step.GetCheckZwjVerStr(step.ListCheckErr);
                SendTip(nFixID, Leaver.Warn, strErr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 添加所有的设备
        /// 将配置先存到DicBarcode，启动时根据此操作
        /// </summary>
        /// <param name="fix"></param>
        private void GetTotalBarcode(FixtureStatus fix)
        {
            // Rebuilds DicBarcode from scratch out of the barcode file for this fixture's
            // formation.
            fix.DicBarcode.Clear();
            List<BarcodeDefine> listBarCode = new List<BarcodeDefine>();
            // The file name is Fixture plus the id, for example Fixture2, under DefaultFormPath
            // joined with the formation name.
            string strFileName = "Fixture" + fix.FixtureID.ToString();
            string strPath = DefaultFormPath + fix.FormationName;
            listBarCode = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.NameAddNum, strPath, strFileName, (int)BarcodeCountEachUnit);
            fix.ListBarcode = listBarCode;
            AdjustBarcodePosition(fix);
            // The configuration list is zero-based, so fixture 1 reads entry 0.
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            byte bDevID = 0;
            // Device offset: without OneZwjSomeFix it is (id-1)*DevCountEachFixture, so fixture 3
            // with 2 devices each gives 4. With it, it is (id-1)/FixCountEachDev+1, so fixture 5
            // with 2 fixtures per device gives 4/2+1=3.
            if (!_config.OneZwjSomeFix)
            {
                bDevID = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                bDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }
            int iChlCount = GetFixConfigCount(listFixtureConfig);
            for (int i = 0; i < iChlCount; i++)
            {
                FixtureConfig fixCfg = listFixtureConfig[i];
                // The sum is cast to byte before becoming the ushort key, so device keys stay
                // within 0–255.
                ushort sDevID = (byte)(fixCfg.DevID + bDevID);
                if (!fix.DicBarcode.ContainsKey(sDevID))
                {
                    fix.DicBarcode[sDevID] = new List<BarcodeDefine>();
                }
                //针对双面热压
                if (StartModee == SystemSet.StartMode.切叠 || StartModee == SystemSet.StartMode.DMRY)
                {
                    // In 切叠 and DMRY with double side, both location 0 and location 1 skip
                    // configuration positions above 11. Only the first 12 entries are used; other
                    // location values skip nothing.
                    int iLocation = 0;
                    GetFixLocation(fix, ref iLocation);
                    if (_config.IsDoubleSide)
                    {
                        if (iLocation == 0)
                        {
                            if (i > 11)
                            {
                                continue;
                            }
                        }
                        else if (iLocation == 1)
                        {
                            if (i > 11)
                            {
                                continue;
                            }
                        }
                    }
                }
                // An empty barcode list stops at the first position with a tip. DicBarcode then
                // holds only the empty device list created just above.
                if (fix.ListBarcode.Count == 0)
                {
                    SendTip(fix.FixtureID, Leaver.Excp, Common.Resource.Resource.TherrPT0Send6);
                    return;
                }
                else
                {
                    // Configuration position i is paired with barcode position i. Blank or missing
                    // barcodes are left out, and the unit and channel ids of added barcodes are
                    // overwritten from the configuration.
                    if (fix.ListBarcode.Count >= i + 1 && !String.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                    {
                        fix.ListBarcode[i].UnitID = fixCfg.UnitID;
                        fix.ListBarcode[i].ChlID = fixCfg.ChlID;
                        fix.DicBarcode[sDevID].Add(fix.ListBarcode[i]); //配置中的条码文件对应的通道信息添加到设备上
                    }
                }
            }
        }

        /// <summary>
        /// 删除被锁通道
        /// 重新从配置中获取dicbarcode，并删除没有相关条码的，里面的通道信息更新了
        /// 在锁定通道段
        /// </summary>
        /// <param name="fix"></param>
        private void DelectHandleLockChl(FixtureStatus fix)
        {
            // Takes its device offset from GetDevID, not from the formula used by GetTotalBarcode
            // and DeletePretestFailChl.
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            byte bDevID = 0;
            if (!_config.OneZwjSomeFix)
            {
                bDevID = _config.GetDevID(fix.FixtureID);
            }
            else
            {
                bDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }
            int iChlCount = GetFixConfigCount(listFixtureConfig);
            string strMsg = string.Empty;
            for (int i = 0; i < iChlCount; i++)
            {
                FixtureConfig fixCfg = listFixtureConfig[i];
                ushort sDevID = (byte)(fixCfg.DevID + bDevID);
                // In SaveFixtureTable mode the configured device id is used as it is, with no
                // offset.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SaveFixtureTable)//直接用dev
                {
                    sDevID = (byte)fixCfg.DevID;
                }
                Channel chl = _client.LookForChl(DeviceType, sDevID, fixCfg.UnitID, fixCfg.ChlID);
                // Locked channels lose their barcode entry. Their 1-based positions are collected,
                // for example "1,4,", for the tip below.
                if (chl != null && chl.Locked)
                {
                    DeleteBarcode(fix, fixCfg);
                    strMsg += (i + 1).ToString() + ",";
                }
            }
            // The tip always goes out: either "no locked channels" or the list of removed
            // positions.
            if (string.IsNullOrWhiteSpace(strMsg))
            {
                SendTip(fix.FixtureID, Leaver.Normal, string.Format(Common.Resource.Resource.NoLockChl));
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Normal, string.Format(Common.Resource.Resource1.LockChlCount, strMsg));
            }
        }

        /// <summary>
        /// 删除无条码通道
        /// 重新从配置中获取dicbarcode，并删除没有相关条码的，里面的通道信息更新了
        /// 在启动下发工步段
        /// </summary>
        /// <param name="fix"></param>
        private void DeleteEmptyBarcodeChl(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
                byte bDevID = 0;
                if (!_config.OneZwjSomeFix)
                {
                    bDevID = _config.GetDevID(fix.FixtureID);
                }
                else
                {
                    bDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                }
                int iChlCount = GetFixConfigCount(listFixtureConfig);
                string strMsg = string.Empty;
                for (int i = 0; i < iChlCount; i++)
                {
                    FixtureConfig fixCfg = listFixtureConfig[i];
                    ushort sDevID = (byte)(fixCfg.DevID + bDevID);
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SaveFixtureTable)//直接用dev
                    {
                        sDevID = (byte)fixCfg.DevID;
                    }

                    // Ensures the device key exists, so a device whose channels are all removed
                    // still appears in DicBarcode with an empty list.
                    if (!fix.DicBarcode.ContainsKey(sDevID))
                    {
                        fix.DicBarcode[sDevID] = new List<BarcodeDefine>();
                    }
                    // A position beyond the end of ListBarcode counts as empty. With 10 configured
                    // channels and 8 barcodes, positions 9 and 10 are removed.
                    if (i >= fix.ListBarcode.Count || string.IsNullOrWhiteSpace(fix.ListBarcode[i].Barcode))
                    {
                        DeleteBarcode(fix, fixCfg);
                        strMsg += (i + 1).ToString() + ",";
                    }
                }
                if (string.IsNullOrWhiteSpace(strMsg))
                {
                    SendTip(fix.FixtureID, Leaver.Normal, string.Format(Common.Resource.Resource.NoEmptyBarcodeChl));
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Normal, string.Format(Common.Resource.Resource1.EmptyBarcodeChlCount, strMsg));
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The caller carries on with DicBarcode as far as it was
                // pruned.
                LogFile.LogErr("DeleteEmptyBarcodeChl " + ex.ToString());
            }
        }

        /// <summary>
        /// 删除预加载不合格通道
        /// </summary>
        /// <param name="fix"></param>
        private void DeletePretestFailChl(FixtureStatus fix)
        {
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            byte bDevID = 0;
            if (!_config.OneZwjSomeFix)
            {
                bDevID = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
            }
            else
            {
                bDevID = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
            }
            int iChlCount = GetFixConfigCount(listFixtureConfig);
            string strMsg = string.Empty;
            for (int i = 0; i < iChlCount; i++)
            {
                FixtureConfig fixCfg = listFixtureConfig[i];
                // Unlike the other helpers, the sum here is cast straight to ushort.
                ushort sDevID = (ushort)(fixCfg.DevID + bDevID);
                if (!fix.DicBarcode.ContainsKey(sDevID))
                {
                    fix.DicBarcode[sDevID] = new List<BarcodeDefine>();
                }
                // A channel is dropped when it has pretest data whose result equals the
                // configured NG value; channels with no pretest data are kept.
                if (fix.DicPretestData.ContainsKey(fixCfg.Index) && fix.DicPretestData[fixCfg.Index].Result == _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG])
                {
                    DeleteBarcode(fix, fixCfg);
                    strMsg += (i + 1).ToString() + ",";
                }
            }
            if (string.IsNullOrWhiteSpace(strMsg))
            {
                SendTip(fix.FixtureID, Leaver.Normal, string.Format(Common.Resource.Resource.noPreTestFailedChl));
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Normal, string.Format(Common.Resource.Resource1.PreTestFailedChl, strMsg));
            }
        }

        /// <summary>
        /// 获取夹具配置的通道数
        /// </summary>
        /// <returns></returns>
        private int GetFixConfigCount(List<FixtureConfig> listFixtureConfig)
        {
            // In these three modes with double side, only half the configured entries count. For
            // example, 24 gives 12 and 25 gives 12, because the cast truncates.
            if (StartModee == SystemSet.StartMode.多循环查看各工步 || StartModee == SystemSet.StartMode.EFJX || StartModee == SystemSet.StartMode.DMRY)
            {
                if (_config.IsDoubleSide)
                {
                    return (int)(listFixtureConfig.Count / 2.0);
                }
                return listFixtureConfig.Count;
            }
            return listFixtureConfig.Count;
        }

        /// <summary>
        /// 启动是判断夹具是否在线
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CheckChlEnableStart(FixtureStatus fix, bool bClearMesLock = false)
        {
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            // The configured entry count must equal the fixture's expected channel count before
            // any channel is looked up.
            if (listFixtureConfig.Count != ChanelNumEachFix(fix.FixtureID))
            {
                fix.Errorr = string.Format(Resource1.Thread1Send10, listFixtureConfig.Count);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                return false;
            }
            List<Channel> listChannel = new List<Channel>();
            foreach (FixtureConfig fixCfg in listFixtureConfig)
            {
                //连接状态 & 锁定状态                
                Channel chl = LookForChl(fix.FixtureID, fixCfg);
                // Found channels take the configured remark, which the error texts below use.
                // Missing channels are logged and then fail the count check.
                if (chl != null)
                {
                    chl.Remark = fixCfg.Remark;
                    listChannel.Add(chl);
                }
                else
                {
                    LogFile.LogErr(string.Format("通道{0}不存在", fixCfg.Remark));
                }
            }
            // Every configured channel must exist, or the start fails and reports the found count.
            if (listChannel.Count != ChanelNumEachFix(fix.FixtureID))
            {
                fix.Errorr = string.Format(Resource2.Thread2Send1, listChannel.Count, _config.TotalChlCountEachFix);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                return false;
            }
            foreach (Channel chl in listChannel)
            {
                // In 启动发起通知 mode, locked channels skip the online, auxiliary and work-type checks,
                // and keep their NG state.
                if (StartModee == SystemSet.StartMode.启动发起通知 && chl.Locked)
                {
                    continue;
                }

                // Checks run in this order for each channel: online, auxiliary online, then work
                // type. The first failure ends the check with that channel's remark in the error.
                if (!chl.IsOnline)
                {
                    fix.Errorr = string.Format(Resource1.Thread1Send11, chl.Remark);
                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                    SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                    return false;
                }

                if (!chl.IsAuxOnline)
                {
                    fix.Errorr = string.Format(Resource1.auxOfflineDisableStart, chl.Remark);
                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                    SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                    return false;
                }
 
                // Channels earlier in the list have already had their NG state cleared when a
                // later channel fails.
                if (!Common.WorkType.AllowStart(chl.WorkTypee))
                {
                    fix.Errorr = string.Format(Resource2.Thread2Send2, chl.Remark, Common.WorkType.Text(chl.WorkTypee));
                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                    SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                    return false;
                }
                // bClearMesLock defaults to false and no call here passes it. The MES lock is
                // cleared only on request and only in CATL modes, while chlNG is reset for every
                // channel that is checked.
                if (bClearMesLock && SystemSet.IsCATL(StartModee))
                {
                    //启动时清除上次锁定
                    chl.mesLocked = false;
                }
                //避免没被清除的不良状态
                chl.chlNG = false;
            }
            return true;
        }

        /// <summary>
        /// 启动判断夹具是否能启动
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        bool CheckFixEnableStart(FixtureStatus fix)
        {
            //没有条码信息
            if (fix.DicBarcode.Count <= 0)
            {
                // The count is of device keys, not barcodes, so a fixture whose device lists are
                // all empty still passes this check.
                fix.Errorr = String.Format(Common.Resource.Resource.Thread0Send8);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                return false;
            }
            //查询工步文件信息
            if (null == fix.Step)
            {
                // The checks run in order: barcodes, step object, formation name, step file name.
                // Each failure sends both a start result and an exception tip.
                fix.Errorr = String.Format(Common.Resource.Resource.Thread0Send9);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                return false;
            }
            //检测配方是否存在
            if (string.IsNullOrWhiteSpace(fix.FormationName))
            {
                fix.Errorr = String.Format(Common.Resource.Resource.Thread0Send10);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                return false;
            }
            // fix.Step is known to be non-null here, because the null check above returned first.
            if (string.IsNullOrWhiteSpace(fix.Step.StepFileName))
            {
                fix.Errorr = String.Format(Common.Resource.Resource.Thread0Send11);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Excp, fix.Errorr);
                return false;
            }
            return true;
        }
    }
}
