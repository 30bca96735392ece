/*
 * Handles end-of-test work for a fixture on the auto line: it marks the fixture's tray barcodes as
 * data-ready in a MySQL table, sends a result signal to the fixture's cabinet through the client,
 * starts and polls a per-fixture channel check, exports per-channel NDC records into DBF base-data
 * files, and builds and publishes a JSON test-data message over RabbitMQ for the manual QT mode.
 * StartModee, together with flags on _config, decides which branch runs. FixtureID is 1-based, so
 * channel configuration is always fetched with FixtureID - 1. ChlCheckStartRun creates the
 * fixture's AutoCheck object, and CheckCheckRunning later reads its bFinish and errCode, so the
 * start call has to come first. QT_Manual_Analysis calls QT_Manual_GetTestData, which fills a
 * caller-supplied QtUploadData that the analysis then serializes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using Common.DBF;
using BTSDALib;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Sets DataReady to 1 for each tray barcode tied to the fixture, with one UPDATE per code.
        /// Which codes are used depends on the mode. Mini1200 or Mini1200Ali with IsMesAli uses the
        /// fixture ID as text. The Mini1200 and LYH modes listed in the second test, with IsMesLYH,
        /// use fix.listTrayCode or a dispatch lookup. Any other case uses fix.TrayCode alone.
        /// Mini1200 appears in both of the first two tests, so the IsMesAli branch wins when both
        /// flags are set.
        /// </summary>
        public void WriteFinishToDataBase(FixtureStatus fix)
        {
            string strSql = string.Empty;
            List<string> listTrayCode = new List<string>();
            if ((StartModee == Common.SystemSet.StartMode.Mini1200 || StartModee == Common.SystemSet.StartMode.Mini1200Ali) && _config.IsMesAli)
            {
                // Example: FixtureID 7 produces the single code "7".
                listTrayCode.Add(fix.FixtureID.ToString());
            }
            else if ((StartModee == Common.SystemSet.StartMode.Mini1200 || StartModee == Common.SystemSet.StartMode.Mini1200LYH
                || StartModee == Common.SystemSet.StartMode.Mini1200LYH2 || StartModee == Common.SystemSet.StartMode.MiniLYH
                || StartModee == Common.SystemSet.StartMode.MiniLYH2) && _config.IsMesLYH)
            {
                // A list already cached on the fixture is reused; only a null or empty list
                // triggers the dispatch call, which fills listTrayCode by reference.
                if (fix.listTrayCode == null || fix.listTrayCode.Count == 0)
                {
                    // 从调度获取托盘条码
                    if (!_iFactory.Mini1200GetTrayBarcodeFromDispatch(fix, ref listTrayCode, _config.IsMesLYH))
                    {
                        // If dispatch gives no barcodes, the method returns without touching the
                        // database, so no tray is flagged.
                        return;
                    }
                }
                else
                {
                    // The fixture's own list object is assigned here, so the loop below reads
                    // exactly what is stored on the fixture.
                    listTrayCode = fix.listTrayCode;
                }
            }
            else
            {
                // TrayCode is sent even when null or empty; a null value formats as an empty
                // quoted string in the WHERE clause.
                listTrayCode.Add(fix.TrayCode);
            }

            foreach (string trayCode in listTrayCode)
            {
                // strSql is rebuilt from scratch on each pass, so a statement never carries the
                // previous code's WHERE clause.
                strSql = string.Format("UPDATE sc_barcode_table SET DataReady = '{0}' ", 1);
                strSql += string.Format("WHERE TrayBarCode = '{0}'", EscapeSqlValue_ZWJSignalAndQtManual(trayCode));
                // Each update goes to the database named by the Dpl* settings. An exception from
                // the helper is not caught here and stops the remaining codes.
                Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql);
            }
        }

        /// <summary>
        /// Prepares a value for a single-quoted MySQL literal by doubling backslashes and then
        /// single quotes; for example, a'b\c becomes a''b\\c. A null value passes through as null.
        /// </summary>
        private static string EscapeSqlValue_ZWJSignalAndQtManual(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region 用于MachineCheck模式，判断当前通道判空结果

        public event AutoLineCheckWndDelegate AutoLineCheckWnd;
        #endregion

        #region 发送信号给ZWJ
        /// <summary>
        /// Sends a formation result for the fixture to its cabinet. The cabinet-local fixture index
        /// defaults to 1 and is recomputed only when one cabinet holds several fixtures. The result
        /// array is sized to the channel count per fixture, with nResult in element 0 and zeros
        /// after it, so a channel count of zero makes that assignment throw.
        /// </summary>
        public void SendSignalToZWJ(FixtureStatus fix, Common.Device.PlcType plcType, int nResult = 1)
        {
            byte FixInCabinetIndex = 1;
            int nTotalChlCountEachFix = Config.TotalChlCountEachFix;
            if (Config.OneZwjSomeFix)
            {
                // 一台整机多个夹具, 则整机内夹具的序号需要及时转换
                FixInCabinetIndex = (byte)((fix.FixtureID - 1) % Config.FixCountEachDev + 1);   // 取整后加一，例如第一台整机内有4个夹具，则第五个夹具将会得到1
            }
            int[] nResults = new int[nTotalChlCountEachFix];
            nResults[0] = nResult;
            // The first device ID is cast to byte before it is widened to ushort, so only its low
            // eight bits are sent; for example, 300 becomes 44. The PLC type is likewise narrowed
            // to a byte.
            _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], FixInCabinetIndex, (byte)plcType, false, nResults);
        }
        #endregion

        /// <summary>
        /// Starts the automatic channel check for a fixture. The AutoCheck object is built once per
        /// fixture and kept on fix.AutoCheckWnd. The check parameters are reloaded through
        /// ChlCheckParam.Load on every call, so changes take effect on the next start.
        /// CheckCheckRunning later polls the same object.
        /// </summary>
        private void ChlCheckStartRun(FixtureStatus fix)
        {
            // The first entry's device ID feeds GetProgressCnd, so an empty channel list throws
            // here.
            List<FixtureConfig> listChlCfg = _config.GetChlConfig(fix.FixtureID - 1);
            GetProgressCnd(fix, listChlCfg[0].DevID);
            if (fix.AutoCheckWnd == null)
            {
                fix.AutoCheckWnd = new AutoCheck();
                fix.AutoCheckWnd._autoline = this;
                fix.AutoCheckWnd._config = _config;
                fix.AutoCheckWnd._DeviceType = DeviceType;
            }
            ChlCheckParam checkParam = new ChlCheckParam();
            ChlCheckParam.Load(checkParam);
            fix.AutoCheckWnd._configCheck = checkParam;
            // A fixture that already carries an error does not start a check. The error is handed
            // to the check object as its errCode, which CheckCheckRunning reads back.
            if (!string.IsNullOrWhiteSpace(fix.Errorr))
            {
                fix.AutoCheckWnd.errCode = fix.Errorr;
                return;
            }
            fix.AutoCheckWnd.StartCheck(fix);
        }

        #region 容量输出数据文件
        /// <summary>
        /// Writes the fixture's NDC records into DBF base-data files, BaseDataFileCellCount
        /// channels per file. For each channel and each of the Config.nConnect connection points,
        /// it walks every record and writes one DBF row with cell number, step type, cycle, step,
        /// current, voltage, accumulated capacity and energy, absolute and relative time,
        /// temperature and pressure. The dQdV columns are added in GYS mode with bIsDQDV. It
        /// returns false on any exception, or when an online fixture's NDC file cannot be opened.
        /// </summary>
        private bool ExportT_CellBaseData(FixtureStatus fix)
        {
            try
            {
                // Both flags are set on the shared configuration and stay set after this method
                // returns, so later readers of _config see them as true.
                _config.IsAddCap = true;
                _config.IsAddEng = true;
                List<FixtureConfig> listFixCfg = GetlistFixtureConfig(fix.FixtureID - 1);
                GetTestCount(fix, listFixCfg);
                // The file count is Count / BaseDataFileCellCount + 1 with integer division. For
                // 10 channels and 4 per file, j runs 0..2 and covers channels 0-3, 4-7 and 8-9.
                // For 8 channels j also runs 0..2, and the last block writes no records because
                // every p is past the end.
                for (int j = 0; j < listFixCfg.Count / BaseDataFileCellCount + 1; j++)
                {
                    DbfFile dbfFile = new DbfFile(Encoding.Default);//Encoding.Default 得到的是GB2312编码，多语言这里根据实际需要自己确定编码
                    // Records are written only when the file header could be created; otherwise
                    // this block of channels is skipped.
                    if (CreateBaseDataDBF(fix, j, ref dbfFile))
                    {
                        DbfRecord objDbfRecord = new DbfRecord(dbfFile.Header);
                        objDbfRecord.AllowDecimalTruncate = true;
                        for (int p = j * BaseDataFileCellCount; p < (j + 1) * BaseDataFileCellCount; p++)
                        {
                            // Each channel is written once per connection point. With nConnect =
                            // 2, a channel yields two full passes over its records that differ
                            // only in cell number and voltage source.
                            for (int i = 1; i <= Config.nConnect; i++)
                            {
                                if (p >= listFixCfg.Count)
                                {
                                    // This break leaves only the inner loop; the outer loop keeps
                                    // reaching it until its own range ends.
                                    break;
                                }
                                FixtureConfig ChlCfg = listFixCfg[p];
                                dQdVData oData = new dQdVData();
                                // Channels that EliminationNoStartChl rejects add no rows.
                                if (EliminationNoStartChl(fix, ChlCfg))
                                {
                                    using (var NdcFile = new Common.Ndc.NdcFile())
                                    {
                                        if (!NdcOpen(fix, ChlCfg.Index, NdcFile))
                                        {
                                            // An unreadable NDC file aborts the whole export for
                                            // an online fixture; in other modes that channel is
                                            // simply skipped.
                                            if (fix.Modee == FixtureStatus.Mode.OnLine)
                                            {
                                                return false;
                                            }
                                            continue;
                                        }

                                        Int32 nAllowContinueCount = 0;
                                        // FilterProcess returns the row indexes to keep and sets
                                        // nAllowContinueCount. When that count is 0, the filter is
                                        // ignored and every row is written.
                                        List<UInt32> ilstGoodStepID = FilterProcess(fix, NdcFile, ref nAllowContinueCount);

                                        if (StartModee == Common.SystemSet.StartMode.GYS && _config.bIsDQDV)
                                        {
                                            // dQdV results are computed once per channel file and
                                            // looked up by row index further down.
                                            oData = GetdQdVData(NdcFile, ChlCfg, ilstGoodStepID);
                                        }

                                        ChargeType ecctype = ChargeType.eUndef;//累积容量计算模式
                                        ChargeType ecetype = ChargeType.eUndef;//累积能量计算模式
                                        // Running sums for capacity and energy. The dD-prefixed
                                        // values hold the current step's amount and are folded
                                        // into the totals when the step ID changes.
                                        double dCapSum = 0;
                                        Int64 Intcapsum = 0;
                                        double dDCapSum = 0;
                                        double dEngSum = 0;
                                        Int64 Intengsum = 0;
                                        double dDEngSum = 0;
                                        var dStepID = (UInt32)0;

                                        var tASTime = new DateTime();
                                        // Marks that no row has been written yet, so the first
                                        // row's absolute time becomes the zero point of the
                                        // relative time column.
                                        bool bLasttime = true;

                                        var lastStepID = (uint)0;
                                        var nZeroMark = false;
                                        // The last step ID is read once before the row loop and
                                        // passed to GetStepID for every row.
                                        lastStepID = GetLastStepID(NdcFile, ref nZeroMark);

                                        for (UInt32 i2 = 0; i2 < NdcFile.DataCount(0, 0); i2++)
                                        {

                                            // Rows are addressed from 1 while i2 counts from 0, so
                                            // i2 = 0 seeks row 1. Rows that fail IsOK are skipped
                                            // entirely.
                                            NdcFile.Seek(0, (i2 + 1));
                                            if (!NdcFile.IsOK())
                                            {
                                                continue;
                                            }

                                            //插入记录
                                            if (nAllowContinueCount != 0)
                                            {
                                                // The filter is checked against i2, the zero-based
                                                // row index.
                                                if (!ilstGoodStepID.Contains(i2))     //不包含
                                                {
                                                    continue;
                                                }
                                            }
                                            // On a step change, the previous step's amounts are
                                            // added to the running sums before GetAddCap and
                                            // GetAddEng update them for the new row. dStepID
                                            // starts at 0, so the first row usually also takes
                                            // this path, adding zero amounts.
                                            if (dStepID != NdcFile.StepID())
                                            {
                                                dCapSum += dDCapSum;
                                                Intengsum += Intcapsum;
                                                dEngSum += dDEngSum;
                                            }
                                            dStepID = NdcFile.StepID();
                                            ///获取步次类型
                                            var StepType = (Common.StepType.type)NdcFile.StepType();
                                            Int32 ii = 0;
                                            // Fields are assigned in order as ii counts up from 0,
                                            // so this order has to match the columns that
                                            // CreateBaseDataDBF defined.
                                            int cellNo = GetBaseDataCellNo(fix, ChlCfg, p, i);
                                            objDbfRecord[ii++] = cellNo.ToString();
                                            objDbfRecord[ii++] = GetStepType(StepType);
                                            // Cycle IDs are stored from 0 and written from 1.
                                            var cycle = NdcFile.CycleID() + 1;
                                            objDbfRecord[ii++] = cycle.ToString();
                                            objDbfRecord[ii++] = GetStepID(fix, NdcFile, i2, lastStepID,
                                                NdcFile.DataCount(0, 0)).ToString();
                                            objDbfRecord[ii++] = NdcFile.CurrStr(Common.Unit.UnitIndex.A);
                                            int nVoltSeekNum = 0;
                                            // The voltage seek index is 2 for the second point of
                                            // a two-point channel, the point number itself for
                                            // four points, and 0 otherwise. Example: nConnect = 4
                                            // and i = 3 seek index 3; nConnect = 2 and i = 1 seek
                                            // index 0.
                                            if (Config.nConnect == 2 && i == 2)
                                            {
                                                nVoltSeekNum = 2;
                                            }
                                            else if (Config.nConnect == 4)
                                            {
                                                nVoltSeekNum = i;
                                            }
                                            NdcFile.Seek(nVoltSeekNum, (i2 + 1));
                                            // When the voltage row is missing, the column is left
                                            // unwritten and ii is not advanced, so every later
                                            // value lands one column earlier.
                                            if (NdcFile.IsOK())
                                            {
                                                objDbfRecord[ii++] = NdcFile.VoltStr();
                                            }

                                            // Returns the cursor to index 0 before the capacity
                                            // and energy helpers read from NdcFile.
                                            NdcFile.Seek(0, (i2 + 1));
                                            double dAddCap = 0;
                                            // GetAddCap and GetAddEng update the mode and sums by
                                            // reference, so their state carries from row to row
                                            // within this channel.
                                            dAddCap = GetAddCap(NdcFile, StepType, ref ecctype, ref dCapSum, ref dDCapSum, _config.IsAddCap);
                                            double dAddEng = 0;
                                            dAddEng = GetAddEng(NdcFile, StepType, ref ecetype, ref dEngSum, ref dDEngSum, _config.IsAddEng);


                                            objDbfRecord[ii++] = BTS.ToString(dAddCap);
                                            objDbfRecord[ii++] = BTS.ToString(dAddEng);
                                            objDbfRecord[ii++] = NdcFile.ATimeStr(false);//绝对时间
                                            if (bLasttime == true)
                                            {
                                                tASTime = NdcFile.ATime();
                                                bLasttime = false;
                                            }

                                            // Seconds since the first written row, fractions
                                            // included. A first row at 10:00:00.000 and this row
                                            // at 10:00:05.500 give 5.5.
                                            Double mis = (NdcFile.ATime() - tASTime).TotalMilliseconds / 1000;
                                            objDbfRecord[ii++] = mis.ToString();

                                            // Temperature and pressure are read after seeking
                                            // index 1; if that row is missing, both columns are
                                            // left out.
                                            NdcFile.Seek(1, (i2 + 1));
                                            if (NdcFile.IsOK())
                                            {
                                                // The length limit is the field's current text
                                                // length minus 3, taken before the field is
                                                // overwritten.
                                                var temlength = objDbfRecord[ii].Length - 3;
                                                //判断字段长度是否不符合要求
                                                objDbfRecord[ii++] = JudgeStringLimitLength(GetBaseDataTemp(NdcFile), temlength);

                                                // Pressure is written in every mode except GYSPress.
                                                if (StartModee != Common.SystemSet.StartMode.GYSPress)
                                                {
                                                    int tempInt = GetBaseDataPress(NdcFile);
                                                    objDbfRecord[ii++] = tempInt.ToString();
                                                }
                                            }
                                            if (StartModee == Common.SystemSet.StartMode.GYS && _config.bIsDQDV)
                                            {
                                                // The dQdV value is looked up by the zero-based row
                                                // index. The last two columns of this block are
                                                // always written as "0".
                                                objDbfRecord[ii++] = oData.dicChlDQDV[i2].dQdV.ToString("f6");
                                                objDbfRecord[ii++] = oData.DTCHECK;
                                                objDbfRecord[ii++] = oData.dDQDVStartV.ToString("f4");
                                                objDbfRecord[ii++] = oData.dDQDVStart.ToString("f6");
                                                objDbfRecord[ii++] = oData.dDQDVMaxV.ToString("f4");
                                                objDbfRecord[ii++] = oData.dDQDVMax.ToString("f6");
                                                objDbfRecord[ii++] = oData.dDQDVEndV.ToString("f4");
                                                objDbfRecord[ii++] = oData.dDQDVEnd.ToString("f6");
                                                objDbfRecord[ii++] = oData.dAreaDQDV1.ToString("f4");
                                                objDbfRecord[ii++] = oData.dAreaDQDV2.ToString("f4");
                                                objDbfRecord[ii++] = "0";
                                                objDbfRecord[ii++] = "0";
                                            }
                                            // One DBF record is written per kept row.
                                            dbfFile.Write(objDbfRecord);
                                        }//数据

                                    }//NdcFile
                                }
                            }
                        }
                        dbfFile.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole export: the full text is logged, the message is
                // sent as a tip for the fixture, and false is returned.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Alone, string.Format(Common.Resource.Resource1.Export1Send27, ex.Message));
                return false;
            }
            return true;
        }
        #endregion

        #region 乾泰手动出数
        /// <summary>
        /// Builds the QT upload for a fixture and publishes it. The step file name selects a list
        /// of upload settings from Config.DicUploadParam. QT_Manual_GetTestData fills a
        /// QtUploadData from the NDC files, which is serialized to JSON and then either shown as a
        /// tip in debug mode or sent through RabbitMqProducer. A missing settings list only
        /// produces a tip and still returns true; failed data collection, incomplete RabbitMQ
        /// settings and exceptions return false.
        /// </summary>
        public bool QT_Manual_Analysis(FixtureStatus fix)
        {
            try
            {
                string stepName;
                // Both a failed lookup and a blank step file name stop here.
                if (!GetFixStepFileName(fix, out stepName) || string.IsNullOrWhiteSpace(stepName))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Alone, Common.Resource.Resource.stepFileNameEmpty);
                    return false;
                }

                List<MiniCellConfig.UploadParam> upSettings;
                if (Config.DicUploadParam.TryGetValue(stepName, out upSettings))
                {
                    QtUploadData qtData = new QtUploadData();
                    string errMsg;
                    if (!QT_Manual_GetTestData(fix, qtData, upSettings, out errMsg))
                    {
                        LogFile.LogHit("乾泰手动模式(Qt_Manual)解析上抛时获取测试数据失败: " + errMsg);
                        return false;
                    }
                    string jsonText = JsonConvert.SerializeObject(qtData);

                    // Debug mode never contacts the broker; the JSON only goes to the tip display.
                    if (_config.DebugMode)
                    {
                        string msg = Common.Resource.Resource.SimThrowToDispatchData + ":" + jsonText;
                        SendTip(fix.FixtureID, Common.Log.Leaver.Tip, msg);
                    }
                    else
                    {
                        RabbitMqConfig cfg = Config.RabbitMqCfg;

                        // User, password, host and queue must all be non-blank and the port
                        // non-zero before anything is sent.
                        if (string.IsNullOrWhiteSpace(cfg.UserName) || string.IsNullOrWhiteSpace(cfg.Password) || string.IsNullOrWhiteSpace(cfg.HostName) || string.IsNullOrWhiteSpace(cfg.QueueName) || cfg.Port == 0)
                        {
                            var bo = Common.Resource.Resource.rabbitmqConfigError + Common.Resource.Resource.CancelUpload;
                            // The logged snapshot lists only host, port, queue and user name.
                            LogFile.LogHit("乾泰模式上传时检测到配置错误:" + JsonConvert.SerializeObject(new { cfg.HostName, cfg.Port, cfg.QueueName, cfg.UserName }));
                            SendTip(fix.FixtureID, Common.Log.Leaver.Tip, bo);
                            return false;
                        }

                        // A new producer is built for each upload from the current settings.
                        RabbitMqProducer producer = new RabbitMqProducer(cfg);
                        producer.Produce(jsonText);

                        LogFile.LogHit("乾泰模式上传MES完成, 配置方案:" + stepName + ", 上传数据: " + jsonText);
                    }
                }
                else
                {
                    string msg = Common.Resource.Resource.NotUploadSettings;
                    LogFile.LogHit("乾泰模式上传时获取工步名(" + stepName + ")对应的上传配置方案为空, 将不进行上传.");
                    SendTip(fix.FixtureID, Common.Log.Leaver.Tip, msg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("QT_Manual_Analysis" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the Unix time of the current UTC clock plus five minutes, in seconds, or in
        /// milliseconds when isMinseconds is true. Convert.ToInt64 rounds the double to the nearest
        /// integer with halves going to the even value, so 12.5 seconds gives 12 and 13.5 gives 14.
        /// </summary>
        public static long CurrentTimeStamp(bool isMinseconds = false)
        {
            TimeSpan ts = DateTime.UtcNow.AddMinutes(5) - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(isMinseconds ? ts.TotalMilliseconds : ts.TotalSeconds);
        }

        /// <summary>
        /// Fills uploadData for each started channel of the fixture. For each channel it opens the
        /// NDC file, decodes DBC signals, gathers per-cycle step statistics, turns each matching
        /// upload setting into a QtDataItem, and then fills the header fields, barcode and
        /// TRACE_DATA. The same uploadData is overwritten per channel, so after the loop it holds
        /// what the last fully processed channel wrote. errMsg is empty on success, and a channel
        /// without a barcode is skipped without failing the method.
        /// </summary>
        public bool QT_Manual_GetTestData(FixtureStatus fix, QtUploadData uploadData,
            List<MiniCellConfig.UploadParam> uploadSettings, out string errMsg)
        {
            // One NdcFile variable is reused across channels: the previous file is disposed before
            // a new one is made, and the finally block disposes the last one.
            Common.Ndc.NdcFile NdcFile = null;
            try
            {
                List<FixtureConfig> listFixCfg = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listFixCfg == null)
                {
                    errMsg = "获取夹具通道配置失败.";
                    return false;
                }

                uint nTestID = 0;
                LogFile.LogHit(string.Format("开始对{0}个通道进行数据上传操作.", listFixCfg.Count));

                foreach (FixtureConfig ChlCfg in listFixCfg)
                {
                    if (!EliminationNoStartChl(fix, ChlCfg))
                    {
                        continue;       // 跳过无须测试的通道.
                    }

                    Common.Channel chl = LookForChl(fix.FixtureID, ChlCfg);
                    if (chl == null)
                    {
                        errMsg = "获取通道信息失败!";
                        return false;
                    }

                    NdcFile?.Dispose();
                    NdcFile = new Common.Ndc.NdcFile();

                    // A main NDC path already stored on the fixture takes priority, and the test
                    // ID is then read from the database for this channel. Otherwise the test ID
                    // comes from GetTestID and the path is resolved from it.
                    if (fix.DicMainNdcPath.ContainsKey(ChlCfg.Index))
                    {
                        nTestID = Common.MySql.GetCurrTestID(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        NdcFile.FilePathMain = fix.DicMainNdcPath[ChlCfg.Index];
                    }
                    else
                    {
                        nTestID = GetTestID(fix, ChlCfg);
                        string ndcPath = ""; string ndefPath = "";
                        if (!GetNDCFilePath(chl, nTestID, ref ndcPath, ref ndefPath))
                        {
                            // The error is stored on the fixture as well as returned, so later
                            // state checks see it.
                            errMsg = fix.Errorr = string.Format(Common.Resource.Resource1.getNdcPathErr, chl);
                            SendTip(fix.FixtureID, Common.Log.Leaver.Alone, fix.Errorr);
                            return false;
                        }
                        NdcFile.FilePathMain = ndcPath;
                    }
                    // Called after the path is set and before OpenFile.
                    BTSDALib.BTSData.AddMoveNdcFile(chl, NdcFile);
                    if (!NdcFile.OpenFile(true, false))
                    {
                        errMsg = fix.Errorr = string.Format(Common.Resource.Resource1.chlOpenNdcFailed, ChlCfg.Remark);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Alone, fix.Errorr);
                        Common.LogFile.LogErr(fix.Errorr);
                        return false;
                    }

                    LogFile.LogHit(string.Format("通道{0}完成ndc数据检测.", chl));

                    var stepInf = GetStepInfo(chl);
                    // listStep is a member of this class, not a local, and is passed as it stands.
                    var dbcList = DecodeGetDbcInfo(NdcFile, listStep, chl, stepInf);
                    // The configured signal-name strings are split into names and used to pick the
                    // matching DBC signals, one set for single-cell voltage and one for voltage
                    // range.
                    var filtered = QT_Manual_FielterDbcInfoBySignName(NdcFile, dbcList, QT_ManualSplitDbcSignStr(Config.BmsSingleVoltSignName));
                    var voltRangeSigns = QT_Manual_FielterDbcInfoBySignName(NdcFile, dbcList, QT_ManualSplitDbcSignStr(Config.BmsSingleVoltRangeSignName));
                    LogFile.LogHit(string.Format("读取DBC数据{0}条, 从其中获取DBC单体电压信号{1}条, 获取电压极差信号{2}条.", dbcList.Count, filtered.Count, voltRangeSigns.Count));

                    int stepCount = 0;

                    List<QtDataItem> dataItems = new List<QtDataItem>();

                    // Collects the step numbers that step-based settings target. int.Parse throws
                    // on a non-numeric Step in any such setting, and the outer catch turns that
                    // into a false result.
                    var allSetSteps = uploadSettings.Where(settingsItem => MiniCellConfig.UploadParam.HaveStepNum(settingsItem.ParamType)).Select(settingsItem => int.Parse(settingsItem.Step)).ToList();
                    LogFile.LogHit($"获取需要按工步上传的配置{uploadSettings.Count}条");

                    // Statistics accumulate across cycles and include CC, DC and rest steps,
                    // without aux data.
                    var condition = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    condition.AutolineAccStepCap = true;
                    condition.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.Accumulative;

                    condition.CCStep = true;
                    condition.DCStep = true;
                    condition.RestStep = true;
                    condition.Aux = false;


                    List<Common.Nda.Curve.CycleParam> cycleList = NdcFile.CycleStatisticsEx(condition);
                    // stepCount counts every step of every cycle, rest steps included, before any
                    // filtering. Cycles of 3 and 4 steps give 7, which is written to WORK_STEP.
                    foreach (var cycle in cycleList)
                    {
                        // 统计工步
                        stepCount += cycle.ListStep.Count;
                        foreach (var stepData in cycle.ListStep)
                        {
                            if (stepData.StepTypee == Common.StepType.type.STEP_LAY)
                            {
                                continue; // 跳过静置工步
                            }
                            // Only steps named by some setting go further; an empty allSetSteps
                            // skips every step.
                            if (allSetSteps == null || allSetSteps.Count == 0 || !allSetSteps.Contains(stepData.StepIndex))
                            {
                                continue;
                            }

                            foreach (var settingsItem in uploadSettings)
                            {
                                // 匹配当前工步的配置进行上传操作
                                int setStep;
                                // A setting applies when its Step parses to this step's index. A
                                // setting that is not step-based but has a numeric Step can also
                                // match, yet only the types in this switch add items.
                                if (int.TryParse(settingsItem.Step, out setStep) && setStep == stepData.StepIndex)
                                {
                                    string upValue = string.Empty;
                                    switch (settingsItem.ParamType)
                                    {
                                        case MiniCellConfig.UploadParam.UploadParamType.ChargeCap:
                                            upValue = Common.SystemUnit.ToDisplayValue(stepData.CCap, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                            dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            break;
                                        case MiniCellConfig.UploadParam.UploadParamType.DischargeCap:
                                            upValue = Common.SystemUnit.ToDisplayValue(stepData.DCap, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                            dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            break;
                                        case MiniCellConfig.UploadParam.UploadParamType.ChargeEnergy:
                                            upValue = Common.SystemUnit.ToDisplayValue(stepData.CEng, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                            dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            break;
                                        case MiniCellConfig.UploadParam.UploadParamType.DischargeEnergy:
                                            upValue = Common.SystemUnit.ToDisplayValue(stepData.DEng, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                            dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            break;
                                        case MiniCellConfig.UploadParam.UploadParamType.StepCutOffCurrent:
                                            // The step definition is matched by StepID, while
                                            // settings were matched by StepIndex.
                                            var stepInfo = stepInf.ListStep.Find(stepInfoItem => stepInfoItem.StepID == stepData.StepID);
                                            if (stepInfo != null)
                                            {
                                                // 优先使用终止判断里的
                                                upValue = Common.SystemUnit.ToDisplayValue(stepInfo.Limit.limitCurr, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                            }
                                            else
                                            {
                                                // 无终止判断或数据解析错误, 使用最后一条数据代替
                                                upValue = Common.SystemUnit.ToDisplayValue(stepData.EndCurr, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                            }
                                            dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            break;

                                        case MiniCellConfig.UploadParam.UploadParamType.StepMaxSingleVoltage:
                                            // Adds one item per single-voltage signal. Each value
                                            // is read at the step's end sequence ID, converted to
                                            // base units and then to the configured unit. With no
                                            // matching signals, nothing is added.
                                            foreach (var singleVoltItem in filtered)
                                            {
                                                var singleSignName = singleVoltItem.Key;
                                                var signItem = singleVoltItem.Value;
                                                var unitItem = Unit.GetIndex(signItem.Item3.Unit);
                                                var dataValue = NdcFile.DbcValue(signItem, stepData.EndSeqID);
                                                upValue = Common.SystemUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue(dataValue, unitItem), settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                                dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            }
                                            break;
                                        case MiniCellConfig.UploadParam.UploadParamType.StepMaxSingleVoltRange:
                                            // The range is the maximum minus the minimum of all
                                            // range signals at the step's end, after conversion to
                                            // base units. For example, 3.30, 3.28 and 3.35 give
                                            // 0.07 before display conversion. With no signals, no
                                            // item is added.
                                            List<double> allValueList = new List<double>();
                                            foreach (var signItem in voltRangeSigns)
                                            {
                                                var key = signItem.Key;
                                                var val = signItem.Value;
                                                var realValue = NdcFile.DbcValue(val, stepData.EndSeqID);
                                                allValueList.Add(Common.SystemUnit.ToBaseValue(realValue, Unit.GetIndex(val.Item3.Unit)));
                                            }
                                            if (allValueList.Count > 0)
                                            {
                                                var minVal = allValueList.Min();
                                                upValue = Common.SystemUnit.ToDisplayValue(allValueList.Max() - minVal, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                                dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            }
                                            break;
                                        case MiniCellConfig.UploadParam.UploadParamType.StepEndVolt:
                                            upValue = Common.SystemUnit.ToDisplayValue(stepData.EndVolt, settingsItem.UnitType).ToString(QtUploadData.DoubleFormat);
                                            dataItems.Add(new QtDataItem(settingsItem.ParamType, upValue, unit: Unit.GetUnit(settingsItem.UnitType)));
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    LogFile.LogHit(string.Format("生成{0}条上传数据.", dataItems.Count));

                    var configItemVal = "";
                    configItemVal = QtUploadData.Text(QtUploadData.CustomParam.FACTORYNAME);
                    // Header fields are read from CustomUploadSettings by their text keys and
                    // rewritten for every channel.
                    uploadData.FACTORYNAME = Config.CustomUploadSettings[configItemVal];
                    configItemVal = QtUploadData.Text(QtUploadData.CustomParam.WORKSHOPSECTION);
                    uploadData.WORKSHOPSECTION = Config.CustomUploadSettings[configItemVal];
                    configItemVal = QtUploadData.Text(QtUploadData.CustomParam.LINENAME);
                    uploadData.LINENAME = Config.CustomUploadSettings[configItemVal];
                    configItemVal = QtUploadData.Text(QtUploadData.CustomParam.PROCESSOPERATIONNAME);
                    uploadData.PROCESSOPERATIONNAME = Config.CustomUploadSettings[configItemVal];

                    // The work order is looked up by the fixture's formation name. A missing entry
                    // leaves it empty and logs an error but does not fail the method.
                    if (Config.QT_FormOrderDic.ContainsKey(fix.FormationName))
                    {
                        uploadData.WORK_ORDER = Config.QT_FormOrderDic[fix.FormationName];
                    }
                    else
                    {
                        uploadData.WORK_ORDER = string.Empty;
                        Common.LogFile.LogErr(string.Format("未找到夹具{0}化成名对应工单号!", fix.FixtureID));
                    }

                    // MACHINENAME is filled only while blank, so the first channel to reach this
                    // point decides it for the whole upload. The device remark table, keyed by
                    // server IP, device type and device ID, is tried before the database.
                    if (string.IsNullOrWhiteSpace(uploadData.MACHINENAME))
                    {
                        string devKeyName = string.Format("{0}_{1}_{2}", chl.SvrIP, chl.DevType, chl.DevID);
                        if (_sysConfig.DicDevRemark.ContainsKey(devKeyName))
                        {
                            uploadData.MACHINENAME = _sysConfig.DicDevRemark[devKeyName];
                        }
                        else
                        {
                            uploadData.MACHINENAME = Common.MySql.GetRemark(chl, nTestID);
                        }
                    }

                    // WORK_STEP keeps its previous value when no steps were counted.
                    if (stepCount > 0)
                    {
                        uploadData.WORK_STEP = stepCount.ToString();
                    }

                    var resultBarcode = chl.Barcode;
                    if (string.IsNullOrWhiteSpace(resultBarcode))
                    {
                        // Without a barcode, the channel is skipped: its items are dropped,
                        // fix.Errorr is set, and the method still returns true at the end.
                        if (!GetBatteryCellFinish(fix.FixtureID, ChlCfg, nTestID, ref resultBarcode))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.chlDataNotExist, ChlCfg.Remark);
                            Common.LogFile.LogErr(fix.Errorr);
                            continue;
                        }
                    }
                    // The input and output serial numbers both take the same barcode.
                    uploadData.IN_SN = uploadData.OUT_SN = resultBarcode;

                    // 上抛时间: 当前时间
                    {
                        var upParam = uploadSettings.Find(settingItem => settingItem.ParamType == MiniCellConfig.UploadParam.UploadParamType.EventTime);
                        if (upParam != null)
                        {
                            string upValue = DateTime.Now.ToString(QtUploadData.EventTimeFormat);
                            dataItems.Add(new QtDataItem(upParam.ParamType, upValue));
                        }
                    }

                    // 充电时间: 最后一个循环中最后一条工步的时长
                    {
                        var upParam = uploadSettings.Find(settingItem => settingItem.ParamType == MiniCellConfig.UploadParam.UploadParamType.ChargeTime);
                        if (upParam != null)
                        {
                            // Uses the last cycle and, within it, the last step whose StepIndex
                            // equals that cycle's step count; for a final cycle of 5 steps, that
                            // is the step with index 5. No cycles, or no such step, makes Last()
                            // throw, and the method returns false.
                            var lastCycle = cycleList.Last();
                            var upValue = Common.SystemUnit.ToDisplayValue(lastCycle.ListStep.Where(x => x.StepIndex == lastCycle.ListStep.Count).Last().TotalTime, upParam.UnitType).ToString(QtUploadData.DoubleFormat);

                            dataItems.Add(new QtDataItem(upParam.ParamType, upValue, unit: Unit.GetUnit(upParam.UnitType)));
                        }
                    }

                    // 内阻
                    {
                        var upParam = uploadSettings.Find(settingItem => settingItem.ParamType == MiniCellConfig.UploadParam.UploadParamType.DCIR);
                        if (upParam != null)
                        {
                            // The DCIR value comes from QT_ManualCalcDcir and, unlike the other
                            // items, is not passed through ToDisplayValue here.
                            var dcir = QT_ManualCalcDcir(NdcFile, fix, chl, upParam);
                            var upValue = dcir.ToString(QtUploadData.DoubleFormat);
                            dataItems.Add(new QtDataItem(upParam.ParamType, upValue, unit: Unit.GetUnit(upParam.UnitType)));
                        }
                    }

                    // TRACE_DATA is replaced for every channel with a one-element array, so
                    // earlier channels' items are not kept in the final object.
                    uploadData.TRACE_DATA = new QtBatteryInfo[1];
                    uploadData.TRACE_DATA[0] = new QtBatteryInfo();
                    uploadData.TRACE_DATA[0].SN = resultBarcode;
                    uploadData.TRACE_DATA[0].PARAM_INFO = dataItems.ToArray();
                    LogFile.LogHit("完成上传数据打包.");
                }

                errMsg = string.Empty;
                LogFile.LogHit(string.Format("夹具{0}生成乾泰上传数据完成.", fix.FixtureID));
                return true;
            }
            catch (Exception ex)
            {
                // An exception in any channel ends the whole method, with its message returned as
                // errMsg.
                errMsg = ex.Message;
                LogFile.LogErr(string.Format("乾泰模式(Qt_Manual)生成测试数据{0}异常:{1}", nameof(QT_Manual_GetTestData), ex));
                return false;
            }
            finally
            {
                NdcFile?.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Polls a running channel check. It returns true once the fixture is in CheckRunning and
        /// its AutoCheck reports bFinish. If there is an error code, the code is copied to
        /// fix.Errorr and progress stays where it is; otherwise progress moves to WaitStart and
        /// bChanged is set. It returns false while the check is still running or the fixture is in
        /// another state, leaving bChanged as it was.
        /// </summary>
        private bool CheckCheckRunning(FixtureStatus fix, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.CheckRunning && fix.AutoCheckWnd != null && fix.AutoCheckWnd.bFinish)
            {
                if (fix.AutoCheckWnd != null)
                {
                    if (!string.IsNullOrWhiteSpace(fix.AutoCheckWnd.errCode))
                    {
                        fix.Errorr = fix.AutoCheckWnd.errCode;
                    }
                    else
                    {
                        SaveProgress(fix, FixtureStatus.Progress.WaitStart);
                        bChanged = true;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only Miao1Series mode actually checks the series connection through the factory; every
        /// other mode reports true. The error list filled by the factory is not used here.
        /// </summary>
        private bool GetIsSeriesConnection(FixtureStatus fix)
        {
            if (StartModee != Common.SystemSet.StartMode.Miao1Series) return true;
            List<String> errlist = new List<string>();

            if (!_iFactory.GetIsSeriesConnection(fix, ref errlist))
            {
                return false;
            }
            return true;
        }
    }
}
