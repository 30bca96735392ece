/*
 * Records machine backup progress in a MySQL table and exports or copies table rows as SQL text.
 * It also checks whether a set of channels may jump together, and declares a plain holder for
 * test-note channel data. Every statement is built by string formatting, with text values passed
 * through SpecialCharConvert before they are wrapped in single quotes. UpdateSvrBackupInfo,
 * GetBackupData and TableCopyData each call ExistTableSchema first and return early when the table
 * is absent. All SQL is sent through MySqlHelper to the server address the caller passes in. The
 * static dictionaries and lock objects are shared by every caller in the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Common.Resource;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace Common
{
    /// <summary>
    /// 全局函数类
    /// </summary>
    public partial class MySql
    {
        #region 1.变量

        /// <summary>
        /// 版本库
        /// </summary>
        private static Dictionary<string, Version.ServerVersion> _dicSvrVersion = new Dictionary<string, Version.ServerVersion>();
        /// <summary>
        /// 版本库锁
        /// </summary>
        private static object _lockSvrVer = new object();

        /// <summary>
        /// 版本库字符串
        /// </summary>
        private static Dictionary<string, string> _dicSvrVersionStr = new Dictionary<string, string>();
        /// <summary>
        /// 版本库字符串锁
        /// </summary>
        private static object _lockSvrVerStr = new object();

        /// <summary>
        /// ip地址-服务器id
        /// </summary>
        private static Dictionary<string, string> _dicSvrGUID = new Dictionary<string, string>();
        /// <summary>
        /// ip地址-服务器id锁
        /// </summary>
        private static object _lockSvrGUID = new object();

        /// <summary>
        /// 记录id-查表名配置名字
        /// </summary>
        private static Dictionary<string, string> _dicTableName = new Dictionary<string, string>();

        /// <summary>
        /// 日志code数据
        /// </summary>
        private class LogCodeData
        {
            public DevLogItem.LogLeaver logLeaver { get; set; }
            public string strLog { get; set; }
            public int SteqID { get; set; }
        }

        /// <summary>
        /// 异步查询委托
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public delegate DataView AsyncMySqlHandler(string strIP, string strSql);

        #endregion

        #region 2.方法

        /// <summary>
        /// 更新备份信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="t"></param>
        /// <param name="backup"></param>
        /// <param name="bLocal">是否存本地</param>
        /// <returns></returns>
        public static bool UpdateSvrBackupInfo(string strSvrIP, ServerBackupDefine.BackupStatus t, ServerBackup backup, bool bLocal)
        {
            // Picks the table and makes sure it exists, then runs one statement chosen by the
            // status. Each statement matches its row on software_guid, mainboard_sn and cpu_id.
            // The method returns false when MySqlHelper.ExecuteNonQuery reports -1 or anything
            // throws. Otherwise it returns true, which includes statuses that match no branch.
            try
            {
                // bLocal = true keeps the local table; false switches to the remote one, so the
                // two sets of records never mix.
                string strTable = "btssc_backup_local_server";
                if (!bLocal)
                {
                    strTable = "btssc_backup_remote_server";
                }
                //数据库中表是否存在，不存在则创建
                if (!MySql.ExistTableSchema(strSvrIP, strTable))
                {
                    // The table is created before any UPDATE or REPLACE runs, so the statements
                    // below always have a target. A freshly created table has no rows, so the
                    // UPDATE branches then touch nothing.
                    MySql.CreateSvrBackupTable(strSvrIP, bLocal);
                }

                if (t == ServerBackupDefine.BackupStatus.BackupStart)
                {
                    // With an empty BackupFinishTest only the failure counters and times of an
                    // existing row are reset. With a non-empty one, the REPLACE INTO in the else
                    // branch writes the whole row with backup_flag 0 and cleared failures.
                    if (string.IsNullOrWhiteSpace(backup.BackupFinishTest))
                    {
                        //开始备份
                        string strSql = string.Format("UPDATE {0} SET fail_time = null, fail_count = 0, backup_time = '{1}', record_time = '{1}' WHERE software_guid = '{2}' and mainboard_sn = '{3}' and cpu_id = '{4}'",
                                                      strTable,
                                                      backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                      SpecialCharConvert(backup.SoftwareGuid),
                                                      SpecialCharConvert(backup.MainboardSN),
                                                      SpecialCharConvert(backup.CpuID));
                        // -1 is the only result treated as failure; an UPDATE that matches no row
                        // is not reported here.
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                        {
                            LogFile.LogErr(string.Format("执行数据库语句{0}失败", strSql));
                            // On failure the full statement is logged so it can be rerun by hand.
                            return false;
                        }
                    }
                    else
                    {
                        //开始备份
                        string strSql = string.Format("REPLACE INTO {0} " +
                                                        "(mainboard_sn, cpu_id, software_guid, computer_name, software_ver, " +
                                                        "svr_guid, svr_ip, local_ip, backup_time, backup_flag, " +
                                                        "backup_finish_test_data, fail_time, fail_count, record_time) " +
                                                        "VALUES " +
                                                        "('{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}',0," +
                                                        "'{10}',null,0,'{9}');",
                                                        strTable,
                                                        SpecialCharConvert(backup.MainboardSN),
                                                        SpecialCharConvert(backup.CpuID),
                                                        SpecialCharConvert(backup.SoftwareGuid),
                                                        SpecialCharConvert(backup.ComputerName),
                                                        SpecialCharConvert(Convert.ToString(backup.SoftwareVer)),
                                                        SpecialCharConvert(Convert.ToString(backup.SvrGuid)),
                                                        SpecialCharConvert(Convert.ToString(backup.SvrIP)),
                                                        SpecialCharConvert(string.Join("|", backup.ListLocalIP)),
                                                        backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                        SpecialCharConvert(backup.BackupFinishTest));
                        // REPLACE INTO replaces any existing row that collides on a unique key, so
                        // restarting a backup rewrites the machine's record instead of adding a
                        // duplicate.
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                        {
                            LogFile.LogErr(string.Format("Update 表{0}异常", strTable));
                            return false;
                        }
                    }
                }
                else if (t == ServerBackupDefine.BackupStatus.BackupErr)
                {
                    //查询失败时间，失败次数
                    string strSqlQuery = "select fail_time, fail_count, backup_time, updateTime FROM " + strTable +
                        " where software_guid = '" + SpecialCharConvert(backup.SoftwareGuid) + "'" +
                        " and mainboard_sn = '" + SpecialCharConvert(backup.MainboardSN) + "'" +
                        " and cpu_id = '" + SpecialCharConvert(backup.CpuID) + "'";
                    // Reads the current failure state; only the first row is used, and when
                    // nothing matches, no statement runs and the method still returns true.
                    DataView dt = MySqlHelper.Execute(strSvrIP, strSqlQuery, false);
                    if (dt.Count > 0)
                    {
                        string strSql = string.Empty;
                        // fail_time marks the first failure in the current run of failures.
                        // backup_time is rewritten by the start, no-finish and finish branches, so
                        // it holds the latest attempt.
                        DateTime failTime = Sql.ParseDateTime(dt, 0, "fail_time");
                        int failCount = Sql.ParseInt32(dt, 0, "fail_count");
                        DateTime startTime = Sql.ParseDateTime(dt, 0, "backup_time");
                        // A fail_time year of 1970 or later is treated as a failure already on
                        // record. Any earlier parsed value takes the else branch, which stores
                        // AbsTime as both fail_time and backup_time with fail_count 1.
                        if (failTime.Year >= 1970)
                        {
                            //备份时间距最初失败时间超过5天+失败次数超过5次直接标志 backup_flag = 1
                            if ((startTime - failTime).TotalDays >= 5 && failCount >= 5)
                            {
                                // The count is raised before it is written, so the stored value
                                // includes this failure.
                                failCount++;
                                strSql = string.Format("UPDATE {0} SET backup_flag = 1, fail_count = {1}, record_time = '{2}' WHERE software_guid = '{3}' and mainboard_sn = '{4}' and cpu_id = '{5}'",
                                                       strTable,
                                                       failCount,
                                                       backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                       SpecialCharConvert(backup.SoftwareGuid),
                                                       SpecialCharConvert(backup.MainboardSN),
                                                       SpecialCharConvert(backup.CpuID));
                            }
                            else
                            {
                                failCount++;
                                // fail_time is written back unchanged, so the five-day window is
                                // always measured from the first failure. Example: count 4 at a
                                // 6-day gap lands here and becomes 5 without flagging.
                                strSql = string.Format("UPDATE {0} SET fail_time = '{1}', fail_count = {2}, record_time = '{3}' WHERE software_guid = '{4}' and mainboard_sn = '{5}' and cpu_id = '{6}'",
                                           strTable,
                                           failTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                           failCount,
                                           backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                           SpecialCharConvert(backup.SoftwareGuid),
                                           SpecialCharConvert(backup.MainboardSN),
                                           SpecialCharConvert(backup.CpuID));
                            }
                        }
                        else
                        {
                            //修改最初失败时间和次数
                            strSql = string.Format("UPDATE {0} SET fail_time = '{1}', fail_count = 1, backup_time = '{1}', record_time = '{1}' WHERE software_guid = '{2}' and mainboard_sn = '{3}' and cpu_id = '{4}'",
                                                   strTable,
                                                   backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                   SpecialCharConvert(backup.SoftwareGuid),
                                                   SpecialCharConvert(backup.MainboardSN),
                                                   SpecialCharConvert(backup.CpuID));
                        }

                        // Shared by all three BackupErr statements; strSql is always assigned by
                        // one of them before reaching here.
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                        {
                            LogFile.LogErr(string.Format("执行数据库语句{0}失败", strSql));
                            return false;
                        }
                    }
                }
                else if (t == ServerBackupDefine.BackupStatus.BackupFinish)
                {
                    //备份完成 0 - 不需备份；1 - 待备份；2 - 已备份；3 - 5天内超过5次备份失败
                    string strSql = string.Format("UPDATE {0} SET backup_flag = 2, backup_time = '{1}', record_time = '{1}' WHERE software_guid = '{2}' and mainboard_sn = '{3}' and cpu_id = '{4}'",
                                                  strTable,
                                                  backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                  SpecialCharConvert(backup.SoftwareGuid),
                                                  SpecialCharConvert(backup.MainboardSN),
                                                  SpecialCharConvert(backup.CpuID));
                    // Marks the backup done with flag 2 and stamps both times. fail_time and
                    // fail_count are left as they are.
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                    {
                        LogFile.LogErr(string.Format("执行数据库语句{0}失败", strSql));
                        return false;
                    }
                }
                else if (t == ServerBackupDefine.BackupStatus.BackupNoFinish)
                {
                    //备份未完成，只更新备份时间
                    string strSql = string.Format("UPDATE {0} SET  backup_time = '{1}', record_time = '{1}' WHERE software_guid = '{2}' and mainboard_sn = '{3}' and cpu_id = '{4}'",
                                                  strTable,
                                                  backup.AbsTime.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                  SpecialCharConvert(backup.SoftwareGuid),
                                                  SpecialCharConvert(backup.MainboardSN),
                                                  SpecialCharConvert(backup.CpuID));
                    // Only moves backup_time and record_time forward. The flag and the failure
                    // counters stay untouched, so a later BackupErr still compares against the
                    // original fail_time.
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                    {
                        LogFile.LogErr(string.Format("执行数据库语句{0}失败", strSql));
                        return false;
                    }
                }
                // Reached for every handled branch without a -1 result and for any status none of
                // the branches test.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Exceptions never escape; callers see only false and the logged stack trace.
                return false;
            }
        }

        /// <summary>
        /// 提取表数据转备份
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="strTable"></param>
        /// <param name="strSql"></param>
        /// <param name="bBackupCreateTable">是否备份创建表语句</param>
        /// <returns></returns>
        public static List<string> GetBackupData(string strSvrIP, string strTable, string strSql, bool bBackupCreateTable = false)
        {
            // The result holds at most two statements: an optional CREATE TABLE IF NOT EXISTS,
            // then one multi-row INSERT IGNORE. Replaying them in order rebuilds the table and its
            // rows.
            List<string> listData = new List<string>();
            try
            {
                if (!MySql.ExistTableSchema(strSvrIP, strTable))
                {
                    // A missing table yields an empty list, not an error, so callers cannot tell
                    // it apart from an empty table.
                    return listData;
                }

                if (bBackupCreateTable)
                {
                    // Backticks quote the table name in this statement only; the INSERT below uses
                    // the name bare.
                    string strSqlCreate = string.Format("SHOW CREATE TABLE `{0}`;", strTable);
                    DataView dtCreate = MySqlHelper.Execute(strSvrIP, strSqlCreate, false);
                    if (dtCreate == null || dtCreate.Count <= 0)
                    {
                        // If the definition cannot be read, nothing is returned, not even the
                        // data.
                        return listData;
                    }

                    //替换会创建语句
                    string strCreateTable = Sql.ParseStr(dtCreate, 0, "CREATE TABLE").Replace("CREATE TABLE", "CREATE TABLE IF NOT EXISTS") + ";";
                    // The text from the "CREATE TABLE" column is rewritten to IF NOT EXISTS, so
                    // replaying it against a database that already has the table does not fail. A
                    // semicolon is added to end the statement.
                    listData.Add(strCreateTable);
                }

                // strSql runs exactly as given. Its result column names, not the table's real
                // columns, become the INSERT column list, so aliases in the query must match
                // target column names.
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt == null || dt.Count <= 0)
                {
                    // With no rows the list may still hold the CREATE statement, so callers get
                    // the schema alone.
                    return listData;
                }

                // INSERT IGNORE skips rows whose unique key already exists when the script is
                // replayed, so existing data is kept.
                StringBuilder strInsert = new StringBuilder("insert ignore into " + strTable + " (");
                List<string> listCol = new List<string>();
                int nCol = dt.Table.Columns.Count;
                for (int i = 0; i < nCol; i++)
                {
                    // Columns keep their result-set order, and every cell below is emitted in the
                    // same order so values line up with names.
                    listCol.Add(dt.Table.Columns[i].ColumnName);
                }
                strInsert.Append(string.Format("{0}) values ", string.Join(",", listCol)));

                List<string> listRow = new List<string>();
                // Every row goes into one statement, so its length grows with the row count.
                for (int i = 0, l = dt.Count; i < l; i++)
                {
                    // A null row view is skipped entirely; the other rows are still written.
                    if (dt[i] != null)
                    {
                        List<string> listCell = new List<string>();
                        for (int j = 0; j < nCol; j++)
                        {
                            object cellValue = dt[i][j];
                            if (cellValue == DBNull.Value)
                            {
                                // DBNull becomes the bare SQL keyword null, with no quotes.
                                listCell.Add(string.Format("null", dt[i][j].ToString()));
                            }
                            else if (cellValue is Byte[])
                            {
                                Byte[] arrByte = cellValue as Byte[];
                                // Binary cells are turned into text by StrChg.ByteToStr and
                                // quoted.
                                listCell.Add(string.Format("'{0}'", StrChg.ByteToStr(arrByte, true)));
                            }
                            else if (cellValue is DateTime)
                            {
                                // Fractional seconds are dropped: a value at 08:05:09.250 is
                                // written as '…08:05:09'.
                                listCell.Add(string.Format("'{0}'", ((DateTime)cellValue).ToString("yyyy-MM-dd HH:mm:ss")));
                            }
                            else if (cellValue is MySqlDateTime)
                            {
                                MySqlDateTime myDateTime = (MySqlDateTime)cellValue;
                                // MySqlDateTime is written field by field with zero padding, so an
                                // all-zero value comes out as '0000-00-00 00:00:00'.
                                listCell.Add(string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", myDateTime.Year, myDateTime.Month, myDateTime.Day, myDateTime.Hour, myDateTime.Minute, myDateTime.Second));
                            }
                            else if (cellValue is Int32 || cellValue is Double || cellValue is Single)
                            {
                                // Only Int32, Double and Single are written unquoted. Int64,
                                // Decimal, bool and any other type fall through to the quoted
                                // branch.
                                listCell.Add(string.Format("{0}", cellValue.ToString()));
                            }
                            else
                            {
                                // Anything else is written as escaped text inside single quotes.
                                listCell.Add(string.Format("'{0}'", SpecialCharConvert(cellValue.ToString())));
                            }
                        }
                        listRow.Add(string.Format("({0})", string.Join(",", listCell)));
                    }
                }
                strInsert.Append(string.Format("{0};", string.Join(",", listRow)));
                // The INSERT is always added last, after the optional CREATE statement.
                listData.Add(strInsert.ToString());

                return listData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // A fresh empty list is returned, so a CREATE statement already built is discarded
                // as well.
                return new List<string>();
            }
        }

        /// <summary>
        /// 表复制数据
        /// </summary>
        /// <param name="dtSrc"></param>
        /// <param name="strDstIp"></param>
        /// <param name="strDstTable"></param>
        /// <param name="dicValue"></param>
        /// <param name="bReplaceInto"></param>
        /// <returns></returns>
        public static bool TableCopyData(DataView dtSrc, string strDstIp, string strDstTable, Dictionary<string, string> dicValue = null, bool bReplaceInto = false)
        {
            // Reads the target table's column list from INFORMATION_SCHEMA and keeps the columns
            // the database fills itself out of it. It then sends one INSERT IGNORE or REPLACE INTO
            // built from the matching source columns. It returns true only when that statement
            // does not report -1.
            try
            {

                if (dtSrc == null || dtSrc.Count <= 0)
                {
                    // An empty or null source is treated as failure, not as a successful copy of
                    // nothing.
                    return false;
                }

                if (!MySql.ExistTableSchema(strDstIp, strDstTable))
                {
                    return false;
                }

                // Looks in the schema named by MySqlHelper.DbName, so the target table must live
                // in that database on strDstIp.
                string strSql = "SELECT COLUMN_NAME, DATA_TYPE, EXTRA FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '" + MySqlHelper.DbName + "' AND TABLE_NAME = '" + SpecialCharConvert(strDstTable) + "'";
                DataView dt = MySqlHelper.Execute(strDstIp, strSql, false);
                if (dt == null || dt.Count <= 0)
                {
                    return false;
                }

                Dictionary<string, string> dicColName = new Dictionary<string, string>();
                List<int> listColIndex = new List<int>();
                // nCol here counts target columns, one per schema row; it is reused below for
                // source columns.
                int nCol = dt.Count;
                for (int i = 0; i < nCol; i++)
                {
                    string strColName = Sql.ParseStr(dt, i, "COLUMN_NAME");
                    string strDataType = Sql.ParseStr(dt, i, "DATA_TYPE").ToLower();
                    string strExtra = Sql.ParseStr(dt, i, "EXTRA").ToLower();
                    //过滤掉timestamp类型 和 自动递增的列数据
                    if (!strDataType.Equals("timestamp") && !strExtra.Equals("auto_increment"))
                    {
                        // timestamp and auto_increment columns are left out so the database fills
                        // them. The dictionary serves only as a set of allowed names; its values
                        // are unused.
                        dicColName[strColName] = string.Empty;
                    }
                }
                if (dicColName.Count <= 0)
                {
                    // With no eligible target columns there is nothing to insert.
                    return false;
                }

                string strInsertCmd = "insert ignore into";
                if (bReplaceInto)
                {
                    // REPLACE INTO deletes any row that collides on a unique key and inserts the
                    // new one. The default INSERT IGNORE keeps the existing row and skips the new
                    // one.
                    strInsertCmd = "replace into";
                }

                StringBuilder strInsert = new StringBuilder(strInsertCmd + " " + strDstTable + " (");
                List<string> listCol = new List<string>();
                Dictionary<int, string> dicColValue = new Dictionary<int, string>();
                nCol = dtSrc.Table.Columns.Count;
                for (int i = 0; i < nCol; i++)
                {
                    // The source column name is lowercased before lookup, and that lowercase form
                    // is what goes into the column list.
                    string strSrcColName = dtSrc.Table.Columns[i].ColumnName.ToLower();
                    if (dicColName.ContainsKey(strSrcColName))
                    {
                        if (dicValue != null && dicValue.ContainsKey(strSrcColName))
                        {
                            // An override is inserted verbatim into every row, with no quoting or
                            // escaping. The caller must pass a ready SQL literal, such as "'abc'"
                            // with its quotes, or "0".
                            dicColValue[i] = dicValue[strSrcColName];
                        }
                        // listColIndex records which source columns survive, so each row below
                        // yields cells in the same order as listCol.
                        listColIndex.Add(i);
                        listCol.Add(strSrcColName);
                    }
                }

                strInsert.Append(string.Format("{0}) values ", string.Join(",", listCol)));
                List<string> listRow = new List<string>();
                for (int i = 0, l = dtSrc.Count; i < l; i++)
                {
                    if (dtSrc[i] != null)
                    {
                        List<string> listCell = new List<string>();
                        // All source columns are walked, but only those kept in listColIndex
                        // produce a cell. Each row therefore has exactly as many values as the
                        // column list.
                        for (int j = 0; j < nCol; j++)
                        {
                            if (listColIndex.Contains(j))
                            {
                                if (dicColValue.ContainsKey(j))
                                {
                                    // The override replaces the source value for this column in
                                    // every row.
                                    listCell.Add(dicColValue[j]);
                                }
                                else
                                {
                                    object cellValue = dtSrc[i][j];
                                    if (cellValue == DBNull.Value)
                                    {
                                        // Cell formatting matches GetBackupData: null unquoted,
                                        // binary through StrChg.ByteToStr, and dates with whole
                                        // seconds.
                                        listCell.Add(string.Format("null", dtSrc[i][j].ToString()));
                                    }
                                    else if (cellValue is Byte[])
                                    {
                                        Byte[] arrByte = cellValue as Byte[];
                                        listCell.Add(string.Format("'{0}'", StrChg.ByteToStr(arrByte, true)));
                                    }
                                    else if (cellValue is DateTime)
                                    {
                                        // Fractional seconds are dropped here too: 08:05:09.250
                                        // becomes '…08:05:09'.
                                        listCell.Add(string.Format("'{0}'", ((DateTime)cellValue).ToString("yyyy-MM-dd HH:mm:ss")));
                                    }
                                    else if (cellValue is MySqlDateTime)
                                    {
                                        MySqlDateTime myDateTime = (MySqlDateTime)cellValue;
                                        listCell.Add(string.Format("'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", myDateTime.Year, myDateTime.Month, myDateTime.Day, myDateTime.Hour, myDateTime.Minute, myDateTime.Second));
                                    }
                                    else if (cellValue is Int32 || cellValue is Double || cellValue is Single)
                                    {
                                        // Only Int32, Double and Single go in unquoted; every
                                        // other type is quoted after escaping.
                                        listCell.Add(string.Format("{0}", cellValue.ToString()));
                                    }
                                    else
                                    {
                                        listCell.Add(string.Format("'{0}'", SpecialCharConvert(cellValue.ToString())));
                                    }
                                }
                            }
                        }
                        // Rows whose view is null are skipped, so the statement may hold fewer
                        // rows than dtSrc.Count.
                        listRow.Add(string.Format("({0})", string.Join(",", listCell)));
                    }
                }
                strInsert.Append(string.Format("{0};", string.Join(",", listRow)));
                // The whole copy is one statement, so it is applied or reported as failed as one
                // unit.
                if (MySqlHelper.ExecuteNonQuery(strDstIp, strInsert.ToString()) == -1)
                {
                    LogFile.LogErr(string.Format("执行数据库语句{0}失败", strInsert.ToString()));
                    // On failure the statement is logged in full, which can be large for big
                    // sources.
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
        /// 字符串特殊字符转换
        /// </summary>
        /// <param name="strOld"></param>
        /// <returns></returns>
        public static string SpecialCharConvert(string strOld)
        {
            try
            {
                // Backslashes are doubled before quotes are escaped; the reverse order would
                // double the backslash just added. Example: a'b\c becomes a\'b\\c.
                return strOld.Replace(@"\", @"\\").Replace(@"'", @"\'");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // A null input makes Replace throw; the exception is logged and null is returned
                // unchanged.
                return strOld;
            }
        }

        /// <summary>
        /// 检测能否一起跳转
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="strTip"></param>
        /// <returns></returns>
        public static bool AllowJumpTogether(List<Channel> listChl, ref string strTip)
        {
            // Each entry holds the channel, its start_time and its step_guid, all read from the
            // first matching row of the "test" table.
            List<Tuple<Channel, string, string>> listGroup = new List<Tuple<Channel, string, string>>();

            foreach (Channel chl in listChl)
            {
                //查询试验画面开始时间
                string strSqlStart = "select * from " + "test" + " where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID;
                // Each channel is queried on its own SvrIP, so the channels may live on different
                // servers.
                DataView dtStart = MySqlHelper.Execute(chl.SvrIP, strSqlStart, false);
                if (dtStart != null && dtStart.Count > 0)
                {
                    string strStartTime = Sql.ParseStr(dtStart, 0, "start_time");
                    string strStepGUID = Sql.ParseStr(dtStart, 0, "step_guid");
                    // Channels with no matching row are left out and do not affect either check
                    // below.
                    listGroup.Add(new Tuple<Channel, string, string>(chl, strStartTime, strStepGUID));
                }
            }

            //根据开始时间分组
            if (listGroup.GroupBy(table => table.Item2).Select(newTable => newTable).Count() > 1)
            {
                // More than one distinct start_time means the channels were started separately.
                // Example: start times A, A, B form two groups, so the method returns false here.
                LogFile.LogErr(string.Format("多次启动的不建议一起跳转"));
                // strTip is set only on a false result; on success it keeps the caller's value.
                strTip = Common.Resource.Resource.JumpNotTogether;
                return false;
            }

            //根据工步文件分组
            if (listGroup.GroupBy(table => table.Item3).Select(newTable => newTable).Count() > 1)
            {
                // Reached only when all start times agree. Differing step_guid values still block
                // the jump, with the jumpAfterReset tip.
                LogFile.LogErr(string.Format("工步文件不一致不建议一起跳转"));
                strTip = Common.Resource.Resource.jumpAfterReset;
                return false;
            }
            // Also true for an empty list, or when no channel had a row in "test".
            return true;
        }
        #endregion
    }

    /// <summary>
    /// 试验记事说明通道信息结构体
    /// </summary>
    public class TestNoteChlInfo
    {
        #region 1.变量

        /// <summary>
        /// 电池编号
        /// </summary>
        public string SN
        {
            // The getter and setter pass straight through to _sn with no checks.
            get { return _sn; }
            set { _sn = value; }
        }
        /// <summary>
        /// Starts as an empty string, but the setter stores whatever it is given, null included.
        /// </summary>
        private string _sn = string.Empty;

        /// <summary>
        /// 工步文件名称
        /// </summary>
        public string FormationName
        {
            get { return _formationName; }
            set { _formationName = value; }
        }
        /// <summary>
        /// Like _sn, starts empty and takes any value, including null.
        /// </summary>
        private string _formationName = string.Empty;

        /// <summary>
        /// 工步名称
        /// </summary>
        public string StepName
        {
            get { return _stepName; }
            set { _stepName = value; }
        }
        /// <summary>
        /// Starts empty; the setter does no validation.
        /// </summary>
        private string _stepName = string.Empty;

        /// <summary>
        /// 试验Guid
        /// </summary>
        public string TestGuid
        {
            get { return _testGuid; }
            set { _testGuid = value; }
        }
        /// <summary>
        /// Kept as a string; nothing here checks that it is a well-formed GUID.
        /// </summary>
        private string _testGuid = string.Empty;


        /// <summary>
        /// 试验说明
        /// </summary>
        public string RemarkBlob
        {
            get { return _remarkBlob; }
            set { _remarkBlob = value; }
        }
        /// <summary>
        /// Starts empty; held as plain text despite the Blob in its name.
        /// </summary>
        private string _remarkBlob = string.Empty;
        #endregion
    }
}
