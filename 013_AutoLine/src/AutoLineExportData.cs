/*
 * Exports a fixture's finished test data to a dispatch service and applies the result the service
 * sends back. ExportActScanData drives the flow. It resets the shared GetReslutResp signal and has
 * GetFixtureData build a TestResult and upload it through the shared scanner client. That
 * TestResult holds times from the first exportable channel, per-channel results from GetCellData,
 * and per-step samples that GetStepData reads from each channel's ndc file. ExportActScanData then
 * waits on the signal and turns FixResultData into a barcode-to-result map through
 * GetResultFromActScan. In DebugMode the service calls are replaced by fixed success replies.
 * Other members back up temperature and pressure to a DBF file, keep per-index resend records in
 * the PLC ini section, and request a step-file setting from the service.
 */
using Common;
using Common.DBF;
using static Common.Log;
using Common.Ndc;
using Common.Resource;
using Bramedor.BTS.Service.TELLETIA;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WCFManager;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 导出数据
        #region 生产 --开发使用
        /// <summary>
        /// 导出活动件 扫码枪的数据  数据库去数据后调用wcf传给调度
        /// </summary>
        /// <param name="fix"></param>
        public bool ExportActScanData(FixtureStatus fix)
        {
            // Every path that returns false first increments fix.ExportErrCnt, so the counter
            // grows once per failed export attempt. The exception path also pushes an alert
            // through SendAlertToActScan.
            try
            {
                // Failing to read the non-export channel list is fatal only in production mode. In
                // other modes the export continues with whatever NoExportDataChl currently holds.
                if (!GetNoExportDataChl(fix))
                {
                    if (fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Leaver.E, Resource.getNotExportChlFailed);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }

                SendTip(fix.FixtureID, Leaver.I, Resource.GetFixData);

                //包含了夹具数据信息、通道数据信息和采样数据信息
                Bramedor.BTS.Service.TELLETIA.TestResult FixtData = new Bramedor.BTS.Service.TELLETIA.TestResult();
                //收到结果应答前 等待开始
                // Reset before the upload, so a result dispatch sends before the upload returns is kept.
                GetReslutResp.Reset();
                //读取活动件扫码枪数据
                using (new FuncTime("GetFixtureData", 10, true))
                {
                    // GetFixtureData both builds FixtData and performs the upload. A false here
                    // covers a build failure, a disabled interface and a rejected upload alike.
                    if (!GetFixtureData(fix, ref FixtData))
                    {
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                SendTip(fix.FixtureID, Leaver.I, Resource.uploadFixDataSuccess);

                using (new FuncTime("AnalysisReslut", 10, true))
                {
                    int nWaitTime = 0;
                    //线程中处理OverTime中接收的结果
                    Dictionary<string, string> dictFormationResult = new Dictionary<string, string>();
                    //等待的最长时间等于 调度限时时间*1000 的ms时间
                    int.TryParse(_config.CallInterfaceTimeOut, out nWaitTime);
                    // CallInterfaceTimeOut is read as seconds, and an unparsable or zero value
                    // falls back to 600. Example: "30" gives nWaitTime 30, so WaitOne below waits
                    // 30000 ms.
                    if (nWaitTime == 0)
                    {
                        nWaitTime = 600;
                    }
                    bool bResult = false;
                    //(此功能只针对生产时，调度那边没开启接口) ---Begin
                    //一次下发调度时，上传数据后主程序没接收到调度的返回数据时使用
                    if (_config.DebugMode)
                    {
                        // In DebugMode no wait happens, so the steps below run against the
                        // FixResultData that GetResultFromActScan simulates.
                        bResult = true;
                        SendTip(fix.FixtureID, Leaver.W, Resource.simulateSendTestResult);
                    }
                    else
                    {
                        //等待

                        bResult = GetReslutResp.WaitOne(nWaitTime * 1000);
                    }
                    //(此功能只针对生产时，调度那边没开启接) ---End
                    
                    if (bResult)
                    {
                        SendTip(fix.FixtureID, Leaver.I, Resource.recResult);
                        InitFormationResult(fix, -1);
                         // The bool returned here is not consulted. If the call fails,
                         // dictFormationResult is the empty dictionary that GetResultFromActScan
                         // assigns at its start.
                         GetResultFromActScan(fix, out dictFormationResult);
                        // When JudgeResultNG reports NG, the fixture goes through AllNgTestResult
                        // and NoResultOfAllNG ends equal to _config.IsSendResult. Otherwise
                        // DisposeTestResult applies the per-barcode results.
                        if (JudgeResultNG(fix, dictFormationResult, false))
                        {
                            fix.NoResultOfAllNG = false;
                            AllNgTestResult(fix, false);
                            ///不发送调度结果
                            if (_config.IsSendResult)
                            {
                                fix.NoResultOfAllNG = true;
                            }
                        }
                        else
                        {
                            DisposeTestResult(fix, dictFormationResult);
                        }
                        // PrintTestResult runs after both the NG branch and the per-barcode
                        // branch, but not after a timeout.
                        PrintTestResult(fix);
                    }
                    else
                    {
                        // A timeout stores the message in fix.Errorr as well as in the tip, so the
                        // error text stays on the fixture after this returns false.
                        SendTip(fix.FixtureID, Leaver.E, Resource.waitTimeoutNoResult);
                        fix.Errorr = Resource.waitTimeoutNoResult;
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                // The exception text goes into fix.Errorr before SendAlertToActScan is called, and
                // that method sends this text with the alert.
                fix.Errorr = string.Format(Resource1.Export1Send4, err.ToString());
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                SendAlertToActScan(fix);
                fix.ExportErrCnt++;
                return false;
            }
        }
        /// <summary>
        /// 创建工步文件夹名字  根本保存路径创建
        /// </summary>
        /// <returns></returns>
        public bool CreateTestNameDir(FixtureStatus fix)
        {
            // The folder path is DefaultFormPath and FormationName joined by plain string
            // concatenation, so DefaultFormPath must already end with a separator for the folder
            // to land inside it. Returns false only when an exception is thrown, after logging it.
            try
            {
                string strPath = DefaultFormPath + fix.FormationName;
                if (!Directory.Exists(strPath))
                {
                    DirectoryInfo direct = new DirectoryInfo(strPath);//非常重要的知识点 可以直接创建文件夹 而不必像创建文本文件一样可以用其FileInfo对象调用Create()方法
                    direct.Create();//没有输出 需要检查文件的存在性
                }
                return true;



            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("CreateTestNameDir()异常：{0}", e.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 导出前预处理：检查工步名、条码、工序是否结束并创建工步文件夹
        /// </summary>
        /// <param name="listFixConfig"></param>
        /// <param name="fix"></param>
        /// <returns></returns>

        public bool ExportPretreatment(List<FixtureConfig> listFixConfig, FixtureStatus fix)
        {
            // The checks run in a fixed order: step name, barcode, process finish, then the
            // non-export channel list. The first check that fails ends the call with false.
            try
            {
                var FixID = fix.FixtureID;
                //上位机方式：默认自动化  PLC方式:选择方式  二次下发方式：选择方式
                if (StartModee == Common.SystemSet.StartMode.FIRST_PLC_RESENDTCP)
                {
                   // In FIRST_PLC_RESENDTCP mode the fixture ID is mapped through GetFTWFixID.
                   // Other modes keep fix.FixtureID.
                   FixID= GetFTWFixID(fix.FixtureID);
                }
               

                //获取工步名：重工/化成/容量   PLC才需要
                if (!CheckFormationName(fix))
                {    return false;   }

                {
                    //检查条码是否被遮挡 PLC才需要 
                    if (!CheckBarcode(fix))
                    {      return false; }
                }

                //判断工序是否结束   
                if (!CheckFinsh(fix, listFixConfig))
                {return false; }


                //检查当前PLC写入通道信息中是否有未记录到 ERR_EXPORT：导出电池出错通道索引字符串
                if (!GetNoExportDataChl(fix))
                {
                    // Of the four checks, only this one writes fix.Errorr here before returning
                    // false.
                    fix.Errorr = Resource.getNotExportChlFailed;
                    SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                    return false;
                 }

                //根据工步名 在设置的根目录下建立工步名字文件夹并创建
                CreateTestNameDir(fix);


                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("ExportPretreatment()异常：{0}", e.ToString()));
                SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.AutoLIneSTF1Send2, e.ToString()));
                return false;
            }
        }

        #region FixtureData
        /// <summary>
        /// 获取活动件格式的FixtureData数据  通过扫面枪调用上传接口上传数据调度
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="FixtData">存放数据</param>
        /// <returns></returns>
        public bool GetFixtureData(FixtureStatus fix, ref Bramedor.BTS.Service.TELLETIA.TestResult FixtData)
        {
            // Builds the TestResult, hands it back through FixtData, then uploads it, and returns
            // true only when the upload reports Success. Exceptions write fix.Errorr and return
            // false without touching ExportErrCnt, which the caller increments.
            try
            {
                LogFile.LogHit(
                    string.Format("夹具{0} 导出FixtureData数据 开始", fix.FixtureID));

                //包含了夹具数据信息、通道数据信息和采样数据信息
                Bramedor.BTS.Service.TELLETIA.TestResult data = new Bramedor.BTS.Service.TELLETIA.TestResult();
                string strStartTime = string.Empty, strEndTime = string.Empty;
                //获取第一个未注释的通道的工步开始和结束时间（化成时间）
                foreach (FixtureConfig chlItem in Config.GetChlConfig(fix.FixtureID - 1))
                {

                    // Channel configs are fetched with the zero-based fixture index FixtureID - 1,
                    // while NoExportDataChl is keyed by the one-based channel number Index + 1, so
                    // channel Index 0 is checked as key 1. Later channels are tried until both
                    // time strings are non-blank.
                    if (!fix.NoExportDataChl.ContainsKey(chlItem.Index + 1))
                    {
                        string strProcess = string.Empty, strStepFile = string.Empty, strTestName = string.Empty;
                        uint TestID = GetTestID(fix, chlItem);
                        //订制PLC时  选择的方式为当此序列以及当前化成的工步
                        if (string.IsNullOrWhiteSpace(fix.StepFile))
                        {
                            // The step and test name lookup runs only while fix.StepFile is blank.
                            GetStepNameAndTestName(fix, chlItem, TestID, ref strProcess, ref strStepFile, ref strTestName);
                        }

                        GetStartTime(fix, chlItem, TestID, ref strStartTime);
                        GetEndTimeData(fix, chlItem, TestID, ref strEndTime);
                        //获取成功后直接退出
                        if (!string.IsNullOrWhiteSpace(strStartTime) && !string.IsNullOrWhiteSpace(strEndTime))
                        { break; }
                    }
                }

                // Without both times the upload is abandoned. Convert.ToDateTime below throws into
                // the catch if either string is not a parseable date.
                if (string.IsNullOrWhiteSpace(strStartTime) || string.IsNullOrWhiteSpace(strEndTime))
                {
                    SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.getProgressStartEndTimeFailed, fix.FixtureID));
                    return false;
                }

                //以第一个未注释的通道的工步开始和结束时间（化成时间）赋值给data
                data.OverTime = Convert.ToDateTime(strEndTime);
                data.Cell = fix.FixtureID.ToString();
                // MiPackageNo is the three characters after the last '-' in StepFile, and TestType
                // is its first two. Example: "CC-AB-012X" gives LastIndexOf 5, so Substring(6, 3)
                // is "012" and TestType is "CC". With no '-', LastIndexOf is -1 and the first
                // three characters are taken. A StepFile that is too short throws into the catch.
                data.MiPackageNo = fix.StepFile.Substring(fix.StepFile.LastIndexOf("-") + 1, 3);//工步文件名
                data.Schedule = fix.StepFile;
                data.StartTime = Convert.ToDateTime(strStartTime);

                data.TestName = fix.FormationName;//化成/容量/重工/校准
                data.TestType = fix.StepFile.Substring(0, 2);//修改为名CC NA化成  CP容量

                data.ChannelResult = new Dictionary<int, Bramedor.BTS.Service.TELLETIA.ChannelResult>();

                //获取通道详细信息数据
                data.ChannelResult = GetCellData(fix);

                //在FixtData中以引用的方式返回data
                FixtData = data;
                LogFile.LogHit(
                string.Format("夹具{0} 导出FixtureData数据 结束", fix.FixtureID));

                ///不启用接口时，直接返回
                if (!_config.IsStartWCF)
                {
                    // With the interface disabled this reports an error and returns false.
                    // FixtData was already assigned above, so the caller still holds the built
                    // data.
                    SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.UnstartWCF, fix.FixtureID));
                    return false;
                }


                // Outside DebugMode a new client is built from WCFBatteryServiceAddress for every
                // upload. In DebugMode an existing client is reused and one is built only if none
                // exists.
                if (scanner == null || _config.DebugMode == false)
                {
                    scanner = new IWCSInterface(_config.WCFBatteryServiceAddress);
                }
                if (_config.IsPrintInterfaInfo)
                {
                    string str = JsonConvert.SerializeObject(data);
                    LogFile.LogHit(string.Format("夹具{0} 调用UploadData接口上传的信息为:{1}", fix.FixtureID, str));
                }

                LogFile.LogHit(string.Format("夹具{0} <==ExportActScanData() 调用UploadData接口开始==>", fix.FixtureID));
                IWCSInterface.WcfReturnResult wcfRlt = new IWCSInterface.WcfReturnResult();
                using (new FuncTime("UploadData", 10, true))
                {
                    if (_config.DebugMode)
                    {
                        // DebugMode substitutes a reply carrying code 0 and "Success" instead of
                        // calling the service.
                        wcfRlt.resultCode = 0;
                        wcfRlt.resultMessage = "Success";
                        SendTip(fix.FixtureID, Leaver.W, Resource.simulateUploadData);
                    }
                    else
                    {
                        wcfRlt = scanner.fnTestFinishWithAtlMes(data, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    }
                }

                // Any code other than Success fails the export. The service's code and message go
                // to both the fixture log and the error log.
                if (wcfRlt.resultCode != IWCSInterface.ResultCodeType.Success)
                {
                    fix.Errorr = string.Format(Resource1.upoadFixDataFailed, fix.FixtureID);
                    SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                    LogDplHit(fix.FixtureID, Leaver.E, string.Format(Resource2.Minicell2LogDPT1, wcfRlt.resultCode, wcfRlt.resultMessage));
                    LogFile.LogErr(string.Format(Resource2.Minicell2LogDPT1, wcfRlt.resultCode, wcfRlt.resultMessage));

                    return false;
                }
                LogFile.LogHit(string.Format("夹具{0} <==ExportActScanData() 调用UploadData接口结束", fix.FixtureID));
                return true;


            }
            catch (Exception err)
            {
                fix.Errorr = string.Format(Resource1.Export1Send4, err.ToString());
                SendTip(fix.FixtureID, Leaver.E, fix.Errorr);
                LogFile.LogErr(string.Format("GetFixtureData()异常：{0}", err.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 获取通道详细信息数据
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <returns>返回通道信息</returns>
        public Dictionary<int, Bramedor.BTS.Service.TELLETIA.ChannelResult> GetCellData(FixtureStatus fix)
        {

            Dictionary<int, Bramedor.BTS.Service.TELLETIA.ChannelResult> dicChl
                    = new Dictionary<int, Bramedor.BTS.Service.TELLETIA.ChannelResult>();
            // Every exit, including the exception path, returns dicChl as it is filled up to that
            // point.
            try
            {
                List<FixtureConfig> chlCfgList = Config.GetChlConfig(fix.FixtureID - 1);
                this.SendTip(fix.FixtureID, Leaver.I, string.Format(Resource1.IntervalConfigValue, this.Config.ExportInterval));
     
                foreach (FixtureConfig chlItem in chlCfgList)
                {
                    // Keys in the result are one-based channel numbers (Index + 1), matching the
                    // keys of NoExportDataChl.
                    if (!fix.NoExportDataChl.ContainsKey(chlItem.Index + 1))
                    {
                        // step starts at 100 and OverFlag at 2. GetChannelStatus overwrites step,
                        // and OverFlag becomes 3 only when step comes back as 2 or 3. Example:
                        // step 3 gives OverFlag "3", while step 5 leaves it at "2".
                        int step = 100;
                        byte OverFlag = 2;

                        uint TestID = GetTestID(fix, chlItem);
                        //获取电池通道数据
                        Common.Channel chl = LookForChl(fix.FixtureID, chlItem, false);
                        // A missing channel, a failed status read and a blank barcode are handled
                        // alike. Production mode stops and returns the channels collected so far,
                        // while any other mode skips just this channel.
                        if (chl == null)
                        {
                            if (fix.Modee != FixtureStatus.Mode.production)
                            {
                                continue;
                            }
                            SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.Export1Send6, chlItem.Remark));
                            return dicChl;
                        }
                        //获取电池每个通道最大工步（不同方式用不同方法）
                        if (!GetChannelStatus(fix, chlItem, TestID, ref step))
                        {
                            if (fix.Modee != FixtureStatus.Mode.production)
                            {
                                continue;
                            }
                            SendTip(fix.FixtureID, Leaver.E, Resource.Export0Send26);
                            return dicChl;
                        }
                        //获取电池通道电池过放标志：0：电池没有过放 1：电池过放  2：表示未执行化成工序 3：电池过放
                        if (step == 2 || step == 3)
                        {
                            OverFlag = 3;
                        }

                        //获取电池通道条码
                        string strBarcode = GetBarcode(chl, TestID);
                        if (string.IsNullOrWhiteSpace(strBarcode))
                        {
                            if (fix.Modee != FixtureStatus.Mode.production)
                            {
                                continue;
                            }
                            SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.Export1Send13, chlItem.Remark));
                            return dicChl;
                        }

                        Bramedor.BTS.Service.TELLETIA.ChannelResult item = new Bramedor.BTS.Service.TELLETIA.ChannelResult();
                        item.BatteryCode = strBarcode;
                        item.OverFlag = OverFlag.ToString();
                        //读取电池通道分路数及最大工步
                        item.StepResult = this.GetStepData(fix, chlItem);
                        // Assigning through the indexer means a repeated Index overwrites the
                        // earlier entry instead of throwing.
                        dicChl[chlItem.Index + 1] = item;
                    }
                }

                LogFile.LogHit(
                    string.Format("夹具{0} 导出CellData数据 结束", fix.FixtureID));

                return dicChl;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetCellData()异常：{0}", err.ToString()));
                SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.Export1Send4, err.ToString()));
                return dicChl;
            }
        }
        /// <summary>
        /// 读取电池通道分路数及最大工步
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="chlItem">电池通道</param>
        /// <returns>返回读取电池通道分路数及最大工步</returns>
        public List<Bramedor.BTS.Service.TELLETIA.StepResult> GetStepData(FixtureStatus fix, FixtureConfig chlItem)
        {
            // Walks every record of the channel's ndc file and groups consecutive records with the
            // same StepID into one StepResult, adding one SampleResult per exported record. The
            // file is closed in finally. On an open failure or an exception, the steps gathered so
            // far are returned.
            List<Bramedor.BTS.Service.TELLETIA.StepResult> StepResultList = new List<Bramedor.BTS.Service.TELLETIA.StepResult>();
            NdcFile ndc = new NdcFile();
            try
            {
                LogFile.LogHit(
                    string.Format("夹具{0} 导出第{1}通道StepData数据 开始", fix.FixtureID, chlItem.Index + 1));

                int nFilterResult = 0;
                // NdcOpen takes the zero-based chlItem.Index. If it fails, an empty list is
                // returned and finally still closes the file object.
                if (!NdcOpen(fix, chlItem.Index, ndc))
                {
                    return StepResultList;
                }
                // FilterProcess sets nFilterResult, which decides below whether listKeepIndex is
                // applied.
                List<uint> listKeepIndex = FilterProcess(fix, ndc, ref nFilterResult);
                ChargeType curChargeType = ChargeType.eUndef;
                ChargeType curEnerChargeType = ChargeType.eUndef;
                // These accumulators carry capacity and energy across steps and cycles. GetAddCap
                // and GetAddEng read and update them by ref for every exported record.
                double curCapAdd = 0, cyleCapAdd = 0, cycleLastCap = 0, cyleEnerAdd = 0;
                uint preID = 0;
                bool isFirstStep = false;
                Bramedor.BTS.Service.TELLETIA.StepResult item = new Bramedor.BTS.Service.TELLETIA.StepResult();
                Bramedor.BTS.Service.TELLETIA.SampleResult itemSam = new Bramedor.BTS.Service.TELLETIA.SampleResult();
                // Records are addressed one-based, so loop index i maps to Seek position i + 1.
                // listKeepIndex is checked with the zero-based i.
                for (uint i = 0; i < ndc.DataCount(0, 0); i++)
                {
                    //record:i+1 seek to first row
                    ndc.Seek(0L, i + 1);
                    if (!ndc.IsOK()) continue;
                    // A nonzero nFilterResult means FilterProcess narrowed the rows, so only row
                    // indexes in listKeepIndex are exported. When it is zero, every row is kept.
                    if (nFilterResult != 0 && !listKeepIndex.Contains(i))
                    {
                        continue;
                    }
                    // A change of StepID closes the current step. The running step totals are
                    // folded into the cycle totals, and the step built so far is added unless
                    // preID is still its initial 0. The first exported record therefore only
                    // starts a step.
                    if (preID != ndc.StepID())
                    {
                        ///加上最后一个循环容量和能量
                        cyleCapAdd += curCapAdd;
                        cyleEnerAdd += cycleLastCap;

                        isFirstStep = true;
                        //第一个工步时不添加
                        if (preID != 0)
                        {
                            StepResultList.Add(item);
                        }
                    }

                    StepType.type type = (StepType.type)ndc.StepType();
                    itemSam = new Bramedor.BTS.Service.TELLETIA.SampleResult();
                    itemSam.Current = Convert.ToDecimal(ndc.Curr(Unit.UnitIndex.MilliAmp));
                    itemSam.Voltage = Convert.ToDecimal(ndc.Volt(Unit.UnitIndex.MilliVolt));
                    double dCapAdd = GetAddCap(ndc, type, ref curChargeType, ref cyleCapAdd, ref curCapAdd, true);
                    double dEnerAdd = GetAddEng(ndc, type, ref curEnerChargeType, ref cyleEnerAdd, ref cycleLastCap, true);
                    itemSam.Capacity = Convert.ToDecimal(dCapAdd);
                    itemSam.Energy =Convert.ToDecimal(dEnerAdd);
                    // TestTime is parsed to int and divided by 1000 as a decimal, so 12500 becomes
                    // 12.5.
                    itemSam.DTime = (decimal)int.Parse(ndc.TestTime().ToString()) / 1000;
                    itemSam.STime = ndc.ATime();

                    // preID is updated before the new-step block, so the next record is compared
                    // against this record's StepID.
                    preID = ndc.StepID();
                    if (isFirstStep)
                    {
                        // A fresh StepResult is created only on the first record of a step. It
                        // takes StepNo, Status and the one-based cycle number (CycleID + 1) from
                        // that record.
                        item = new Bramedor.BTS.Service.TELLETIA.StepResult();
                        item.StepNo = this.GetStepID(fix, ndc);
                        item.Status = GetStepType(type);
                        item.CyclicTime = (int)ndc.CycleID() + 1;
                        item.SampleResult = new List<Bramedor.BTS.Service.TELLETIA.SampleResult>();
                        isFirstStep = false;
                    }
                    // Seek(1L, ...) moves to the second record group at the same row, which
                    // supplies temperature and pressure. If that read fails, the sample is still
                    // added without them.
                    ndc.Seek(1L, i + 1);
                    if (ndc.IsOK())
                    {
                        itemSam.Temp = Convert.ToDecimal(ndc.Temp(Unit.UnitIndex.Celsius));
                        itemSam.Pressure = (decimal)GetPress((long)ndc.DEng());
                    }
                    item.SampleResult.Add(itemSam);
                }

                // The last step has no later StepID change to close it, so it is added here. If no
                // record was exported, this adds the StepResult created before the loop.
                StepResultList.Add(item);



                LogFile.LogHit(
                    string.Format("夹具{0} 导出第{1}通道StepData数据 结束", fix.FixtureID, chlItem.Index + 1));


                return StepResultList;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetStepData()异常：{0}", err.ToString()));
                SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.Export1Send4, err.ToString()));
                return StepResultList;
            }
            finally
            {
                ndc.CloseFile();
            }
        }
        /// <summary>
        /// SP库 交接项
        /// </summary>
        /// <returns></returns>
        public List<string> GetCsvTitle()
        {
            List<string> SttLst = new List<string>();
            try
            {
                // Only ACTIVITY_SPACE mode gets headers: CellNo plus names matching the StepResult
                // and SampleResult fields that GetStepData fills. Every other mode gets an empty
                // list.
                if (StartModee == SystemSet.StartMode.ACTIVITY_SPACE)
                {
                    SttLst.Add("CellNo");
                    SttLst.Add("Status");
                    SttLst.Add("CyclicTime");
                    SttLst.Add("Step");
                    SttLst.Add("Current");
                    SttLst.Add("Voltage");
                    SttLst.Add("Capacity");
                    SttLst.Add("Energy");
                    SttLst.Add("STime");
                    SttLst.Add("DTime");
                    SttLst.Add("Temp");
                    SttLst.Add("Pressure");
                }

                return SttLst;
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("GetCsvTitle()异常：{0}", err.ToString()));
                return SttLst;
            }
        }
        #endregion
        #endregion
        #region T2T3没有的备份温度和压力项，运输用    PIEF_2.5，PIEF_2.6
        /// <summary>
        /// 备份温度和压力项  不是上传的
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="ListFixtureConfig"></param>
        /// <returns></returns>
        private bool BackUpPIEF_2_6_MESTemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Writes one DBF row per record position, with one TEMP column per floor slot plus a
            // PRESSURE and an STIME column. The DataGridView is only an in-memory table that
            // gathers values from several ndc files before the rows are written. dbf is closed in
            // every case.
            DbfFile dbf = new DbfFile(Encoding.Default);
            try
            {
                string strTemPressPath = DefaultFormPath + fix.FormationName + @"\HotTrayTempPressureTable.DBF";
                // FileMode.Create replaces any existing backup file in the step-name folder.
                dbf.Open(strTemPressPath, FileMode.Create);
                // FloorCountEachFix + 1 TEMP columns are created. Example: FloorCountEachFix 3
                // gives TEMP1 to TEMP4, so the grid has 4 + 2 = 6 columns, with PRESSURE at index
                // 4 and STIME at index 5.
                for (int i = 0; i < _config.FloorCountEachFix + 1; i++)
                {
                    dbf.Header.AddColumn(new DbfColumn(string.Format("TEMP{0}", i + 1), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                dbf.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 21, 2));
                dbf.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.DateTime, 34, 0));
                DbfRecord record = new DbfRecord(dbf.Header);
                record.AllowDecimalTruncate = true;
                DataGridView dataGrid = new DataGridView();
                dataGrid.ColumnCount = _config.FloorCountEachFix + 1 + 2;
                dataGrid.AllowUserToAddRows = false;
                //获取实际夹具
                for (int i = 0; i < _config.FloorCountEachFix + 1; i++)
                {
                    int minIndex = i; //最小的通道序号
                    int realFixID = fix.FixtureID;

                    //平放型上下古化成OSC要转换成相应位置
                    realFixID = GetFTWFixID(fix.FixtureID);



                    LogFile.LogHit(string.Format("导出夹具{0}, 层板{1}：通道{2}--{3}的温度和压力测试数据",
                        realFixID, i + 1, minIndex + 1, (i + 1) * _config.FloorChlCount));
                    //查找夹具最小编号的正确通道，从而确定ndc文件路径
                    using (NdcFile ndc = new NdcFile())
                    {
                        int nDataErrCount = 0;
                        // Candidate channels for slot i are i, i + stride, i + 2 × stride and so
                        // on, with stride FloorCountEachFix + 1, staying below FloorCountEachFix ×
                        // FloorChlCount. Example: FloorCountEachFix 3 and FloorChlCount 8 give
                        // stride 4 and limit 24, so slot 0 tries channels 0, 4, 8, 12, 16 and 20.
                        for (int j = minIndex; j < _config.FloorCountEachFix * _config.FloorChlCount; j = j + _config.FloorCountEachFix + 1)
                        {
                            //找到有效路径，ndc文件
                            if (fix.DicMainNdcPath.ContainsKey(j))
                            {
                                // Only channels with a recorded main ndc path are tried. ndc keeps
                                // the last path set, so after the loop it points at the channel
                                // that broke out, or else at the last one tried.
                                ndc.FilePathMain = fix.DicMainNdcPath[j];
                                //添加移动文件信息
                                BTSDALib.BTSData.AddMoveNdcFile(LookForChl(fix.FixtureID, ListFixtureConfig[j], false), ndc, null, true);
                                if (ndc.OpenFile(true, false) && ndc.DataCount(0, 0) > 0)
                                {
                                    ndc.Seek(0, ndc.DataCount(0, 0));
                                    if (ndc.IsOK())
                                    {
                                        Common.WorkType.type type = ndc.WorkTypee();
                                        // The search stops at the first file whose last record has
                                        // a work type other than REST or CHARGE. Files ending in
                                        // REST or CHARGE are passed over.
                                        if (type != WorkType.type.REST && type != WorkType.type.CHARGE)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // nDataErrCount counts channels whose file failed to open or
                                    // held no records.
                                    nDataErrCount++;
                                }
                            }
                        }
                        // The slot is skipped only when the failure count equals FloorChlCount
                        // exactly.
                        if (nDataErrCount == _config.FloorChlCount)
                        {
                            SendTip(fix.FixtureID, Leaver.I, string.Format(Resource1.Export1Send15, i + 1));
                            continue;
                        }

                        int nDataCount = (int)ndc.DataCount(0, 0);
                        LogFile.LogHit(string.Format("<==BackUpPIEF_2_6_MESTemPress() ndc.DataCount(0):{0}", nDataCount));
                        // The grid only grows, so its row count ends as the largest record count
                        // among the files used.
                        if (nDataCount > dataGrid.RowCount)
                        {
                            dataGrid.RowCount = nDataCount;
                        }
                        for (uint j = 0; j < ndc.DataCount(0, 0); j++)
                        {
                            // Each row reads temperature from record group 1, and the timestamp
                            // from record group 0 at the same position.
                            ndc.Seek(1, j + 1);
                            if (!ndc.IsOK())
                            {
                                SendTip(fix.FixtureID, Leaver.E, Resource.Export0Send25);
                                // In debug mode an unreadable row gets blank temperature and
                                // pressure but still gets its time. In other modes the whole
                                // backup stops with false.
                                if (fix.Modee == FixtureStatus.Mode.debug)//GUI调试
                                {
                                    dataGrid.Rows[(int)j].Cells[i].Value = "";
                                    dataGrid.Rows[(int)j].Cells[_config.FloorCountEachFix + 1].Value = "";
                                    ndc.Seek(0, j + 1);
                                    dataGrid.Rows[(int)j].Cells[_config.FloorCountEachFix + 2].Value = ndc.ATimeStr(false);
                                    continue;
                                }
                                return false;
                            }
                            dataGrid.Rows[(int)j].Cells[i].Value = SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
                            // Pressure is CCap of record group 1 divided by 10000, so 2534000
                            // becomes 253.4. Every slot writes this column and STIME, so for each
                            // row the last slot processed supplies them.
                            dataGrid.Rows[(int)j].Cells[_config.FloorCountEachFix + 1].Value = long.Parse(ndc.CCap().ToString()) / 10000.0;
                            ndc.Seek(0, j + 1);
                            dataGrid.Rows[(int)j].Cells[_config.FloorCountEachFix + 2].Value = ndc.ATimeStr(false);
                        }
                    }
                }
                for (int i = 0; i < dataGrid.RowCount; i++)
                {
                    for (int j = 0; j < dataGrid.ColumnCount; j++)
                    {
                        if (dataGrid.Rows[i].Cells[j].Value != null)
                        {
                            // Values are cut to the field length minus 3 by
                            // JudgeStringLimitLength. Empty cells are written as "0", including
                            // rows beyond a shorter file's record count.
                            int nDataLength = record[j].Length - 3;
                            string str = dataGrid.Rows[i].Cells[j].Value.ToString();
                            record[j] = JudgeStringLimitLength(str, nDataLength);
                        }
                        else
                        {
                            record[j] = "0";
                        }
                    }
                    // The same DbfRecord is reused for every row, with each column reassigned
                    // before the write.
                    dbf.Write(record, true);
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.Export1Send16, err.Message));
                return false;
            }
            finally
            {
                dbf.Close();
            }
            return true;
        }
        #endregion
      
      
        /// <summary>
        /// 从活动件获取结果
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dictResult"></param>
        /// <returns></returns>
        public bool GetResultFromActScan(FixtureStatus fix, out Dictionary<string, string> dictResult)
        {
            // Builds a map from battery barcode to result text out of FixResultData, and a
            // repeated barcode keeps the last channel's result. Exceptions send a tip for fixture
            // 0 and return false, leaving dictResult empty or partly filled.
            dictResult = new Dictionary<string, string>();
            try
            {
                //(只适用于开发) ---Begin
                if (_config.DebugMode)
                {
                    // In DebugMode FixResultData is replaced by a simulated reply with one channel
                    // per entry of fix.ListBarcode, keyed from 1. Each TestResult comes from the
                    // ini key ResultFix plus the fixture ID, with default "0".
                    Dictionary<int, Bramedor.BTS.Service.TELLETIA.MesChannelResult> result = new Dictionary<int, Bramedor.BTS.Service.TELLETIA.MesChannelResult>();

                    for (int i = 0; i < fix.ListBarcode.Count; i++)
                    {
                        Bramedor.BTS.Service.TELLETIA.MesChannelResult item = new Bramedor.BTS.Service.TELLETIA.MesChannelResult();
                        item.BatteryCode = fix.ListBarcode[i].Barcode;
                        item.TestType = fix.FormationName.Substring(0, 2);
                        item.TestResult = ReadIniInt(string.Format("ResultFix{0}", GetFixtureID(fix.FixtureID)), "0");
                        // The message follows the per-fixture form or capacity setting when
                        // IsFixFormOrCap is on. Otherwise it follows fix.FormOrCap, where 1
                        // selects the form text.
                        if (_config.IsFixFormOrCap)
                        {
                            item.Msg = (_config.DicFixFormOrCap[fix.FixtureID] == FORM_TYPE.FORM ? "化成OK" : "容量OK");
                        }
                        else
                        {
                            item.Msg = (fix.FormOrCap == 1 ? "化成OK" : "容量OK");
                        }

                        result[i + 1] = item;
                    }
                    FixResultData = new Bramedor.BTS.Service.TELLETIA.MesResult();
                    FixResultData.ResultCode = 0;
                    FixResultData.Cell = fix.FixtureID.ToString();
                    FixResultData.ChannelResult = result;
                    FixResultData.Message = "sucess";
                    string str = JsonConvert.SerializeObject(info);
                    LogFile.LogHit(string.Format("模拟 调度下发的结果数据:{0}", str));
                }
                //(只适用于开发) ---End
                if(_config.IsPrintInterfaInfo)
                {
                    string strJson = JsonConvert.SerializeObject(FixResultData);
                    LogFile.LogHit(string.Format("夹具{0} 调度调用SendTestResult接口下发的信息为:{1}", fix.FixtureID, ConvertJsonString(strJson)));
                }
                foreach (var chReslut in FixResultData.ChannelResult.Values)
                {
                    dictResult[chReslut.BatteryCode] = chReslut.TestResult.ToString();
                }
                return true;
            }
            catch (Exception err)
            {
                this.SendTip(0, Leaver.E, string.Format(Resource1.GetResultFromActScanErr, err.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 上传夹具报警状态
        /// 未通知
        /// </summary>
        /// <param name="fix">夹具信息</param>
        public void SendAlertToActScan(FixtureStatus fix)
        {
            // Alerts are sent only in ACTIVITY_SPACE mode. The existing scanner client is reused
            // and is built only when absent. Exceptions are only logged.
            try
            {
                if (StartModee != SystemSet.StartMode.ACTIVITY_SPACE)
                {
                    return;
                }
                if (scanner == null)
                {
                    scanner = new IWCSInterface(_config.WCFBatteryServiceAddress);
                }


                LogFile.LogHit(string.Format("夹具{0} <==SendAlertToActScan() 调用SendAlert接口开始==>", fix.FixtureID));
                IWCSInterface.WcfReturnResult wcfRlt = new IWCSInterface.WcfReturnResult();
                using (new FuncTime("SendAlert", 10, true))
                {
                    if (_config.DebugMode)
                    {
                        wcfRlt.resultCode = 0;
                        wcfRlt.resultMessage = "Success";
                        SendTip(fix.FixtureID, Leaver.W, Resource.simulateSendAlert);
                    }
                    else
                    {
                        // The alert carries the fixture ID, its progress text and the current
                        // fix.Errorr, so callers set Errorr before calling.
                        wcfRlt = scanner.fnGetAlarm(fix.FixtureID.ToString(), FixtureStatus.Text(fix.Progres), fix.Errorr, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(string.Format("SendAlertToActScann()异常：{0}", err.ToString()));
            }
        }
        #endregion
        #region 二次下发
        /// <summary>
        /// 读取二下看是否使用过
        /// </summary>
        /// <param name="str">工步文件</param>
        /// <param name="nFixID">夹具号</param>
        /// <param name="nUseCount">下发次数</param>
        /// <param name="iBarcodeIndex">序号</param>
        /// <param name="FixID"></param>
        /// <returns></returns>
        public bool ResendProcessReadIni(out string str, out int nFixID, out int nUseCount, int iBarcodeIndex, int FixID)
        {
            // The out values get defaults first, so every return path leaves them assigned, and
            // str stays empty on failure.
            string curKey = string.Empty;
            str = curKey;
            nFixID = 0;
            nUseCount = 0;
            try
            {
                bool bIsBarcodeIndexExist = false;//校验传入的值是否合格

                // All three keys live in the PLC section and share the suffix iBarcodeIndex, the
                // same keys ResendProcessWriteIni writes. Example: index 2 reads TestNameSerial2,
                // SUseCount2 and FixIDSerial2.
                curKey = ReadIniStr("PLC", string.Format("TestNameSerial{0}", iBarcodeIndex), string.Empty);
                //通过curkey的序列号来获取下发次数
                nUseCount = ReadIniInt("PLC", string.Format("SUseCount{0}", iBarcodeIndex), string.Empty);
                //获取curKey对应的夹具ID 和使用次数后可以用
                nFixID = ReadIniInt("PLC", string.Format("FixIDSerial{0}", iBarcodeIndex), string.Empty);
                //没有收到oven端上位机发送到KEY；可能oven上位机未发送或者程序故障 
                if (nFixID == 0)
                {
                    // A stored fixture ID of 0 ends the read with false before CheckBarCodeIndex
                    // is consulted. FixID is used only as the fixture for tips.
                    SendTip(FixID, Leaver.E, Resource.getFixIDFailed);
                    return false;
                }

                // str is set only after CheckBarCodeIndex accepts the stored fixture, key and
                // index.
                if (CheckBarCodeIndex(nFixID, curKey, iBarcodeIndex) == true)
                {
                    str = curKey;
                    bIsBarcodeIndexExist = true;
                }
                if (bIsBarcodeIndexExist == false)
                {
                    SendTip(FixID, Leaver.E, Resource.noBarcodeFix);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("GetFormNameFromBarIndex()异常：{0}", e.ToString()));
                return false;
            }
        }

       
      
        /// <summary>
        /// 设置二次下发下发json文件后记录使用过的序列号和下发次数写入INI相应阶段的位置
        /// 写二下的ini
        /// </summary>
        /// <param name="strFormationName">工步文件名</param>
        /// <param name="nFixID">夹具编号</param>
        /// <param name="nUseCount">下发次数</param>
        /// <param name="iBarcodeIndex">序号</param>
        public void ResendProcessWriteIni(string strFormationName, string nFixID, string nUseCount, int iBarcodeIndex)
        {
            // Writes the three PLC keys that ResendProcessReadIni reads back for the same
            // iBarcodeIndex. The values are passed as strings, so the fixture ID and count must
            // already be text.
            WriteIni("PLC", string.Format("TestNameSerial{0}", iBarcodeIndex), strFormationName);
            WriteIni("PLC", string.Format("FixIDSerial{0}", iBarcodeIndex), nFixID);
            WriteIni("PLC", string.Format("SUseCount{0}", iBarcodeIndex), nUseCount);
        }
        /// <summary>
        /// 二次下发方式说明
        /// </summary>
        /// <param name="resendType">方式</param>
        /// <returns></returns>
        public string GetResendType(FixtureStatus.ResendType resendType)
        {
            // Maps the three known resend types to their resource text. Any other value returns an
            // empty string.
            string str = string.Empty;
            if (resendType == FixtureStatus.ResendType.FixID)
            {
                str = Resource.SelectFixID;
            }
            else if (resendType == FixtureStatus.ResendType.BarcodeAndStep)
            {
                str = Resource.SelectBarcodeAndStep;
            }
            else if (resendType == FixtureStatus.ResendType.TestNameAndStep)
            {
                str = Resource.SelectTestNameAndStep;
            }
            return str;
        }
        #endregion

        #region 调度待确认
        /// <summary>
        /// 获取工步文件工步名    
        /// </summary>
        /// <returns></returns>
        private bool GetInforFromMes(FixtureStatus fix, ref Bramedor.BTS.Service.FileSetting FileSet)
        {
            try
            {
                IWCSInterface.WcfReturnResult wcfRlt = new IWCSInterface.WcfReturnResult();
                // A new client is built on every call, replacing the shared scanner field that the
                // upload and alert methods also use.
                scanner = new IWCSInterface(_config.WCFBatteryServiceAddress);
                using (new FuncTime("fnTestFileWithAtlMes()", 10, true))
                {
                    if (_config.DebugMode)
                    {
                        // DebugMode fills FileSet locally: local path type, StepFolder as the
                        // path, and 72 barcodes keyed 1 to 72. Each barcode is a fixed prefix plus
                        // the zero-padded loop index, so key 6 ends in "05".
                        wcfRlt.resultCode = 0;
                        FileSet.CalibrationInfo = new Bramedor.BTS.Service.CalibrationInfo();
                        FileSet.FilePathType = Bramedor.BTS.Service.FilePathType.Local;
                        //设置72个条码
                        FileSet.BatteryCodes = new Dictionary<int, string>();
                        for (int i = 0; i < 72; i++)
                        {
                            FileSet.BatteryCodes.Add(i + 1, "G481002301" + i.ToString().PadLeft(2, '0'));
                        }
                        FileSet.FilePath = _config.StepFolder;
                    }
                    else
                    {
                        // The service fills FileSet through ref, so the caller's FileSetting
                        // receives the reply.
                        wcfRlt = scanner.fnTestFileWithAtlMes(fix.FixtureID.ToString(), ref FileSet, _config.WCFDispatchServiceAddress, _config.TransferMode);
                    }
                }

                if (_config.IsPrintInterfaInfo)
                    LogFile.LogHit(string.Format("调用fnTestFileWithAtlMes接口返回的FileSetting为{0}", JsonConvert.SerializeObject(FileSet)));
                // A non-Success code logs the service's code and message to both logs and returns
                // false.
                if (wcfRlt.resultCode != IWCSInterface.ResultCodeType.Success)
                {
                    LogDplHit(fix.FixtureID, Leaver.E, string.Format(Resource2.Minicell2LogDPT1, wcfRlt.resultCode, wcfRlt.resultMessage));
                    LogFile.LogErr(string.Format(Resource2.Minicell2LogDPT1, wcfRlt.resultCode, wcfRlt.resultMessage));

                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                // Exceptions are logged through LogHit rather than LogErr and return false.
                LogFile.LogHit(string.Format("GetInforFromMes()Exception:{0}", err.ToString()));
                return false;
            }
        }
        #endregion
    }
}
