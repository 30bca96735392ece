/*
 * Builds and runs MySQL statements that export test data into one table per export layer.
 * GetSqlHead makes a "replace into table (columns) values " prefix, GetSqlData turns one row's
 * field-to-value map into a bracketed tuple, and UploadDataToSqlGALDADOR joins those tuples into
 * batches of 500 and runs each batch through ExecuteSqlGALDADOR. Before export,
 * CheckSqlTableGALDADOR creates a layer's table when information_schema has no row for it. It then
 * calls CheckColumnGALDADOR, which stops on a missing primary-key column and adds missing ordinary
 * columns with ALTER TABLE. GetLastReqIDSZHX reads the highest sequence value stored for one test,
 * host and channel, and the remaining helpers turn numbers, times and step types into the strings
 * written to those rows. Every database call here takes its host, database, user, password and
 * port from _config.
 */
using BatMes.Service;
using BatMes.Service.Model;
using BTSDALib;
using Common;
using static Common.Log;
using Drarira.Mass.Platform;
using Interface;
using NetworkBase;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns "(v1,v2,...) " for one row, with values in the order the dictionary enumerates
        /// them. The database matches them by position to the column list from GetSqlHead, so
        /// callers must fill the dictionary in the same field order as the export list used for the
        /// head.
        /// </summary>
        private string GetSqlData(ExportLayerTypeGALDADOR layerType, Dictionary<ExportFieldTypeGALDADOR, string> dicValue)
        {
            string strRet = string.Empty;

            try
            {
                // A null or empty map gives an empty string, the same result as a caught
                // exception, so callers cannot tell the two apart.
                if (dicValue == null || dicValue.Count == 0) { return strRet; }

                List<string> listValue = new List<string>();

                foreach (var item in dicValue)
                {
                    // String is the fallback, so with a layer that matches none of the branches
                    // below (such as Unknown) every value is quoted.
                    ExportDataTypesGALDADOR type = ExportDataTypesGALDADOR.String;

                    // The layer decides which per-layer lookup classifies the field, because the
                    // same field key can have a different data type in different tables.
                    if (layerType == ExportLayerTypeGALDADOR.CycleLayer)
                    {
                        type = GetCycleDataTypeGALDADOR(item.Key);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.StepLayer)
                    {
                        type = GetStepDataTypeGALDADOR(item.Key);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.RecordLayer)
                    {
                        type = GetRecordDataTypeGALDADOR(item.Key);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.Log)
                    {
                        type = GetLogDataTypeGALDADOR(item.Key);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.StepSet)
                    {
                        type = GetStepSetDataTypeGALDADOR(item.Key);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.ChlStatus)
                    {
                        type = GetChlStatusDataTypeGALDADOR(item.Key);
                    }

                    // Text and date values become quoted literals after escaping. For example, the
                    // value ab'c is written as 'ab\'c'.
                    if (type == ExportDataTypesGALDADOR.String || type == ExportDataTypesGALDADOR.DateTime)
                    {
                        listValue.Add("'" + EscapeSqlLiteral(item.Value) + "'");
                    }
                    else
                    {
                        // A blank numeric value becomes 0 so the tuple keeps one entry per column.
                        // Any other numeric value is copied unquoted exactly as given. For
                        // example, {name:"x", volt:""} gives ('x',0).
                        if (string.IsNullOrWhiteSpace(item.Value)) { listValue.Add("0"); }
                        else { listValue.Add(item.Value); }
                    }
                }

                string strData = string.Join(",", listValue);
                if (string.IsNullOrWhiteSpace(strData)) { return strRet; }

                // The result ends with a space after the closing bracket, so tuples joined later
                // with ", " stay readable in the logged statement.
                StringBuilder builder = new StringBuilder("(");
                builder.Append(strData);
                builder.Append(") ");

                strRet = builder.ToString();
                return strRet;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the empty string is returned, the same as for empty
                // input.
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        // 转义SQL字符串常量
        private static string EscapeSqlLiteral(string value)
        {
            // Null and empty both give an empty literal, so a null text field is stored as '' and
            // not as SQL NULL.
            if (string.IsNullOrEmpty(value)) { return string.Empty; }
            // Backslashes are doubled before quotes are escaped, so the backslash added in front
            // of a quote is not doubled again. For example, a\b'c becomes a\\b\'c. This relies on
            // MySQL's default reading of backslash as an escape character.
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Returns the statement prefix that UploadDataToSqlGALDADOR puts before each batch of
        /// value tuples. The column order follows exportList, and GetSqlData's tuples must follow
        /// the same order.
        /// </summary>
        private string GetSqlHead(List<ExportFieldTypeGALDADOR> exportList, string strTableName, ExportLayerTypeGALDADOR layerType)
        {
            string strRet = string.Empty;

            try
            {
                // Any invalid input gives an empty head, and UploadDataToSqlGALDADOR would then
                // send statements that begin with only the value rows.
                if (exportList == null || exportList.Count == 0 || string.IsNullOrWhiteSpace(strTableName) || layerType == ExportLayerTypeGALDADOR.Unknown)
                {
                    return strRet;
                }

                List<string> listFieldName = new List<string>();

                foreach (ExportFieldTypeGALDADOR item in exportList)
                {
                    string strValue = string.Empty;

                    // Each layer has its own field-name lookup, because a field key can map to a
                    // different column name in each table.
                    if (layerType == ExportLayerTypeGALDADOR.CycleLayer)
                    {
                        strValue = GetCycleFieldNameGALDADOR(item);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.StepLayer)
                    {
                        strValue = GetStepFieldNameGALDADOR(item);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.RecordLayer)
                    {
                        strValue = GetRecordFieldNameGALDADOR(item);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.Log)
                    {
                        strValue = GetLogFieldNameGALDADOR(item);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.StepSet)
                    {
                        strValue = GetStepSetFieldNameGALDADOR(item);
                    }
                    else if (layerType == ExportLayerTypeGALDADOR.ChlStatus)
                    {
                        strValue = GetChlStatusFieldNameGALDADOR(item);
                    }

                    // Fields whose lookup gives a blank name are left out of the column list
                    // without any error.
                    if (!string.IsNullOrWhiteSpace(strValue)) { listFieldName.Add(strValue); }
                }

                StringBuilder builder = new StringBuilder();
                builder.Append("replace into ");                                        // 模式：replace into表示如果数据库已经存在主键重复的数据，则会覆盖数据，如果不存在则插入数据
                builder.Append(strTableName);
                // For table t with names a and b, the head is "replace into t (a,b)  values ",
                // with two spaces before values and a trailing space.
                builder.Append(string.Format(" ({0}) ", string.Join(",", listFieldName)));
                builder.Append(" values ");

                strRet = builder.ToString();
                return strRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strRet;
            }
        }

        /// <summary>
        /// Sends every tuple in listSqlData under one head. It returns true only when every batch
        /// runs. A null list throws inside the try and gives false, while an empty list runs
        /// nothing and returns true.
        /// </summary>
        private bool UploadDataToSqlGALDADOR(string strSqlHead, List<string> listSqlData)
        {
            try
            {
                List<List<string>> listSql = new List<List<string>>();

                // Each statement carries at most 500 tuples, which keeps a single statement's size
                // bounded.
                int nLimit = 500;

                // For 1,201 tuples, i takes the values 0, 500 and 1000, giving batches of 500, 500
                // and 201.
                for (int i = 0; i < listSqlData.Count; i += nLimit)
                {
                    listSql.Add(listSqlData.Skip(i).Take(nLimit).ToList());
                }

                // Batches run in order and the first failure returns at once. Earlier batches stay
                // written and later ones are never sent.
                foreach (List<string> item in listSql)
                {
                    // The head already ends with "values ", so the format adds one more space
                    // before the tuples, which are joined with ", ".
                    string strSql = string.Format("{0} {1}", strSqlHead, string.Join(", ", item));
                    // The label given to FuncTime holds at most the first 1,000 characters of the
                    // statement, so a 500-row batch does not produce a huge message.
                    using (var f5000 = new FuncTime(string.Format(Common.Resource.Resource1.executesql, strSql.Substring(0, Math.Min(strSql.Length, 1000))), 5000))
                    {
                        // Only -1, which ExecuteSqlGALDADOR returns on an exception, counts as
                        // failure; zero affected rows still counts as success.
                        if (ExecuteSqlGALDADOR(strSql) == -1) { return false; }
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

        // 获取最新ReqID
        private uint GetLastReqIDSZHX(string strTableName, uint nTestID, string strTestIDTitle, string strSeqIDTitle, string strChlTitle, string strChl, string strPCNameTitle, string strHostName)
        {
            string strSql = string.Empty;

            try
            {
                // The existence check matches the table name only and does not filter by schema,
                // so a table with this name in any database on the server counts.
                string strSql_1 = "SELECT table_name FROM information_schema.TABLES WHERE table_name ='" + EscapeSqlLiteral(strTableName) + "';";

                DataView dv_1 = MySqlHelper.Execute(_config.ExportSqlIP, _config.ExportSqlDbName, _config.ExportSqlUserName, _config.ExportSqlPwd, _config.ExportSqlPort, strSql_1);

                if (dv_1.Count <= 0) { return 0; }

                StringBuilder builder = new StringBuilder();

                builder.Append(" select " + strSeqIDTitle + " from ");
                builder.Append(" " + strTableName + " where ");
                // nTestID is written unquoted as a number, while host name and channel are
                // compared as quoted, escaped text.
                builder.Append(string.Format(" {0} = {1} ", strTestIDTitle, nTestID));
                builder.Append(" and " + strPCNameTitle + " = '" + EscapeSqlLiteral(strHostName) + "' ");
                builder.Append(" and " + strChlTitle + " = '" + EscapeSqlLiteral(strChl) + "' ");               // 概率为在同一台PC上，有相同的通道号
                // CONVERT(...,UNSIGNED) sorts the sequence column numerically even if it is stored
                // as text, so "10" ranks above "9". limit 1 then keeps only the highest value.
                builder.Append(" order by CONVERT(" + strSeqIDTitle + ",UNSIGNED) desc limit 1");          // 降序排序

                strSql = builder.ToString();


                DataView dv = null;

                using (var f999 = new FuncTime(string.Format(Common.Resource.Resource1.Channelqueryno, strChl), 1000))
                {
                    dv = MySqlHelper.Execute(_config.ExportSqlIP, _config.ExportSqlDbName, _config.ExportSqlUserName, _config.ExportSqlPwd, _config.ExportSqlPort, strSql);

                    if (dv == null || dv.Count == 0) { return 0; }
                }

                // Reads the sequence column from the first row, which after the descending sort is
                // the largest value.
                return Sql.ParseUInt32(dv, 0, strSeqIDTitle);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        // 执行数据库
        private int ExecuteSqlGALDADOR(string strSql)
        {
            try
            {
                return MySqlHelper.ExecuteNonQuery(_config.ExportSqlIP, _config.ExportSqlDbName, _config.ExportSqlUserName, _config.ExportSqlPwd, _config.ExportSqlPort, strSql, "utf8");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return -1;
            }
        }

        // 对表进行检测和修改（自动添加列）
        private bool CheckSqlTableGALDADOR(ExportLayerTypeGALDADOR exportLayerType)
        {
            try
            {
                string strTableName = string.Empty;         // 表名
                List<ExportFieldTypeGALDADOR> listField = new List<ExportFieldTypeGALDADOR>();       // 列
                List<ExportFieldTypeGALDADOR> listKeyField = new List<ExportFieldTypeGALDADOR>();    // 主键列
                List<string> listKeyFieldName = new List<string>();

                // Unknown matches no case and leaves the table name empty and both field lists
                // empty.
                switch (exportLayerType)
                {
                    case ExportLayerTypeGALDADOR.CycleLayer:
                        strTableName = _cycleTableNameGALDADOR;
                        listField = _exportCycleFieldGALDADOR.ToList();
                        listKeyField = _exportCyclePrimaryKeyGALDADOR.ToList();
                        break;
                    case ExportLayerTypeGALDADOR.StepLayer:
                        strTableName = _stepTableNameGALDADOR;
                        listField = _exportStepFieldGALDADOR.ToList();
                        listKeyField = _exportStepPrimaryKeyGALDADOR.ToList();
                        break;
                    case ExportLayerTypeGALDADOR.RecordLayer:
                        strTableName = _recordTableNameGALDADOR;
                        listField = _exportRecordFieldGALDADOR.ToList();
                        listKeyField = _exportRecordPrimaryKeyGALDADOR.ToList();
                        break;
                    case ExportLayerTypeGALDADOR.Log:
                        strTableName = _logTableNameGALDADOR;
                        listField = _exportLogFieldGALDADOR.ToList();
                        listKeyField = _exportLogPrimaryKeyGALDADOR.ToList();
                        break;
                    case ExportLayerTypeGALDADOR.StepSet:
                        strTableName = _stepsetTableNameGALDADOR;
                        listField = _exportStepSetFieldGALDADOR.ToList();
                        listKeyField = _exportStepSetPrimaryKeyGALDADOR.ToList();
                        break;
                    case ExportLayerTypeGALDADOR.ChlStatus:
                        strTableName = _chlStatusTableNameGALDADOR;
                        listField = _exportChlStatusFieldGALDADOR.ToList();
                        listKeyField = _exportChlStatusPrimaryKeyGALDADOR.ToList();
                        break;
                }

                // Key columns are turned into column names with the same layer-aware lookup used
                // for ordinary columns, so key names match the names used in CREATE TABLE and SHOW
                // COLUMNS.
                foreach (ExportFieldTypeGALDADOR item in listKeyField)
                {
                    listKeyFieldName.Add(GetFieldNameGALDADOR(item, exportLayerType));
                }

                // The lookup uses the lower-cased table name and the configured database as
                // TABLE_SCHEMA.
                string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", strTableName.ToLower(), _config.ExportSqlDbName);

                DataView dv = MySqlHelper.Execute(_config.ExportSqlIP, _config.ExportSqlDbName, _config.ExportSqlUserName, _config.ExportSqlPwd, _config.ExportSqlPort, strSql);

                // The table is created only when information_schema has no row for it. An existing
                // table is never dropped or recreated, only checked for columns below.
                if (null == dv || dv.Count == 0)
                {
                    SendTip(ModuleIndex.None, Leaver.WARN, string.Format(Common.Resource.Resource1.Createtableauto, strTableName));

                    string strCreateSql = CreateDataBaseTableGALDADOR(strTableName, listField, listKeyField, listKeyFieldName, exportLayerType);
                    bool bRet = false;
                    // Creation is tried up to 10 times, 100 ms apart. Even the last failure
                    // sleeps, so giving up takes about one second plus the time of the ten
                    // attempts.
                    for (int i = 0; i < 10; i++)
                    {
                        if(ExecuteSqlGALDADOR(strCreateSql) != -1)
                        {
                            bRet = true;
                            break;
                        }
                        Thread.Sleep(100);
                    }

                    if (bRet == false)
                    {
                        SendTip(ModuleIndex.None, Leaver.ERROR, string.Format(Common.Resource.Resource1.Createtableautofail, strTableName));
                        return false;
                    }
                }

                // Runs for both a table created just now and one that already existed, so a fresh
                // table also passes through the primary-key and column checks.
                return CheckColumnGALDADOR(strTableName, listField, listKeyFieldName, exportLayerType);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 创建数据库表
        private string CreateDataBaseTableGALDADOR(string strTableName, List<ExportFieldTypeGALDADOR> listField, List<ExportFieldTypeGALDADOR> listKeyField, List<string> listKeyFieldName, ExportLayerTypeGALDADOR exportLayerType)
        {
            string strRet = string.Empty;

            try
            {
                StringBuilder strbSql = new StringBuilder("CREATE TABLE IF NOT EXISTS ");    // 如果表不存在，创建数据库表
                strbSql.Append("`" + strTableName + "` (\r\n");

                foreach (ExportFieldTypeGALDADOR item in listField)
                {
                    ExportDataTypesGALDADOR type = GetDataTypeGALDADOR(item, exportLayerType);
                    string strTypeValue = ToMysqlType(type);
                    string strDefaultValue = ToMysqlDefault(type);
                    // Key columns are NOT NULL with the type's default value, because primary-key
                    // columns cannot hold NULL. All other columns default to NULL.
                    if (listKeyField.Contains(item)) // 如果在new ExportFieldTypeGALDADOR[] { }里有包含，则插入数据库中作为主键
                    {
                        strbSql.Append("`" + GetFieldNameGALDADOR(item, exportLayerType) + "` " + strTypeValue + " NOT NULL DEFAULT " + strDefaultValue + " COMMENT '" + FieldText(item) + "',\r\n");
                    }
                    else
                    {
                        strbSql.Append("`" + GetFieldNameGALDADOR(item, exportLayerType) + "` " + strTypeValue + " DEFAULT NULL COMMENT '" + FieldText(item) + "',\r\n");                         // DEFAULT NULL 表示为允许数据为空
                    }
                }

                // Key names are joined with "`,`" inside outer backticks, so a and b give PRIMARY
                // KEY ( `a`,`b`). With no key names the clause becomes PRIMARY KEY ( ``).
                string keys = string.Join("`,`", listKeyFieldName);
                strbSql.Append("PRIMARY KEY ( `" + keys + "`)\r\n");
                strbSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8");// "ENGINE=InnoDB DEFAULT CHARSET=utf8" 配置引擎和数据库编码风格

                strRet = strbSql.ToString();
                return strRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strRet;
            }
        }

        // 检测数据库列
        private bool CheckColumnGALDADOR(string strTableName, List<ExportFieldTypeGALDADOR> listField, List<string> listKeyFieldName, ExportLayerTypeGALDADOR exportLayerType)
        {
            try
            {
                string strSql = string.Format("SHOW COLUMNS FROM {0}", strTableName.ToLower());

                DataView dv = null;

                // 0x03 allows three attempts with no pause between them. The loop stops at the
                // first non-empty result.
                for (int i = 0; i < 0x03; i++)
                {
                    dv = MySqlHelper.Execute(_config.ExportSqlIP, _config.ExportSqlDbName, _config.ExportSqlUserName, _config.ExportSqlPwd, _config.ExportSqlPort, strSql);

                    if (dv != null && dv.Count > 0) { break; }
                }

                if (dv == null || dv.Count == 0)
                {
                    SendTip(ModuleIndex.None, Leaver.ERROR, string.Format(Common.Resource.Resource1.Checkstatementfail, strTableName));
                    return false;
                }

                int nFieldCount = dv.Count;

                List<string> listCurrentField = new List<string>();         // 用dv填充这个链表  listCurrentField:字段名
                List<string> listCurrentFieldType = new List<string>();     // 用dv填充这个链表  listCurrentFieldType:数据类型
                List<Tuple<string, string>> listCurrentKeyField = new List<Tuple<string, string>>();  // 用dv填充这个链表

                // The field and type lists are filled one entry per row in the same order, so
                // index i refers to the same column in both, which the key tuple below relies on.
                for (int i = 0; i < nFieldCount; i++)
                {
                    listCurrentField.Add(Sql.ParseStr(dv, i, "Field"));
                    listCurrentFieldType.Add(Sql.ParseStr(dv, i, "Type"));
                    // SHOW COLUMNS marks with "PRI" each column that belongs to the primary key,
                    // including each part of a composite key.
                    if (Sql.ParseStr(dv, i, "Key").Equals("PRI")) // 取Key的数据 判断是否为主键
                    {
                        listCurrentKeyField.Add(new Tuple<string, string>(listCurrentField[i], listCurrentFieldType[i]));
                    }
                }

                List<string> listPrimaryKeyFieldName = new List<string>(); // 缺失的主键名

                for (int i = 0; i < listKeyFieldName.Count; i++)        // 查询缺失的主键
                {
                    var item = listKeyFieldName[i];
                    // Key names are compared case-sensitively, so a live key column whose name
                    // differs only in letter case counts as missing.
                    if (listCurrentKeyField.FindIndex(p => p.Item1.Equals(item)) == -1)
                    {
                        listPrimaryKeyFieldName.Add(item);
                    }
                }

                // A missing key cannot be added with ADD COLUMN the way the ordinary columns below
                // are, so the check ends here with false.
                if (listPrimaryKeyFieldName.Count > 0)      // 发现缺失主键，直接退出。不会自动添加
                {
                    SendTip(ModuleIndex.None, Leaver.ERROR, string.Format(Common.Resource.Resource2.Lackprimarykey, strTableName, string.Join(",", listPrimaryKeyFieldName)));
                    return false;
                }

                List<Tuple<string, string, string>> listAddField = new List<Tuple<string, string, string>>();

                foreach (var item in listField)
                {
                    var fieldName = GetFieldNameGALDADOR(item, exportLayerType);
                    // A field counts as present when the table has its name either exactly as
                    // given or in lower case. For example, Volt matches Volt or volt but not VOLT.
                    if (!listCurrentField.Contains(fieldName.ToLower()) && !listCurrentField.Contains(fieldName))
                    {
                        ExportDataTypesGALDADOR type = GetDataTypeGALDADOR(item, exportLayerType);
                        string strdataType = ToMysqlType(type);
                        string strText = FieldText(item);

                        listAddField.Add(new Tuple<string, string, string>(fieldName, strdataType, strText));
                    }
                }

                if (listAddField.Count > 0) // 发现缺失字段，可自动添加
                {
                    foreach (var item in listAddField)
                    {
                        // Every key column is known to exist by this point, so each added column
                        // is an ordinary one and is nullable with DEFAULT NULL.
                        string strAdd = "ALTER TABLE " + strTableName + " ADD COLUMN " + item.Item1 + " " + item.Item2 + " DEFAULT NULL COMMENT '" + item.Item3 + "'";// 默认空值为NULL
                        SendTip(ModuleIndex.None, Leaver.WARN, string.Format(Common.Resource.Resource2.Addstatementauto, strTableName, item.Item1));

                        bool bRet = false;
                        // Uses the same 10 attempts, 100 ms apart, as table creation.
                        for (int i = 0; i < 10; i++)
                        {
                            if(ExecuteSqlGALDADOR(strAdd) != -1)
                            {
                                bRet = true;
                                break;
                            }
                            Thread.Sleep(100);
                        }

                        // A column that still fails is only reported. The loop moves on to the
                        // remaining columns and the method still returns true.
                        if (bRet == true)
                        {
                            LogFile.LogHit(string.Format("SZHX数据库表{0}新增字段{1}:{2}", strTableName, item.Item1, strAdd));
                        }
                        else
                        {
                            SendTip(ModuleIndex.None, Leaver.ERROR, string.Format(Common.Resource.Resource2.Addstatementautofail, strTableName, item.Item1));
                        }
                    }

                    return true;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        // 获取最新的数值（值，单位，倍率）
        private string GetValue(int radio, Common.Unit.UnitIndex unitIndex, double dValue, double dCurrScale = 1)
        {
            string strRet = string.Empty;

            try
            {
                if (unitIndex == Common.Unit.UnitIndex.TimeMS || unitIndex == Common.Unit.UnitIndex.TimeS)
                {
                    return SetTimeDispaly(dValue, unitIndex);
                }
                else
                {
                    strRet = ToDisplayValueStr(dValue, unitIndex, radio.ToString(), dCurrScale);
                }

                return strRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strRet;
            }
        }

        // 获取最新的数值 （+ 转换为double）
        private string GetValue(int radio, Common.Unit.UnitIndex unitIndex, string strValue, double dCurrScale = 1)
        {
            string strRet = string.Empty;

            try
            {
                double dValue = 0;

                double.TryParse(strValue, out dValue);

                if (unitIndex == Common.Unit.UnitIndex.TimeMS || unitIndex == Common.Unit.UnitIndex.TimeS)
                {
                    return SetTimeDispaly(dValue, unitIndex);
                }
                else
                {
                    strRet = ToDisplayValueStr(dValue, unitIndex, radio.ToString(), dCurrScale);
                }

                return strRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strRet;
            }
        }

        // 设置时间显示格式
        private string SetTimeDispaly(double timeValue, Common.Unit.UnitIndex u)
        {
            long timeInMs = (long)timeValue;
            ushort ms = (ushort)(timeInMs % 1000);  // 得到毫秒数;
            long totalSeconds = timeInMs / 1000;
            byte second = (byte)(totalSeconds % 60);      // 得到秒
            long totalMin = totalSeconds / 60;
            byte minute = (byte)(totalMin % 60);         // 得到分钟
            // Hours are not wrapped at 24 and D2 only pads, so 90,000,000 ms gives "25:00:00" and
            // 100 hours prints as "100".
            long totalHours = totalMin / 60;
            if (u == Common.Unit.UnitIndex.TimeMS)
            {
                return totalHours.ToString("D2") + ":" + minute.ToString("D2") + ":" + second.ToString("D2") + "." + ms.ToString("D3");
            }
            else if (u == Common.Unit.UnitIndex.TimeS)
            {
                return totalHours.ToString("D2") + ":" + minute.ToString("D2") + ":" + second.ToString("D2");
            }
            else
            {
                return totalHours.ToString("D2") + ":" + minute.ToString("D2");

            }
        }

        // 转换为存储的值
        private string ToDisplayValueStr(double dValue, Common.Unit.UnitIndex unitIndex, string strRadio, double dCurrScale = 1)
        {
            string strRet = string.Empty;

            try
            {
                // 获取配置的小数点显示位数
                int nRadio = 0;
                // If strRadio is not a number, nRadio stays 0 and the value is shown with no
                // decimals.
                int.TryParse(strRadio, out nRadio);

                Common.Unit.type type = Common.Unit.GetUnitType(unitIndex);

                // Only voltage, current, capacity and energy types are divided by dCurrScale.
                // Every other unit ignores it.
                if (type == Common.Unit.type.Volt || type == Common.Unit.type.Amp || type == Common.Unit.type.Cap || type == Common.Unit.type.Eng)
                {
                    dValue = dValue / dCurrScale;
                }

                // For example, if GetScale returns 1000 for the unit, a raw 3,600,000 becomes
                // 3600, and radio 3 prints it as "3600.000".
                double dScal = Common.Unit.GetScale(unitIndex);

                // 得到转换结果
                double dReturn = dValue / dScal;

                // A Fahrenheit column (UnitIndex.F) is converted after scaling, so the 1.8 factor
                // and the +32 offset work on the scaled value; 25 becomes 77.
                if (unitIndex == Common.Unit.UnitIndex.F)
                {
                    dReturn = dReturn * 1.8 + 32;
                }

                // 得到数据类型对应的数据显示格式 
                string strFormat = "f" + nRadio.ToString();

                strRet = dReturn.ToString(strFormat);

                return strRet;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strRet;
            }
        }

        // 转换为字符串时间
        private string ToAbsTimeStr(DateTime dt, Common.Unit.UnitIndex u)
        {
            if (u == Common.Unit.UnitIndex.TimeMS)
            {
                return dt.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }
        
        // 获取步次简写
        private static string StepNameTypeSimpleText(StepType.type t)
        {
            string strName = string.Empty;
            switch (t)
            {
                case StepType.type.CC_CHG:
                    strName = "cc_chg";//恒流充电
                    break;
                case StepType.type.CC_Dchg:
                    strName = "cc_dchg";//恒流放电
                    break;
                case StepType.type.CV_CHG:
                    strName = "cv_chg";//恒压充电
                    break;
                case StepType.type.Rest:
                    strName = "rest";//静置
                    break;
                case StepType.type.Cycle:
                    strName = "cycle";//循环
                    break;
                case StepType.type.End:
                    strName = "end";//结束
                    break;
                case StepType.type.CCCV_Chg:
                    strName = "cccv_chg";//恒流恒压充电
                    break;
                case StepType.type.CP_Dchg:
                    strName = "cp_dchg";//恒功率放电
                    break;
                case StepType.type.CP_CHG:
                    strName = "cp_chg";//恒功率充电
                    break;
                case StepType.type.CR_Dchg:
                    strName = "cr_dchg";//恒阻放电
                    break;
                case StepType.type.CR_CHG:
                    strName = "cr_chg";//恒阻充电
                    break;
                case StepType.type.Pause:
                    strName = "pause";//用于组合工步
                    break;
                case StepType.type.Pulse:
                    strName = "pulse";//Pulse
                    break;
                case StepType.type.SIM:
                    strName = "sim";//SIM
                    break;
                case StepType.type.PCCCV_CHG:
                    strName = "pcccv_chg";//恒功率恒压充电
                    break;
                case StepType.type.CV_DCHG:
                    strName = "cv_dchg";//恒压放电
                    break;
                case StepType.type.CCCV_DChg:
                    strName = "cccv_dchg";//恒流恒压放电
                    break;
                case StepType.type.Ctrl:
                    strName = "ctrl";//Ctrl
                    break;
                case StepType.type.Follow:
                    strName = "follow";//从工步(用于组合工步)
                    break;
                default:
                    break;
            }
            return strName;
        }

        // 获取步次全名
        private static string StepNameTypeFullNameText(StepType.type t)
        {
            string strName = string.Empty;
            switch (t)
            {
                case StepType.type.CC_CHG:
                    strName = Common.Resource.Resource.CCChg;
                    break;
                case StepType.type.CC_Dchg:
                    strName = Common.Resource.Resource.CCDChg;
                    break;
                case StepType.type.CV_CHG:
                    strName = Common.Resource.Resource.CVChg;
                    break;
                case StepType.type.Rest:
                    strName = Common.Resource.Resource.Rest;
                    break;
                case StepType.type.Cycle:
                    strName = Common.Resource.Resource.Cycle;
                    break;
                case StepType.type.End:
                    strName = Common.Resource.Resource.End;
                    break;
                case StepType.type.CCCV_Chg:
                    strName = Common.Resource.Resource.CCCVChg;
                    break;
                case StepType.type.CP_Dchg:
                    strName = Common.Resource.Resource.CPDChg;
                    break;
                case StepType.type.CP_CHG:
                    strName = Common.Resource.Resource.CPChg;
                    break;
                case StepType.type.CR_Dchg:
                    strName = Common.Resource.Resource.CRDChg;
                    break;
                case StepType.type.CR_CHG:
                    strName = Common.Resource.Resource.CRChg;
                    break;
                case StepType.type.Pause:
                    strName = Common.Resource.Resource.pause;
                    break;
                case StepType.type.Pulse:
                    strName = Common.Resource.Resource.pulse;
                    break;
                case StepType.type.SIM:
                    strName = Common.Resource.Resource.SIM;
                    break;
                case StepType.type.PCCCV_CHG:
                    strName = Common.Resource.Resource.PCCCVChg;
                    break;
                case StepType.type.CV_DCHG:
                    strName = Common.Resource.Resource.CVDChg;
                    break;
                case StepType.type.CCCV_DChg:
                    strName = Common.Resource.Resource.CCCVDChg;
                    break;
                case StepType.type.Ctrl:
                    strName = Common.Resource.Resource.Ctrl;
                    break;
                case StepType.type.Follow:
                    strName = Common.Resource.Resource.FollowSteps;
                    break;
                default:
                    break;
            }
            return strName;
        }

        // 获取量纲
        private double GetNDCScale(ExportFieldTypeGALDADOR t)
        {
            double NDCScale = 1;

            switch (t)
            {
                case ExportFieldTypeGALDADOR.volt:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.VoltUV);
                    break;
                case ExportFieldTypeGALDADOR.curr:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.CurrNA);
                    break;
                case ExportFieldTypeGALDADOR.cap:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.NaAh);
                    break;
                case ExportFieldTypeGALDADOR.eng:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.WhUwh);
                    break;
                case ExportFieldTypeGALDADOR.Total_chg_capacity_of_test:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.NaAh);
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_capacity_of_test:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.NaAh);
                    break;
                case ExportFieldTypeGALDADOR.Total_chg_energy_of_test:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.WhUwh);
                    break;
                case ExportFieldTypeGALDADOR.Total_Dchg_energy_of_test:
                    NDCScale = Common.Unit.GetScale(Common.Unit.UnitIndex.WhUwh);
                    break;
            }

            return NDCScale;
        }
    }
}
