/*
 * Static queries against a MySQL server, picked by its IP, that look up a channel's test records,
 * channel lists, history table suffixes, the server's version, build string and GUID, DBC data,
 * move chains and barcodes, and that create and extend the ChlBoxMacBind mapping table. Most
 * lookups first reject 9S device types, then turn a test ID of 0 into the current one through
 * GetCurrTestID. They then compare GetSvrVersion with NX to choose between date-suffixed tables
 * (h_test, dbc or bts_dfdata_finish plus a suffix from LookForTableName) and older fixed tables.
 * Version, build string, GUID and table suffix are cached per server in static dictionaries, and
 * the first three are read and filled under their own locks. Failures are logged or printed and
 * come back as an empty string, null, false or 0 rather than as an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// 获取n后台路径 相对路径
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static string GetNdcPath(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // 9S device types are refused with a logged error and an empty path, the same guard
            // that opens most methods here.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return string.Empty;
            }
            // A test ID of 0 means the channel's current test. It is resolved here first so the
            // suffix lookup and the final query both use the same ID.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, nDevID, nUnitID, nChlID);
            }
            string strTableName = "h_test";
            // From NX on, test history is split across tables named h_test plus a suffix. Below NX
            // the plain h_test table is queried. An empty suffix means the test was not found, so
            // an empty path is returned rather than querying a bare table name.
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.NX)
            {
                string strTableVer = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableVer))
                {
                    return string.Empty;
                }
                strTableName += strTableVer;
            }
            // Rows are keyed on dev_uid (built by ValueValidate.MakeDevUid from device type and
            // ID), unit_id, chl_id and test_id, the same key used throughout this file.
            string strSql = string.Format("select * from {0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4}",
                                            strTableName, ValueValidate.MakeDevUid(btDevType, nDevID), nUnitID, nChlID, nTestID);
            strSql += " limit 1";
            DataView dv = MySqlHelper.Execute(strSvrIP, strSql, false);
            // An empty result is logged along with the SQL text, so the log shows exactly which
            // key was missing.
            if (dv.Count <= 0)
            {
                LogFile.LogErr(string.Format("{0}查询记录为空", strSql));
                return string.Empty;
            }
            // Only the ndc_path column of the single fetched row is returned.
            return Sql.ParseStr(dv, 0, "ndc_path");
        }

        /// <summary>
        /// 判断在结束表和通道测试表中时候是否存在终止状态
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nDevID"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static bool CheckFinishTable(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return false;
            }
            // Below NX the suffix stays empty, so the plain bts_dfdata_finish table is checked.
            string strTableVer = string.Empty;      // 结束表后缀
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.NX)
            {
                strTableVer = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTableVer))
                {
                    return false;
                }
            }
            // The table's existence is checked first so that a missing suffixed table gives false
            // instead of a query error.
            if (!IsTableExist(strSvrIP, "bts_dfdata_finish" + strTableVer))
            {
                return false;
            }
            // The result is true only when this exact test has a row whose finish_status is 106.
            // Any other status, or no row, gives false.
            string strSql = string.Format("select * from bts_dfdata_finish{0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4} and finish_status = 106 limit 1",
                                            strTableVer,ValueValidate.MakeDevUid(btDevType, nDevID),nUnitID,nChlID,nTestID);
            DataView dv = MySqlHelper.Execute(strSvrIP, strSql,false);
            if (dv.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the channels of one device that appear in both the channel map and the test
        /// table, each with its test_id filled in. A unit or channel argument of 0 means that field
        /// is not filtered.
        /// </summary>
        public static List<Channel> GetCurrChl(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            if (DevType.Is9S(devType))
            {
                LogErrDevType();
                return new List<Channel>();
            }
            List<Channel> lstReturn = new List<Channel>();
            // dicChl works as a set of known channels keyed by Channel.ToString(). A test row is
            // kept only if its key matches one stored here, so both loops must fill the same
            // fields before calling ToString.
            Dictionary<string, Channel> dicChl = new Dictionary<string, Channel>();
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.NX)
            {
                string strSql = "select unit_id,chl_id from channel where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID);
                string conditionStr = string.Empty;
                // For 4SNormal types, unit and channel are separate columns. For the other types,
                // chl_id numbers channels straight across units, eight per unit.
                if (DevType.Is4SNormal(devType))
                {
                    if (nUnitID != 0)
                    {
                        conditionStr += " and unit_id = " + nUnitID;
                    }
                    if (nChlID != 0)
                    {
                        conditionStr += " and chl_id = " + nChlID;
                    }
                }
                else
                {
                    if (nUnitID != 0 && nChlID != 0)
                    {
                        // Unit and channel are flattened into one number. For example, unit 2,
                        // channel 3 gives (2-1)*8+3 = 11.
                        conditionStr += " and chl_id = " + ((nUnitID - 1) * 8 + nChlID);
                    }
                    else if (nUnitID != 0)
                    {
                        // Unit-only filter on flat numbering. For chl_id 11, (10 DIV 8)+1 = 2, so
                        // it belongs to unit 2.
                        conditionStr += " and (chl_id - 1) DIV 8 + 1 = " + nUnitID;
                    }
                    else if (nChlID != 0)
                    {
                        // Channel-only filter on flat numbering. For chl_id 11, (10 % 8)+1 = 3, so
                        // it is channel 3 within its unit.
                        conditionStr += " and (chl_id - 1) % 8 + 1 = " + nChlID;
                    }
                }
                // conditionStr is kept so the test query below is filtered the same way as the
                // channel query.
                strSql += conditionStr;
                DataView dv = MySqlHelper.Execute(strSvrIP, strSql, false);
                for (int i = 0; i < dv.Count; i++)
                {
                    Channel ch = new Channel();
                    ch.SvrIP = strSvrIP;
                    ch.DevType = devType;
                    ch.DevID = (ushort)nDevID;
                    ch.UnitID = Sql.ParseByte(dv, i, "unit_id");
                    ch.ChlID = Sql.ParseInt32(dv, i, "chl_id");
                    dicChl[ch.ToString()] = ch;
                }

                strSql = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID);
                strSql += conditionStr;
                DataView dvTest = MySqlHelper.Execute(strSvrIP, strSql, false);
                // A null test result returns the list as it stands, which is still empty at this
                // point.
                if (dvTest == null)
                {
                    return lstReturn;
                }
                for (int i = 0; i < dvTest.Count; i++)
                {
                    Channel ch = new Channel();
                    ch.SvrIP = strSvrIP;
                    ch.DevType = devType;
                    ch.DevID = (ushort)nDevID;
                    ch.UnitID = Sql.ParseByte(dvTest, i, "unit_id");
                    ch.ChlID = Sql.ParseInt32(dvTest, i, "chl_id");
                    // Test rows for channels not found in the channel table are dropped. Only
                    // matching channels get a TestID and are returned.
                    if (dicChl.ContainsKey(ch.ToString()))
                    {
                        ch.TestID = Sql.ParseUInt32(dvTest, i, "test_id");
                        lstReturn.Add(ch);
                    }
                }
            }
            else
            {
                // Below NX the channel list comes from bts612_chlmap, where the channel number is
                // held in chl_map_id instead of chl_id.
                string strSql = "select * from bts612_chlmap where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID);
                if (nUnitID != 0)
                {
                    strSql += " and unit_id = " + nUnitID;
                }
                if (nChlID != 0)
                {
                    strSql += " and chl_map_id = " + nChlID;
                }
                DataView dv = MySqlHelper.Execute(strSvrIP, strSql, false);
                for (int i = 0; i < dv.Count; i++)
                {
                    Channel ch = new Channel();
                    ch.SvrIP = strSvrIP;
                    ch.DevType = devType;
                    ch.DevID = (ushort)nDevID;
                    ch.UnitID = Sql.ParseByte(dv, i, "unit_id");
                    ch.ChlID = Sql.ParseInt32(dv, i, "chl_map_id");
                    dicChl[ch.ToString()] = ch;
                }

                strSql = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID);
                // Here the unit filter on the test query applies only to 4SNormal types, while the
                // chlmap query above always filters by unit. For other types, the dictionary match
                // does the unit narrowing.
                if (nUnitID != 0 && DevType.Is4SNormal(devType))
                {
                    strSql += " and unit_id = " + nUnitID;
                }
                if (nChlID != 0)
                {
                    strSql += " and chl_id = " + nChlID;
                }
                DataView dvTest = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dvTest == null)
                {
                    return lstReturn;
                }
                for (int i = 0; i < dvTest.Count; i++)
                {
                    Channel ch = new Channel();
                    ch.SvrIP = strSvrIP;
                    ch.DevType = devType;
                    ch.DevID = (ushort)nDevID;
                    ch.UnitID = Sql.ParseByte(dvTest, i, "unit_id");
                    ch.ChlID = Sql.ParseInt32(dvTest, i, "chl_id");
                    if (dicChl.ContainsKey(ch.ToString()))
                    {
                        ch.TestID = Sql.ParseUInt32(dvTest, i, "test_id");
                        lstReturn.Add(ch);
                    }
                }
            }            
            return lstReturn;
        }

        /// <summary>
        /// 获取当前服务器版本
        /// 1728 0x06C0 BTS6 6.28  [*****mysql版本号变化**********]
        /// 1760 0x06E0 BTS6 6.30  [2014-01-08 database version change, need upgrade]
        /// 1776 0x06F0 BTS6 6.31  [2014-05-15 database version change, need upgrade]
        /// 1792 0x0700 BTS6 6.32  [2014-11-07 database version change, need upgrade]
        /// 1808 0x0710 BTS6 6.33  [2014-11-10 database version change, need upgrade]
        /// 1824 0x0720 BTS6 6.34	[2015-03-26 database version change, need upgrade]
        /// 1840 0x0730 BTS6 6.35	[2015-07-16 database version change, need upgrade]
        /// 1856 0x0740 BTS6 6.36	[2015-10-14 database version change, need upgrade]
        /// 1872    0x0750 BTS6 6.37    [表结构同6.9版本，但需要升级]
        /// 1888    0x0760 NDC     [表结构基本同6.37版本，但需要升级]
        /// 2048    0x0800 NDC 8.0     [2015-10-28 database version change, need upgrade]
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="bSelect">false:允许从缓存取值, true:强制从数据库取值</param>
        /// <returns></returns>
        public static Version.ServerVersion GetSvrVersion(string strSvrIP, bool bSelect = false)
        {
            // Every caller for every server takes the same lock, including during the database
            // round trip, so reads and writes of _dicSvrVersion are serialized.
            lock (_lockSvrVer)
            {
                // With bSelect true the cache is skipped, but a successful read still overwrites
                // the cached value.
                if (!bSelect && _dicSvrVersion.ContainsKey(strSvrIP)) return _dicSvrVersion[strSvrIP];
                // BTS63 is returned when the query throws or finds no row. That fallback is not
                // cached, so the next call tries the database again.
                Version.ServerVersion ver = Version.ServerVersion.BTS63;
                try
                {
                    string query = "select * from db_ver order by pair_id desc limit 1";
                    DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                    if (dv != null && dv.Count > 0)
                    {
                        // The version column holds hexadecimal text that is parsed in base 16 and
                        // cast to the enum. A number with no matching enum member still casts, and
                        // compares by its numeric value.
                        ver = (Version.ServerVersion)Convert.ToInt32(Sql.ParseStr(dv, 0, "version"), 16);
                        _dicSvrVersion[strSvrIP] = ver;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only printed to the console, and the caller receives the
                    // BTS63 fallback.
                    Console.WriteLine(ex.ToString());
                }
                return ver;
            }
        }

        public static bool Is80Svr(string strSvrIP)
        {
            // Only bits 0x0F00 are compared with NX, so versions that differ in the low byte count
            // as the same family. For example, 0x0810 & 0x0F00 gives 0x0800.
            if (((int)GetSvrVersion(strSvrIP) & 0x0F00) == (int)Version.ServerVersion.NX)
            {
                return true;
            }
            return false;
        }

        public static string GetSvrVersionStr(string strSvrIP, bool bSelect = false)
        {
            // Uses the same pattern as GetSvrVersion, with its own lock and cache. It reads
            // build_version from the newest db_ver row, and an empty result is not cached.
            lock (_lockSvrVerStr)
            {
                if (!bSelect && _dicSvrVersionStr.ContainsKey(strSvrIP)) return _dicSvrVersionStr[strSvrIP];
                string strVer = string.Empty;
                try
                {
                    string query = "select * from db_ver order by pair_id desc limit 1";
                    DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                    if (dv != null && dv.Count > 0)
                    {
                        strVer = Sql.ParseStr(dv, 0, "build_version");
                        _dicSvrVersionStr[strSvrIP] = strVer;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                return strVer;
            }
        }

        public static string GetSvrGUID(string strSvrIP, bool bSelect = false)
        {
            // Uses the same cache-then-query pattern on the guid table, taking the row with the
            // highest pair_id. A failed or empty read returns an empty string and leaves the cache
            // alone.
            lock (_lockSvrGUID)
            {
                if (!bSelect && _dicSvrGUID.ContainsKey(strSvrIP)) return _dicSvrGUID[strSvrIP];
                string strGUID = string.Empty;
                try
                {
                    string query = "select * from guid order by pair_id desc limit 1";
                    DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                    if (dv != null && dv.Count > 0)
                    {
                        strGUID = Sql.ParseStr(dv, 0, "guid");
                        _dicSvrGUID[strSvrIP] = strGUID;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                return strGUID;
            }
        }

        /// <summary>
        /// 获取最后一张h_test表的名字
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <returns></returns>
        public static string GetLastTableName(string strSvrIP)
        {
            // An empty string is returned if the query throws or finds no matching table.
            string strTableVer = string.Empty;
            try
            {
                // Table names starting with h_test2 in schema bts63 are sorted descending, so the
                // first row is the greatest name.
                string query = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'h_test2%' ORDER BY table_name DESC";
                DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                if (dv != null && dv.Count > 0)
                {
                    // Substring(6) removes the six-character h_test prefix and returns only the
                    // suffix, which starts with 2.
                    strTableVer = (Sql.ParseStr(dv, 0, "TABLE_NAME")).Substring(6);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return strTableVer;
        }

        /// <summary>
        /// Returns the suffixes of every h_test2… table in schema bts63, largest name first, and an
        /// empty list on error.
        /// </summary>
        public static List<string> GetAllTableName(string strSvrIP)
        {
            List<string> lstTableVer = new List<string>();
            try
            {
                string query = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'h_test2%' ORDER BY table_name DESC";
                DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                if (dv != null)
                {
                    for (int i = 0; i < dv.Count; i++)
                    {
                        string val = Sql.ParseStr(dv, i, "TABLE_NAME");
                        // Only 14-character names, meaning an eight-character suffix, are kept.
                        // GetLastTableName has no such length check.
                        if (val.Length == 14)
                        {
                            lstTableVer.Add(val.Substring(6));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return lstTableVer;
        }

        /// <summary>
        /// Overload that passes the channel's own type, IDs and unit to the full lookup.
        /// </summary>
        public static string LookForTableName(string strSvrIP, Channel chl, uint nTestID)
        {
            return LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// Returns the suffix of the history tables that hold a given test. The result is empty for
        /// 9S types, for servers below NX, when nothing matches, or on an exception.
        /// </summary>
        public static string LookForTableName(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            try
            {
                if (DevType.Is9S(devType))
                {
                    LogErrDevType();
                    return string.Empty;
                }
                if (GetSvrVersion(strSvrIP) < Version.ServerVersion.NX)
                {
                    return string.Empty;
                }
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, (byte)devType, nDevID, nUnitID, nChlID);
                }
                // The cache key includes the resolved test ID, so a lookup passed 0 and one passed
                // the same current ID share an entry.
                string strKey = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", strSvrIP, devType, nDevID, nUnitID, nChlID, nTestID);
                if (_dicTableName.ContainsKey(strKey))
                {
                    return _dicTableName[strKey];
                }
                //在test表中查找后缀
                String strWhere = " dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID) + " and unit_id = " + nUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
                // The first source is the live test table's table_name column. A hit here is
                // returned without caching, so active tests are queried again on every call.
                string query = "select table_name from test where " + strWhere + " order by test_id desc limit 1";
                DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                if (dv != null && dv.Count > 0)
                {
                    return Sql.ParseStr(dv, 0, "table_name");
                }
                //到历史记录中查找后缀
                string strLast = GetLastTableName(strSvrIP);
                if (!string.IsNullOrWhiteSpace(strLast))
                {
                    query = "select table_name from h_test" + strLast + " where " + strWhere;
                    dv = MySqlHelper.Execute(strSvrIP, query, false);
                    if (dv != null && dv.Count > 0)
                    {
                        return strLast;
                    }
                }
                //到测试历史记录表中查找后缀
                query = "select table_name from test_table where " + strWhere;
                dv = MySqlHelper.Execute(strSvrIP, query, false);
                if (dv != null && dv.Count > 0)
                {
                    string strTableName = Sql.ParseStr(dv, 0, "table_name");
                    _dicTableName[strKey] = strTableName;
                    return strTableName;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return string.Empty;
        }

        public static bool IsTableExist(string strSvrIP, string strTableName)
        {
            try
            {
                // The name is escaped and matched with LIKE against schema bts63. Any matching row
                // means the table exists, and an exception gives false.
                string query = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE '" +
                                EscapeSqlValue(strTableName) + "' ORDER BY table_name";
                DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                if (dv != null && dv.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 查找n中包含某个备注的测试
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="strRemark"></param>
        /// <returns></returns>
        public static uint GetLgTestIDByRemark(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, string strRemark)
        {
            // 9S types give test ID 0, the same value as not found.
            if (DevType.Is9S(devType))
            {
                LogErrDevType(); 
                return 0;
            }
            Version.ServerVersion ver = GetSvrVersion(strSvrIP);
            List<string> lstTable = new List<string>();
            // From NX on, every h_test suffix table is searched, largest name first. Below NX only
            // test_note is searched.
            if (ver >= Version.ServerVersion.NX)
            {
                foreach (string strVer in GetAllTableName(strSvrIP))
                {
                    lstTable.Add("h_test" + strVer);
                }
            }
            else
            {
                lstTable.Add("test_note");
            }
            foreach (string strTbl in lstTable)
            {
                // Below NX the remark goes through ChgSymbol and then UnicodeToUtf8Str before
                // matching. From NX on, only ChgSymbol is applied.
                if (ver < Version.ServerVersion.NX)
                {
                    strRemark = StrChg.UnicodeToUtf8Str(StrChg.ChgSymbol(strRemark));
                }
                else
                {
                    strRemark = StrChg.ChgSymbol(strRemark);
                }
                string strRemarkValue = EscapeSqlValue(strRemark);
                // The pattern matches info equal to the remark, or the remark followed by " #up#".
                String sql = "select * from " + strTbl + " where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID) + " and unit_id = " + nUnitID
                    + " and chl_id = " + nChlID + " and (info like '" + strRemarkValue + "' or info like '" + strRemarkValue + " #up#') ";
                // Only test_note is ordered by pair_id descending, so there the newest matching
                // row is used.
                if (ver < Version.ServerVersion.NX)
                {
                    sql += "order by pair_id desc";
                }
                DataView dv = MySqlHelper.Execute(strSvrIP, sql, false);
                // The first table that returns a row decides the result. If no table matches, the
                // method falls through to 0.
                if (dv.Count > 0)
                {
                    return Sql.ParseUInt32(dv, 0, "test_id");
                }
            }
            return 0;
        }

        public static bool IsBarcodeExistInHistory(string strSvrIP, string strBarcode)
        {
            // A null, empty or whitespace barcode is never looked up and counts as absent.
            if (string.IsNullOrWhiteSpace(strBarcode))
            {
                return false;
            }
            // From NX on, each h_test table is checked by battery_code and the search stops at the
            // first hit. Below NX only barcode_history is checked, and there the barcode first
            // goes through ChgSymbol.
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.NX)
            {
                List<string> lstTable = GetAllTableName(strSvrIP);
                foreach (string strTbl in lstTable)
                {
                    String sql = "SELECT * FROM h_test" + strTbl + " WHERE battery_code = '" + EscapeSqlValue(strBarcode) + "' LIMIT 1;";
                    DataView dv = MySqlHelper.Execute(strSvrIP, sql, false);
                    if (dv != null && dv.Count > 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                String sql = "select * from barcode_history WHERE battery_code = '" + EscapeSqlValue(StrChg.ChgSymbol(strBarcode)) + "' LIMIT 1;";
                DataView dv = MySqlHelper.Execute(strSvrIP, sql, false);
                if (dv != null && dv.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public static byte[] GetSqlDBCdata(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return null;
                }
                // If no database name is set yet, the helper is pointed at bts63 with client
                // credentials before any query runs.
                if (string.IsNullOrWhiteSpace(MySqlHelper.DbName))
                {
                    MySqlHelper.DbName = "bts63";
                    MySqlHelper.SetUserInfo(string.Empty, "BtsClient", "YOUR_DB_PASSWORD");
                }
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
                }
                string strTableName = string.Empty; // 表名后缀
                // From NX on, the data lives in dbc plus the test's suffix, and both the suffix
                // and that table must exist. Below NX the plain dbc table must exist.
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.NX)
                {
                    strTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strTableName))
                    {
                        return null;
                    }
                    if (!IsTableExist(strSvrIP, "dbc" + strTableName))
                    {
                        return null;
                    }
                }
                else
                {
                    string query = "SELECT * FROM information_schema.TABLES where table_name = 'dbc' and TABLE_SCHEMA = 'bts63'";
                    if (MySqlHelper.Execute(strSvrIP, query, false).Count == 0)
                    {
                        return null;
                    }
                }
                // A negative modify index is treated as 0. For example, -1 queries index 0 and 3
                // queries index 3.
                int modifyIndex = 0;
                if (nModifyIndex >= 0)
                {
                    modifyIndex = nModifyIndex;
                }
                // Below NX, strTableName is still empty here, so the plain dbc table is read.
                string strSql = "select dbc_data from dbc" + strTableName + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id =" + nTestID + " and modify_index =" + modifyIndex;
                DataView dv = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dv.Count > 0)
                {
                    byte[] dbc = Sql.ParseBytes(dv, 0, "dbc_data");
                    // The stored blob is decoded to text with the system default encoding, and
                    // StrChg.Str16ToBuf turns that text into the returned byte array.
                    return StrChg.Str16ToBuf(System.Text.Encoding.Default.GetString(dbc)).ToArray();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns null, as it does when no row
                // matches.
                LogFile.LogHit(string.Format("函数GetSqlDBCdata异常消息{0}", ex.ToString()));
            }
            return null;
        }

        public static List<Tuple<Channel, uint>> GetMoveChl(Channel chl, uint nTestID)
        {
            // Overload that takes the device, unit and channel from a Channel and passes its
            // server IP along.
            return GetMoveChl(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// N工序
        /// 获取转移前的所有通道
        /// 不包含自身，并且返回的辅助通道的测试ID都是辅助通道转移前的ID,即MaxTestID_
        /// </summary>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static List<Tuple<Channel, uint>> GetMoveChl(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            // The list is filled oldest first and never includes the starting channel.
            List<Tuple<Channel, uint>> lstRst = new List<Tuple<Channel, uint>>();
            try
            {
                // 9S types get an empty list, while an exception further down returns null.
                if (DevType.Is9S((DevType.type)btDevType))
                {
                    LogErrDevType();
                    return new List<Tuple<Channel, uint>>();
                }
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
                }
                // This finds the move row whose target is this channel and test. Without one there
                // is no history, and the empty list is returned.
                String query = "select * from h_bts_step_move where move_dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and move_unit_id = " + btUnitID
                    + " and move_chl_id = " + nChlID + " and move_test_id =" + nTestID;
                DataView dv = MySqlHelper.Execute(strSvrIP, query, false);
                if (dv.Count > 0)//如果在转移表里，而且不是第一次被转，则查找转移表
                {
                    // first_test_index identifies the whole move chain, and cur_move_index limits
                    // it to moves up to and including this one.
                    int nCurMoveIndex = Sql.ParseInt32(dv, 0, "cur_move_index");
                    ulong nFirstTestIndex = Sql.ParseUInt64(dv, 0, "first_test_index");
                    query = "select * from h_bts_step_move where first_test_index = " + nFirstTestIndex
                            + " and cur_move_index <= " + nCurMoveIndex + " order by cur_move_index asc";
                    Dictionary<string, Tuple<Channel, Channel, uint>> dicTemp = new Dictionary<string, Tuple<Channel, Channel, uint>>();
                    DataView dv2 = MySqlHelper.Execute(strSvrIP, query, false);
                    for (int i = 0; i < dv2.Count; ++i)
                    {
                        uint nMaxSeqID = Sql.ParseUInt32(dv2, i, "max_seq_id");
                        Channel chlMaster = new Channel();
                        chlMaster.SvrIP = strSvrIP;
                        chlMaster.DevUid = Sql.ParseUInt32(dv2, i, "dev_uid");
                        chlMaster.UnitID = Sql.ParseByte(dv2, i, "unit_id");
                        chlMaster.ChlID = Sql.ParseInt32(dv2, i, "chl_id");
                        chlMaster.TestID = Sql.ParseUInt32(dv2, i, "test_id");
                        Channel chlSlave = new Channel();
                        chlSlave.SvrIP = strSvrIP;
                        chlSlave.DevUid = Sql.ParseUInt32(dv2, i, "move_dev_uid");
                        chlSlave.UnitID = Sql.ParseByte(dv2, i, "move_unit_id");
                        chlSlave.ChlID = Sql.ParseInt32(dv2, i, "move_chl_id");
                        chlSlave.TestID = Sql.ParseUInt32(dv2, i, "move_test_id");
                        string strSlaveKey = string.Format("{0}-{1}-{2}-{3}-{4}", chlSlave.DevType, chlSlave.DevID, chlSlave.UnitID, chlSlave.ChlID, chlSlave.TestID);
                        // Entries are keyed by the target channel and test. Because rows come in
                        // ascending cur_move_index, a later move with the same target replaces an
                        // earlier one.
                        dicTemp[strSlaveKey] = Tuple.Create(chlMaster, chlSlave, nMaxSeqID);
                    }
                    // The walk compares this key with keys built from chain rows, so both must
                    // format type, device, unit, channel and test the same way.
                    string strChlID = string.Format("{0}-{1}-{2}-{3}", (DevType.type)btDevType, sDevID, btUnitID, nChlID);
                    string strKey = string.Format("{0}-{1}", strChlID, nTestID);
                    // Each step prepends the move's source channel with its max_seq_id, then
                    // continues from that source's channel and test. For the chain A→B→C starting
                    // at C: C's key yields B, then B's key yields A, and A has no key, so the
                    // result is [A, B].
                    while (dicTemp.ContainsKey(strKey))
                    {
                        lstRst.Insert(0, Tuple.Create(dicTemp[strKey].Item1, dicTemp[strKey].Item3));
                        string strPreKey = strKey;
                        Channel chlPre = dicTemp[strKey].Item1;
                        string strPreChlKey = string.Format("{0}-{1}-{2}-{3}", chlPre.DevType, chlPre.DevID, chlPre.UnitID, chlPre.ChlID);
                        strKey = string.Format("{0}-{1}", strPreChlKey, chlPre.TestID);
                        // A row whose source key equals its target key would loop forever, so the
                        // walk stops there.
                        if (strPreKey == strKey)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and return null, so callers must handle both null and an
                // empty list.
                LogFile.LogHit(string.Format("GetMoveChl{0}", ex.ToString()));
                return null;
            }
            return lstRst;
        }

        public static string GetTestGuid(Channel chl, uint nTestID)
        {
            string strTestGuid = string.Empty;
            // LookForTableName returns empty below NX, so this method yields an empty GUID on such
            // servers.
            string strTableVer = LookForTableName(chl.SvrIP, chl, nTestID);
            if (!string.IsNullOrWhiteSpace(strTableVer))
            {
                // Unlike most queries here, dev_uid is taken directly from chl.DevUid instead of
                // being built by MakeDevUid.
                string strSql = "select * from h_test" + strTableVer + " where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
                DataView dv = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                if (dv.Count > 0)
                {
                    strTestGuid = Sql.ParseStr(dv, 0, "test_guid");
                }
            }
            return strTestGuid;
        }

        public static string GetBdmsBarcode(string strSvrIP, string strBatteryBarcode)
        {
            string strBdmsBarcode = string.Empty;
            try
            {
                string strSql = string.Empty;
                // From NX on, creator comes from the first test row with this battery code. Below
                // NX, barcode_current gives the channel and test key, and creator comes from the
                // newest matching test_note row.
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.NX)
                {
                    strSql = "select * from test where battery_code = '" + EscapeSqlValue(strBatteryBarcode) + "'";
                    DataView dv = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dv != null && dv.Count > 0)
                    {
                        strBdmsBarcode = Sql.ParseStr(dv, 0, "creator");
                    }
                }
                else
                {
                    strSql = "select * from barcode_current where battery_code = '" + EscapeSqlValue(strBatteryBarcode) + "'";
                    DataView dv = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dv != null && dv.Count > 0)
                    {
                        uint nDevUid = Sql.ParseUInt32(dv, 0, "dev_uid");
                        uint nTestId = Sql.ParseUInt32(dv, 0, "test_id");
                        byte nUnitId = Sql.ParseByte(dv, 0, "unit_id");
                        byte nChlId = Sql.ParseByte(dv, 0, "chl_id");
                        strSql = "select * from test_note where test_id = " + nTestId + " and dev_uid = " + nDevUid + " and unit_id = " + nUnitId + " and chl_id = " + nChlId + " order by pair_id desc limit 1";
                        dv = MySqlHelper.Execute(strSvrIP, strSql, false);
                        if (dv != null && dv.Count > 0)
                        {
                            strBdmsBarcode = Sql.ParseStr(dv, 0, "creator");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and an empty string is returned.
                LogFile.LogErr(ex.ToString());
            }
            return strBdmsBarcode;
        }

        private static string EscapeSqlValue(string strValue)
        {
            if (strValue == null)
            {
                return string.Empty;
            }
            // The global:: prefix reaches MySql.Data's own MySqlHelper.EscapeString, because
            // inside this class the names MySql and MySqlHelper resolve to other types. A null
            // input becomes an empty string.
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strValue);
        }

        //设置通讯盒映射
        public static void CreateCommBoxMapTable(string strIp)
        {
            //创建表
            string strCmd = "CREATE TABLE IF NOT EXISTS ChlBoxMacBind ( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0',`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ,`box_mac` TinyBlob,`box_ip` TinyBlob,PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)) ENGINE = InnoDB;";
            // Each DDL step is tried up to ten times with no delay, stopping as soon as
            // ExecuteNonQuery returns anything other than -1.
            for (int i = 0; i < 10; i++)
            {
                var r = MySqlHelper.ExecuteNonQuery(strIp, strCmd);
                if (r != -1)
                {
                    break;
                }
            }

            // Counting matching columns in information_schema for the current database tells
            // whether box_ip is already present.
            strCmd = "SELECT COUNT(*) FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = 'ChlBoxMacBind' AND column_name = 'box_ip'";
            DataView dv = null;
            for (int i = 0; i < 10; i++)
            {
                dv = MySqlHelper.Execute(strIp, strCmd, false);
                if (dv != null && dv.Count > 0)
                {
                    break;
                }
            }
            // -1 marks a count that could not be read. Only a confirmed 0 triggers the ALTER, so
            // an unreadable schema leaves the table unchanged.
            int boxCount = -1;
            if (dv != null && dv.Count > 0)
            {
                boxCount = Sql.ParseInt32(dv, 0, "COUNT(*)");
            }
            if (boxCount == 0)
            {
                strCmd = "ALTER TABLE ChlBoxMacBind ADD COLUMN `box_ip` TINYBLOB COMMENT '通讯盒IP'";
                for (int i = 0; i < 10; i++)
                {
                    var r = MySqlHelper.ExecuteNonQuery(strIp, strCmd);
                    if (r != -1)
                    {
                        break;
                    }
                }
            }

            //判断是否已经添加can和rs485
            strCmd = "SELECT COUNT(*) FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = 'ChlBoxMacBind' AND column_name = 'can'";
            // The can and rs485 columns are added together in one ALTER, so checking for can alone
            // decides whether both are added.
            dv = null;
            for (int i = 0; i < 10; i++)
            {
                dv = MySqlHelper.Execute(strIp, strCmd, false);
                if (dv != null && dv.Count > 0)
                {
                    break;
                }
            }
            boxCount = -1;
            if (dv != null && dv.Count > 0)
            {
                boxCount = Sql.ParseInt32(dv, 0, "COUNT(*)");
            }
            if (boxCount == 0)
            {
                strCmd = "ALTER TABLE ChlBoxMacBind ADD COLUMN `can` TINYBLOB COMMENT 'can映射',ADD COLUMN `rs485` TINYBLOB COMMENT 'rs485映射'";
                for (int i = 0; i < 10; i++)
                {
                    var r = MySqlHelper.ExecuteNonQuery(strIp, strCmd);
                    if (r != -1)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one command per channel with CreateChlBoxMapSqlStr, skips blank ones, and runs
        /// each command once with no retry and no 9S check. An exception stops the remaining
        /// commands and is logged.
        /// </summary>
        public static void UpdateChlBoxMac(string strIp, List<Channel> listChl)
        {
            try
            {
                List<string> listSql = new List<string>();
                foreach (var chl in listChl)
                {
                    var str = CreateChlBoxMapSqlStr(chl);
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        listSql.Add(str);
                    }
                }
                foreach (string strCmd in listSql)
                {
                    MySqlHelper.ExecuteNonQuery(strIp, strCmd);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //修改过机器码 后赠机器码
        public static void UpdateChlBoxMac(string strIp, Channel chl)
        {
            try
            {
                // The single-channel form refuses 9S types and, unlike the list form, retries its
                // one command up to ten times until the result is not -1.
                if (DevType.Is9S(chl.DevType))
                {
                    LogErrDevType(); return;
                }
                var strCmd = CreateChlBoxMapSqlStr(chl);

                if (!string.IsNullOrWhiteSpace(strCmd))
                {
                    for (int i = 0; i < 10; i++)
                    {
                        var r = MySqlHelper.ExecuteNonQuery(strIp, strCmd);
                        if (r != -1)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
