/*
 * Exchanges per-fixture state and test results with a dispatch database. It uses SQL Server for
 * the QL02_SY and L52 start modes and MySQL otherwise, and finds each fixture's row in
 * form_status_table by machine number and floor number. ResetStartReq clears a pending start flag,
 * and OnTimerGetPutReq polls each fixture's pick/place request and answers it through
 * UpdateGetPutAnswer, which caches the last answer written. UpdateN2Result writes per-channel
 * results into cell_result through one of two insert routines, then calls UpdateN2ExportFinish and
 * marks the fixture finished. Failures set fix.Errorr, send a tip and return false, and string
 * fields such as barcodes, tray codes and machine numbers pass through EscapeSqlValue_N2DplResults
 * before being quoted into SQL.
 */
using Common;
using Interface.LeakRate;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static Common.Log;
using Network;
using Common.Resource;
using System.ServiceModel;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 夹具就绪响应
        /// <summary>
        /// 复位调度启动请求
        /// </summary>
        /// <param name="fix"></param>
        public void ResetStartReq(FixtureStatus fix)
        {
            // Any start mode outside this list returns silently, so only the 而确N20 leak modes,
            // 三拖1化成 and the QH, L52 and C2 project families take part in the start-flag handshake.
            if (StartModee != SystemSet.StartMode.而确N20_LEAK && StartModee != SystemSet.StartMode.而确N20_LEAK_DIAPHRAGM
                && StartModee != SystemSet.StartMode.三拖1化成
                && !SystemSet.IsQHAutoProject(StartModee)
                && !SystemSet.IsL52AutoProject(StartModee)
                && !SystemSet.IsC2AutoProject(StartModee))
            { return; }
            // IsFixOnLine takes a zero-based index, hence FixtureID - 1; fixture 1 is checked as
            // index 0.
            if (!IsFixOnLine(fix.FixtureID - 1)) { return; }

            // Both the configuration switch and the live connection flag must hold before any
            // query; a missing precondition is only logged and no tip reaches the PLC.
            if (!_config.HasMysql)
            {
                LogFile.LogErr("复位调度启动请求时，调度数据库配置未启用勾选");
                return;
            }

            if (!_isDplConnected)
            {
                LogFile.LogErr("复位调度启动请求时，调度数据库未连接");
                return;
            }

            //从调度数据库取数据
            string strSql = "select start_mac from form_status_table where mac_no = '" + EscapeSqlValue_N2DplResults(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
            System.Data.DataView dv = null;
            // The same mode test picks the database engine throughout this file: QL02_SY and L52
            // go to SqlServerHelper, every other mode to MySqlHelper, and both helpers take the
            // same connection settings and SQL text.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
            {
                dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }
            else
            {
                dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }

            // A null view or zero rows means no form_status_table row matches this machine and
            // floor, so the PLC is told and start_mac is left untouched.
            if (dv == null || dv.Count <= 0)
            {
                LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Common.Resource.Resource.AutoLineN20Send8));
                return;
            }

            // Only a start_mac of 1 in the first row is acted on, and it is set back to 0, so a
            // later call reads 0 and does nothing until the flag becomes 1 again. Any other value
            // leaves the database unchanged and sends no tip.
            if (Common.Sql.ParseInt32(dv, 0, "start_mac") == 1)
            {
                //写数据库，开始
                string strSql0 = "update form_status_table set start_mac = 0 where mac_no = '" + EscapeSqlValue_N2DplResults(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                {
                    // ExecuteNonQuery returning -1 is the failure signal used throughout this
                    // file; on failure the PLC gets a tip and the success tip to the PC is
                    // skipped.
                    if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql0) == -1)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, Common.Resource.Resource.AutoLineN20Send9);
                        return;
                    }
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, Common.Resource.Resource.AutoLineN20Send10);
                }
                else
                {
                    if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql0) == -1)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, Common.Resource.Resource.AutoLineN20Send9);
                        return;
                    }
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, Common.Resource.Resource.AutoLineN20Send10);
                }

            }
        }
        #endregion


        #region 写测试结果
        /// <summary>
        /// 将测试结果上传到调度数据库
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool UpdateN2Result(FixtureStatus fix)
        {
            // Steps run in a fixed order: reject an empty result list, write results unless
            // bNoWriteResult is set, then call UpdateN2ExportFinish. Any exception from the
            // helpers lands in the catch, which replaces Errorr with a generic message and logs
            // the full exception text.
            try
            {

                // An empty ListTestResult fails before any database work; this also guarantees
                // that SyInsertDataResult, when reached from here, can index the last element of
                // the list.
                if (fix.ListTestResult.Count == 0)
                {
                    fix.Errorr = Common.Resource.Resource.AutoLineN20Send11;
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                    return false;
                }

                // With bNoWriteResult set, the cell_result writes are skipped but
                // UpdateN2ExportFinish still runs, so the fixture can still be marked finished.
                if (_config.bNoWriteResult)
                {
                    LogFile.LogHit(string.Format("夹具{0} 不写结果到调度数据库", fix.FixtureID));
                }
                else
                {
                    bool isResultSucc = false;
                    // QH SY projects go through SyInsertDataResult, which can target either
                    // engine; all other modes use mysqlInsertDataResult, which calls only
                    // MySqlHelper.
                    if (SystemSet.IsQHAutoProject_SY(StartModee))
                    {
                        isResultSucc = SyInsertDataResult(fix);
                    }
                    else
                    {
                        isResultSucc = mysqlInsertDataResult(fix);
                    }

                    if (!isResultSucc)
                    {
                        // The generic message is set only when the insert routine left Errorr
                        // blank, so a more specific message from the routine, such as the failed
                        // channel and barcode, is kept.
                        if (string.IsNullOrWhiteSpace(fix.Errorr))
                            fix.Errorr = Common.Resource.Resource.insertTestDataToDispatchFail;
                        return false;
                    }
                }

                if (!UpdateN2ExportFinish(fix))
                {
                    if (string.IsNullOrWhiteSpace(fix.Errorr))
                        fix.Errorr = Common.Resource.Resource.AutoLineN20Send20;
                    return false;
                }
                // Set only after the result write, or its skip, and UpdateN2ExportFinish have both
                // succeeded.
                fix.SendResultFinished = true;
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = Common.Resource.Resource.updateTestResultToDispatchExcept;
                LogFile.LogErr("更新测试结果到调度异常：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes one cell_result row per channel that has a barcode, keyed by barcode alone:
        /// earlier rows for that barcode are deleted, a fresh row is inserted, and one barcode is
        /// then read back as a check. index counts channels written; for channels 1 to 4 where
        /// channel 3 has a blank barcode, index ends at 3.
        /// </summary>
        private bool mysqlInsertDataResult(FixtureStatus fix)
        {
            string strTrayId = "";
            string flowType = "";
            // GetTrayIdAndFlowType fills both values by reference; a false return aborts without
            // setting Errorr here, so UpdateN2Result's generic message applies if Errorr is still
            // blank.
            if (!GetTrayIdAndFlowType(fix, ref strTrayId, ref flowType))
                return false;
            if (string.IsNullOrWhiteSpace(strTrayId))
            {
                fix.Errorr = Common.Resource.Resource.AutoLineN20Send12;
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);

                return false;
            }
            // The tray id is stored on the fixture so the following statements, tips and the
            // read-back all use the same value.
            fix.TrayCode = strTrayId;

            //查看表是否存在
            string strSql = "show tables like 'cell_result'";
            // "show tables like" returns one row per matching table name, so zero rows means
            // cell_result is absent and nothing is written.
            if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql).Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.AutoLineN20Send13);
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                return false;
            }

            int index = 0;
            foreach (FormationResult item in fix.ListTestResult)
            {
                // Channels without a barcode get a tip to the DB log, are skipped and are not
                // counted in index.
                if (string.IsNullOrWhiteSpace(item.strBarcode))
                {
                    SendTip(fix.FixtureID, Leaver.DB, string.Format(Common.Resource.Resource2.notWriteToDB, fix.TrayCode, item.ChlNo));
                    continue;
                }

                index++;
                //以前写入的
                string strSql1 = string.Format("select result from cell_result where battery_code ='{0}';", EscapeSqlValue_N2DplResults(item.strBarcode));
                System.Data.DataView dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql1);
                string strSql2 = "";
                // Every existing row with this barcode is deleted before the insert, whatever its
                // tray or channel, so a rewrite leaves one row per barcode.
                if (dv.Count > 0)
                {
                    strSql2 = string.Format("delete from cell_result where battery_code ='{0}';", EscapeSqlValue_N2DplResults(item.strBarcode));
                    if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.AutoLineN20Send14);
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                        return false;
                    }
                }


                //重新写入
                strSql2 = "insert into cell_result(tray_code,battery_code,channel,result,uploadTime) values ('"
                    + EscapeSqlValue_N2DplResults(fix.TrayCode) + "','" + EscapeSqlValue_N2DplResults(item.strBarcode) + "'," + item.ChlNo.ToString() + "," + item.TestResult.ToString()
                    + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";

                // Channel and result go in as unquoted numbers, uploadTime as local time in
                // yyyy-MM-dd HH:mm:ss; a -1 stops the loop, and rows already written for earlier
                // channels stay in the table.
                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)//写入失败
                {
                    fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);

                    return false;
                }
            }

            //校验通道是否顺序写入调度数据库
            string countInDb = "";
            // The check reads back the first result with a barcode, which is the first row the
            // loop wrote, and needs exactly one matching row; zero or several rows fail the upload
            // even though every insert reported success.
            var listInsert = fix.ListTestResult.Where(f => !string.IsNullOrWhiteSpace(f.strBarcode));
            if (listInsert.Count() > 0)
            {
                countInDb = listInsert.ToList()[0].strBarcode;
            }
            else
            {
                // With no barcode at all nothing was written, yet the method returns true after
                // only a tip to the PC.
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, Common.Resource.Resource.noInsertBarcode);
                return true;
            }

            string strSql3 = string.Format("select result from cell_result where battery_code = '{0}'", EscapeSqlValue_N2DplResults(countInDb));
            if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql3).Count == 1)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.AutoLineN21Send6, index));
            }
            else
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.AutoLineN21Send7, strSql3);
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does the same job as mysqlInsertDataResult but keys rows by tray code, barcode and
        /// channel together, and updates a single matching row in place instead of deleting it. In
        /// QL02_SY and L52 modes it also sets the retest flag, loads the step dictionary and, for
        /// each channel written, adds test type, retest marker and resource number to that
        /// channel's row.
        /// </summary>
        private bool SyInsertDataResult(FixtureStatus fix)
        {
            string strTrayId = "";
            string flowType = "";
            if (!GetTrayIdAndFlowType(fix, ref strTrayId, ref flowType))
                return false;


            if (string.IsNullOrWhiteSpace(strTrayId))
            {
                fix.Errorr = Common.Resource.Resource.AutoLineN20Send12;
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);

                return false;
            }
            fix.TrayCode = strTrayId;

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
            {
                // ToUpper makes the match case-insensitive: "no", "No", "NO" and "0" mean a normal
                // test, and any other flow type marks the fixture as a retest.
                if (flowType.ToUpper() == "NO" || flowType.ToUpper() == "0")
                {
                    fix.Retest = false;
                }
                else
                {
                    fix.Retest = true;
                }

                // LoadDictStepFile returns false unless DictStepFile holds an entry for FixtureID
                // - 1, the key read later in the loop when the test type is written.
                if (!LoadDictStepFile(fix))
                {
                    return false;
                }
            }


            //查看表是否存在
            System.Data.DataView dvTableIsExit = null;
            // SQL Server has no SHOW TABLES, so the existence test queries sysobjects by name;
            // either query yields zero rows when cell_result is missing.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
            {
                string strSql_0 = "select *  from  sysobjects where name = 'cell_result';";
                dvTableIsExit = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql_0);
            }
            else
            {
                string strSql_0 = "show tables like 'cell_result'";
                dvTableIsExit = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql_0);
            }
            if (dvTableIsExit.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.AutoLineN20Send13);
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                return false;
            }

            // For QH projects every row of this tray is deleted first, so in the loop below each
            // channel query finds zero rows and takes the plain insert branch.
            if (SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                && !DeleteExistTrayData(fix))
            {
                return false;
            }

            int index = 0;
            foreach (FormationResult item in fix.ListTestResult)
            {
                // Blank barcodes are skipped only outside QH SY modes; in those modes a channel
                // with no barcode is still written with its blank barcode.
                if (!SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee) && string.IsNullOrWhiteSpace(item.strBarcode))
                {
                    SendTip(fix.FixtureID, Leaver.DB, string.Format(Common.Resource.Resource2.notWriteToDB, fix.TrayCode, item.ChlNo));
                    continue;
                }

                index++;
                //以前写入的
                string strSql1 = string.Format("select result from cell_result where tray_code ='{0}' and battery_code ='{1}' and channel='{2}';", EscapeSqlValue_N2DplResults(fix.TrayCode), EscapeSqlValue_N2DplResults(item.strBarcode), item.ChlNo);
                System.Data.DataView dv = null;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql1);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql1);
                }
                // The row count picks the action: more than one match deletes them all and inserts
                // one row, exactly one match is updated in place, and no match is inserted. For
                // example, a retested tray whose channel 5 already has one row gets an UPDATE of
                // result and uploadTime.
                int iResult = dv.Count;

                string strSql2 = "";
                if (iResult > 1)//删除之后进行insert操作
                {
                    strSql2 = string.Format("delete from cell_result where  tray_code ='{0}' and battery_code ='{1}' and channel='{2}';", EscapeSqlValue_N2DplResults(fix.TrayCode), EscapeSqlValue_N2DplResults(item.strBarcode), item.ChlNo);
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource.AutoLineN20Send14);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource.AutoLineN20Send14);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                            return false;
                        }
                    }

                    //重新写入
                    strSql2 = "insert into cell_result(tray_code,battery_code,channel,result,uploadTime) values ('"
                        + EscapeSqlValue_N2DplResults(fix.TrayCode) + "','" + EscapeSqlValue_N2DplResults(item.strBarcode) + "'," + item.ChlNo.ToString() + "," + item.TestResult.ToString()
                        + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";

                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)//写入失败
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);

                            return false;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)//写入失败
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                            return false;
                        }
                    }
                }
                else if (iResult == 1)
                {
                    strSql2 = string.Format("UPDATE cell_result SET result = {0},uploadTime = '{1}' WHERE  tray_code ='{2}' and battery_code = '{3}' and channel='{4}' ",
                        item.TestResult.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSqlValue_N2DplResults(fix.TrayCode), EscapeSqlValue_N2DplResults(item.strBarcode), item.ChlNo.ToString());
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                    {
                        //写入失败
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        //写入失败
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);

                            return false;
                        }
                    }
                }
                else if (iResult == 0)
                {
                    strSql2 = "insert into cell_result(tray_code,battery_code,channel,result,uploadTime) values ('"
                        + EscapeSqlValue_N2DplResults(fix.TrayCode) + "','" + EscapeSqlValue_N2DplResults(item.strBarcode) + "'," + item.ChlNo.ToString() + "," + item.TestResult.ToString()
                        + ",'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)//写入失败
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)//写入失败
                        {
                            fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                            SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                            return false;
                        }

                    }
                }
                else
                {
                    //写入失败
                    fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2NSend1, item.ChlNo, item.strBarcode, item.TestResult);
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                    LogFile.LogErr("执行SQL语句：" + strSql1 + ";查询的结果个数不大于1，不等于1，不等于0");
                    return false;
                }

                #region 额外写入测试类型、复测标记和资源号
                // In QL02_SY and L52 modes a second UPDATE on the same tray, barcode and channel
                // adds BatTestType, NormalRetest as 2 for a retest or 1 otherwise, and the
                // resource id in zyh. It goes through SqlServerHelper directly because only the
                // SQL Server modes enter this block.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                {
                    string reSourceId = string.Empty;
                    int Zyh = 0;
                    // GetResource_ToFixID is called once per channel with only the fixture id as
                    // input; a failure aborts, and channels already written keep their rows.
                    if (!GetResource_ToFixID(fix.FixtureID, ref reSourceId, ref Zyh))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.updateTestResultToDispatchGetResourceNumFail);
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                        return false;
                    }

                    // The step entry stored for this fixture's zero-based index is turned into the
                    // text written to BatTestType.
                    string batType = Common.Step.GetFormationByStepName(fix.DictStepFile[fix.FixtureID - 1]);
                    strSql2 = string.Format("UPDATE cell_result SET BatTestType = '{0}',NormalRetest = {1},zyh = '{2}' WHERE  tray_code ='{3}' and  battery_code = '{4}' and channel='{5}'"
                        , EscapeSqlValue_N2DplResults(batType), fix.Retest ? "2" : "1", EscapeSqlValue_N2DplResults(reSourceId), EscapeSqlValue_N2DplResults(fix.TrayCode), EscapeSqlValue_N2DplResults(item.strBarcode), item.ChlNo.ToString());
                    if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql2) == -1)
                    {
                        fix.Errorr = string.Format(Common.Resource.ResourceN.AutoLineN2Tip1, reSourceId, item.ChlNo, item.strBarcode);
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                        return false;
                    }

                }
                #endregion
            }

            //校验通道是否顺序写入调度数据库
            string countInDb = "";
            int count1 = 0;
            // In QH SY modes the check reads back the last result in the list, which may have a
            // blank barcode because those modes write blanks too; other modes read the first
            // result with a barcode. Either way exactly one row must match tray, barcode and
            // channel.
            if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
            {
                // The list is non-empty when reached from UpdateN2Result, so Count - 1 is at least
                // 0.
                FormationResult fr = fix.ListTestResult[fix.ListTestResult.Count - 1];
                countInDb = fr.strBarcode;
                count1 = fr.ChlNo;
            }
            else
            {
                var listInsert = fix.ListTestResult.Where(f => !string.IsNullOrWhiteSpace(f.strBarcode));
                if (listInsert.Count() > 0)
                {
                    FormationResult fr = listInsert.ToList()[0];
                    countInDb = fr.strBarcode;
                    count1 = fr.ChlNo;
                }
                else
                {
                    // As in the MySQL path, having no barcode means nothing was written, and the
                    // method still returns true.
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, Common.Resource.Resource.noInsertBarcode);
                    return true;
                }
            }
            string strSql3 = string.Format("select result from cell_result where  tray_code ='{0}' and  battery_code = '{1}' and channel='{2}' "
                , EscapeSqlValue_N2DplResults(fix.TrayCode), EscapeSqlValue_N2DplResults(countInDb), count1);
            System.Data.DataView dv2 = null;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
            {
                dv2 = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql3);
            }
            else
            {
                dv2 = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql3);
            }
            // index in the success tip is the number of channels handled by the loop, not a count
            // read from the database.
            if (dv2.Count == 1)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.AutoLineN21Send6, index));
            }
            else
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.AutoLineN21Send7, strSql3);
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 删除数据库中存在的同一个托盘的数据
        /// 目前是测试不合格的托盘重测插满，直接删除之前插入的所有数据
        /// </summary>
        /// <param name="fix">删除托盘已经存在的数据数据</param>
        /// <returns></returns>
        private bool DeleteExistTrayData(FixtureStatus fix)
        {
            // Counts the tray's rows first and issues the DELETE only when some exist, so a tray
            // with no rows costs one query and returns true. After a successful delete, iResult
            // goes into the PC tip along with the tray code.
            try
            {
                string strSql = "select * from cell_result where tray_code = '" + EscapeSqlValue_N2DplResults(fix.TrayCode) + "'";
                System.Data.DataView dv = null;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }

                if (dv.Count > 0)
                {
                    strSql = "delete from cell_result where tray_code = '" + EscapeSqlValue_N2DplResults(fix.TrayCode) + "'";
                    int iResult = -1;
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                    {
                        iResult = SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                    }
                    else
                    {
                        iResult = MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                    }

                    if (iResult == -1)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.cell_resultErr, fix.TrayCode);
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                        return false;
                    }

                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource2.cell_resultErr, fix.TrayCode, iResult));
                }
            }
            catch (Exception ex)
            {
                // This routine catches its own exceptions, so a failed delete gives a
                // tray-specific message and tip instead of UpdateN2Result's generic exception
                // message.
                fix.Errorr = string.Format(Common.Resource.Resource2.cell_resultErr2, fix.TrayCode, ex.Message);
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, fix.Errorr);
                LogFile.LogErr("DeleteExistTrayData Exception" + ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 载入通道对应的工步号，组成字典
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool LoadDictStepFile(FixtureStatus fix)
        {
            // The three strings are shared across iterations and passed by reference, so each
            // GetStepNameAndTestName call starts with whatever the previous channel's call left in
            // them.
            string remark = "";
            string msgTestName = "";
            string remark1 = "";

            // GetChlConfig takes the zero-based fixture index; only channels accepted by
            // EliminationNoStartChl are checked and processed.
            List<FixtureConfig> listChlCfg = Config.GetChlConfig(fix.FixtureID - 1);
            foreach (var item in listChlCfg)
            {
                if (EliminationNoStartChl(fix, item))
                {
                    UInt32 testid = GetTestID(fix, item);
                    // Any accepted channel that LookForChl cannot find fails the whole load, with
                    // a tip naming that channel's Remark.
                    if (LookForChl(fix.FixtureID, item) == null)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Common.Resource.Resource1.loadStepChlNotExit, item.Remark));
                        return false;
                    }

                    GetStepNameAndTestName(fix, item, testid, ref remark, ref msgTestName, ref remark1);
                }
            }

            // The load succeeds only if DictStepFile ends up with an entry for the zero-based
            // fixture index, the key SyInsertDataResult reads when writing the test type.
            if (!fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PLC, Common.Resource.Resource.loadStepNotExit);
                return false;
            }

            return true;
        }
        #endregion

        #region 取放片请求
        /// <summary>
        /// Polls every fixture in _listFistureStatus in list order; the per-fixture overload
        /// catches its own exceptions, so one fixture's error does not stop the others.
        /// </summary>
        private void OnTimerGetPutReq()
        {
            foreach (var item in _listFistureStatus)
            {
                OnTimerGetPutReq(item);
            }
        }

        private void OnTimerGetPutReq(FixtureStatus fix)
        {
            try
            {

                //调试模式下，忽略本轮询
                if (fix.Modee == FixtureStatus.Mode.debug)
                    return;

                // Debug-mode and offline fixtures are skipped before any query, so their
                // get_put_ans is not written.
                if (!IsFixOnLine(fix.FixtureID - 1))
                    return;

                string strSql = "select get_put_req from form_status_table where mac_no = '"
                        + EscapeSqlValue_N2DplResults(GetN2MacID(fix))
                        + "' and floor_no = " + GetN2FloorID(fix).ToString();

                System.Data.DataView dv = null;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                // No matching row means no answer is written this poll; only a log entry and a PLC
                // tip are produced.
                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Common.Log.Leaver.PLC, string.Format(Common.Resource.Resource.AutoLineN20Send15));
                    return;
                }

                // The integer column is cast straight to the enum, so a value matching neither Get
                // nor Put falls to the final branch and is answered Ng.
                N2Define.GetPutReq reqVal = (N2Define.GetPutReq)Common.Sql.ParseInt32(dv, 0, "get_put_req");
                // reqChanged is worked out before the dictionary is overwritten: it is true on a
                // fixture's first poll and whenever the value differs from the previous poll.
                // Because the dictionary is updated before the GetProgressCnd null check, a change
                // seen while that check fails counts as already seen on the next poll.
                bool reqChanged = !_dicGetPutReq.ContainsKey(fix.FixtureID) || _dicGetPutReq[fix.FixtureID] != reqVal;
                _dicGetPutReq[fix.FixtureID] = reqVal;
                // GetProgressCnd supplies the bClose, bOpen and bHaveMaterial flags used below; a
                // null result leaves the answer unwritten for this poll.
                ProgressCnd cnd = GetProgressCnd(fix, 1);
                if (cnd == null) { return; }
                if (reqVal == N2Define.GetPutReq.Get)
                {
                    // A pick request is refused while the fixture is Running, Caliing or
                    // NegaPressCali, and the tip names the current progress.
                    if (fix.Progres != FixtureStatus.Progress.Running
                        && fix.Progres != FixtureStatus.Progress.Caliing && fix.Progres != FixtureStatus.Progress.NegaPressCali)
                    {
                        // A closed fixture is refused, and SendBedOpenClose is sent with true for
                        // its position; the answer can become Allow only on a later poll where cnd
                        // reports bOpen.
                        if (cnd.bClose)
                        {
                            fix.GetPutTip = Common.Resource.Resource.AutoLineN2GetPutTip1;
                            UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Refuse);

                            // client_num is the 1-based device number: with FixCountEachDev 4,
                            // fixture 6 gives (5 / 4) + 1 = 2, and fixtures 1 to 4 give 1.
                            ushort client_num = (ushort)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);

                            LogDplHit(fix.FixtureID, Leaver.DB, Common.Resource.Resource.AutoLineN20Send16);
                            // The position byte is Get3PTTrayIndexInDev plus 1 for the diaphragm
                            // and 三拖1化成 modes, and the floor number for the other listed modes; in
                            // any other mode no command is sent, though the refusal is still
                            // written.
                            if (StartModee == SystemSet.StartMode.而确N20_LEAK_DIAPHRAGM || StartModee == SystemSet.StartMode.三拖1化成)
                            {
                                _client.SendBedOpenClose(DeviceType, client_num, (byte)(Get3PTTrayIndexInDev(fix.FixtureID, client_num) + 1), true);//若设置了夹具允许放置的托盘个数，则按照放置个数进行位置处理
                            }
                            else if (StartModee == SystemSet.StartMode.而确N20_LEAK
                                || SystemSet.IsQHAutoProject(StartModee)
                                || SystemSet.IsL52AutoProject(StartModee)
                                || SystemSet.IsC2AutoProject(StartModee))
                            {
                                _client.SendBedOpenClose(DeviceType, client_num, (byte)GetN2FloorID(fix), true);
                            }

                        }
                        else if (cnd.bOpen)
                        {
                            // An open fixture gets Allow only with material present, otherwise
                            // Refuse; a fixture reported neither open nor closed is also refused.
                            if (!cnd.bHaveMaterial)
                            {
                                fix.GetPutTip = Common.Resource.Resource.AutoLineN2GetPutTip2;
                                UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Refuse);
                            }
                            else
                            {
                                fix.GetPutTip = "";
                                UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Allow);
                            }
                        }
                        else
                        {
                            fix.GetPutTip = Common.Resource.Resource.AutoLineN2GetPutTip3;
                            UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Refuse);
                        }
                    }
                    else
                    {
                        fix.GetPutTip = string.Format(Common.Resource.Resource1.AutoLineN2GetPutTip, FixtureStatus.Text(fix.Progres));
                        UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Refuse);
                    }
                }
                else if (reqVal == N2Define.GetPutReq.Put)
                {
                    // A place request gets Ok only when the fixture is Free; any other progress
                    // gets Ng.
                    if (fix.Progres == FixtureStatus.Progress.Free)
                    {
                        fix.GetPutTip = "";
                        UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Ok);
                    }
                    else
                    {
                        fix.GetPutTip = Common.Resource.Resource.AutoLineN2GetPutTip4;
                        UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Ng);
                    }
                }
                else
                {
                    // For any other request value the answer is Ng on every poll, but the tip and
                    // log happen only when the value changed, so a steady idle value is logged
                    // once; UpdateGetPutAnswer also skips the write while Ng is cached.
                    if (reqChanged)
                    {
                        fix.GetPutTip = Common.Resource.Resource.AutoLineN2GetPutTip5;
                        LogDplHit(fix.FixtureID, Leaver.DB, string.Format(Common.Resource.Resource2.AutoLineN22LogDPT2, (int)N2Define.GetPutAnswer.Ng, N2Define.Text(N2Define.GetPutAnswer.Ng)));
                    }
                    UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.Ng);
                }

                _dicGetPutReq[fix.FixtureID] = reqVal;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region UpdateGetPutAnswer
        /// <summary>
        /// Writes get_put_ans only when the answer differs from the last one successfully written
        /// for this fixture. The cache is updated only after a write succeeds, so a failed write is
        /// retried on the next poll, and the PC log line before the write appears on each attempt.
        /// </summary>
        private void UpdateGetPutAnswer(FixtureStatus fix, N2Define.GetPutAnswer answer)
        {
            if (_dicGetPutStatus.ContainsKey(fix.FixtureID) && _dicGetPutStatus[fix.FixtureID] == answer)
            { return; }
            LogDplHit(fix.FixtureID, Leaver.PC, string.Format(Common.Resource.Resource2.AutoLineN22LogDPT3, (int)answer, N2Define.Text(answer)));
            string strSql = "update form_status_table set get_put_ans = " + ((int)answer).ToString() + " where mac_no = '"
                            + EscapeSqlValue_N2DplResults(GetN2MacID(fix))
                            + "' and floor_no = " + GetN2FloorID(fix).ToString();
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.QL02_SY || _sysConfig.sysSet.StartModee == SystemSet.StartMode.L52)
            {
                if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql) == -1)
                {
                    LogDplHit(fix.FixtureID, Leaver.PLC, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, strSql));
                    return;
                }
                _dicGetPutStatus[fix.FixtureID] = answer;
            }
            else
            {
                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql) == -1)
                {
                    LogDplHit(fix.FixtureID, Leaver.PLC, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, strSql));
                    return;
                }
                _dicGetPutStatus[fix.FixtureID] = answer;
            }
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string EscapeSqlValue_N2DplResults(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example A'1 becomes A''1. Null is returned unchanged, and string concatenation and
            // string.Format then insert it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
