/*
 * Defines the list view's columns as one enum in which the numbered members each stand for a
 * column and the later members are extra names for the same numbers. Code that spells a column
 * differently therefore still lands on the same value. DefaultOrder lists each numbered column
 * once, leaving out the aliases and sw. Text turns a column value into its header string, which is
 * also the column's Name. Because aliases share values, a switch or comparison on any alias
 * behaves exactly as it does on its primary member.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 列表视图(ViewList)的列
    /// </summary>
    public class ListParam
    {
        /// <summary>
        /// 列的品种。列表的排序(ViewList.cs)、单元格(ViewList.CellValues.cs)和菜单(ViewList.GridClicks/.ListChlItemAndBarcode.cs)
        /// 用了同一列的不同名字，别名取同一个值。
        /// </summary>
        public enum type
        {
            /// <summary>
            /// The members up to sw take implicit values counting from 0, so INDEX is 0, STATE is
            /// 6, END_TIME is 37, QuavilorMesBindInfo is 45 and sw is 46. Inserting a member
            /// anywhere in this run renumbers every column after it; the aliases below follow the
            /// shift because they refer to members by name.
            /// </summary>
            INDEX,
            CHL_ID,
            RFID_CODE,
            BARCODE,
            STEP_ID,
            CYCLE,
            STATE,
            VOLT,
            CURR,
            POW,
            CURR_RANGE,
            TIME,
            TOTAL_TIME,
            CAPACITY,
            DCAP,
            CAP,
            CENG,
            DENG,
            CAP_RATE,
            ENG,
            PLATE_VOLT,
            PLATE_TEMP,
            START_TIME,
            FREE_TIME,
            STEP_NAME,
            SN,
            CREATOR,
            TEST_NAME,
            OPEN_VOLT,
            PLAT_TIME_1,
            PLAT_CAP_1,
            PLAT_TIME_2,
            PLAT_CAP_2,
            PLAT_TIME_3,
            PLAT_CAP_3,
            END_CAP,
            END_VOLT,
            END_TIME,
            MASS,
            MesMappingLOT,
            MesBatchID,
            MesCellID,
            MesSamplNo,
            MesLastCycleNo,
            MesLastStepNo,
            QuavilorMesBindInfo,
            /// <summary>没有单元格的列(双击不打开通道信息)</summary>
            sw,

            // 排序(ViewList.cs)用的名字
            CHL = CHL_ID,
            /// <summary>
            /// Each alias assigns an existing member and adds no new value. A member without an
            /// initializer placed after an alias would take that alias's value plus one: right
            /// after STEP (4) it would get 5 and collide with CYCLE.
            /// </summary>
            STEP = STEP_ID,
            WORKSTATUS = STATE,
            CURRRANGE = CURR_RANGE,
            STEPTIME = TIME,
            TOTALTIME = TOTAL_TIME,
            CCAP = CAPACITY,
            CAPRATE = CAP_RATE,
            STEPNAME = STEP_NAME,
            STARTTIME = START_TIME,
            STOPTIME = END_TIME,
            /// <summary>
            /// STOPTIME and ENDTIME both resolve to END_TIME (37), so either spelling sorts the
            /// same column.
            /// </summary>
            ENDTIME = END_TIME,
            TESTNAME = TEST_NAME,
            OPENVOLT = OPEN_VOLT,
            PLATTIME1 = PLAT_TIME_1,
            PLATCAP1 = PLAT_CAP_1,
            PLATTIME2 = PLAT_TIME_2,
            PLATCAP2 = PLAT_CAP_2,
            PLATTIME3 = PLAT_TIME_3,
            PLATCAP3 = PLAT_CAP_3,
            ENDVOLT = END_VOLT,
            ENDCAP = END_CAP,
            AUXVOLT1 = PLATE_VOLT,
            AUXTEMP = PLATE_TEMP,
            BATTERYMASS = MASS,
            // 可编辑的扫码条码列(通道的条码，扫码条码菜单)
            Barcode = RFID_CODE,
            /// <summary>
            /// This name and Barcode both equal RFID_CODE (2), so Text sends them to the RFID case
            /// and they get the fixed header "RFID".
            /// </summary>
            拓普测试画面条形码 = RFID_CODE,
            // 显示的测试条码列(导出条码菜单)
            LID = BARCODE,
            /// <summary>
            /// LID and this name both equal BARCODE (3), which is the column headed by the barcode
            /// resource and is distinct from RFID_CODE.
            /// </summary>
            写上限压参数量 = BARCODE,
            // 状态列左边的图标(错误信息)
            错误 = STATE,
        }

        /// <summary>
        /// 列表默认的列顺序(一列一个值，不含别名和 sw)
        /// </summary>
        public static readonly List<type> DefaultOrder = new List<type>
        {
            type.INDEX, type.CHL_ID, type.RFID_CODE, type.BARCODE, type.STEP_ID, type.CYCLE, type.STATE, type.VOLT, type.CURR, type.POW,
            type.CURR_RANGE, type.TIME, type.TOTAL_TIME, type.CAPACITY, type.DCAP, type.CAP, type.CENG, type.DENG, type.CAP_RATE, type.ENG,
            type.PLATE_VOLT, type.PLATE_TEMP, type.START_TIME, type.FREE_TIME, type.STEP_NAME, type.SN, type.CREATOR, type.TEST_NAME,
            type.OPEN_VOLT, type.PLAT_TIME_1, type.PLAT_CAP_1, type.PLAT_TIME_2, type.PLAT_CAP_2, type.PLAT_TIME_3, type.PLAT_CAP_3,
            type.END_CAP, type.END_VOLT, type.END_TIME, type.MASS, type.MesMappingLOT, type.MesBatchID, type.MesCellID, type.MesSamplNo,
            type.MesLastCycleNo, type.MesLastStepNo, type.QuavilorMesBindInfo,
        };

        /// <summary>
        /// 列头文字，也是列的 Name(ViewList 按它找单元格)
        /// </summary>
        public static string Text(type t, SystemSet.StartMode mode)
        {
            // The switch matches on the numeric value, so any alias reaches the case of its
            // primary member: STEPTIME (11) returns the step-time resource, and 错误 (6) returns the
            // status resource. A switch may name each value only once, which is why only the
            // primary members appear as cases.
            switch (t)
            {
                case type.INDEX: return Resource.Resource.index;
                case type.CHL_ID: return Resource.Resource.chlID;
                case type.RFID_CODE: return "RFID";
                case type.BARCODE: return Resource.Resource.barcode;
                case type.STEP_ID: return Resource.Resource.stepID;
                case type.CYCLE: return Resource.Resource.Cycle;
                case type.STATE: return Resource.Resource.status;
                case type.VOLT: return Resource.Resource.volt;
                case type.CURR: return Resource.Resource.curr;
                case type.POW: return Resource.Resource.pow;
                case type.CURR_RANGE: return Resource.Resource.currRange;
                case type.TIME: return Resource.Resource.stepTime;
                case type.TOTAL_TIME: return Resource.Resource.totalTime;
                case type.CAPACITY: return Resource.Resource.ccap;
                case type.DCAP: return Resource.Resource.dchgCap;
                case type.CAP: return Resource.Resource.cap;
                case type.CENG: return Resource.Resource.ceng;
                case type.DENG: return Resource.Resource.deng;
                case type.CAP_RATE: return "比容量";
                case type.ENG: return Resource.Resource.eng;
                case type.PLATE_VOLT: return Resource.Resource.platVolt;
                case type.PLATE_TEMP: return Resource.Resource.auxTemp;
                case type.START_TIME: return Resource.Resource.StartTime;
                case type.FREE_TIME: return "空闲时间";
                case type.STEP_NAME: return Resource.Resource.stepName;
                case type.SN: return Resource.Resource.SerialNum;
                case type.CREATOR: return Resource.Resource.creator;
                case type.TEST_NAME: return Resource.Resource.testName;
                case type.OPEN_VOLT: return "开路电压";
                case type.PLAT_TIME_1: return "平台时间1";
                case type.PLAT_CAP_1: return "平台容量1";
                case type.PLAT_TIME_2: return "平台时间2";
                case type.PLAT_CAP_2: return "平台容量2";
                case type.PLAT_TIME_3: return "平台时间3";
                case type.PLAT_CAP_3: return "平台容量3";
                case type.END_CAP: return "截止容量";
                case type.END_VOLT: return Resource.Resource.endVolt;
                case type.END_TIME: return Resource.Resource.endTime;
                case type.MASS: return "电池质量";
                // Values 39 to 46 (the Mes columns, QuavilorMesBindInfo and sw) fall through to
                // the enum name. None of these values has an alias, so the name is definite; for
                // example, MesBatchID gives "MesBatchID".
                default: return t.ToString();
            }
        }
    }
}
