/*
 * Maps the column enums of the cycle, record, step and log tables to Chinese label text. It runs
 * SQL against an Oracle database through OracleHelper, using the connection fields held by
 * UpChlData, and builds the insert and update statements it sends. Single-row inserts and updates
 * are built as literal SQL with quotes doubled and are retried up to ten times. Multi-row inserts
 * become column-wise value lists with a named-parameter INSERT, pushed onto the shared _insertSqls
 * queue under _insertSyncLock after waiting while that queue holds more than 50 entries. The
 * Oracle wrappers log any exception and return a sentinel (-2, null or false) instead of throwing,
 * and the retry loops depend on that -2. The hc_Start helpers read a channel's pending-test row
 * from MySQL at the channel's server address, and mark or delete it on 127.0.0.1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using Common;
using static Common.Log;
using Common.Resource;
using System.Collections.Concurrent;

namespace BTS.Manual.HC
{
    public partial class UpChlData
    {
        /// <summary>
        /// 按列取注释
        /// </summary>
        /// <param name="column">列</param>
        /// <returns></returns>
        private string GetColumnComment(CycleColumns column)
        {
            // Each overload returns the label for one enum value, or the empty string for any
            // value its switch does not list; overload resolution picks CycleColumns,
            // RecordColumns, StepColumns or LogColumns from the argument type.
            string result = string.Empty;
            switch (column)
            {
                case CycleColumns.ID:
                    result = "主键ID";
                    break;
                case CycleColumns.CIRCLE_NUMBER:
                    result = "循环序号";
                    break;
                case CycleColumns.CHARGE_CAPACITY:
                    result = "充电容量(Ah)";
                    break;
                case CycleColumns.DISCHARGE_CAPACITY:
                    result = "放电容量(Ah)";
                    break;
                case CycleColumns.CHARGE_ENERGY:
                    result = "充电能量(Wh)";
                    break;
                case CycleColumns.DISCHARGE_ENERGY:
                    result = "放电能量(Wh)";
                    break;
                case CycleColumns.CHARGE_TIME:
                    result = "充电时间(HH:min:ss)";
                    break;
                case CycleColumns.DISCHARGE_TIME:
                    result = "放电时间(HH:min:ss)";
                    break;
                case CycleColumns.TEST_TIME:
                    result = "循环开始时间";
                    break;
                case CycleColumns.CREATE_BY:
                    result = "创建者";
                    break;
                case CycleColumns.CREATE_TIME:
                    result = "创建时间";
                    break;
                case CycleColumns.LAST_UPDATE_BY:
                    result = "更新者";
                    break;
                case CycleColumns.LAST_UPDATE_TIME:
                    result = "更新时间";
                    break;
                case CycleColumns.DEL_FLAG:
                    result = "删除标识";
                    break;
                case CycleColumns.CHARGE_TWO_MIN:
                    result = "充电温度T2min";
                    break;
                case CycleColumns.DISCHARGE_TWO_MIN:
                    result = "放电温度T2min";
                    break;
                case CycleColumns.CHARGE_THREE_MIN:
                    result = "充电温度T3min";
                    break;
                case CycleColumns.DISCHARGE_THREE_MIN:
                    result = "放电温度T3min";
                    break;
                case CycleColumns.CHARGE_FOUR_MIN:
                    result = "充电温度T4min";
                    break;
                case CycleColumns.DISCHARGE_FOUR_MIN:
                    result = "放电温度T4min";
                    break;
                case CycleColumns.CHARGE_ONE_MIN:
                    result = "充电温度T1min";
                    break;
                case CycleColumns.DISCHARGE_ONE_MIN:
                    result = "放电温度T1min";
                    break;
                case CycleColumns.CHARGE_TWO_MAX:
                    result = "充电温度T2max";
                    break;
                case CycleColumns.DISCHARGE_TWO_MAX:
                    result = "放电温度T2max";
                    break;
                case CycleColumns.CHARGE_THREE_MAX:
                    result = "充电温度T3max";
                    break;
                case CycleColumns.DISCHARGE_THREE_MAX:
                    result = "放电温度T3max";
                    break;
                case CycleColumns.CHARGE_FOUR_MAX:
                    result = "充电温度T4max";
                    break;
                case CycleColumns.DISCHARGE_FOUR_MAX:
                    result = "放电温度T4max";
                    break;
                case CycleColumns.CHARGE_ONE_MAX:
                    result = "充电温度T1max";
                    break;
                case CycleColumns.DISCHARGE_ONE_MAX:
                    result = "放电温度T1max";
                    break;
                case CycleColumns.DISCHARGE_RESET_VOLTAGE:
                    result = "放电前静置状态末端电压";
                    break;
                case CycleColumns.DISCHARGE_ONE_VOLTAGE:
                    result = "放电第一个电压";
                    break;
                case CycleColumns.EXPANSIBILITY_MAX:
                    result = "膨胀力最大值";
                    break;
                case CycleColumns.EXPANSIBILITY_MIN:
                    result = "膨胀力最小值";
                    break;
                case CycleColumns.CHARGE_SOC_VOLTAGE:
                    result = "充电至40%SOC电压";
                    break;
                case CycleColumns.DISCHARGE_SOC_VOLTAGE:
                    result = "放电至40%SOC电压";
                    break;
                case CycleColumns.CHARGE_RESET_VOLTAGE:
                    result = "充电前静置状态末端电压";
                    break;
                case CycleColumns.CHARGE_END_VOLTAGE:
                    result = "充电末端电压";
                    break;
                case CycleColumns.DISCHARGE_END_VOLTAGE:
                    result = "放电末端电压";
                    break;
                case CycleColumns.DISCHARGE_ONE_ELE:
                    result = "放电第一个电流";
                    break;
                case CycleColumns.DISCHARGE_ONE_POWER:
                    result = "放电第一个功率";
                    break;
                case CycleColumns.CC_CHARGE_VOLTAGE:
                    result = "CC充入容量";
                    break;
                case CycleColumns.CC_CHARGE_RATE:
                    result = "CC充入比";
                    break;
                case CycleColumns.ASSIST_TEMPERATURE:
                    result = "辅助温度JSON";
                    break;
                case CycleColumns.BASE_INFO_ID:
                    result = "测试信息层id";
                    break;
                // Values without a case fall through here and keep the empty string set above, so
                // callers get "" rather than an exception.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 按列取注释
        /// </summary>
        /// <param name="column">列</param>
        /// <returns></returns>
        private string GetColumnComment(RecordColumns column)
        {
            // Same pattern for the record-layer columns: one fixed label per listed value, empty
            // string otherwise.
            string result = string.Empty;
            switch (column)
            {
                case RecordColumns.ID:
                    result = "主键ID";
                    break;
                case RecordColumns.CREATE_BY:
                    result = "创建者";
                    break;
                case RecordColumns.CREATE_TIME:
                    result = "创建时间";
                    break;
                case RecordColumns.LAST_UPDATE_BY:
                    result = "更新者";
                    break;
                case RecordColumns.LAST_UPDATE_TIME:
                    result = "更新时间";
                    break;
                case RecordColumns.DEL_FLAG:
                    result = "删除标识";
                    break;
                case RecordColumns.RECORD_NUMBER:
                    result = "记录号";
                    break;
                case RecordColumns.ABSOLUTE_TIME:
                    result = "绝对时间,格式:yyyy-MM-dd HH:mm:ss.SSS";
                    break;
                case RecordColumns.ACTUAL_VOLTAGE:
                    result = "实际电压(V)";
                    break;
                case RecordColumns.SET_VOLTAGE:
                    result = "设定电压(V)";
                    break;
                case RecordColumns.ACTUAL_CURRENT:
                    result = "实际电流(A)";
                    break;
                case RecordColumns.SET_CURRENT:
                    result = "设定电流(A)";
                    break;
                case RecordColumns.ACTUAL_POWER:
                    result = "实际功率(W)";
                    break;
                case RecordColumns.SET_POWER:
                    result = "设定功率(W)";
                    break;
                case RecordColumns.TEMPERATURE_ONE:
                    result = "温度1(℃)";
                    break;
                case RecordColumns.TEMPERATURE_TWO:
                    result = "温度2(℃)";
                    break;
                case RecordColumns.TEMPERATURE_THREE:
                    result = "温度3(℃)";
                    break;
                case RecordColumns.TEMPERATURE_FOUR:
                    result = "温度4(℃)";
                    break;
                case RecordColumns.CAPACITY:
                    result = "容量(Ah)";
                    break;
                case RecordColumns.ENERGY:
                    result = "能量(Wh)";
                    break;
                case RecordColumns.RELATIVE_TIME:
                    result = "相对时间(HH:mm.ss.SSS)";
                    break;
                case RecordColumns.STEP_NUM:
                    result = "步次";
                    break;
                case RecordColumns.CIRCLE_NUMBER:
                    result = "循环序号";
                    break;
                case RecordColumns.MEDIAN_MACHINERECORD_NUMBER:
                    result = "中位机记录号";
                    break;
                case RecordColumns.TOTAL_CHARGE_CAPACITY:
                    result = "累计充电容量(Ah)";
                    break;
                case RecordColumns.TOTAL_DISCHARGE_CAPACITY:
                    result = "累计放电容量(Ah)";
                    break;
                case RecordColumns.TOTAL_CHARGE_ENERGY:
                    result = "累计充电能量(Wh)";
                    break;
                case RecordColumns.TOTAL_DISCHARGE_ENERGY:
                    result = "累计放电能量(Wh)";
                    break;
                case RecordColumns.BATTERY_MAX_TEMPERATURE:
                    result = "电池最高温度(℃)";
                    break;
                case RecordColumns.BATTERY_MIN_TEMPERATURE:
                    result = "电池最低温度(℃)";
                    break;
                case RecordColumns.BATTERY_AVE_TEMPERATURE:
                    result = "电池平均温度(℃)";
                    break;
                case RecordColumns.ASSIST_TEMPERATURE:
                    result = "辅助温度JSON";
                    break;
                case RecordColumns.PRESSURE_DATA:
                    result = "压力数据(N)";
                    break;
                case RecordColumns.DQ_DV:
                    result = "DQ/DV";
                    break;
                case RecordColumns.BASE_INFO_ID:
                    result = "测试信息层id";
                    break;
                case RecordColumns.STEP_TYPE:
                    result = "工步类型";
                    break;
                case RecordColumns.ASSIST_PRESSURE_AVG:
                    result = "平均辅助电压(V)";
                    break;
                case RecordColumns.ASSIST_VOLTAGE:
                    result = "辅助电压JSON";
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 按列取注释
        /// </summary>
        /// <param name="column">列</param>
        /// <returns></returns>
        private string GetColumnComment(StepColumns column)
        {
            // Same pattern for the step-layer columns: one fixed label per listed value, empty
            // string otherwise.
            string result = string.Empty;
            switch (column)
            {
                case StepColumns.ID:
                    result = "主键ID";
                    break;
                case StepColumns.CREATE_BY:
                    result = "创建者";
                    break;
                case StepColumns.CREATE_TIME:
                    result = "创建时间";
                    break;
                case StepColumns.LAST_UPDATE_BY:
                    result = "更新者";
                    break;
                case StepColumns.LAST_UPDATE_TIME:
                    result = "更新时间";
                    break;
                case StepColumns.DEL_FLAG:
                    result = "删除标识";
                    break;
                case StepColumns.CIRCLE_NUMBER:
                    result = "循环序号";
                    break;
                case StepColumns.STEP_NUMBER:
                    result = "工步号";
                    break;
                case StepColumns.STEP_ORDER_NUMBER:
                    result = "工步序号";
                    break;
                case StepColumns.STEP_TYPE:
                    result = "工步类型";
                    break;
                case StepColumns.STEP_TIME:
                    result = "工步时间(h:min:s.SSS)";
                    break;
                case StepColumns.START_TIME:
                    result = "起始绝对时间(yyyy-MM-dd h:min:s.SSS)";
                    break;
                case StepColumns.END_TIME:
                    result = "结束绝对时间(yyyy-MM-dd h:min:s.SSS)";
                    break;
                case StepColumns.CAPACITY:
                    result = "容量(Ah)";
                    break;
                case StepColumns.CHARGE_CAPACITY:
                    result = "充电容量(Ah)";
                    break;
                case StepColumns.DISCHARGE_CAPACITY:
                    result = "放电容量(Ah)";
                    break;
                case StepColumns.CLEAN_CAPACITY:
                    result = "净放电容量(Ah)";
                    break;
                case StepColumns.ENERGY:
                    result = "能量(Wh)";
                    break;
                case StepColumns.CHARGE_ENERGY:
                    result = "充电能量(Wh)";
                    break;
                case StepColumns.DISCHARGE_ENERGY:
                    result = "放电能量(Wh)";
                    break;
                case StepColumns.CLEAN_ENERGY:
                    result = "净放电能量(Wh)";
                    break;
                case StepColumns.START_VOLTAGE:
                    result = "起始电压(V)";
                    break;
                case StepColumns.CHARGE_START_VOLTAGE:
                    result = "充电平台电压";
                    break;
                case StepColumns.DISCHARGE_START_VOLTAGE:
                    result = "放电平台电压";
                    break;
                case StepColumns.END_VOLTAGE:
                    result = "结束电压(V)";
                    break;
                case StepColumns.START_ELECTRICITY:
                    result = "起始电流(mA)";
                    break;
                case StepColumns.END_ELECTRICITY:
                    result = "结束电流(mA)";
                    break;
                case StepColumns.DCIR:
                    result = "DCIR(mΩ)";
                    break;
                case StepColumns.EXPANSIBILITY_MAX:
                    result = "膨胀力最大值";
                    break;
                case StepColumns.EXPANSIBILITY_MIN:
                    result = "膨胀力最小值";
                    break;
                case StepColumns.BASE_INFO_ID:
                    result = "测试信息层id";
                    break;
                case StepColumns.SET_VOLTAGE:
                    result = "设定电压(V)";
                    break;
                case StepColumns.SET_CURRENT:
                    result = "设定电流(A)";
                    break;
                case StepColumns.END_POWER:
                    result = "结束功率";
                    break;
                case StepColumns.SET_POWER:
                    result = "设定功率(W)";
                    break;
                case StepColumns.START_TEMPERATURE_ONE:
                    result = "T1起始温度";
                    break;
                case StepColumns.END_TEMPERATURE_ONE:
                    result = "T1结束温度";
                    break;
                case StepColumns.START_TEMPERATURE_TWO:
                    result = "T2起始温度";
                    break;
                case StepColumns.END_TEMPERATURE_TWO:
                    result = "T2结束温度";
                    break;
                case StepColumns.START_TEMPERATURE_THREE:
                    result = "T3起始温度";
                    break;
                case StepColumns.END_TEMPERATURE_THREE:
                    result = "T3结束温度";
                    break;
                case StepColumns.START_TEMPERATURE_FOUR:
                    result = "T4起始温度";
                    break;
                case StepColumns.END_TEMPERATURE_FOUR:
                    result = "T4结束温度";
                    break;
                case StepColumns.ASSIST_TEMPERATURE:
                    result = "辅助温度JSON";
                    break;
                case StepColumns.ASSIST_VOLTAGE:
                    result = "辅助电压JSON";
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 按列取注释
        /// </summary>
        /// <param name="column">列</param>
        /// <returns></returns>
        private string GetColumnComment(LogColumns column)
        {
            // Same pattern for the log columns: one fixed label per listed value, empty string
            // otherwise.
            string result = string.Empty;
            switch (column)
            {
                case LogColumns.ID:
                    result = "主键ID";
                    break;
                case LogColumns.CREATE_BY:
                    result = "创建者";
                    break;
                case LogColumns.CREATE_TIME:
                    result = "创建时间";
                    break;
                case LogColumns.LAST_UPDATE_BY:
                    result = "更新者";
                    break;
                case LogColumns.LAST_UPDATE_TIME:
                    result = "更新时间";
                    break;
                case LogColumns.DEL_FLAG:
                    result = "删除标识";
                    break;
                case LogColumns.SEQUENCE_NUMBER:
                    result = "序号";
                    break;
                case LogColumns.CIRCLE_NUMBER:
                    result = "循环步骤号";
                    break;
                case LogColumns.STEP_NUM:
                    result = "步次";
                    break;
                case LogColumns.RECORD_NUMBER:
                    result = "记录号";
                    break;
                case LogColumns.STEP_TYPE:
                    result = "工步类型";
                    break;
                case LogColumns.DONE_DATE:
                    result = "日期(yyyy-MM-dd HH:mm:ss.SSS)";
                    break;
                case LogColumns.DONE_CONTENT:
                    result = "内容";
                    break;
                case LogColumns.BASE_INFO_ID:
                    result = "测试信息层id";
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 按照编号获取名称
        /// </summary>
        /// <param name="tableType">编号</param>
        /// <returns></returns>
        public static string Text(TableType tableType)
        {
            // Static, so it needs no instance or connection state; it returns the localized
            // resource text for the table kind, or the empty string for any TableType value not
            // listed.
            string text = string.Empty;
            switch (tableType)
            {
                case TableType.Cycle:
                    text = Resource.cycleLayer;
                    break;
                case TableType.Step:
                    text = Resource.stepLayer;
                    break;
                case TableType.Record:
                    text = Resource.recordLayer;
                    break;
                case TableType.Log:
                    text = Resource.log;
                    break;
                case TableType.TestInfo:
                    text = Resource.testInfo;
                    break;
                default:
                    break;
            }
            return text;
        }

        /// <summary>
        /// 执行不带参数的增删改SQL语句或存储过程
        /// </summary>
        /// <param name="sql">SQL语句或存储过程</param>
        /// <param name="count"></param>
        /// <param name="parameters"></param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string sql, int count = 0, OracleParameter[] parameters = null)
        {
            try
            {
                // The five connection fields are read on every call, so changing them affects the
                // next call; sql, count and parameters are passed through unchanged.
                return OracleHelper.ExecuteNonQuery(_oracleStrIP, _oracleStrUserName, _oracleStrPwd, _oracleStrPort, _oracleStrServiceName, sql, count, parameters);
            }
            catch (Exception ex)
            {
                // Any exception is logged in full and turned into -2, which the single-row insert
                // and update methods treat as failure and retry on.
                LogFile.LogErr(ex.ToString());
                return -2;
            }
        }

        /// <summary>
        /// 批量执行SQL命令
        /// </summary>
        /// <param name="sqls"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(List<string> sqls)
        {
            try
            {
                // The list is copied into an array and sent with a null parameter set; a null list
                // throws inside the try and so also yields -2.
                return OracleHelper.ExecuteNonQuery(_oracleStrIP, _oracleStrUserName, _oracleStrPwd, _oracleStrPort, _oracleStrServiceName, sqls.ToArray(), null);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return -2;
            }
        }

        /// <summary>
        /// 执行一条查询SQL语句并以DataView形式返回
        /// </summary>
        /// <param name="sql">查询SQL语句</param>
        /// <returns>返回DataView,异常时返回NULL</returns>
        public DataView Execute(string sql)
        {
            try
            {
                return OracleHelper.Execute(_oracleStrIP, _oracleStrUserName, _oracleStrPwd, _oracleStrPort, _oracleStrServiceName, sql);
            }
            catch (Exception ex)
            {
                // Failures come back as null, so callers must check for null before using the
                // view.
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 查看指定表是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool TableExist(string tableName, string owner)
        {
            try
            {
                // This helper takes the port before the user name, unlike the OracleHelper calls
                // above; keep that order when changing the arguments.
                return Common.Oracle.TableExist(_oracleStrIP, _oracleStrPort, _oracleStrUserName, _oracleStrPwd, _oracleStrServiceName, tableName, owner);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // A failed check reports false, the same as a table that does not exist, so
                // callers cannot tell the two cases apart.
                return false;
            }
        }

        /// <summary>
        ///     批量记录插入
        /// </summary>
        /// <param name="rows">各列的值</param>
        /// <param name="tableName">表名</param>
        /// <param name="dbName">数据库名称，Oracle数据库为空</param>
        /// <param name="tableType">表程</param>
        /// <param name="hCStartData">通道数据</param>
        /// <param name="start">起始索引</param>
        /// <param name="end">终止索引</param>
        /// <returns>成功返回true</returns>
        private bool InsertData(List<Dictionary<string, string>> rows, string tableName, string dbName, TableType tableType, HCStartData hCStartData, int start, int end)
        {
            try
            {
                // One queue entry carries the table, the table kind, the channel data and the
                // start and end indexes together with the SQL and its values.
                var insert = new InsertSql
                {
                    DBname = dbName,
                    TableName = tableName,
                    tableType = tableType,
                    hCStartData = hCStartData,
                    Start = start,
                    End = end
                };
                // DBType is set after the initializer, so every queued entry is marked Oracle
                // whatever dbName holds.
                insert.DBType = DataBaseType.Oracle;
                // An empty batch returns false before anything is queued, and the InsertSql built
                // above is simply dropped.
                if (rows.Count == 0)
                {
                    return false;
                }
                // The first row's keys fix the column list and its order for the whole batch; keys
                // that appear only in later rows are ignored.
                var columns = rows.First().Keys.ToList();
                var dicParams = new Dictionary<string, List<object>>();
                // Rows are transposed into one list per column, each holding one value per row in
                // row order; e.g. rows {A:"5",B:"x"} and {A:"7"} with A a number column give
                // A:[5,7] and B:["x",null].
                foreach (var column in columns)
                {
                    if (!dicParams.ContainsKey(column))
                    {
                        dicParams[column] = new List<object>();
                    }
                    foreach (var row in rows)
                    {
                        // The "0" start value does not survive a missing key: TryGetValue sets
                        // value to null when the key is absent, and the branches below then turn
                        // it into 0, DateTime.MinValue or a stored null.
                        string value = "0";
                        if (!row.TryGetValue(column, out value))
                        {
                            if (DateColumns.Contains(column))
                            {
                                // A missing date cell gets DateTime.MinValue as text, which the
                                // date branch below parses back into DateTime.MinValue.
                                value = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        // Number columns are parsed as long; text that is not a whole number, such
                        // as "1.5", "abc" or null, becomes 0 instead of failing the batch.
                        if (NumberColumns.Contains(column))
                        {
                            long number = 0;
                            long.TryParse(value, out number);
                            dicParams[column].Add(number);
                        }
                        else if (DateColumns.Contains(column))
                        {
                            // Date text that DateTime.TryParse rejects becomes DateTime.MinValue,
                            // so a bad date is stored as that value rather than aborting the
                            // insert.
                            var time = DateTime.MinValue;
                            DateTime.TryParse(value, out time);
                            dicParams[column].Add(time);
                        }
                        else
                        {
                            // All other columns keep the raw string, including null for a missing
                            // cell.
                            dicParams[column].Add(value);
                        }
                    }
                }
                // The statement names each placeholder after its column, so the keys of DicParams
                // and the placeholders in ParamSql are the same strings.
                var paramSql = GetSingleInsertParamSql(columns, tableName, dbName);
                insert.ParamSql = paramSql;
                insert.DicParams = dicParams;
                // Back-pressure: the caller sleeps in 100 ms steps until the shared queue holds 50
                // or fewer entries, so a slow drain blocks the producing thread instead of letting
                // the queue grow without bound.
                while (true)
                {
                    // The lock is held only for the count check and released before sleeping, so
                    // other threads can enqueue or dequeue meanwhile; because the check and the
                    // enqueue take the lock separately, several callers can pass the check
                    // together and the queue may briefly hold more than 51 entries.
                    lock (_insertSyncLock)
                    {
                        if (_insertSqls.Count <= 50)
                        {
                            break;
                        }
                    }
                    Thread.Sleep(100);
                }
                lock (_insertSyncLock)
                {
                    // EnQueueTime is set in the same lock, right after the entry is added.
                    _insertSqls.Enqueue(insert);
                    insert.EnQueueTime = DateTime.Now;
                }
                // True only means the batch was queued; this method itself writes nothing to the
                // database.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 单条记录插入 
        /// </summary>
        /// <param name="row">各列的值</param>
        /// <param name="tableName">表名</param>
        /// <param name="dbName">数据库名称，Oracle数据库为空</param>
        /// <param name="tableType">表程</param>
        /// <param name="hCStartData">通道数据</param>
        /// <returns>成功返回true</returns>
        private bool InsertData(Dictionary<string, string> row, string tableName, string dbName, TableType tableType, HCStartData hCStartData)
        {
            try
            {
                // The builder adds "INSERT " itself because GetSingleInsertSql returns text that
                // starts at "INTO".
                var sql = new StringBuilder();
                sql.Append("INSERT ");
                sql.AppendLine(GetSingleInsertSql(row, tableName, dbName));
                var sqlText = sql.ToString();
                sql.Clear();
                int result = -2;
                // Retries run back to back with no delay between attempts.
                for (int i = 0; i < 10; i++)
                {
                    result = ExecuteNonQuery(sqlText);
                    if (result != -2)
                    {
                        break;
                    }
                }
                // Returns false when all 10 attempts failed or when building the statement threw.
                return result != -2;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 单条记录更新
        /// </summary>
        /// <param name="row">各列的值</param>
        /// <param name="keyRow">键值</param>
        /// <param name="tableName">表名</param>
        /// <param name="dbName">数据库名称，Oracle数据库为空</param>
        /// <param name="tableType">表程</param>
        /// <param name="hCStartData">通道数据</param>
        /// <returns>成功返回true</returns>
        private bool UpdataData(Dictionary<string, string> row, Dictionary<string, string> keyRow, string tableName, string dbName, TableType tableType, HCStartData hCStartData)
        {
            try
            {
                var sql = new StringBuilder();
                // Building the statement can throw, e.g. on a date value shorter than 19
                // characters or null, which skips the retries and returns false from the catch
                // below.
                sql.AppendLine(GetSingleUpdateSql(row, keyRow, tableName, dbName));
                var sqlText = sql.ToString();
                sql.Clear();
                // Same retry rule as the single insert: up to 10 tries, stopping on any result
                // other than -2, and returning false when all attempts failed.
                int result = -2;
                for (int i = 0; i < 10; i++)
                {
                    result = ExecuteNonQuery(sqlText);
                    if (result != -2)
                    {
                        break;
                    }
                }
                return result != -2;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 单挑数据插入SQL语句生成
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="tableName"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        private string GetSingleInsertSql(Dictionary<string, string> columns, string tableName, string dbName)
        {
            var sbSql = new StringBuilder();
            if (string.IsNullOrEmpty(dbName))
            {
                // With no dbName only the quoted table name is used; otherwise the name is
                // qualified as "dbName"."tableName".
                sbSql.Append("INTO \"" + tableName + "\" (");
            }
            else
            {
                sbSql.Append("INTO \"" + dbName + "\".\"" + tableName + "\" (");
            }
            var sbColumns = new StringBuilder();
            // The dictionary is enumerated twice, once for names and once for values; both passes
            // see the same order because it is not changed between them.
            foreach (var col in columns)
            {
                // Double-quoted identifiers are case-sensitive in Oracle, so keys must match the
                // stored column names exactly.
                sbColumns.Append("\"" + col.Key + "\",");
            }
            sbSql.Append(sbColumns.ToString().TrimEnd(','));
            sbSql.Append(") values (");
            var sbValue = new StringBuilder();
            foreach (var val in columns)
            {
                if (DateColumns.Contains(val.Key))
                {
                    // Date values keep only their first 19 characters, so text shaped like
                    // yyyy-MM-dd HH:mm:ss.SSS loses its milliseconds before to_date; shorter text
                    // throws ArgumentOutOfRangeException and null throws NullReferenceException.
                    sbValue.Append("to_date('" + EscapeSqlValue(val.Value.Substring(0, 19)) + "','yyyy-mm-dd hh24:mi:ss'),");
                }
                else
                {
                    // Every non-date value, numbers included, is sent as a quoted string literal
                    // with quotes doubled, leaving conversion to the column type to Oracle; e.g.
                    // {ID:"1",NOTE:"it's"} on table T gives INTO "T" ("ID","NOTE") values
                    // ('1','it''s') .
                    sbValue.Append("'" + EscapeSqlValue(val.Value) + "',");
                }
            }
            sbSql.Append(sbValue.ToString().TrimEnd(','));
            sbSql.Append(") ");
            return sbSql.ToString();
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes the empty string, which Oracle treats as NULL once wrapped in quotes;
            // each single quote is doubled, so it's becomes it''s inside the literal.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// 参数化单条插入Oracle
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="tableName"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        private string GetSingleInsertParamSql(List<string> columns, string tableName, string dbName)
        {
            var sbSql = new StringBuilder();
            if (string.IsNullOrEmpty(dbName))
            {
                // Unlike GetSingleInsertSql, this builder writes the INSERT keyword itself.
                sbSql.Append("INSERT INTO \"" + tableName + "\" (");
            }
            else
            {
                sbSql.Append("INSERT INTO \"" + dbName + "\".\"" + tableName + "\" (");
            }
            var sbColumns = new StringBuilder();
            foreach (var col in columns)
            {
                sbColumns.Append("\"" + col + "\",");
            }
            sbSql.Append(sbColumns.ToString().TrimEnd(','));
            sbSql.Append(") values (");
            var sbValue = new StringBuilder();
            foreach (var val in columns)
            {
                // Placeholders are the unquoted column names prefixed with a colon; e.g. columns
                // [ID, STEP_NUM] on table T give INSERT INTO "T" ("ID","STEP_NUM") values
                // (:ID,:STEP_NUM) , and an empty list gives () values () .
                sbValue.Append(":" + val + ",");
            }
            sbSql.Append(sbValue.ToString().TrimEnd(','));
            sbSql.Append(") ");
            return sbSql.ToString();
        }

        /// <summary>
        /// 单挑数据更新SQL语句生成
        /// </summary>
        /// <param name="columns">column-value列对</param>
        /// <param name="keyColumns"></param>
        /// <param name="tableName"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        private string GetSingleUpdateSql(Dictionary<string, string> columns, Dictionary<string, string> keyColumns, string tableName, string dbName)
        {
            var sbSql = new StringBuilder();
            if (string.IsNullOrEmpty(dbName))
            {
                // The table name is quoted and optionally qualified by dbName, the same way as in
                // the insert builders.
                sbSql.Append("UPDATE \"" + tableName + "\" SET ");
            }
            else
            {
                sbSql.Append("UPDATE \"" + dbName + "\".\"" + tableName + "\" SET ");
            }
            var sbValue = new StringBuilder();
            // Each column becomes "COL"=value, using the same date truncation and quote doubling
            // as the insert builder.
            foreach (var col in columns)
            {
                sbValue.Append("\"" + col.Key + "\"=");
                if (DateColumns.Contains(col.Key))
                {
                    sbValue.Append("to_date('" + EscapeSqlValue(col.Value.Substring(0, 19)) + "','yyyy-mm-dd hh24:mi:ss'),");
                }
                else
                {
                    sbValue.Append("'" + EscapeSqlValue(col.Value) + "',");
                }
            }
            sbSql.Append(sbValue.ToString().TrimEnd(','));
            sbSql.Append(" where ");
            var sbKeyValue = new StringBuilder();
            var keys = keyColumns.Keys.ToList();
            // Key terms are joined with AND and each ends in a space; e.g. columns {V:"1"} and
            // keys {ID:"9"} on T give UPDATE "T" SET "V"='1' where "ID"='9' .
            for (int i = 0; i < keys.Count; i++)
            {
                string key = keys[i];
                sbKeyValue.Append("\"" + key + "\"=");
                if (DateColumns.Contains(key))
                {
                    sbKeyValue.Append("to_date('" + EscapeSqlValue(keyColumns[key].Substring(0, 19)) + "','yyyy-mm-dd hh24:mi:ss') ");
                }
                else
                {
                    sbKeyValue.Append("'" + EscapeSqlValue(keyColumns[key]) + "' ");
                }
                // AND is added after every key but the last; with no keys at all the statement
                // ends in a bare where, the database rejects it, ExecuteNonQuery returns -2 and
                // UpdataData fails after its retries.
                if (i < keys.Count - 1)
                {
                    sbKeyValue.Append("AND ");
                }
            }
            sbSql.Append(sbKeyValue.ToString().TrimEnd(','));
            return sbSql.ToString();
        }

        /// <summary>
        /// 获取新同检测数据
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        private HCStartData GetHCStartData(Channel chl)
        {
            try
            {
                var result = new HCStartData();
                // Channel values are joined into the text as plain numbers; the query runs on
                // MySQL (hence limit 1) at the channel's SvrIP and matches only rows still flagged
                // uploaded = 0.
                string sql = "select * from hc_Start where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + chl.TestID + " and uploaded = 0 order by test_id desc limit 1";
                var dv = MySqlHelper.Execute(chl.SvrIP, sql, false);
                // No matching row, or a query that returns null, gives null, and so does any
                // exception below; callers must treat null as nothing to upload.
                if (dv == null || dv.Count == 0)
                {
                    return null;
                }
                // Every field is read from row 0 by column name through the Sql parse helpers.
                result.DevUid = Sql.ParseUInt16(dv, 0, "dev_uid");
                result.UnitID = Sql.ParseByte(dv, 0, "unit_id");
                result.ChlID = Sql.ParseInt32(dv, 0, "chl_id");
                result.TestID = Sql.ParseUInt32(dv, 0, "test_id");
                result.ItemID = Sql.ParseStr(dv, 0, "itemId");
                result.ApplyID = Sql.ParseStr(dv, 0, "applyId");
                result.BarCode = Sql.ParseStr(dv, 0, "barcode");
                result.EquipmentCode = Sql.ParseStr(dv,0,"equipmentCode");
                result.EleEquipmentCode = Sql.ParseStr(dv, 0, "eleEquipmentCode");
                // CreateTime is stored as text with hyphens in the time part (HH-mm-ss), not
                // colons.
                result.CreateTime = Sql.ParseDateTime(dv, 0, "actTime").ToString("yyyy-MM-dd HH-mm-ss");
                result.BaseInfoID = Sql.ParseStr(dv, 0, "baseinfo_id");
                result.TestDataFilePath = Sql.ParseStr(dv, 0, "testDataFilePath");
                result.SubID = Sql.ParseStr(dv, 0, "sub_id");
                result.BillID = Sql.ParseStr(dv, 0, "bill_id");
                result.FlowNo = Sql.ParseStr(dv, 0, "flow_no");

                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 新同步数据完成
        /// </summary>
        /// <param name="hcData">要完成的数据</param>
        private void SetHCStartDataFinish(HCStartData hcData)
        {
            try
            {
                string sql = "update hc_Start set uploaded = 1 where dev_uid = " + hcData.DevUid + " and unit_id = " + hcData.UnitID + " and chl_id = " + hcData.ChlID + " and test_id = " + hcData.TestID;
                MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
                // The completion message goes to both the log file and SendTip at Info level, and
                // only after the update call returned without throwing.
                string log = "HC 通道" + hcData.DevUnitChlTestToString() + "已完成全部数据上传";
                LogFile.LogHit(log);
                SendTip(log, Leaver.Info);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the method returns nothing, so callers cannot
                // tell whether the row was flagged.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除指定通道数据
        /// </summary>
        /// <param name="chl"></param>
        private void DelHCStartData(Channel chl)
        {
            try
            {
                // The device filter here uses chl.DevUid, as GetHCStartData matches dev_uid
                // against chl.DevUid.
                string sql = "delete from hc_Start where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + chl.TestID;
                MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
