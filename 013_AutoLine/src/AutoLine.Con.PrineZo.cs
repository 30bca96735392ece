/*
 * Writes per-channel test records to a monthly MySQL table and reads the dispatch database to
 * decide how each fixture starts. WriteDataToZENVARENTable creates the month's table, asks
 * GetZENVARENSql for one UPDATE or INSERT per record, appends them under lockZENVARENDataSql to a
 * shared list, and starts RunThreadZENVARENDataTable the first time. That thread drains the list
 * every 500 ms. ZENVAREN_SendResult posts fixture barcodes and results as JSON over HTTP.
 * GetStartInfoFromDplSql reads start_mac and moves the fixture's progress; for value 0 it goes
 * through GetAutoCaliFromSql into GetN2CaliType, which may call GetN2ToolIp and records tool IP to
 * fixture pairs in NegativeIPToFix.
 */
using Network;
using Newtonsoft.Json;
using AutoLine;
using BatMes;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using CATL.MES.CellTest;
using Com.ATL.PIEF;
using Common.Resource;
using Drarira.Mass.Platform;
using Kel.IFactory.Mqtt.Client;
using Interface;
using System.Net.Http;
using RestSharp;
using System.Web.Services.Description;

namespace AutoLine
{
    /// <summary>
    /// 自动线上线系统主动化线程调度
    /// </summary>
    public partial class AutoLine
    {
        #region 属性

        /// <summary>
        /// 用于记录工装夹具的状态
        /// </summary>
        public Dictionary<int, Interface.LeakRate.N2Define.FloorState> DicFloorStatus
        {
            // Returns the live dictionary, not a copy, so changes made by callers alter the floor
            // state that GetStartInfoFromDplSql checks for State_BN.
            get { return _dicFloorStatus; }
        }

        /// <summary>
        /// 用于记录工装治具对应的请求状态
        /// </summary>
        public Dictionary<int, Interface.LeakRate.N2Define.GetPutReq> DicGetPutReq
        {
            get { return _dicGetPutReq; }
            // Assigning replaces the whole dictionary instance; code still holding the previous
            // reference keeps reading the old one.
            set { _dicGetPutReq = value; }
        }

        /// <summary>
        /// 用于记录设备治具老化状态
        /// </summary>
        public Dictionary<int, Interface.LeakRate.N2Define.GetPutAnswer> DicGetPutStatus
        {
            get { return _dicGetPutStatus; }
            set { _dicGetPutStatus = value; }
        }

        /// <summary>
        /// Mes异常情况处理N05,N019（8:N19,16:N05）
        /// </summary>
        public Dictionary<int, FixtureStatus.MesAbnormalType> MesAbnormalStorage
        {
            get { return _mesAbnormalStorage; }
            set { _mesAbnormalStorage = value; }
        }

        #endregion

        #region 数据输出表操作
        /// <summary>
        /// 创建储能数据输出表
        /// </summary>
        /// <param name="strTableName"></param>
        private void CreateZENVARENDataTable(string strTableName)
        {
            // Exceptions are logged and swallowed, so the caller goes on to build and queue SQL
            // even when the table could not be created.
            try
            {
                // The table name is concatenated as given; WriteDataToZENVARENTable passes
                // zenvaren_test_data plus a _yyyyMM suffix. The tinyint(3) unsigned columns dev_no
                // and ch_no hold 0 to 255.
                string strCreateTable = "CREATE TABLE IF NOT EXISTS " + strTableName + " ( `dev_no` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                    "`ch_no` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                    "`barcode` varchar(40) NOT NULL DEFAULT '' ," +
                    "`time` int(10) unsigned NOT NULL DEFAULT '0' ," +
                     "`absolute_time` datetime DEFAULT NULL," +
                     "`step_typ` varchar(40) NOT NULL DEFAULT '' ,`voltage` varchar(40) NOT NULL DEFAULT '' ,`current` varchar(40) NOT NULL DEFAULT '' ,`capacity` varchar(40) NOT NULL DEFAULT '' ,`energy` varchar(40) NOT NULL DEFAULT '' ,";
                // Creates 16 cellVol/cellTemp column pairs. The loops in GetZENVARENSql rely on
                // exactly these names and this range.
                for (int i = 1; i <= 16; i++)
                {
                    strCreateTable += string.Format("`cellVol{0}` varchar(40) NOT NULL DEFAULT '' ,", i); 
                    strCreateTable += string.Format("`cellTemp{0}` varchar(40) NOT NULL DEFAULT '' ,", i);
                }

                // Added after the loop because it is the last column and so takes no trailing
                // comma; the engine clause that follows supplies the closing parenthesis.
                strCreateTable += ("`formationName` varchar(40) NOT NULL DEFAULT ''"); 



                if (_client.SvrVersion >= Common.Version.ServerVersion._2_0_0_12)
                {
                    strCreateTable += (") ENGINE=InnoDB DEFAULT CHARSET=utf8");
                }
                else
                {
                    strCreateTable += (") ENGINE=InnoDB DEFAULT CHARSET=latin1");
                }

                // Only a -1 result from the helper is treated as failure; any other count,
                // including 0, counts as success.
                int nRes = Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd,_config.DplPort, strCreateTable);
                if (nRes == -1)
                {
                    Common.LogFile.LogErr("创建表xnzd_dcir_result失败");
                } 
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
       
        }

        /// <summary>
        /// 上传数据到sql
        /// </summary>
        /// <param name="listtestData"></param>
        private void WriteDataToZENVARENTable(List<TestDataZENVAREN> listtestData)
        {
            try
            {
                // With MySQL disabled nothing runs: no table is created, no SQL is built and the
                // writer thread is never started.
                if (_config.HasMysql == false)
                {
                    return;
                }

                // The _yyyyMM format appends the four-digit year and two-digit month, so each
                // calendar month gets its own table and records written after a month change go to
                // the new one.
                string strTableName = ("zenvaren_test_data" + System.DateTime.Now.ToString("_yyyyMM"));
                // Runs CREATE TABLE IF NOT EXISTS on every call, so a new month's table exists
                // before the existence queries in GetZENVARENSql run against it.
                this.CreateZENVARENDataTable(strTableName);
                // The existence SELECTs inside GetZENVARENSql run synchronously on the caller's
                // thread; only the resulting UPDATE or INSERT statements are deferred to the
                // writer thread.
                List<string> listSql = GetZENVARENSql(listtestData, strTableName);

                // The writer thread is created on the first call that reaches this point and
                // marked as a background thread, so it does not keep the process alive at exit.
                if (this._threadZENVARENData == null)
                {
                    this._threadZENVARENData = new System.Threading.Thread(new System.Threading.ThreadStart(this.RunThreadZENVARENDataTable));
                    this._threadZENVARENData.IsBackground = true;
                    this._threadZENVARENData.Start();
                }

                // listZENVARENDataSql is shared with RunThreadZENVARENDataTable. Adding under the
                // same lock keeps a batch from being cleared while it is half appended.
                lock (lockZENVARENDataSql)
                {
                    listZENVARENDataSql.AddRange(listSql);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("WriteDataToZENVARENTable()" + ex.ToString());
            }
        }

        /// <summary>
        /// 写数据输出表的线程
        /// </summary>
        private void RunThreadZENVARENDataTable()
        {
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language, null, true);
                // Local buffer that outlives each loop pass; statements that fail are put back
                // into it and run again on the next pass.
                List<string> _listTempSaveData = new List<string>();
                while (true)
                {
                    try
                    {
                    // The Count check outside the lock is only a shortcut; copying and clearing
                    // happen inside the lock, so items added between the check and the lock are
                    // still picked up.
                    if (this.listZENVARENDataSql.Count > 0)
                    {
                        lock (this.lockZENVARENDataSql)
                        {
                            // Copy and Clear happen under the same lock, so an AddRange from
                            // WriteDataToZENVARENTable lands wholly before or wholly after the
                            // hand-off and no statement is lost.
                            _listTempSaveData.AddRange(this.listZENVARENDataSql);
                            this.listZENVARENDataSql.Clear();
                        }
                    }
                    // The buffer can be non-empty with no new data, because it still holds
                    // statements that failed on the previous pass.
                    if (_listTempSaveData.Count > 0)
                    {
                        //这里面只能用ExecuteNonQuery执行，因为我用的是多条SQL语句
                        Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, "START TRANSACTION;");
                        // Collects every statement whose execution returned -1 so it can be
                        // retried.
                        List<string> listFailed = new List<string>();
                        foreach (string item in _listTempSaveData)
                        {
                            // Each statement is sent through a separate helper call with the full
                            // connection settings. A -1 result marks it failed.
                            if (Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, item) == -1)
                            {
                                listFailed.Add(item);
                            }
                        }

                        // COMMIT is sent whether or not any statement failed.
                        Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, "COMMIT;");// 添加结束
                        _listTempSaveData.Clear();
                        // The buffer now holds only the failures. For example, if 10 statements
                        // ran and 2 failed, the next pass starts with those 2 plus whatever new
                        // statements arrived. There is no retry limit.
                        _listTempSaveData.AddRange(listFailed);
                        if (listFailed.Count > 0)
                        {
                            Common.LogFile.LogErr(string.Format("RunThreadSaveOutPut {0} statements failed, kept for next pass", listFailed.Count));
                        }
                        Common.LogFile.LogHit(string.Format(string.Format("保存测试数据到数据库")));
                    }
                    }
                    catch (Exception ex)
                    {
                        // The inner catch keeps the loop running. If an exception occurs before
                        // the Clear, the whole buffer stays, and every statement in it, including
                        // ones that already succeeded, runs again on the next pass.
                        Common.LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", ex.ToString()));
                    }
                    // The pause runs after every pass, including after failures, so retries happen
                    // at most about twice per second.
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                // Reached only from code outside the inner try, such as the language refresh or
                // the Sleep. The thread then ends, and because _threadZENVARENData stays non-null,
                // WriteDataToZENVARENTable does not start another one.
                Common.LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue_PrineZo(string value)
        {
            // Null comes back unchanged. When the result is concatenated into SQL it contributes
            // nothing, the same as an empty string.
            if (value == null)
            {
                return value;
            }
            // Doubles backslashes and single quotes so the value fits inside a single-quoted MySQL
            // literal. For example, O'Neil becomes O''Neil and a\b becomes a\\b.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 获取数据输出表Sql语句
        /// </summary>
        /// <param name="listtestData"></param>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        private List<string> GetZENVARENSql(List<TestDataZENVAREN> listtestData, string strTableName)
        {
            // Built before the try so the catch can return the statements finished before an
            // exception; a failure partway through a list drops only the remaining records.
            List<string> listSql = new List<string>();
            try
            {

                //插入之前先查询是否已经存在
                foreach (TestDataZENVAREN itemTestData in listtestData)
                {
                    string strFormationName = EscapeSqlValue_PrineZo(itemTestData.formationName);
                    string strBarCode = EscapeSqlValue_PrineZo(itemTestData.BarCode);
                    string strAbTime = EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.AbTime));
                    string strStepType = EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.StepType));
                    // Convert.ToString formats numbers with the current culture, and the result is
                    // stored as text in varchar columns.
                    string strVolt = EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.Volt));
                    string strCurr = EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.Curr));
                    string strCap = EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.Cap));
                    string strEng = EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.Eng));

                    // A row is identified by formationName, dev_no, ch_no and barcode together.
                    // Dev and Chl are concatenated unquoted as numbers.
                    string strSql = "select * from " + strTableName + " where formationName = '" + strFormationName + "' "
                        + " and dev_no = " + itemTestData.Dev + " and ch_no = " + itemTestData.Chl + " and barcode = '" + strBarCode + "'";

                    // If Execute returns null, reading Count throws. The catch then returns only
                    // the statements built for earlier records.
                    if (Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0) //存在
                    {
                    
                        //存在则需要更新，所以拼接update Sql语句
                        strSql = "update " + strTableName + " set time = " + itemTestData.TestTime + ", absolute_time = '" + strAbTime + "', step_typ = '" + strStepType + "'"
                                        + ", voltage = '" + strVolt + "', current = '" + strCurr + "', capacity = '" + strCap + "', energy = '" + strEng + "'";
                                                           
                        // Only the cell indices present in dicVT are set. For example, with keys 1
                        // to 8, cellVol9 to cellVol16 and cellTemp9 to cellTemp16 keep their
                        // stored values.
                        for (int i = 1; i <= 16; i++)
                        {
                            if (itemTestData.dicVT.ContainsKey(i))
                            {
                                strSql += string.Format(", cellVol{0} = '{1}'", i, EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.dicVT[i].cellVol)));
                                strSql += string.Format(", cellTemp{0} = '{1}'", i, EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.dicVT[i].cellTemp)));
                            }
                        }

                        // Uses the same four-column key as the existence SELECT, so the update
                        // targets exactly the rows that query found.
                        strSql = strSql + " where formationName = '" + strFormationName + "' " 
                        + " and dev_no = " + itemTestData.Dev + " and ch_no = " + itemTestData.Chl + " and barcode = '" + strBarCode + "'";

                    }
                    else  //不存在就走插入SQl语句
                    {
                        //拼接插入的Sql语句
                        strSql = "insert into " + strTableName + " (dev_no,ch_no,barcode,time,absolute_time,step_typ,voltage,current,capacity,energy,";
                        // The column order here must match the value order below: ten fixed
                        // columns, then the 16 vol/temp pairs, then formationName.
                        for (int i = 1; i <= 16; i++)
                        {
                            strSql += (string.Format("cellVol{0},", i));
                            strSql += (string.Format("cellTemp{0},", i));
                        }
                        strSql += "formationName) values (";
                        // The string ends with an opening quote for cellVol1. Each later append
                        // closes one value and opens the next: after energy the text reads
                        // …'energy',' then v1',' then t1',' and so on, so the quote left open
                        // after cellTemp16 is closed by formationName and ').
                        strSql = strSql + itemTestData.Dev + "," + itemTestData.Chl  + ",'" + strBarCode + "'," + itemTestData.TestTime + ",'" + strAbTime + "','" + strStepType + "','"
                                    + strVolt + "','" + strCurr + "','" + strCap + "','" + strEng + "','";
                        for (int i = 1; i <= 16; i++)
                        {
                            if (itemTestData.dicVT.ContainsKey(i))
                            {
                                strSql = strSql + EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.dicVT[i].cellVol)) + "','";
                                strSql = strSql + EscapeSqlValue_PrineZo(Convert.ToString(itemTestData.dicVT[i].cellTemp)) + "','";
                            }
                            else
                            {
                                // A missing index still fills both columns of the pair with empty
                                // strings: the text closes the open quote, writes an empty temp
                                // value and opens the next quote, so the value count stays equal
                                // to the column count.
                                strSql += ("','','");
                            }
                        }

                        // Closes the last quote opened in the loop together with the VALUES
                        // parenthesis.
                        strSql = strSql + strFormationName + "')";
                    }

                    listSql.Add(strSql);
                }
                return listSql;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetZENVARENSql()" + ex.ToString());
                return listSql;
            }
        }
        #endregion

        #region 发送结果
        /// <summary>
        /// 发送结果给调度系统
        /// </summary>
        /// <param name="fix"></param>
        private bool ZENVAREN_SendResult(FixtureStatus fix)
        {
            try
            {
                // In debug mode nothing is sent and the result counts as success.
                if (_config.DebugMode == true)
                {
                    return true;
                }

                string strServerIp = string.Empty;

                AutoTestReq req = new AutoTestReq();

                // Fixture 1 posts to AutoServerIp; any other fixture ID posts to AutoServerIp2.
                if (fix.FixtureID == 1)
                {
                    strServerIp = _config.AutoServerIp;
                }
                else
                {
                    strServerIp = _config.AutoServerIp2;
                }

                req.function = 2;

                // Barcodes and results come from the same ListTestResult in the same order, so
                // index n of each list describes the same cell.
                req.barcode = fix.ListTestResult.Select(p => p.strBarcode).ToList();
                req.result = fix.ListTestResult.Select(p => p.TestResult).ToList().ConvertAll((x) => { return x.ToString(); });

                string strPostInfo = JsonConvert.SerializeObject(req);

                Common.LogFile.LogHit(string.Format("{0}上抛参数为{1}", strServerIp, strPostInfo));

                string strPostBackInfo = Common.Helper.HttpHelper.HttpPostToJsWeb(strServerIp, strPostInfo);

                Common.LogFile.LogHit(string.Format("{0}返回结果为{1}", strServerIp, strPostBackInfo));
                // A null reply from the post makes DeserializeObject throw, and an empty reply
                // yields a null object whose code read throws. The catch turns both into false.
                AutoTestResult tr = JsonConvert.DeserializeObject<AutoTestResult>(strPostBackInfo);
                // Any non-zero code is a rejection. The server's msg is shown to the operator and
                // false is returned.
                if (tr.code != 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource1.sendTestResultFailed,tr.msg));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("ZENVAREN_SendResult()" + ex.ToString());
                return false;
            }
        }
        #endregion

        #region 从调度数置数据库获取工装夹具信息
        /// <summary>
        /// 通过调度数据库判断是否启动
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetStartInfoFromDplSql(FixtureStatus fix)
        {
            // Stays false unless one of the handled start_mac values sets it.
            bool bRes = false;
            try
            {
                // With no dispatch connection the method returns false without querying or sending
                // a tip.
                if (!_isDplConnected)
                {
                    return bRes;
                }

                //调度对于开工底层询问的情况
                if (_dicFloorStatus.ContainsKey(fix.FixtureID) && _dicFloorStatus[fix.FixtureID] == Interface.LeakRate.N2Define.FloorState.State_BN)
                {
                    // State_BN is the state that the start_mac 2 branch passes to
                    // UpdateDplSqlFloorStatus; a floor already in that state is not queried again.
                    return bRes;
                }

                string strSql = string.Format("select start_mac from form_status_table where mac_no = '{0}' and floor_no = {1}", GetN2MacID(fix), GetN2FloorID(fix));

                DataView dv = null;

                // The CylaRen and TelveTro modes read the dispatch database through SQL Server;
                // every other mode uses MySQL.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine_CylaRen ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine_TelveTro)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql, false);
                }

                if (dv == null || dv.Count <= 0)
                {
                    Common.LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource.AutoLineN20Send1));
                    return bRes;
                }

                // Only the first returned row is used.
                int nStartMac = Common.Sql.ParseInt32(dv, 0, "start_mac");
                if (nStartMac == 0) //0：允许启动 mes工步-->非工步  待机 -->工步
                {
                    // For QH auto projects bRes stays false; for all others the result comes from
                    // GetAutoCaliFromSql.
                    if (!Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                    {
                        bRes = GetAutoCaliFromSql(fix);
                    }
                }
                else if (nStartMac == 1) //1：本机电池出炉，物料到位须重新取本机治具清单
                {
                    // Channel protection is reset before the progress change, so the next step
                    // starts with channels that have been reset.
                    this.ClearAwayProtect(fix.FixtureID);
                    // bStopLineNeedle selects whether the fixture goes to StopLineNeedle or
                    // straight to GetBarcode.
                    if (_config.bStopLineNeedle)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.StopLineNeedle, true);
                    }
                    else
                    {
                        SaveProgress(fix, FixtureStatus.Progress.GetBarcode, true);
                    }

                    bRes = true;
                    SetN2StartFinish(fix, true);
                }
                else if (nStartMac == 2)  //2：本机不允许启动，物料到位仍不执行启动程序
                {
                    // No progress change is made; returning true only reports that the query was
                    // handled.
                    UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.State_BN);
                    bRes = true;
                }
                else if (nStartMac == 3) //3：浸液前电流充电校验开启
                {
                    //等待浸液前电流充电校验开启
                    if (string.IsNullOrWhiteSpace(_config.NPFrockIP))
                    {
                        // An empty NPFrockIP is replaced with the loopback address and written
                        // back into the config, so later readers get the same value.
                        _config.NPFrockIP = "127.0.0.1";
                    }
                    string strKey = _config.NPFrockIP;
                    // NegativeIPToFix maps a tool IP to a fixture ID. Assigning by key replaces
                    // any fixture previously mapped to the same IP.
                    NegativeIPToFix[strKey] = fix.FixtureID;
                    SaveProgress(fix, FixtureStatus.Progress.WaitNegaPressCali, true);
                    bRes = true;

                    SetN2StartFinish(fix, true);
                }
                else if (nStartMac == 4)//4、电池进入称重后的流量检查
                {
                    // FRFrockIP gets the same loopback default but is not used further in this
                    // method.
                    if (string.IsNullOrWhiteSpace(_config.FRFrockIP))
                    {
                        _config.FRFrockIP = "127.0.0.1";
                    }
                    SaveProgress(fix, FixtureStatus.Progress.WaitFlowRate, true);
                    bRes = true;
                    SetN2StartFinish(fix, true);
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource1.AutoLineN21Send1, ex.Message));
            }

            // A start_mac outside 0 to 4 leaves bRes false and sends no tip.
            return bRes;
        }

        /// <summary>
        /// 清除保护电压
        /// </summary>
        /// <param name="nFixID"></param>
        private void ClearAwayProtect(int nFixID)
        {
            List<Common.Channel> listChl = new List<Common.Channel>();
            // Fixture IDs are 1-based while GetChlConfig takes a 0-based index, so fixture 1 reads
            // index 0.
            foreach (FixtureConfig fc in _config.GetChlConfig(nFixID - 1))
            {
                Common.Channel chl = LookForChl(nFixID, fc, false);
                if (chl != null)
                {
                    // Channels that LookForChl cannot find, and channels whose WorkTypee is NONE,
                    // are left out of the reset.
                    if (chl.WorkTypee != Common.WorkType.type.NONE)
                    {
                        listChl.Add(chl);
                    }
                }
            }
            SendTip(nFixID, Common.Log.Leaver.Info, string.Format(Resource1.ClearPrt, listChl.Count));
            // The tip before this call reports how many channels the reset covers.
            _client.SendResetChlStatus(listChl, false);

            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine_PCS_ZiDong1 ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Auto_BCDR_RearRadiator ||
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine_PrineZo_PCS)
            {
                // In these three start modes the calling thread blocks for 4 seconds after the
                // reset request.
                System.Threading.Thread.Sleep(4000);
            }
        }

        /// <summary>
        /// 获取是否为自动校准
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetAutoCaliFromSql(FixtureStatus fix)
        {
            try
            {
                string strSql = string.Format("select * from cali_status_newtable where mac_no = '{0}' and floor_no = {1}", GetN2MacID(fix), GetN2FloorID(fix));

                DataView dv = null;
                // The database choice here depends on IsQHAutoProject_SY, unlike
                // GetStartInfoFromDplSql, which tests the CylaRen and TelveTro modes.
                if (Common.SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql, false);
                }

                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }

                // Only cali_status 0 continues to GetN2CaliType; every other value, a missing row
                // or an exception yields false.
                int nCaliStatus = Common.Sql.ParseInt32(dv, 0, "cali_status");
                if (nCaliStatus == 0)
                {
                    return GetN2CaliType(fix);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource1.AutoLineN21Send1, ex.Message));
            }

            return false;
        }

        /// <summary>
        /// 获取托盘编码和流程类型
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strTrayId"></param>
        /// <param name="strFlowType"></param>
        /// <returns></returns>
        private bool GetN2TrayIdAndFlowType(FixtureStatus fix, ref string strTrayId, ref string strFlowType)
        {
            try
            {
                // Reads tray code and battery status from the same dispatch row that
                // GetStartInfoFromDplSql uses.
                string strSql = string.Format("select tray_code,battery_status from form_status_table where mac_no = '{0}' and floor_no = {1}", GetN2MacID(fix), GetN2FloorID(fix));

                DataView dv = null;

                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine_CylaRen ||
                    _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine_TelveTro)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql, false);
                }

                if (dv == null || dv.Count <= 0)
                {
                    Common.LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    fix.Errorr = (string.Format(Resource.AutoLineN20Send2));
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, fix.Errorr);
                    return false;
                }

                // Leading and trailing spaces in tray_code are removed before the value is
                // returned and saved.
                strTrayId = Common.Sql.ParseStr(dv, 0, "tray_code").Trim();

                int nFlowType = Common.Sql.ParseInt32(dv, 0, "battery_status");
                // Statuses 1 and 4 map to flow type NO, 5 and 8 map to YES, and any other value,
                // such as 2 or 3, fails with a tip that shows the number.
                if (nFlowType == 1 || nFlowType == 4)  //开工底层接口状态分为 1 老化中   2 启动失败   3 启动完成  4  静置中  5 回温中   6 回温结束  8 抽检
                {
                    strFlowType = "NO";
                }
                else if (nFlowType == 5 || nFlowType == 8)
                {
                    strFlowType = "YES";
                }
                else
                {
                    fix.Errorr = string.Format(Resource1.AutoLineN21Send2, nFlowType);
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, fix.Errorr);
                    return false;
                }

                // The tray code is saved under the key TrayCode plus the fixture ID only on
                // success; on failure strTrayId may already be set but strFlowType is left as
                // passed in.
                WriteIni(string.Format("TrayCode{0}", fix.FixtureID), strTrayId);
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                fix.Errorr = (string.Format(Resource1.AutoLineN21Send3, ex.Message));
                SendTip(fix.FixtureID, Common.Log.Leaver.OP, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// 获取托盘编码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strTrayId"></param>
        /// <param name="strFlowType"></param>
        /// <returns></returns>
        private bool GetN2TrayToSql(FixtureStatus fix, ref string strTrayId, ref string strFlowType)
        {
            // Queries the test server at _client.SvrIP, not the dispatch database, and matches on
            // the escaped formation name.
            string strSql = "SELECT * FROM `test_note` WHERE test_name = '" + EscapeSqlValue_PrineZo(fix.FormationName) + "'";
            // This method has no try block, so exceptions from the query reach the caller.
            DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql, false);
            if (dv == null || dv.Count <= 0)
            {
                Common.LogFile.LogErr(string.Format("sql语句:{0}, 查询不到数据", strSql));
                fix.Errorr = (string.Format(Resource.queryTrayCodeByFormationNameDataEmpty));
                SendTip(fix.FixtureID, Common.Log.Leaver.OP, fix.Errorr);
                return false;
            }

            // The info column of the first row is taken as the tray code; strFlowType is never
            // assigned here.
            strTrayId = Common.Sql.ParseStr(dv, 0, "info");
            if (string.IsNullOrWhiteSpace(strTrayId))
            {
                Common.LogFile.LogErr(string.Format("sql语句:{0}, 查询字段'info'的值为空", strSql));
                fix.Errorr = (string.Format(Resource.queryTrayCodeByFormationNameValueEmpty));
                SendTip(fix.FixtureID, Common.Log.Leaver.OP, fix.Errorr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取校准信息
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetN2CaliType(FixtureStatus fix)
        {
            bool bRes = false;
            try
            {
                string strSql = string.Format("select * from form_status_table where mac_no = '{0}' and floor_no = {1}", GetN2MacID(fix), GetN2FloorID(fix));

                DataView dv = null;

                if (Common.SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql, false);
                }

                if (dv == null || dv.Count <= 0)
                {
                    Common.LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource.AutoLineN20Send3));
                    return bRes;
                }

                // The tray code is stored on the fixture and saved before its format is checked,
                // so a malformed code is still recorded.
                string strTrayType = Common.Sql.ParseStr(dv, 0, "tray_code");
                fix.TrayCode = strTrayType;
                WriteIni(string.Format("TrayCode{0}", fix.FixtureID), strTrayType);

                // The code must split on '-' into at least 6 parts, and the second part is the
                // tray type. For example, A-FM-1-2-3-4 has 6 parts and type FM.
                string[] lsShipping = strTrayType.Split('-');
                if (lsShipping.Length < 6)
                {
                    string strErr1 = (string.Format(Resource1.AutoLineN21Send4, strTrayType));
                    Common.LogFile.LogErr(strErr1);
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, strErr1);
                    return bRes;
                }

                string strType = lsShipping[1];

                if (strType == "FM")
                {
                    // FM trays wait for calibration; the start is not marked finished here.
                    SaveProgress(fix, FixtureStatus.Progress.WaitCali, true);
                    return true;
                }
                else if (strType == "FY")
                {
                    // Builds a new dictionary without this fixture's entries instead of removing
                    // keys during the foreach, which a Dictionary does not allow while it is being
                    // enumerated.
                    Dictionary<string, int> dictNew = new Dictionary<string, int>();
                    foreach (string strKey in NegativeIPToFix.Keys)
                    {
                        if (NegativeIPToFix[strKey] != fix.FixtureID)
                        {
                            dictNew.Add(strKey, NegativeIPToFix[strKey]);
                        }
                    }

                    // Replaces the shared reference. Any stale IP mapping for this fixture is gone
                    // even if no new IP is found below.
                    NegativeIPToFix = dictNew;

                    string strRockIp = string.Empty;

                    // The first mode is read from _sysConfig and the second from StartModee; in
                    // either mode the configured NPFrockIP is used instead of a database lookup.
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine_SyleRix_GuangDian ||
                        StartModee == Common.SystemSet.StartMode.Auto_VeltaTo_Production)
                    {
                        if (string.IsNullOrWhiteSpace(_config.NPFrockIP))
                        {
                            _config.NPFrockIP = "127.0.0.1";
                        }
                        strRockIp = _config.NPFrockIP;
                    }
                    else
                    {
                        // The bool result is not checked. On failure strRockIp stays empty and the
                        // check below skips the mapping.
                        this.GetN2ToolIp(fix, out strRockIp);
                    }

                    // With an empty IP the method falls through and returns false, and the fixture
                    // is left without any NegativeIPToFix entry.
                    if (!string.IsNullOrWhiteSpace(strRockIp))
                    {
                        NegativeIPToFix[strRockIp] = fix.FixtureID;
                        SaveProgress(fix, FixtureStatus.Progress.WaitNegaPressCali, true);
                        SetN2StartFinish(fix, true);
                        return true;
                    }
                }
                else
                {
                    // Any type other than FM or FY is reported to the operator and returns false.
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource1.UndefTrayType, strType));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource1.AutoLineN21Send5, ex.Message));
            }

            return bRes;
        }

        /// <summary>
        /// 获取治具地址
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetN2ToolIp(FixtureStatus fix, out string cali_tool_ip)
        {
            // Set before the query so every failure path returns an empty IP.
            cali_tool_ip = string.Empty;
            try
            {
                string strSql = string.Format("select * from cali_status_newtable where mac_no = '{0}' and floor_no = {1}", GetN2MacID(fix), GetN2FloorID(fix));

                DataView dv = null;

                if (Common.SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql, false);
                }

                if (dv == null || dv.Count <= 0)
                {
                    Common.LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Common.Log.Leaver.OP, string.Format(Resource.AutoLineN20Send4));
                    return false;
                }

                // The first row's cali_tool_ip is returned as read, without trimming or checking
                // for empty.
                cali_tool_ip = Common.Sql.ParseStr(dv, 0, "cali_tool_ip");
                return true;
            }
            catch (Exception ex)
            {
                // An exception is logged without an operator tip and ends in false with an empty
                // IP.
                Common.LogFile.LogErr(string.Format("从调度数据库获取工装IP信息失败:{0}", ex.Message));
            }

            return false;
        }
        #endregion

    }
}
