/*
 * Reads and writes 9-series test records kept in MySQL: test info, step and start data, DF record
 * blobs, device and client logs, barcodes, step XML revisions, temperature-box configuration and
 * channel-move links. Every query made here goes through Execute, ExecuteNonQuery or GetDataSet,
 * which add the static connection settings and copy the helper's error code into ErrorCode.
 * Per-channel tables are named from the unit NUID that BTS.ChangeNuid derives, written as eight
 * hex digits, plus the channel ID. A test ID of 0 is usually resolved to the newest test through
 * GetCurrTestID. DF downloads take two steps: GetChlDownloadDfTask plans tasks, then GetChlDfData
 * fills blocks per task and carries the last partial block forward.
 */
using BTS9;
using Common.Nda;
using Common.Ndc;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;

namespace Common
{
    /// <summary>
    /// All members are static, so the connection settings, the last error code and the
    /// server-version cache are shared by every caller in the process.
    /// </summary>
    public class MySqlHelper9
    {
        /// <summary>
        /// Login name sent with every query. A change applies to all later calls made through the
        /// wrappers below.
        /// </summary>
        public static string UserName
        {
            get
            {
                return MySqlHelper9._userName;
            }
            set
            {
                MySqlHelper9._userName = value;
            }
        }

        public static string Pwd
        {
            get
            {
                return MySqlHelper9._pwd;
            }
            set
            {
                MySqlHelper9._pwd = value;
            }
        }

        /// <summary>
        /// Schema used by the wrappers and by the information_schema checks in ExistTableSchema,
        /// UpdateXmlInfo, GetXmlInfoFromSql and GetModifyCount. GetLikeTableName,
        /// GetAllTestTableName and GetAllBarcodeTableName name their schema in the SQL text, so
        /// they don't follow this value.
        /// </summary>
        public static string DbName
        {
            get
            {
                return MySqlHelper9._dbName;
            }
            set
            {
                MySqlHelper9._dbName = value;
            }
        }

        /// <summary>
        /// The port is held as a string and passed unchanged to the connection call.
        /// </summary>
        public static string Port
        {
            get
            {
                return MySqlHelper9._port;
            }
            set
            {
                MySqlHelper9._port = value;
            }
        }

        /// <summary>
        /// Code copied from the project's MySqlHelper after the most recent wrapper call. Because
        /// it is a single static value, it reflects whichever call finished last, across all
        /// callers.
        /// </summary>
        public static string ErrorCode => _errorCode;

        /// <summary>
        /// Runs a query against the server at strIP with the static database, credentials, port and
        /// character set, and returns the rows as a DataView. The error code is copied right after
        /// the call, so ErrorCode matches this query.
        /// </summary>
        public static System.Data.DataView Execute(string strIP, string cmdText)
        {
            System.Data.DataView result = MySqlHelper.Execute(strIP, MySqlHelper9._dbName, MySqlHelper9._userName, MySqlHelper9._pwd, MySqlHelper9._port, cmdText, MySqlHelper9._charSet);
            MySqlHelper9._errorCode = MySqlHelper.ErrorCode;
            return result;
        }

        /// <summary>
        /// Runs a statement that returns no result set. Callers in this class treat a return of -1
        /// as failure (CreateLogTable, UpdateBarcode, UpdateXmlInfo, UpdateTempBoxConfigXmlInfo).
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string cmdText)
        {
            int result = MySqlHelper.ExecuteNonQuery(strIP, MySqlHelper9._dbName, MySqlHelper9._userName, MySqlHelper9._pwd, MySqlHelper9._port, cmdText, MySqlHelper9._charSet);
            MySqlHelper9._errorCode = MySqlHelper.ErrorCode;
            return result;
        }

        /// <summary>
        /// Parameterised query that returns a DataSet. The parameters go to the helper unchanged,
        /// while the other methods here build their SQL text by concatenation.
        /// </summary>
        public static System.Data.DataSet GetDataSet(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            System.Data.DataSet result = MySqlHelper.GetDataSetPort(strIP, MySqlHelper9._dbName, MySqlHelper9._userName, MySqlHelper9._pwd, MySqlHelper9._port, cmdText, MySqlHelper9._charSet, commandParameters);
            MySqlHelper9._errorCode = MySqlHelper.ErrorCode;
            return result;
        }

        /// <summary>
        /// Checks the database on the local machine through the loopback address.
        /// </summary>
        public static bool ExistTableSchema(string strTableSchema)
        {
            return MySqlHelper9.ExistTableSchema("127.0.0.1", strTableSchema);
        }

        /// <summary>
        /// strTableSchema is matched against table_name, and TABLE_SCHEMA comes from DbName. The
        /// name is escaped before it goes into the quoted literal. A null result, an empty result
        /// and any exception all give false; the exception is logged.
        /// </summary>
        public static bool ExistTableSchema(string strIp, string strTableSchema)
        {
            try
            {
                string cmdText = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", MySqlHelper9.EscapeSql(strTableSchema), MySqlHelper9.DbName);
                System.Data.DataView dataView = MySqlHelper9.Execute(strIp, cmdText);
                if (dataView == null || dataView.Count == 0)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns nTestID untouched when it is non-zero. Otherwise it takes the newest data_type 0
        /// row from the memory_ test-info table. If that table has none, it tries the history table
        /// of the same name without memory_. Example: unit NUID 0x1A2B and channel 3 give
        /// bts902_testinfo_h_memory_00001a2b_3 first and bts902_testinfo_h_00001a2b_3 second. A
        /// result of 0 means neither table had a test.
        /// </summary>
        public static uint GetCurrTestID(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID = 0U)
        {
            if (nTestID != 0U)
            {
                return nTestID;
            }
            // ChangeNuid derives the unit NUID used in table names from the Zwj NUID. {0:x8} pads
            // it to eight lowercase hex digits.
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string cmdText = "select test_id from bts902_testinfo_h_memory_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 order by test_id desc limit 1;";
            System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView != null && dataView.Count > 0)
            {
                return Sql.ParseUInt32(dataView, 0, "test_id");
            }
            // Only the table prefix changes, so the fallback query keeps the same WHERE, ORDER BY
            // and LIMIT clauses.
            cmdText = cmdText.Replace("bts902_testinfo_h_memory_", "bts902_testinfo_h_");
            dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView != null && dataView.Count > 0)
            {
                return Sql.ParseUInt32(dataView, 0, "test_id");
            }
            return 0U;
        }

        /// <summary>
        /// A null channel, or a channel without Zwj, gives 0. chl.TestID is passed as the override,
        /// so a channel that already carries a non-zero test ID never reaches the database.
        /// </summary>
        public static uint GetCurrTestID(Channel chl)
        {
            if (chl == null || chl.Zwj == null)
            {
                return 0;
            }
            return MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
        }

        /// <summary>
        /// Uses the same two-table search as GetCurrTestID, but reads the two newest tests and
        /// returns the second, which is the test before the current one. Example: stored test IDs
        /// 7, 6 and 5 give 6. If a table holds only one test, the next table is tried. 0 is
        /// returned when neither table has two.
        /// </summary>
        public static uint GetLastTestID(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID = 0U)
        {
            if (nTestID != 0U)
            {
                return nTestID;
            }
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string cmdText = "select test_id from bts902_testinfo_h_memory_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 order by test_id desc limit 2;";
            System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView != null && dataView.Count > 1)
            {
                return Sql.ParseUInt32(dataView, 1, "test_id");
            }
            cmdText = cmdText.Replace("bts902_testinfo_h_memory_", "bts902_testinfo_h_");
            dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView != null && dataView.Count > 1)
            {
                return Sql.ParseUInt32(dataView, 1, "test_id");
            }
            return 0U;
        }

        /// <summary>
        /// Reads the encoded step data of one test and decodes it through NjobFile. If decoding
        /// fails, the method returns an empty Step9 rather than null.
        /// </summary>
        public static Step9 GetStepInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            if (nTestID == 0U)
            {
                nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
            }
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string cmdText = "select step_excutedata from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            byte[] stepData = Sql.ParseBytes(MySqlHelper9.Execute(strIP, cmdText), 0, "step_excutedata");
            NjobFile njobFile = new NjobFile();
            Step9 step9 = new Step9();
            // ChangeFromNjob runs only after a successful decode, so a failed decode leaves step9
            // as it was constructed.
            if (njobFile.DecodeStep(stepData))
            {
                step9.ChangeFromNjob(njobFile, true);
            }
            return step9;
        }

        /// <summary>
        /// Fills the channel's ranges and the Zwj type and versions from row 0 of the bts902_unit
        /// rows that match the unit NUID. It returns false only when chl.Zwj is null. For an empty
        /// result, the values come from whatever the Sql.Parse helpers return.
        /// </summary>
        public static bool GetZwjInfo(Channel chl)
        {
            if (chl.Zwj == null)
            {
                return false;
            }
            string cmdText = "select * from bts902_unit where unit_nuid = " + chl.Zwj.UnitNuid.ToString();
            System.Data.DataView dataView = MySqlHelper9.Execute(chl.SvrIP, cmdText);
            // The voltage range is converted to uint through BTS.ToUInt32 and the two current
            // ranges to float through BTS.ToFloat. All three come from the range columns with
            // suffix 0.
            chl.VoltRange = BTS.ToUInt32(Sql.ParseDouble(dataView, 0, "unit_range_volt0"));
            chl.ChgCurrRange = BTS.ToFloat(Sql.ParseDouble(dataView, 0, "unit_range_ccurr0"));
            chl.DchgCurrRange = BTS.ToFloat(Sql.ParseDouble(dataView, 0, "unit_range_dcurr0"));
            chl.Zwj.DevType = (DevType.type)Sql.ParseUInt16(dataView, 0, "unit_type");
            chl.Zwj.FirewareVer = Sql.ParseUInt16(dataView, 0, "unit_firm_ware_ver");
            chl.Zwj.HardwareVer = Sql.ParseUInt16(dataView, 0, "unit_hard_ware_ver");
            return true;
        }

        /// <summary>
        /// Reads the start record (data_type 0) of one test from the history test-info table. Text
        /// columns pass through StrChg.ChangeBarcode, timestamps stay as raw 64-bit values, and
        /// reserved1_data is kept as a byte list. null means no matching row.
        /// </summary>
        public static SqlStartInfo9 GetStartInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            if (nTestID == 0U)
            {
                nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
            }
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string cmdText = "select test_id, startfirstStepID, creator, batch, battery_model, description, filename, stepname, bgn_time, end_time, test_datasn, mid_dev_id, chl_idrow, chl_idcol, mid_type, uploadserver, reset_step, test_result, ng_code, reserved1_data from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView == null || dataView.Count <= 0)
            {
                return null;
            }
            return new SqlStartInfo9
            {
                testID = Sql.ParseUInt32(dataView, 0, "test_id"),
                startfirstStepID = Sql.ParseInt32(dataView, 0, "startfirstStepID"),
                creator = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "creator")),
                batch = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "batch")),
                battery_model = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "battery_model")),
                description = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "description")),
                filename = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "filename")),
                stepname = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "stepname")),
                bgn_time = Sql.ParseUInt64(dataView, 0, "bgn_time"),
                end_time = Sql.ParseUInt64(dataView, 0, "end_time"),
                test_datasn = Sql.ParseInt32(dataView, 0, "test_datasn"),
                mid_dev_id = Sql.ParseInt32(dataView, 0, "mid_dev_id"),
                chl_idrow = Sql.ParseInt32(dataView, 0, "chl_idrow"),
                chl_idcol = Sql.ParseInt32(dataView, 0, "chl_idcol"),
                mid_type = Sql.ParseInt32(dataView, 0, "mid_type"),
                uploadserver = Sql.ParseInt32(dataView, 0, "uploadserver"),
                reset_step = Sql.ParseInt32(dataView, 0, "reset_step"),
                test_result = Sql.ParseInt32(dataView, 0, "test_result"),
                ng_code = Sql.ParseInt32(dataView, 0, "ng_code"),
                ListReservedData1 = Sql.ParseBytes(dataView, 0, "reserved1_data").ToList<byte>()
            };
        }

        /// <summary>
        /// Works like GetStartInfo, but the same query also fetches step_excutedata and image_data,
        /// so the step, start info and channel image all come from one row. Step is null when the
        /// step data fails to decode, unlike in GetStepInfo. uploadserver, test_result, ng_code and
        /// the reserved data are not selected, so they keep their defaults. Any exception is logged
        /// and gives null.
        /// </summary>
        public static StepImageTestInfo GetStepImageTestInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string cmdText = "select test_id, startfirstStepID, creator, batch, battery_model, description, filename, stepname, bgn_time, end_time, test_datasn, mid_dev_id, chl_idrow, chl_idcol, mid_type, step_excutedata, image_data, reset_step from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count <= 0)
                {
                    return null;
                }
                SqlStartInfo9 testInfo = new SqlStartInfo9
                {
                    testID = Sql.ParseUInt32(dataView, 0, "test_id"),
                    startfirstStepID = Sql.ParseInt32(dataView, 0, "startfirstStepID"),
                    creator = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "creator")),
                    batch = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "batch")),
                    battery_model = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "battery_model")),
                    description = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "description")),
                    filename = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "filename")),
                    stepname = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "stepname")),
                    bgn_time = Sql.ParseUInt64(dataView, 0, "bgn_time"),
                    end_time = Sql.ParseUInt64(dataView, 0, "end_time"),
                    test_datasn = Sql.ParseInt32(dataView, 0, "test_datasn"),
                    mid_dev_id = Sql.ParseInt32(dataView, 0, "mid_dev_id"),
                    chl_idrow = Sql.ParseInt32(dataView, 0, "chl_idrow"),
                    chl_idcol = Sql.ParseInt32(dataView, 0, "chl_idcol"),
                    mid_type = Sql.ParseInt32(dataView, 0, "mid_type"),
                    reset_step = Sql.ParseInt32(dataView, 0, "reset_step")
                };
                byte[] step_excutedata = Sql.ParseBytes(dataView, 0, "step_excutedata");
                NjobFile nJob = new NjobFile();
                Step9 step = null;
                if (nJob.DecodeStep(step_excutedata))
                {
                    step = new Step9();
                    step.ChangeFromNjob(nJob, true);
                }
                byte[] chlImageData = Sql.ParseBytes(dataView, 0, "image_data");
                return new StepImageTestInfo
                {
                    Step = step,
                    TestInfo = testInfo,
                    ChlImageBuf = chlImageData
                };
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Converts the raw start time to a local DateTime. The stored value is divided by 1000
        /// before AddMilliseconds, so it counts microseconds since 1970; for example 1500999
        /// becomes 1500 ms and the remainder is dropped. On failure the method returns the local
        /// epoch itself, which callers such as GetBarcode detect by checking for year 1970, month
        /// 1, day 1.
        /// </summary>
        public static System.DateTime GetStartTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // TimeZone.ToLocalTime treats this unspecified-kind value as UTC, so the base is the
            // epoch expressed in local time.
            System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            try
            {
                ulong startTimeUInt = MySqlHelper9.GetStartTimeUInt64(strIP, nZwjNuid, nRealChlID, nTestID);
                return dt.AddMilliseconds((double)(startTimeUInt / 1000UL));
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns only the start half of GetStartEndTime. A result of 0 covers both a missing test
        /// and an exception.
        /// </summary>
        public static ulong GetStartTimeUInt64(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            try
            {
                ulong result = 0UL;
                ulong endTimeUInt;
                MySqlHelper9.GetStartEndTime(strIP, nZwjNuid, nRealChlID, nTestID, out result, out endTimeUInt);
                return result;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return 0UL;
        }

        /// <summary>
        /// Mirrors GetStartTime for the end time, including the epoch fallback and the
        /// microsecond-to-millisecond division.
        /// </summary>
        public static System.DateTime GetEndTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            try
            {
                ulong endTimeUInt = MySqlHelper9.GetEndTimeUInt64(strIP, nZwjNuid, nRealChlID, nTestID);
                return dt.AddMilliseconds((double)(endTimeUInt / 1000UL));
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns only the end half of GetStartEndTime, so a zero end_time may already have been
        /// replaced by the value from the data_type 1 row.
        /// </summary>
        public static ulong GetEndTimeUInt64(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            try
            {
                ulong startTimeUInt;
                ulong result = 0UL;
                MySqlHelper9.GetStartEndTime(strIP, nZwjNuid, nRealChlID, nTestID, out startTimeUInt, out result);
                return result;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return 0UL;
        }

        /// <summary>
        /// Both outputs start at the local epoch, so after a false return they hold that value
        /// rather than default(DateTime).
        /// </summary>
        public static bool GetStartEndDateTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, out System.DateTime dtStart, out System.DateTime dtEnd)
        {
            dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            dtEnd = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            try
            {
                ulong nStartTime;
                ulong nEndTime;
                if (!MySqlHelper9.GetStartEndTime(strIP, nZwjNuid, nRealChlID, nTestID, out nStartTime, out nEndTime))
                {
                    return false;
                }
                System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                dtStart = dt.AddMilliseconds((double)(nStartTime / 1000UL));
                dtEnd = dt.AddMilliseconds((double)(nEndTime / 1000UL));
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Reads bgn_time and end_time of one test, first resolving a test ID of 0 to the current
        /// test. It returns true whenever the data_type 0 row exists, even if both times are 0.
        /// </summary>
        public static bool GetStartEndTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, out ulong nStart, out ulong nEnd)
        {
            nStart = 0UL;
            nEnd = 0UL;
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string cmdText = "select  bgn_time, end_time from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count <= 0)
                {
                    return false;
                }
                nStart = Sql.ParseUInt64(dataView, 0, "bgn_time");
                nEnd = Sql.ParseUInt64(dataView, 0, "end_time");
                // A zero end_time in the data_type 0 row is replaced by the end_time of the
                // data_type 1 row of the same test. If that row is missing, nEnd stays 0 and the
                // result is still true.
                if (0UL == nEnd)
                {
                    cmdText = cmdText.Replace("data_type=0", "data_type=1");
                    System.Data.DataView dataView2 = MySqlHelper9.Execute(strIP, cmdText);
                    if (dataView2 != null && dataView2.Count > 0)
                    {
                        nEnd = Sql.ParseUInt64(dataView2, 0, "end_time");
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Lists table names in the fixed schema that start with strPrefix, sorted ascending. For
        /// date-suffixed names such as the log tables, ascending order is also date order, and
        /// GetChlClientSvrLogData depends on that. In SQL LIKE, each underscore in the prefix
        /// matches any single character. Errors are written to the console, and the method returns
        /// the names gathered so far.
        /// </summary>
        public static List<string> GetLikeTableName(string strSvrIP, string strPrefix)
        {
            List<string> listTableName = new List<string>();
            try
            {
                string cmdText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE '" + strPrefix + "%' ORDER BY table_name";
                System.Data.DataView dataView = MySqlHelper9.Execute(strSvrIP, cmdText);
                if (dataView != null)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        string item = Sql.ParseStr(dataView, i, "TABLE_NAME");
                        listTableName.Add(item);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            return listTableName;
        }

        /// <summary>
        /// Finds the highest DF sequence number stored for one test across all DF blob tables of
        /// the channel. A result of 0 covers no tables, no rows and errors alike.
        /// </summary>
        public static int GetChlTestDataSnMax(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                // The DF table prefix uses the same eight-digit hex unit NUID and channel.
                // GetLikeTableName returns every table that starts with it, so one test may span
                // several tables.
                string strPrefix = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", nUnitNuid), nRealChlID);
                List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, strPrefix);
                List<string> listSelect = new List<string>();
                int count = likeTableName.Count;
                if (count <= 0)
                {
                    return 0;
                }
                for (int i = 0; i < count; i++)
                {
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("select test_datasn_max FROM " + likeTableName[i] + " where ");
                    stringBuilder.Append(string.Format("chltest_uid ={0} order by test_datasn_max desc limit 1", nTestID));
                    listSelect.Add(stringBuilder.ToString());
                }
                string cmdText = string.Empty;
                if (listSelect.Count > 1)
                {
                    // Each table's query is wrapped in parentheses so that its own ORDER BY and
                    // LIMIT apply before UNION ALL. The outer row order is not defined, so the
                    // maximum is taken over all returned rows.
                    cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSelect));
                }
                else
                {
                    cmdText = listSelect[0];
                }
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count < 1)
                {
                    return 0;
                }
                int nSnMax = Sql.ParseInt32(dataView, 0, "test_datasn_max");
                for (int j = 1; j < dataView.Count; j++)
                {
                    nSnMax = Math.Max(nSnMax, Sql.ParseInt32(dataView, j, "test_datasn_max"));
                }
                return nSnMax;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Counts DF blob rows, not records, for one test across all the channel's DF tables. When
        /// nNdcLastSeqID is above 0, only blobs that reach it are counted. Example: with 500, a
        /// blob covering 480..520 counts because its max is 520, and a blob covering 400..479 does
        /// not. The ORDER BY has no effect on a COUNT.
        /// </summary>
        public static int GetChlDfTableDataCount(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, uint nNdcLastSeqID)
        {
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string strPrefix = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", nUnitNuid), nRealChlID);
                List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, strPrefix);
                List<string> listSelect = new List<string>();
                int count = likeTableName.Count;
                if (count <= 0)
                {
                    return 0;
                }
                for (int i = 0; i < count; i++)
                {
                    if (nNdcLastSeqID > 0U)
                    {
                        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("select Count(*) FROM " + likeTableName[i] + " where ");
                        stringBuilder.Append(string.Format("chltest_uid ={0} and (test_datasn_min >= {1} or test_datasn_max >= {2}) order by test_datasn_min", nTestID, nNdcLastSeqID, nNdcLastSeqID));
                        listSelect.Add(stringBuilder.ToString());
                    }
                    else
                    {
                        System.Text.StringBuilder stringBuilder2 = new System.Text.StringBuilder("select Count(*) FROM " + likeTableName[i] + " where ");
                        stringBuilder2.Append(string.Format("chltest_uid ={0}", nTestID));
                        listSelect.Add(stringBuilder2.ToString());
                    }
                }
                string cmdText = string.Empty;
                if (listSelect.Count > 1)
                {
                    cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSelect));
                }
                else
                {
                    cmdText = listSelect[0];
                }
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count < 1)
                {
                    return 0;
                }
                // Each table's count comes back as a separate row, so the rows are summed.
                int nTotal = 0;
                for (int j = 0; j < dataView.Count; j++)
                {
                    nTotal += Sql.ParseInt32(dataView, j, "Count(*)");
                }
                return nTotal;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Plans DF downloads for one test. It reads each blob's sequence range, record size and
        /// record count, up to nLimitMax rows per table. It then groups consecutive blobs into
        /// DownloadDfTask items whose record totals stay under 52428800 divided by the record size.
        /// nDfSize receives the record size of the first row, and nQueryDataCount the number of
        /// blob rows read. When nNdcLastSeqID is 0, the first blob must begin at sequence 1, or
        /// nothing is planned.
        /// </summary>
        public static bool GetChlDownloadDfTask(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, uint nNdcLastSeqID, int nLimitMax, out List<NdcFile.DownloadDfTask> listDfTask, out uint nDfSize, out int nQueryDataCount)
        {
            listDfTask = new List<NdcFile.DownloadDfTask>();
            nDfSize = 0U;
            nQueryDataCount = 0;
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string strPrefix = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", nUnitNuid), nRealChlID);
                List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, strPrefix);
                List<string> listSelect = new List<string>();
                int count = likeTableName.Count;
                if (count <= 0)
                {
                    return false;
                }
                for (int i = 0; i < count; i++)
                {
                    if (nNdcLastSeqID > 0U)
                    {
                        // Each row carries its table name as a literal column, so after UNION ALL
                        // every row can still be traced to the table it came from.
                        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("select test_datasn_min, test_datasn_max, test_len, test_record_count, '" + likeTableName[i] + "' as table_name FROM " + likeTableName[i] + " where ");
                        // The OR clause keeps a blob that starts below nNdcLastSeqID but runs past
                        // it, so the blob containing that sequence is included.
                        stringBuilder.Append(string.Format("chltest_uid ={0} and (test_datasn_min >= {1} or test_datasn_max >= {2}) order by test_datasn_min limit {3}", new object[]
                        {
                            nTestID,
                            nNdcLastSeqID,
                            nNdcLastSeqID,
                            nLimitMax
                        }));
                        listSelect.Add(stringBuilder.ToString());
                    }
                    else
                    {
                        System.Text.StringBuilder stringBuilder2 = new System.Text.StringBuilder("select test_datasn_min, test_datasn_max, test_len, test_record_count, '" + likeTableName[i] + "' as table_name FROM " + likeTableName[i] + " where ");
                        stringBuilder2.Append(string.Format("chltest_uid ={0} order by test_datasn_min limit {1}", nTestID, nLimitMax));
                        listSelect.Add(stringBuilder2.ToString());
                    }
                }
                string cmdText = string.Empty;
                if (listSelect.Count > 1)
                {
                    cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSelect));
                }
                else
                {
                    cmdText = listSelect[0];
                }
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count < 1)
                {
                    return false;
                }
                count = dataView.Count;
                // nSeqMin from row 0 seeds the first task before the loop. The loop then starts
                // again at row 0, so that row also extends the first task.
                uint nSeqMin = Sql.ParseUInt32(dataView, 0, "test_datasn_min");
                // A full download (nNdcLastSeqID 0) must start at sequence 1. Any other first
                // value is logged together with the SQL, and the method returns false with
                // listDfTask still empty.
                if (nSeqMin != 1U && 0U == nNdcLastSeqID)
                {
                    LogFile.LogErr(string.Format("查询DF数据异常,sql:{0}, 第一条DF数据序号{1} != 1", cmdText, nSeqMin));
                    return false;
                }
                // The record size comes from row 0 only, and the test_len of later rows is not
                // read here. GetChlDfData later keeps only blobs whose test_len equals this size.
                nDfSize = Sql.ParseUInt32(dataView, 0, "test_len");
                listDfTask.Add(new NdcFile.DownloadDfTask(nDfSize, nSeqMin));
                // Record budget per task: with a record size of 40, 52428800 / 40 gives 1310720
                // records. A test_len of 0 throws here, and the catch logs it and returns false.
                // Example with that budget: blob counts of 800000 and then 600000 put the first
                // blob in task 0. Since 800000 + 600000 = 1400000 reaches the budget, the second
                // blob opens task 1 with a running total of 600000.
                uint nTaskMaxRecords = 52428800U / nDfSize;
                int nTaskIndex = 0;
                uint nTaskRecords = 0U;
                for (int j = 0; j < count; j++)
                {
                    nSeqMin = Sql.ParseUInt32(dataView, j, "test_datasn_min");
                    uint nMax = Sql.ParseUInt32(dataView, j, "test_datasn_max");
                    uint nRecordCount = Sql.ParseUInt32(dataView, j, "test_record_count");
                    string sTableName = Sql.ParseStr(dataView, j, "table_name");
                    // A row that would reach the per-task record budget starts a new task, and the
                    // running total restarts at that row's record count. Any other row widens the
                    // current task's upper sequence number and adds its table. Because the first
                    // task was already added before this loop, listDfTask[nTaskIndex] always exists.
                    if (nTaskRecords + nRecordCount >= nTaskMaxRecords)
                    {
                        NdcFile.DownloadDfTask item = new NdcFile.DownloadDfTask(nDfSize, nSeqMin, nMax, sTableName);
                        listDfTask.Add(item);
                        nTaskRecords = nRecordCount;
                        nTaskIndex++;
                    }
                    else
                    {
                        nTaskRecords += nRecordCount;
                        listDfTask[nTaskIndex].SetMax(nMax);
                        listDfTask[nTaskIndex].SetTableName(sTableName);
                    }
                }
                // nQueryDataCount is the number of blob rows returned by the union, not the number
                // of records.
                nQueryDataCount = count;
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Fetches the DF records of one planned task and sorts them into blocks keyed by block
        /// index. When lastBlock is given, it is placed in the result first, so records of a block
        /// begun by an earlier task are added to that same object. Records below nNdcLastSeqID are
        /// skipped. An exception returns a new empty dictionary, dropping any blocks already
        /// gathered.
        /// </summary>
        public static Dictionary<uint, NdcFile.BlockDfData> GetChlDfData(string strIP, uint nTestID, NdcFile.DownloadDfTask taskItem, NdcFile.BlockDfData lastBlock, uint nNdcLastSeqID)
        {
            Dictionary<uint, NdcFile.BlockDfData> result = new Dictionary<uint, NdcFile.BlockDfData>();
            try
            {
                List<string> listTableName = taskItem.ListTableName;
                int count = listTableName.Count;
                if (count <= 0)
                {
                    return result;
                }
                List<string> listSelect = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    // Only blobs that lie fully inside the task's Min..Max range and have the
                    // task's record size are selected, so a blob with another test_len never mixes
                    // into these blocks.
                    listSelect.Add(string.Format("select test_data from {0} where chltest_uid ={1} and test_datasn_min >= {2} and  test_datasn_max <= {3} and test_len = {4} order by test_datasn_min", new object[]
                    {
                        listTableName[i],
                        nTestID,
                        taskItem.Min,
                        taskItem.Max,
                        taskItem.DfSize
                    }));
                }
                string cmdText = string.Empty;
                if (listSelect.Count > 1)
                {
                    cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSelect));
                }
                else
                {
                    cmdText = listSelect[0];
                }
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count < 1)
                {
                    return result;
                }
                // This is the number of records per block. 3960 is divided by the record size, so
                // with a DfSize of 40 each block holds 99 records. Sequence numbers start at 1,
                // which is why (seq - 1) / nBlockRecords maps sequences 1..99 to block 0 and 100..198 to
                // block 1.
                uint nBlockRecords = 3960U / taskItem.DfSize;
                count = dataView.Count;
                int nOffset = 0;
                // dicSeenSeqID and nLastSeqID span all blobs of the task, so gaps and repeats are
                // detected across blob and table boundaries.
                List<uint> listDupSeqID = new List<uint>();
                Dictionary<uint, bool> dicSeenSeqID = new Dictionary<uint, bool>();
                uint nLastSeqID = 0U;
                uint dfSize = taskItem.DfSize;
                if (lastBlock != null)
                {
                    result[lastBlock.BlockIndex] = lastBlock;
                }
                for (int j = 0; j < count; j++)
                {
                    // A blob holds whole records back to back, and integer division drops any
                    // trailing bytes. Example: a 400-byte blob with record size 40 yields 10
                    // records at offsets 0, 40, ..., 360.
                    List<byte> listData = Sql.ParseBytes(dataView, j, "test_data").ToList<byte>();
                    int nRecordCount = listData.Count / (int)dfSize;
                    for (int k = 0; k < nRecordCount; k++)
                    {
                        byte[] recordData = listData.GetRange(k * (int)dfSize, (int)dfSize).ToArray();
                        // The sequence number sits at byte 8 of each record. nOffset is reset
                        // before every decode because it is passed by ref.
                        nOffset = 8;
                        uint nSeqID = EncodeDecodeBase.DecodeUInt32(recordData, ref nOffset, false);
                        if (nSeqID >= nNdcLastSeqID)
                        {
                            uint nBlockIndex = (nSeqID - 1U) / nBlockRecords;
                            if (!result.ContainsKey(nBlockIndex))
                            {
                                result[nBlockIndex] = new NdcFile.BlockDfData(nBlockIndex, dfSize, nBlockRecords);
                            }
                            // A repeated sequence is still added to its block and recorded in
                            // listDupSeqID, which is logged once after the loop.
                            // dicSeenSeqID[nSeqID] becomes true to mark the repeat.
                            if (dicSeenSeqID.ContainsKey(nSeqID))
                            {
                                dicSeenSeqID[nSeqID] = true;
                                listDupSeqID.Add(nSeqID);
                                result[nBlockIndex].AddData(nSeqID, recordData);
                                nLastSeqID = nSeqID;
                            }
                            else
                            {
                                dicSeenSeqID[nSeqID] = false;
                                // A gap is only logged here; the record is kept and processing
                                // continues. Example: a previous sequence of 120 followed by 123
                                // logs a gap. The first record is never compared, because
                                // nLastSeqID is still 0.
                                if (0U < nLastSeqID && nSeqID != nLastSeqID + 1U)
                                {
                                    LogFile.LogErr(string.Format("数据序号不连续，前一条数据序号为{0},后一条数据序号为{1},可能出现数据缺失", nLastSeqID, nSeqID));
                                }
                                result[nBlockIndex].AddData(nSeqID, recordData);
                                nLastSeqID = nSeqID;
                            }
                        }
                    }
                }
                if (listDupSeqID.Count > 0)
                {
                    LogFile.LogHit(string.Format("DF数据序号{0}重复", string.Join<uint>(",", listDupSeqID)));
                }
                return result;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return new Dictionary<uint, NdcFile.BlockDfData>();
        }

        /// <summary>
        /// Reads every DF record of one test in a single pass, without task planning. Unlike the
        /// task overload, it requires the first blob to start at sequence 1 and stops with false on
        /// any gap. A repeated sequence replaces the earlier record for that number, and listDfData
        /// is built from the dictionary's values.
        /// </summary>
        public static bool GetChlDfData(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, uint nNdcLastSeqID, out List<byte[]> listDfData, out uint nDfSize)
        {
            listDfData = new List<byte[]>();
            nDfSize = 0U;
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string strPrefix = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", nUnitNuid), nRealChlID);
                List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, strPrefix);
                List<string> listSelect = new List<string>();
                int count = likeTableName.Count;
                if (count <= 0)
                {
                    return false;
                }
                for (int i = 0; i < count; i++)
                {
                    // select * is used because test_datasn_min, test_len and test_data are all
                    // read from the result.
                    listSelect.Add(string.Format("select * from {0} where chltest_uid ={1} order by test_datasn_min", likeTableName[i], nTestID));
                }
                string cmdText = string.Empty;
                if (listSelect.Count > 1)
                {
                    cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSelect));
                }
                else
                {
                    cmdText = listSelect[0];
                }
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count < 1)
                {
                    return false;
                }
                count = dataView.Count;
                uint nSeqMin = Sql.ParseUInt32(dataView, 0, "test_datasn_min");
                if (1U != nSeqMin)
                {
                    LogFile.LogErr(string.Format("查询DF数据异常,sql:{0}, 第一条DF数据序号{1} != 1", cmdText, nSeqMin));
                    return false;
                }
                // The record size comes from the first blob and is used to split every blob.
                nDfSize = Sql.ParseUInt32(dataView, 0, "test_len");
                Dictionary<uint, byte[]> dicRecord = new Dictionary<uint, byte[]>();
                int nOffset = 0;
                List<uint> listDupSeqID = new List<uint>();
                uint nLastSeqID = 0U;
                for (int j = 0; j < count; j++)
                {
                    List<byte> listData = Sql.ParseBytes(dataView, j, "test_data").ToList<byte>();
                    int nRecordCount = listData.Count / (int)nDfSize;
                    for (int k = 0; k < nRecordCount; k++)
                    {
                        // Records are split and their sequences decoded as in the task overload,
                        // with the sequence number at byte 8 of each fixed-size record.
                        byte[] recordData = listData.GetRange(k * (int)nDfSize, (int)nDfSize).ToArray();
                        nOffset = 8;
                        uint nSeqID = EncodeDecodeBase.DecodeUInt32(recordData, ref nOffset, false);
                        if (dicRecord.ContainsKey(nSeqID))
                        {
                            dicRecord[nSeqID] = recordData;
                            listDupSeqID.Add(nSeqID);
                            nLastSeqID = nSeqID;
                        }
                        else
                        {
                            // A gap aborts the whole read with false, and listDfData stays the
                            // empty list created at the start.
                            if (0U < nLastSeqID && nSeqID != nLastSeqID + 1U)
                            {
                                LogFile.LogErr(string.Format("数据序号不连续，前一条数据序号为{0},后一条数据序号为{1}", nLastSeqID, nSeqID));
                                return false;
                            }
                            dicRecord[nSeqID] = recordData;
                            nLastSeqID = nSeqID;
                        }
                    }
                }
                if (listDupSeqID.Count > 0)
                {
                    LogFile.LogErr(string.Format("DF数据序号{0}重复", string.Join<uint>(",", listDupSeqID)));
                }
                // Each sequence number appears only once in the list, because a repeat overwrote
                // the earlier entry for that key.
                listDfData = dicRecord.Values.ToList<byte[]>();
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Collects the current test's logs for each channel, from the test's start up to now.
        /// chl.RtTestID overrides the current-test lookup when it is non-zero. A channel whose log
        /// read fails adds nothing but does not stop the loop. This is because GetChlAllLogData's
        /// result is not checked, and its list is empty on failure.
        /// </summary>
        public static bool GetChlRealLogData(string strIP, List<Channel> listChl, out List<NdaFile.NdaLog9> listLogData)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                int count = listChl.Count;
                for (int i = 0; i < count; i++)
                {
                    Channel chl = listChl[i];
                    uint nTestID = MySqlHelper9.GetCurrTestID(strIP, chl.Zwj.Nuid, chl.RealChlID, chl.RtTestID);
                    ulong startTimeUInt = MySqlHelper9.GetStartTimeUInt64(strIP, chl.Zwj.Nuid, chl.RealChlID, nTestID);
                    // Current local time as microseconds since 1970, the same unit as the stored
                    // times. The milliseconds are truncated to a whole number before being
                    // multiplied by 1000.
                    ulong nEnd = (ulong)(System.DateTime.Now - new System.DateTime(1970, 1, 1)).TotalMilliseconds * 1000UL;
                    List<NdaFile.NdaLog9> source;
                    MySqlHelper9.GetChlAllLogData(strIP, (ushort)chl.Zwj.DevType, chl.DevID, chl.Zwj.Nuid, chl.UnitIDDisplay, chl.RealChlID, nTestID, startTimeUInt, nEnd, out source);
                    if (source.Count > 0)
                    {
                        listLogData.AddRange(source);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Reads the logs of each channel within a time window, across all tests. Device logs come
        /// from the channel's comprehensive tables, filtered by mid_nuid and test_atime, and each
        /// entry takes its test ID from chltest_uid. They are merged with client and server logs
        /// read without the five-second widening, then sorted by time per channel. Channels without
        /// comprehensive tables are skipped.
        /// </summary>
        public static bool GetChlHisLogData(string strIP, List<Channel> listChl, ulong nStart, ulong nEnd, out List<NdaFile.NdaLog9> listLogData)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                int count = listChl.Count;
                for (int i = 0; i < count; i++)
                {
                    Channel chl = listChl[i];
                    uint nUnitNuid = BTS9.BTS.ChangeNuid(chl.Zwj.Nuid);
                    string strPrefix = string.Format("bts902_data_comprehensive_{0}_{1}", string.Format("{0:x8}", nUnitNuid), chl.RealChlID);
                    List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, strPrefix);
                    List<string> listSelect = new List<string>();
                    int count2 = likeTableName.Count;
                    if (count2 > 0)
                    {
                        for (int j = 0; j < count2; j++)
                        {
                            listSelect.Add(string.Format("select test_data, chltest_uid, test_atime from {0} where mid_nuid = {1} and test_atime >= {2} and test_atime <= {3} and data_type >= 170 and data_type <= 172 order by test_datasn", new object[]
                            {
                                likeTableName[j],
                                chl.Zwj.Nuid,
                                nStart,
                                nEnd
                            }));
                        }
                        string cmdText = string.Empty;
                        if (listSelect.Count > 1)
                        {
                            cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSelect));
                        }
                        else
                        {
                            cmdText = listSelect[0];
                        }
                        System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                        // A null result ends the whole call with false. listLogData keeps the logs
                        // of the channels already processed.
                        if (dataView == null)
                        {
                            return false;
                        }
                        List<NdaFile.NdaLog9> listDevLog = new List<NdaFile.NdaLog9>();
                        count2 = dataView.Count;
                        for (int k = 0; k < count2; k++)
                        {
                            List<byte> listData = Sql.ParseBytes(dataView, k, "test_data").ToList<byte>();
                            NdaFile.NdaLog9 item = default(NdaFile.NdaLog9);
                            item.AnalysisDfData(listData);
                            item.btDevType = (byte)chl.Zwj.DevType;
                            item.wDevId = chl.DevID;
                            item.btUnitID = (byte)chl.UnitIDDisplay;
                            item.btPhyChlID = (byte)chl.RealChlID;
                            item.dwTestID = Sql.ParseUInt32(dataView, k, "chltest_uid");
                            item.dwMidNuid = chl.Zwj.Nuid;
                            item.dwUnitNuid = nUnitNuid;
                            item.u64LocalTime = Sql.ParseUInt64(dataView, k, "test_atime");
                            listDevLog.Add(item);
                        }
                        List<NdaFile.NdaLog9> listMerged = new List<NdaFile.NdaLog9>();
                        if (listDevLog.Count > 0)
                        {
                            listMerged.AddRange(listDevLog);
                        }
                        List<NdaFile.NdaLog9> collection;
                        // Test ID 0 only fills dwTestID; the client logs are matched by unit,
                        // channel and the exact nStart..nEnd range, because bOffSet is false. If
                        // this call fails, the channel's device logs are dropped too, since
                        // listMerged is copied only inside this branch.
                        if (MySqlHelper9.GetChlClientSvrLogData(strIP, (ushort)chl.Zwj.DevType, chl.DevID, chl.Zwj.Nuid, chl.UnitIDDisplay, chl.RealChlID, 0U, nStart, nEnd, out collection, false))
                        {
                            if (collection.Count > 0)
                            {
                                listMerged.AddRange(collection);
                            }
                            List<NdaFile.NdaLog9> listSorted = listMerged.OrderBy((NdaFile.NdaLog9 p) => p.u64LocalTime).ToList<NdaFile.NdaLog9>();
                            if (listSorted.Count > 0)
                            {
                                listLogData.AddRange(listSorted);
                            }
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Combines one test's device logs with the client and server logs around its time window,
        /// then sorts them by u64LocalTime. OrderBy is stable, so entries with equal times keep
        /// device-before-client order. Both reads must succeed; otherwise the method returns false
        /// with an empty list.
        /// </summary>
        public static bool GetChlAllLogData(string strIP, ushort btDevType, int nDevID, uint nZwjNuid, int btUnitID, int nRealChlID, uint nTestID, ulong nStart, ulong nEnd, out List<NdaFile.NdaLog9> listLogData)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                List<NdaFile.NdaLog9> listDevLog;
                if (!MySqlHelper9.GetChlDevLogData(strIP, btDevType, nDevID, nZwjNuid, btUnitID, nRealChlID, nTestID, out listDevLog))
                {
                    return false;
                }
                List<NdaFile.NdaLog9> listClientSvrLog;
                if (!MySqlHelper9.GetChlClientSvrLogData(strIP, btDevType, nDevID, nZwjNuid, btUnitID, nRealChlID, nTestID, nStart, nEnd, out listClientSvrLog, true))
                {
                    return false;
                }
                List<NdaFile.NdaLog9> listMerged = new List<NdaFile.NdaLog9>();
                listMerged.AddRange(listDevLog);
                listMerged.AddRange(listClientSvrLog);
                listLogData = listMerged.OrderBy((NdaFile.NdaLog9 p) => p.u64LocalTime).ToList<NdaFile.NdaLog9>();
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Reads the data_type 170..172 rows of one test from every comprehensive table of the
        /// channel, in sequence order per table. AnalysisDfData decodes each blob, and then the
        /// identity fields and the time are overwritten from the arguments and test_atime. No
        /// comprehensive tables gives false. Tables with no matching rows give true and an empty
        /// list.
        /// </summary>
        public static bool GetChlDevLogData(string strIP, ushort btDevType, int nDevID, uint nZwjNuid, int btUnitID, int nRealChlID, uint nTestID, out List<NdaFile.NdaLog9> listLogData)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string strPrefix = string.Format("bts902_data_comprehensive_{0}_{1}", string.Format("{0:x8}", nUnitNuid), nRealChlID);
                List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, strPrefix);
                List<string> listSelect = new List<string>();
                int count = likeTableName.Count;
                if (count <= 0)
                {
                    return false;
                }
                for (int i = 0; i < count; i++)
                {
                    listSelect.Add(string.Format("select test_data, test_atime from {0} where chltest_uid ={1} and data_type >= 170 and data_type <= 172 order by test_datasn", likeTableName[i], nTestID));
                }
                string cmdText = string.Empty;
                if (listSelect.Count > 1)
                {
                    cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSelect));
                }
                else
                {
                    cmdText = listSelect[0];
                }
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null)
                {
                    return false;
                }
                count = dataView.Count;
                for (int j = 0; j < count; j++)
                {
                    List<byte> listData = Sql.ParseBytes(dataView, j, "test_data").ToList<byte>();
                    NdaFile.NdaLog9 item = default(NdaFile.NdaLog9);
                    item.AnalysisDfData(listData);
                    item.btDevType = (byte)btDevType;
                    item.wDevId = (ushort)nDevID;
                    item.btUnitID = (byte)btUnitID;
                    item.btPhyChlID = (byte)nRealChlID;
                    item.dwTestID = nTestID;
                    item.dwMidNuid = nZwjNuid;
                    item.dwUnitNuid = nUnitNuid;
                    item.u64LocalTime = Sql.ParseUInt64(dataView, j, "test_atime");
                    listLogData.Add(item);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Reads client and server log entries (log_type 171..172) for one channel from the
        /// half-monthly bts902_bts_log_h_ tables that span nStart..nEnd. nTestID is only copied
        /// into each entry and is not used as a filter. With bOffSet, the window widens by 5000000
        /// microseconds, which is five seconds, on each side.
        /// </summary>
        public static bool GetChlClientSvrLogData(string strIP, ushort btDevType, int nDevID, uint nZwjNuid, int btUnitID, int nRealChlID, uint nTestID, ulong nStart, ulong nEnd, out List<NdaFile.NdaLog9> listLogData, bool bOffSet = true)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string supPrefix = "bts902_bts_log_h_";
                List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, supPrefix);
                // The microsecond bounds are turned into local dates only to choose the table
                // names.
                System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                System.DateTime dateTime = dt.AddMilliseconds((double)(nStart / 1000UL));
                System.DateTime dateTime2 = dt.AddMilliseconds((double)(nEnd / 1000UL));
                // Log tables are split by half-month. day / 15 * 15 maps days 1..14 to 00, days
                // 15..29 to 15 and days 30..31 to 30, and the suffix is yyyyMM followed by that
                // value.
                string strStartTime = string.Concat(new string[]
                {
                    dateTime.Year.ToString("D4"),
                    dateTime.Month.ToString("D2"),
                    (dateTime.Day / 15 * 15).ToString("D2")
                });
                string strEndTime = string.Concat(new string[]
                {
                    dateTime2.Year.ToString("D4"),
                    dateTime2.Month.ToString("D2"),
                    (dateTime2.Day / 15 * 15).ToString("D2")
                });
                // Both ends of the window must match an existing table, and the tables between
                // them are taken from the ascending name list, which is date order. If either end
                // has no table, the method logs this and returns true with no entries, so callers
                // carry on as if it succeeded. An end index below the start index makes GetRange
                // throw, which gives false.
                int tableCountUncheck = likeTableName.FindIndex((string p) => p.EndsWith(strStartTime));
                int tableCountUncheckDefLater = likeTableName.FindIndex((string p) => p.EndsWith(strEndTime));
                if (tableCountUncheck == -1 || tableCountUncheckDefLater == -1)
                {
                    LogFile.LogErr(string.Format("未找到相应的表名开始时间({0})~结束时间({1})的日志表", dateTime.ToString("yyyyMMdd HH:mm:ss"), dateTime2.ToString("yyyyMMdd HH:mm:ss")));
                    return true;
                }
                List<string> listTableName = likeTableName.GetRange(tableCountUncheck, tableCountUncheckDefLater - tableCountUncheck + 1);
                List<string> listSql = new List<string>();
                int count = listTableName.Count;
                if (count <= 0)
                {
                    return false;
                }
                ulong nTimeOffset = 5000000UL;
                if (!bOffSet)
                {
                    nTimeOffset = 0UL;
                }
                for (int i = 0; i < count; i++)
                {
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("select log_type, log_code, test_atime, user_name, host_addr, host_name from " + listTableName[i] + " where ");
                    stringBuilder.Append(string.Format(" mid_type = {0} and unit_nuid = {1} and chl_phyid = {2} and ", btDevType, nUnitNuid, nRealChlID));
                    // The widened window applies only in the SQL; entries keep their stored
                    // test_atime.
                    stringBuilder.Append(string.Format(" test_atime >= {0} and test_atime <= {1} and ", nStart - nTimeOffset, nEnd + nTimeOffset));
                    stringBuilder.Append(" log_type >= 171 and log_type <= 172 ");
                    stringBuilder.Append(" order by test_atime");
                    listSql.Add(stringBuilder.ToString());
                }
                string cmdText = string.Empty;
                if (listSql.Count > 1)
                {
                    cmdText = string.Format("({0})", string.Join(") UNION ALL (", listSql));
                }
                else
                {
                    cmdText = listSql[0];
                }
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null)
                {
                    return false;
                }
                count = dataView.Count;
                for (int j = 0; j < count; j++)
                {
                    NdaFile.NdaLog9 item = default(NdaFile.NdaLog9);
                    // btDataFlag takes the log type, which the filter limits to 171 or 172.
                    item.btDataFlag = (byte)Sql.ParseInt32(dataView, j, "log_type");
                    item.btDevType = (byte)btDevType;
                    item.wDevId = (ushort)nDevID;
                    item.btUnitID = (byte)btUnitID;
                    item.dwTestID = nTestID;
                    item.dwMidNuid = nZwjNuid;
                    item.btPhyChlID = (byte)nRealChlID;
                    item.dwUnitNuid = nUnitNuid;
                    item.dwLogCode = Sql.ParseUInt32(dataView, j, "log_code");
                    item.u64LocalTime = Sql.ParseUInt64(dataView, j, "test_atime");
                    // Fixed-size buffers of 32, 32 and 64 bytes receive the converted strings from
                    // index 0 onward, and the remaining bytes stay zero.
                    item.vcUserName = new byte[32];
                    item.vcHostAddr = new byte[32];
                    item.vcHostName = new byte[64];
                    StrChg.StrToByte(Sql.ParseStr(dataView, j, "user_name").Trim()).CopyTo(item.vcUserName, 0);
                    StrChg.StrToByte(Sql.ParseStr(dataView, j, "host_addr").Trim()).CopyTo(item.vcHostAddr, 0);
                    StrChg.StrToByte(Sql.ParseStr(dataView, j, "host_name").Trim()).CopyTo(item.vcHostName, 0);
                    listLogData.Add(item);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Writes client log entries to the half-monthly log tables and creates a missing table on
        /// first use. An entry is skipped when its time converts to the epoch day, when its table
        /// can't be created, or when a row with the same identity and log code exists in the two
        /// seconds before it. Only the last case is logged. Each remaining entry is written with
        /// REPLACE INTO.
        /// </summary>
        public static void SaveClientLog(string strIP, List<NdaFile.NdaLog9> listLogData)
        {
            try
            {
                int count = listLogData.Count;
                if (count <= 0)
                {
                    return;
                }
                string supPrefix = "bts902_bts_log_h_";
                List<string> likeTableName = MySqlHelper9.GetLikeTableName(strIP, supPrefix);
                for (int i = 0; i < count; i++)
                {
                    NdaFile.NdaLog9 nd = listLogData[i];
                    System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                    System.DateTime dateTime = dt.AddMilliseconds((double)(nd.u64LocalTime / 1000UL));
                    // Entries whose u64LocalTime falls on the epoch day, such as a zero time, have
                    // no real date and are not saved.
                    if (dateTime.Year != 1970 || dateTime.Month != 1 || dateTime.Day != 1)
                    {
                        string strTableSuffix = string.Concat(new string[]
                        {
                            dateTime.Year.ToString("D4"),
                            dateTime.Month.ToString("D2"),
                            (dateTime.Day / 15 * 15).ToString("D2")
                        });
                        string strTableName = string.Empty;
                        int nTableIndex = likeTableName.FindIndex((string p) => p.EndsWith(strTableSuffix));
                        if (-1 == nTableIndex)
                        {
                            strTableName = supPrefix + strTableSuffix;
                            if (!MySqlHelper9.CreateLogTable(strIP, strTableName))
                            {
                                continue;
                            }
                            // The new name is added to the cached list, so later entries in the
                            // same half-month reuse the table without another CREATE.
                            likeTableName.Add(strTableName);
                        }
                        else
                        {
                            strTableName = likeTableName[nTableIndex];
                        }
                        // The level comes from the log code. Codes from 4293918721 up to below
                        // 4294901761 get 80, codes from 4294901761 upward get 90, and all lower
                        // codes get 0.
                        int nLogLevel = 0;
                        if (nd.dwLogCode >= 4293918721u && nd.dwLogCode < 4294901761u)
                        {
                            nLogLevel = 80;
                        }
                        else if (nd.dwLogCode >= 4294901761u)
                        {
                            nLogLevel = 90;
                        }
                        // The duplicate window is 2000000 microseconds, two seconds. Both ends of
                        // the range are strict, so this query does not find a stored row with
                        // exactly the same test_atime.
                        ulong nDupWindow = 2000000UL;
                        string cmdText = "select mid_type, mid_nuid, mid_dev_id, unit_id, chl_phyid, test_id, prikey from " + strTableName + " where " + string.Format(" mid_type = {0} and mid_nuid = {1} and mid_dev_id = {2} and", nd.btDevType, nd.dwMidNuid, nd.wDevId) + string.Format(" unit_nuid = {0} and unit_id = {1} and", nd.dwUnitNuid, nd.btUnitID) + string.Format(" chl_phyid = {0} and log_code = {1} and", nd.btPhyChlID, nd.dwLogCode) + string.Format(" test_atime > {0} and test_atime < {1} order by test_atime desc limit 1", nd.u64LocalTime - nDupWindow, nd.u64LocalTime);
                        System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                        if (dataView != null && dataView.Count > 0)
                        {
                            string strLogText = string.Empty;
                            // The text is used only in the log message. It is the Simplified
                            // Chinese text from DevLog, or the undefined-log resource with the
                            // code in hex when no text exists.
                            if (DevLog.GetInstance().DicLogs9.ContainsKey(nd.dwLogCode))
                            {
                                strLogText = DevLog.GetInstance().DicLogs9[nd.dwLogCode].Text(SysConfigParam.Language_Tpye.Simplified_Chinese);
                            }
                            if (string.IsNullOrWhiteSpace(strLogText))
                            {
                                strLogText = string.Format("{0}：0x{1:X}", Resource.Resource.undefineLog, nd.dwLogCode);
                            }
                            uint nTestID = Sql.ParseUInt32(dataView, 0, "test_id");
                            LogFile.LogHit(string.Format("通道{0}-BTS9-{1}-{2}-{3}-{4},测试ID({5}),查询数据库已存在该条日志0x{6:X}({7})", new object[]
                            {
                                strIP,
                                nd.btDevType,
                                nd.wDevId,
                                nd.btUnitID,
                                nd.btPhyChlID,
                                nTestID,
                                nd.dwLogCode,
                                strLogText
                            }));
                        }
                        else
                        {
                            // The text fields are escaped before they go into single-quoted
                            // literals, and the numeric fields are formatted directly. The result
                            // of ExecuteNonQuery is not checked, so a failed insert shows up only
                            // in ErrorCode.
                            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("REPLACE INTO " + strTableName + "(mid_dev_id, log_type, mid_type, mid_nuid, unit_nuid, unit_id, chl_phyid, chl_idrow, chl_idcol, chl_idauxchlindex, test_id, test_atime, log_code, level_code, user_name, host_addr, host_name,log_desc) VALUES");
                            stringBuilder.Append(string.Format("({0}, {1}, {2}, {3}, {4},", new object[]
                            {
                                nd.wDevId,
                                nd.btDataFlag,
                                nd.btDevType,
                                nd.dwMidNuid,
                                nd.dwUnitNuid
                            }));
                            stringBuilder.Append(string.Format(" {0}, {1}, {2}, {3}, {4},", new object[]
                            {
                                nd.btUnitID,
                                nd.btPhyChlID,
                                nd.btChlIDRow,
                                nd.btChlIDCol,
                                nd.btChlIDAuxChlIndex
                            }));
                            stringBuilder.Append(string.Format(" {0}, {1}, {2}, {3}, '{4}',", new object[]
                            {
                                nd.dwTestID,
                                nd.u64LocalTime,
                                nd.dwLogCode,
                                nLogLevel,
                                MySqlHelper9.EscapeSql(StrChg.ByteToStr(nd.vcUserName, true))
                            }));
                            stringBuilder.Append(" '" + MySqlHelper9.EscapeSql(StrChg.ByteToStr(nd.vcHostAddr, true)) + "', '" + MySqlHelper9.EscapeSql(StrChg.ByteToStr(nd.vcHostName, true)) + "', '" + MySqlHelper9.EscapeSql(StrChg.ByteToStr(nd.vcLogDesc, true)) + "')");
                            MySqlHelper9.ExecuteNonQuery(strIP, stringBuilder.ToString());
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Creates one half-monthly log table if it does not exist yet. SaveClientLog writes this
        /// column set and GetChlClientSvrLogData reads it. Returns false when ExecuteNonQuery
        /// returns -1 or an exception occurs.
        /// </summary>
        public static bool CreateLogTable(string strSvr, string strName)
        {
            try
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("CREATE TABLE IF NOT EXISTS `" + strName + "` (");
                stringBuilder.Append("`prikey` int(10) unsigned NOT NULL AUTO_INCREMENT COMMENT '自增主键',");
                stringBuilder.Append("`mid_dev_id` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备ID',");
                stringBuilder.Append("`log_type` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '日志类型, 参见 EnumDFDataType',");
                stringBuilder.Append("`mid_type` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '中位机类型',");
                stringBuilder.Append("`mid_nuid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '中位机 NUID',");
                stringBuilder.Append("`unit_nuid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '单元 NUID',");
                stringBuilder.Append("`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '子设备号',");
                stringBuilder.Append("`chl_phyid` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '物理通道号',");
                stringBuilder.Append("`chl_idrow` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '产生此条日志的通道的行号和列号, 用于查询',");
                stringBuilder.Append("`chl_idcol` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '产生此条日志的通道的行号和列号, 用于查询',");
                stringBuilder.Append("`chl_idauxchlindex` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '辅助通道号, 用于查询',");
                stringBuilder.Append("`test_id` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '测试编号',");
                stringBuilder.Append("`test_atime` bigint(20) unsigned NOT NULL DEFAULT '0' COMMENT '绝对时间',");
                stringBuilder.Append("`log_code` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '日志码',");
                stringBuilder.Append("`level_code` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '日志级别码',");
                stringBuilder.Append("`user_name` varchar(32) DEFAULT '' COMMENT '用户名, 只有客户端日志时, 此项才有值',");
                stringBuilder.Append("`host_addr` varchar(32) DEFAULT '' COMMENT '主机地址',");
                stringBuilder.Append("`host_name` varchar(32) DEFAULT '' COMMENT '主机名',");
                stringBuilder.Append("`log_desc` varchar(128) DEFAULT '' COMMENT '日志描述',");
                stringBuilder.Append("PRIMARY KEY(`prikey`),");
                stringBuilder.Append("KEY `mid_nuid` (`mid_nuid`,`unit_id`)");
                // The table is created in latin1, the same character set as the static _charSet
                // used for the connection.
                stringBuilder.Append(") ENGINE = MyISAM AUTO_INCREMENT = 114 DEFAULT CHARSET = latin1");
                int nResult = MySqlHelper9.ExecuteNonQuery(strSvr, stringBuilder.ToString());
                if (-1 == nResult)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Takes the test ID from the argument, while the single-argument overload uses chl.TestID.
        /// Both overloads return an empty string when chl.Zwj is null.
        /// </summary>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            if (chl.Zwj == null)
            {
                return string.Empty;
            }
            // chl.DevType is cast to a byte for the 9S check in the full overload.
            return MySqlHelper9.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.Zwj.Nuid, chl.RealChlID, nTestID);
        }

        public static string GetBarcode(Channel chl)
        {
            if (chl.Zwj == null)
            {
                return string.Empty;
            }
            return MySqlHelper9.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
        }

        /// <summary>
        /// Finds the barcode of one test in the half-monthly barcode table chosen by the test's
        /// start date, using the same split as the log tables. Non-9S device types, an unknown
        /// start time, a missing row and errors all give string.Empty.
        /// </summary>
        public static string GetBarcode(string strIP, byte btDevType, uint nZwjNuid, int nRealChlID, uint nTestID = 0U)
        {
            try
            {
                if (!DevType.Is9S(btDevType))
                {
                    return string.Empty;
                }
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                System.DateTime startTime = MySqlHelper9.GetStartTime(strIP, nZwjNuid, nRealChlID, nTestID);
                // GetStartTime returns the local epoch when the start time can't be read, so that
                // date means there is no table to search.
                if (1970 == startTime.Year && 1 == startTime.Month && 1 == startTime.Day)
                {
                    return string.Empty;
                }
                // Uses the same half-month suffix as the log tables: day 20 gives 15, and day 31
                // gives 30.
                string strTableSuffix = startTime.Year.ToString("D4") + startTime.Month.ToString("D2") + (startTime.Day / 15 * 15).ToString("D2");
                string strSql = string.Format("bts902_barcode_h_{0}", strTableSuffix);
                strSql = string.Format("select barcode from {0} where mid_nuid={1} and unit_nuid={2} and chl_phyid={3} and test_id={4}", new object[]
                {
                    strSql,
                    nZwjNuid,
                    nUnitNuid,
                    nRealChlID,
                    nTestID
                });
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, strSql);
                if (dataView == null || dataView.Count <= 0)
                {
                    return string.Empty;
                }
                return StrChg.ChangeBarcode(StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "barcode")));
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Unlike GetBarcode, a missing row here gives null rather than string.Empty.
        /// </summary>
        public static string GetBatch(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            if (nTestID == 0U)
            {
                nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
            }
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string cmdText = "select  batch from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView == null || dataView.Count <= 0)
            {
                return null;
            }
            return StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "batch"));
        }

        /// <summary>
        /// Same lookup as GetBatch but for the creator column; null means no row.
        /// </summary>
        public static string GetCreator(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            if (nTestID == 0U)
            {
                nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
            }
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string cmdText = "select  creator from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView == null || dataView.Count <= 0)
            {
                return null;
            }
            return StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "creator"));
        }

        /// <summary>
        /// Treats the test as finished when a later test on the same channel already has data. It
        /// scans up to 100 newer data_type 0 rows in ascending test ID order and returns true at
        /// the first one whose test_datasn is above 0. Example: current test 10, with test 11 at 0
        /// and test 12 at 5, returns true at test 12.
        /// </summary>
        public static bool CheckFinish(string strIP, DevType.type devType, int nDevID, uint nZwjNuid, int nUnitID, int nRealChlID, uint nTestID)
        {
            try
            {
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string cmdText = "select  test_id, test_datasn from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type = 0 and test_id >" + nTestID.ToString() + " order by test_id limit 100;";
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count <= 0)
                {
                    return false;
                }
                int count = dataView.Count;
                for (int i = 0; i < count; i++)
                {
                    if (Sql.ParseUInt32(dataView, i, "test_datasn") > 0U)
                    {
                        uint arg = Sql.ParseUInt32(dataView, i, "test_id");
                        LogFile.LogHit(string.Format("通道{0}-{1}-{2}-{3}-{4}-{5}, 因testinfo表中测试ID为{6},已有测试数据, 判断为测试完成!", new object[]
                        {
                            strIP,
                            devType,
                            nDevID,
                            nUnitID,
                            nRealChlID,
                            nTestID,
                            arg
                        }));
                        return true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Reads the step name column of one test; null when there is no row.
        /// </summary>
        public static string GetStepFileName(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            if (nTestID == 0U)
            {
                nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
            }
            string cmdText = "select  stepname from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView == null || dataView.Count <= 0)
            {
                return null;
            }
            return StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "stepname"));
        }

        /// <summary>
        /// Decodes NdaUnitInfo9 from the reserved1_data bytes of one test, starting at offset 0.
        /// null means no row.
        /// </summary>
        public static NdaFile.NdaUnitInfo9 GetUnitInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            if (nTestID == 0U)
            {
                nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
            }
            uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string cmdText = "select reserved1_data from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
            if (dataView == null || dataView.Count <= 0)
            {
                return null;
            }
            List<byte> orgData = Sql.ParseBytes(dataView, 0, "reserved1_data").ToList<byte>();
            NdaFile.NdaUnitInfo9 result = new NdaFile.NdaUnitInfo9();
            int nOffset = 0;
            result.Decode(orgData, ref nOffset, true);
            return result;
        }

        /// <summary>
        /// Writes or replaces the barcode row of one test in the half-monthly table chosen by its
        /// start time. Non-9S types return true with nothing written, and an unknown start time
        /// returns false. The row stores the raw start time in bgn_time and takes update_time from
        /// the server's NOW().
        /// </summary>
        public static bool UpdateBarcode(string strIP, byte btDevType, byte midType9, uint nZwjNuid, uint nUnitID, int nRealChlID, string strBarcode, uint nTestID = 0U)
        {
            try
            {
                if (!DevType.Is9S(btDevType))
                {
                    return true;
                }
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                ulong startTimeUInt = MySqlHelper9.GetStartTimeUInt64(strIP, nZwjNuid, nRealChlID, nTestID);
                System.DateTime dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                System.DateTime dateTime = dt.AddMilliseconds((double)(startTimeUInt / 1000UL));
                if (1970 == dateTime.Year && 1 == dateTime.Month && 1 == dateTime.Day)
                {
                    return false;
                }
                // The barcode is trimmed, converted with StrChg.UnicodeToUtf8Str and escaped
                // before it goes into a quoted literal. barcode_pallet is written as a single
                // space.
                string str = MySqlHelper9.EscapeSql(StrChg.UnicodeToUtf8Str(strBarcode.Trim()));
                string strTableSuffix = dateTime.Year.ToString("D4") + dateTime.Month.ToString("D2") + (dateTime.Day / 15 * 15).ToString("D2");
                string strTableName = string.Format("bts902_barcode_h_{0}", strTableSuffix);
                string sql = "replace into " + strTableName + " (mid_type, mid_nuid, unit_nuid, unit_id, chl_phyid, test_id, barcode, barcode_pallet, bgn_time, update_time) values " + string.Format("({0}, {1}, {2}, {3}, {4}, {5}, '{6}', ' ', {7}, NOW())", new object[]
                {
                    midType9,
                    nZwjNuid,
                    nUnitNuid,
                    nUnitID,
                    nRealChlID,
                    nTestID,
                    str,
                    startTimeUInt
                });
                if (MySqlHelper9.ExecuteNonQuery(strIP, sql) == -1)
                {
                    LogFile.LogErr(string.Format("执行sql语句{0}失败", sql));
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Returns the server's database version string, cached per server IP. Setting bSelect to
        /// true forces a fresh query and refreshes the cache. The lock is held during the query, so
        /// concurrent callers wait for each other.
        /// </summary>
        public static string GetSvrVersionStr(string strSvrIP, bool bSelect = false)
        {
            object lockSvrVerStr = MySqlHelper9._lockSvrVerStr;
            string strResult;
            lock (lockSvrVerStr)
            {
                if (!bSelect && MySqlHelper9._dicSvrVersionStr.ContainsKey(strSvrIP))
                {
                    return MySqlHelper9._dicSvrVersionStr[strSvrIP];
                }
                string strVersion = string.Empty;
                try
                {
                    string cmdText = "select * from bts902_dbver order by srvc_nuid desc limit 1";
                    System.Data.DataView dataView = MySqlHelper9.Execute(strSvrIP, cmdText);
                    if (dataView != null && dataView.Count > 0)
                    {
                        strVersion = Sql.ParseStr(dataView, 0, "db_ver");
                        // Everything from the last '.R5' onward is cut off, so a value of the form
                        // A.B.R5C is cached as A.B.
                        if (!string.IsNullOrWhiteSpace(strVersion) && strVersion.Contains(".R5"))
                        {
                            int nIndex = strVersion.LastIndexOf(".R5");
                            if (nIndex >= 0)
                            {
                                strVersion = strVersion.Substring(0, nIndex);
                            }
                        }
                        // The cache is written only when a row was read. An empty result or an
                        // error returns string.Empty, and the next call queries again.
                        MySqlHelper9._dicSvrVersionStr[strSvrIP] = strVersion;
                    }
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                }
                strResult = strVersion;
            }
            return strResult;
        }

        /// <summary>
        /// Saves the step XML once for each channel/test tuple in xmlInfo.ListChlTestID, with
        /// nIndex as modify_id. The tuple order is Item1 NUID, Item2 unit ID, Item3 channel ID,
        /// Item4 test ID. REPLACE on the key (test_id, zwj_nuid, unit_id, chl_id, modify_id)
        /// overwrites an existing row of the same revision.
        /// </summary>
        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strIP, byte btDevType, string strTableName = "", int nIndex = 0)
        {
            try
            {
                if (!DevType.Is9S(btDevType))
                {
                    return;
                }
                if (xmlInfo == null || xmlInfo.ListChlTestID == null || xmlInfo.ListChlTestID.Count <= 0)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    // When no table name is given, the table is named after the year and month of
                    // the current local time and is created if missing before the first REPLACE.
                    strTableName = string.Format("Step_Start_Xml{0:yyyyMM}", System.DateTime.Now);
                    MySqlHelper9.CreateStepStartXmlTable(strIP, strTableName);
                }
                int count = xmlInfo.ListChlTestID.Count;
                for (int i = 0; i < count; i++)
                {
                    System.Tuple<uint, uint, int, uint> tuple = xmlInfo.ListChlTestID[i];
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("REPLACE INTO " + strTableName + "(test_id, zwj_nuid, unit_id, chl_id, modify_id, step_name, step, advanced_prt, svr_ver, client_ver, hardware_ver, fireware_ver, other) VALUES");
                    string strStepXml = MySqlHelper9.EscapeSql(xmlInfo.StepXmlInfo);
                    string strAdvancedPrtXml = MySqlHelper9.EscapeSql(xmlInfo.AdvancedPrtXmlInfo);
                    stringBuilder.Append(string.Format(" ({0}, {1},{2}, {3}, {4}, '{5}','{6}','{7}', '{8}', '{9}', {10}, {11},'')", new object[]
                    {
                        tuple.Item4,
                        tuple.Item1,
                        tuple.Item2,
                        tuple.Item3,
                        nIndex,
                        MySqlHelper9.EscapeSql(xmlInfo.StepName),
                        strStepXml,
                        strAdvancedPrtXml,
                        MySqlHelper9.EscapeSql(xmlInfo.SvrVersion),
                        MySqlHelper9.EscapeSql(xmlInfo.Version),
                        xmlInfo.HardwareVer,
                        xmlInfo.FirewareVer
                    }));
                    // Success is only logged, and a failed row does not stop the remaining rows.
                    if (MySqlHelper9.ExecuteNonQuery(strIP, stringBuilder.ToString()) != -1)
                    {
                        LogFile.LogHit(string.Format("通道{0}-{1}-{2}-{3},保存ID({4})XML信息{5}", new object[]
                        {
                            string.Format("{0:X8}", tuple.Item1),
                            tuple.Item2,
                            tuple.Item3,
                            tuple.Item4,
                            nIndex,
                            xmlInfo.StepName
                        }));
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds the next revision of the step XML for the channel's current test. The newest
        /// revision is looked up in the tables of the test's start month, the next month and the
        /// previous month, in that order, and the first table with a row wins. The new row goes
        /// into that same table with modify_id one higher. If there is no earlier revision, nothing
        /// is saved.
        /// </summary>
        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strIP, byte btDevType, uint nuid, byte btUnitID, int nChlID)
        {
            try
            {
                if (!DevType.Is9S(btDevType))
                {
                    return;
                }
                if (xmlInfo == null)
                {
                    return;
                }
                // The current test is always looked up here, because this overload has no test ID
                // parameter.
                uint currTestID = MySqlHelper9.GetCurrTestID(strIP, nuid, nChlID, 0U);
                System.DateTime startTime = MySqlHelper9.GetStartTime(strIP, nuid, nChlID, currTestID);
                if (startTime.Year == 1)
                {
                    return;
                }
                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime.AddMonths(-1)));
                int nModifyID = -1;
                int count = listTableName.Count;
                string tableName = string.Empty;
                string strStepName = string.Empty;
                for (int i = 0; i < count; i++)
                {
                    // The information_schema check keeps a month table that was never created from
                    // being queried.
                    string cmdText = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", listTableName[i], MySqlHelper9._dbName);
                    System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                    if (dataView != null && dataView.Count != 0)
                    {
                        cmdText = "select step_name, modify_id from " + listTableName[i] + " where unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + currTestID.ToString() + " and zwj_nuid = " + nuid.ToString() + " order by modify_id desc limit 1";
                        dataView = MySqlHelper9.Execute(strIP, cmdText);
                        if (dataView != null && dataView.Count > 0)
                        {
                            nModifyID = Sql.ParseInt32(dataView, 0, "modify_id");
                            strStepName = Sql.ParseStr(dataView, 0, "step_name");
                            tableName = listTableName[i];
                            break;
                        }
                    }
                }
                if (nModifyID == -1 || string.IsNullOrWhiteSpace(tableName))
                {
                    return;
                }
                // Example: a newest stored modify_id of 2 makes the new row's modify_id 3.
                nModifyID++;
                // The tuple list is replaced, so only this channel is written even if xmlInfo
                // carried other channels.
                xmlInfo.ListChlTestID = new List<System.Tuple<uint, uint, int, uint>>();
                xmlInfo.ListChlTestID.Add(new System.Tuple<uint, uint, int, uint>(nuid, (uint)btUnitID, nChlID, currTestID));
                // A blank step name falls back to the name stored with the previous revision.
                if (string.IsNullOrWhiteSpace(xmlInfo.StepName) && !string.IsNullOrWhiteSpace(strStepName))
                {
                    xmlInfo.StepName = strStepName;
                }
                MySqlHelper9.UpdateXmlInfo(xmlInfo, strIP, btDevType, tableName, nModifyID);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Creates a monthly step XML table. Its primary key spans test, NUID, unit, channel and
        /// modify_id, so each revision of a test's step XML is a separate row.
        /// </summary>
        public static void CreateStepStartXmlTable(string strIp, string strTableName)
        {
            try
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("create table if not exists ");
                stringBuilder.Append("`" + strTableName + "` (\r\n");
                stringBuilder.Append(" `test_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '测试ID',\r\n");
                stringBuilder.Append(" `zwj_nuid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '中位机nuid',\r\n");
                stringBuilder.Append(" `unit_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '单元号',\r\n");
                stringBuilder.Append(" `chl_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '通道号',\r\n");
                stringBuilder.Append(" `modify_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '索引ID',\r\n");
                stringBuilder.Append(" `step_name` varchar(100) DEFAULT '' COMMENT '工步名称',\r\n");
                stringBuilder.Append(" `step` LONGTEXT DEFAULT NULL COMMENT '工步',\r\n");
                stringBuilder.Append(" `advanced_prt` MEDIUMTEXT DEFAULT NULL COMMENT '高级保护参数',\r\n");
                stringBuilder.Append(" `svr_ver` varchar(100) DEFAULT '' COMMENT '服务器版本',\r\n");
                stringBuilder.Append(" `client_ver` varchar(100) DEFAULT '' COMMENT '客户端版本',\r\n");
                stringBuilder.Append(" `hardware_ver` INT(10) DEFAULT 0 COMMENT '中位机硬件版本',\r\n");
                stringBuilder.Append(" `fireware_ver` INT(10) DEFAULT 0 COMMENT '中位机固件版本',\r\n");
                stringBuilder.Append(" `other` MEDIUMTEXT DEFAULT NULL,\r\n");
                stringBuilder.Append(" PRIMARY KEY(`test_id`,`zwj_nuid`,`unit_id`,`chl_id`,`modify_id`)");
                stringBuilder.Append(" ) ENGINE = INNODB DEFAULT CHARSET = utf8");
                MySqlHelper9.ExecuteNonQuery(strIp, stringBuilder.ToString());
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Loads one step XML revision of a test. A negative nModifyIndex takes the newest
        /// revision. Otherwise the rows are read in ascending modify_id and the row at that
        /// position is taken. Example: stored modify_ids 0, 2 and 3 with nModifyIndex 1 return
        /// modify_id 2. The tables of the start month, next month and previous month are tried in
        /// turn, the first with enough rows wins, and null means none had one.
        /// </summary>
        public static StepStartXmlInfo GetXmlInfoFromSql(string strIP, byte btDevType, byte btUnitID, int nChlID, uint nuid, uint nTestID = 0U, int nModifyIndex = -1)
        {
            try
            {
                if (!DevType.Is9S(btDevType))
                {
                    return null;
                }
                StepStartXmlInfo result = null;
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nuid, nChlID, 0U);
                }
                System.DateTime startTime = MySqlHelper9.GetStartTime(strIP, nuid, nChlID, nTestID);
                if (startTime.Year == 1)
                {
                    return null;
                }
                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime.AddMonths(-1)));
                int count = listTableName.Count;
                for (int i = 0; i < count; i++)
                {
                    string cmdText = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", listTableName[i], MySqlHelper9._dbName);
                    System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                    if (dataView != null && dataView.Count != 0)
                    {
                        cmdText = "select step_name, step, advanced_prt, svr_ver, client_ver, hardware_ver, fireware_ver from " + listTableName[i] + " where  unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString() + " and zwj_nuid = " + nuid.ToString() + " order by modify_id";
                        // Without the limit, all revisions are fetched so that the row at position
                        // nRow can be picked.
                        if (nModifyIndex < 0)
                        {
                            cmdText += " desc limit 1";
                        }
                        dataView = MySqlHelper9.Execute(strIP, cmdText);
                        int nRow = nModifyIndex;
                        if (nModifyIndex < 0)
                        {
                            nRow = 0;
                        }
                        if (dataView != null && dataView.Count > nRow)
                        {
                            result = new StepStartXmlInfo();
                            result.StepName = Sql.ParseStr(dataView, nRow, "step_name");
                            result.StepXmlInfo = Sql.ParseStr(dataView, nRow, "step");
                            result.AdvancedPrtXmlInfo = Sql.ParseStr(dataView, nRow, "advanced_prt");
                            result.SvrVersion = Sql.ParseStr(dataView, nRow, "svr_ver");
                            result.Version = Sql.ParseStr(dataView, nRow, "client_ver");
                            result.HardwareVer = Sql.ParseUInt16(dataView, nRow, "hardware_ver");
                            result.FirewareVer = Sql.ParseUInt16(dataView, nRow, "fireware_ver");
                            result.ListChlTestID = new List<System.Tuple<uint, uint, int, uint>>();
                            result.ListChlTestID.Add(new System.Tuple<uint, uint, int, uint>(nuid, (uint)btUnitID, nChlID, nTestID));
                            break;
                        }
                    }
                }
                return result;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Returns the largest modify_id found for the test in the tables of its start month and
        /// the following month, not a row count: revisions 0, 1 and 2 give 2. A result of 0 covers
        /// both a single revision and none. Unlike the other step XML lookups, the previous month's
        /// table is not searched.
        /// </summary>
        public static int GetModifyCount(string strIP, byte btDevType, byte btUnitID, int nChlID, uint nuid, uint nTestID)
        {
            if (!DevType.Is9S(btDevType))
            {
                return 0;
            }
            System.DateTime startTime = MySqlHelper9.GetStartTime(strIP, nuid, nChlID, nTestID);
            if (startTime.Year == 1)
            {
                return 0;
            }
            List<string> listTableName = new List<string>();
            listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime));
            listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", startTime.AddMonths(1)));
            int count = listTableName.Count;
            int nMaxIndex = 0;
            for (int i = 0; i < count; i++)
            {
                string cmdText = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", listTableName[i], MySqlHelper9._dbName);
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView != null && dataView.Count != 0)
                {
                    // MAX over an empty selection still returns one row, so dataView.Count alone
                    // does not show whether any revisions exist.
                    cmdText = "SELECT max(modify_id) as max_index FROM `" + listTableName[i] + "` WHERE  unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and zwj_nuid = " + nuid.ToString() + " and test_id = " + nTestID.ToString();
                    dataView = MySqlHelper9.Execute(strIP, cmdText);
                    if (dataView != null && dataView.Count > 0)
                    {
                        int nTableMax = Sql.ParseInt32(dataView, 0, "max_index");
                        if (nTableMax > nMaxIndex)
                        {
                            nMaxIndex = nTableMax;
                        }
                    }
                }
            }
            return nMaxIndex;
        }

        /// <summary>
        /// Creates the temperature-box configuration table, with one row per controller NUID and
        /// box number.
        /// </summary>
        public static void CreateTempBoxConfigXmlTable(string strIp)
        {
            try
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("create table if not exists ");
                stringBuilder.Append("`tempbox_config_xml` (\r\n");
                stringBuilder.Append(" `ctrl_nuid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '温箱控制器nuid',\r\n");
                stringBuilder.Append(" `tempbox_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '温箱号',\r\n");
                stringBuilder.Append(" `config_name` varchar(100) DEFAULT '' COMMENT '配置名称',\r\n");
                stringBuilder.Append(" `config` LONGTEXT DEFAULT NULL COMMENT '配置',\r\n");
                stringBuilder.Append(" `svr_ver` varchar(100) DEFAULT '' COMMENT '服务器版本',\r\n");
                stringBuilder.Append(" `client_ver` varchar(100) DEFAULT '' COMMENT '客户端版本',\r\n");
                stringBuilder.Append(" `other` MEDIUMTEXT DEFAULT NULL,\r\n");
                stringBuilder.Append(" PRIMARY KEY(`ctrl_nuid`,`tempbox_id`)");
                stringBuilder.Append(" ) ENGINE = INNODB DEFAULT CHARSET = utf8");
                MySqlHelper9.ExecuteNonQuery(strIp, stringBuilder.ToString());
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Makes sure the table exists on every call, then replaces the row for this controller and
        /// box with the configuration serialised to XML. svr_ver and other are written empty, and
        /// success is only logged.
        /// </summary>
        public static void UpdateTempBoxConfigXmlInfo(TempBoxConfig config, string strIP, uint ctrlNuid, byte tempboxID)
        {
            try
            {
                if (config == null)
                {
                    return;
                }
                MySqlHelper9.CreateTempBoxConfigXmlTable(strIP);
                string strConfigXml = MySqlHelper9.EscapeSql(XmlTempBox.GetTempBoxConfigXmlStr(config));
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("REPLACE INTO tempbox_config_xml(ctrl_nuid, tempbox_id,config_name, config, svr_ver, client_ver, other) VALUES");
                stringBuilder.Append(string.Format(" ({0}, {1},'{2}', '{3}','', '{4}','')", new object[]
                {
                    ctrlNuid,
                    tempboxID,
                    MySqlHelper9.EscapeSql(config.ConfigName),
                    strConfigXml,
                    MySqlHelper9.EscapeSql(config.ClientVer)
                }));
                if (MySqlHelper9.ExecuteNonQuery(strIP, stringBuilder.ToString()) != -1)
                {
                    LogFile.LogHit(string.Format("保存9系列温箱 NUID:{0} 温箱号:{1}  配置XML信息{2}", ctrlNuid, tempboxID, config.ConfigName));
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the configuration from the stored XML, and a stored non-blank config_name
        /// overrides the name from the XML. No row, a blank config column or an error gives null.
        /// If the XML can't be parsed, whatever GetTempBoxConfigFromXmlStr returns is passed on.
        /// </summary>
        public static TempBoxConfig GetTempBoxConfigXmlInfoFromSql(string strIP, uint ctrlNuid, byte tempboxID)
        {
            try
            {
                string cmdText = "select config, config_name, svr_ver, client_ver from tempbox_config_xml where  ctrl_nuid = " + ctrlNuid.ToString() + " and tempbox_id = " + tempboxID.ToString();
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count == 0)
                {
                    return null;
                }
                if (dataView != null && dataView.Count > 0)
                {
                    string strConfigXml = Sql.ParseStr(dataView, 0, "config");
                    if (string.IsNullOrWhiteSpace(strConfigXml))
                    {
                        return null;
                    }
                    TempBoxConfig tempBoxConfigFromXmlStr = XmlTempBox.GetTempBoxConfigFromXmlStr(strConfigXml);
                    if (tempBoxConfigFromXmlStr != null)
                    {
                        string strConfigName = Sql.ParseStr(dataView, 0, "config_name");
                        if (!string.IsNullOrWhiteSpace(strConfigName))
                        {
                            tempBoxConfigFromXmlStr.ConfigName = strConfigName;
                        }
                    }
                    return tempBoxConfigFromXmlStr;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Follows a move forwards: it matches the src_ columns of bts902_chl_move to find where
        /// this channel's test went, and returns the destination channel and test. If the test ID
        /// is still 0 after the current-test lookup, the method returns null without querying.
        /// </summary>
        public static SqlChlInfo GetMoveToChl(string strIP, uint nZwjNuid, uint nUnitID, int nRealChlID, uint nTestID)
        {
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                if (nTestID == 0U)
                {
                    return null;
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string cmdText = "select mid_nuid, unit_nuid, unit_id, chl_phyid, test_id from bts902_chl_move where " + string.Format("src_mid_nuid={0} and src_unit_nuid={1} and src_unit_id={2} and src_chl_phyid={3} and src_test_id={4} limit 1", new object[]
                {
                    nZwjNuid,
                    nUnitNuid,
                    nUnitID,
                    nRealChlID,
                    nTestID
                });
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count <= 0)
                {
                    return null;
                }
                return new SqlChlInfo
                {
                    ZwjNuid = Sql.ParseUInt32(dataView, 0, "mid_nuid"),
                    UnitNuid = Sql.ParseUInt32(dataView, 0, "unit_nuid"),
                    UnitID = Sql.ParseUInt32(dataView, 0, "unit_id"),
                    ChlID = Sql.ParseUInt32(dataView, 0, "chl_phyid"),
                    TestID = Sql.ParseUInt32(dataView, 0, "test_id")
                };
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Follows a move backwards: it matches the desc_ columns and returns the source channel
        /// and test, or null.
        /// </summary>
        public static SqlChlInfo GetMoveFromChl(string strIP, uint nZwjNuid, uint nUnitID, int nRealChlID, uint nTestID)
        {
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                if (nTestID == 0U)
                {
                    return null;
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string cmdText = "select src_mid_nuid, src_unit_nuid, src_unit_id, src_chl_phyid, src_test_id from bts902_chl_move where " + string.Format("desc_mid_nuid={0} and desc_unit_nuid={1} and desc_unit_id={2} and desc_chl_phyid={3} and desc_test_id={4} limit 1", new object[]
                {
                    nZwjNuid,
                    nUnitNuid,
                    nUnitID,
                    nRealChlID,
                    nTestID
                });
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count <= 0)
                {
                    return null;
                }
                return new SqlChlInfo
                {
                    ZwjNuid = Sql.ParseUInt32(dataView, 0, "src_mid_nuid"),
                    UnitNuid = Sql.ParseUInt32(dataView, 0, "src_unit_nuid"),
                    UnitID = Sql.ParseUInt32(dataView, 0, "src_unit_id"),
                    ChlID = Sql.ParseUInt32(dataView, 0, "src_chl_phyid"),
                    TestID = Sql.ParseUInt32(dataView, 0, "src_test_id")
                };
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Walks the move chain back to its first source and returns it oldest first. Example: C
        /// moved from B and B moved from A. The call on C finds B, giving [B]; recursing on B gives
        /// [A], which is inserted in front, so the result is [A, B]. Recursion ends when no source
        /// row is found. An error ends it early and keeps what was gathered so far.
        /// </summary>
        public static List<SqlChlInfo> GetMoveFromChls(string strIP, uint nZwjNuid, uint nUnitID, int nRealChlID, uint nTestID)
        {
            List<SqlChlInfo> listMoveFromChl = new List<SqlChlInfo>();
            try
            {
                SqlChlInfo moveFromChl = MySqlHelper9.GetMoveFromChl(strIP, nZwjNuid, nUnitID, nRealChlID, nTestID);
                if (moveFromChl != null)
                {
                    listMoveFromChl.Insert(0, moveFromChl);
                    // The recursion passes the source's unit ID and test ID, so each step matches
                    // the desc_ columns of the previous move.
                    List<SqlChlInfo> moveFromChls = MySqlHelper9.GetMoveFromChls(strIP, moveFromChl.ZwjNuid, moveFromChl.UnitID, (int)moveFromChl.ChlID, moveFromChl.TestID);
                    if (moveFromChls.Count > 0)
                    {
                        listMoveFromChl.InsertRange(0, moveFromChls);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listMoveFromChl;
        }

        /// <summary>
        /// Loads the Zwj record for a device ID and unit ID. The WHERE condition on u.unit_id
        /// discards rows without a unit, so the LEFT JOIN behaves like an inner join. null means no
        /// match or an error.
        /// </summary>
        public static ZwjItem GetZwj(string strIP, uint nDevID, uint nUnitID)
        {
            ZwjItem result = null;
            try
            {
                string cmdText = "SELECT m.* from bts902_mid as m LEFT JOIN bts902_unit as u ON u.mid_nuid = m.mid_nuid " + string.Format("WHERE m.mid_dev_id = {0} and u.unit_id = {1} LIMIT 1", nDevID, nUnitID);
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView != null && dataView.Count > 0)
                {
                    result = new ZwjItem
                    {
                        Nuid = Sql.ParseUInt32(dataView, 0, "mid_nuid"),
                        DevType = (DevType.type)Sql.ParseInt32(dataView, 0, "mid_dev_type"),
                        FirewareVer = Sql.ParseUInt16(dataView, 0, "mid_firm_ware_ver"),
                        HardwareVer = Sql.ParseUInt16(dataView, 0, "mid_hard_ware_ver"),
                        ZwjSn = Sql.ParseStr(dataView, 0, "mid_sn"),
                        ZwjIP = Sql.ParseStr(dataView, 0, "mid_dev_ip"),
                        ZwjName = Sql.ParseStr(dataView, 0, "mid_dev_name"),
                        IsOnline = (Sql.ParseInt32(dataView, 0, "mid_status") != 0)
                    };
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
            return result;
        }

        /// <summary>
        /// Lists history test-info tables with the highest name first. Only 28-character names are
        /// kept: the 18-character prefix bts902_testinfo_h_, eight hex digits, an underscore and a
        /// one-digit channel. This also leaves out the longer memory_ tables.
        /// </summary>
        public static List<string> GetAllTestTableName(string strSvrIP)
        {
            List<string> listTableName = new List<string>();
            try
            {
                string cmdText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'bts902_testinfo_h%' ORDER BY table_name DESC";
                System.Data.DataView dataView = MySqlHelper9.Execute(strSvrIP, cmdText);
                if (dataView != null)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        string strTableName = Sql.ParseStr(dataView, i, "TABLE_NAME");
                        if (strTableName.Length == 28)
                        {
                            listTableName.Add(strTableName);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            return listTableName;
        }

        /// <summary>
        /// Lists barcode tables with the highest name first, keeping names longer than 20
        /// characters. The prefix bts902_barcode_h_ is 17 characters, so a name needs more than 3
        /// suffix characters; an eight-digit yyyyMMdd suffix gives 25.
        /// </summary>
        public static List<string> GetAllBarcodeTableName(string strSvrIP)
        {
            List<string> listTableName = new List<string>();
            try
            {
                string cmdText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'bts902_barcode_h_%' ORDER BY table_name DESC";
                System.Data.DataView dataView = MySqlHelper9.Execute(strSvrIP, cmdText);
                if (dataView != null)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        string strTableName = Sql.ParseStr(dataView, i, "TABLE_NAME");
                        if (strTableName.Length > 20)
                        {
                            listTableName.Add(strTableName);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            return listTableName;
        }

        /// <summary>
        /// Reports a channel as still uploading DF data when its test-info row was updated less
        /// than 60 seconds before the local clock. No row, an older update and errors all give
        /// false.
        /// </summary>
        public static bool CheckChlUploadingDf(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            try
            {
                if (nTestID == 0U)
                {
                    nTestID = MySqlHelper9.GetCurrTestID(strIP, nZwjNuid, nRealChlID, 0U);
                }
                uint nUnitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string cmdText = "select update_time from bts902_testinfo_h_" + string.Format("{0:x8}", nUnitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
                System.Data.DataView dataView = MySqlHelper9.Execute(strIP, cmdText);
                if (dataView == null || dataView.Count <= 0)
                {
                    return false;
                }
                // The difference is measured in seconds, so 59.9 counts as uploading and 60 does
                // not.
                double totalSeconds = (System.DateTime.Now - Sql.ParseDateTime(dataView, 0, "update_time")).TotalSeconds;
                if (totalSeconds < 60.0)
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Escapes text for use inside a single-quoted SQL literal through MySql.Data's
        /// MySqlHelper.EscapeString. null passes through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return value;
            }
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Character set passed with every wrapper call. CreateLogTable creates its tables in the
        /// same latin1 set.
        /// </summary>
        private static string _charSet = "latin1";

        /// <summary>
        /// Default login used until UserName is set.
        /// </summary>
        private static string _userName = "BtsClient";

        /// <summary>
        /// Default password used until Pwd is set.
        /// </summary>
        private static string _pwd = "<DB_PASSWORD>";

        /// <summary>
        /// Default schema name. Several queries also spell this name out in their SQL text.
        /// </summary>
        private static string _dbName = "bts63";

        /// <summary>
        /// Default port, kept as a string like the Port property.
        /// </summary>
        private static string _port = "3307";

        private static string _errorCode = string.Empty;

        /// <summary>
        /// Cache from server IP to version string for GetSvrVersionStr. It is read and written only
        /// while _lockSvrVerStr is held.
        /// </summary>
        private static Dictionary<string, string> _dicSvrVersionStr = new Dictionary<string, string>();

        private static object _lockSvrVerStr = new object();
    }
}
