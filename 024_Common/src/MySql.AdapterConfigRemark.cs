/*
 * Stores and reads per-device external adapter data in MySQL: channel mapping rows in
 * external_adapter_map, and one XML configuration row per device in external_adapter_config. Both
 * tables are keyed by the dev_uid that ValueValidate.MakeDevUid builds from device type and device
 * ID. Writes ensure the table exists, clear or replace the device's rows, then send one multi-row
 * REPLACE INTO; if that returns -1, each row is resent on its own with a bounded retry, and any
 * row that never succeeds is logged. The same class judges whether a channel's NDC data file looks
 * fully uploaded by scanning its log records for completion and continuation sequence numbers and
 * then probing the last data records. It also reads voltage ranges and keeps backup remark rows;
 * most methods catch every exception, log it and return a default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Common
{
    public partial class MySql
    {
        #region 外部设备转换器
        //外部设备转换器映射更新或插入[MERGE INTO]
        public static void UpdateExternalAdapterMap(string strSvrIP, List<AdapterMapItem> listMap)
        {
            try
            {
                // A null or empty list returns at once, before the table is created and before any
                // row is deleted.
                if (listMap == null || listMap.Count == 0)
                {
                    return;
                }

                //外部设备转换器映射表不存在则先创建
                CreateExternalAdapterMapTable(strSvrIP);

                //替换设备号
                List<string> listDevCondition = listMap.Select(p => p.DevUid).Distinct().Select(p => string.Format("dev_uid = {0}", p)).ToList();
                // Every existing row for each distinct DevUid in the list is removed first, so a
                // device's mapping is replaced as a whole rather than merged; e.g. items with
                // DevUid 5, 5 and 7 give "dev_uid = 5 or dev_uid = 7".
                string strDevSql = string.Format("DELETE FROM external_adapter_map where {0}", string.Join(" or ",listDevCondition));
                // ExecuteNonQuery returning -1 is the only failure signal checked here; any other
                // count, including 0 rows deleted, counts as success.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDevSql) == -1)
                {
                    //如果删除失败则重试10次
                    bool bExistTestRemark = false;//成功标志
                    // Together with the first attempt above, this allows up to 11 executions of
                    // the DELETE.
                    const int retryCount = 10;
                    for (int t = 0; t < retryCount; t++)
                    {
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDevSql) != -1)
                        {
                            bExistTestRemark = true;
                            break;
                        }
                    }
                    // A DELETE that still fails is only logged; the method goes on to write the
                    // new rows anyway.
                    if (!bExistTestRemark)
                    {
                        LogFile.LogErr(string.Format("删除数据库外部设备转换器映射中当前设备失败{0}", strDevSql));
                    }
                }

                // Each item becomes one value tuple in the column order dev_uid, unit_id, chl_id,
                // file_guid, map_info, reserve: the numbers are unquoted, the GUID and XML are
                // quoted, and reserve is always an empty string.
                List<string> listColumn = new List<string>();
                int nCmdCount = listMap.Count;
                for (int i = 0; i < nCmdCount; i++)
                {
                    AdapterMapItem item = listMap[i];
                    StringBuilder strColumn = new StringBuilder();
                    strColumn.Append(string.Format(" ({0},", item.DevUid));
                    strColumn.Append(string.Format("{0},", item.UnitID));
                    strColumn.Append(string.Format("{0},", item.ChlID));
                    strColumn.Append("'" + item.GUID + "',");
                    // map_info holds the item serialized to XML by XmlAdapter, passed through
                    // SpecialCharConvert before being wrapped in quotes.
                    string xmlStr = XmlAdapter.SaveMapInfoXmlStr(item);
                    strColumn.Append("'" + SpecialCharConvert(xmlStr) + "',");
                    strColumn.Append("'')");

                    listColumn.Add(strColumn.ToString());
                }

                // All tuples go into a single REPLACE INTO; in MySQL, REPLACE removes any existing
                // row with a conflicting key before inserting, so rewriting the same rows is
                // allowed.
                string strSql = string.Format("{0} {1}",
                    "REPLACE INTO external_adapter_map (dev_uid,unit_id,chl_id,file_guid,map_info,reserve)  values", string.Join(", ", listColumn));

                //修改配置信息
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                {
                    // When the batch fails, the rows are resent one statement at a time, so one
                    // row that cannot be written does not keep the others out.
                    nCmdCount = listColumn.Count();
                    for (int i = 0; i < nCmdCount; i++)
                    {
                        string replaceSql = string.Format("{0} {1}",
                            "REPLACE INTO external_adapter_map (dev_uid,unit_id,chl_id,file_guid,map_info,reserve)  values", listColumn[i]);

                        bool bExistTestRemark = false;//成功标志
                        //如果更新失败则重试10次
                        const int retryCount = 10;
                        // Each single-row statement gets up to 10 attempts; there is no separate
                        // first attempt here, unlike the DELETE retry.
                        for (int t = 0; t < retryCount; t++)
                        {
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, replaceSql) != -1)
                            {
                                bExistTestRemark = true;
                                break;
                            }
                        }
                        if (!bExistTestRemark)
                        {
                            LogFile.LogErr(string.Format("更新外部设备转换器映射到数据库失败{0}", replaceSql));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the update silently apart from this log, so callers get no
                // signal that the mapping was not saved.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        ///  羚羊540/模拟/309设备转为通用升级后移动外部设备转换器映射（原型号设备转成羚羊540模拟309设备）
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="newDevType"></param>
        /// <param name="oldDevType"></param>
        /// <param name="devID"></param>
        public static void ZwjUpgradeMoveExternalAdapterMapMap(string strSvrIP, DevType.type newDevType, DevType.type oldDevType, int devID)
        {
            try
            {
                // Both UIDs use the same device ID and differ only by device type, so they match
                // only when the two types give the same UID.
                uint nNewDevUid = ValueValidate.MakeDevUid((byte)newDevType, devID);
                uint nOldDevUid = ValueValidate.MakeDevUid((byte)oldDevType, devID);

                //device_id未变则停止并返回成功
                if (nNewDevUid == nOldDevUid)
                {
                    // An unchanged UID means there is nothing to move.
                    return;
                }

                // Existence is checked through information_schema in the MySqlHelper.DbName
                // schema; the table is not created here because, without it, there are no rows to
                // migrate.
                string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", "external_adapter_map", MySqlHelper.DbName);
                DataView dataView = MySqlHelper.Execute(strSvrIP, strSql, false);
                bool bExistTable = (dataView != null && dataView.Count > 0);

                if (!bExistTable)
                {
                    return;
                }

                //转换器映射表，新设备号的数据先清空
                LogFile.LogDebug(string.Format("删除新设备{0}外部设备转换器映射", nNewDevUid));
                // Rows already under the new UID are cleared first so the migrated rows do not mix
                // with older ones; this happens even if the old device turns out to have no rows.
                string newDevSql = string.Format("DELETE FROM external_adapter_map where dev_uid = {0}", nNewDevUid);
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, newDevSql) == -1)
                {
                    //如果删除失败则重试10次
                    bool bExistTestRemark = false;//成功标志
                    const int retryCount = 10;
                    for (int t = 0; t < retryCount; t++)
                    {
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, newDevSql) != -1)
                        {
                            bExistTestRemark = true;
                            break;
                        }
                    }
                    if (!bExistTestRemark)
                    {
                        LogFile.LogErr(string.Format("删除数据库外部设备转换器映射中当前设备映射失败{0}", newDevSql));
                    }
                }

                // The old device's rows are read but never deleted here, so after migration they
                // remain under the old UID alongside the copies.
                LogFile.LogDebug(string.Format("查询旧设备{0}外部设备转换器映射", nOldDevUid));
                //查询旧设备所有外部设备转换器映射
                List<AdapterMapItem> listAdapterMapItem = GetChlAdapterMapFromSql(strSvrIP, new List<string>() { string.Format("dev_uid = {0}", nOldDevUid) });

                // With no old rows the method stops, leaving the new UID empty because of the
                // delete above.
                if (listAdapterMapItem == null || listAdapterMapItem.Count <= 0)
                {
                    return;
                }
                LogFile.LogHit(string.Format("将旧设备{0}的外部设备转换器映射迁移到新设备{1}", nOldDevUid, nNewDevUid));

                List<string> listColumn = new List<string>();
                int nCmdCount = listAdapterMapItem.Count;
                for (int i = 0; i < nCmdCount; i++)
                {
                    AdapterMapItem item = listAdapterMapItem[i];
	
	                StringBuilder strColumn = new StringBuilder();
                    // Every copied row is written under the new UID; the GUID and map XML are
                    // carried over from the row read back.
                    strColumn.Append(string.Format(" ({0},", nNewDevUid));//以前是羚羊则转成UE只有一个unitID,UE的通道映射转成羚羊8路一个循环的规则映射

                     // Moving from a 4SNormal type to a Plus type folds unit and channel into a
                     // single unit 0 with a flat channel index of (UnitID - 1) * 8 + ChlID; e.g.
                     // unit 2, channel 3 becomes unit 0, channel 11, and unit 1, channel 8 becomes
                     // channel 8. All other type pairs keep unit and channel as they are.
                     if (DevType.IsPlus(newDevType) && DevType.Is4SNormal(oldDevType))
                     {
                         strColumn.Append(string.Format("{0},", 0));
                         strColumn.Append(string.Format("{0},", (item.UnitID - 1) * 8 + item.ChlID));
                     }
                     else
                     {
                         strColumn.Append(string.Format("{0},", item.UnitID));
                         strColumn.Append(string.Format("{0},", item.ChlID));
                     }

                    strColumn.Append("'" + item.GUID + "',");
                    string xmlStr = XmlAdapter.SaveMapInfoXmlStr(item);
                    strColumn.Append("'" + SpecialCharConvert(xmlStr) + "',");
                    strColumn.Append("'')");

                    listColumn.Add(strColumn.ToString());
                }

                // Written with the same batch-then-per-row fallback as UpdateExternalAdapterMap,
                // with up to 10 attempts per row.
                string strSqlCmd = string.Format("{0} {1}",
                    "REPLACE INTO external_adapter_map (dev_uid,unit_id,chl_id,file_guid,map_info,reserve)  values", string.Join(", ", listColumn));
                //修改配置信息
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSqlCmd) == -1)
                {
                    nCmdCount = listColumn.Count();
                    for (int i = 0; i < nCmdCount; i++)
                    {
                            string replaceSql = string.Format("{0} {1}",
                         "REPLACE INTO external_adapter_map (dev_uid,unit_id,chl_id,file_guid,map_info,reserve)  values", listColumn[i]);

                        bool bExistTestRemark = false;//成功标志
                        

                        //如果更新失败则重试10次
                        const int retryCount = 10;
                        for (int t = 0; t < retryCount; t++)
                        {
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, replaceSql) != -1)
                            {
                                bExistTestRemark = true;
                                break;
                            }
                        }
                        if (!bExistTestRemark)
                        {
                            LogFile.LogErr(string.Format("更新外部设备转换器映射到数据库失败{0}", replaceSql));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //创建设备外部设备转换器配置信息表
        public static void CreateExternalAdapterConfigTable(string strIp)
        {
            //CREATE TABLE [CHARACTER SET charset_name] [COLLATE collation_name] 指定表的字符集和校对规则,注意没有'='号
            string strSql = "CREATE TABLE IF NOT EXISTS external_adapter_config ( " +
                "`dev_uid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备号'," +
                "`config_info` mediumtext COMMENT '外部设备转换器配置信息'," +
                "`reserve` text COMMENT '预留字段'," +
                "`updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间'," +
                 "PRIMARY KEY(`dev_uid`)" +
                ") ENGINE = InnoDB;";
            // The result is not checked; dev_uid is the primary key, so the table holds at most
            // one configuration row per device, and updateTime is maintained by MySQL on every
            // change.
            MySqlHelper.ExecuteNonQuery(strIp, strSql);

            //用text无法存储整个文件
            if (!GetColumnDataType(strIp, "external_adapter_config", "config_info").ToLower().Equals("mediumtext"))
            {
                // A table that already exists with a different type for config_info is widened to
                // mediumtext; CREATE TABLE IF NOT EXISTS alone would leave the older column type
                // in place.
                strSql = "ALTER TABLE `external_adapter_config` MODIFY COLUMN `config_info` mediumtext COMMENT '外部设备转换器配置信息';";
                MySqlHelper.ExecuteNonQuery(strIp, strSql);
            }
        }

        //获取升级后所有外部设备转换器
        public static List<AdapterPlcComm> GetZwjListAdapterPlcComm(string strIp, byte btDevType,int nDevID)
        {
            try
            {
                // A null result means no configuration is stored or it could not be read, while an
                // empty list means the XML was present but did not parse to an AdapterInfo, or an
                // exception occurred; callers can use this to tell the two cases apart.
                string strXml = GetZwjExternalAdapterConfigXmlStr(strIp, btDevType, nDevID);
                if (string.IsNullOrWhiteSpace(strXml))
                {
                    return null;
                }

                AdapterInfo adapterInfo = XmlAdapter.GetAdapterInfoFromXmlStr(strXml);
                if (adapterInfo != null)
                {
                    // The list comes from the parsed AdapterInfo; this method adds no filtering of
                    // its own.
                    return adapterInfo.GetAdapterPlcComm();
                }

                return new List<AdapterPlcComm>();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new List<AdapterPlcComm>();
            }
        }

        //获取升级后设备外部设备转换器配置信息
        public static AdapterInfo GetZwjExternalAdapterConfig(string strIp, byte btDevType, int nDevID)
        {
            try
            {
                // Returns null both when no XML is stored and when an exception is thrown;
                // otherwise it returns whatever the XML parser yields.
                string strXml = GetZwjExternalAdapterConfigXmlStr(strIp, btDevType, nDevID);
                if (string.IsNullOrWhiteSpace(strXml))
                {
                    return null;
                }

                return XmlAdapter.GetAdapterInfoFromXmlStr(strXml);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 是否发送过外部设备转换器配置文件
        /// </summary>
        /// <param name="btDevType"></param>
        /// <param name="nDevID"></param>
        /// <returns></returns>
        public static bool IsSendZwjAdapterConfigFile(string strIp, byte btDevType, int nDevID)
        {
            try
            {
                // A stored non-blank configuration XML is taken as proof that the file was sent;
                // the XML content itself is not checked.
                string xml = GetZwjExternalAdapterConfigXmlStr(strIp, btDevType, nDevID);

                if (string.IsNullOrWhiteSpace(xml))
                {
                    return false; //发送至该设备的原始xml文件不存在
                }
               
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        //设备外部设备转换器配置xml
        public static string GetZwjExternalAdapterConfigXmlStr(string strIp, byte btDevType, int nDevID)
        {
            try
            {
                // A missing table is reported as an empty string, so callers see the same result
                // as for a device with no configuration.
                if (!ExistTableSchema(strIp, "external_adapter_config"))
                {
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", "external_adapter_config"));
                    return string.Empty;
                }

                StringBuilder strSql = new StringBuilder("SELECT * FROM external_adapter_config WHERE ");
                // dev_uid is the table's primary key, so at most one row can match; limit 1 only
                // makes that explicit.
                strSql.Append(string.Format(" dev_uid = {0} limit 1", ValueValidate.MakeDevUid(btDevType, nDevID)));

                string xml = string.Empty;

                //失败尝试3次
                for (int i = 0; i < 3; i++)
                {
                    //查询数据库
                    DataView info = MySqlHelper.Execute(strIp, strSql.ToString(), false);
                    // A null view and an empty result are both retried, so a device that simply
                    // has no row is queried three times before empty is returned.
                    if (info == null || info.Count == 0)
                    {
                        continue;
                    }
                    // Only config_info of the first row is read; the loop stops at the first query
                    // that returns a row.
                    xml = Sql.ParseStr(info, 0, "config_info");
                    break;
                }

                return xml;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        //外部设备转换器配置信息插入(只有一条)
        public static void UpdateZwjExternalAdapterConfig(string strSvrIP, byte btDevType, int nDevID, AdapterInfo item)
        {
            try
            {
                // A null configuration is ignored; nothing is written or deleted.
                if (null == item)
                {
                    return;
                }

                //外部设备转换器设置表不存在则先创建
                CreateExternalAdapterConfigTable(strSvrIP);

                //外部设备转换器配置信息映射
                string xmlStr = XmlAdapter.GetAdapterInfoXmlStr(item);

                // Because dev_uid is the primary key, REPLACE overwrites any earlier configuration
                // for the device, so there is always at most one row per device.
                StringBuilder strSql = new StringBuilder("REPLACE INTO external_adapter_config (dev_uid,config_info, reserve)  values");
                strSql.Append(string.Format(" ({0},", ValueValidate.MakeDevUid(btDevType,nDevID)));//devType,devID字段用dev_uid一个字段代替
                strSql.Append(" '" + SpecialCharConvert(xmlStr) + "',");
                strSql.Append(" '')");

                //替换配置信息
                string strCmd = strSql.ToString();

                bool bExistTestRemark = false;//成功标志
                //如果更新失败则重试3次
                const int retryCount = 3;
                // Up to 3 attempts in total; a statement that keeps returning -1 is logged below
                // and the method returns normally.
                for (int t = 0; t < retryCount; t++)
                {
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmd) != -1)
                    {
                        bExistTestRemark = true;
                        break;
                    }
                }
                if (!bExistTestRemark)
                {
                    LogFile.LogErr(string.Format("更新设备外部设备转换器配置信息到数据库失败{0}", strCmd));
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //删除设备外部设备转换器配置信息
        public static void DeleteZwjExternalAdapterConfig(string strSvrIP, byte btDevType, int nDevID )
        {
            try
            {
                // Deleting from a missing table is treated as nothing to do and returns quietly.
                if (!ExistTableSchema(strSvrIP, "external_adapter_config"))
                {
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", "external_adapter_config"));
                    return;
                }


                string strSql = string.Format("DELETE FROM external_adapter_config where dev_uid = {0}",
                    ValueValidate.MakeDevUid(btDevType, nDevID));

                // Set only when an attempt returns something other than -1; exactly one of the two
                // log lines below is written, depending on this flag.
                bool bCMDLog = false;//成功标志
                //失败重试3次
                for (int t = 0; t < 3; t++)
                {
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) != -1)
                    {
                        bCMDLog = true;
                        break;
                    }
                }

                if (!bCMDLog)
                {
                    LogFile.LogErr(string.Format("删除数据库设备{0}的外部设备转换器配置失败{1}", ValueValidate.MakeDevUid(btDevType, nDevID), strSql));
                }

                if (bCMDLog)
                {
                    LogFile.LogHit(string.Format("删除数据库设备{0}的外部设备转换器配置", ValueValidate.MakeDevUid(btDevType, nDevID)));
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 外部设备转换器项解析
        // 指定测试号获取测通道配置外部设备转换器配置信息
        public static AdapterInfo GetAdapterInfoFromSql(string strIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                //外部设备转换器配置信息建议预先该结构体中加载
                //此处只根据startup获取起始配置
                string info = GetAdapterInfoXmlStrFromSqlStepStartXml(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
                
                // A blank start-step XML for the channel means no adapter configuration, and null
                // is returned without parsing.
                if (string.IsNullOrWhiteSpace(info))  //测试单中通道配置信息为空则不解析
                {  
                    return null;
                }
                // Parses the XML read for this test and step; nTestID and nModifyIndex only affect
                // which XML the helper above returns.
                AdapterInfo adapterinfo = XmlAdapter.GetAdapterInfoFromXmlStr(info);

                adapterinfo.GetElement();//更新下配置中该通道启动项设备外部设备转换器配置信息合并
                            
                return adapterinfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }
        #endregion

        #region 数据传输完成
        /// <summary>
        /// Judges from the channel's NDC file whether its test data has been fully uploaded: it
        /// finds the file path in the h_test table, scans the log records, then probes the last
        /// data records. It returns true only when that check passes; on failure strErrCode may
        /// hold a formatted message, and strMainNdcPath is set once the path is known.
        /// </summary>
        static public bool CheckFinish(Channel chl, UInt32 nTestID, string strChl, string strFix, ref string strErrCode, ref string strMainNdcPath, ref bool bFinished, bool bExtract = true)
        {
            // 9S device types are rejected before any query or file access.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return false;
            }
            // The NDC file is opened inside a using block, so it is disposed on every return path,
            // including the exception path.
            using (Ndc.NdcFile ndcTemp = new Ndc.NdcFile())
            {
                try
                {
                    // strChl is used only in log and error messages, so it falls back to the
                    // channel's own string form.
                    if (string.IsNullOrWhiteSpace(strChl))
                    {
                        strChl = chl.ToString();
                    }
                    string strSql = string.Empty;
                    DataView data;
                    string tbname = string.Empty;
                    // Servers at version cs800 or later keep per-test tables whose suffix comes
                    // from LookForTableName; older servers leave tbname empty and query plain
                    // h_test.
                    if (GetSvrVersion(chl.SvrIP) >= MESVer.Addr.cs800)
                    {
                        tbname = LookForTableName(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        if (string.IsNullOrWhiteSpace(tbname))
                        {
                            LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strTableName null "));
                            strErrCode = string.Format(Resource.Resource1.Export1Send8, strChl);
                            return false;
                        }
                    }

                    // Looks up the NDC main file path for this exact device, unit, channel and
                    // test.
                    strSql = "select ndc_path from h_test" + tbname + " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID).ToString() +
                        " and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString() +
                        " and test_id = " + nTestID.ToString() + " limit 1";
                    data = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                    // No row means the test has no recorded file, reported with the Export1Send8
                    // message.
                    if (data.Count <= 0)
                    {
                        LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strSql:{0} ", strSql));
                        strErrCode = string.Format(Resource.Resource1.Export1Send8, strChl);
                        return false;
                    }
                    ndcTemp.FilePathMain = Sql.ParseStr(data, 0, "ndc_path");

                    strMainNdcPath = ndcTemp.FilePathMain;
                    // bExtract is passed to OpenFile; a compressed file opened without extraction
                    // gets the Export1Send19 message, and any other open failure gets
                    // Export1Send9.
                    if (!ndcTemp.OpenFile(bExtract))//不模拟loadfile
                    {
                        if (ndcTemp.IsCompressed && !bExtract)
                        {
                            strErrCode = string.Format(Resource.Resource1.Export1Send19, strChl);
                        }
                        else
                        {
                            strErrCode = string.Format(Resource.Resource1.Export1Send9, strChl);
                        }
                        return false;
                    }
                    // nMaxIndex is the main data record count, used only in the final log line.
                    UInt32 nMaxIndex = ndcTemp.DataCount(0, 0);
                    bool bTime = false;//默认未超过200秒
                    UInt32 nLogCodeIndex = 0;
                    bool bValueOk = true;
                    UInt32 nErrSeq = 0;
                    UInt32 nZhannieSeq = 0;

                    System.IO.FileInfo finfo = new System.IO.FileInfo(ndcTemp.FullFilePathMain);
                    long nLogKey = Ndc.AuxKey.GetLogKey();
                    //日志序号从1开始
                    UInt32 nlogMaxIndex = ndcTemp.DataCount(nLogKey, 0);
                    for (uint i = 0; i < nlogMaxIndex; i++)
                    {
                        ndcTemp.Seek(nLogKey, i + 1);
                        if (ndcTemp.IsOK())
                        {
                            UInt32 nLogCode = ndcTemp.LogCode();
                            // Codes missing from the device's log dictionary are skipped here,
                            // whereas IsNdcUploadFinsh looks them up in the database instead.
                            if (DevLog.GetInstance(chl.DevType).DicLogs.ContainsKey(nLogCode))
                            {
                                DevLogItem info = DevLog.GetInstance(chl.DevType).DicLogs[nLogCode];
                                if (DevType.IsPlus(chl.DevType))
                                {
                                    // For Plus devices, a record counts as a completion marker if
                                    // its level is at least 2 or its code is one of the listed
                                    // ones; nErrSeq keeps the highest such sequence ID seen.
                                    if ((int)info.LogLeaverr >= 2 || info.LogCode == 100001 || info.LogCode == 100432 || info.LogCode == 100002 || info.LogCode == 100108)
                                    {
                                        nErrSeq = (nErrSeq > ndcTemp.SeqID(true)) ? nErrSeq : ndcTemp.SeqID(true);
                                    }
                                    // nZhannieSeq keeps the highest sequence ID of a continuation
                                    // record, using the Plus code set.
                                    if (info.LogCode == 100004)
                                    {
                                        nZhannieSeq = (nZhannieSeq > ndcTemp.SeqID(true)) ? nZhannieSeq : ndcTemp.SeqID(true);
                                    }
                                }
                                else
                                {
                                    // Non-Plus devices use their own code numbers for the same
                                    // completion rule.
                                    if ((int)info.LogLeaverr >= 2 || info.LogCode == 1 || info.LogCode == 298 || info.LogCode == 2 || info.LogCode == 150)
                                    {
                                        nErrSeq = (nErrSeq > ndcTemp.SeqID(true)) ? nErrSeq : ndcTemp.SeqID(true);
                                    }
                                    // Continuation codes for non-Plus devices.
                                    if (info.LogCode == 6 || info.LogCode == 123 || info.LogCode == 124)
                                    {
                                        nZhannieSeq = (nZhannieSeq > ndcTemp.SeqID(true)) ? nZhannieSeq : ndcTemp.SeqID(true);
                                    }
                                }
                            }
                        }
                    }
                    // Data counts as unfinished unless the last completion marker comes after the
                    // last continuation; e.g. completion at sequence 40 and continuation at 55
                    // fails. With neither marker found, 0 <= 0 also fails here.
                    if (nErrSeq <= nZhannieSeq)//出现接续也当做错误7014
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}出现接续,完成的日志序号{2}<=接续的日志序号{3},认为数据未上传完成", strFix, strChl, nErrSeq, nZhannieSeq));
                        return false;
                    }

                    if (nErrSeq == 0 && !bTime)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC查询日志日志码失败,且当前时间<NDC文件更新时间{2} 200秒,认为数据未上传完成",
                            strFix, strChl, finfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                        return false;
                    }

                    // Probes main data records from nErrSeq backwards, at most 20 of them; e.g.
                    // nErrSeq 150 checks 150 down to 131, while nErrSeq 5 checks only 5 to 1. The
                    // first record that is not OK stops the probe and is remembered for the log.
                    for (uint i = 0; i < Math.Min(nErrSeq, 20); i++)//检测末20条是否已全部上传
                    {
                        ndcTemp.Seek(0, nErrSeq - i);//不能再用getchldatabyseqid方式，会丢失ref数据
                        if (!ndcTemp.IsOK())
                        {
                            bValueOk = false;//未全部上传
                            nLogCodeIndex = nErrSeq - i;
                            break;
                        }
                    }

                    // Any missing record among those probed gives false.
                    if (!bValueOk && !bTime)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC数据序号{2}失败!, 且当前时间<NDC文件更新时间{3} 200秒,认为数据未上传完成", strFix, strChl, nLogCodeIndex, finfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                        return false;
                    }
                    if (!bValueOk && bTime)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC数据序号{2}失败!但当前时间>=NDC文件更新时间{3} 200秒", strFix, strChl, nLogCodeIndex, finfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    }
                    // Reached when all probed records were present; the final log and true follow.
                    if (bValueOk && nErrSeq > 0)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC文件连续向前查询数据20条均已上传", strFix, strChl));
                    }
                    LogFile.LogHit(string.Format("{0}通道{1}查询日志序号{2},数据条数{3},认为数据已全部上传", strFix, strChl, nErrSeq, nMaxIndex));
                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("CheckFinish {0}", ex.ToString()));
                }
            }
            // Reached only after an exception inside the using block has been logged.
            return false;

        }

        /// <summary>解析NDC主文件,判断数据是否已经上传完成</summary>
        static public bool IsNdcUploadFinsh(Ndc.NdcFile ndc, string strChl, string strSvrIP, DevType.type btDevType ,string strLogTable = "log_code")
        {
            try
            {
                UInt32 nErrSeq = 0;
                bool bValueOk = true;
                UInt32 nLogCodeIndex = 0;
                UInt32 nZhannieSeq = 0;

                // The file's last write time is read only for the log messages.
                System.IO.FileInfo fileInfo2 = new System.IO.FileInfo(ndc.FullFilePathMain);
                long nLogKey = Ndc.AuxKey.GetLogKey();
                UInt32 nMaxIndex = ndc.DataCount(nLogKey, 0);
                //日志序号从1开始
                for (uint i = 0; i < nMaxIndex; i++)
                {
                    ndc.Seek(nLogKey, i + 1);
                    if (ndc.IsOK())
                    {
                        UInt32 nLogCode = ndc.LogCode();
                        DevLogItem info = null;
                        // The Plus code set is chosen from the opened file's own flag, not from
                        // btDevType, while btDevType still selects which dictionary instance is
                        // used.
                        if (ndc.IsPlus())
                        {
                            // Codes not in the in-memory dictionary are looked up in the
                            // strLogTable table on the server, so a code the dictionary lacks can
                            // still be classified.
                            if (!DevLog.GetInstance(btDevType).DicLogsPlus.ContainsKey(nLogCode))
                             {
                                info = MySql.GetLogLeaverFromSql(strSvrIP, nLogCode, strLogTable);         
                             }
                            else
                             {
                                info = DevLog.GetInstance(btDevType).DicLogsPlus[nLogCode];
                             }
                            // Plus completion codes; compared with CheckFinish, this set leaves
                            // out one code, while the continuation set below is larger.
                            if ((int)info.LogLeaverr >= 2 || info.LogCode == 100001 || info.LogCode == 100002 || info.LogCode == 100108)
                            {
                                nErrSeq = (nErrSeq > ndc.SeqID(true)) ? nErrSeq : ndc.SeqID(true);
                            }
                            if (info.LogCode == 100004 || info.LogCode == 100249 || info.LogCode == 100267 || info.LogCode == 100268 || info.LogCode == 100269 ||
                                info.LogCode == 103020 || info.LogCode == 103021 || info.LogCode == 103022)
                            {
                                nZhannieSeq = (nZhannieSeq > ndc.SeqID(true)) ? nZhannieSeq : ndc.SeqID(true);
                            }
                        }
                        else 
                        {
                            if (!DevLog.GetInstance(btDevType).DicLogs.ContainsKey(nLogCode))
                            {
                                info = MySql.GetLogLeaverFromSql(strSvrIP, nLogCode, strLogTable);                   
                            }
                            else
                            {
                                info = DevLog.GetInstance(btDevType).DicLogs[nLogCode];
                            }
                            // Non-Plus completion and continuation rules match those in
                            // CheckFinish.
                            if ((int)info.LogLeaverr >= 2 || info.LogCode == 1 || info.LogCode == 298 || info.LogCode == 2 || info.LogCode == 150)
                            {
                                nErrSeq = (nErrSeq > ndc.SeqID(true)) ? nErrSeq : ndc.SeqID(true);
                            }
                            if (info.LogCode == 6 || info.LogCode == 123 || info.LogCode == 124)
                            {
                                nZhannieSeq = (nZhannieSeq > ndc.SeqID(true)) ? nZhannieSeq : ndc.SeqID(true);
                            }
                        }        
                    }
                }
                // Here a file with no completion marker is rejected before the continuation
                // comparison, with its own log message.
                if (nErrSeq == 0)
                {
                    LogFile.LogErr(string.Format("通道{0}打开NDC查询日志日志码失败,NDC文件更新时间{1},认为数据未上传完成",
                        strChl, fileInfo2.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }
                // A continuation at or after the last completion marker means the upload is
                // treated as unfinished.
                if (nErrSeq <= nZhannieSeq)//出现接续也当做错误7014
                {
                    LogFile.LogErr(string.Format("通道{0}出现接续,完成的日志序号{1}<=接续的日志序号{2},认为数据未上传完成",
                        strChl, nErrSeq, nZhannieSeq));
                    return false;
                }

                // Same backward probe of up to 20 main data records as in CheckFinish, starting at
                // nErrSeq.
                for (uint i = 0; i < Math.Min(nErrSeq, 20); i++)//检测末20条是否已全部上传
                {
                    ndc.Seek(0, nErrSeq - i);//不能再用getchldatabyseqid方式，会丢失ref数据
                    if (!ndc.IsOK())
                    {
                        bValueOk = false;//未全部上传
                        nLogCodeIndex = nErrSeq - i;
                        break;
                    }
                }
                // Unlike CheckFinish, there is no time-based exception: any missing probed record
                // gives false.
                if (!bValueOk)
                {
                    LogFile.LogErr(string.Format("通道{0}打开NDC数据序号{1}失败!, NDC文件更新时间{2},认为数据未上传完成",
                        strChl, nLogCodeIndex, fileInfo2.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("通道{0} IsNdcUploadFinsh {1}", strChl, ex.ToString()));
            }
            return false;
        }
        #endregion

        /// <summary>通过LogCode获取LogLeaver【解析log_code 表时使用】</summary>
        public static DevLogItem GetLogLeaverFromSql(string strIp, UInt32 nLogCode, string strTableName)
        {
            try
            {
                // This ExistTableSchema overload takes only the table name, so the existence check
                // does not use strIp.
                if (!ExistTableSchema(strTableName))
                {
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", strTableName));
                    return null;
                }
                // The table name is wrapped in backticks and the code is formatted as a decimal
                // number.
                string strSql = string.Format("SELECT * FROM `{0}` WHERE log_code = {1}", strTableName, nLogCode);
                DataView dataView = MySqlHelper.Execute(strIp, strSql, false);
                // An unknown code returns null and is logged in hexadecimal.
                if (dataView == null || dataView.Count < 1)
                {
                    LogFile.LogErr(string.Format("Logcode:{0}在数据库表{1}中找不到! 可能中位机版本已更新至更高版本", nLogCode.ToString("X"), strTableName));
                    return null;
                }

                // The returned item carries only the code and the log_leaver level from the first
                // matching row.
                DevLogItem logLeaver = new DevLogItem(nLogCode);
                logLeaver.LogLeaverr = (DevLogItem.LogLeaver)Sql.ParseInt32(dataView, 0, "log_leaver");

                return logLeaver;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }

        }
        #region 基础数据
        /// <summary> 查询量程</summary>
        public static UInt32 GetVoltRange(string strSvrIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID)
        {
            UInt32 nVoltRange = 0;
            try
            {
                // 9S device types are rejected and report a range of 0.
                if(DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return 0;
                }   
                // Servers at version cs800 or later store the range per test; older servers store
                // it per channel.
                if (GetSvrVersion(strSvrIP) >= MESVer.Addr.cs800)
                {
                    nVoltRange = GetVoltRangeFormServer800(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                }
                else
                {
                    nVoltRange = GetVoltRangeFormServer760(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                }
                return nVoltRange;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // 0 stands for "no range found" as well as for an error.
                return nVoltRange;
            }

        }
        /// <summary> 查询量程</summary>
        public static UInt32 GetVoltRangeFormServer800(string strSvrIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID)
        {
            UInt32 nVoltRange = 0;
            try
            {
                string strSql = string.Empty;
                string tbname = string.Empty;

                // An empty table suffix means no per-test table was found, and 0 is returned.
                tbname = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, (int)btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(tbname))
                {
                    return nVoltRange;
                }
                // aux_chl_map_id = 0 selects the main channel's row rather than auxiliary channel
                // rows; the channel number is matched against chl_map_id.
                strSql = "select * from h_bts612_chlmap" + tbname + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, (int)sDevID).ToString() +
                   " and unit_id = " + btUnitID.ToString() + " and chl_map_id = " + nChlID.ToString() +
                    " and test_id = " + nTestID.ToString() + " and aux_chl_map_id = 0";

                // rng_vol is read from the first returned row.
                nVoltRange = Sql.ParseUInt32(MySqlHelper.Execute(strSvrIP, strSql, false), 0, "rng_vol");
                return nVoltRange;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return nVoltRange;
            }

        }

        /// <summary> 查询量程</summary>
        public static UInt32 GetVoltRangeFormServer760(string strSvrIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID)
        {
            UInt32 nVoltRange = 0;
            try
            {
                // The channel table has no test column, so nTestID does not affect this query; the
                // current channel setting is returned.
                string strSql = "select rng_vol from channel" + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, (int)sDevID).ToString() +
                    " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString();
                nVoltRange = Sql.ParseUInt32(MySqlHelper.Execute(strSvrIP, strSql, false), 0, "rng_vol");
                return nVoltRange;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return nVoltRange;
            }
        }
        #endregion

        #region 记录备份测试记录及备注

        /// <summary>
        /// 创建备份测试记录备注表
        /// </summary>
        /// <param name="SvrIP"></param>
        /// <returns></returns>
        public static bool CreateRemarkTable_QuabeDor(string SvrIP)
        {
            try
            {

                // One remark per test, device, unit and channel, enforced by the four-column
                // primary key; remark is stored as a blob.
                StringBuilder strSql = new StringBuilder("CREATE TABLE IF NOT EXISTS `remark_quabedor` (");
                strSql.Append("`test_id` int(10) unsigned NOT NULL,");
                strSql.Append("`dev_uid` int(10) unsigned NOT NULL,");
                strSql.Append("`unit_id` tinyint(3) unsigned NOT NULL,");
                strSql.Append("`chl_id` smallint(5) unsigned NOT NULL,");
                strSql.Append("`remark` blob NULL ,");
                strSql.Append(" PRIMARY KEY(`test_id`,`dev_uid`,`unit_id`,`chl_id`)");
                strSql.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8;");

                // The statement is written to the backup log before it is executed, so attempts
                // that fail are logged too.
                MySqlDataBackupLog.LogHit(SvrIP, strSql.ToString());
                int cnt = MySqlHelper.ExecuteNonQuery(SvrIP, strSql.ToString());
                // A negative count is treated as failure; the log text names a different table
                // than the one created.
                if (cnt < 0)
                {
                    LogFile.LogErr(string.Format("插入数据表remark_dslab失败:{0}", strSql.ToString()));
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 替换插入备注记录表
        /// </summary>
        /// <param name="testID"></param>
        /// <param name="dev_uid"></param>
        /// <param name="unitID"></param>
        /// <param name="chlID"></param>
        /// <param name="remark"></param>
        public static void ReplaceRemarkTable_QuabeDor(string SvrIP, uint testID, uint dev_uid, byte unitID, byte chlID, string remark)
        {
            try
            {
                // Non-empty remarks are escaped with the MySql.Data library's MySqlHelper, which
                // global:: separates from the project's own MySqlHelper. A null remark formats as
                // an empty string, so the stored value becomes ''.
                string safeRemark = string.IsNullOrEmpty(remark) ? remark : global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(remark);
                // REPLACE on the four-column primary key overwrites any existing remark for the
                // same test and channel.
                string strSql = string.Format("replace into `remark_quabedor` (test_id, dev_uid, unit_id, chl_id, remark)" +
                                        "values ( {0},{1},{2},{3},'{4}');", testID, dev_uid, unitID, chlID, safeRemark);

                MySqlDataBackupLog.LogHit(SvrIP, strSql);
                int cnt = MySqlHelper.ExecuteNonQuery(SvrIP, strSql);

                if (cnt < 0)
                {
                    LogFile.LogErr(string.Format("插入数据表remark_dslab失败:{0}", strSql));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 替换备注记录表testid (新建测试单备注，测试id从0->testid）
        /// </summary>
        /// <param name="testID"></param>
        /// <param name="unitID"></param>
        /// <param name="chlID"></param>
        public static void UpdateRemarkTable_QuabeDor(string SvrIP, uint testID, byte DevType, UInt16 DevID, byte unitID, byte chlID)
        {
            try
            {
                uint dev_uid = ValueValidate.MakeDevUid(DevType, DevID);
                // Only rows still holding test_id 0, saved before the test had an ID, are moved to
                // the real testID; rows already tied to a test stay unchanged.
                string strSql = "update `remark_quabedor` set test_id =" + testID.ToString() + " where dev_uid = " + dev_uid.ToString() +
                " and unit_id = " + unitID.ToString() + " and chl_id = " + chlID.ToString() + " and test_id = 0;";

                MySqlDataBackupLog.LogHit(SvrIP, strSql);
                int cnt = MySqlHelper.ExecuteNonQuery(SvrIP, strSql);

                if (cnt < 0)
                {
                    LogFile.LogErr(string.Format("更新数据表remark_dslab的test_id失败:{0}", strSql));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 查找备注记录表的备注数据
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static string FindRemark_QuabeDor(Channel chl, uint nTestID)
        {
            try
            {
                string remark = string.Empty;
                // chl.DevUid is used directly here, whereas the other remark methods build the UID
                // from type and ID.
                string strSql = "select * from `remark_quabedor` where test_id = " + nTestID.ToString() + " and dev_uid = " + chl.DevUid.ToString() +
                    " and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString();
                DataView data = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                if (data.Count > 0)
                {
                    // If several rows came back, the last one would win; with the table's primary
                    // key, at most one row can match.
                    for (int j = 0; j < data.Count; j++)
                    {
                        remark = Sql.ParseStr(data, j, "remark");
                    }
                }
                return remark;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // An exception returns an empty string, the same as a channel with no remark.
                return "";
            }
        }
        #endregion

    }
}
