/*
 * Declares the shared types and helpers of UpChlData's upload work: enums naming the six result
 * table kinds, the two database kinds and each table's columns, plus the table-name strings.
 * HCStartData holds one channel test's identity and upload progress. An InsertSql batch points
 * back to its HCStartData, names its table kind and target table, and carries literal statements,
 * a parameterized statement with value lists, or both. SendTip routes messages to Tip subscribers
 * or, when there are none, to the log file. GetLogEvent turns a device log entry into display text
 * by choosing a lookup table from the entry's protocol version.
 */
using Common;
using Common.Ndc;
using Common.Resource;
using static Common.SystemSet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BTS.Manual.HC
{
    /// <summary>
    /// 获取信息
    /// </summary>
    public partial class UpChlData
    {
        /// <summary>
        /// Values run from 0 (Cycle) to 5 (TestInfo); InsertSql.tableType records which of these
        /// tables a batch belongs to.
        /// </summary>
        public enum TableType
        {
            Cycle = 0,
            Step,
            Record,
            StepInfo,
            Log,
            TestInfo
        }

        /// <summary>
        /// InsertSql.DBType tells which of these two stores a batch is meant for.
        /// </summary>
        public enum DataBaseType
        {
            Oracle = 0,
            InfluxDb,

        }
        /// <summary>
        /// 工步列名
        /// </summary>
        public enum StepColumns
        {
            /// <summary>
            /// Every column enum in this file starts with UNDEFINE = 0, so default(StepColumns) is
            /// UNDEFINE and the first real column, ID, is 1.
            /// </summary>
            UNDEFINE = 0,
            ID,
            CREATE_BY,
            CREATE_TIME,
            LAST_UPDATE_BY,
            LAST_UPDATE_TIME,
            DEL_FLAG,
            CIRCLE_NUMBER,
            STEP_NUMBER,
            STEP_ORDER_NUMBER,
            STEP_TYPE,
            STEP_TIME,
            START_TIME,
            END_TIME,
            CAPACITY,
            CHARGE_CAPACITY,
            DISCHARGE_CAPACITY,
            CLEAN_CAPACITY,
            ENERGY,
            CHARGE_ENERGY,
            DISCHARGE_ENERGY,
            CLEAN_ENERGY,
            START_VOLTAGE,
            CHARGE_START_VOLTAGE,
            DISCHARGE_START_VOLTAGE,
            END_VOLTAGE,
            START_ELECTRICITY,
            END_ELECTRICITY,
            DCIR,
            EXPANSIBILITY_MAX,
            EXPANSIBILITY_MIN,
            BASE_INFO_ID,
            SET_VOLTAGE,
            SET_CURRENT,
            END_POWER,
            SET_POWER,
            START_TEMPERATURE_ONE,
            END_TEMPERATURE_ONE,
            START_TEMPERATURE_TWO,
            END_TEMPERATURE_TWO,
            START_TEMPERATURE_THREE,
            END_TEMPERATURE_THREE,
            START_TEMPERATURE_FOUR,
            END_TEMPERATURE_FOUR,
            ASSIST_TEMPERATURE,
            ASSIST_VOLTAGE,

        }
        /// <summary>
        /// 循环开始结表头
        /// </summary>
        public enum CycleColumns
        {
            UNDEFINE = 0,
            ID,
            CIRCLE_NUMBER,
            CHARGE_CAPACITY,
            DISCHARGE_CAPACITY,
            CHARGE_ENERGY,
            DISCHARGE_ENERGY,
            CHARGE_TIME,
            DISCHARGE_TIME,
            TEST_TIME,
            CREATE_BY,
            CREATE_TIME,
            LAST_UPDATE_BY,
            LAST_UPDATE_TIME,
            DEL_FLAG,
            CHARGE_TWO_MIN,
            DISCHARGE_TWO_MIN,
            CHARGE_THREE_MIN,
            DISCHARGE_THREE_MIN,
            CHARGE_FOUR_MIN,
            DISCHARGE_FOUR_MIN,
            CHARGE_ONE_MIN,
            DISCHARGE_ONE_MIN,
            CHARGE_TWO_MAX,
            DISCHARGE_TWO_MAX,
            CHARGE_THREE_MAX,
            DISCHARGE_THREE_MAX,
            CHARGE_FOUR_MAX,
            DISCHARGE_FOUR_MAX,
            CHARGE_ONE_MAX,
            DISCHARGE_ONE_MAX,
            DISCHARGE_RESET_VOLTAGE,
            DISCHARGE_ONE_VOLTAGE,
            EXPANSIBILITY_MAX,
            EXPANSIBILITY_MIN,
            CHARGE_SOC_VOLTAGE,
            DISCHARGE_SOC_VOLTAGE,
            CHARGE_RESET_VOLTAGE,
            CHARGE_END_VOLTAGE,
            DISCHARGE_END_VOLTAGE,
            DISCHARGE_ONE_ELE,
            DISCHARGE_ONE_POWER,
            CC_CHARGE_VOLTAGE,
            CC_CHARGE_RATE,
            ASSIST_TEMPERATURE,
            BASE_INFO_ID
        }

        /// <summary>
        /// 记录结表头
        /// </summary>
        public enum RecordColumns
        {
            /// <summary>
            /// As in the other column enums, members count up from UNDEFINE = 0, so inserting a
            /// member shifts the numbers of every member after it.
            /// </summary>
            UNDEFINE = 0,
            ID,
            CREATE_BY,
            CREATE_TIME,
            LAST_UPDATE_BY,
            LAST_UPDATE_TIME,
            DEL_FLAG,
            RECORD_NUMBER,
            ABSOLUTE_TIME,
            ACTUAL_VOLTAGE,
            SET_VOLTAGE,
            ACTUAL_CURRENT,
            SET_CURRENT,
            ACTUAL_POWER,
            SET_POWER,
            TEMPERATURE_ONE,
            TEMPERATURE_TWO,
            TEMPERATURE_THREE,
            TEMPERATURE_FOUR,
            CAPACITY,
            ENERGY,
            RELATIVE_TIME,
            STEP_NUM,
            CIRCLE_NUMBER,
            MEDIAN_MACHINERECORD_NUMBER,
            TOTAL_CHARGE_CAPACITY,
            TOTAL_DISCHARGE_CAPACITY,
            TOTAL_CHARGE_ENERGY,
            TOTAL_DISCHARGE_ENERGY,
            BATTERY_MAX_TEMPERATURE,
            BATTERY_MIN_TEMPERATURE,
            BATTERY_AVE_TEMPERATURE,
            ASSIST_TEMPERATURE,
            PRESSURE_DATA,
            DQ_DV,
            ASSIST_PRESSURE_ONE,
            ASSIST_PRESSURE_TWO,
            ASSIST_PRESSURE_THREE,
            BASE_INFO_ID,
            STEP_TYPE,
            ASSIST_PRESSURE_AVG,
            ASSIST_VOLTAGE,
        }
        /// <summary>
        /// 基础信息结表头
        /// </summary>
        public enum TestInfoColumns
        {
            UNDEFINE = 0,
            ID,
            APPLY_ID,
            ITEM_ID,
            EQUIPMENT_CODE,
            ELE_EQUIPMENT_CODE,
            ALLEYWAY,
            FLOW_NO,
            BARCODE,
            TEST_BEGIN_TIME,
            TEST_END_TIME,
            REAL_TEST_TIME,
            BASE_INFO_ID,
            TEST_DATA_FILE_PATH,
            SUB_ID,
            BILL_ID,
            ITEM_NAME,
            APPLY_NO
        }
        /// <summary>
        /// 日志结表头
        /// </summary>
        public enum LogColumns
        {
            UNDEFINE = 0,
            ID,
            CREATE_BY,
            CREATE_TIME,
            LAST_UPDATE_BY,
            LAST_UPDATE_TIME,
            DEL_FLAG,
            SEQUENCE_NUMBER,
            CIRCLE_NUMBER,
            STEP_NUM,
            RECORD_NUMBER,
            STEP_TYPE,
            DONE_DATE,
            DONE_CONTENT,
            BASE_INFO_ID
        }
        /// <summary>
        /// 工步配置结表头
        /// </summary>
        public enum StepInfoColumns
        {
            UNDEFINE = 0,
            ID,
            CREATE_BY,
            CREATE_TIME,
            LAST_UPDATE_BY,
            LAST_UPDATE_TIME,
            DEL_FLAG,
            SEQUENCE_NUMBER,
            STEP_TYPE,
            STEP_ACTION,
            SET_VALUE,
            SKIP_VALUE,
            WARNING_CONDITION,
            BASE_INFO_ID
        }
        /// <summary>
        /// A complete name with no trailing underscore, unlike the five strings below, which all
        /// end in an underscore.
        /// </summary>
        private static readonly string HC_TEST_INFO_TABLE_HEAD = "TEST_DATA_BASE_INFO";
        private static readonly string HC_CYCLE_TABLE_HEAD = "TEST_DATA_CIRCLE_";
        private static readonly string HC_RECORD_TABLE_HEAD = "TEST_DATA_RECORD_";
        /// <summary>
        /// "TEST_DATA_STEP_" is itself the start of "TEST_DATA_STEP_INFO_", so any prefix match
        /// against step tables would also match step-info tables.
        /// </summary>
        private static readonly string HC_STEP_TABLE_HEAD = "TEST_DATA_STEP_";
        private static readonly string HC_LOG_TABLE_HEAD = "TEST_DATA_LOG_";
        private static readonly string HC_STEP_INFO_TABLE_HEAD = "TEST_DATA_STEP_INFO_";

        /// <summary>
        /// State for one channel test being uploaded: device, unit, channel and test ids, the codes
        /// used in the base-info record, and flags for finished channel and finished upload.
        /// </summary>
        public class HCStartData
        {
            public int Index { get; set; }
            public BackupParam.TaskStatus TaskStatus { get; set; }
            public DateTime EnQueueTime { get; set; }
            public Channel Chl { get; set; }
            public DevType.type DevType { get; private set; }
            public ushort DevID { get; private set; }
            /// <summary>
            /// Has no backing field: the setter splits the value into DevType and DevID, which have
            /// private setters, and the getter rebuilds it from them through
            /// ValueValidate.MakeDevUid, passing DevType as a byte.
            /// </summary>
            public uint DevUid
            {
                set
                {
                    DevType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                    DevID = ValueValidate.GetDevIDFromDevUid(value);
                }
                get { return ValueValidate.MakeDevUid((byte)DevType, DevID); }
            }
            public byte UnitID { get; set; }
            public int ChlID { get; set; }
            public uint TestID { get; set; }
            public bool IsHisTest { get; set; }
            public bool ChlFinish { get; set; }
            public bool IsUploadFinish { get; set; }
            public string ItemID { get; set; }
            public string ApplyID { get; set; }
            public string BarCode { get; set; }
            public string EquipmentCode { get; set; }
            public string EleEquipmentCode { get; set; }
            public string CreateTime { get; set; }
            public string BaseInfoID { get; set; }
            public string TestDataFilePath { get; set; }
            public string SubID { get; set; }
            public string BillID { get; set; }
            public string FlowNo { get; set; }
            public DateTime LastestUpdateTime { get; set; }
            /// <summary>
            /// Starts with EleEquipmentCode rather than DevID; e.g. EleEquipmentCode "E1", UnitID
            /// 2, ChlID 5 and TestID 100 give "E1-2-5-100".
            /// </summary>
            public string DevUnitChlTestToString()
            {
                return string.Format("{0}-{1}-{2}-{3}", EleEquipmentCode, UnitID, ChlID, TestID);
            }
            /// <summary>
            /// Uses the numeric DevID instead; DevID 3, UnitID 2, ChlID 5 give "3-2-5".
            /// </summary>
            public string DevUnitChlToString()
            {
                return string.Format("{0}-{1}-{2}", DevID, UnitID, ChlID);
            }
            public string UnitChlToString()
            {
                return string.Format("{0}-{1}", UnitID, ChlID);
            }
        }
        /// <summary>
        /// One batch of inserts for a single table of one channel test, covering the sequence
        /// numbers from Start to End.
        /// </summary>
        public class InsertSql
        {
            public int Index { get; set; }
            public BackupParam.TaskStatus TaskStatus { get; set; }
            public DateTime EnQueueTime { get; set; }
            public DataBaseType DBType { get; set; }
            public string DBname { get; set; }//存储数据的表名
            public string TableName { get; set; }//对应的哪张结表
            /// <summary>
            /// StrSqls and ParamSql start as an empty list and an empty string, but DicParams has
            /// no initializer and stays null until it is assigned.
            /// </summary>
            public List<string> StrSqls { get; set; } = new List<string>();//插入语句
            public string ParamSql { get; set; } = string.Empty; //参数化插入语句
            public TableType tableType { get; set; }//结表类型
            public HCStartData hCStartData { get; set; }
            public int Start { get; set; }//起始序号
            public int End { get; set; }//结束序号
            /// <summary>
            /// Keyed by string, each entry holds a list of values to bind for that key in ParamSql.
            /// </summary>
            public Dictionary<string, List<object>> DicParams { get; set; } //对应插入值
        }
        public delegate void TipEventHandle(object sender, EventTip e);
        public event TipEventHandle Tip;
        /// <summary>
        /// With at least one Tip subscriber, the event fires even for a blank message; without one,
        /// only non-blank messages are written to the log file at the given level.
        /// </summary>
        public void SendTip(string strMsg, Log.Leaver leaver = Log.Leaver.SYSTEM_RECORD_LEAVER)
        {
            if (Tip != null)
            {
                EventTip e = new EventTip();
                e.TipLeaver = leaver;
                e.Msg = strMsg;
                Tip(this, e);
            }
            else if (!string.IsNullOrWhiteSpace(strMsg)) { LogFile.GetInstance().WriteLine(leaver, strMsg); }
        }
        public event EventHandler RefreshDataGetEvent;
        public event EventHandler RefreshDataGetStatusEvent;
        /// <summary>
        /// Defaults to the SYSTEM_RECORD_LEAVER level and an empty message, so Msg is not null
        /// unless null is assigned to it.
        /// </summary>
        public class EventTip : EventArgs
        {
            private Log.Leaver _tipLeaver = Log.Leaver.SYSTEM_RECORD_LEAVER;
            private string _msg = string.Empty;

            public EventTip() { }
            public EventTip(Log.Leaver leaver, string strMsg) { _tipLeaver = leaver; _msg = strMsg; }

            public Log.Leaver TipLeaver
            {
                get { return _tipLeaver; }
                set { _tipLeaver = value; }
            }
            public string Msg { get { return _msg; } set { _msg = value; } }
        }


        /// <summary>
        /// ToList returns a new list, so callers can iterate it while the queue changes, but the
        /// HCStartData items are the same objects held in the queue.
        /// </summary>
        public List<HCStartData> GetCurrDataGetList()
        {
            return _uploadChlQueue.ToList();
        }
        /// <summary>
        /// Looks up logItem.LogCode in one of three DevLog tables. For protocol versions that count
        /// as Plus, the table is DicLogsPlus and the lookup gets the five float values. Otherwise
        /// it is DicLogs9 when ndc is a 9s file, using the language only. In all other cases it is
        /// DicLogs, using energies, voltage and current. An unknown code gives the undefined-log
        /// text with the code: for code 26, Plus shows "：26" and the other branches show "：0x1A".
        /// </summary>
        private string GetLogEvent(LogData logItem, NdcFile ndc)
        {
            string logText = string.Empty;
            uint snIndex = logItem.LogCode;
            // The Plus check comes first, so a Plus version uses DicLogsPlus whatever ndc.Is9s
            // would return.
            if (NdcDefine.IsPlus((NdcDefine.NdcVer)logItem.NdcVersion))
            {
                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(snIndex))
                    logText = DevLog.GetInstance().DicLogsPlus[snIndex].Text(snIndex, _sysConfig.Language, new float[] { logItem.Value1, logItem.Value2, logItem.Value3, logItem.Value4, logItem.Value5 }, StartMode.smUndefine);
                else
                    logText = string.Format("{0}：{1}", Resource.undefineLog, snIndex);

            }
            else if (ndc.Is9s())
            {
                // logText is still empty when this branch is reached, so the hex fallback applies
                // whenever the code is missing from DicLogs9.
                if (DevLog.GetInstance().DicLogs9.ContainsKey(snIndex))
                    logText = DevLog.GetInstance().DicLogs9[snIndex].Text(_sysConfig.Language);
                else if (string.IsNullOrWhiteSpace(logText))
                    logText = string.Format("{0}：0x{1:X}", Resource.undefineLog, snIndex);
            }
            else
            {
                if (DevLog.GetInstance().DicLogs.ContainsKey(snIndex))
                    logText = DevLog.GetInstance().DicLogs[snIndex].Text(snIndex, _sysConfig.Language, logItem.CEng, logItem.DEng, logItem.Volt, logItem.Curr, true, WorkType.type.Normal_TestType, StartMode.smUndefine);
                else
                {
                    // Codes missing from the device table may still be SMBus items described by
                    // the test's own file; SmbusStingValue gives an empty text for a code that is not one.
                    if (ndc != null && ndc.Smbus.GetAllCount() > 0)
                        logText = ndc.SmbusStingValue(logItem.LogCode, logItem.RealID);

                    // Reached when there are no SMBus items or the SMBus lookup gave blank text,
                    // so an unknown code never returns an empty string.
                    if (string.IsNullOrWhiteSpace(logText))
                        logText = string.Format("{0}：0x{1:X}", Resource.undefineLog, snIndex);
                }
            }
            return logText;
        }

        /// <summary>
        /// Static, so a single lock object is shared by every UpChlData instance in the process.
        /// </summary>
        public static readonly object _uploadSyncLock = new object();
    }
}
