/*
 * Turns a finished fixture's channel results into SQL statements for the monthly output statistics
 * tables, and hands them to one background writer thread that runs them in batches. SaveToOutput
 * and WxJtDcirSaveToOutput run per fixture. They create the month's tables, resolve each channel's
 * test ID, barcode and start time, and collect the statements built by SaveToOutputSingle and
 * related helpers into local lists. Those lists are appended to shared lists under _lockOutPutSql,
 * _lockNOutPutSql and _lockOutPutCapSql, and SaveOutFix is set to the fixture. RunThreadSaveOutPut
 * drains the shared lists, executes them, and then runs the locking, alarm and state checks,
 * including the NG-count lock built from the helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

using System.Windows.Forms;
using System.ServiceModel;
using System.Runtime.InteropServices;


using Interface;
using WCFManager;
using Common;


using Newtonsoft.Json;
using NPOI.HSSF.Record;
using System.Data.SqlClient;
using System.Data.OleDb;




namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 保存产线信息到数据库
        /// </summary>
        /// <param name="fix"></param>
        private  void SaveToOutput(FixtureStatus fix)
        {
            // Writes nothing and returns early when the fixture has no formation name or no result
            // array. Any exception thrown inside is caught by the catch at the end and logged, so
            // the caller is not interrupted.
            try
            {
                // The formation name goes into every row and also picks the history table, so a
                // blank name makes the whole fixture unusable.
                if (string.IsNullOrWhiteSpace(fix.FormationName))
                {
                    LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，化成名为空", fix.FixtureID));
                    return;
                }

                if (fix.Result == null)
                {
                    return;
                }

                // Table names carry a _yyyyMM suffix taken from the local clock at call time. Both
                // monthly tables are created before any statement that targets them is queued.
                string strTableName = "OutputStatistics" + DateTime.Now.ToString("_yyyyMM");
                CreateOutPutTable(strTableName);

                string strTableName2 = "OutputStatistics_2" + DateTime.Now.ToString("_yyyyMM");
                CreateOutPutTable_2(strTableName2);

                string strHisOutputTable = string.Empty;
                // Only when the server version value is at least 2048 is a per-formation history
                // table created. It then receives the same rows, collected in listSaveToOutputNew.
                if ((int)_client.SvrVersion >= 2048)
                {
                    strHisOutputTable = GetOutPutTable(fix.FormationName);
                    CreateOutPutTable(strHisOutputTable);
                }

                // Starts as the enum's zero value and is overwritten by each channel that reaches
                // the save step. The locked-barcode rows below therefore use the device type of
                // the last saved channel, or zero if no channel was saved.
                DevType.type type = (Common.DevType.type)0;


                // Configs are fetched by zero-based fixture index. The loop indexes this list with
                // the result index, so it must hold at least as many entries as fix.Result.
                List<FixtureConfig> _ChlConfigs = _config.GetChlConfig(fix.FixtureID - 1);
                // listSaveToOutput collects both the current-month rows and, in L52 modes, the
                // OutputStatistics_2 rows, so both run in the same writer batch.
                List<string> listSaveToOutput = new List<string>();
                List<string> listSaveToOutputNew = new List<string>();
                //电池数据表进行序列和运转插入数据
                List<string> listSaveToOutput_cap = new List<string>();

                string strStartTime = string.Empty;

                // In these modes one start time, found for the first channel that yields one, is
                // reused for every later channel. In all other modes it is queried again for each
                // channel.
                var yewu = false;
                if (Common.SystemSet.IsWX(StartModee) || StartModee == SystemSet.StartMode.工步条码SET ||
                    StartModee == SystemSet.StartMode.分步化成 || StartModee == SystemSet.StartMode.DAW ||
                    StartModee == SystemSet.StartMode.我乐大圆柱 || StartModee == SystemSet.StartMode.Auto_4_WX ||
                    StartModee == SystemSet.StartMode.SOC电芯测试结果保存至数据库)
                {
                    yewu = true;
                }
                // Iterates over the results, not the configs; result index i is also the channel
                // index passed to SaveToOutputSingle.
                for (int i = 0; i < System.Linq.Enumerable.Count(fix.Result); i++)
                {
                    FixtureConfig item = _ChlConfigs[i];

                    //不良数据和自己放弃的数据不存储进产能表--》通用线长 转出结果砌堆
                    if ((StartModee == SystemSet.StartMode.Common_wait_4_Free || StartModee == SystemSet.StartMode.Common_Turn) && fix.Result[i] == _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG])
                    {
                        // In the two Common modes, channels whose result equals the configured NG
                        // code get no output row at all.
                        continue;
                    }

                    // A channel that cannot be resolved is logged and skipped; the remaining
                    // channels still save.
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, item.Remark));
                        continue;
                    }

                    //  获取数据库中nTestID

                    uint tid = 0;
                    string barcode = string.Empty;
                    // IsSaveChlResult supplies the test ID and the barcode. False means this
                    // channel gets no row and no further processing.
                    if (!IsSaveChlResult(fix, item, chl, out tid, out barcode))
                    {
                        continue;
                    }

                    // Because strStartTime survives across iterations, in yewu modes the query
                    // repeats only while earlier channels returned nothing.
                    if (String.IsNullOrWhiteSpace(strStartTime) || !yewu)
                    {
                        if (StartModee == SystemSet.StartMode.Auto_4_WX)
                        {
                            // In Auto_4_WX a locked channel arrives here with test ID 0.
                            // GetStartTime instead scans all of the fixture's channels for a
                            // usable start time.
                            strStartTime = GetStartTime(fix);
                        }
                        else
                        {
                            strStartTime = MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, tid);
                        }
                    }

                    // Without a start time the channel is skipped. In yewu modes the next channel
                    // then tries the query again.
                    if (String.IsNullOrWhiteSpace(strStartTime))
                    {
                        LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取启动时间失败", fix.FixtureID, item.Remark));
                        continue;
                    }

                    string strChlRemarks = "";
                    // Remarks are keyed by the one-based channel number. A value ending in a
                    // backslash gets "_" appended, e.g. "logs\run\" becomes "logs\run\_". The
                    // result is used only in the L52 info row below.
                    if (fix.dicChlAndMesAnalyticThrowParameter.ContainsKey(i + 1))
                    {
                        string path = fix.dicChlAndMesAnalyticThrowParameter[i + 1];
                        if (path.Substring(path.Length - 1, 1) == "\\")
                        {
                            path = path + "_";
                        }
                        strChlRemarks = path;
                    }

                    if (StartModee == SystemSet.StartMode.Common_wait_4_Free || StartModee == SystemSet.StartMode.安徽小销试生产 || StartModee == Common.SystemSet.StartMode.Common_Turn)
                    {
                        // In these modes the tray code is copied from the tray code window onto
                        // the fixture before any row uses it.
                        fix.TrayCode = fix.TrayCodeWnd.TrayCode;
                    }

                    //l52a 存储托盘代码是后台通过查询信号存储的
                    if (SystemSet.IsL52AutoProject(StartModee) && string.IsNullOrWhiteSpace(fix.TrayCode))
                    {
                        // For L52 projects with no tray code, GetTrayIdAndFlowType fills it in and
                        // the flow type is discarded. Once it is set, later channels skip this
                        // query.
                        string strfortInfo = "";
                        string FlowType = "";
                        GetTrayIdAndFlowType(fix, ref strfortInfo, ref FlowType);

                        fix.TrayCode = strfortInfo;
                    }

                    // WX modes register the channel in the NG-count table before its row is
                    // queued. The count-based lock is evaluated later, in the writer thread.
                    if (Common.SystemSet.IsWX(StartModee))
                    {
                        //记录NG次数。
                        RecordChlNGCountToSql(fix.FixtureID, chl, fix.Result[i]);
                    }

                    // Remembered for the locked-barcode rows built after the loop.
                    type = chl.DevType;

                    // Appends this channel's statement for the current-month table. The next call
                    // appends its step_vol_data update to the capacity list.
                    SaveToOutputSingle(strTableName, fix.FormationName, fix.FixtureID, i, barcode, strStartTime, chl, tid, fix.Result[i], listSaveToOutput);

                    UpdateResultTostep_vol_data(fix.FormationName, fix.Result[i], chl, listSaveToOutput_cap);

                    if ((int)_client.SvrVersion >= 2048)
                    {
                        // Same row again, aimed at the per-formation history table and queued in
                        // its own list.
                        SaveToOutputSingle(strHisOutputTable, fix.FormationName, fix.FixtureID, i, barcode, strStartTime, chl, tid, fix.Result[i], listSaveToOutputNew);
                    }

                    //兼容L52a 每一工步能力数据存入 和 统计产线表
                    if (SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee))
                    {
                        // If no end time is found it falls back to the current local time, so the
                        // L52 row is still written.
                        string strEndTime = MySql.GetEndTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, tid);
                        if (string.IsNullOrWhiteSpace(strEndTime))
                        {
                            LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取结束时间失败", fix.FixtureID, item.Remark));
                            strEndTime = DateTime.Now.ToString();
                        }

                        // Each tuple pairs a step index with a text that is added to the NG
                        // reason.
                        List<Tuple<int, string>> chlList = MySql.GetChlProInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, tid);

                        string strChlNgReason = "";

                        // Step info is loaded at most once per fixture. Later channels reuse what
                        // the first one cached in fix.ListStepInfo.
                        if (fix.ListStepInfo.Count <= 0)
                        {
                            GetStepInfo(fix, chl, tid);
                        }

                        if (fix.ListStepInfo.Count > 0)
                        {
                            foreach (var chlInfo in chlList)
                            {
                                // Entries whose index is not below the step count are dropped, as
                                // are indexes with no matching step. Each match appends one "step
                                // text;" segment.
                                if (chlInfo.Item1 < fix.ListStepInfo.Count)
                                {
                                    List<Tuple<int, StepType.type, int>> listStepInfo = fix.ListStepInfo.Where(f => f.Item1 == chlInfo.Item1).ToList();
                                    if (listStepInfo.Count >= 1)
                                    {
                                        int stepNo = listStepInfo[0].Item3;
                                        string strStepNo = "";
                                        // A ControlHaltAndContinue step is written as lying
                                        // between two steps. For example, step number 3 with text
                                        // "low" yields "第3-4工步之间 low;", while a normal step 3
                                        // yields "第3工步 low;".
                                        if (listStepInfo[0].Item2 == StepType.type.ControlHaltAndContinue) //针对执行部分循环，中间的搁置工步定义为两工步之间。
                                        {
                                            strStepNo = String.Format("第{0}-{1}工步之间 ", stepNo, stepNo + 1);
                                        }
                                        else
                                        {
                                            strStepNo = String.Format("第{0}工步 ", stepNo);
                                        }
                                        strChlNgReason += strStepNo + chlInfo.Item2 + ";";
                                    }
                                }
                            }
                        }
                        // Bundles end time, remarks, tray code and NG reason for the
                        // OutputStatistics_2 row. That row is queued in listSaveToOutput, so it
                        // commits in the same batch as the main rows.
                        SaveToOutputSingleInfo info = new SaveToOutputSingleInfo();
                        info.strEndTime = strEndTime;
                        info.strChlRemarks = strChlRemarks;
                        info.TrayCode = fix.TrayCode;
                        info.strChlNgReason = strChlNgReason;
                        SaveToOutputSingle_2(strTableName2, chl, tid, info, listSaveToOutput);
                    }
                }

                // In LY3Pt projects, barcodes recorded as locked for the fixture also get rows in
                // the current-month table.
                if (SystemSet.IsLY3PtProj(StartModee)) //Bug 6825 【MES对接】需求：相关锁定的产能统计表中也记录进产能统计表中
                {
                    foreach (var barcodeDf in fix.LockBarcode)
                    {
                        // A default DateTime formats as "0001-01-01 00:00:00", and that string is
                        // stored as the start time of these rows.
                        string createdate = new DateTime().ToString("yyyy-MM-dd HH:mm:ss");

                        Channel chl = new Channel();
                        chl.DevType = type;
                        chl.DevID = barcodeDf.DevID;
                        chl.UnitID = barcodeDf.UnitID;
                        chl.ChlID = barcodeDf.ChlID;
                        // Maps unit and channel to a channel index: ChlID - 1, plus 16 for even
                        // unit IDs. For example, unit 2, channel 3 gives 18, and unit 1, channel 3
                        // gives 2.
                        int chlNo = barcodeDf.ChlID - 1;
                        if (barcodeDf.UnitID % 2 == 0)
                        {
                            chlNo = barcodeDf.ChlID - 1 + 16;
                        }

                        // These rows carry test ID 0 and result 1, unless the barcode is missing.
                        uint tid = 0;
                        int Result = 1;
                        // A missing barcode gives result 0 and a generated one: "Vir", then
                        // yyMMddHHmmss, then chlNo + 1 in three digits (index 18 ends in "019").
                        // It is written back into fix.LockBarcode.
                        if (string.IsNullOrWhiteSpace(barcodeDf.Barcode))
                        {
                            Result = 0;
                            barcodeDf.Barcode = String.Format("Vir{0}{1:D3}", DateTime.Now.ToString("yyMMddHHmmss"), chlNo + 1);
                        }

                        SaveToOutputSingle(strTableName, fix.FormationName, fix.FixtureID, chlNo, barcodeDf.Barcode, createdate, chl, tid, Result, listSaveToOutput);
                    }
                }

                // The writer thread is created lazily by the first fixture that saves, and runs as
                // a background thread.
                if (_threadSaveOutPut == null)
                {
                    _threadSaveOutPut = new Thread(RunThreadSaveOutPut);
                    this.RefreshLanguage();
                    _threadSaveOutPut.IsBackground = true;
                    _threadSaveOutPut.Start();
                }
                // Each list is appended under its own lock. SaveOutFix is replaced, so the
                // writer's follow-up checks see only the fixture queued most recently.
                lock (_lockOutPutSql)
                {
                    _listOutPutSql.AddRange(listSaveToOutput);
                    SaveOutFix = fix;
                }
                lock (_lockNOutPutSql)
                {
                    _listNOutPutSql.AddRange(listSaveToOutputNew);
                }
                lock (_lockOutPutCapSql)
                {
                    _listOutPutCapSql.AddRange(listSaveToOutput_cap);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("SaveToOutput异常" + e.ToString());
            }
        }

        /// <summary>
        /// Fills the test ID and barcode for a channel and says whether its row should be saved.
        /// Any exception is logged and yields false.
        /// </summary>
        private bool IsSaveChlResult(FixtureStatus fix, FixtureConfig item, Channel chl,out uint nTestID, out string strBarcode)
        {
            nTestID = 0;
            strBarcode = string.Empty;
            try
            {
                // Only in Auto_4_WX do locked or MES-locked channels take this shortcut. They
                // return true with test ID 0 and the fixture's own barcode, even when that barcode
                // is empty and only logged. In other modes locked channels go through the normal
                // lookup.
                if (chl.Locked || chl.mesLocked)
                {
                    if (StartModee == SystemSet.StartMode.Auto_4_WX)
                    {
                        if (!String.IsNullOrWhiteSpace(fix.ListBarcode[item.Index].Barcode))
                        {
                            strBarcode = fix.ListBarcode[item.Index].Barcode;
                        }
                        else
                        {
                            LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取条码失败", fix.FixtureID, item.Remark));
                        }
                        return true;
                    }
                    
                }
                // Zero from GetTestID means no test is known for the channel, so no row can be
                // built.
                nTestID = GetTestID(fix, item);
                if (nTestID == 0)
                {
                    LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取测试ID失败", fix.FixtureID, item.Remark));
                    return false;
                }

                // The barcode comes from the database record of that test. An empty value rejects
                // the channel.
                strBarcode = MySql.GetBarcode(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);

                if (String.IsNullOrWhiteSpace(strBarcode))
                {
                    LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取条码失败", fix.FixtureID, item.Remark));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("IsSaveChlResult()"+e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Scans the fixture's channels in config order and returns the first start time that is
        /// non-empty and differs from strNow. If none qualifies, it returns whatever the last query
        /// gave, which may be empty.
        /// </summary>
        private string GetStartTime(FixtureStatus fix)
        {
            string strStartTime = string.Empty;
            // A default DateTime formats as "0001-01-01 00:00:00", so a start time equal to that
            // string is passed over.
            string strNow = new DateTime().ToString("yyyy-MM-dd HH:mm:ss");
            List<FixtureConfig> _ChlConfigs = _config.GetChlConfig(fix.FixtureID - 1);
            foreach (var item in _ChlConfigs)
            {
                Channel chl = LookForChl(fix.FixtureID, item, false);
                if (chl == null )
                {
                    continue;
                }
                uint tid= GetTestID(fix, item);

                strStartTime = MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, tid);
                if (!String.IsNullOrWhiteSpace(strStartTime) && strStartTime!= strNow)
                {
                    break;
                }
            }
            return strStartTime;
        }

        /// <summary>
        /// 保存产线信息到数据库
        /// </summary>
        /// <param name="fix"></param>
        private void WxJtDcirSaveToOutput(FixtureStatus fix)
        {
            // Variant used in 威旺交退IR mode. Barcodes and results come from fix.ListTestResult, and
            // only current-month rows are queued, without history or capacity statements.
            try
            {
                if (StartModee != SystemSet.StartMode.威旺交退IR) return;
               

                if (string.IsNullOrWhiteSpace(fix.FormationName))
                {
                    LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，化成名为空", fix.FixtureID));
                    return;
                }

                if (fix.ListTestResult == null)
                {
                    return;
                }


                string strTableName = "OutputStatistics" + DateTime.Now.ToString("_yyyyMM");
                CreateOutPutTable(strTableName);

                string strTableName2 = "OutputStatistics_2" + DateTime.Now.ToString("_yyyyMM");
                CreateOutPutTable_2(strTableName2);


                List<FixtureConfig> _ChlConfigs = _config.GetChlConfig(fix.FixtureID - 1);
                List<string> listSaveToOutput = new List<string>();
 
                string strStartTime = string.Empty;
                // Index i selects both the test result entry and the channel config, so the config
                // list must be at least as long as ListTestResult.
                for (int i = 0; i < System.Linq.Enumerable.Count(fix.ListTestResult); i++)
                {
                    FixtureConfig item = _ChlConfigs[i];

                    // Here the test ID is checked before the channel lookup. A zero ID skips the
                    // channel.
                    uint nTestID = GetTestID(fix, item);
                    if (nTestID == 0)
                    {
                        LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取测试ID失败", fix.FixtureID, item.Remark));
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, item.Remark));
                        continue;
                    }

                    if (String.IsNullOrWhiteSpace(fix.ListTestResult[i].strBarcode))
                    {
                        LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取条码失败", fix.FixtureID, item.Remark));
                        continue;
                    }

                    // The first start time found is reused for every later channel. If the query
                    // fails, this channel is skipped and the next one queries again.
                    if (String.IsNullOrWhiteSpace(strStartTime))
                    {
                        strStartTime = MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        if (String.IsNullOrWhiteSpace(strStartTime))
                        {
                            LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取启动时间失败", fix.FixtureID, item.Remark));
                            continue;
                        }
                    }

                    SaveToOutputSingle(strTableName, fix.FormationName, fix.FixtureID, i, fix.ListTestResult[i].strBarcode, strStartTime, chl, nTestID, fix.ListTestResult[i].TestResult, listSaveToOutput);

                }

                // Starts the same writer thread if it is not running yet, then queues only the
                // main output list together with the fixture.
                if (_threadSaveOutPut == null)
                {
                    _threadSaveOutPut = new Thread(RunThreadSaveOutPut);
                    _threadSaveOutPut.IsBackground = true;
                    _threadSaveOutPut.Start();
                }
                lock (_lockOutPutSql)
                {
                    _listOutPutSql.AddRange(listSaveToOutput);
                    SaveOutFix = fix;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Runs forever on the background thread. Each pass moves the queued statements into local
        /// lists, executes them, and then runs the follow-up checks. The outer catch ends the
        /// thread only if an exception escapes the loop.
        /// </summary>
        private void RunThreadSaveOutPut()
        {
            
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language, null, true);
                // Starts as an empty FixtureStatus and later holds the SaveOutFix captured with
                // the most recent main batch.
                FixtureStatus fix = new FixtureStatus();

                // The local lists persist across passes. If a statement throws, the Clear after it
                // is skipped, and the whole local batch, including statements already run, is
                // tried again on the next pass.
                List<string> listSqls = new List<string>();
                List<string> listCapSqls = new List<string>();
                List<string> listNSqls = new List<string>();
               
                while (true)
                {
                  try
                  {

                    // The count is read before the lock is taken, but the copy and Clear happen
                    // together under the lock. A statement appended by a producer therefore lands
                    // either in this drain or in the next one.
                    if (_listOutPutSql.Count > 0)
                    {
                        lock (_lockOutPutSql)
                        {
                            listSqls.AddRange(_listOutPutSql);
                            _listOutPutSql.Clear();

                            fix = SaveOutFix;
                        }
                    }
                    if (_listNOutPutSql.Count > 0)
                    {
                        lock (_lockNOutPutSql)
                        {
                            listNSqls.AddRange(_listNOutPutSql);
                            _listNOutPutSql.Clear();
                        }
                    }
                    if (_listOutPutCapSql.Count > 0)
                    {
                        lock (_lockOutPutCapSql)
                        {
                            listCapSqls.AddRange(_listOutPutCapSql);
                            _listOutPutCapSql.Clear();
                        }
                    }

                    if (listSqls.Count > 0)
                    {

                        // The batch is bracketed by START TRANSACTION and COMMIT, each sent as its
                        // own ExecuteNonQuery to the server address.
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "START TRANSACTION;");
                        foreach (string sql in listSqls)
                        {

                            MySqlHelper.ExecuteNonQuery(_client.SvrIP, sql);

                        }
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "COMMIT;");

                        // The follow-up steps run once per pass, against the most recently queued
                        // fixture, and only when a main batch was executed.
                        listSqls.Clear();

                        ///自动判断锁定
                        autoJudLock(fix);

                        //累计NG实现自动锁定
                        if (Common.SystemSet.IsWX(StartModee))
                        {
                            // In WX modes, channels whose accumulated NG count reaches the
                            // configured limit may be locked here.
                            TotalNGCountAutoLockChl(fix);
                        }

                        if (StartModee==SystemSet.StartMode.威旺交退IR)
                        {
                            AutoJudgeAlarm(fix);
                        }

                        if (Common.SystemSet.IsAtl(StartModee))
                        {
                            // Capacity statements run only in ATL modes and only in a pass that
                            // also had main statements; otherwise they stay in listCapSqls. The
                            // 100 ms pause per statement means 30 statements take at least 3 s.
                            if (listCapSqls.Count > 0)
                            {
                                MySqlHelper.ExecuteNonQuery(_client.SvrIP, "START TRANSACTION;");
                                foreach (string sql in listCapSqls)
                                {

                                    MySqlHelper.ExecuteNonQuery(_client.SvrIP, sql);
                                    Thread.Sleep(100);
                                }
                                MySqlHelper.ExecuteNonQuery(_client.SvrIP, "COMMIT;");

                                listCapSqls.Clear();
                            }
                            CapacityScatterCalculat(fix);
                        }

                        ChannelState(fix, StartModee);
                        //芯片锂电结果判定 --》追踪工位
                        if (StartModee == SystemSet.StartMode.CCD追踪ICT测试 || StartModee == SystemSet.StartMode.CCDICT芯片测试 
                            || StartModee == SystemSet.StartMode.CCD追踪小自动ICT测试 || StartModee == SystemSet.StartMode.CCDICT芯片测试WITHCAL
                            || StartModee == SystemSet.StartMode.CCDICT芯片仅测试 || StartModee == SystemSet.StartMode.LANTELINStartPing
                            || StartModee == SystemSet.StartMode.CCDICT芯片测试WITHCAL王行云 || StartModee == SystemSet.StartMode.芯片锂电三胶检测WITHCAL朱旭东)
                        {
                            // The BIS result judgement runs only for the listed chip test modes,
                            // and only when the config flag is set.
                            if (_config.IsBisReslutJudge)
                            {
                                JudgeBisReslut(fix);
                            }
                        }
                    }
                    // History-table statements run in their own transaction, whether or not a main
                    // batch ran in this pass.
                    if (listNSqls.Count > 0)
                    {

                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "START TRANSACTION;");

                        foreach (string sql in listNSqls)
                        {
                            MySqlHelper.ExecuteNonQuery(_client.SvrIP, sql);
                        }
                        MySqlHelper.ExecuteNonQuery(_client.SvrIP, "COMMIT;");

                        listNSqls.Clear();
                    }
                  }
                  catch (Exception ex)
                  {
                      LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", ex.ToString()));
                  }
                    // The loop polls every 500 ms. An exception in one pass is logged and the loop goes on.
                    Thread.Sleep(500);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", e.ToString()));
            }
        }
        //如果不存在就创建新表
        public  void CreateChlExceptionCountNGTable(int fixId)
        {
            // One row per channel, enforced by the primary key on device, unit and channel, with
            // an update time. The statement creates the table only if it is missing, so it is
            // called before each use.
            string strCreateTableCommand = "CREATE TABLE IF NOT EXISTS " + m_strNgTableName + " ( `dev_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                 "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`update_time` datetime DEFAULT NULL," +
                 "PRIMARY KEY(`dev_id`,`unit_id`,`chl_id`),  KEY `dev_id` (`dev_id`), KEY `unit_id` (`unit_id`)," +
                 "KEY `chl_id` (`chl_id`), KEY `update_time` (`update_time`)) ENGINE = InnoDB;";

            // A negative return from ExecuteNonQuery counts as failure; it is shown as a tip for
            // the fixture and logged with the statement.
            if (MySqlHelper.ExecuteNonQuery(_client.SvrIP, strCreateTableCommand) < 0)
            {
                SendTip(fixId, Common.Log.Leaver.Error, m_strNgTableName + Common.Resource.Resource.dbTableCreateFailed);
                LogFile.LogErr(string.Format("CreateChlExceptionCountNGTable: sql语句:{0},  数据库表创建失败！！！", strCreateTableCommand));
            }
        }
        //记录通道NG次数保存到数据库
        public  void RecordChlNGCountToSql(int iFixId, Common.Channel chl, int iRestult)
        {
            // A result equal to TotalProductNumbel is not recorded. Any other result makes sure
            // the channel has a row in the NG table.
            try
            {
                ////连接mysql 判断表是否存在
                if (iRestult == _config.TotalProductNumbel)
                {
                    return;
                }
                CreateChlExceptionCountNGTable(iFixId);
                // The device, unit and channel IDs are formatted into the SQL text as quoted
                // values.
                string strCommand = string.Format("select * from " + m_strNgTableName + " where dev_id = '{0}' and unit_id = '{1}' and chl_id = '{2}'", chl.DevID, chl.UnitID, chl.ChlID);

                DataView dv = MySqlHelper.Execute(_client.SvrIP, strCommand, false);
                if (dv.Count < 0)
                {
                    SendTip(iFixId, Common.Log.Leaver.Error, m_strNgTableName + Common.Resource.Resource.dbSelectFailed);
                    LogFile.LogErr(string.Format("RecordChlNGCountToSql: sql语句:{0},  数据库表查询失败！！！", strCommand));
                    return;
                }
                else if (dv.Count == 0)
                {
                    //插入新行
                    strCommand = string.Format("insert into " + m_strNgTableName + " (dev_id, unit_id, chl_id, update_time) values ( '{0}', '{1}', '{2}', '{3}')", chl.DevID, chl.UnitID, chl.ChlID,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // A channel without a row gets one stamped with the current local time. A
                    // negative result from ExecuteNonQuery counts as failure.
                    if (MySqlHelper.ExecuteNonQuery(_client.SvrIP, strCommand) < 0)
                    {
                        SendTip(iFixId, Common.Log.Leaver.Error, m_strNgTableName + Common.Resource.Resource.dbInsertFailed);
                        LogFile.LogErr(string.Format("RecordChlNGCountToSql: sql语句:{0},  数据库表插入行失败！！！", strCommand));
                        return;
                    }
                }
                else if (dv.Count > 1)
                {
                    //数据库中有多行
                    SendTip(iFixId, Common.Log.Leaver.Error, m_strNgTableName + Common.Resource.Resource.dbErrData);
                    // Duplicate rows for a channel are reported as a tip and logged, but left in
                    // place.
                    LogFile.LogErr(string.Format("RecordChlNGCountToSql: sql语句:{0},  {1}表出现多余数据，请查明原因！！！", strCommand, m_strNgTableName));
                    return;
                }
                // A single existing row is left as it is.
                return;
            }
            catch (Exception e)
            {
                LogFile.LogErr("RecordChlNGCountToSql: 记录通道异常NG到数据库:" + e.ToString());
            }
        }
        //1.累计n次ng触发自动锁定。
        //2.通道报警
        public  void TotalNGCountAutoLockChl(FixtureStatus fix)
        {
            // Decides which result values count as good and whether locking or alarming is
            // enabled. If neither is enabled, it returns without touching the database. Exceptions
            // are reported as a tip and logged.
            try
            {
                bool bNgOpenAutoLock = false;
              
                List<int> listOkValue = new List<int>();
                // In WX modes the good value is 0, except in 威旺交退IR with barcode judging on, where
                // the configured 良品 value is used when the dictionary has it.
                if (Common.SystemSet.IsWX(StartModee))
                {
                    if (StartModee == SystemSet.StartMode.威旺交退IR)
                    {
                        if (_config.bIsBTSjudgeBar && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.良品))
                        {
                            listOkValue.Add(_config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.良品]);
                        }
                        else
                        {
                            listOkValue.Add(0);
                        }
                    }
                    else
                    {
                        listOkValue.Add(0);
                    }
                }
                else
                {
                    // Outside WX modes, TotalProductNumbel is the good value. The listed CCD modes
                    // also accept TotalProductNumbel2.
                    listOkValue.Add(_config.TotalProductNumbel);


                    if (StartModee == SystemSet.StartMode.CCD追踪ICT测试 || StartModee == SystemSet.StartMode.CCDICT芯片测试 || StartModee == Common.SystemSet.StartMode.LANTELINStartPing
                        || StartModee == Common.SystemSet.StartMode.CCDICT芯片测试WITHCAL王行云)
                    {
                        listOkValue.Add(_config.TotalProductNumbel2);
                    }
                   
                }

                bool bAlarm = false;
                // The per-channel NG alarm applies only in 威旺交退IR, with the flag set and a
                // threshold above zero.
                if (StartModee == SystemSet.StartMode.威旺交退IR && _config.IsSingleChlAddNgAlarm && _config.SingleChlAddNgAlarm>0)
                {
                    //单通道添加累计ng报警时要查找数据
                    bAlarm = true;
                }
             
                // Auto-lock needs TotalLock on and a positive NgTotalCount.
                if (_config.TotalLock && _config.NgTotalCount > 0)
                {
                    bNgOpenAutoLock = true;
                }

                if (!bNgOpenAutoLock && !bAlarm)
                {
                    return;
                }

                using (new FuncTime(String.Format("夹具{0}执行AllAllLockChl函数", fix.FixtureID), 1000, true))
                {
                    FindTableTotalLockChl(fix, listOkValue, bNgOpenAutoLock, bAlarm);
                }
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.TotalNGCountAutoLockChl);
                LogFile.LogErr("TotalNGCountAutoLockChl: 累计n次ng自动锁定通道:" + e.ToString());
            }
        }
        /// <summary>
        /// For each channel of the fixture it gets the NG count from TotalCountQueryTable, using
        /// the good-value list, and compares it with the lock and alarm thresholds.
        /// </summary>
        public  void FindTableTotalLockChl(FixtureStatus fix, List<int> listOkValue, bool bOpenAutoLock,bool bAlarm)
        {
            try
            {
                List<FixtureConfig> _ChlConfigs = _config.GetChlConfig(fix.FixtureID - 1);
                foreach (var item in _ChlConfigs)
                {
                    // The config device ID is converted by GetZwjDevID. The converted ID is used
                    // both for the lookup and for SaveLockCSV.
                    ushort vDevID = GetZwjDevID(fix.FixtureID, item.DevID);
                    Common.Channel chl = _client.LookForChl(DeviceType, vDevID, item.UnitID, item.ChlID);
                    if (chl == null)
                    {
                        LogFile.LogErr(String.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, item.Remark));
                        continue;
                    }

                    // Channels that are already locked are skipped only when auto-lock is on and
                    // the alarm is off. With the alarm on they are still counted.
                    if (bOpenAutoLock && chl.Locked && !bAlarm)
                    {
                        continue;
                    }

                    using (new FuncTime(String.Format("通过表{0}检查设备号{1}-单元号{2}-通道号{3}是否需要自动锁定;", m_strNgTableName, chl.DevID, chl.UnitID, chl.ChlID), 3000, true))
                    {
                        //检查设备中是否有ng次数超出锁定值得，若有，则锁定它们
                        int iCurrentCount = TotalCountQueryTable(fix, chl, listOkValue);
                        // The lock applies when the count reaches the limit. For example, with
                        // NgTotalCount 5 a count of 5 locks the channel. The reason text is stored
                        // on the channel and saved via SaveLockCSV, then shown and logged.
                        if (bOpenAutoLock && iCurrentCount >= _config.NgTotalCount)
                        {
                            if (chl != null && !chl.Locked)
                            {
                                chl.ChlLockReason = string.Format(Common.Resource.Resource2.ngCount, iCurrentCount, _config.NgTotalCount);
                                Network.ChlLock.SaveLockCSV(_client, _client.SvrIP, DeviceType, vDevID, item.UnitID, (byte)item.ChlID, chl.ChlLockReason);
                                SendTip(fix.FixtureID, Common.Log.Leaver.Command, chl.ChlLockReason);
                                LogAction.WriteLine(LogAction.LogType.ALL, "Auto", chl.ChlLockReason, new List<Channel>() { chl });
                            }
                        }

                        // The alarm fires on every pass in which the count is at or above the
                        // threshold, e.g. threshold 3 with count 4. It is sent through
                        // fnAlarmValue with "Z2" and shown as a tip.
                        if(bAlarm && iCurrentCount >= _config.SingleChlAddNgAlarm)
                        {
                            string strTipLog = string.Format(Common.Resource.ResourceN.ngCount, item.Remark, iCurrentCount, _config.SingleChlAddNgAlarm);
                            _WxInterfaceCall.fnAlarmValue(fix.FixtureID, "Z2", strTipLog);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Command, strTipLog);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.FindTableTotalLockChl);
                LogFile.LogErr("FindTableTotalLockChl: 查询累计ng次数异常:" + e.ToString());
            }
        }

    }
}
