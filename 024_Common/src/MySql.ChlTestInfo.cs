/*
 * Reads per-channel test records from a test server's MySQL database: finish status, step log
 * history, test notes, modify count, current ranges, auxiliary channels and parallel channels.
 * Each method builds a SQL string from the device uid (from ValueValidate.MakeDevUid), unit,
 * channel and test ID, runs it through MySqlHelper.Execute and parses the returned DataView with
 * the Sql.Parse helpers. The server version decides which tables are used: from SvrV6_1 on, a
 * suffix from LookForTableName is appended to the history table names, and a blank suffix makes
 * the method return an empty or default result; older servers use the plain table names. Where a
 * test ID of zero is passed or stored, most methods first resolve the current test through
 * GetCurrTestID. Most methods reject devices for which DevType.Is9S is true by calling
 * LogErrDevType and returning an empty value, and GetChlRange writes its results into the Channel
 * it is given.
 */
using Common.Resource;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using Group = System.Tuple<int, string>;

namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// 检查该通道的该试验号是否完成
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns>true:完成 false:未完成</returns>
        public static bool IsFinish(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, UInt32 nTestID)
        {
            // Any exception from the version lookup, the table lookup, the query or the parsing is
            // logged and turned into false, so a false result does not separate "not finished"
            // from "could not be checked".
            try
            {
                string strQuery = string.Empty;
                DataView dataView;
                // Used only in log messages; device 3, unit 1, channel 5 gives "3-1-5".
                string strChlInfo = $"{sDevID}-{btUnitID}-{nChlID}";
                string strTableSuffix = string.Empty;
                // Only servers at SvrV6_1 or later need a suffix; older ones keep strTableSuffix
                // empty, so the query reads the plain bts_dfdata_finish table.
                if ((int)GetSvrVersion(strSvrIP) >= (int)Version.ServerVersion.SvrV6_1)
                {
                    strTableSuffix = LookForTableName(strSvrIP, (Common.DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strTableSuffix))//当作没找到，返回false
                    {
                        LogFile.LogErr(string.Format(Common.Resource.Resource1.Export1Send18, strChlInfo));
                        return false;
                    }
                }
                // Counts rows for this exact channel and test whose finish_status is 106; one
                // matching row is enough for the channel to count as finished.
                strQuery = "select COUNT(test_id) from bts_dfdata_finish" + strTableSuffix +
                    " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + "" +
                    " and unit_id = " + btUnitID +
                    " and chl_id = " + nChlID +
                    " and test_id = " + nTestID +
                    " and finish_status = 106";//完成的状态根据需求修改
                dataView = MySqlHelper.Execute(strSvrIP, strQuery);
                if (dataView.Count < 0)
                {
                    LogFile.LogErr(string.Format(Common.Resource.Resource1.Export1Send18, strChlInfo));
                    return false;
                }
                else
                {
                    // A count of zero falls through to the final return false.
                    if (Sql.ParseInt32(dataView, 0, "COUNT(test_id)") > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Has the shape of the AsyncMySqlHandler delegate, so GetChlProInfo can start the query
        /// with BeginInvoke and wait on it with a timeout.
        /// </summary>
        private static DataView AsyncMySqlExecute(string strIP, string strSql)
        {
            return MySqlHelper.Execute(strIP, strSql);
        }
        /// <summary>
        /// 获取通道状态变化历史列表
        /// true：执行步骤、工步号、时间、工步电压、工步电流
        /// false：执行步骤、工步号、时间、工步电压、工步电流
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        public static List<Tuple<int, string>> GetChlProInfo(string strSvrIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID = 0)
        {
            // 9S devices are not supported here; the call is logged and an empty list is returned.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return new List<Tuple<int, string>>();
            }

            List<Group> resultlist = new List<Group>();
            string strQuery = string.Empty;
            // On SvrV6_1 and later, strQuery first holds the table suffix and is then rebuilt into
            // the full query; a blank suffix means no history table is known, so the empty list is
            // returned.
            if ((int)GetSvrVersion(strSvrIP) >= (int)Version.ServerVersion.SvrV6_1)
            {
                strQuery = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strQuery))
                {
                    return resultlist;
                }
            }
            // Rows are sorted by seq_id ascending, and the returned list keeps that order because
            // entries are appended in sequence.
            strQuery = "SELECT * FROM h_log_mid" + strQuery + " WHERE ";
            strQuery += " dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strQuery += " AND unit_id = " + btUnitID + " AND chl_id= " + nChlID + " And test_id= " + nTestID;
            strQuery += " order by seq_id ASC;";
            // The query runs on a separate delegate thread and the caller waits at most 5000 ms;
            // on timeout nothing is read from the delegate and an empty list is returned after
            // logging.
            AsyncMySqlHandler task = new AsyncMySqlHandler(AsyncMySqlExecute);
            IAsyncResult result = task.BeginInvoke(strSvrIP, strQuery, null, null);
            if (result.AsyncWaitHandle.WaitOne(1000 * 5))
            {
                DataView dataView = task.EndInvoke(result);
                List<LogCodeData> listData = new List<LogCodeData>();
                for (int i = 0; i < dataView.Count; i++)
                {
                    LogCodeData logCode = new LogCodeData();
                    string strLog = string.Empty;
                    // In h_log_mid the test_ir column holds the log code, which is the key into
                    // the DevLog table for this device type.
                    uint logCodeID = Sql.ParseUInt32(dataView, i, "test_ir");
                    ulong nEngChg = Sql.ParseUInt64(dataView, i, "test_engchg");
                    ulong nEngDchg = Sql.ParseUInt64(dataView, i, "test_engdchg");
                    int nVol = Sql.ParseInt32(dataView, i, "test_vol");
                    int nCurr = Sql.ParseInt32(dataView, i, "test_cur");
                    int nStepID = Sql.ParseInt32(dataView, i, "step_id");
                    logCode.SteqID = nStepID;
                    // A known code is rendered as Chinese text from the row's charge energy,
                    // discharge energy, voltage and current. The current is divided by 10 with
                    // integer division, so 1234 becomes 123. The remaining arguments are fixed
                    // values.
                    if (DevLog.GetInstance((DevType.type)btDevType).DicLogs.ContainsKey(logCodeID))
                    {
                        strLog = DevLog.GetInstance((DevType.type)btDevType).DicLogs[logCodeID].Text(logCodeID,
                            SysConfigParam.Language_Tpye.Chinese
                            , nEngChg, nEngDchg, nVol, nCurr/10
                            , true, WorkType.type.WorkStandby, SystemSet.StartMode.cm_Immediatly
                        );
                        logCode.strLog = strLog;
                        logCode.logLeaver = DevLog.GetInstance((DevType.type)btDevType).DicLogs[logCodeID].LogLeaverr;
                    }
                    else
                    {
                        // An unknown code becomes the undefineLog resource text followed by the
                        // code in hex, for example code 255 gives "…：0xFF", with level NONE.
                        strLog = string.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog,logCodeID);
                        logCode.strLog = strLog;
                        logCode.logLeaver = DevLogItem.LogLeaver.NONE;
                    }

                    listData.Add(logCode);
                }

                // Only entries whose level is DEBUG_0 or higher in the LogLeaver enum order are
                // returned, each as a (step ID, text) pair.
                foreach (var item in listData)
                {
                    if (item.logLeaver >= DevLogItem.LogLeaver.DEBUG_0)
                    {
                        Tuple<int, string> group = new Tuple<int, string>(item.SteqID, item.strLog);
                        resultlist.Add(group);
                    }
                }
            }
            else
            {
                LogFile.LogErr($"查询数据库sql:{strQuery};超时，不再继续查询");
            }
            return resultlist;
        }
        /// <summary>
        /// 获取通道备注信息
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nModifyIndex"></param>
        /// <returns></returns>
        public static TestNoteChlInfo GetTestNoteChlInfo(Channel chl, int nModifyIndex = -1)
        {
            // Passes the channel's own server IP, identifiers and TestID; a stored TestID of zero
            // makes the overload look up the current test.
            return GetTestNoteChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, nModifyIndex);
        }

        public static TestNoteChlInfo GetTestNoteChlInfo(string strSvrIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID = 0, int nModifyIndex = -1)
        {
            TestNoteChlInfo resultData = new TestNoteChlInfo();
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return resultData;
            }

            // A test ID of zero stands for the channel's current test and is resolved before any
            // table is chosen.
            if (nTestID == 0)
            {
                nTestID = MySql.GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }

            var svrVersion = MySql.GetSvrVersion(strSvrIP);
            // Servers from SvrV6_1 on are handled entirely by GetTestNoteChlInfoPlus. That path
            // returns without the remark lookup at the end of this method, so RemarkBlob keeps its
            // default there.
            if (svrVersion >= Version.ServerVersion.SvrV6_1)//V610
            {
                return GetTestNoteChlInfoPlus(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex, svrVersion);
            }

            string strQuery = "select test_name,step_name,";
            // Device type values from 0x16 upward store the batch number in batch_no. Lower values
            // store it in testBatch_no, which is aliased to batch_no so the parsing below reads
            // one column name in both cases.
            if (btDevType >= 0x16)
            {
                strQuery += " batch_no ";
            }
            else
            {
                strQuery += " testBatch_no as batch_no ";
            }

            strQuery += " from test_note where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strQuery += " and unit_id = " + btUnitID;
            strQuery += " and chl_id = " + nChlID;
            strQuery += " and test_id = " + nTestID;
            // Rows come back in pair_id order, and the row to use is chosen from this order below.
            strQuery += " order by pair_id asc";

            DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);
            if (dataView != null && dataView.Count > 0)
            {
                int nCount = dataView.Count;
                // By default the last row is used; an nModifyIndex from 1 to Count-1 selects row
                // nModifyIndex-1. With 4 rows, nModifyIndex 2 reads row 1, while -1, 0 or 4 and
                // above read row 3.
                int nConcat = nCount - 1;
                if (nModifyIndex > 0 && nModifyIndex < nCount)
                {
                    nConcat = nModifyIndex - 1;
                }
                resultData.SN = Utf8ToUnicode(Sql.ParseStr(dataView, nConcat, "batch_no"), svrVersion);
                resultData.FormationName = Sql.ParseStr(dataView, nConcat, "test_name");
                string strTmep = Sql.ParseStr(dataView, nConcat, "step_name");
                // Step names that contain ".xml" or ".csv" in any letter case are decoded as UTF-8
                // for this server version; all others are decoded from GBK.
                if ((strTmep.ToLower().IndexOf(".xml") >= 0)
                    || (strTmep.ToLower().IndexOf(".csv") >= 0))
                {
                    resultData.StepName = Utf8ToUnicode(strTmep, svrVersion);
                }
                else
                {
                    resultData.StepName = StrChg.GbkToUnicode(strTmep);
                }
            }
            // The remark is fetched even when no note row was found, so RemarkBlob can be set
            // while SN, FormationName and StepName stay empty.
            string strOutRemark;
            GetOutRemark(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, out strOutRemark);
            resultData.RemarkBlob = strOutRemark;
            return resultData;
        }


        private static TestNoteChlInfo GetTestNoteChlInfoPlus(string strSvrIP, Byte btDevType, UInt16 sDevID, Byte btUnitID, int nChlID, UInt32 nTestID, int nModifyIndex, Version.ServerVersion svrVer)
        {
            TestNoteChlInfo resultData = new TestNoteChlInfo();

            string Htest = string.Empty;
            // A negative nModifyIndex, the public default of -1, reads the original record from
            // the suffixed h_test table. Zero or more reads test_modify filtered by that
            // modify_index, so 0 here means modify_index 0, not the last row as in the older path.
            if (nModifyIndex < 0)
            {
                string TestSuffix = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(TestSuffix))
                {
                    return resultData;
                }
                Htest = " h_test" + TestSuffix + " ";
            }
            else
            {
                Htest = "test_modify";
            }

            string strQuery = "select test_name,step_name,batch_no,test_guid " +
                " from " + Htest +
                " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) +
                " and unit_id = " + btUnitID +
                " and chl_id = " + nChlID +
                " and test_id = " + nTestID;
            if (nModifyIndex >= 0)
            {
                strQuery += " and modify_index = " + nModifyIndex;
            }

            DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);
            // With no matching row, the empty result is returned; otherwise only the first row is
            // used.
            if (dataView.Count <= 0)
            {
                return resultData;
            }

            resultData.SN = Utf8ToUnicode(Sql.ParseStr(dataView, 0, "batch_no"), svrVer);
            resultData.FormationName = Sql.ParseStr(dataView, 0, "test_name");
            string strTmep = Sql.ParseStr(dataView, 0, "step_name");
            // On this path the step name is always decoded as UTF-8 with no file-extension check,
            // and TestGuid is filled only here.
            resultData.StepName = Utf8ToUnicode(strTmep, svrVer);
            resultData.TestGuid = Sql.ParseStr(dataView, 0, "test_guid");
            return resultData;
        }
        /// <summary>
        /// 获取修改次数
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <returns></returns>
        public static int GetModifyCount(string strSvrIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return 0;
            }

            string strQuery;
            // Plus devices use bts_step_modify85 and do not filter by unit; all other devices use
            // bts_step_modify with a unit_id filter.
            if (DevType.IsPlus(btDevType))
            {
                strQuery = "SELECT max(modify_index) as max_index FROM `bts_step_modify85` WHERE dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            }
            else
            {
                strQuery = "SELECT max(modify_index) as max_index FROM `bts_step_modify` WHERE dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID +
                    " and chl_id = " + nChlID + " and test_id = " + nTestID;
            }

            DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);
            // Returns the largest modify_index recorded for the test, which is not the same as a
            // count of rows.
            return Sql.ParseInt32(dataView, 0, "max_index");
        }
        /// <summary>
        /// 获取当前通道的测试电流范围
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static float GetCurrTestRange(Channel chl)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return 0;
            }
            // Reads rng_cur from the test table by device, unit and channel only, with no test ID,
            // and takes the first row.
            string strQuery = "select rng_cur from test where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                           " and unit_id = " + chl.UnitID + "" +
                           " and chl_id = " + chl.ChlID + "";

            DataView dataView = MySqlHelper.Execute(chl.SvrIP, strQuery);
            return (float)Sql.ParseDouble(dataView, 0, "rng_cur");
        }
        public static float GetCurrRange(string strSvrIP, Channel chl, UInt32 nTestID)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return 0;
            }
            // Before SvrV6_1 the range comes from h_test for the given test; rng_cur_d is selected
            // but only rng_cur is returned.
            if ((int)GetSvrVersion(strSvrIP) < (int)Version.ServerVersion.SvrV6_1)
            {
                string strQuery = "select rng_cur,rng_cur_d from h_test where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                                       " and unit_id = " + chl.UnitID + "" +
                                       " and chl_id = " + chl.ChlID + "" +
                                       " and test_id = " + nTestID + "";

                DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);
                return (float)Sql.ParseDouble(dataView, 0, "rng_cur");
            }

            // From SvrV6_1 on, the range is rng_cur from the first row of the suffixed
            // h_bts612_chlmap table, which is the row with the lowest aux_chl_map_id. A blank
            // suffix or no rows gives 0.
            string strPlusTableSuffix = LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
            if (string.IsNullOrWhiteSpace(strPlusTableSuffix))
            {
                return 0;
            }
            string strQueryPlus = "select * from h_bts612_chlmap" + strPlusTableSuffix +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                " and unit_id = " + chl.UnitID + "" +
                " and chl_map_id = " + chl.ChlID + "" +
                " and test_id = " + nTestID +
                " order by aux_chl_map_id asc";

            DataView dataViewPlus = MySqlHelper.Execute(strSvrIP, strQueryPlus);
            if (dataViewPlus.Count > 0)
            {
                return (float)Sql.ParseDouble(dataViewPlus, 0, "rng_cur");
            }
            return 0;
        }
        /// <summary>
        /// 获取辅助通道信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static List<AuxChl> GetAuxChls(string strSvrIP, Channel chl, UInt32 nTestID)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return new List<AuxChl>();
            }
            // A test ID of zero is replaced by the channel's current test before the table is
            // chosen.
            if (nTestID == 0)
            {
                nTestID = MySql.GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            List<AuxChl> resultAuxs = new List<AuxChl>();
            var svrVersion = MySql.GetSvrVersion(strSvrIP);
            string strQuery = "select * from h_bts612_chlmap";
            if (svrVersion >= Version.ServerVersion.SvrV6_1)
            {
                // This call uses the LookForTableName overload that takes the Channel itself.
                string TableSuffix = LookForTableName(strSvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(TableSuffix))
                {
                    return resultAuxs;
                }
                strQuery += TableSuffix;
            }
            // Filters by chl.DevUid rather than MakeDevUid and skips rows whose chl_type is 1, so
            // entries are listed in aux_chl_map_id order.
            strQuery += " where dev_uid = " + chl.DevUid + "" +
                       " and unit_id = " + chl.UnitID + "" +
                       " and chl_map_id = " + chl.ChlID + "" +
                       " and test_id = " + nTestID + "" +
                       " and chl_type != 1" +
                       " order by aux_chl_map_id asc";

            DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);

            for (int i = 0; i < dataView.Count; i++)
            {
                AuxChl simu = new AuxChl();
                simu.DevType = chl.DevType;
                simu.DevID = chl.DevID;
                simu.UnitID = chl.UnitID;
                simu.ChlID = chl.ChlID;
                simu.AuxID = Sql.ParseInt32(dataView, i, "aux_chl_map_id");
                // For Plus devices the stored chl_type is shifted by 100 into their range of
                // ChlType.type values, so a stored 2 becomes 102.
                if (DevType.IsPlus(chl.DevType))
                {
                    simu.ChlType = (ChlType.type)(Sql.ParseInt32(dataView, i, "chl_type") + 100);
                }
                else
                {
                    simu.ChlType = (ChlType.type)Sql.ParseInt32(dataView, i, "chl_type");
                }
                simu.RealChlID = Sql.ParseInt32(dataView, i, "real_chl_id");
                // The type ID and the voltage and temperature ranges exist only in the SvrV6_1
                // tables and are left at their defaults otherwise.
                if ((int)svrVersion >= (int)Version.ServerVersion.SvrV6_1)
                {
                    simu.TypeID = Sql.ParseUInt32(dataView, i, "type_id");
                    simu.VoltRange = Sql.ParseUInt32(dataView, i, "rng_vol");
                    simu.TempRange = Sql.ParseUInt32(dataView, i, "rng_temp");
                    // On HIGHVOLT devices, a row whose real_chl_id equals its aux_chl_map_id is
                    // logged and dropped if an entry already collected has the same RealChlID,
                    // ChlType and TypeID, so only the first of such duplicates is kept.
                    if (simu.RealChlID == simu.AuxID
                        && chl.DevType == DevType.type.HIGHVOLT//高压分布式设备
                        )
                    {
                        if (resultAuxs.Where(table => table.RealChlID == simu.RealChlID
                        && table.ChlType == simu.ChlType
                        && table.TypeID == simu.TypeID).Count() > 0)
                        {
                            LogFile.LogErr($"辅助通道{simu.ToString()}已存在");
                            continue;
                        }
                    }
                }
                // For device types from BTS9220N_405 upward in enum order, the map ID is kept in
                // PlusAuxMap and AuxID becomes the real channel ID. Map 3 with real channel 17
                // gives AuxID 17 and PlusAuxMap 3. The duplicate check above runs before this
                // swap.
                if (chl.DevType >= DevType.type.BTS9220N_405)
                {
                    simu.PlusAuxMap = simu.AuxID;
                    simu.AuxID = simu.RealChlID;
                }
                resultAuxs.Add(simu);
            }
            return resultAuxs;
        }
        /// <summary>
        /// Works by side effect: fills chl's charge and discharge current ranges, voltage range,
        /// ListAuxChl and ParallChls, and returns nothing.
        /// </summary>
        public static void GetChlRange(string strSvrIP, Channel chl)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return ;
            }
            if ((int)MySql.GetSvrVersion(strSvrIP) < (int)Version.ServerVersion.SvrV6_1)
            {
                // On older servers the channel table supplies the configured ranges first; a
                // test-specific lookup further down can override the current ranges.
                string strQuery = "select rng_cur,rng_cur_d,rng_vol from channel where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                           " and unit_id = " + chl.UnitID + "" +
                           " and chl_id = " + chl.ChlID + "";
                DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);
                chl.ChgCurrRange = (float)Sql.ParseDouble(dataView, 0, "rng_cur");
                chl.DchgCurrRange = (float)Sql.ParseDouble(dataView, 0, "rng_cur_d");
                chl.VoltRange = Sql.ParseUInt32(dataView, 0, "rng_vol");

                // A local copy is resolved for the auxiliary query, so chl.TestID itself is not
                // changed on this path.
                uint nTestID = chl.TestID;
                if (nTestID == 0)
                {
                    nTestID = MySql.GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                }
                //辅助通道信息
                strQuery = "select * from h_bts612_chlmap where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                               " and unit_id = " + chl.UnitID + "" +
                               " and chl_map_id = " + chl.ChlID + "" +
                               " and test_id = " + nTestID + "" +
                               " and aux_chl_map_id != 0" +
                               " order by aux_chl_map_id asc";

                // The list is cleared before it is refilled so repeated calls do not pile up
                // entries; the query already leaves out rows whose aux_chl_map_id is 0.
                chl.ListAuxChl.Clear();
                DataView dataView2 = MySqlHelper.Execute(strSvrIP, strQuery);
                for (int i = 0; i < dataView2.Count; i++)
                {
                    AuxChl simu = new AuxChl();
                    simu.DevType = chl.DevType;
                    simu.DevID = chl.DevID;
                    simu.UnitID = chl.UnitID;
                    simu.ChlID = chl.ChlID;
                    simu.AuxID = Sql.ParseInt32(dataView2, i, "aux_chl_map_id");
                    simu.RealChlID = Sql.ParseInt32(dataView2, i, "real_chl_id");
                    if (DevType.IsPlus(chl.DevType))
                    {
                        simu.ChlType = (ChlType.type)(Sql.ParseInt32(dataView2, i, "chl_type") + 100);
                    }
                    else
                    {
                        simu.ChlType = (ChlType.type)Sql.ParseInt32(dataView2, i, "chl_type");
                    }
                    chl.ListAuxChl.Add(simu);
                }
                // The voltage and temperature ranges in the first bts612_auxchannel row are stored
                // only on the first auxiliary entry. If there is none, a bare AuxChl with no IDs
                // is added just to carry them.
                strQuery = "select rng_vol,rng_temp from bts612_auxchannel where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                                           " and unit_id = " + chl.UnitID + "" +
                                           " and chl_id = " + chl.ChlID + "";

                dataView = MySqlHelper.Execute(strSvrIP, strQuery);
                if (dataView != null && dataView.Count > 0)
                {
                    AuxChl auxChl = null;
                    if (chl.ListAuxChl.Count > 0)
                    {
                        auxChl = chl.ListAuxChl[0];
                    }
                    else
                    {
                        auxChl = new AuxChl();
                        chl.ListAuxChl.Add(auxChl);
                    }
                    auxChl.VoltRange = Sql.ParseUInt32(dataView, 0, "rng_vol");
                    auxChl.TempRange = Sql.ParseUInt32(dataView, 0, "rng_temp");
                }

                // This checks chl.TestID and not the resolved local ID, so a channel with TestID 0
                // keeps the channel-table current ranges read above.
                if (chl.TestID != 0)
                {
                    strQuery = "select rng_cur,rng_cur_d from h_test where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                                           " and unit_id = " + chl.UnitID + "" +
                                           " and chl_id = " + chl.ChlID + "" +
                                           " and test_id = " + chl.TestID + "";

                    dataView = MySqlHelper.Execute(strSvrIP, strQuery);
                    chl.ChgCurrRange = (float)Sql.ParseDouble(dataView, 0, "rng_cur");
                    chl.DchgCurrRange = (float)Sql.ParseDouble(dataView, 0, "rng_cur_d");
                }
            }
            else
            {
                // On newer servers the resolved test ID is written back to chl.TestID. If it is
                // still zero, the method returns before ranges, auxiliary channels or parallel
                // channels are set.
                if (chl.TestID == 0)
                {
                    chl.TestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                }
                if (chl.TestID == 0)
                {
                    return;
                }
                //辅助通道信息
                string strPlusTableSuffix = LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                // A blank suffix also returns early and skips the parallel-channel lookup at the
                // end.
                if (string.IsNullOrWhiteSpace(strPlusTableSuffix))
                {
                    return;
                }
                string strQueryPlus = "select * from h_bts612_chlmap" + strPlusTableSuffix +
                    " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                    " and unit_id = " + chl.UnitID + "" +
                    " and chl_map_id = " + chl.ChlID + "" +
                    " and test_id = " + chl.TestID + "" +
                    " order by aux_chl_map_id asc";

                chl.ListAuxChl.Clear();
                DataView dataView2 = MySqlHelper.Execute(strSvrIP, strQueryPlus);
                for (int i = 0; i < dataView2.Count; i++)
                {
                    // A row whose chl_type is CHL_CHANL carries the main channel's charge,
                    // discharge and voltage ranges and is not added to the auxiliary list.
                    if (Sql.ParseInt32(dataView2, i, "chl_type") == (int)ChlType.type.CHL_CHANL)
                    {
                        chl.ChgCurrRange = (float)Sql.ParseDouble(dataView2, 0, "rng_cur");
                        chl.DchgCurrRange = (float)Sql.ParseDouble(dataView2, 0, "rng_cur_d");
                        chl.VoltRange = Sql.ParseUInt32(dataView2, 0, "rng_vol");
                        continue;
                    }
                    AuxChl simu = new AuxChl();
                    simu.DevType = chl.DevType;
                    simu.DevID = chl.DevID;
                    simu.UnitID = chl.UnitID;
                    simu.ChlID = chl.ChlID;
                    simu.AuxID = Sql.ParseInt32(dataView2, i, "aux_chl_map_id");
                    simu.RealChlID = Sql.ParseInt32(dataView2, i, "real_chl_id");
                    if (DevType.IsPlus(chl.DevType))
                    {
                        simu.ChlType = (ChlType.type)(Sql.ParseInt32(dataView2, i, "chl_type") + 100);
                    }
                    else
                    {
                        simu.ChlType = (ChlType.type)Sql.ParseInt32(dataView2, i, "chl_type");
                    }
                    simu.TypeID = Sql.ParseUInt32(dataView2, i, "type_id");
                    simu.VoltRange = Sql.ParseUInt32(dataView2, i, "rng_vol");
                    simu.TempRange = Sql.ParseUInt32(dataView2, i, "rng_temp");
                    // Same HIGHVOLT duplicate rule as GetAuxChls, but this path does no
                    // BTS9220N_405 ID swap.
                    if (simu.RealChlID == simu.AuxID
                        && chl.DevType == DevType.type.HIGHVOLT//高压分布式设备
                        )
                    {
                        if (chl.ListAuxChl.Where(table => table.RealChlID == simu.RealChlID
                        && table.ChlType == simu.ChlType
                        && table.TypeID == simu.TypeID).Count() > 0)
                        {
                            LogFile.LogErr($"辅助通道{simu.ToString()}已存在");
                            continue;
                        }
                    }
                    chl.ListAuxChl.Add(simu);
                }
            }
            // Reached after either server path unless it returned early. Every parallel channel is
            // given the main channel's charge and discharge current ranges.
            chl.ParallChls = GetParalChls(strSvrIP, chl);
            foreach (var item in chl.ParallChls)
            {
                item.ChgCurrRange = chl.ChgCurrRange;
                item.DchgCurrRange = chl.DchgCurrRange;
            }
        }
        /// <summary>
        /// 获取当前步下的通道量程
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static List<float> GetCurStepRange(string strSvrIP, Channel chl)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return new List<float>();
            }
            // A stored TestID of zero is resolved into a local value; chl.TestID is left as it is.
            uint nTestID = chl.TestID;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            List<float> resultCurren = new List<float>();
            string strQuery;
            // Both branches select the main channel's row (aux ID 0) and read cur_range from the
            // first row: h_version_xwj on older servers, the suffixed h_bts612_chlmap table from
            // SvrV6_1 on.
            if ((int)MySql.GetSvrVersion(strSvrIP) < (int)Version.ServerVersion.SvrV6_1)
            {
                strQuery = "select * from h_version_xwj where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                                       " and unit_id = " + chl.UnitID + "" +
                                       " and chl_id = " + chl.ChlID + "" +
                                       " and test_id = " + nTestID + "" +
                                       " and aux_chl_id = 0";
            }
            else
            {
                string strPlusTableSuffix = LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strPlusTableSuffix))
                {
                    return resultCurren;
                }
                strQuery = "select * from h_bts612_chlmap" + strPlusTableSuffix +
                                       " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                                       " and unit_id = " + chl.UnitID + "" +
                                       " and chl_map_id = " + chl.ChlID + "" +
                               " and test_id = " + nTestID + "" +
                               " and aux_chl_map_id = 0";
            }

            DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);
            string strRange = Sql.ParseStr(dataView, 0, "cur_range");
            // cur_range is a dash-separated list. A '.' after the first character makes every part
            // parse as float, otherwise each part parses as uint, and parts that fail are skipped.
            // "0.5-10-100" gives [0.5, 10, 100], "5-50" gives [5, 50], and "1.5-x" gives [1.5].
            if (strRange.IndexOf('.') > 0)
            {
                string[] datas = strRange.Split('-');
                for (int i = 0; i < datas.Count(); i++)
                {
                    float f = 0.0f;
                    if (float.TryParse(datas[i], out f))
                    {
                        resultCurren.Add(f);
                    }
                }
            }
            else
            {
                string[] datas = strRange.Split('-');
                for (int i = 0; i < datas.Count(); i++)
                {
                    uint n = 0;
                    if (uint.TryParse(datas[i], out n))
                    {
                        resultCurren.Add(n);
                    }
                }
            }

            return resultCurren;
        }
        public static List<Channel> GetParalChls(string strSvrIP, Channel chl)
        {
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return new List<Channel>();
            }

            List<Channel> resultCurren = new List<Channel>();

            uint nTestID = chl.TestID;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            }
            // h_multichl rows for this channel and test whose mulchl_id differs from chl_id name
            // the other channels grouped with it, so the channel itself is not returned.
            string strQuery = "select * from h_multichl where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + "" +
                                   " and unit_id = " + chl.UnitID + "" +
                                   " and chl_id = " + chl.ChlID + "" +
                                   " and test_id = " + nTestID + "" +
                                   " and mulchl_id != chl_id";

            DataView dataView = MySqlHelper.Execute(strSvrIP, strQuery);
            for (int i = 0; i < dataView.Count; i++)
            {
                // Only device type, device, unit and channel IDs are set on each returned Channel;
                // fields such as SvrIP and TestID keep their defaults.
                Channel other = new Channel();
                other.DevType = chl.DevType;
                other.DevID = chl.DevID;
                other.UnitID = chl.UnitID;
                other.ChlID = Sql.ParseInt32(dataView, i, "mulchl_id");
                resultCurren.Add(other);
            }

            return resultCurren;
        }

        public static string GetNdcPath(Channel chl, uint nTestID)
        {
            // Uses the channel's own server IP but the explicit nTestID, not chl.TestID.
            return GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }
    }
}
