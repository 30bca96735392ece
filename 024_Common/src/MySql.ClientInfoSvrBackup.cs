using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.Threading;
using Common;

namespace Common
{	
    public partial class MySql
    {
        /// <summary>
        /// 创建下位机GUID表
        /// </summary>
        /// <param name="strIp">预创建的IP</param>
        /// <param name="strTableName">预创建的表名</param>
        public static void CreateXwjGuidTable(string strIp, string strTableName)
        {
            // IF NOT EXISTS makes a repeated call a no-op on the server, so callers may call this
            // without checking first.
            try
            {
                StringBuilder sbCreate = new StringBuilder("create table if not exists ");
                sbCreate.Append("`" + strTableName + "` (\r\n");
                sbCreate.Append(" `test_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '测试ID',\r\n");
                sbCreate.Append(" `dev_uid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '设备号',\r\n");
                sbCreate.Append(" `unit_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '单元号',\r\n");
                sbCreate.Append(" `chl_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '通道号',\r\n");
                sbCreate.Append(" `modify_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '索引ID',\r\n");
                sbCreate.Append(" `xwj_guid` varchar(32) DEFAULT NULL COMMENT '下位机GUID',\r\n");
                sbCreate.Append(" `updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间',\r\n");
                // The key spans five columns, so one test/device/unit/channel can hold many rows,
                // one per modify_id; UpdateXwjGuidInfo uses this to keep a history of GUIDs
                // instead of overwriting one row.
                sbCreate.Append(" PRIMARY KEY(`test_id`,`dev_uid`,`unit_id`,`chl_id`,`modify_id`)");
                sbCreate.Append(" ) ENGINE = INNODB DEFAULT CHARSET = utf8;");
                // The statement is logged with LogHit whatever ExecuteNonQuery returns; only a
                // thrown exception reaches LogErr.
                MySqlHelper.ExecuteNonQuery(strIp, sbCreate.ToString());
                MySqlDataBackupLog.LogHit(strIp, sbCreate.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 下位机Guid添加更新
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID">为0取当前TestID</param>
        /// <param name="strXwjGuid"></param>
        public static void UpdateXwjGuidInfo(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, string strXwjGuid)
        {
            try
            {
                // Device types for which DevType.Is9S is true are rejected here, so nothing is
                // looked up or written for them.
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return;
                }

                //取当前TestID
                if (nTestID == 0)
                {
                    // A test ID of 0 is resolved to the channel's current test before the table
                    // name is built, because LookForTableName needs the real test ID.
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, (int)btUnitID, nChlID);
                }

                string strName = LookForTableName(strIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                // The GUID table is per suffix from LookForTableName, with the fixed prefix
                // "h_xwj_guid".
                string strTableName = "h_xwj_guid" + strName;

                //不存在表先创建
                if (!ExistTableSchema(strIP, strTableName))
                {
                    CreateXwjGuidTable(strIP, strTableName);
                }

                // dev_uid is the combined key column built from type and device ID; every query
                // and insert here uses it instead of the two separate values.
                uint nDevUid = ValueValidate.MakeDevUid(btDevType, sDevID);
                // Stays 0 when no earlier row exists, so the first stored GUID gets modify_id 1.
                int nModifyID = 0;

                //查询库中最后一条修改记录。
                string strSql = "select xwj_guid, modify_id from " + strTableName + " where dev_uid = " + nDevUid + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID
                + " order by modify_id desc limit 1";
                // With no earlier row this stays empty, so an empty incoming GUID is treated as
                // already stored and nothing is inserted.
                string strDbXwjGuid = string.Empty;
                DataView dvFind = MySqlHelper.Execute(strIP, strSql);
                if (dvFind != null && dvFind.Count > 0)
                {
                    nModifyID = Sql.ParseInt32(dvFind, 0, "modify_id");
                    strDbXwjGuid = Sql.ParseStr(dvFind, 0, "xwj_guid");
                }

                //库记录与当前GUID一致则说明已同步过该GUID到库里, 无需同步
                if (string.Equals(strDbXwjGuid, strXwjGuid))
                {
                    return;
                }

                // The new row goes one above the newest one; for example a last modify_id of 4
                // gives 5, and no rows gives 1.
                nModifyID++;
                // INSERT IGNORE makes MySQL skip a row whose five-column key already exists
                // instead of raising an error.
                StringBuilder sbSql = new StringBuilder("INSERT IGNORE INTO " + strTableName + "(test_id, dev_uid, unit_id, chl_id, modify_id, xwj_guid) VALUES");
                sbSql.Append(string.Format("({0},{1},{2},{3},{4},'{5}')", nTestID, nDevUid, btUnitID, nChlID, nModifyID, SpecialCharConvert(strXwjGuid)));
           
                bool bok = false;
                // Up to three attempts with no pause between them; only a result of -1 counts as
                // failure, and the first other result is logged and ends the loop.
                for (int i = 0; i < 3; i++)
                {
                    if (MySqlHelper.ExecuteNonQuery(strIP, sbSql.ToString()) != -1)
                    {
                        MySqlDataBackupLog.LogHit(strIP, sbSql.ToString());
                        bok = true;
                        break;
                    }
                }
                if (!bok)
                {
                    // Reached only after all three attempts returned -1; the message carries the
                    // channel key, modify ID and GUID so the lost write can be traced.
                    LogFile.LogErr(string.Format("通道{0}-{1}-{2}-{3}, 保存ModifyID({4})下位机GUID:{5}失败!", nDevUid, btUnitID, nChlID, nTestID, nModifyID, strXwjGuid));
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化客户端信息数据库【如果不存在表则创建，否则更新数据】
        /// </summary>
        public static void InitClientInfoDb(BtsClientInfo info)
        {
            try
            {
                // When DataBaseExists reports false for the local server, no table is created and
                // the case is logged as a hit, not as an error.
                if (!MySqlHelper.DataBaseExists("127.0.0.1"))
                {
                    LogFile.LogHit("InitClientInfoDb  8.0服务器不存在或库不存在，不进行建表操作");
                    return;
                }
                ReplaceClientInfoTable(info);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when bts_client_info already exists or the CREATE succeeds, and false after
        /// three attempts that all return -1, with 200 ms between attempts.
        /// </summary>
        private static bool CreateClientInfoTable()
        {
            if (ExistTableSchema("bts_client_info"))
            {
                return true;
            }
            // The server version decides the bts_info column type: json on servers at or above
            // Ver80_2048, text below.
            Version.ServerVersion build = MySql.GetSvrVersion("127.0.0.1", false);
            StringBuilder strSql = new StringBuilder("CREATE TABLE IF NOT EXISTS `bts_client_info` (");
            strSql.Append("`pair_id` bigint(20) unsigned NOT NULL AUTO_INCREMENT,");
            if (build >= Version.ServerVersion.Ver80_2048)
            {
                strSql.Append("`bts_info` json DEFAULT NULL,");
            }
            else
            {
                strSql.Append("`bts_info` text DEFAULT NULL,");
            }
            strSql.Append("`updateTime` TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,");
            strSql.Append(" PRIMARY KEY(`pair_id`)");
            strSql.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8");
            int nRet = -1;
            for (int nCount = 0; nCount < 3; nCount++)
            {
                nRet = MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql.ToString());
                if (nRet != -1)
                {
                    break;
                }

                // The pause runs only after a failed attempt, so a first-try success returns
                // without delay.
                Thread.Sleep(200);
            }

            if (nRet == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a new row instead of replacing one, but skips it when the newest stored report has
        /// the same ToString text; the table therefore gains one row for each change, and
        /// GetClientInfo reads the newest by updateTime.
        /// </summary>
        private static void ReplaceClientInfoTable(BtsClientInfo info)
        {
            try
            {
                // The boolean result is not checked; if creation failed, GetClientInfo returns
                // false and the insert below fails or throws into the catch.
                CreateClientInfoTable();
                BtsClientInfo oldInfo;
                if (GetClientInfo(out oldInfo))
                {
                    if (oldInfo.ToString().Equals(info.ToString()))
                    {
                        return;
                    }
                }

                // The stored text is info.ToString(), which GetClientInfo parses back with
                // BtsClientInfo.TryParse, so the two formats must stay matched.
                string strSql = "INSERT IGNORE INTO bts_client_info (bts_info) VALUES ('" + SpecialCharConvert(info.ToString()) + "');";
                // Up to three attempts with a 200 ms sleep after each one that returns -1; a final
                // failure is not logged.
                for (int i = 0; i < 3; i++)
                {
                    if (MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql) != -1)
                    {
                        break;
                    }

                    Thread.Sleep(200);
                }
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取客户端最后上报的本机信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool GetClientInfo(out BtsClientInfo info)
        {
            // The out value is always a fresh BtsClientInfo, even on every false return, so
            // callers can read it without a null check.
            info = new BtsClientInfo();
            try
            {
                // Uses the ExistTableSchema overload without an IP, while the query below goes to
                // 127.0.0.1.
                if (!ExistTableSchema("bts_client_info"))
                {
                    return false;
                }
                // Only the newest row by updateTime counts as the current report.
                string strSql = "select bts_info from bts_client_info order by updateTime desc limit 1";
                DataView dv = MySqlHelper.Execute("127.0.0.1", strSql);
                if (dv == null || dv.Count == 0)
                {
                    return false;
                }
                string strInfo = Sql.ParseStr(dv, 0, "bts_info");
                // A row whose text does not parse gives false just as a missing row does, so
                // callers cannot tell the two apart.
                if (BtsClientInfo.TryParse(strInfo, ref info))
                {
                    return true;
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
        /// 获取指定设备备注消息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="strRemark"></param>
        /// <returns></returns>
        public static bool GetDeviceRemark(string strSvrIP, byte btDevType, ushort sDevID, out string strRemark)
        {
            // strRemark is empty on every false return.
            strRemark = string.Empty;

            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return false;
                }
                string strSql = string.Format("SELECT remark FROM device WHERE dev_type = {0} AND dev_id = {1}", btDevType, sDevID);
                DataView dv = MySqlHelper.Execute(strSvrIP, strSql);
                // A null DataView here would throw on Count, and the catch would return false.
                if (0 >= dv.Count)
                {
                    return false;
                }

                // The server version is read so Utf8ToUnicode can convert the stored remark
                // according to that server.
                Version.ServerVersion build = GetSvrVersion(strSvrIP, false);
                strRemark = MySql.Utf8ToUnicode(Sql.ParseStr(dv, 0, "remark"), build);

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 从数据库读取测试信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="svrVer">版本号</param>
        /// <param name="strTableName"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <param name="strBatchNo"></param>
        /// <param name="strBarocde"></param>
        /// <param name="strCreator"></param>
        /// <param name="strRemark"></param>
        /// <param name="nRecordCount"></param>
        /// <returns></returns>
        public static bool GetTestInfoFromSql(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, Version.ServerVersion svrVer, string strTableName,
                             out DateTime dtStart, out DateTime dtEnd, out string strBatchNo, out string strBarocde, out string strCreator, out string strRemark, out int nRecordCount)
        {
            // Every out value is set to a default first, so on a false return callers see MinValue
            // dates, empty strings and a count of 0.
            dtStart = DateTime.MinValue;
            dtEnd = DateTime.MinValue;
            strBatchNo = string.Empty;
            strBarocde = string.Empty;
            strCreator = string.Empty;
            strRemark = string.Empty;
            nRecordCount = 0;

            try
            {
                StringBuilder sbSql = new StringBuilder();
                // Below Ver80_2048 the batch number, creator and remark come from test_note and
                // the barcode from barcode_history, joined to plain h_test; at or above that
                // version all of them are columns of h_test plus strTableName.
                if (svrVer < Version.ServerVersion.Ver80_2048)
                {
                    sbSql.Append("select t.dev_uid as dev_uid,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.rec_num as max_seq_id,n.batch_no as batch_no,");
                    sbSql.Append("b.battery_code as barocde,");
                    sbSql.Append("n.creator as creator,n.info as remark,");
                    sbSql.Append("t.test_id as test_id ");
                    sbSql.Append(" from h_test as t,test_note as n,barcode_history as b ");
                }
                else
                {
                    sbSql.Append("select t.dev_uid as dev_uid,t.unit_id as unit_id,t.chl_id as chl_id,t.start_time as start_time,t.end_time as end_time,t.rec_num as max_seq_id,t.batch_no as batch_no,");
                    sbSql.Append(" t.battery_code as barocde,t.creator as creator,t.info as remark,t.test_id as test_id ");
                    sbSql.Append(" from h_test" + strTableName + " as t ");
                }

                StringBuilder sbCondition = new StringBuilder();
                uint uDevUid = ValueValidate.MakeDevUid(btDevType, sDevID);
                // The four conditions fix device, unit, channel and test, so the query describes
                // one test on one channel.
                sbCondition.Append(" t.dev_uid = " + uDevUid);
                sbCondition.Append(" and t.unit_id = " + btUnitID);
                sbCondition.Append(" and t.chl_id = " + nChlID);
                sbCondition.Append(" and t.test_id = " + nTestID);

                sbSql.Append(" where ");
                sbSql.Append(sbCondition);
                if (svrVer < Version.ServerVersion.Ver80_2048)
                {
                    // On older servers the three tables are joined on the same four key columns,
                    // which can give several rows per test when there are several notes or
                    // barcodes.
                    sbSql.Append(" and t.dev_uid = n.dev_uid and t.unit_id = n.unit_id  and t.chl_id = n.chl_id and t.test_id = n.test_id");
                    sbSql.Append(" and t.dev_uid = b.dev_uid and t.unit_id = b.unit_id  and t.chl_id = b.chl_id and t.test_id = b.test_id");
                    sbSql.Append(" ORDER BY n.update_time DESC ");
                }

                // Wraps the query as derived table b so that, on older servers, GROUP BY can
                // reduce the joined rows to one per test.
                sbSql = new StringBuilder("select * from (" + sbSql + ")b ");
                if (svrVer < Version.ServerVersion.Ver80_2048)
                {
                    sbSql.Append(" group by dev_uid,unit_id,chl_id,test_id ");
                }
                // limit 1 returns a single row, ordered by start time first and then by the key
                // columns.
                sbSql.Append(" order by start_time desc,dev_uid asc,unit_id asc,chl_id asc,test_id desc limit 1");

                DataView dv = MySqlHelper.Execute(strSvrIP, sbSql.ToString());
                if (0 >= dv.Count)
                {
                    return false;
                }
                dtStart = Sql.ParseDateTime(dv, 0, "start_time");
                dtEnd = Sql.ParseDateTime(dv, 0, "end_time");
                // as string gives null when the column is DBNull, and that null is passed on to
                // Utf8ToUnicode.
                strBatchNo = MySql.Utf8ToUnicode(dv[0]["batch_no"] as string, svrVer);
                // The barcode goes through StrChg.ChangeBarcode instead of Utf8ToUnicode.
                strBarocde = StrChg.ChangeBarcode(dv[0]["barocde"] as string);
                strCreator = MySql.Utf8ToUnicode(dv[0]["creator"] as string, svrVer);
                // max_seq_id is the alias of h_test.rec_num, so nRecordCount is that column.
                nRecordCount = Sql.ParseInt32(dv, 0, "max_seq_id");
                string strTmp = MySql.Utf8ToUnicode(dv[0]["remark"] as string, svrVer);
                // strRemark starts as the converted remark and is only rewritten below when the
                // #BarCodeSrc tag is found.
                strRemark = strTmp;

                // Turns "#BarCodeSrc<n>#" into Resource.BarSource followed by n. For example, in
                // "abc#BarCodeSrc3#xyz" the tag sits at index 3 and the closing # at 15, so the
                // number is Substring(14, 1) = "3", giving "abc" + BarSource + "3xyz".
                if (!string.IsNullOrWhiteSpace(strTmp))
                {
                    string strTag = "#BarCodeSrc";
                    int nIndex = strTmp.IndexOf(strTag);
                    if (-1 != nIndex)
                    {
                        // The search for the closing # starts after the tag's leading #. With no
                        // closing # this is -1, Substring throws, and the whole call returns false
                        // through the catch, although the out values set above stay filled.
                        int nEndIndex = strTmp.IndexOf('#', nIndex + 1);
                        string strNum = strTmp.Substring(strTag.Length + nIndex, nEndIndex - strTag.Length - nIndex);
                        int nNum = 0;
                        // A number that does not parse leaves nNum at 0, so "0" is written after
                        // BarSource.
                        int.TryParse(strNum, out nNum);

                        // A tag at the start of the remark has no text before it, so only the text
                        // after the closing # is appended.
                        if (nIndex == 0)
                        {
                            strRemark = string.Format("{0}{1}{2}", Common.Resource.Resource.BarSource, nNum, strTmp.Substring(nEndIndex + 1));
                        }
                        else
                        {
                            strRemark = string.Format("{0}{1}{2}{3}", strTmp.Substring(0, nIndex), Common.Resource.Resource.BarSource, nNum, strTmp.Substring(nEndIndex + 1));
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 获取最大组包大小【批量插入或更新】
        /// </summary>
        /// <param name="nSize"></param>
        /// <returns></returns>
        public static bool GetMaxAllowedPacket(out long nSize)
        {
            nSize = 0;
            try
            {
                // SHOW VARIABLES returns Variable_name and Value columns; Value for
                // max_allowed_packet is the largest packet size in bytes, used to limit batch
                // statement size.
                string strSql = "SHOW VARIABLES LIKE 'max_allowed_packet'";
                DataView dv = MySqlHelper.Execute("127.0.0.1", strSql);
                if (0 >= dv.Count)
                {
                    return false;
                }

                nSize = Sql.ParseInt64(dv, 0, "Value");

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 校验数据库用户密码
        /// </summary>
        /// <param name="strUser"></param>
        /// <param name="strPwd"></param>
        /// <param name="bCheck"></param>
        /// <returns></returns>
        public static bool CheckUserLoginPassword(string strUser, string strPwd, out bool bCheck)
        {
            // The return value only says whether the query ran; bCheck says whether a matching
            // user row was found, so false with bCheck false is different from true with bCheck
            // false.
            bCheck = false;

            try
            {
                // Matches user_name and pass_word exactly as given after SpecialCharConvert, so
                // the stored password must be in the same form as strPwd.
                string strSql = "SELECT * FROM userinfo WHERE user_name='" + SpecialCharConvert(strUser) + "' AND pass_word='" + SpecialCharConvert(strPwd) + "';";
                DataView dv = MySqlHelper.Execute("127.0.0.1", strSql);
                if (null != dv && 0 < dv.Count)
                {
                    bCheck = true;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 获取与数据库连接的IP地址
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="strClientIP"></param>
        /// <returns></returns>
        public static bool GetSqlClientIP(string strSvrIP, out string strClientIP)
        {
            strClientIP = string.Empty;

            try
            {
                // Reads the host of this same connection from the process list and cuts it at the
                // first colon, so "host:port" becomes "host"; this is the address the server sees
                // for this client.
                string strSql = "SELECT SUBSTRING_INDEX(HOST, ':', 1) AS ip FROM information_schema.processlist WHERE id = CONNECTION_ID()";
                DataView dv = MySqlHelper.Execute(strSvrIP, strSql);
                if (0 >= dv.Count)
                {
                    return false;
                }
                string strTmpClientIP = Sql.ParseStr(dv, 0, "ip");
                if (strTmpClientIP.Equals("localhost"))
                {
                    strClientIP = "127.0.0.1";
                }
                else
                {
                    strClientIP = strTmpClientIP;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 创建服务器备份表
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="bLocal"></param>
        /// <returns></returns>
        public static bool CreateSvrBackupTable(string strSvrIP, bool bLocal)
        {
            try
            {
                // bLocal picks btssc_backup_local_server and false picks
                // btssc_backup_remote_server; the other backup methods use the same mapping.
                string strSvrTableName = "btssc_backup_local_server";
                if (!bLocal)
                {
                    strSvrTableName = "btssc_backup_remote_server";
                }

                if (ExistTableSchema(strSvrIP, strSvrTableName))
                {
                    return true;
                }

                StringBuilder strSql = new StringBuilder("CREATE TABLE IF NOT EXISTS `" + strSvrTableName + "` (\r\n");
                strSql.Append("`mainboard_sn` varchar(255) NOT NULL DEFAULT '',\r\n");
                strSql.Append("`cpu_id` varchar(255) NOT NULL DEFAULT '',\r\n");
                strSql.Append("`software_guid` CHAR(32) NOT NULL DEFAULT '',\r\n");
                strSql.Append("`computer_name` varchar(255) NOT NULL DEFAULT '',\r\n");
                strSql.Append("`svr_guid` CHAR(32) NOT NULL DEFAULT '',\r\n");
                // CHAR(15) holds at most 15 characters, the length of a dotted IPv4 address.
                strSql.Append("`svr_ip` CHAR(15) NOT NULL DEFAULT '',\r\n");
                // local_ip holds a "|"-joined list of addresses, written by the sync and start
                // methods and split back by the readers.
                strSql.Append("`local_ip` varchar(255) NOT NULL DEFAULT '',\r\n");
                strSql.Append("`software_ver` varchar(100) NOT NULL DEFAULT '',\r\n");
                strSql.Append("`backup_time` DATETIME DEFAULT NULL,\r\n");
                strSql.Append("`backup_flag` tinyint(3) NOT NULL DEFAULT '0',\r\n");
                strSql.Append("`backup_finish_test_data` MEDIUMTEXT,\r\n");
                strSql.Append("`fail_time` DATETIME DEFAULT NULL,\r\n");
                strSql.Append("`fail_count` tinyint(3) NOT NULL DEFAULT '0',\r\n");
                strSql.Append("`record_time` DATETIME DEFAULT NULL,\r\n");
                strSql.Append("`updateTime` TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,\r\n");
                // Mainboard serial, CPU ID and software GUID together identify one installation;
                // every lookup and copy between servers matches rows on these three columns.
                strSql.Append(" PRIMARY KEY(`mainboard_sn`,`cpu_id`,`software_guid`)");
                strSql.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8");

                // Unlike the client-info table, creation is tried once; a -1 result is logged with
                // the table name and returns false.
                if (-1 == MySqlHelper.ExecuteNonQuery(strSvrIP, strSql.ToString()))
                {
                    LogFile.LogErr(string.Format("创建表{0}异常", strSvrTableName));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 两服务的信息备份表同步
        /// </summary>
        /// <param name="bLocal"></param>
        /// <param name="backup"></param>
        /// <param name="remoteBackup"></param>
        /// <param name="bAdd"></param>
        public static void SvrBackupInfoSynchronization(bool bLocal, ServerBackup backup, ServerBackup remoteBackup, out bool bAdd)
        {
            // bAdd is true only when a missing row was copied to one side; updating an existing
            // row leaves it false.
            bAdd = false;
            try
            {
                // The tables are swapped with bLocal, so backup's server always uses the table
                // chosen by bLocal and remoteBackup's server uses the other one.
                string strSvrTable = "btssc_backup_local_server";
                string strRemoteSvrTable = "btssc_backup_remote_server";
                if (!bLocal)
                {
                    strSvrTable = "btssc_backup_remote_server";
                    strRemoteSvrTable = "btssc_backup_local_server";
                }

                //建备份数据库表
                if (!MySql.ExistTableSchema(backup.SvrIP, strSvrTable))
                {
                    MySql.CreateSvrBackupTable(backup.SvrIP, bLocal);
                }
                if (!MySql.ExistTableSchema(remoteBackup.SvrIP, strRemoteSvrTable))
                {
                    // Passing !bLocal makes the created table match strRemoteSvrTable on the
                    // remote server.
                    MySql.CreateSvrBackupTable(remoteBackup.SvrIP, !bLocal);
                }

                //以backup为操作对象添加数据
                Dictionary<string, string> dicData = new Dictionary<string, string>();
                dicData["software_guid"] = "'" + SpecialCharConvert(remoteBackup.SoftwareGuid) + "'";
                dicData["mainboard_sn"] = "'" + SpecialCharConvert(remoteBackup.MainboardSN) + "'";
                dicData["cpu_id"] = "'" + SpecialCharConvert(remoteBackup.CpuID) + "'";
                dicData["computer_name"] = "'" + SpecialCharConvert(remoteBackup.ComputerName) + "'";
                dicData["svr_guid"] = "'" + SpecialCharConvert(remoteBackup.SvrGuid) + "'";
                dicData["svr_ip"] = "'" + SpecialCharConvert(remoteBackup.SvrIP) + "'";
                dicData["local_ip"] = "'" + SpecialCharConvert(string.Join("|", remoteBackup.ListLocalIP)) + "'";
                dicData["software_ver"] = "'" + SpecialCharConvert(remoteBackup.SoftwareVer) + "'";

                //以remoteBackup为操作对象添加数据
                Dictionary<string, string> dicDataRemote = new Dictionary<string, string>();
                dicDataRemote["software_guid"] = "'" + SpecialCharConvert(backup.SoftwareGuid) + "'";
                dicDataRemote["mainboard_sn"] = "'" + SpecialCharConvert(backup.MainboardSN) + "'";
                dicDataRemote["cpu_id"] = "'" + SpecialCharConvert(backup.CpuID) + "'";
                dicDataRemote["computer_name"] = "'" + SpecialCharConvert(backup.ComputerName) + "'";
                dicDataRemote["svr_guid"] = "'" + SpecialCharConvert(backup.SvrGuid) + "'";
                dicDataRemote["svr_ip"] = "'" + SpecialCharConvert(backup.SvrIP) + "'";
                dicDataRemote["local_ip"] = "'" + SpecialCharConvert(string.Join("|", backup.ListLocalIP)) + "'";
                dicDataRemote["software_ver"] = "'" + SpecialCharConvert(backup.SoftwareVer) + "'";

                // strSql looks in backup's table for the row about remoteBackup; strRemoteSql
                // looks in remoteBackup's table for the row about backup.
                string strSql = "SELECT * FROM " + strSvrTable + " where software_guid = '" + SpecialCharConvert(remoteBackup.SoftwareGuid) + "' and mainboard_sn = '" + SpecialCharConvert(remoteBackup.MainboardSN) + "' and cpu_id = '" + SpecialCharConvert(remoteBackup.CpuID) + "'";
                string strRemoteSql = "SELECT * FROM " + strRemoteSvrTable + " where software_guid = '" + SpecialCharConvert(backup.SoftwareGuid) + "' and mainboard_sn = '" + SpecialCharConvert(backup.MainboardSN) + "' and cpu_id = '" + SpecialCharConvert(backup.CpuID) + "'";
                DataView dvFind = MySqlHelper.Execute(backup.SvrIP, strSql);
                //对backup服务再次进行备份服务查询(更新或直接新增)
                if (null == dvFind || 0 == dvFind.Count)
                {
                    DataView dv = MySqlHelper.Execute(remoteBackup.SvrIP, strRemoteSql);
                    if (null != dv && 0 < dv.Count)
                    {
                        MySql.TableCopyData(dv, backup.SvrIP, strSvrTable, dicData, false);
                        bAdd = true;
                    }
                }
                //对remoteBackup服务再次进行备份服务查询(更新或直接新增)
                else
                {
                    DataView dv = MySqlHelper.Execute(remoteBackup.SvrIP, strRemoteSql);
                    // Backup has a row but the remote side has none, so backup's row is copied to
                    // the remote table.
                    if (null == dv || 0 == dv.Count)
                    {
                        string strClientIP;
                        if (backup.SvrIP.Equals("127.0.0.1") && MySql.GetSqlClientIP(remoteBackup.SvrIP, out strClientIP))
                        {
                            dicDataRemote["svr_ip"] = "'" + SpecialCharConvert(strClientIP) + "'";
                        }
                        MySql.TableCopyData(dvFind, remoteBackup.SvrIP, strRemoteSvrTable, dicDataRemote, false);
                        bAdd = true;
                    }
                    //查询时间数据
                    else
                    {
                        //比较时间确定是否需要更新
                        DateTime selfTime = Sql.ParseDateTime(dvFind, 0, "record_time");
                        DateTime remoteTime = Sql.ParseDateTime(dv, 0, "record_time");
                        if (remoteTime == selfTime)
                        {
                            return;
                        }
                        if (remoteTime > selfTime)
                        {
                            MySql.TableCopyData(dv, backup.SvrIP, strSvrTable, dicData, true);
                        }
                        else
                        {
                            // When copying to the remote side, svr_ip keeps the value already in
                            // the remote row instead of backup's own address.
                            string strClientIP = Sql.ParseStr(dv, 0, "svr_ip");
                            dicDataRemote["svr_ip"] = "'" + SpecialCharConvert(strClientIP) + "'";
                            MySql.TableCopyData(dvFind, remoteBackup.SvrIP, strRemoteSvrTable, dicDataRemote, true);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Returns one ServerBackup for each row whose backup_flag is 0. When the table is missing
        /// it is created and an empty list is returned, and every failure also gives an empty list.
        /// </summary>
        public static List<ServerBackup> GetSvrBackupInfo(string strSvrIP, bool bLocal)
        {
            List<ServerBackup> listBackup = new List<ServerBackup>();

            try
            {
                string strSvrTable = "btssc_backup_local_server";
                if (!bLocal)
                {
                    strSvrTable = "btssc_backup_remote_server";
                }
                if (!ExistTableSchema(strSvrIP, strSvrTable))
                {
                    CreateSvrBackupTable(strSvrIP, bLocal);
                    return new List<ServerBackup>();
                }

                string strSql = "SELECT * FROM " + strSvrTable + " where backup_flag = 0";

                DataView dvFind = MySqlHelper.Execute(strSvrIP, strSql);
                // A null DataView would throw here and end in the catch, which returns an empty
                // list.
                if (0 >= dvFind.Count)
                {
                    return new List<ServerBackup>();
                }

                int nCount = dvFind.Count;
                for (int i = 0; i < nCount; i++)
                {
                    ServerBackup backup = new ServerBackup();
                    backup.ComputerName = Sql.ParseStr(dvFind, i, "computer_name");
                    backup.MainboardSN = Sql.ParseStr(dvFind, i, "mainboard_sn");
                    backup.CpuID = Sql.ParseStr(dvFind, i, "cpu_id");
                    backup.SoftwareGuid = Sql.ParseStr(dvFind, i, "software_guid");
                    backup.SoftwareVer = Sql.ParseStr(dvFind, i, "software_ver");
                    backup.SvrGuid = Sql.ParseStr(dvFind, i, "svr_guid");
                    backup.SvrIP = Sql.ParseStr(dvFind, i, "svr_ip");
                    // Splits the "|"-joined address list back into entries and drops empty ones,
                    // so an empty column gives an empty list.
                    backup.ListLocalIP = Sql.ParseStr(dvFind, i, "local_ip").Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    // Only backup_time is read into AbsTime; record_time, fail_time, fail_count
                    // and backup_flag are not carried into the object.
                    backup.AbsTime = Sql.ParseDateTime(dvFind, i, "backup_time");
                    backup.BackupFinishTest = Sql.ParseStr(dvFind, i, "backup_finish_test_data");

                    listBackup.Add(backup);
                }

                return listBackup;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return new List<ServerBackup>();
            }
        }

        /// <summary>
        /// Always reads the local server. bLocal picks the table, and the result is the row
        /// matching the three key columns, of which there is at most one because they form the
        /// primary key.
        /// </summary>
        public static bool GetBackupLocalSvrInfo(bool bLocal, string strSoftwareGuid, string strMainboardSN, string strCpuID, out ServerBackup backup)
        {
            backup = new ServerBackup();

            try
            {
                string strLocalIp = "127.0.0.1";
                string strSvrTable = "btssc_backup_local_server";
                if (!bLocal)
                {
                    strSvrTable = "btssc_backup_remote_server";
                }
                // A missing table is created and false is returned, since a new table cannot hold
                // the row.
                if (!ExistTableSchema(strLocalIp, strSvrTable))
                {
                    CreateSvrBackupTable(strLocalIp, bLocal);
                    return false;
                }
                //查询库中备份服务器最新的数据
                string strSql = "SELECT * FROM " + strSvrTable + " where software_guid = '" + SpecialCharConvert(strSoftwareGuid) + "' and mainboard_sn = '" + SpecialCharConvert(strMainboardSN) + "' and cpu_id = '" + SpecialCharConvert(strCpuID) + "'";
                DataView dvFind = MySqlHelper.Execute(strLocalIp, strSql);
                if (null == dvFind || 0 >= dvFind.Count)
                {
                    return false;
                }

                backup.ComputerName = Sql.ParseStr(dvFind, 0, "computer_name");
                backup.MainboardSN = Sql.ParseStr(dvFind, 0, "mainboard_sn");
                backup.CpuID = Sql.ParseStr(dvFind, 0, "cpu_id");
                backup.SoftwareGuid = Sql.ParseStr(dvFind, 0, "software_guid");
                backup.SoftwareVer = Sql.ParseStr(dvFind, 0, "software_ver");
                backup.SvrGuid = Sql.ParseStr(dvFind, 0, "svr_guid");
                backup.SvrIP = Sql.ParseStr(dvFind, 0, "svr_ip");
                backup.ListLocalIP = Sql.ParseStr(dvFind, 0, "local_ip").Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                backup.AbsTime = Sql.ParseDateTime(dvFind, 0, "backup_time");
                backup.BackupFinishTest = Sql.ParseStr(dvFind, 0, "backup_finish_test_data");

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 启动备份的信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="backup"></param>
        /// <returns></returns>
        public static bool StartBackupInfo(string strSvrIP, ServerBackup backup, bool bLocal)
        {
            // Adds the row for an installation with backup_flag 0, so GetSvrBackupInfo will list
            // it.
            try
            {
                string strSvrTableName = "btssc_backup_local_server";
                if (!bLocal)
                {
                    strSvrTableName = "btssc_backup_remote_server";
                }

                if (!ExistTableSchema(strSvrIP, strSvrTableName))
                {
                    CreateSvrBackupTable(strSvrIP, bLocal);
                }
                //自身服务器信息默认已知, 不需再查询其外网IP
                string strSql = string.Format("INSERT IGNORE INTO {0} (mainboard_sn, cpu_id, software_guid, computer_name, software_ver, svr_guid, svr_ip, local_ip, backup_time, backup_flag, record_time) VALUES ('{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}',0,'{9}');", strSvrTableName, SpecialCharConvert(backup.MainboardSN), SpecialCharConvert(backup.CpuID), SpecialCharConvert(backup.SoftwareGuid), SpecialCharConvert(backup.ComputerName), SpecialCharConvert(backup.SoftwareVer), SpecialCharConvert(backup.SvrGuid), SpecialCharConvert(backup.SvrIP), SpecialCharConvert(string.Join("|", backup.ListLocalIP)), backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                // A -1 result is logged with the table name and returns false; an insert ignored
                // because of the key still counts as success.
                if (-1 == MySqlHelper.ExecuteNonQuery(strSvrIP, strSql))
                {
                    LogFile.LogErr(string.Format("INSERT 表{0}异常", strSvrTableName));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return false;
            }
        }
    }
}
