/*
 * Runs an automatic cross-check of one fixture's channels on a background thread and reports the
 * outcome to the line. The configured channels are first filtered. Each remaining channel then
 * runs a fixed three-step test, and the worker waits until the database shows the run started and
 * its data finished uploading. It reads chosen voltage and current points from the channel's NDC
 * data file and compares them with the limits in ChlCheckParam. The per-channel rows are written
 * to an xlsx file, and an OK or NG code goes to the PLC. ChlCheckParam holds the test times,
 * limits, enable flags and backup folder, and loads and saves them as INI sections.
 */
using Common;
using static Common.DevType;
using static Common.SysSet;
using Kel.IFactory.Mqtt.Client;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Web.Caching;
using System.Web.Security;
using System.Web;
using System.Media;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using BatMes.Service.Model;
using NPOI.Util;

using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
namespace AutoLine
{
    public partial class AutoLine
    {
        #region 自动点检测

        /// <summary>
        /// Check state is kept in instance fields, so one instance serves one check at a time.
        /// listEeport, _errCode, bFinish and the Excel objects are overwritten by each run.
        /// </summary>
        public class AutoCheck
        {
            public AutoCheck()
            {

            }

            #region 属性


            /// <summary>
            /// Owning line; it supplies the device client, channel lookup, tips and PLC signalling.
            /// It must be set before StartCheck, because RunThread dereferences it at once.
            /// </summary>
            public AutoLine _autoline;
            /// <summary>
            /// Source of the per-fixture channel configuration read in CheckSingleFix; it must be
            /// set before a check starts.
            /// </summary>
            public AutoLineSysConfig _config;

            /// <summary>
            /// False while a check runs and true once RunThread ends by any path, including
            /// exceptions and abort. It stays true only after the 30 s wait at the end of a run.
            /// </summary>
            public bool bFinish;
            /// <summary>
            /// Device type passed to LookForDev for every configured channel.
            /// </summary>
            public DevType.type _DeviceType = DevType.type.BTSDrive;

            /// <summary>
            /// Test times, limits and enable flags read by GetStep, CheckSingleFix, ExportFixData
            /// and the timing wait.
            /// </summary>
            public ChlCheckParam _configCheck = new ChlCheckParam();

            /// <summary>
            /// Per-fixture channel selection: the outer key is the 1-based fixture ID and the inner
            /// key is the channel number parsed from a channel's Remark. It is rebuilt by
            /// SetStartChl at the start of every run.
            /// </summary>
            private Dictionary<int, Dictionary<int, bool>> _dicStartChl = new Dictionary<int, Dictionary<int, bool>>();

            public Dictionary<int, Dictionary<int, bool>> DicStartChl
            {
                set { _dicStartChl = value; }
                get { return _dicStartChl; }
            }

            /// <summary>
            /// Last error text, cleared at the start of each run and set on each failing channel,
            /// so after a run it holds the most recent failure only.
            /// </summary>
            private string _errCode;
            public string errCode
            {
                set { _errCode = value; }
                get { return _errCode; }
            }

            /// <summary>
            /// Created anew for each export in ExportFixData and used again by ExportAllData for
            /// styles and rows.
            /// </summary>
            BTSDALib.Export.BtsExcel _btsExcel;
            XSSFWorkbook _workbook;
            #endregion


            #region 成员
            /// <summary>
            /// At most one worker runs per instance; StartCheck starts a new one only when this is
            /// null or finished.
            /// </summary>
            Thread thread;
            /// <summary>
            /// Ignores the call while a previous check is still alive, so the fixture passed to
            /// that second call is never checked. The thread is a background thread and does not
            /// keep the process alive.
            /// </summary>
            public void StartCheck(FixtureStatus fix)
            {

                if (thread == null || !thread.IsAlive)
                {
                    thread = new Thread(RunThread);
                    thread.IsBackground = true;
                    thread.Start(fix);
                }
            }

            /// <summary>
            /// Abort raises ThreadAbortException inside RunThread, whose catch returns and whose
            /// finally still sets bFinish.
            /// </summary>
            public void StopCheck()
            {
                thread.Abort();
            }

            /// <summary>
            /// Any exception, for example a fixture ID with no DicStartChl entry, ends the run
            /// silently: no export is written and no result is sent. The 30 s sleep after
            /// CheckSingleFix delays bFinish, so a waiting caller sees the fix as still busy for
            /// that time.
            /// </summary>
            private void RunThread(object objFix)
            {
                try
                {
                    FixtureStatus fix = objFix as FixtureStatus;
                    bool bResult = true;
                    bFinish = false;
                    _errCode = string.Empty;
                    List<string> listNGChl = new List<string>();

                    // 取夹具所有通道状态
                    // 取配置文件中，夹具下的配置
                    _autoline.SendSignalToZWJ(fix, Common.Device.PlcType.StateSignal, 1);// 正在点检

                    // Marks every channel of every fixture as selected before the check, so only a
                    // Remark that is not a channel number can make an unlocked channel skip.
                    SetStartChl();

                    // bResult and listNGChl are filled by CheckSingleFix, but RunThread does not
                    // use them afterwards; the PLC result is sent from inside CheckSingleFix.
                    CheckSingleFix(fix, ref bResult, listNGChl);
                    Thread.Sleep(30000);
                }
                catch (Exception)
                {
                    return;
                }
                finally
                {
                    bFinish = true;
                }
            }
            /// <summary>
            /// Export rows of the current run. SendResultToZWJ and ExportAllData read this field
            /// directly rather than taking it as an argument.
            /// </summary>
            List<ExportDataCheck> listEeport = new List<ExportDataCheck>();
            /// <summary>
            /// Works in two passes. The first filters the configured channels. The second tests
            /// each kept channel in order: start the step, wait for the start time and the upload,
            /// read the NDC points and judge the limits. At the end it adds NG rows for failed
            /// channels that have no row yet, then exports the file and signals the PLC.
            /// </summary>
            public void CheckSingleFix(FixtureStatus fix, ref bool bResult, List<string> listNGChl)
            {
                // One step definition is built per call and sent to every channel of this fixture.
                Step step = GetStep();
                // Configuration is indexed from zero while FixtureID starts at 1, so fixture 1
                // reads entry 0.
                List<FixtureConfig> listChl = _config.GetChlConfig(fix.FixtureID - 1);
                // With no configured channels nothing is exported and no PLC result is sent; only
                // the tip and bResult mark the failure.
                if (listChl == null || listChl.Count < 1)
                {
                    _errCode = Common.Resource.Resource.autoCheckGetChlInfoFail;
                    _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                    bResult = false;
                    return;
                }

                List<Tuple<Channel, FixtureConfig>> listChlCheck = new List<Tuple<Channel, FixtureConfig>>();
                // Throws KeyNotFoundException when the fixture ID is not a key, which happens when
                // it is above ListFixStatus.Count.
                Dictionary<int, bool> dicStartChl = DicStartChl[fix.FixtureID];
                // A new list replaces the old one, so rows from an earlier fixture do not leak
                // into this export.
                listEeport = new List<ExportDataCheck>();
                // Taken once per fixture and used as the timestamp in the export file name.
                DateTime autoCheckStartTime = DateTime.Now;
                foreach (FixtureConfig item in listChl)
                {
                    //将页面的配置通道转换成上层通道ID
                    ushort devid = _autoline.GetZwjDevID(fix.FixtureID, item.DevID);
                    // Resolves the device under its line-level ID before the channel lookup that
                    // follows.
                    _autoline.Client.LookForDev(_DeviceType, devid);
                    Channel chl = _autoline.LookForChl(fix.FixtureID, item, false);

                    // A missing, running or offline channel is added to listNGChl and gets an NG
                    // row in the export, but bResult is not cleared here.
                    if (chl == null)
                    {
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, "自动点检测试发现配置通道不存在,该通道默认NG：" + item.Remark);
                        listNGChl.Add(item.Remark);
                        continue;
                    }
                    else if (chl.IsRunning)
                    {
                        _errCode = string.Format(Common.Resource.Resource1.chlWorking, item.Remark);
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                        listNGChl.Add(item.Remark);
                        continue;
                    }
                    else if (!chl.IsXwjOnline)
                    {
                        _errCode = string.Format(Common.Resource.Resource1.chlXwjOffline, item.Remark);
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                        listNGChl.Add(item.Remark);
                        continue;
                    }
                    else if (!chl.Locked)
                    {
                        if (!DelNoStartChl(item.Remark, dicStartChl))
                        {
                            _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, Common.Resource.Resource1.chlDoNotPointCheckTest + item.Remark);
                            continue; // 页面没勾选
                        }
                    }

                    // Pairs the live channel with its config row; Item2.Remark is the channel
                    // label used in tips, listNGChl and export rows.
                    listChlCheck.Add(new Tuple<Channel, FixtureConfig>(chl, item));
                }

                foreach (Tuple<Channel, FixtureConfig> chl in listChlCheck)
                {
                    // Checked before each channel, so switching the fixture to debug mid-run stops
                    // at the next channel. Return leaves without exporting and without any PLC
                    // result.
                    if (fix.Modee == FixtureStatus.Mode.debug)
                    {
                        _errCode = string.Format(Common.Resource.Resource.debugModeAutoPointCheckExit);
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                        return;
                    }

                    // Taken just before the start command and used as the lower bound the recorded
                    // start time must reach.
                    DateTime accStartTime = DateTime.Now;
                    List<Common.Channel> Ch = new List<Common.Channel>() { };
                    Ch.Add(chl.Item1);
                    //启动并等待启动
                    _autoline.Client.SendStartStep(Ch, step, _autoline.SysConfig);

                    // 开始下发到底层工步启动
                    int totalTime = (int)_configCheck.GetAllStepTime();
                    // Thread.Sleep takes milliseconds, so the summed Time1 to Time3 are waited as
                    // milliseconds. With 10000, 20000 and 10000 the worker waits 40000 ms before
                    // polling.
                    System.Threading.Thread.Sleep(totalTime);

                    LogFile.LogDebug(string.Format("夹具{0}通道{1}检查启动是否成功", fix.FixtureID, chl.Item2.Remark));
                    // 启动超时异常处理
                    bool bstart = false;
                    // Polls the recorded start time up to 100 times, 500 ms apart, which is about
                    // 50 s at most.
                    for (int k = 0; k < 100; k++)
                    {
                        string start = Common.MySql.GetStartTime(chl.Item1, 0);
                        DateTime timestart;
                        if (!string.IsNullOrWhiteSpace(start) && DateTime.TryParse(start, out timestart))
                        {
                            // Accepts a start up to one second before accStartTime to allow for
                            // clock rounding. With accStartTime at 10:00:00.0, a stored 09:59:59.5
                            // gives -0.5 s and is accepted, while 09:59:58.8 gives -1.2 s and is
                            // rejected as an older run.
                            if ((timestart - accStartTime).TotalSeconds > -1)
                            {
                                bstart = true;
                                break;
                            }
                        }
                        Thread.Sleep(500);
                    }

                    if (!bstart)
                    {
                        _errCode = string.Format(Common.Resource.Resource1.chlStartTestFail, chl.Item2.Remark);
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                        bResult = false;
                        listNGChl.Add(chl.Item2.Remark);
                        // A channel that did not start is recorded as NG and the loop moves on to
                        // the next channel.
                        continue;
                    }

                    LogFile.LogDebug(string.Format("夹具{0}通道{1}检查数据是否上传完成", fix.FixtureID, chl.Item2.Remark));
                    //检查数据上传
                    bool bcheckDataUp = false;
                    // Flushes are rate-limited per fixture to one every 10 s through
                    // fix.LastFlushTime, so later channels of the same fixture often skip the
                    // flush request.
                    if ((DateTime.Now - fix.LastFlushTime).TotalSeconds >= 10)
                    {
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.AutoLine, string.Format(Common.Resource.Resource2.DataIsNotUploaded, fix.FixtureID, chl.Item2.Remark));
                        _autoline.Client.SendFlushDf(chl.Item1.DevType, chl.Item1.DevID);
                        fix.LastFlushTime = DateTime.Now;
                    }
                    // The current test ID ties the CheckFinish poll to this run's data.
                    // CheckFinish also returns mainPath, the NDC file read below.
                    uint testId = Common.MySql.GetCurrTestID(chl.Item1);
                    string process_function = string.Empty;
                    string mainPath = string.Empty;
                    bool blost = false;
                    // Same polling budget as the start check: 100 tries, 500 ms apart.
                    for (int k = 0; k < 100; k++)
                    {
                        if (Common.MySql.CheckFinish(chl.Item1, testId, chl.Item2.Remark, fix.FixtureID.ToString(), ref process_function, ref mainPath, ref blost, false))
                        {
                            bcheckDataUp = true;
                            break;
                        }
                        Thread.Sleep(500);
                    }

                    if (!bcheckDataUp)
                    {
                        _errCode = string.Format(Common.Resource.Resource1.chlDataUploadNotComplete, chl.Item2.Remark);
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                        bResult = false;
                        listNGChl.Add(chl.Item2.Remark);
                        // Unlike the other failures, this ends the whole channel loop. Channels
                        // after this one are not tested, are not added to listNGChl and get no
                        // export row, but export and PLC signalling still run.
                        break; //直接跳出循环
                    }

                    LogFile.LogDebug(string.Format("夹具{0}通道{1}计算结果", fix.FixtureID, chl.Item2.Remark));
                    // Each value stays 0 when its SeekDCIR call finds no matching point, and 0
                    // then goes into the comparisons below.
                    double S1StartVoltMain = 0;
                    double S1StartVoltSub = 0;
                    double S2EndVoltMain = 0;
                    double S2EndVoltSub = 0;
                    double S2EndCurTime = 0;
                    ExportDataCheck exportData = new ExportDataCheck();
                    DcrCndParam startV1 = new DcrCndParam();
                    DcrCndParam startV2 = new DcrCndParam();
                    DcrCndParam startV3 = new DcrCndParam();

                    // Fixed export points: step 1 start, step 2 end and step 3 start, matching the
                    // first three steps built in GetStep.
                    GetExportPoit(ref startV1, ref startV2, ref startV3);

                    #region 读取NDC数据
                    using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                    {
                        ndc.FilePathMain = mainPath;

                        // Called before OpenFile with the channel and the file object, so the file
                        // is prepared for this channel before it is opened.
                        BTSDALib.BTSData.AddMoveNdcFile(chl.Item1, ndc, null);

                        if (!ndc.OpenFile(true, false))
                        {
                            _errCode = string.Format(Common.Resource.Resource1.chlOpenNdcFileFail, chl.Item2.Remark);
                            _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                            bResult = false;
                            listNGChl.Add(chl.Item2.Remark);
                            // The using block still disposes the file on continue. This channel
                            // gets an NG export row after the loop, from listNGChl.
                            continue;
                        }

                        // Each read pair takes the main voltage at the found point, then seeks
                        // with 1 and the current sequence ID and reads the same quantity again as
                        // the auxiliary value. The judged values come from the configured V1 and
                        // V3 points, not from the fixed export points.
                        if (ndc.SeekDCIR(_configCheck.V1))
                        {
                            S1StartVoltMain = ndc.Volt(Unit.UnitIndex.mV);
                            ndc.Seek(1, ndc.SeqID());
                            S1StartVoltSub = ndc.Volt(Unit.UnitIndex.mV);
                        }

                        if (ndc.SeekDCIR(_configCheck.V3))
                        {
                            S2EndVoltMain = ndc.Volt(Unit.UnitIndex.mV);
                            ndc.Seek(1, ndc.SeqID());
                            S2EndVoltSub = ndc.Volt(Unit.UnitIndex.mV);
                        }
                        if (ndc.SeekDCIR(startV1))
                        {
                            exportData.V1Main = ndc.Volt(Unit.UnitIndex.mV).ToString();
                            ndc.Seek(1, ndc.SeqID());
                            exportData.V1Aux = ndc.Volt(Unit.UnitIndex.mV).ToString();
                        }
                        // Step 2 end is the only point that also reads current. It fills both the
                        // exported Curr2 and S2EndCurTime, which the I2 check uses.
                        if (ndc.SeekDCIR(startV2))
                        {
                            exportData.V2Main = ndc.Volt(Unit.UnitIndex.mV).ToString();
                            exportData.Curr2 = ndc.Curr(Unit.UnitIndex.mA).ToString();
                            S2EndCurTime = ndc.Curr(Unit.UnitIndex.mA);
                            ndc.Seek(1, ndc.SeqID());
                            exportData.V2Aux = ndc.Volt(Unit.UnitIndex.mV).ToString();
                        }
                        if (ndc.SeekDCIR(startV3))
                        {
                            exportData.V3Main = ndc.Volt(Unit.UnitIndex.mV).ToString();
                            ndc.Seek(1, ndc.SeqID());
                            exportData.V3Aux = ndc.Volt(Unit.UnitIndex.mV).ToString();
                        }
                        // chlId matches the Remark stored in listNGChl, which lets the post-loop
                        // pass find channels that already have a row.
                        exportData.chlId = chl.Item2.Remark;
                    }
                    #endregion

                    #region 判断结果
                    //结算结果
                    double DV1 = SystemUnit.ToDisplayValue(_configCheck.DV1, Unit.UnitIndex.mV);
                    double DV2 = SystemUnit.ToDisplayValue(_configCheck.DV2, Unit.UnitIndex.mV);
                    double DV3 = SystemUnit.ToDisplayValue(_configCheck.DV3, Unit.UnitIndex.mV);
                    double DV4 = SystemUnit.ToDisplayValue(_configCheck.DV4, Unit.UnitIndex.mV);
                    double I2 = SystemUnit.ToDisplayValue(_configCheck.I2, Unit.UnitIndex.mA);

                    bool result = true;
                    // The checks run in a fixed order and stop at the first failure, because each
                    // later check needs result to be true. NGReason therefore names only the first
                    // failed check. A disabled check leaves result unchanged, so with every flag
                    // off each channel that gets this far is OK.
                    if (_configCheck.IsV1)
                    {
                        // Example: main 3600 mV, sub 3598 mV and DV1 5 give |2| < 5, so the
                        // channel passes.
                        if (Math.Abs(S1StartVoltMain - S1StartVoltSub) < DV1)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                            exportData.NGReason = "|V1主-V1辅| < X 不在范围内";
                        }
                    }
                    if (result && _configCheck.IsV2)
                    {
                        // Rise of the main voltage from the V1 point to the V3 point must exceed
                        // DV2. Example: 3650 − 3600 = 50 mV passes when DV2 is 20 and fails when
                        // it is 60.
                        if (S2EndVoltMain - S1StartVoltMain > DV2)
                        {
                            result = true;
                        }
                        else
                        {
                            exportData.NGReason = "V3主-V1主 > X 不在范围内";
                            result = false;
                        }
                    }
                    if (result && _configCheck.IsV3)
                    {
                        if (Math.Abs(S2EndVoltMain - S2EndVoltSub) < DV3)
                        {
                            result = true;
                        }
                        else
                        {
                            exportData.NGReason = "|V3主-V3辅| < X 不在范围内";
                            result = false;
                        }
                    }
                    if (result && _configCheck.IsV4)
                    {
                        // Same rise test as DV2, but on the auxiliary readings.
                        if (S2EndVoltSub - S1StartVoltSub > DV4)
                        {
                            result = true;
                        }
                        else
                        {
                            exportData.NGReason = "V3辅-V1辅 > X 不在范围内";
                            result = false;
                        }
                    }
                    if (result && _configCheck.IsI2)
                    {
                        // Compares the step 2 end current in mA with the I2 limit; the current
                        // must be strictly greater.
                        if (S2EndCurTime > I2)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                            exportData.NGReason = "I2 > X 不在范围内";
                        }
                    }
                    if (result)
                    {
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.Info, string.Format(Common.Resource.Resource1.chlPointCheckOk, chl.Item2.Remark));
                        exportData.result = "OK";
                    }

                    else
                    {
                        // The NG tip lists the four judged voltages and the current so the failing
                        // values can be seen without the export file.
                        _errCode = string.Format(Common.Resource.ResourceN.chlPointCheckNgFormat, chl.Item2.Remark, S1StartVoltMain, S1StartVoltSub, S2EndVoltMain, S2EndVoltSub, S2EndCurTime);
                        _autoline.SendTip(fix.FixtureID, Log.Leaver.SoftWare, _errCode);
                        bResult = false;
                        listNGChl.Add(chl.Item2.Remark);
                        exportData.result = "NG";
                    }
                    // Both OK and NG channels that reached judgement get a full row with their
                    // readings.
                    listEeport.Add(exportData);
                    #endregion

                }

                // Adds a bare NG row only for failed channels without one, such as skipped or
                // not-started channels. Channels judged NG already have a detailed row from the
                // loop and are not duplicated.
                foreach (string ngChl in listNGChl)
                {
                    if (!listEeport.Exists(x => x.chlId == ngChl))
                    {
                        listEeport.Add(new ExportDataCheck() { chlId = ngChl, result = "NG" });
                    }
                }
                // The export runs before the PLC signal, and both read the same listEeport.
                ExportFixData(listEeport, autoCheckStartTime, fix.FixtureID);
                SendResultToZWJ(fix);
            }
            /// <summary>
            /// Builds one channel map, keys 1 to TotalChlCountEachFix all true, and stores it for
            /// fixture keys 1 to ListFixStatus.Count.
            /// </summary>
            private void SetStartChl()
            {
                Dictionary<int, bool> dic = new Dictionary<int, bool>();
                for (int i = 0; i < _autoline.Config.TotalChlCountEachFix; i++)
                {
                    dic[i + 1] = true;
                }
                for (int i = 0; i < _autoline.ListFixStatus.Count; i++)
                {
                    DicStartChl[i + 1] = dic;
                }
            }
            /// <summary>
            /// The step has four items: a Dcr rest for Time1, a Cccv charge for Time2 at the
            /// current from GetCurr, a Dcr rest for Time3, and a closing JumpS. Step IDs 1 to 3 in
            /// GetExportPoit refer to the first three items. The record time is "1000" on each
            /// timed item.
            /// </summary>
            private Step GetStep()
            {
                Step step = new Step();
                step.Remark = "通道交叉点检测试";
                StepItem item = new StepItem();
                item.StepTypee = StepType.type.Dcr;
                item.Limit.limitTime = _configCheck.Time1;
                item.Prt.recordTime = "1000";
                step.ListStep.Add(item);

                item = new StepItem();
                item.StepTypee = StepType.type.Cccv;
                item.Limit.limitTime = _configCheck.Time2;
                item.Limit.limitCurr = _configCheck.GetCurr();
                item.Prt.recordTime = "1000";
                step.ListStep.Add(item);
                item = new StepItem();
                item.StepTypee = StepType.type.Dcr;
                item.Limit.limitTime = _configCheck.Time3;
                item.Prt.recordTime = "1000";
                step.ListStep.Add(item);

                item = new StepItem();
                item.StepTypee = StepType.type.JumpS;

                step.ListStep.Add(item);

                return step;
            }

            /// <summary>
            /// Returns true only when the Remark parses to an integer that is a key with value
            /// true. A non-numeric Remark parses to 0, and 0 is never a key set by SetStartChl.
            /// </summary>
            private bool DelNoStartChl(string strKey, Dictionary<int, bool> dicStart)
            {
                int id = 0;
                Int32.TryParse(strKey, out id);
                if (dicStart.ContainsKey(id) && dicStart[id])
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Any failure, such as an unwritable backup folder, is reported as a tip and
            /// swallowed. The caller goes on to send the PLC result even when no file was written.
            /// </summary>
            private void ExportFixData(List<ExportDataCheck> listExport, DateTime startTime, int FixID)
            {

                try
                {
                    _autoline.SendTip(FixID, Log.Leaver.AutoLine, string.Format(Common.Resource.Resource1.chlStartExportPointCheckResult, FixID));

                    if (!Directory.Exists(_configCheck.StrBackUp))
                    {
                        Directory.CreateDirectory(_configCheck.StrBackUp);
                    }
                    _btsExcel = new BTSDALib.Export.BtsExcel();
                    // The sheet content is written in ExportAllData, before the workbook is saved.
                    _workbook = _btsExcel.CreateWorkBook("BTS", "AggregateData", HorizontalAlignment.Right);
                    // Sheet index 0 is the only sheet of the workbook.
                    XSSFSheet currSheet = _btsExcel.CreateSheet(_workbook, "结果导出", 0, true);
                    // Columns 1 to 9 get width 10 and column 10, the NG reason, gets width 30.
                    // That matches the ten title columns written by ExportAllData.
                    int col = 1;
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 10);
                    _btsExcel.SetColIDWidth(currSheet, col++, 30);
                    // NPOI 2.4.1 (NuGet) has no write-sheet event on CT_SheetData: the rows are
                    // written here through the normal API.
                    ExportAllData(this, new BTSDALib.Export.BtsExcel.EventWriteSheet(currSheet, 0));
                    // The file name is the fixture check start time as yyyyMMddHHmmss, a hyphen,
                    // the fixture ID and .xlsx; for fixture 3 it ends in -3.xlsx. Two checks of
                    // the same fixture started in the same second write the same path.
                    string Path = _configCheck.StrBackUp + string.Format(@"\{0}-{1}.xlsx", startTime.ToString("yyyyMMddHHmmss"), FixID);
                    _btsExcel.SaveExcel(_workbook, Path);
                    _autoline.SendTip(FixID, Log.Leaver.AutoLine, Common.Resource.Resource.pointCheckResultExportComplete);
                }
                catch (Exception ex)
                {
                    _autoline.SendTip(FixID, Log.Leaver.AutoLine, string.Format(Common.Resource.Resource1.exportDataErr, ex.ToString()));
                    return;
                }

                return;
            }

            /// <summary>
            /// Called before the save. Row 1 is the title row, and data rows start at row 2, in the
            /// order the channels were tested.
            /// </summary>
            private void ExportAllData(object sender, BTSDALib.Export.BtsExcel.EventWriteSheet e)
            {
                // Errors are only logged, so a partly filled sheet is still saved by
                // ExportFixData.
                try
                {
                    uint titleStyle = _btsExcel.TitleStyle(_workbook);
                    uint defaultStyle = _btsExcel.DefaultStyle(_workbook);
                    List<string> titles = new List<string>();
                    titles.Add("通道号");
                    titles.Add("测试结果");
                    titles.Add("S1起始主电压(mV)");
                    titles.Add("S1起始辅助电压(mV)");
                    titles.Add("S2电流(mA)");
                    titles.Add("S2结束主电压(mV)");
                    titles.Add("S2结束辅助电压(mV)");
                    titles.Add("S3起始主电压(mV)");
                    titles.Add("S3起始辅助电压(mV)");
                    titles.Add("NG原因");
                    _btsExcel.AddRow(e.stream, 1, titles.Count, titles.ToArray(), titleStyle);
                    // Starts at 1 and is incremented before each AddRow, so the first data row
                    // lands at 2, just below the title row.
                    int row = 1; //导出起始位置
                    foreach (ExportDataCheck item in listEeport)
                    {
                        List<string> texts = new List<string>();
                        texts.Add(item.chlId);
                        texts.Add(item.result);
                        texts.Add(item.V1Main);
                        texts.Add(item.V1Aux);
                        texts.Add(item.Curr2);
                        texts.Add(item.V2Main);
                        texts.Add(item.V2Aux);
                        texts.Add(item.V3Main);
                        texts.Add(item.V3Aux);
                        texts.Add(item.NGReason);

                        row++;
                        _btsExcel.AddRow(e.stream, row, texts.Count, texts.ToArray(), defaultStyle);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                    return;
                }
            }
            /// <summary>
            /// After a 4 s pause, sends one result code for the whole fixture: the NG code if any
            /// export row is NG, otherwise the OK code. An empty listEeport therefore reports OK.
            /// </summary>
            private void SendResultToZWJ(FixtureStatus fix)
            {
                Thread.Sleep(4000);
                // Default codes 1 and 2 apply to start modes not listed below. Pressure modes use
                // 0 and 1, and formation, capacity and AGV welding and aging modes use 2 and 3.
                int ok = 1;
                int ng = 2;
                if (_autoline.SysConfig.sysSet.StartModee == SystemSet.StartMode.加压一体 || _autoline.SysConfig.sysSet.StartModee == SystemSet.StartMode.加压化成一体
                    || (int)_autoline.SysConfig.sysSet.StartModee == (int)(SystemSet.StartMode.NDC3加压一体))
                {
                    ok = 0;
                    ng = 1;
                }
                else if (_autoline.SysConfig.sysSet.StartModee == SystemSet.StartMode.化成分容一体 || _autoline.SysConfig.sysSet.StartModee == SystemSet.StartMode.NDC3化成分容一体
                    || (int)_autoline.SysConfig.sysSet.StartModee == (int)(SystemSet.StartMode.AGV联动焊接老化一体)
                    || (int)_autoline.SysConfig.sysSet.StartModee == (int)(SystemSet.StartMode.AGV联动焊接老化分容一体))
                {
                    ok = 2;
                    ng = 3;
                }
                // Returns at the first NG row, so only one signal is ever sent.
                foreach (ExportDataCheck item in listEeport)
                {
                    if (item.result == "NG")
                    {
                        _autoline.SendSignalToZWJ(fix, Common.Device.PlcType.Result, ng); //NG
                        return;
                    }
                }
                _autoline.SendSignalToZWJ(fix, Common.Device.PlcType.Result, ok);//ok
            }

            /// <summary>
            /// Fills the three export points in place; the StepID values match the step order built
            /// by GetStep.
            /// </summary>
            private void GetExportPoit(ref DcrCndParam startV1, ref DcrCndParam startV2, ref DcrCndParam startV3)
            {
                startV1.StepID = 1;
                startV1.T = DcrCndParam.type.Start;


                startV2.StepID = 2;
                startV2.T = DcrCndParam.type.End;

                startV3.StepID = 3;
                startV3.T = DcrCndParam.type.Start;
            }
            #endregion
        }


        /// <summary>
        /// 检查配置
        /// </summary>
        public class ChlCheckParam
        {
            #region 属性
            /// <summary>
            /// Section name for the plain properties in the INI file; V1 and V3 are written under
            /// their own property names by SaveSpecial.
            /// </summary>
            const string AutoLineSysConfigConfigApp = "ChlCheckParam";

            #region 时间
            /// <summary>
            /// The three times are kept as text and parsed with double.TryParse wherever they are
            /// used, so an empty or invalid value counts as 0.
            /// </summary>
            private string _time1 = string.Empty;
            [IniConventionalAttributes()]
            public string Time1
            {
                set { _time1 = value; }
                get { return _time1; }
            }

            private string _multCap = string.Empty;
            [IniConventionalAttributes()]
            public string MultCap
            {
                set { _multCap = value; }
                get { return _multCap; }
            }

            private string _crate = string.Empty;
            [IniConventionalAttributes()]
            public string CRate
            {
                set { _crate = value; }
                get { return _crate; }
            }

            private string _time2 = string.Empty;
            [IniConventionalAttributes()]
            public string Time2
            {
                set { _time2 = value; }
                get { return _time2; }
            }

            private string _time3 = string.Empty;
            [IniConventionalAttributes()]
            public string Time3
            {
                set { _time3 = value; }
                get { return _time3; }
            }
            #endregion

            #region 判断项	
            /// <summary>
            /// V1 and V3 choose which DCIR point is read for the judged voltages, and both default
            /// to the end of a step. They are saved through SaveSpecial and LoadSpecial because
            /// they are objects rather than plain values.
            /// </summary>
            private DcrCndParam _V1 = new DcrCndParam() { T = DcrCndParam.type.End };
            [IniSpecialAttributes()]
            public DcrCndParam V1
            {
                set { _V1 = value; }
                get { return _V1; }
            }

            private DcrCndParam _V3 = new DcrCndParam() { T = DcrCndParam.type.End };
            [IniSpecialAttributes()]
            public DcrCndParam V3
            {
                set { _V3 = value; }
                get { return _V3; }
            }

            /// <summary>
            /// Difference limits are text and are converted to mV with SystemUnit.ToDisplayValue
            /// when a channel is judged.
            /// </summary>
            private string _dV1 = string.Empty;
            [IniConventionalAttributes()]
            public string DV1
            {
                set { _dV1 = value; }
                get { return _dV1; }
            }

            private string _dV3 = string.Empty;
            [IniConventionalAttributes()]
            public string DV3
            {
                set { _dV3 = value; }
                get { return _dV3; }
            }

            private string _dV2 = string.Empty;
            [IniConventionalAttributes()]
            public string DV2
            {
                set { _dV2 = value; }
                get { return _dV2; }
            }

            private string _dV4 = string.Empty;
            [IniConventionalAttributes()]
            public string DV4
            {
                set { _dV4 = value; }
                get { return _dV4; }
            }

            private string _dI2 = string.Empty;
            [IniConventionalAttributes()]
            public string I2
            {
                set { _dI2 = value; }
                get { return _dI2; }
            }
            #region 是否使用
            /// <summary>
            /// Each flag turns one check in CheckSingleFix on or off; all five default to off.
            /// </summary>
            private bool _IsV1 = false;
            [IniConventionalAttributes()]
            public bool IsV1
            {
                set { _IsV1 = value; }
                get { return _IsV1; }
            }

            private bool _IsV3 = false;
            [IniConventionalAttributes()]
            public bool IsV3
            {
                set { _IsV3 = value; }
                get { return _IsV3; }
            }

            private bool _IsV2 = false;
            [IniConventionalAttributes()]
            public bool IsV2
            {
                set { _IsV2 = value; }
                get { return _IsV2; }
            }

            private bool _IsV4 = false;
            [IniConventionalAttributes()]
            public bool IsV4
            {
                set { _IsV4 = value; }
                get { return _IsV4; }
            }

            bool _IsI2 = false;
            [IniConventionalAttributes()]
            public bool IsI2
            {
                set { _IsI2 = value; }
                get { return _IsI2; }
            }
            #endregion
            #endregion

            /// <summary>
            /// Folder for export files, created by ExportFixData when it does not exist.
            /// </summary>
            private string _strBackUp = @"D:\backupdata\CheckResult";
            [IniConventionalAttributes()]
            public string StrBackUp
            {
                set { _strBackUp = value; }
                get { return _strBackUp; }
            }

            #endregion

            #region 函数级

            /// <summary>
            /// Replaces a null V1 or V3, which an INI load can leave behind, with the default
            /// end-point condition. Load calls it after reading.
            /// </summary>
            public void Init()
            {
                if (_V1 == null)
                {
                    _V1 = new DcrCndParam() { T = DcrCndParam.type.End };
                }
                if (_V3 == null)
                {
                    _V3 = new DcrCndParam() { T = DcrCndParam.type.End };
                }
            }


            /// <summary>
            /// An unparsable CRate gives 0. The rate times the MultCap value is taken as amps and
            /// converted to the base unit string used as the Cccv limit current. Example: CRate 0.5
            /// and MultCap 10 give ToBaseValue(5, A).
            /// </summary>
            public string GetCurr()
            {
                double cRate = 0;
                double.TryParse(_crate, out cRate);
                double capMult = SystemUnit.ToDisplayValue(_multCap, Unit.UnitIndex.one);
                return SystemUnit.ToBaseValue(cRate * capMult, Unit.UnitIndex.A).ToString();
            }

            /// <summary>
            /// Sum of the three step times. Any unparsable value adds 0; with Time1 10000, Time2
            /// empty and Time3 5000 the result is 15000.
            /// </summary>
            public double GetAllStepTime()
            {
                double time = 0;
                double stepTime = 0;

                double.TryParse(_time1, out stepTime);
                time += stepTime;

                double.TryParse(_time2, out stepTime);
                time += stepTime;

                double.TryParse(_time3, out stepTime);
                time += stepTime;

                return time;
            }


            /// <summary>
            /// A null argument writes nothing. The shared ComSaveIni content is cleared first so
            /// that only this object's values are collected before SaveIni writes the file.
            /// </summary>
            public static void Save(ChlCheckParam sysConfig)
            {
                try
                {
                    string AppPath = Path.Combine(BTS.ConfigDir(), "ChlCheck");
                    if (sysConfig == null)
                    {
                        return;
                    }
                    ComSaveIni.dicPathAndContent?.Clear();
                    IniAttribute.SaveIniConfig(sysConfig, AppPath, AutoLineSysConfigConfigApp, sysConfig.SaveSpecial);

                    ComSaveIni.SaveIni(AppPath);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("SaveConfigByini SysConfigParam Exception:" + ex.ToString());
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }
            }

            /// <summary>
            /// If the file does not exist, the given or new object is returned with its current
            /// values after Init. Errors are logged and the object is returned as far as it was
            /// filled, or shown in a message box in BTS client debug mode.
            /// </summary>
            public static ChlCheckParam Load(ChlCheckParam sysConfig)
            {
                try
                {
                    try
                    {
                        string AppPath = Path.Combine(BTS.ConfigDir(), "ChlCheck");
                        if (sysConfig == null)
                        {
                            sysConfig = new ChlCheckParam();
                        }
                        // Values are read only when the INI file exists.
                        if (File.Exists(AppPath))
                        {
                            IniAttribute.LoadAllConfigParams(AppPath);

                            sysConfig = IniAttribute.LoadIniConfig<ChlCheckParam>(sysConfig, AppPath, AutoLineSysConfigConfigApp, sysConfig.LoadSpecial);
                        }
                        sysConfig.Init();
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr("LoadConfigByIni SysConfigParam File Exception:" + ex.ToString());
                        if (TestSimuIni.IsBTSClientDebug())
                        {
                            System.Windows.Forms.MessageBox.Show(ex.ToString());
                        }
                    }
                    return sysConfig;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                    return sysConfig;
                }
            }

            /// <summary>
            /// Called by IniAttribute for each property marked as special. V1 and V3 are each
            /// written as their own DcrCndParam section. Any other property name is logged, and in
            /// BTS client debug mode it also throws.
            /// </summary>
            internal void SaveSpecial(ChlCheckParam sysConfig, PropertyInfo pinfo, object obj, string AppPath)
            {
                if (pinfo.Name == IniAttribute.GetPropName<ChlCheckParam>(a => a.V1))
                {
                    //step的2个属性特殊处理
                    IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.V1, AppPath, pinfo.Name);
                }
                else if (pinfo.Name == IniAttribute.GetPropName<ChlCheckParam>(a => a.V3))
                {
                    //step的2个属性特殊处理
                    IniAttribute.SaveIniConfig<DcrCndParam>(sysConfig.V3, AppPath, pinfo.Name);
                }
                else
                {
                    string strMsg = string.Format(Common.Resource.Resource1.SysConfSaveIniProcExcept, pinfo.Name);
                    LogFile.LogErr(strMsg);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        throw new Exception(strMsg);
                    }
                }
            }

            /// <summary>
            /// Mirror of SaveSpecial for loading: V1 and V3 are rebuilt from their own sections. An
            /// unknown special property is logged, and in BTS client debug mode it throws.
            /// </summary>
            internal void LoadSpecial(ChlCheckParam sysConfig, PropertyInfo pinfo, string str, string AppPath)
            {
                if (pinfo.Name == IniAttribute.GetPropName<ChlCheckParam>(a => a.V1))
                {
                    //step的2个属性特殊处理
                    sysConfig.V1 = IniAttribute.LoadIniConfig<DcrCndParam>(sysConfig.V1, AppPath, pinfo.Name);
                }
                else if (pinfo.Name == IniAttribute.GetPropName<ChlCheckParam>(a => a.V3))
                {
                    //step的2个属性特殊处理
                    sysConfig.V3 = IniAttribute.LoadIniConfig<DcrCndParam>(sysConfig.V3, AppPath, pinfo.Name);
                }
                else
                {
                    string strMsg = string.Format(Common.Resource.Resource1.SysConfSaveIniProcExcept, pinfo.Name);
                    LogFile.LogErr(strMsg);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        throw new Exception(strMsg);
                    }
                }
            }

            #endregion
        }
        #endregion

    }

}
