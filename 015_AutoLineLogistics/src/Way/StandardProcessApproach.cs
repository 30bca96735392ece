/*
 * Holds one handler per line progress step for a fixture. Each handler checks its condition or
 * runs its step and, only on success, advances the fixture through a delegate set by the owner.
 * actSaveProgress moves to a named progress and is used by the PLC-driven steps.
 * actSaveProgress_AutoSwitch leaves the choice of the next step to the owner. When a check fails,
 * a handler returns without calling either delegate, so the progress stays where it was.
 * RunStarting shares fix.m_locker and DicStartFlag with SendStartTest. The prediction handlers
 * build barcodes and steps from configuration instead of an outside source.
 */
using AutoLineLogistics.Offer.Fix;
using AutoLineLogistics.Offer.Plc;
using AutoLineLogistics.Process.AnalyticThrow;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using AutoLineLogistics.Process.CheckCanStart;
using AutoLineLogistics.Process.CheckRunJump;
using static AutoLineLogistics.Process.Export.ExportData;
using AutoLineLogistics.Process.Export.VIP;
using AutoLineLogistics.Process.GetBarcode;
using AutoLineLogistics.Process.GetResult;
using AutoLineLogistics.Process.GetStep;
using AutoLineLogistics.Process.RunLeakRate;
using AutoLineLogistics.Process.SendResult;
using AutoLineLogistics.Process.SendStartTest;
using AutoLineLogistics.Process.TempCheck;
using AutoLineLogistics.Static;
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using static Common.Device;
using System;
using System.Linq;

namespace AutoLineLogistics.Way
{
    public class StandardProcessApproach
    {
        /// <summary>
        /// Called with an explicit target progress; while unset, no handler can advance a fixture
        /// this way.
        /// </summary>
        public Action<FixStatusPlus, LineStatusProgress.alStatusProgress> actSaveProgress;
        /// <summary>
        /// Called with only the fixture; the owner decides which step follows the current one.
        /// </summary>
        public Action<FixStatusPlus> actSaveProgress_AutoSwitch;

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        private SysConfigParam _sysConfig = new SysConfigParam();

        public StandardProcessApproach(SysConfigParam sysConfig)
        {

            // A null argument keeps the default instance created with the field.
            if (sysConfig != null) { _sysConfig = sysConfig; }
        }

        //类型：空闲,工步对应的功能函数
        public void RunFree(FixStatusPlus fix)
        {
            // Without PLC state nothing is read and the fixture stays idle.
            if (fix.PlcState == null) { return; }

            // A fixture with material moves on to WaitStart.
            if (GetPlcStatus.bHaveMaterial(fix))
            {
                this.actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.WaitStart);
            }
        }

        //类型：等待启动,工步对应的功能函数
        public void RunWaitStart(FixStatusPlus fix)
        {
            if (fix.PlcState == null) { return; }

            // For these two PLC types the request must come with the fixture closed.
            if (PlcType.智芯派 == ConfigVariable.Instance.ConfigPlus.devPlcType || PlcType.欧朗 == ConfigVariable.Instance.ConfigPlus.devPlcType)
            {
                if (GetPlcStatus.bReq(fix) && GetPlcStatus.bClose(fix))
                {
                    WayCom.ClearAwayMark(fix);
                    // IsPrediction decides between prediction barcodes and real barcode reading.
                    if (ConfigVariable.Instance.ConfigPlus.IsPrediction)
                    {
                        this.actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.PredictionGetBarcode);
                    }
                    else { this.actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.GetBarcode); }
                }
            }
            else
            {
                // All other PLC types advance on the request alone.
                if (GetPlcStatus.bReq(fix))
                {
                    WayCom.ClearAwayMark(fix);
                    if (ConfigVariable.Instance.ConfigPlus.IsPrediction)
                    {
                        this.actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.PredictionGetBarcode);
                    }
                    else { this.actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.GetBarcode); }
                }
            }
        }

        //类型：获取条码,工步对应的功能函数
        /// <summary>
        /// 获取条码
        /// </summary>
        public void RunGetBarcode(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            //先清空条码路径
            fix.strBarcodeFilePath = "";
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            MethodOfObta.GetBarcodeTheWay theWay = config.GetBarcodeMethodOfObta;
            // Local directory and local XML share one reader. Each source returns false on
            // failure, which ends the call with progress unchanged.
            if (theWay == MethodOfObta.GetBarcodeTheWay.从本地 || //从本地
                theWay == MethodOfObta.GetBarcodeTheWay.从本地XML) //从本地XML
            {
                if (!localBarcode.GetlistBarcodeToDir(fix)) { return; }
            }
            else if (theWay == MethodOfObta.GetBarcodeTheWay.所有条码从MES服务器获取) //所有条码从MES服务器获取
            {
                MESBarcode mesBarcode = new MESBarcode();
                if (!mesBarcode.Run(fix)) { return; }
            }
            else if (theWay == MethodOfObta.GetBarcodeTheWay.所有条码从PLC上传进来) //所有条码从PLC上传进来
            {
                PLCBarcode plcBarcode2 = new PLCBarcode();
                if (!plcBarcode2.Run(fix)) { return; }
            }
            else if (theWay == MethodOfObta.GetBarcodeTheWay.WCF调用) //WCF调用
            {
                WCFBarcode wcfBarcode = new WCFBarcode();
                if (!wcfBarcode.Run(fix)) { return; }
            }
            else
            {
                // An unhandled method is reported by name and the fixture stays in this step.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, string.Format("当前条码获取方式:{0},没有实现功能", config.GetBarcodeMethodOfObta.ToString()));
                return;
            }

            // The barcode count check runs after every successful source and must pass before
            // advancing.
            if (!BarCodeFoolproof.BarcodeCntDetect(fix)) { return; }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        /// <summary>
        /// 获取工步
        /// </summary>
        public void RunGetStep(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            // step stays null when the configured method matches none of the four branches.
            Step step = null;
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            MethodOfObta.GetStepTheWay theWay = config.GetStepMethodOfObta;
            //本地Xml
            if (theWay == MethodOfObta.GetStepTheWay.从本地 || //从本地
                theWay == MethodOfObta.GetStepTheWay.从本地XML) //从本地XML
            {
                step = LocalStep.GetStepToDir(fix);
            }
            else if (theWay == MethodOfObta.GetStepTheWay.从MES服务器获取) //从MES服务器获取
            {
                MESStep mesStep = new MESStep();
                step = mesStep.Run(fix);
            }
            else if (theWay == MethodOfObta.GetStepTheWay.从PLC上传进来) //从PLC上传进来
            {
                PLCStep plcStep = new PLCStep();
                step = plcStep.Run(fix);
            }
            else if (theWay == MethodOfObta.GetStepTheWay.WCF调用) //WCF调用
            {
                WCFStep wcfStep = new WCFStep();
                step = wcfStep.Run(fix);
            }

            //工步检查
            if (!LocalStep.StepCheck(fix)) { return; }

            //检查工步最大数量
            if (step != null)
            {
                // Example: if MaxStepCount gives 100 for the current device type, 101 steps are
                // reported and rejected, while 100 pass.
                if (step.ListStep.Count > Step.MaxStepCount(ConfigVariable.Instance.devType))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, string.Format(Resource.Resource1.stepCount, Step.MaxStepCount(ConfigVariable.Instance.devType)));
                    return;
                }

                // fix.Step is replaced only after both checks pass; a null step leaves it and the
                // progress unchanged.
                fix.Step = step;
                this.actSaveProgress_AutoSwitch?.Invoke(fix);
            }

        }

        /// <summary>
        /// 检查可以启动
        /// </summary>
        public void RunCheckCanStart(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            // A false result keeps the fixture in this step.
            if (!CheckCanStart.CheckIsStart(fix))
            {
                return;
            }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        //类型：工步对应的功能函数
        public void RunStarting(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);
            // This is the same lock SendStartTest.OnStartAnswer takes, so flags cannot change
            // between AllStarted and the clearing below.
            lock (fix.m_locker)
            {
                // Every device answered its start with success (SendStartTest.OnStartAnswer): the
                // tray's test has begun, its started devices are watched by the running check.
                if (SendStartTest.AllStarted(fix))
                {
                    // The started devices become the running list before DicStartFlag is cleared,
                    // because its keys are the only record of them. HsDevIsRuned and ListUploadChl
                    // are reset for the new test, and TestBenginTime marks its start.
                    fix.listRuningDev = fix.DicStartFlag.Keys.ToList();
                    fix.DicStartFlag.Clear();
                    fix.HsDevIsRuned.Clear();
                    fix.ListUploadChl.Clear();
                    fix.TestBenginTime = DateTime.Now;
                    this.actSaveProgress_AutoSwitch?.Invoke(fix);
                    return;
                }
                fix.ListStartFailDevID.Clear();//开始启动前清除之前的启动失败的
                // The failure list was just cleared, so devices rejected on the previous call are
                // tried again. Each call sends at most one start command, so a fixture spread over
                // several devices needs several calls.
                SendStartTest.Send(fix, _sysConfig);
            }
        }
        /// <summary>
        /// 检查是否正在运行
        /// </summary>
        public void CheckRuning(FixStatusPlus fix)
        {
            // The running check alone decides when to advance; unlike most handlers, no start log
            // is written here.
            if (!CheckRunJump.RuningIsJump(fix))
            {
                return;
            }

            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        /// <summary>
        /// 检查条码测试完成
        /// </summary>
        public void RunCheckBarcodeFinish(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            // Advances only once CheckAllChlFinish reports every channel done.
            if (!CheckBarcodeFinish.CheckAllChlFinish(fix)) { return; }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        /// <summary>
        /// 数据导出
        /// </summary>
        public void RunExport(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            // The standard export runs first, then the custom exports in a fixed order. Any
            // failure returns before Exporting is cleared, so a later call for this step starts
            // again from the standard export.
            if (!new Customize().StartExport(fix)) { return; }
            // With no custom codes, both custom exports are skipped.
            if (ConfigVariable.Instance.ConfigPlus.listeCustomCodes.Count > 0)
            {
                if (ConfigVariable.Instance.ConfigPlus.listeCustomCodes.Contains(MethodOfObta.eCustomCodes.DALRONO))
                {
                    if (!DALRONO.Export(fix)) { return; }
                }
                if (ConfigVariable.Instance.ConfigPlus.listeCustomCodes.Contains(MethodOfObta.eCustomCodes.江苏万林))
                {
                    if (!new ExportDORMELOR().Start(fix)) { return; }
                }
            }

            fix.Exporting = false;
            ClearMemory.Clear();
            // The finish tip names the current progress, read before the switch.
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.All, string.Format("【{0} {1}】", LineStatusProgress.Text(fix.Progres), Resource.Resource.finish));
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        /// <summary>
        /// 解析抛出数据处理
        /// </summary>
        public void RunAnalyticThrow(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            // Exactly one parse source runs, chosen by currThrowUpType; an unhandled type is
            // reported and the fixture stays.
            if (config.currThrowUpType == MethodOfObta.ThrowUpType.通过MES抛出数据解析)
            {
                MESAnalyticThrow mesAnalyticThrow = new MESAnalyticThrow();
                if (!mesAnalyticThrow.Run(fix)) { return; }
            }
            else if (config.currThrowUpType == MethodOfObta.ThrowUpType.通过SQL上传进来解析)
            {
                SqlAnalyticThrow sqlAnalyticThrow = new SqlAnalyticThrow();
                if (!sqlAnalyticThrow.Run(fix)) { return; }
            }
            else if (config.currThrowUpType == MethodOfObta.ThrowUpType.WCF调用解析)
            {
                WCFAnalyticThrow wcfAnalyticThrow = new WCFAnalyticThrow();
                if (!wcfAnalyticThrow.Run(fix)) { return; }
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, string.Format(Resource.Resource1.ThrowDataTypeNotImplement, config.currThrowUpType.ToString()));
                return;
            }

            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.All, string.Format("【{0} {1}】", LineStatusProgress.Text(fix.Progres), Resource.Resource.finish));
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        /// <summary>
        /// Uses the same request check as the general branch of RunWaitStart and leads straight to
        /// barcode reading, skipping WaitStart.
        /// </summary>
        public void RunTestFinish_xun(FixStatusPlus fix)
        {
            if (fix.PlcState == null) { return; }

            if (GetPlcStatus.bReq(fix))
            {
                WayCom.ClearAwayMark(fix);
                if (ConfigVariable.Instance.ConfigPlus.IsPrediction)
                {
                    this.actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.PredictionGetBarcode);
                }
                else { this.actSaveProgress?.Invoke(fix, LineStatusProgress.alStatusProgress.GetBarcode); }
            }
        }

        //类型：获取测试结果
        public void RunGetResult(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;
            // Only local and MES results are handled; any other setting is reported and the
            // fixture stays.
            MethodOfObta.GetResult theWay = config.GetResultMethodOfObta;
            if (theWay == MethodOfObta.GetResult.本地)
            {
                if (!CustomizeResult.GetResult(fix)) { return; }
            }
            else if (theWay == MethodOfObta.GetResult.从MES服务器获取)
            {
                MESResult mesResult = new MESResult();
                if (!mesResult.Run(fix)) { return; }
            }
            else
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, string.Format(Resource.Resource1.GetResultNotImplement, config.GetResultMethodOfObta.ToString()));
                return;
            }

            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        //类型：发送测试结果
        public void RunSendResult(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);

            // The result must be sent successfully before advancing.
            if (!SendResult.Send(fix)) { return; }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        //类型：工步对应的功能函数
        public void RunTestFinish(FixStatusPlus fix)
        {

        }

        //类型：漏率测试
        public void RunLeakRate(FixStatusPlus fix)
        {
            // The leak-rate, temperature, block-up and open-press handlers each wrap one bool step
            // and advance only on true.
            if (!Process.RunLeakRate.RunLeakRate.Run(fix)) { return; }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        //类型：温度检测
        public void RunTempCheck(FixStatusPlus fix)
        {
            // A new TempCheck on each call is enough, because its timing state is kept on the
            // fixture.
            TempCheck tempCheck = new TempCheck();
            if (!tempCheck.Run(fix)) { return; }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        //类型：堵头测试
        public void RunBlockUp(FixStatusPlus fix)
        {
            if (!Process.RunLeakRate.RunBlockUp.Run(fix)) { return; }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        //类型：打开夹具
        public void RunOpenPress(FixStatusPlus fix)
        {
            if (!SendResult.OpenPress(fix)) { return; }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
        /// <summary>
        /// 获取条码(预测)
        /// </summary>
        public void RunGetBarcode_yu(FixStatusPlus fix)
        {
            WayCom.StartLog(fix);
            // Old barcodes are cleared so the list holds only the generated ones.
            fix.ListBarcode.Clear();
            // GetChlConfig takes a zero-based fixture index, hence FixtureID - 1.
            foreach (var item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                BarcodeDefine bar = new BarcodeDefine();
                // Example: fixture 2, channel Index 0 gives yuBar_2_1_ followed by a yyMMddHHmmss
                // stamp. The stamp keeps barcodes from separate runs apart, down to the second.
                bar.Barcode = string.Format("yuBar_{0}_{1}_{2}", fix.FixtureID, (item.Index + 1), System.DateTime.Now.ToString("yyMMddHHmmss"));
                bar.ChlID = item.ChlID;
                bar.UnitID = item.UnitID;
                bar.Retest = false;
                fix.ListBarcode.Add(bar);
            }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }

        public void RunGetStep_yu(FixStatusPlus fix)
        {
            try
            {
                WayCom.StartLog(fix);
                //尝试一次获取
                Step step = LocalStep.GetLocalStepToDir(fix, ConfigVariable.Instance.ConfigPlus.strPredictionStepPath, "*.xml");
                if (step != null)
                {
                    fix.Step = step;
                    this.actSaveProgress_AutoSwitch?.Invoke(fix);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown only as a tip, and progress stays unchanged.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, ex.Message);
            }

        }
        /// <summary>
        /// 结果判定预测
        /// </summary>
        public void RunVerifyResult_yu(FixStatusPlus fix)
        {
            // RestResultTransition with true must succeed before any channel is judged.
            if (!SendResult.RestResultTransition(fix,true)) { return; }

            fix.PredictionNgChlindex.Clear();
            foreach (var item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID-1))
            {
                // A channel counts as NG when its result is anything but 1; the channel's Index
                // selects the result.
                if (fix.Result[item.Index] != 1)
                {
                    fix.PredictionNgChlindex.Add(item.Index);
                }
            }
            // Example: NG channels 0 and 3 on fixture 2 write PredictionNgChlindex2 with the value
            // 0,3. No NG channels write an empty value.
            ConfigVariable.Instance.WriteIni("PredictionNgChlindex" + fix.FixtureID, string.Join(",", fix.PredictionNgChlindex));
            //如果启用流程故障检测，则不空跑
            if(ConfigVariable.Instance.ConfigPlus.IsPredictionNgFoolproof && fix.PredictionNgChlindex.Count > ConfigVariable.Instance.ConfigPlus.PredictionNgChlSet)
            {
                // The limit allows equality: with PredictionNgChlSet 1, one NG channel still
                // advances, while two stop here with a tip. With the foolproof switch off, the
                // count is not checked.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Logistics, string.Format(Resource.Resource2.PretestNgChlOverLimit, fix.PredictionNgChlindex.Count, ConfigVariable.Instance.ConfigPlus.PredictionNgChlSet));

                return;// 不空跑
            }
            this.actSaveProgress_AutoSwitch?.Invoke(fix);
        }
    }
}
