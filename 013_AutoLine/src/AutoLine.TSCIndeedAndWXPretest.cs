/*
 * Writes fixture test results to MySQL and runs a contact pretest driven by a test setting from a
 * WCF service. In the TSC modes, ExportIndeedData reads each started channel's data file into one
 * record per non-loop step. GetInsertINdeelDataSql_TSC turns those records into insert statements,
 * and SaveIndeelStatistics_TSC queues them on listStepVolSql under lockSaveStepVolSql for one
 * background thread that executes them; UpdataChlLock_TSC432 separately writes channel lock flags
 * for a tray. In the WX path, WxStatusInfo holds the setting found by CheckTestSetting:
 * SetPreBarcodeByWX assigns or blanks each channel's barcode, SetPrestepfileByWX builds a
 * charge-then-record step, and GetPredictiveDataWX reads each channel's last voltage and hands it
 * to JudgePredictiveVWX, which marks each channel and reports back through the service.
 * SetPreBarcodeByWX acts only after GetStartProcess has set PredictiveType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Common.Resource;
using static Common.SystemSet;
using static Common.Unit;
using Network;
using WCFManager;
using Leaver = Common.Log.Leaver;
using btsTestSetting = Bramedor.BTS.Service.TestSetting; // the WX dispatch WCF contract types (017)
using btsStepSetting = Bramedor.BTS.Service.StepSetting;
using btsChannelStatus = Bramedor.BTS.Service.ChannelStatus;
using Dev = Common.Device;

namespace AutoLine
{
    #region AL公共类

    public partial class AutoLine
    {
        /// <summary>
        /// 批发Mes接口打开程序
        /// </summary>
        public BatMesHelper BatMesHelperIns
        {
            get { return _batMesHelperIns; }
            set { _batMesHelperIns = value; }

        }

        #region 子柜给mes发数据

        /// <summary>
        /// 发送锁定状态
        /// </summary>
        /// <param name="fix">测试架</param>
        private void UpdataChlLock_TSC432(FixtureStatus fix)
        {
            // Every exception is caught and only logged, so a failed lookup or database write
            // leaves the row unchanged and the caller gets no signal.
            try
            {
                // Only the TSC432 start mode writes lock states; every other mode returns before
                // any lookup.
                if (StartModee != StartMode.TSC432)
                {
                    return;
                }
                string traycode = string.Empty;
                string strLockSatus = string.Empty;
                // A tray code already on the fixture is used; only a blank one is looked up
                // through GetTsc132TrayCode by fixture id.
                if (string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    traycode = GetTsc132TrayCode(fix.FixtureID);
                }
                else
                {
                    traycode = fix.TrayCode;
                }

                // Channel configs come from the zero-based fixture index, so fixture 1 reads
                // config 0; each config's device id is mapped through GetZwjDevID before the
                // channel lookup.
                foreach (FixtureConfig chlconfig in this._config.GetChlConfig(fix.FixtureID - 1))
                {
                    ushort devid = GetZwjDevID(fix.FixtureID, chlconfig.DevID);
                    Channel Chl = _client.LookForChl(DeviceType, devid, chlconfig.UnitID, chlconfig.ChlID);
                    // Channels that are not found are skipped without a placeholder, so later
                    // flags shift left: with three configs where the second is missing, the first
                    // locked and the third free, the text is "1,0".
                    if (Chl != null)
                    {
                        if (Chl.Locked)
                        {
                            strLockSatus += "1";
                        }
                        else
                        {
                            strLockSatus += "0";
                        }
                        strLockSatus += ",";
                    }
                }

                // Drops the trailing comma left by the loop; when no channel is found the text
                // stays empty.
                strLockSatus = strLockSatus.TrimEnd(new char[] { ',' });

                // Both values are escaped before being quoted; this row is addressed by tray
                // barcode on the Dpl connection settings, which differ from the SQLDpl settings
                // with port used for the step table.
                string strInsertDpl = string.Format("update sc_barcode_table set FixtureNO_LockChannel = '{0}' where TrayBarcode = '{1}'", EscapeSqlText_TSCIndeedAndWXPretest(strLockSatus), EscapeSqlText_TSCIndeedAndWXPretest(traycode));
                Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strInsertDpl);

            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpdataChlLock_TSC()" + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 转义写入SQL语句的文本
        /// </summary>
        private static string EscapeSqlText_TSCIndeedAndWXPretest(string value)
        {
            // Null is handed back as null, which string.Format in the callers renders as an empty
            // string.
            if (value == null)
            {
                return value;
            }
            // Doubles each backslash and each single quote, as MySQL reads them inside a quoted
            // literal: a'b\c becomes a''b\\c.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 导出工步信息
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private List<TscIndeedData> ExportIndeedData(FixtureStatus fix)
        {
            // Collects every non-loop step of every started channel; any failure on a later
            // channel returns null and discards what earlier channels produced.
            List<TscIndeedData> listData = new List<TscIndeedData>();
            try
            {
                string strBarcode = string.Empty;
                // One NdcFile object serves all channels; FilePathMain is set again for each
                // channel before the file is reopened.
                NdcFile ndc = new NdcFile();

                var filist = GetlistFixtureConfig(fix.FixtureID - 1);
                if (filist == null)
                {
                    // A missing config list returns null before any channel is read.
                    return null;
                }
                foreach (FixtureConfig chlconfig in filist)
                {
                    // Only channels that EliminationNoStartChl accepts are exported; a config with
                    // no live Channel is skipped without error.
                    if (EliminationNoStartChl(fix, chlconfig))
                    {
                        Channel Chl = LookForChl(fix.FixtureID, chlconfig, false);
                        if (Chl != null)
                        {
                            strBarcode = Common.MySql.GetBarcode(Chl);
                            #region ndc相关

                            // A path recorded on the fixture for this channel index is used as is;
                            // otherwise the path is rebuilt from the channel's test id, and a
                            // failure there aborts the whole export.
                            if (fix.DicMainNdcPath.ContainsKey(chlconfig.Index))
                            {
                                ndc.FilePathMain = fix.DicMainNdcPath[chlconfig.Index];
                            }
                            else
                            {
                                uint nTestID = GetTestID(fix, chlconfig);
                                string strFileName = "", strFilePath = "";
                                if (!GetNDCFilePath(Chl, nTestID, ref strFileName, ref strFilePath))
                                {
                                    fix.Errorr = String.Format(Resource1.getNdcPathErr, Chl);
                                    SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                                    return null;
                                }
                                ndc.FilePathMain = strFileName;
                            }
                            // An empty path, however it was obtained, stops the export with a tip
                            // asking for an export first.
                            if (string.IsNullOrWhiteSpace(ndc.FilePathMain))
                            {
                                fix.Errorr = Resource.pleaseExportFirst;
                                SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                                return null;
                            }

                            BTSDALib.BTSData.AddMoveNdcFile(Chl, ndc, null, true);
                            if (!ndc.OpenFile(true, false))
                            {
                                fix.Errorr = String.Format(Resource1.btsAutoResult, chlconfig.Remark);
                                SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                                LogFile.LogErr(fix.Errorr);
                                return null;
                            }
                            #endregion

                            ndc.Seek(0, 1);
                            // Statistics are taken step by step with no cycle grouping, over
                            // constant-current charge, discharge and rest steps, with auxiliary
                            // channels left out and AutolineAccStepCap switched on.
                            NdcFile.CycleStatisticsCnd CycleStatisticsCnd = new NdcFile.CycleStatisticsCnd();
                            CycleStatisticsCnd.AutolineAccStepCap = true;
                            CycleStatisticsCnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.CycleMode_none;
                            CycleStatisticsCnd.CCStep = true;
                            CycleStatisticsCnd.DCStep = true;
                            CycleStatisticsCnd.RestStep = true;
                            CycleStatisticsCnd.Aux = false;

                            List<CycleParam> ListCycleParam = ndc.CycleStatisticsEx(CycleStatisticsCnd);
                            // offsetStep counts the loop steps seen so far in this channel, across
                            // all cycles, so exported numbers close the gaps loops leave: steps 1
                            // CC, 2 LOOP, 3 DC are saved as StepNO 1 and 2.
                            uint offsetStep = 0;
                            foreach (CycleParam cycle in ListCycleParam)
                            {
                                foreach (StepParam step in cycle.ListStep)
                                {
                                    if (step.StepTypee == StepType.type.LOOP)
                                    {
                                        offsetStep++;
                                    }
                                    else
                                    {
                                        TscIndeedData data = new TscIndeedData();
                                        // ChannelNO is one-based from the config index, so index 0
                                        // is saved as channel 1.
                                        data.ChannelNO = chlconfig.Index + 1;
                                        data.FixtureNO = fix.FixtureID;
                                        data.StepNO = step.StepID - offsetStep;
                                        data.StepName = GetStepType(step.StepTypee);
                                        data.Barcode = strBarcode;
                                        data.FormName = fix.FormationName;

                                        // Start and end values come from the step statistics,
                                        // converted to the display unit configured for volt and
                                        // current.
                                        data.StartVoL = SystemUnit.ToDisplayValue(step.StartVolt, DefaultUI.Volt);
                                        data.EndVoL = SystemUnit.ToDisplayValue(step.EndVolt, DefaultUI.Volt);
                                        data.StartCur = SystemUnit.ToDisplayValue(step.StartCurr, DefaultUI.Current);
                                        data.EndCur = SystemUnit.ToDisplayValue(step.EndCurr, DefaultUI.Current);

                                        // The Aux voltages are read again from the data file at
                                        // the step's first and last record numbers, so they can
                                        // differ from the statistics values above.
                                        ndc.Seek(1, step.StartSeqID);
                                        data.StartVoLAux = ndc.Volt(DefaultUI.Volt);
                                        ndc.Seek(1, step.EndSeqID);
                                        data.EndVoLAux = ndc.Volt(DefaultUI.Volt);
                                        listData.Add(data);
                                    }
                                }
                            }
                        }
                    }
                }
                return listData;
            }
            catch (Exception ex)
            {
                // Any exception returns null, the same result as the explicit failures above.
                LogFile.LogErr("ExportIndeedData()" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 保存工步信息到数据库
        /// </summary>
        /// <param name="fix"></param>
        private void SaveIndeelStatistics_TSC(FixtureStatus fix)
        {
            try
            {
                // Only TSC432 and TSC645 save step data, and only when SQLHasMysql is on.
                if (StartModee != StartMode.TSC432 && StartModee != StartMode.TSC645)
                    return;

                if (!_config.SQLHasMysql) return;
                List<TscIndeedData> listData = ExportIndeedData(fix);    //获取需要写入数据库的所有数据

                string tableName = "production_data_imp";

                // The table is created if missing on every call, before the statements are built,
                // so the existence query in GetInsertINdeelDataSql_TSC has a table to read.
                CreateIndeelStatistics_TSC(tableName);
                List<string> strSql = GetInsertINdeelDataSql_TSC(listData, tableName);

                // The writer thread is created once, on the first save, as a background thread;
                // later saves only append to the queue.
                if (_threadSaveStepVol == null)
                {
                    //创建后台线程
                    _threadSaveStepVol = new Thread(RunThreadSaveIndeelDataToTable);
                    _threadSaveStepVol.IsBackground = true;
                    _threadSaveStepVol.Start();
                }

                // Statements are appended under lockSaveStepVolSql, the same lock the writer takes
                // when it drains the queue.
                lock (lockSaveStepVolSql)
                {
                    listStepVolSql.AddRange(strSql);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SaveTSCIndeelStatistics()" + ex.ToString());
            }
        }
        /// <summary>
        /// Creates the step table if absent; its primary key is test name, channel, fixture and
        /// step, and FixtureNO and ChannelNO are unsigned tinyint columns holding 0 to 255. Errors
        /// are only logged.
        /// </summary>
        private void CreateIndeelStatistics_TSC(string strTableName)
        {
            try
            {
                string strCreateSql = "CREATE TABLE IF NOT EXISTS " + strTableName + " ( `FixtureNO` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`ChannelNO` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`StepNO` smallint(5) unsigned DEFAULT '1',`StepName` varchar(40) NOT NULL DEFAULT '',`Barcode` varchar(40) NOT NULL DEFAULT '',`StartVoL` double(11,3) NOT NULL DEFAULT '0',`StartVoLAux` double(11,3) NOT NULL DEFAULT '0',`StartCur` double(11,3) NOT NULL DEFAULT '0',`Start_contact_resistance` double(11,3) NOT NULL DEFAULT '0',`EndVoL` double(11,3) NOT NULL DEFAULT '0',`EndVoLAux` double(11,3) NOT NULL DEFAULT '0',`EndCur` double(11,3) NOT NULL DEFAULT '0',`End_contact_resistance` double(11,3) NOT NULL DEFAULT '0',`test_name` varchar(40) NOT NULL DEFAULT '',`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , PRIMARY KEY(`test_name`,`ChannelNO`,`FixtureNO`,`StepNO`) ) ENGINE = InnoDB;";
                Common.MySqlHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort.ToString(), strCreateSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Builds one insert per record but skips every record whose formation name already has any
        /// row in the table; the check queries the database once per record and runs when
        /// statements are built, not when the writer executes them. Numbers are written unquoted,
        /// text is escaped and quoted, and an exception logs and returns the statements built so
        /// far.
        /// </summary>
        private List<string> GetInsertINdeelDataSql_TSC(List<TscIndeedData> listData, string strTableName)
        {
            List<string> listInsertSql = new List<string>();
            try
            {
                foreach (TscIndeedData item in listData)
                {
                    string sqlSel = "select * from " + strTableName + " where test_name = '" + EscapeSqlText_TSCIndeedAndWXPretest(item.FormName) + "'";
                    if (Common.MySqlHelper.Execute(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort.ToString(), sqlSel, "").Count <= 0)
                    {
                        sqlSel = "insert into " + strTableName + " (FixtureNO,ChannelNO,StepNO,StepName,Barcode,StartVoL,StartVoLAux,StartCur,Start_contact_resistance,EndVoL,EndVoLAux,EndCur,End_contact_resistance,test_name) values (" + item.FixtureNO.ToString() + "," + item.ChannelNO.ToString() + "," + item.StepNO.ToString() + ",'" + EscapeSqlText_TSCIndeedAndWXPretest(item.StepName) + "','" + EscapeSqlText_TSCIndeedAndWXPretest(item.Barcode) + "'," + item.StartVoL.ToString() + "," + item.StartVoLAux.ToString() + "," + item.StartCur.ToString() + "," + item.Start_contact_resistance.ToString() + "," + item.EndVoL.ToString() + "," + item.EndVoLAux.ToString() + "," + item.EndCur.ToString() + "," + item.End_contact_resistance.ToString() + ",'" + EscapeSqlText_TSCIndeedAndWXPretest(item.FormName) + "')";
                        listInsertSql.Add(sqlSel);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listInsertSql;
        }
        /// <summary>
        /// Writer loop: takes queued statements into a local list under the lock, runs them between
        /// START TRANSACTION and COMMIT, and counts a statement as failed only when the helper
        /// returns -1.
        /// </summary>
        private void RunThreadSaveIndeelDataToTable()
        {
            try
            {
                // Refreshes language resources with the configured language before the loop
                // starts.
                BTS.RefreshLanguage(_sysConfig.Language, null, true);
                List<string> listSql = new List<string>();

                while (true)
                {
                    try
                    {
                    if (listStepVolSql.Count > 0)
                    {
                        // Copy and clear happen inside one lock, so each statement queued by
                        // SaveIndeelStatistics_TSC is taken once.
                        lock (lockSaveStepVolSql)
                        {
                            listSql.AddRange(listStepVolSql);
                            listStepVolSql.Clear();
                        }
                    }
                    if (listSql.Count > 0)
                    {
                        Common.MySqlHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort.ToString(), "START TRANSACTION;");

                        List<string> listFailed = new List<string>();
                        foreach (string strSql in listSql)
                        {
                            if (Common.MySqlHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort.ToString(), strSql) == -1)
                            {
                                listFailed.Add(strSql);
                            }
                        }
                        Common.MySqlHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort.ToString(), "COMMIT;");
                        // Failed statements are kept for the next pass.
                        listSql.Clear();
                        listSql.AddRange(listFailed);
                        LogFile.LogHit(string.Format("保存工步电压数据到数据库"));
                    }
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(string.Format("RunThreadSaveIndeelDataToTable {0}", ex.ToString()));
                    }
                    // Polls every 500 ms; an exception in one pass is logged and the loop goes on.
                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                // Reached only when something outside the per-pass try throws, such as the
                // language refresh; the loop then ends.
                LogFile.LogErr(string.Format("RunThreadSaveIndeelDataToTable {0}", ex.ToString()));
            }
        }
        #region WX code（武汉专用）

        /// <summary>
        /// 标记号-托盘信息
        /// </summary>
        public Dictionary<int, WXTrayInfo> DicTrayInfo
        {
            get { return _dicTrayInfo; }
            set { _dicTrayInfo = value; }
        }
        /// <summary>
        /// 订复号-测试信息
        /// </summary>
        public Dictionary<string, btsTestSetting> WxStatusInfo
        {
            get { return _wxStatusInfo; }
            set { _wxStatusInfo = value; }
        }
        /// <summary>
        /// Sets only PredictiveType; the barcode step checks that flag before doing anything.
        /// </summary>
        private void GetStartProcess(FixtureStatus fix)
        {
            fix.PredictiveType = true;//预测
        }
        private void SetPreBarcodeByWX(FixtureStatus fix)
        {
            try
            {
                if (fix.PredictiveType)
                {
                    // FailedNum and the barcode list are reset first, so any early return below
                    // leaves the fixture with no barcodes and zero failures.
                    fix.FailedNum = 0;
                    fix.ListBarcode.Clear();
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    var filist = GetlistFixtureConfig(fix.FixtureID - 1);
                    // Debug mode makes one placeholder barcode per channel config, numbered from
                    // 0, and skips the setting, status and voltage checks.
                    if (Config.DebugMode)
                    {
                        for (int i = 0; i < filist.Count; i++)
                        {
                            BarcodeDefine barcodeinfo = new BarcodeDefine();
                            barcodeinfo.Barcode = "Predictive" + i.ToString();

                            listBarcode.Add(barcodeinfo);
                        }
                    }
                    else
                    {
                        string sKey = string.Empty;
                        // Without a matching test setting the method returns before any barcode is
                        // set, and GetBarcodeFinished is left as it was.
                        if (!CheckTestSetting(fix, out sKey))
                        {
                            return;
                        }

                        SendTip(fix.FixtureID, Leaver.PLC, Resource.checkChlAndBarcodeStatus);
                        List<int> listReverse = new List<int>();
                        // Position i in the config list maps to key i + 1 in BatteryCodes and
                        // Channels, so the service's channel numbers start at 1.
                        for (int i = 0; i < filist.Count; i++)
                        {
                            Channel chl = LookForChl(fix.FixtureID, filist[i], false);
                            BarcodeDefine barcodeinfo = new BarcodeDefine();
                            // Each channel ends with at most one status: a missing code sets
                            // barcodeEmpty, a non-OK service status sets BadChannel, and a voltage
                            // below ReverseVoltage sets PredictiveFailure; each later test runs
                            // only while the barcode is still non-blank.
                            if (WxStatusInfo[sKey].BatteryCodes.ContainsKey(i + 1))
                            {
                                barcodeinfo.Barcode = WxStatusInfo[sKey].BatteryCodes[i + 1];
                            }
                            else
                            {
                                barcodeinfo.Barcode = "";
                                if (chl != null)
                                {
                                    SendTip(fix.FixtureID, Leaver.Me, String.Format(Resource1.chlNoBarcode, chl.devUnitChl_ID_ToString()));
                                    chl.AutoLineStatus = Resource.barcodeEmpty;
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(barcodeinfo.Barcode) && WxStatusInfo[sKey].Channels.ContainsKey(i + 1)
                            && WxStatusInfo[sKey].Channels[i + 1] != btsChannelStatus.OK) // the contract's ChannelStatus has no None: OK is the normal channel
                            {
                                barcodeinfo.Barcode = "";
                                if (chl != null)
                                {
                                    SendTip(fix.FixtureID, Leaver.Me, string.Format(Resource1.chlPoorMarking, chl.devUnitChl_ID_ToString()));
                                    chl.AutoLineStatus = Resource.BadChannel;
                                }
                            }

                            // Only this voltage check counts toward FailedNum and lists the
                            // zero-based index; the comparison uses raw values, while the tip
                            // shows both divided by ten.
                            if (!string.IsNullOrWhiteSpace(barcodeinfo.Barcode) && chl != null && chl.Volt < WxStatusInfo[sKey].ContactSetting.ReverseVoltage)
                            {
                                barcodeinfo.Barcode = "";
                                if (chl != null)
                                {
                                    SendTip(fix.FixtureID, Leaver.Me, string.Format(ResourceN.chlPoorMarking, chl.devUnitChl_ID_ToString(), chl.Volt / 10.0, WxStatusInfo[sKey].ContactSetting.ReverseVoltage / 10));
                                    chl.AutoLineStatus = Resource.PredictiveFailure;
                                }

                                fix.FailedNum++;
                                listReverse.Add(i);
                            }

                            listBarcode.Add(barcodeinfo);
                        }
                        // The tray code also comes from the setting, replacing any code the
                        // fixture had.
                        fix.TrayCode = WxStatusInfo[sKey].TrayCode;
                        // Reverse-voltage failures are saved per fixture: on fixture 3 with
                        // indexes 0 and 5 failing, key ReverseVolNG3 gets "0,5", and an empty
                        // string is written when none fail.
                        string sFailed = string.Join(",", listReverse.ToArray());
                        WriteIni("ReverseVolNG" + fix.FixtureID, sFailed);
                    }
                    //以下为空码的判断，都是空码报警
                    if (CheckIsNullBarcodeAlarm(fix, listBarcode))
                    {
                        return;
                    }
                    // The finished flag is set last, after the barcodes are stored on the fixture
                    // and passed to SetFixBarcode.
                    fix.ListBarcode = listBarcode;
                    SetFixBarcode(fix, listBarcode);
                    fix.GetBarcodeFinished = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetPreBarcodeByWX函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Checks that every step in the setting can be made into a step; only whether CreateStep
        /// returns null is used. atlInfo and isReverse are passed by reference through all
        /// CreateStep calls, so each call sees what earlier ones left, and the first failing step
        /// ends the check with a load-failure tip.
        /// </summary>
        private bool CheckWCFStep(FixtureStatus fix)
        {
            if (Config.DebugMode)
            {
                return true;
            }

            string sKey = string.Empty;
            if (!CheckTestSetting(fix, out sKey))
            {
                return false;
            }

            this.SendTip(fix.FixtureID, Leaver.PLC, Resource.chlDplStep);
            StepAtlPrt atlInfo = new StepAtlPrt();
            bool isReverse = true;
            foreach (btsStepSetting step in WxStatusInfo[sKey].StepSettings)
            {
                StepItem item = new StepItem();
                if (CreateStep(fix, step, sKey, ref atlInfo, ref isReverse) == null)
                {
                    SendTip(fix.FixtureID, Leaver.Err, Resource.loadStepFileFailed);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the pretest step: once the setting and step checks pass, it makes a
        /// constant-current charge followed by a record step, fills missing protection
        /// temperatures, names the file and merges protections. Every failure returns null with a
        /// tip on the fixture, and exceptions are reported the same way.
        /// </summary>
        public Step SetPrestepfileByWX(FixtureStatus fix)
        {
            try
            {
                string sKey = string.Empty;
                this.SendTip(fix.FixtureID, Leaver.PLC, Resource.StartGetPreGetStep);
                if (!CheckTestSetting(fix, out sKey))
                {
                    return null;
                }
                // CheckWCFStep repeats the setting lookup and returns true at once in debug mode.
                if (!CheckWCFStep(fix))
                {
                    return null;
                }

                Step step = new Step();
                // DicStepList is emptied before the device check, so a null return after this
                // point still leaves it empty.
                fix.DicStepList.Clear();
                // Only the first device of the fixture is checked and used for the protection
                // load; its id is narrowed to byte before widening to ushort.
                ushort devID = (byte)fix.ListDevID[0];
                Dev dev = _client.LookForDev(DeviceType, devID);
                if (dev == null)
                {
                    fix.Errorr = string.Format(Resource1.IFactory1Send15, devID);
                    SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                    return null;
                }
                StepAtlPrt atlInfo, atlInfoEx;
                string remark;
                // Protection settings are loaded from the device only in the TSC start mode; other
                // modes start from an empty StepAtlPrt, which only the setting's temperatures
                // below fill.
                if (StartModee == StartMode.TSC)
                {
                    if (!LoadAtlPrt(fix, devID, out atlInfo, out atlInfoEx, out remark))
                    {
                        fix.Errorr = string.Format(Resource1.IFactory1Send15, devID);
                        SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                        return null;
                    }
                }
                else
                {
                    atlInfo = new StepAtlPrt();
                }

                // Debug mode uses fixed literal limits and leaves Remark unset instead of reading
                // the setting.
                if (Config.DebugMode)
                {
                    StepItem pfItem = new StepItem();
                    pfItem.StepTypee = StepType.type.CC_CHARGE;
                    pfItem.Limit = new StepLimitItem();
                    pfItem.Limit.limitCurr = "500";
                    pfItem.Limit.limitTime = "3";
                    pfItem.Prt.recordTime = "1000";
                    pfItem.Prt.prtVoltH = "50000";
                    pfItem.Prt.prtVoltL = "-50000";
                    step.ListStep.Add(pfItem);

                    StepItem pfItem2 = new StepItem();
                    pfItem2.StepTypee = StepType.type.RECORD;
                    step.ListStep.Add(pfItem2);
                }
                else
                {
                    StepItem pfItem = new StepItem();
                    pfItem.StepTypee = StepType.type.CC_CHARGE;
                    pfItem.Limit = new StepLimitItem();
                    // Charge current, charge time and sample interval are copied from the setting
                    // as text via ToString.
                    pfItem.Limit.limitCurr = WxStatusInfo[sKey].ContactSetting.ChargeCurrent.ToString();
                    pfItem.Limit.limitTime = WxStatusInfo[sKey].ContactSetting.ChargeTime.ToString();
                    pfItem.Prt.recordTime = WxStatusInfo[sKey].SampleTime.ToString();
                    // Temperatures from the setting fill only blank fields, so values loaded by
                    // LoadAtlPrt take priority.
                    if (string.IsNullOrWhiteSpace(atlInfo.Atl.Whole.auxPrtTempH))
                    {
                        atlInfo.Atl.Whole.auxPrtTempH = WxStatusInfo[sKey].ProtectTemp.ToString();
                    }
                    if (string.IsNullOrWhiteSpace(atlInfo.Atl.Safe.auxPrtTempUpperFree))
                    {
                        atlInfo.Atl.Safe.auxPrtTempUpperFree = WxStatusInfo[sKey].FireTemp.ToString();
                    }
                    step.ListStep.Add(pfItem);

                    StepItem pfItem2 = new StepItem();
                    pfItem2.StepTypee = StepType.type.RECORD;
                    step.ListStep.Add(pfItem2);

                    step.Remark = WxStatusInfo[sKey].BatteryType;
                }

                string stepFileName = string.Empty;
                // SetStepName gets the index of the last step item, 1 here; if it fails, the name
                // falls back to a fixed prefix plus the two-digit year since 2000, month and day,
                // each zero-padded.
                if (!SetStepName(fix, step.ListStep.Count - 1, step.Remark, true, out stepFileName))
                {
                    stepFileName = string.Format("FC-WX-1-BA-{0:00}{1:00}{2:00}.xml", System.DateTime.Now.Year - 2000, DateTime.Now.Month, DateTime.Now.Day);
                }
                step.StepFileName = stepFileName;
                step.IsRetest = fix.Retest;


                // Protections are merged in a set order: MergeWholePrt for 4S normal device types,
                // then any AtlPrt already on the step, then atlInfo, then the global step
                // protection.
                if (DevType.Is4SNormal(_devType))
                {
                    step.MergeWholePrt(_sysConfig.sysSet);
                }

                if (step.AtlPrt != null)
                {
                    step.MergeAtlPrt(step.AtlPrt, _sysConfig.sysSet);
                }
                step.MergeAtlPrt(atlInfo, _sysConfig.sysSet);
                step.MergeStepGlobalPrt();
                SendTip(fix.FixtureID, Leaver.PLC, Resource.GetPreGetStepFinish);
                return step;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Err, String.Format(Resource1.GetPreStepFailed, ex.ToString()));
                LogFile.LogErr(string.Format("SetPrestepfileByWX 函数异常。异常代码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 用于导出预测试的电压值
        /// </summary>
        /// <param name="fix"></param>
        public void StartPreExportThread(FixtureStatus fix)
        {
            // One export per fixture at a time: a fixture listed in _lstCurrExportFixID gets an
            // error tip and no thread.
            if (_lstCurrExportFixID.Contains(fix.FixtureID))
            {
                SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.Export1Send1, fix.FixtureID));
                return;
            }

            // The formation name changed here is put back by RestoreFormationName in the worker's
            // finally block, whether the export succeeds or throws.
            DisposePretestFormationName(fix);
            // Set before the thread starts, so the flag is already true when this method returns;
            // the worker clears it when it ends.
            fix.IsPretestExporting = true;
            Thread th = new Thread(this.RunPretestExport);
            RefreshLanguage();
            th.IsBackground = true;
            th.Start(fix);
        }

        private void RunPretestExport(object objFix)
        {
            FixtureStatus fix = (FixtureStatus)objFix;
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language, null, true);
                if (fix == null)
                {
                    return;
                }
                fix.PretestExportTime = DateTime.Now;
                fix.IsPretestExporting = true;

                int fixid = GetFixtureID(fix.FixtureID);
                SendTip(fix.FixtureID, Leaver.PLC, string.Format(Resource1.RunPreExport, fixid));

                // Devices are flushed only if the last flush was 10 seconds ago or more; one
                // decision covers all devices, so with the last flush 7 seconds back none is
                // flushed and LastFlushTime keeps its value.
                bool needFlush = (DateTime.Now - fix.LastFlushTime).TotalSeconds >= 10;
                foreach (int devid in fix.ListDevID)
                {
                    if (needFlush)
                    {
                        SendTip(fix.FixtureID, Leaver.Me, String.Format(Resource2.DataIsNotUploaded, fixid, devid));
                        _client.SendFlushDf(DeviceType, (ushort)(byte)devid);
                    }
                }
                if (needFlush)
                {
                    fix.LastFlushTime = DateTime.Now;
                }
                // The upload follows after a fixed one-second pause, whether or not a flush was
                // sent.
                System.Threading.Thread.Sleep(1000);//等下数据保存
                UploadPretestData(fix);
            }
            catch (ThreadAbortException ex)
            {
                // Thread aborts and other errors are only logged, the latter as a hit entry; the
                // finally block still runs.
                LogFile.LogErr("ThreadAbort()" + ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("RunPretestExport {0}", ex.ToString()));
            }
            finally
            {
                RestoreFormationName(fix);
                fix.IsPretestExporting = false;
            }
        }
        /// <summary>
        /// Reads one final voltage per started channel and judges them; SvrDataNotFinish means the
        /// config or data is not ready, and undefine means a channel could not be read or an
        /// exception occurred.
        /// </summary>
        protected FixtureStatus.PredictiveDataResult GetPredictiveDataWX(FixtureStatus fix)
        {
            var filist = GetlistFixtureConfig(fix.FixtureID - 1);
            if (filist == null) return FixtureStatus.PredictiveDataResult.SvrDataNotFinish;

            // Every slot starts at -1, the value JudgePredictiveVWX treats as unread; channels
            // skipped by EliminationNoStartChl or failing the IsOK check keep it.
            double[] PredictiveV = new double[filist.Count];
            for (int i = 0; i < filist.Count; i++)
            {
                PredictiveV[i] = -1;
            }

            if (!IsDataOk(fix, filist))
            {
                return FixtureStatus.PredictiveDataResult.SvrDataNotFinish;
            }


            try
            {
                foreach (FixtureConfig fc in filist)
                {
                    if (EliminationNoStartChl(fix, fc))
                    {
                        Channel chl = LookForChl(fix.FixtureID, fc, false);
                        // A started channel with no Channel object ends the whole read as
                        // undefine, dropping the values read so far.
                        if (chl == null)
                        {
                            SendTip(fix.FixtureID, Leaver.Err, String.Format(Resource1.KBAuto1Send2, fc.Remark));
                            return FixtureStatus.PredictiveDataResult.undefine;
                        }
                        LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", fix.FixtureID, fc.Remark));
                        using (NdcFile ndc = new NdcFile())
                        {
                            // Without a recorded path, FilePathMain is left unset here, and
                            // AddMoveNdcFile is applied before opening.
                            if (fix.DicMainNdcPath.ContainsKey(fc.Index))
                            {
                                ndc.FilePathMain = fix.DicMainNdcPath[fc.Index];
                            }

                            BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);
                            if (!ndc.OpenFile(true, false))
                            {
                                SendTip(fix.FixtureID, Leaver.Err, String.Format(Resource1.Export1Send9, fc.Remark));
                                LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", fc.Remark));
                                return FixtureStatus.PredictiveDataResult.undefine;
                            }

                            // Positions the file at DataCount's result; if the file then reports
                            // not OK, the channel is skipped with a log entry and keeps -1.
                            ndc.Seek(0, ndc.DataCount(0, 0));
                            if (!ndc.IsOK())
                            {

                                LogFile.LogErr(string.Format("导出数据失败，通道{0}打开ndc数据失败", fc.Remark));
                                continue;
                            }
                            // The voltage is read in display units, turned back into base units as
                            // text and parsed into the slot at the channel's Index; when parsing
                            // fails, TryParse writes 0 there, not -1.
                            string volt = SystemUnit.ToBaseValueStr(ndc.Volt(DefaultUI.Volt).ToString(), DefaultUI.Volt);
                            if (!double.TryParse(volt, out PredictiveV[fc.Index]))
                            {
                                SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.PreTestVoltChangeFailed, volt));
                            }
                        }
                    }
                }
                // The array is filled by config Index but judged by list position.
                return JudgePredictiveVWX(fix, filist, PredictiveV);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                //结果出不来
                SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.Export1Send28, ex.Message));
                return FixtureStatus.PredictiveDataResult.undefine;
            }
        }
        protected FixtureStatus.PredictiveDataResult JudgePredictiveVWX(FixtureStatus fix, List<FixtureConfig> listFix, double[] PredictiveV)
        {
            try
            {
                // PredictiveVQual is cleared before judging, but FailedNum is not reset, so
                // failures add to those SetPreBarcodeByWX counted.
                fix.PredictiveVQual.Clear();

                if (Config.DebugMode)
                {
                    // Debug mode accepts 0 to 5000 inclusive, counts every other value, -1
                    // included, as a failure, and returns success without calling the service.
                    int max = 5000;
                    int min = 0;
                    for (int i = 0; i < listFix.Count; i++)
                    {
                        if (PredictiveV[i] >= min && PredictiveV[i] <= max)
                        {
                            fix.PredictiveVQual[i] = true;
                        }
                        else
                        {
                            fix.PredictiveVQual[i] = false;
                            fix.FailedNum++;
                        }
                    }
                    return FixtureStatus.PredictiveDataResult.success;
                }

                string sKey = string.Empty;
                if (!CheckTestSetting(fix, out sKey))
                {
                    return FixtureStatus.PredictiveDataResult.undefine;
                }

                List<int> listFailed = new List<int>();
                // A value passes when it lies between ResultVoltageMin and ResultVoltageMax
                // inclusive.
                for (int i = 0; i < listFix.Count; i++)
                {
                    // Outside debug mode, an unread -1 slot is marked failed but is not counted in
                    // FailedNum, not listed in the ini value and gets no tip.
                    if (PredictiveV[i] == -1)
                    {
                        fix.PredictiveVQual[i] = false;
                    }
                    else if (PredictiveV[i] >= WxStatusInfo[sKey].ContactSetting.ResultVoltageMin && PredictiveV[i] <= WxStatusInfo[sKey].ContactSetting.ResultVoltageMax)
                    {
                        fix.PredictiveVQual[i] = true;
                    }
                    else
                    {
                        fix.PredictiveVQual[i] = false;
                        fix.FailedNum++;
                        Channel chl = LookForChl(fix.FixtureID, listFix[i], false);
                        if (chl != null)
                        {
                            this.SendTip(fix.FixtureID, Leaver.Me, string.Format(ResourceN.PreTestFailed, chl.devUnitChl_ID_ToString(), PredictiveV[i] / 10.0
                                , WxStatusInfo[sKey].ContactSetting.ResultVoltageMin / 10, WxStatusInfo[sKey].ContactSetting.ResultVoltageMax / 10));

                            // The status suffix tells the side: '1' is appended below the minimum,
                            // '2' above the maximum.
                            if (PredictiveV[i] < WxStatusInfo[sKey].ContactSetting.ResultVoltageMin)
                            {
                                chl.AutoLineStatus = Resource.PredictiveFailure + '1';
                            }
                            if (PredictiveV[i] > WxStatusInfo[sKey].ContactSetting.ResultVoltageMax)
                            {
                                chl.AutoLineStatus = Resource.PredictiveFailure + '2';
                            }
                        }
                        listFailed.Add(i);
                    }
                }
                // Failing indexes are stored like the reverse-voltage list, under ResultVolNG plus
                // the fixture id.
                string sFailed = string.Join(",", listFailed.ToArray());
                WriteIni("ResultVolNG" + fix.FixtureID, sFailed);

                // bResult is set true before the call, so the service is told the pretest finished
                // whatever the channel results; those stay in PredictiveVQual, the tips and the
                // ini value.
                bool bResult = false;
                string resultDescription = Resource.pretestFinish;
                bResult = true;//保存预测数据成功
                // The fixture is reported to the service by its mapped cell number from
                // DicFixMapCellNew.
                IWCSInterface.WcfReturnResult result = _WxInterfaceCall.fnGetContactTest(_config.DicFixMapCellNew[fix.FixtureID].ToString(), bResult, resultDescription, _config.WCFDispatchServiceAddress);
                // Any non-success code from the service makes the result undefine, even though the
                // channels were already judged.
                if (!_WxInterfaceCall.IsResultSuccess(result.resultCode))
                {
                    SendTip(fix.FixtureID, Leaver.Err, Resource.uploadPreTestFailed);
                    return FixtureStatus.PredictiveDataResult.undefine;
                }

                SendTip(fix.FixtureID, Leaver.PLC, String.Format(Resource2.uploadPreTestReault, _config.DicFixMapCellNew[fix.FixtureID].ToString(), bResult, resultDescription));
                if (bResult)
                {
                    // On success, BeginRunningStatusTime is backdated by five seconds.
                    fix.BeginRunningStatusTime = DateTime.Now.AddSeconds(-5);
                    return FixtureStatus.PredictiveDataResult.success;
                }
                return FixtureStatus.PredictiveDataResult.PredictiveFailed;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("JudgePredictiveVWX 函数异常。异常代码:{0}", ex.ToString()));
                return FixtureStatus.PredictiveDataResult.undefine;
            }

        }
        #endregion
    }
    #endregion
}
