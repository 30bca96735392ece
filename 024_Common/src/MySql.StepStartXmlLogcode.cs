/*
 * Stores and reads per-channel test step data (step XML, advanced protection parameters, adapter
 * configuration and adapter DF parameters) in monthly MySQL tables named Step_Start_Xml followed
 * by yyyyMM. It also keeps the log-code tables log_code, log_code_plus and log_code_9 in step with
 * DevLog. Writers either use the current month's table or, through the channel overload of
 * UpdateXmlInfo, find the test's table and newest modify_id and append the next row. Readers
 * derive the test's start time and probe the start month, the following month and then the
 * previous month, stopping at the first table with a matching row. Table creation is followed by
 * the add-column step, so older monthly tables gain adapter_info, adapter_df and updateTime before
 * use; writes are retried up to three times on a -1 result, and public methods log exceptions
 * through LogFile and return an empty, null or false result.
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
        /// create indicated table if table not exists
        /// don't have guarantee of thread-safe, CALL ONLY when starting test if needed
        /// </summary>
        public static void CreateStepStartXmlTable(string strIp, string strTableName)
        {
            try
            {
                StringBuilder strSql = new StringBuilder("create table if not exists ");
                // The table name is wrapped in backticks, so a monthly name such as Step_Start_Xml
                // plus yyyyMM is used exactly as passed.
                strSql.Append("`" + strTableName + "` (\r\n");

                strSql.Append(" `test_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '测试ID',\r\n");
                strSql.Append(" `dev_uid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '设备号',\r\n");
                strSql.Append(" `unit_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '单元号',\r\n");
                strSql.Append(" `chl_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '通道号',\r\n");
                strSql.Append(" `modify_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '索引ID',\r\n");
				strSql.Append(" `step_name` varchar(100) DEFAULT '' COMMENT '工步名称',\r\n");
                strSql.Append(" `step` LONGTEXT DEFAULT NULL COMMENT '工步',\r\n");
                strSql.Append(" `advanced_prt` MEDIUMTEXT DEFAULT NULL COMMENT '高级保护参数',\r\n");
                strSql.Append(" `other` MEDIUMTEXT DEFAULT NULL,\r\n");
                strSql.Append(" `adapter_info` MEDIUMTEXT DEFAULT NULL COMMENT '外部设备转换器配置',\r\n");
                strSql.Append(" `adapter_df` MEDIUMTEXT DEFAULT NULL COMMENT '外部设备转换器DF参数',\r\n");
                strSql.Append(" `updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间',\r\n");
                // The five-column primary key is what REPLACE INTO in UpdateXmlInfo matches on: a
                // row with the same test, device, unit, channel and modify_id is overwritten,
                // while a new modify_id adds a row.
                strSql.Append(" PRIMARY KEY(`test_id`,`dev_uid`,`unit_id`,`chl_id`,`modify_id`)");
                strSql.Append(" ) ENGINE = INNODB DEFAULT CHARSET = utf8;");

                // The statement is recorded to MySqlDataBackupLog after it runs, whatever
                // ExecuteNonQuery returns.
                MySqlHelper.ExecuteNonQuery(strIp, strSql.ToString());
                MySqlDataBackupLog.LogHit(strIp, strSql.ToString());
                // CREATE TABLE IF NOT EXISTS leaves an existing older table unchanged, so this
                // step adds the adapter and updateTime columns it may lack; for a table just
                // created here it finds adapter_info and alters nothing.
                StepStartXmlTableAddAdapterColum(strIp, strTableName);
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 表 Step_Start_XMLyyyMM, 增加字段 adapter_info, adapter_df, updateTime
        /// </summary>
        public static void StepStartXmlTableAddAdapterColum(string strIp, string strTableName)
        {
            try
            {
                // listNames is only used in log messages; its order matches listAlter, so
                // listNames[nAlterIndex] names the column of a failed ALTER.
                List<string> listNames = new List<string>();
                listNames.Add("adapter_info");
                listNames.Add("adapter_df");
                listNames.Add("updateTime");
                // Without the table no ALTER is attempted; the error lists all three column names.
                if (!ExistTableSchema(strIp, strTableName))
                {
                    LogFile.LogErr(string.Format("数据库IP:{0}, 表({1})不存在, 新增字段 {2} 失败", strIp, strTableName, string.Join(",", listNames)));
                    return;
                }

                // Only adapter_info is probed: if it exists, all three columns are taken as
                // present; if not, all three ALTER statements are run.
                if (!ExistTableColumn(strIp, strTableName, "adapter_info"))
                {
                    List<string> listAlter = new List<string>();
                    listAlter.Add("ALTER TABLE " + strTableName + " ADD COLUMN `adapter_info` MEDIUMTEXT;");
                    listAlter.Add("ALTER TABLE " + strTableName + " ADD COLUMN `adapter_df` MEDIUMTEXT;");
                    listAlter.Add("ALTER TABLE " + strTableName + " ADD COLUMN `updateTime` timestamp;");

                    // Each ALTER is handled on its own, so one column failing after three tries
                    // does not stop the others from being added.
                    for (int nAlterIndex = 0, nAlterCount = listAlter.Count; nAlterIndex < nAlterCount; nAlterIndex++)
                    {
                        bool bSucc = false;
                        // 重试3次
                        for(int nChange = 0; nChange < 3; nChange++)
                        {
                            // A return of -1 is the only failure value checked; any other result
                            // counts as success and stops the retries, which follow each other
                            // with no delay.
                            int nRet = MySqlHelper.ExecuteNonQuery(strIp, listAlter[nAlterIndex]);
                            if (nRet != -1)
                            {
                                bSucc = true;
                                MySqlDataBackupLog.LogHit(strIp, listAlter[nAlterIndex]);
                                break;
                            }
                        }

                        if (!bSucc)
                        {
                            LogFile.LogErr(string.Format("数据库IP:{0}, 表({1})新增字段 `{2}` 失败", strIp, strTableName, listNames[nAlterIndex]));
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
        /// Writes one row per entry of xmlInfo.ListChlTestID, using Item2 as unit, Item3 as channel
        /// and Item4 as test id. The device uid comes from btDevType and sDevID rather than from
        /// Item1, and nIndex becomes modify_id for every row.
        /// </summary>
        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strAdapterInfo, string strAdapterDf, string strIP, byte btDevType, ushort sDevID, byte btUnitID, string strTableName = "", int nIndex = 0)
        {
            try
            {
                // Device types for which DevType.Is9S is true are refused with an error log and
                // nothing is written.
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return;
                }

                // With no channel entries there is nothing to save, and the table is not created
                // either.
                if (xmlInfo == null || xmlInfo.ListChlTestID == null || xmlInfo.ListChlTestID.Count <= 0)
                {
                    return;
                }

				int nChlCount = 0;
				// Without a table name, the table of the current month is used, formatted from
				// DateTime.Now as yyyyMM.
				if (string.IsNullOrWhiteSpace(strTableName))
				{
					strTableName = string.Format("Step_Start_Xml{0:yyyyMM}", DateTime.Now);
				}

                // Runs on every save so the target table and its adapter columns exist before the
                // REPLACE below.
                CreateStepStartXmlTable(strIP, strTableName);
                nChlCount = xmlInfo.ListChlTestID.Count;
                for (int nChlIndex = 0; nChlIndex < nChlCount; nChlIndex++)
                {
                    var keyVaule = xmlInfo.ListChlTestID[nChlIndex];

                    // The inputs do not change inside the loop, so every row gets the same device
                    // uid.
                    uint nDevUid = ValueValidate.MakeDevUid(btDevType, sDevID);

                    // The column list omits updateTime, so a replaced row takes the column default
                    // of the current timestamp; the other column is always written as an empty
                    // string.
                    StringBuilder strSql = new StringBuilder("REPLACE INTO " + strTableName + "(test_id, dev_uid, unit_id, chl_id, modify_id, step_name, step, advanced_prt, other, adapter_info, adapter_df) VALUES");
                    // All text values pass through SpecialCharConvert before being placed between
                    // single quotes in the statement.
                    string strStepInfo = SpecialCharConvert(xmlInfo.StepXmlInfo);
                    string strAdvancedPrt = SpecialCharConvert(xmlInfo.AdvancedPrtXmlInfo);
                    strSql.Append(string.Format(" ({0}, {1}, {2}, {3}, {4}, '{5}','{6}','{7}','','{8}','{9}');",
						keyVaule.Item4, nDevUid, keyVaule.Item2, keyVaule.Item3, nIndex, SpecialCharConvert(xmlInfo.StepName), 
						strStepInfo, strAdvancedPrt, SpecialCharConvert(strAdapterInfo), SpecialCharConvert(strAdapterDf)));

                    bool bSucc = false;
                    // Up to three attempts with no pause; the first result other than -1 is logged
                    // to the backup log and ends the loop.
                    for (int nSave = 0; nSave < 3; nSave++)
                    {
						if (MySqlHelper.ExecuteNonQuery(strIP, strSql.ToString()) != -1)
						{
                            MySqlDataBackupLog.LogHit(strIP, strSql.ToString());
                            bSucc = true;
							break;
						}
					}

					// After three failures the error names the channel key, the modify_id and the
					// step name; the loop then moves on to the next channel.
					if (!bSucc)
					{
						LogFile.LogErr(string.Format("通道{0}-{1}-{2}-{3}, 保存ID({4})XML信息{5}失败!", nDevUid, keyVaule.Item2,
                            keyVaule.Item3, keyVaule.Item4, nIndex, xmlInfo.StepName));
					}
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Appends a new version for a single channel: it finds the table and newest modify_id
        /// already stored for the channel's current test, then saves under modify_id + 1 through
        /// the other overload.
        /// </summary>
        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strAdapterInfo, string strAdapterDf, string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return;
                }

                if (xmlInfo == null)
                {
                    return;
                }

                // The test is the one GetCurrTestID reports for the channel, and its start time
                // decides which monthly tables are searched.
                uint nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                DateTime tStart = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                // Year 1 is the value of a default DateTime, taken here as no start time found, so
                // nothing is saved.
                if (tStart.Year == 1)
                {
                    return;
                }

                // Candidates in probe order: start month, following month, previous month. For a
                // test started in December this is the December table, then January of the next
                // year, then November.
                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(-1)));
                int nIndex = -1;
                int nTableCount = listTableName.Count;
                string strTable = string.Empty;
                string strStepName = string.Empty;
                for (int i = 0; i < nTableCount; i++)
                {
                    if (ExistTableSchema(strIP, listTableName[i]))
                    {
                        // Descending order with limit 1 returns only the row with the highest
                        // modify_id for this channel and test.
                        string strSql = "select step_name, modify_id from " + listTableName[i] + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                            + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString()
                            + " order by modify_id desc limit 1";

                        DataView dv = MySqlHelper.Execute(strIP, strSql, false);
                        if (dv != null && dv.Count > 0)
                        {
                            nIndex = Sql.ParseInt32(dv, 0, "modify_id");
                            strStepName = Sql.ParseStr(dv, 0, "step_name");
                            strTable = listTableName[i];
                            break;
                        }
                    }
                }

                // If no table holds a row for the test, nothing is saved: this overload only
                // extends a test that is already recorded.
                if (nIndex == -1 || string.IsNullOrWhiteSpace(strTable))
                {
                    return;
                }
                // Example: a newest stored modify_id of 2 gives 3, so the REPLACE adds a row
                // instead of overwriting the last one.
                nIndex++;

                // The caller's object is changed: its channel list becomes the one entry (device
                // uid, unit, channel, test id) that the other overload reads through Item2 to
                // Item4.
                xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(ValueValidate.MakeDevUid(btDevType, sDevID), (uint)btUnitID, nChlID, nTestID));

                // A blank step name from the caller is replaced by the last stored one, so the new
                // row keeps the step name.
                if (string.IsNullOrWhiteSpace(xmlInfo.StepName) && !string.IsNullOrWhiteSpace(strStepName))
                {
                    xmlInfo.StepName = strStepName;
                }
                // The found table is passed in, so rows go to the month where the test already
                // lives rather than to the current month.
                UpdateXmlInfo(xmlInfo, strAdapterInfo, strAdapterDf, strIP, btDevType, sDevID, btUnitID, strTable, nIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns one stored row for a channel and test, or null. A negative nModifyIndex selects
        /// the newest row; otherwise the row is chosen by position among all rows in ascending
        /// modify_id order.
        /// </summary>
        public static StepStartXmlInfo GetXmlInfoFromSql(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return null;
                }

                StepStartXmlInfo xmlInfo = null;
                // A test id of 0 means the channel's current test.
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime tStart = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (tStart.Year == 1)
                {
                    return null;
                }

                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(-1)));
                int nTableCount = listTableName.Count;
                DataView dv = null;
                for (int i = 0; i < nTableCount; i++)
                {
                    // Same existence check as ExistTableSchema, done inline against
                    // information_schema for the configured database.
                    string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", 
                        listTableName[i], MySqlHelper.DbName);

                    dv = MySqlHelper.Execute(strIP, strSql, false);
                    if (dv == null || dv.Count == 0)
                    {
                        // 这个月不存在，那么再去生成一个月的
                        continue;
                    }

                    // Older tables may lack adapter_info and adapter_df, which the select below
                    // reads, so the columns are added first.
                    StepStartXmlTableAddAdapterColum(strIP, listTableName[i]);
                    strSql = "select step_name, step, advanced_prt, adapter_info, adapter_df from " + listTableName[i] + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                        + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
                    // 切换工步时，返回的会把最后一条信息返回
                    //
                    // 索引必需找对，高级工步有一条UINT的补丁
                    // Index = 0  补丁
                    // Index = 1  工步

                    // Index = 0  高级

                    // 1-4版本不行, 此服务要同时兼容新老版
                    // 传入的索引如果小于 0。则表示取为最后一条
                    strSql += " order by modify_id";
                    // A negative index asks only for the newest row; any other index reads every
                    // row of the test in ascending modify_id order.
                    if (nModifyIndex < 0)
                    {
                        strSql += " desc limit 1";
                    }

                    dv = MySqlHelper.Execute(strIP, strSql, false);
                    // Position in the result: a negative index maps to 0, the single newest row.
                    int nIndex = nModifyIndex;
                    if (nModifyIndex < 0)
                    {
                        nIndex = 0;
                    }
                    else if (!DevType.IsPlus(btDevType))
                    {
                        // For types where DevType.IsPlus is false the index is one-based:
                        // nModifyIndex 2 reads position 1, the second-lowest modify_id. Plus types
                        // use nModifyIndex as the position directly.
                        nIndex = nModifyIndex - 1;
                    }

                    // If the table has too few rows for that position, the search continues with
                    // the next candidate table.
                    if (dv != null && dv.Count > nIndex)
                    {
                        xmlInfo = new StepStartXmlInfo();
                        xmlInfo.StepName = Sql.ParseStr(dv, nIndex, "step_name");
                        xmlInfo.StepXmlInfo = Sql.ParseStr(dv, nIndex, "step");
                        xmlInfo.AdvancedPrtXmlInfo = Sql.ParseStr(dv, nIndex, "advanced_prt");
                        xmlInfo.AdapterXmlInfo = Sql.ParseStr(dv, nIndex, "adapter_info");
                        xmlInfo.AdapterMapXmlInfo = Sql.ParseStr(dv, nIndex, "adapter_df");
                        xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                        // The channel list is filled with the same key layout UpdateXmlInfo reads,
                        // so the result can be saved back directly.
                        xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(ValueValidate.MakeDevUid(btDevType, sDevID), (uint)btUnitID, nChlID, nTestID));
                        break;
                    }
                }

                // Stays null when no candidate table has a row at the requested position.
                return xmlInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Runs the same table search as GetXmlInfoFromSql but returns only the name of the first
        /// table with a row at the requested position. It returns null for refused device types or
        /// a missing start time, and an empty string when no table matches.
        /// </summary>
        public static string GetStepStartXmlTableName(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return null;
                }

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime tStart = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (tStart.Year == 1)
                {
                    return null;
                }

                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(-1)));
                int nTableCount = listTableName.Count;
                DataView dv = null;
                for (int i = 0; i < nTableCount; i++)
                {
                    string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", 
                        listTableName[i], MySqlHelper.DbName);

                    dv = MySqlHelper.Execute(strIP, strSql, false);
                    if (dv == null || dv.Count == 0)
                    {
                        // 这个月不存在，那么再去生成一个月的
                        continue;
                    }

                    StepStartXmlTableAddAdapterColum(strIP, listTableName[i]);
                    strSql = "select step_name, step, advanced_prt, adapter_info, adapter_df from " + listTableName[i] + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                        + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
                    // 切换工步时，返回的会把最后一条信息返回
                    //
                    // 索引必需找对，高级工步有一条UINT的补丁
                    // Index = 0  补丁
                    // Index = 1  工步

                    // Index = 0  高级

                    // 1-4版本不行, 此服务要同时兼容新老版
                    // 传入的索引如果小于 0。则表示取为最后一条
                    strSql += " order by modify_id";
                    if (nModifyIndex < 0)
                    {
                        strSql += " desc limit 1";
                    }

                    // The selected columns are not read; only the row count decides whether this
                    // table matches.
                    dv = MySqlHelper.Execute(strIP, strSql, false);
                    int nIndex = nModifyIndex;
                    if (nModifyIndex < 0)
                    {
                        nIndex = 0;
                    }
                    else if (!DevType.IsPlus(btDevType))
                    {
                        nIndex = nModifyIndex - 1;
                    }

                    if (dv != null && dv.Count > nIndex)
                    {
                        return listTableName[i];
                    }
                }

                // Empty when none of the three candidate tables has a matching row.
                return string.Empty;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Same search, reading only adapter_info. It returns null for refused device types or a
        /// missing start time, and an empty string when no row matches or an exception is caught.
        /// </summary>
        public static string GetAdapterInfoXmlStrFromSqlStepStartXml(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return null;
                }

                string strAdapterInfo = string.Empty;
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime tStart = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (tStart.Year == 1)
                {
                    return null;
                }

                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(-1)));
                int nTableCount = listTableName.Count;
                DataView dv = null;
                for (int i = 0; i < nTableCount; i++)
                {
                    // Tables that do not exist are skipped, so an absent month does not end the
                    // search.
                    if (!ExistTableSchema(strIP, listTableName[i]))
                    {
                        continue;
                    }

                    StepStartXmlTableAddAdapterColum(strIP, listTableName[i]);
                    string strSql = "select adapter_info from " + listTableName[i] + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                        + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
                    // 切换工步时，返回的会把最后一条信息返回
                    //
                    // 索引必需找对，高级工步有一条UINT的补丁
                    // Index = 0  补丁
                    // Index = 1  工步

                    // Index = 0  高级

                    // 1-4版本不行, 此服务要同时兼容新老版
                    // 传入的索引如果小于 0。则表示取为最后一条
                    strSql += " order by modify_id";
                    if (nModifyIndex < 0)
                    {
                        strSql += " desc limit 1";
                    }

                    dv = MySqlHelper.Execute(strIP, strSql, false);
                    int nIndex = nModifyIndex;
                    if (nModifyIndex < 0)
                    {
                        nIndex = 0;
                    }
                    else if (!DevType.IsPlus(btDevType))
                    {
                        nIndex = nModifyIndex - 1;
                    }

                    if (dv != null && dv.Count > nIndex)
                    {
                        // Only the first table with a row at the requested position is used.
                        strAdapterInfo = Sql.ParseStr(dv, nIndex, "adapter_info");
                        break;
                    }
                }

                return strAdapterInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// bQueryOk reports whether a stored adapter_df row was found; the XML is parsed either
        /// way, so a miss parses an empty string.
        /// </summary>
        public static AdapterRtDf GetAdapterDfFromSqlStepStartXml(ref bool bQueryOk, string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)        {
            try
            {
                string strAdapterDf = string.Empty;
                bool bSucc = GetAdapterDfXmlStrFromSqlStepStartXml(ref strAdapterDf, strIP, btDevType, sDevID, btUnitID, nChlID, 
                    nTestID, nModifyIndex);
                bQueryOk = bSucc;
                // Whatever LoadStepAdapterRtDf makes of the string is returned, including when no
                // row was found.
                return XmlStep.LoadStepAdapterRtDf(strAdapterDf);
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new AdapterRtDf();
            }
        }
        
        /// <summary>
        /// Same as the overload above without the found flag, for callers that only need the parsed
        /// result.
        /// </summary>
        public static AdapterRtDf GetAdapterDfFromSqlStepStartXml(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                string strAdapterDf = string.Empty;
                GetAdapterDfXmlStrFromSqlStepStartXml(ref strAdapterDf, strIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
                return XmlStep.LoadStepAdapterRtDf(strAdapterDf);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new AdapterRtDf();
            }
        }

        /// <summary>
        /// Same search, reading adapter_df into strXml. It returns true only when a row was found;
        /// on any false return strXml keeps the value the caller passed in.
        /// </summary>
        public static bool GetAdapterDfXmlStrFromSqlStepStartXml(ref string strXml, string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return false;
                }

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime tStart = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (tStart.Year == 1)
                {
                    return false;
                }

                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(-1)));
                int nTableCount = listTableName.Count;
                DataView dv = null;
                for (int i = 0; i < nTableCount; i++)
                {
                    if (!ExistTableSchema(strIP, listTableName[i]))
                    {
                        continue;
                    }

                    StepStartXmlTableAddAdapterColum(strIP, listTableName[i]);
                    string strSql = "select adapter_df from " + listTableName[i] + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
                        + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
                    // 切换工步时，返回的会把最后一条信息返回
                    //
                    // 索引必需找对，高级工步有一条UINT的补丁
                    // Index = 0  补丁
                    // Index = 1  工步

                    // Index = 0  高级

                    // 1-4版本不行, 此服务要同时兼容新老版
                    // 传入的索引如果小于 0。则表示取为最后一条
                    strSql += " order by modify_id";
                    if (nModifyIndex < 0)
                    {
                        strSql += " desc limit 1";
                    }

                    dv = MySqlHelper.Execute(strIP, strSql, false);
                    int nIndex = nModifyIndex;
                    if (nModifyIndex < 0)
                    {
                        nIndex = 0;
                    }
                    else if (!DevType.IsPlus(btDevType))
                    {
                        nIndex = nModifyIndex - 1;
                    }

                    if (dv != null && dv.Count > nIndex)
                    {
                        strXml = Sql.ParseStr(dv, nIndex, "adapter_df");
                        return true;
                    }
                }

                return false;                
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the table holding the requested row. Unlike the other readers it does not add
        /// adapter columns, because it selects only step_name, step and advanced_prt. It returns
        /// null when no start time is found and an empty string for refused device types or on an
        /// exception.
        /// </summary>
        public static string GetXmlInfoTableNameFromSql(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return string.Empty;
                }

                string strXMLTableName = string.Empty;

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime tStart = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                // 一般Mysql中的测试时间是不可能为空的
                if (tStart == DateTime.MinValue || tStart.Year == 1)
                {
                    return null;
                }

                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", tStart.AddMonths(-1)));
                int nTableCount = listTableName.Count;
                DataView dv = null;
                for (int i = 0; i < nTableCount; i++)
                {
                	string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'",
						listTableName[i], MySqlHelper.DbName);

					dv = MySqlHelper.Execute(strIP, strSql, false);
					if (dv == null || dv.Count == 0)
					{
						// 这个月不存在，那么再去生成一个月的
						continue;
					}

                    // Only the row count of this select matters; no column value is read.
                    strSql = "select step_name, step, advanced_prt from " + listTableName[i] + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString()
						+ " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
					// 切换工步时，返回的会把最后一条信息返回
					//
					// 索引必需找对，高级工步有一条UINT的补丁
                    // Index = 0  补丁
                    // Index = 1  工步

                    // Index = 0  高级

                    // 1-4版本不行, 此服务要同时兼容新老版
					// 传入的索引如果小于 0。则表示取为最后一条
					strSql += " order by modify_id";
					if (nModifyIndex < 0)
					{
						strSql += " desc limit 1";
					}

					dv = MySqlHelper.Execute(strIP, strSql, false);
					int nIndex = nModifyIndex;
                    if (nModifyIndex < 0)
                    {
	                    nIndex = 0;
                    }
                    else if (!DevType.IsPlus(btDevType))
					{
						nIndex = nModifyIndex - 1;
					}

					if (dv != null && dv.Count > nIndex)
					{
						strXMLTableName = listTableName[i];
						break;
					}
				}

				// 情况太特殊了，如果是因为网络原因、或者其他原因而导致获取表名失败的情况下取本月的表进行返回
				// 但是这种情况持续是不会太长久的，因为设备如果失去和数据库的这种连接时，DsafService 会向上层反馈
				// connMode = offline
				// 因此，这种情况只会出现在一次本月判断过程中，一很瞬间而已，影响不大
				if (string.IsNullOrWhiteSpace(strXMLTableName))
				{
					// With no match, the start-month table is returned even if it does not exist,
					// so callers get a name unless an earlier return applies.
					strXMLTableName = listTableName[0];
				}

				return strXMLTableName;
			}
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Checks the table on the local server at 127.0.0.1.
        /// </summary>
        public static bool ExistTableSchema(string strTableSchema)
        {
            return ExistTableSchema("127.0.0.1", strTableSchema);
        }

        /// <summary>
        /// 是否存在制定数据库的制定表
        /// </summary>
        /// <param name="strTableSchema"></param>
        /// <returns></returns>
        public static bool ExistTableSchema(string strIp, string strTableSchema)
        {
            try
            {
                // The table is looked up in the database named by MySqlHelper.DbName, and the name
                // passes through SpecialCharConvert first.
                string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", 
                    SpecialCharConvert(strTableSchema), MySqlHelper.DbName);
                DataView dv = MySqlHelper.Execute(strIp, strSql, false);
                // Any returned row means the table exists; a failed query or an exception also
                // gives false, so callers cannot tell an error from a missing table.
                if (dv == null || dv.Count == 0)
                {
                    return false;
                }
                return true;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断当前数据表中是否存在指定的字段(strColumn)
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="strTableSchema"></param>
        /// <param name="strColumn"></param>
        /// <returns></returns>
        public static bool ExistTableColumn(string strIp, string strTableSchema, string strColumn)
        {
            try
            {
                // Only the table of the connection's database counts.
                string strSql = "SELECT COUNT(*) FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = '" + SpecialCharConvert(strTableSchema) + "' AND column_name = '" + SpecialCharConvert(strColumn)  + "'";
                // COUNT(*) yields one row even when the column is missing, so the count read below
                // is what decides the result.
                DataView dv = MySqlHelper.Execute(strIp, strSql, false);
                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }

                // The value is read by the column heading COUNT(*) as MySQL names it in the
                // result.
                if(Sql.ParseInt32(dv, 0, "COUNT(*)") > 0)
                {
                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取当前数据表中指定字段(strColumn)的数据类型
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="strTableSchema"></param>
        /// <param name="strColumn"></param>
        /// <returns></returns>
        public static string GetColumnDataType(string strIp, string strTableSchema, string strColumn)
        {
            try
            {
                // The type is read from the table of the connection's database.
                string strSql = "SELECT DATA_TYPE FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = '" + SpecialCharConvert(strTableSchema) + "' AND column_name = '" + SpecialCharConvert(strColumn) + "'";
                // An absent column gives no rows, so an empty string means either no such column
                // or a failed query.
                DataView dv = MySqlHelper.Execute(strIp, strSql, false);
                if (dv == null || dv.Count <= 0)
                {
                    return string.Empty;
                }

                return Sql.ParseStr(dv, 0, "DATA_TYPE");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads device parameter rows for one channel and test from the h_dev_info table whose
        /// name suffix LookForTableName gives. An empty list is returned when no suffix is found,
        /// the table is missing, or an error is caught.
        /// </summary>
        public static List<DevParam> GetDevParam(Channel chl, uint nTestID)
        {
            List<DevParam> listDevParams = new List<DevParam>();
            try
            {
                string strTable = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return listDevParams;
                }
                // The suffix from LookForTableName is appended to the fixed prefix h_dev_info to
                // form the full table name.
                strTable = "h_dev_info" + strTable;
                if (!IsTableExist(chl.SvrIP, strTable))
                {
                    return listDevParams;
                }

                string strSql = "select * from " + strTable + " where test_id = " + nTestID.ToString()
                    + " and dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString();
                DataView dv = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                // An exception in this loop ends in the catch below, and the list holds the rows
                // added so far.
                for (int i = 0; i < dv.Count; i++)
                {
                    DevParam dp = new DevParam();
                    // The stored dev_type number is cast straight to the DevParam.type enum.
                    dp.T = (DevParam.type)Sql.ParseInt32(dv, i, "dev_type");
                    dp.ID = Sql.ParseInt32(dv, i, "id");
                    dp.Guid = Sql.ParseStr(dv, i, "guid");
                    dp.Ver = Sql.ParseStr(dv, i, "ver");

                    listDevParams.Add(dp);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listDevParams;
        }


        /// <summary>
        /// 初始化数据库
        /// </summary>
        public static void InitLogcodeDb(string btsVer)
        {
            try
            {
                // Checks the database on the local server; without it no table is created or
                // filled.
                if (!MySqlHelper.DataBaseExists("127.0.0.1"))
                {
                    LogFile.LogHit("InitLogcodeDb  8.0服务器不存在或库不存在，不进行建表操作");
                    return;
                }

                // The DevLog instance supplies the dictionaries that fill the three tables.
                DevLog log = DevLog.GetInstance();
                if (log == null)
                {
                    return;
                }

                // All three tables are created before any is filled; each is filled only if its
                // own create succeeded.
                bool bCreateSucc = CreateLogcodeTable("log_code");
                bool bCreatePlusSucc = CreateLogcodeTable("log_code_plus");
                bool bCreate9SSucc = CreateLogcodeTable("log_code_9");

                if (bCreateSucc)
                {
                    // btsVer is written into the bts_ver column of every row.
                    ReplaceLogcodeTable("log_code", log.DicLogs, btsVer);
                }

                if (bCreatePlusSucc)
                {
                    ReplaceLogcodeTable("log_code_plus", log.DicLogsPlus, btsVer);
                }

                if (bCreate9SSucc)
                {
                    ReplaceLogcodeTable("log_code_9", log.DicLogs9, btsVer);
                } 
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 从服务器数据库的日志码表(log_code、log_code_plus、log_code_9, 同 InitLogcodeDb 所写)读各日志码的级别,
        /// 填入公用及各设备类型的日志码表(DevLog 的 DicLogs、DicLogsPlus、DicLogs9); 库里没有的表不读
        /// </summary>
        public static void LoadLogcodeDb(string strSvrIP)
        {
            // Each row is stored in the same way in the common DevLog instance and in the instance
            // of each DevType.type value, so all of them share the levels read from the database.
            try
            {
                List<DevLog> listLog = new List<DevLog> { DevLog.GetInstance() };
                foreach (DevType.type devType in Enum.GetValues(typeof(DevType.type)))
                {
                    listLog.Add(DevLog.GetInstance(devType));
                }
                // The position of each table name picks the dictionary below: 0 is DicLogs, 1 is
                // DicLogsPlus, 2 is DicLogs9.
                string[] tables = { "log_code", "log_code_plus", "log_code_9" };
                for (int t = 0; t < tables.Length; t++)
                {
                    // A missing table is skipped, and the dictionaries for it keep their current
                    // entries.
                    if (!ExistTableSchema(strSvrIP, tables[t]))
                    {
                        continue;
                    }
                    DataView dv = MySqlHelper.Execute(strSvrIP, "SELECT log_code, log_leaver FROM `" + tables[t] + "`", false);
                    // A null view skips this table's rows without an exception.
                    for (int i = 0; dv != null && i < dv.Count; i++)
                    {
                        // One DevLogItem object is built per row and the same object is stored in
                        // every instance's dictionary.
                        DevLogItem item = new DevLogItem(Sql.ParseUInt32(dv, i, "log_code"));
                        item.LogLeaverr = (DevLogItem.LogLeaver)Sql.ParseInt32(dv, i, "log_leaver");
                        // Assigning through the indexer adds new codes and overwrites existing
                        // ones, so codes missing from the table remain unchanged.
                        foreach (DevLog log in listLog)
                        {
                            (t == 0 ? log.DicLogs : t == 1 ? log.DicLogsPlus : log.DicLogs9)[item.LogCode] = item;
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
        /// 建表
        /// </summary>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        private static bool CreateLogcodeTable(string strTableName)
        {
            // Created on the local server; log_leaver defaults to -1 and log_code is the primary
            // key, so each code has at most one row.
            StringBuilder strSql = new StringBuilder("CREATE TABLE IF NOT EXISTS `"+strTableName+"` (");
            strSql.Append("`log_code` INT(10) UNSIGNED NOT NULL DEFAULT '0',");
            strSql.Append("`log_leaver` TINYINT(3) NOT NULL DEFAULT '-1',");
            strSql.Append("`bts_ver` VARCHAR(255) DEFAULT NULL,");
            strSql.Append("`updateTime` TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,");
            strSql.Append(" PRIMARY KEY(`log_code`)");
            strSql.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8");

            int nRet = -1;
            // Up to three attempts, sleeping 200 ms after each -1 result, including the last one.
            for (int i = 0; i < 3; i++)
            {   
                nRet = MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql.ToString());
                if(nRet != -1)
                {
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(200);
                }
            }

            // True once any attempt returns something other than -1.
            if(nRet == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从logcode文件获取到的stDevLogItem项ReplaceInto到指定的table
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="dicLogItem"></param>
        /// <param name="strTitle"></param>
        private static void ReplaceLogcodeTable(string strTableName, Dictionary<uint, DevLogItem> dicLogItem, string strTitle)
        {
            try
            {
                // strTitle is written into bts_ver of every row, and each log level is stored as
                // its integer value.
                string strSql = "REPLACE INTO " + strTableName + " (log_code, log_leaver, bts_ver) VALUES ";
               
                List<string> listSql = new List<string>();
                foreach (var item in dicLogItem)
                {
                    listSql.Add(string.Format(" ({0}, {1}, '{2}') ", item.Value.LogCode, (int)item.Value.LogLeaverr, SpecialCharConvert(strTitle)));
                }

                int nDicLogItemCount = listSql.Count;
                // An empty dictionary produces no statement at all.
                if(nDicLogItemCount <= 0)
                {
                    return;
                }

                // Example: two items give one statement of the form REPLACE INTO t (log_code,
                // log_leaver, bts_ver) VALUES (1, 0, 'v'), (2, 1, 'v').
                string strSaveReplace = strSql + string.Join(",", listSql);
                int nRet = -1;

                // The batch is tried three times with a 200 ms pause after each -1 result.
                for(int i = 0; i < 3; i++)
                {
                    nRet = MySqlHelper.ExecuteNonQuery("127.0.0.1", strSaveReplace);
                    if(nRet != -1)
                    {
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(200);
                    }
                }
                
                if(nRet != -1)
                {
                    return;
                }

                // If the batch failed, each row is sent in its own statement once, so the rows
                // that can be written still are; these results are not checked.
                for(int i = 0; i < nDicLogItemCount; i++)
                {
                    string strSaveIE = strSql + listSql[i];
                    MySqlHelper.ExecuteNonQuery("127.0.0.1", strSaveIE);
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
			}
		}

        /// <summary>
        /// Returns the stored xwj_guid for the channel's test, or, if none is stored, a string
        /// derived from the guid in the h_bts612_chlmap table; it returns an empty string when
        /// neither is found or on an exception.
        /// </summary>
        public static string GetXwjGuid(Channel chl)
        {
            try
            {
                if (chl == null)
                {
                    return string.Empty;
                }

                uint nTestID = chl.TestID;
                // A test id of 0 on the channel means the current test is looked up.
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(chl);
                }
                // The same suffix from LookForTableName names both the h_xwj_guid table and the
                // h_bts612_chlmap table used below.
                string strTable = LookForTableName(chl.SvrIP, chl, nTestID);
                string strXwjTable = "h_xwj_guid" + strTable;
                // A missing h_xwj_guid table is created, so later saves have a table to use; the
                // select below then finds no row.
                if(!ExistTableSchema(chl.SvrIP, strXwjTable))
                {
                    CreateXwjGuidTable(chl.SvrIP, strXwjTable);
                }

                // Only the row with the highest modify_id is read.
                string strSql = "select xwj_guid, modify_id from " + strXwjTable + " where dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString() + " and chl_id = " + chl.ChlID.ToString()
				+ " and test_id = " + nTestID.ToString() + " order by modify_id desc limit 1";

                DataView dv = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                if(dv != null && dv.Count > 0)
                {
                    return Sql.ParseStr(dv, 0, "xwj_guid");
                }

                // Fallback: the channel id is matched against chl_map_id in the channel map table
                // of the same suffix.
                strSql = "select * from h_bts612_chlmap" + strTable + " where test_id = " + nTestID.ToString() + " and dev_uid = " + chl.DevUid.ToString() + " and unit_id = " + chl.UnitID.ToString() + " and chl_map_id = " + chl.ChlID.ToString() + " order by chl_map_id asc limit 1";
                DataView dvMap = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                if (dvMap.Count <= 0)
                {
                    return string.Empty;
                }

                // The stored guid text is passed through StrChg.StrToGuid and then
                // StrChg.BufToStr16 with false before being returned.
                return StrChg.BufToStr16(StrChg.StrToGuid(Sql.ParseStr(dvMap, 0, "guid")), false);
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
    }
}
