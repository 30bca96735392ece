/*
 * Turns a channel's test data into rows of strings keyed by database column name, and uploads its
 * step and log data into per-item tables. GetSingleRowRecordData builds one record row,
 * GetSingleRowStepData builds one step row, and UploadStep and UploadLog feed rows from those
 * builders into InsertData in batches of _insertParamMaxCount. Before uploading, each upload
 * method reads the highest order or sequence number already stored for the test's BaseInfoID, so a
 * repeated call only adds newer entries. Every value goes through the shared _sysUnit converter,
 * and row IDs come from _snowFlake.NextID().
 */
using Common;
using Common.Ndc;
using Common.Nda;
using Common.Nda.Curve;
using BTSDALib.Export;
using BTSDALib.DCIR;
using System.Collections.Generic;
using System.Linq;
using static BTS.Manual.HC.UpChlData;

namespace BTS.Manual.HC
{
    public partial class UpChlData
    {
        //上传单通道的record
        private Dictionary<string, string> GetSingleRowRecordData(HCStartData hcData, Common.Channel chl, Common.Ndc.NdcFile ndcFile,
          Common.Nda.IBTSFile ndcLast, Common.Step step, List<Common.AuxDataTypeWithFlag> listAuxData, List<Common.Nda.Curve.CycleParam> listCycle,
                                    List<Common.Nda.Curve.StepParam> listStep, long id, Common.Step.RateType rateType, uint i)
        {
            Dictionary<string, string> dicRow = new Dictionary<string, string>();

            // Finds the step parameters for the sequence ID at the file's current position. This
            // happens before the loop's first Seek(0, i), so it uses whatever position the file
            // was left at when the method was called.
            Common.Nda.Curve.StepParam stepParam = LookForStep(0, listStep.Count - 1, ndcFile.SeqID(true), listStep);
            StepItem item = null;
            // When no step is found, item stays null, and the SET_VOLTAGE, SET_CURRENT and
            // SET_POWER columns fall back to "0".
            if (stepParam != null)
            {
                item = step.ListStep.Where(stepItem => stepItem.StepID == stepParam.StepID).FirstOrDefault();
            }

            // Only columns handled by a case below get a key, so the row holds values for only
            // some of the entries in _allRecordColumns.
            foreach (RecordColumns col in _allRecordColumns)
            {
                // Moves back to the main data (aux index 0) at record i for every column. This is
                // needed because the temperature case seeks to an aux channel; without the reset,
                // the columns after it would read voltage, current and so on from that aux
                // channel.
                ndcFile.Seek(0, i);
                // UNDEFINE is a marker in the column list, not a database column, so no value is
                // produced for it.
                if (col == RecordColumns.UNDEFINE)
                {
                    continue;
                }

                string colName = GetColumnName(col);
                switch (col)
                {

                    // Assist voltage gets no entry in the record row, just like columns that fall
                    // to the default case.
                    case RecordColumns.ASSIST_VOLTAGE:
                        {
                            continue;
                        }
                    case RecordColumns.ID:
                        {
                            dicRow[colName] = id.ToString();
                        }
                        break;
                    // CREATE_TIME and ABSOLUTE_TIME both take the record's absolute time, with
                    // millisecond precision.
                    case RecordColumns.CREATE_TIME:
                        {
                            dicRow[colName] = ndcFile.ATime().ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        break;
                    // RECORD_NUMBER and MEDIAN_MACHINERECORD_NUMBER both store the record's
                    // sequence ID.
                    case RecordColumns.RECORD_NUMBER:
                        {
                            dicRow[colName] = ndcFile.SeqID(true).ToString();
                        }


                        break;
                    case RecordColumns.ABSOLUTE_TIME:
                        {
                            dicRow[colName] = ndcFile.ATime().ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        break;
                    case RecordColumns.ACTUAL_VOLTAGE:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.Volt(), Common.Unit.type.Voltage, chl.ChgParalRange, true, 0);
                        }
                        break;
                    // The set value comes from the program step's limit string and is converted in
                    // the same way as the measured value. Without a matching step or a limit, the
                    // value is "0".
                    case RecordColumns.SET_VOLTAGE:
                        {
                            string str = "0";
                            if (item != null && !string.IsNullOrEmpty(item.Limit.limitVolt))
                            {
                                str = _sysUnit.ToDisplayValueStr(item.Limit.limitVolt, Common.Unit.type.Voltage, chl.ChgParalRange, true, 0);
                            }
                            dicRow[colName] = str;
                        }
                        break;
                    case RecordColumns.ACTUAL_CURRENT:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.Curr(), Common.Unit.type.Curr, chl.ChgParalRange, true, 0);
                        }
                        break;
                    case RecordColumns.SET_CURRENT:
                        {
                            string str = "0";
                            if (item != null && !string.IsNullOrEmpty(item.Limit.limitCurr))
                            {
                                str = _sysUnit.ToDisplayValueStr(item.Limit.limitCurr, Common.Unit.type.Curr, chl.ChgParalRange, true, 0);
                            }
                            dicRow[colName] = str;
                        }
                        break;
                    case RecordColumns.ACTUAL_POWER:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.Pow(), Common.Unit.type.Power, chl.ChgParalRange, true, 0);
                        }
                        break;
                    case RecordColumns.SET_POWER:
                        {
                            string str = "0";
                            if (item != null && !string.IsNullOrEmpty(item.Limit.limitPow))
                            {
                                str = _sysUnit.ToDisplayValueStr(item.Limit.limitPow, Common.Unit.type.Power, chl.ChgParalRange, true, 0);
                            }
                            dicRow[colName] = str;
                        }
                        break;
                    // The four temperature columns share one path. GetRecordAxisType maps the
                    // column to an axis type and an aux channel ID, and the unit type for that
                    // axis and rate type chooses which aux entry can supply the value.
                    case RecordColumns.TEMPERATURE_ONE:
                    case RecordColumns.TEMPERATURE_TWO:
                    case RecordColumns.TEMPERATURE_THREE:
                    case RecordColumns.TEMPERATURE_FOUR:
                        {
                            int auxid;
                            string str = "0";
                            AxisType type = GetRecordAxisType(col, out auxid);
                            Common.Unit.type ut = Common.Nda.Curve.Curve.UnitType(type, rateType);
                            _sysUnit.GetUnitIndex(ut);
                            // A column with no axis type or no positive aux ID is written as "0".
                            if (type != AxisType.nullType && auxid > 0)
                            {
                                // Moves to the aux channel for record i. The Seek(0, i) at the top
                                // of the next pass restores the main data.
                                ndcFile.Seek(auxid, i);
                                if (ndcFile.IsOK())
                                {
                                    // Takes the first aux entry with this aux ID whose data type
                                    // has the same unit type as the column. For example, a
                                    // temperature column skips a voltage entry that has the same
                                    // aux ID. Without a match, or when the seek is not OK, the
                                    // value stays "0".
                                    var newRoute = listAuxData.Where(aux => aux.AuxID == auxid
                            && ut == Common.AuxDataType.UnitType(aux.AuxDataTypee)).FirstOrDefault();
                                    if (newRoute != null)
                                    {
                                        double value = Common.Nda.Curve.Curve.GetAuxValue(ndcFile, newRoute.AuxDataTypee, newRoute.NdcDataType);

                                        str = _sysUnit.ToDisplayValueStr(value, ut, chl.ChgParalRange, true, 0);
                                    }
                                }

                                dicRow[colName] = str;
                            }
                            else
                            {
                                dicRow[colName] = str;

                            }
                        }
                        break;
                    case RecordColumns.CAPACITY:
                        {
                            dicRow[colName] = ndcFile.CapStr(_sysUnit, true);
                        }
                        break;
                    case RecordColumns.ENERGY:
                        {
                            dicRow[colName] = ndcFile.EngStr(_sysUnit, true);
                        }
                        break;
                    case RecordColumns.RELATIVE_TIME:
                        {
                            dicRow[colName] = ndcFile.TestTimeStr(_sysUnit, true);
                        }
                        break;
                    case RecordColumns.STEP_NUM:
                        dicRow[colName] = ndcFile.StepIDStr();
                        break;
                    case RecordColumns.CIRCLE_NUMBER:
                        // The file's cycle ID is stored plus one, so cycle 0 is written as "1".
                        // The step rows, by contrast, store CycleID as it is.
                        dicRow[colName] = (ndcFile.CycleID() + 1).ToString();
                        break;
                    case RecordColumns.MEDIAN_MACHINERECORD_NUMBER:
                        dicRow[colName] = ndcFile.SeqID(true).ToString();
                        break;
                    // These four totals come from the class fields _totalChgCap, _totalDChgCap,
                    // _totalChgEng and _totalDChgEng, not from record i. They must therefore be
                    // set before rows are built.
                    case RecordColumns.TOTAL_CHARGE_CAPACITY:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(_totalChgCap, Common.Unit.type.Capacity, chl.ChgParalRange, true, 0);
                        break;
                    case RecordColumns.TOTAL_DISCHARGE_CAPACITY:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(_totalDChgCap, Common.Unit.type.Capacity, chl.ChgParalRange, true, 0);

                        break;
                    case RecordColumns.TOTAL_CHARGE_ENERGY:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(_totalChgEng, Common.Unit.type.Energy, chl.ChgParalRange, true, 0);

                        break;
                    case RecordColumns.TOTAL_DISCHARGE_ENERGY:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(_totalDChgEng, Common.Unit.type.Energy, chl.ChgParalRange, true, 0);

                        break;

                    // The maximum, minimum and average aux temperatures, and the pressure, are
                    // looked up by the record's sequence ID.
                    case RecordColumns.BATTERY_MAX_TEMPERATURE:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.MaxAuxTemp(ndcFile.SeqID(true)), Common.Unit.type.MaxTempature, chl.ChgParalRange, true, 0);
                        break;
                    case RecordColumns.BATTERY_MIN_TEMPERATURE:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.MinAuxTemp(ndcFile.SeqID(true)), Common.Unit.type.MaxTempature, chl.ChgParalRange, true, 0);
                        break;
                    case RecordColumns.BATTERY_AVE_TEMPERATURE:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.AvgAuxTemp(ndcFile.SeqID(true)), Common.Unit.type.MaxTempature, chl.ChgParalRange, true, 0);
                        break;
                    case RecordColumns.PRESSURE_DATA:
                        dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.MaxAuxPress(ndcFile.SeqID(true)), Common.Unit.type.OnlyNumber, chl.ChgParalRange, true, 0);
                        break;
                    case RecordColumns.DQ_DV:
                        // The dQ/dV value is computed from the current file and ndcLast, and
                        // written with four decimals, for example "0.1234".
                        dicRow[colName] = Common.Nda.Curve.Curve.GetDQDV(ndcFile, ndcLast, null, step).ToString("f4");
                        break;
                    case RecordColumns.BASE_INFO_ID:
                        dicRow[colName] = hcData.BaseInfoID;
                        break;
                    case RecordColumns.STEP_TYPE:
                        dicRow[colName] = StepTypeText((Common.StepType.type)ndcFile.StepType());
                        break;
                    // This column takes the average aux voltage and converts it as a voltage.
                    case RecordColumns.ASSIST_PRESSURE_AVG:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(ndcFile.AvgAuxVolt(ndcFile.SeqID(true)), Common.Unit.type.Voltage, chl.ChgParalRange, true, 0);
                            break;
                        }
                    default:
                        // Any column not listed above gets no entry in the row.
                        continue;

                }
            }
            return dicRow;
        }
        /// <summary>
        /// Uploads the steps not yet stored for this test. It returns true only when every step in
        /// listStep is already in the table. It returns false when the table is missing, and also
        /// after it has inserted rows.
        /// </summary>
        private bool UploadStep(HCStartData hcData, Common.Ndc.NdcFile ndcFile, Common.Step step, Common.Channel chl,
         List<Common.Nda.Curve.CycleParam> listCycle, List<Common.Nda.Curve.StepParam> listStep, Common.Step.RateType rateType)
        {
            // The table name is the step table prefix followed by the item ID, so each item has
            // its own step table.
            string tableStr = HC_STEP_TABLE_HEAD + hcData.ItemID;
            if (!TableExist(tableStr, _oracleStrDbName))
            {
                LogFile.LogHit($@"HC 上传工步层数据，数据表不存在！{tableStr}");

                SendTip($@"HC 上传工步层数据，数据表不存在！{tableStr}", Common.Log.Leaver.Error);
                return false;
            }
            // When the table is empty, the maximum ID gives id = 1, so stepIndex stays 1 and the
            // upload starts from the first step.
            long id = GetTabelMaxID(tableStr, _oracleStrDbName) + 1;
            int stepIndex = 1;
            if (id > 1)
            {
                // Resumes after the highest STEP_ORDER_NUMBER already stored for this BaseInfoID.
                // For example, if orders 1 to 12 are stored, stepIndex becomes 13.
                int? field = SelectChlMaxField(tableStr, _oracleStrDbName, hcData.BaseInfoID, GetColumnName(StepColumns.STEP_ORDER_NUMBER));

                if (field != null)
                {
                    stepIndex = field.Value + 1;
                }
            }
            if (listStep.Any())
            {
                // When stepIndex is past the largest StepIndex in listStep, nothing is new and the
                // method ends without inserting.
                if (stepIndex > listStep.Max(item => item.StepIndex)) return true;
            }
            List<Dictionary<string, string>> listRecord = new List<Dictionary<string, string>>();
            List<Common.AuxDataTypeWithFlag> listAuxData = new List<Common.AuxDataTypeWithFlag>();
            // Aux data types are read from the file once and shared by every step row built below.
            listAuxData = BTSDALib.Export.ReportBase.GetAllAuxDataTypeBynda(ndcFile);
            using (FuncTime time = new FuncTime($@"HC 获取通道 {hcData.DevUnitChlTestToString()} 工步层数据", 1000))
            {
                // lastStep holds the previous step in this call. The DCIR column needs it, and it
                // starts null on each call.
                Common.Nda.Curve.StepParam lastStep = null;
                for (int cycIndex = 0; cycIndex < listCycle.Count; cycIndex++)
                {
                    Common.Nda.Curve.CycleParam cycle = listCycle[cycIndex];
                    for (int stepIndex1 = 0; stepIndex1 < cycle.ListStep.Count; stepIndex1++)
                    {
                        Common.Nda.Curve.StepParam currStep = cycle.ListStep[stepIndex1];
                        // stepIndex is both the filter for new steps and the first index of the
                        // current batch. After a batch it becomes the last inserted step's index
                        // plus one, so later steps with higher indices still pass.
                        if (currStep.StepIndex >= stepIndex)
                        {
                            //终止阶段的最后一步
                            if (cycIndex == listCycle.Count - 1 && stepIndex1 == cycle.ListStep.Count - 1 && !hcData.IsHisTest && !hcData.ChlFinish)
                            {
                                // The last step of the last cycle is left out while the test is
                                // neither historical nor finished. It is picked up on a later
                                // call, because the resume index stays at or below it. The break
                                // ends the inner loop, and since this is the last cycle, the whole
                                // scan ends too.
                                break;
                            }
                            // Gathers aux values over the step's sequence range, StartSeqID to
                            // EndSeqID. This lets the temperature columns find each aux channel's
                            // values for the step.
                            Dictionary<long, BTSDALib.Export.ReportBase.AuxStepParam> dicAuxCycleData = BTSDALib.Export.ReportBase.GetAuxData(ndcFile, ndcFile.GetAllCustom(), ndcFile.GetAllCustomD(), ndcFile.GetAuxDataParam9(), currStep.StartSeqID, currStep.EndSeqID);


                            // The row ID comes from _snowFlake.NextID(), not from the local id
                            // counter.
                            Dictionary<string, string> singleRow = GetSingleRowStepData(hcData, chl, currStep, lastStep, ndcFile, step, listAuxData, dicAuxCycleData, _snowFlake.NextID(), rateType);

                            listRecord.Add(singleRow);
                            lastStep = currStep;
                            id++;

                            // Once the batch reaches _insertParamMaxCount rows, it is inserted and
                            // cleared. This limits how many rows a single insert carries.
                            if (listRecord.Count >= _insertParamMaxCount)
                            {
                                using (new FuncTime($"HC 插入队列通道 {hcData.DevUnitChlTestToString()} 工步层数据 {stepIndex}-{stepIndex + listRecord.Count - 1}", 1000))
                                {
                                    InsertData(listRecord, tableStr, _oracleStrDbName, TableType.Step, hcData, stepIndex, stepIndex + listRecord.Count + 1);

                                }
                                //更新工步层ID
                                stepIndex = currStep.StepIndex + 1;
                                // stepIndex was already moved past the inserted batch, so the next
                                // batch's label and range start at the following step.
                                listRecord.Clear();
                            }
                        }

                    }
                }

            }
            // Inserts the rows left after the last full batch, labelled from stepIndex to
            // stepIndex + count - 1. For example, 3 rows starting at 13 are labelled 13-15.
            using (new FuncTime($"HC 插入队列通道 {hcData.DevUnitChlTestToString()} 工步层数据 {stepIndex}-{stepIndex + listRecord.Count - 1}", 1000))
            {
                InsertData(listRecord, tableStr, _oracleStrDbName, TableType.Step, hcData, stepIndex, stepIndex + listRecord.Count + 1);
            }

            // The method reports false after inserting, the same value it returns for a missing
            // table.
            return false;
        }
        /// <summary>
        /// Builds one step-level row from a step's stored parameters, the program step's limits and
        /// the aux values gathered for the step's range. stepData must not be null, because its
        /// sequence IDs are read for the pressure lookup whatever the null check on item finds.
        /// </summary>
        private Dictionary<string, string> GetSingleRowStepData(HCStartData hcData, Common.Channel chl, Common.Nda.Curve.StepParam stepData, Common.Nda.Curve.StepParam lastStep,
         Common.Ndc.NdcFile ndcFile, Common.Step step, List<Common.AuxDataTypeWithFlag> listAuxData,
        Dictionary<long, BTSDALib.Export.ReportBase.AuxStepParam> dicAuxCycleData, long id, Common.Step.RateType rateType)
        {
            Dictionary<string, string> dicRow = new Dictionary<string, string>();

            StepItem item = null;
            if (stepData != null)
            {
                item = step.ListStep.Where(stepItem => stepItem.StepID == stepData.StepID).FirstOrDefault();
            }

            // Both pressure values start at 0 and are filled by reference from the step's sequence
            // range. The EXPANSIBILITY columns use them.
            double pressureMax = 0, pressureMin = 0;
            using (new FuncTime($"HC 通道{hcData.DevUnitChlTestToString()}获取工步层压力最大最小值", 100))
            {
                GetCycleMaxMinPressure(stepData.StartSeqID, stepData.EndSeqID, ndcFile, ref pressureMax, ref pressureMin);
            }
            // There is no default case here, so any column not handled below also gets no entry.
            foreach (StepColumns col in _allStepColumns)
            {
                if (col == StepColumns.UNDEFINE)
                {
                    continue;
                }
                string colName = GetColumnName(col);
                switch (col)
                {
                    // Assist temperature and assist voltage get no entry in step rows.
                    case StepColumns.ASSIST_TEMPERATURE:
                    case StepColumns.ASSIST_VOLTAGE:
                        {
                            continue;
                        }
                    case StepColumns.ID:
                        {
                            dicRow[colName] = id.ToString();
                        }
                        break;
                    case StepColumns.CREATE_TIME:
                        {
                            dicRow[colName] = stepData.EndATime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            break;
                        }
                    case StepColumns.CIRCLE_NUMBER:
                        {
                            // Stores the step's CycleID without adding one, unlike the record
                            // rows.
                            dicRow[colName] = (stepData.CycleID).ToString();
                            break;
                        }
                    case StepColumns.STEP_NUMBER:

                        dicRow[colName] = stepData.ToDisplayValueStr(AxisType.StepID, _sysUnit, false);
                        break;
                    case StepColumns.STEP_ORDER_NUMBER:
                        {
                            dicRow[colName] = (stepData.StepIndex).ToString();
                            break;
                        }
                    case StepColumns.STEP_TYPE:
                        {
                            dicRow[colName] = StepTypeText(stepData.StepTypee);
                        }
                        break;
                    case StepColumns.STEP_TIME:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.TestTime, Common.Unit.type.OnlyTime, chl.ChgParalRange, true, 0);
                            break;
                        }
                    case StepColumns.START_TIME:
                        {
                            dicRow[colName] = stepData.StartATime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            break;
                        }
                    case StepColumns.END_TIME:
                        {
                            dicRow[colName] = stepData.EndATime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                            break;
                        }
                    case StepColumns.CAPACITY:
                        {
                            string str = "0";
                            // A charge step reports its charge capacity and a discharge step
                            // reports its discharge capacity. Any other step type reports charge
                            // minus discharge. For example, a rest step with 0 on both sides gives
                            // "0".
                            if (StepType.IsCharge(stepData.StepTypee))
                            {
                                str = stepData.ToDisplayValueStr(AxisType.CCap, _sysUnit, false);
                            }
                            else if (StepType.IsDisCharge(stepData.StepTypee))
                            {
                                str = stepData.ToDisplayValueStr(AxisType.DCap, _sysUnit, false);

                            }
                            else
                            {
                                str = _sysUnit.ToDisplayValueStr(stepData.CCap - stepData.DCap, Common.Unit.type.Capacity, chl.ChgParalRange, true, 0);

                            }

                            dicRow[colName] = str;
                            break;
                        }
                    case StepColumns.CHARGE_CAPACITY:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.CCap, Common.Unit.type.Capacity, chl.ChgParalRange, true, 0);

                            break;
                        }
                    case StepColumns.DISCHARGE_CAPACITY:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.DCap, Common.Unit.type.Capacity, chl.ChgParalRange, true, 0);

                            break;
                        }
                    case StepColumns.CLEAN_CAPACITY:
                        {
                            // Net capacity is discharge minus charge, each in display units, with
                            // four decimals. For example, a DCap of 2.5 and a CCap of 1.0 give
                            // "1.5000".
                            dicRow[colName] = (_sysUnit.ToDisplayValue(stepData.DCap, Common.Unit.type.Capacity) - _sysUnit.ToDisplayValue(stepData.CCap, Common.Unit.type.Capacity)).ToString("f4");
                            break;
                        }
                    case StepColumns.ENERGY:
                        {
                            // Same choice as CAPACITY: charge energy, discharge energy, or charge
                            // minus discharge for other step types.
                            string str = "0";
                            if (StepType.IsCharge(stepData.StepTypee))
                            {
                                str = stepData.ToDisplayValueStr(AxisType.CEng, _sysUnit, false);
                            }
                            else if (StepType.IsDisCharge(stepData.StepTypee))
                            {
                                str = stepData.ToDisplayValueStr(AxisType.DEng, _sysUnit, false);

                            }
                            else
                            {
                                str = _sysUnit.ToDisplayValueStr(stepData.CEng - stepData.DEng, Common.Unit.type.Energy, chl.ChgParalRange, true, 0);

                            }
                            dicRow[colName] = str;
                            break;
                        }
                    case StepColumns.CHARGE_ENERGY:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.CEng, Common.Unit.type.Energy, chl.ChgParalRange, true, 0);

                            break;
                        }
                    case StepColumns.DISCHARGE_ENERGY:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.DEng, Common.Unit.type.Energy, chl.ChgParalRange, true, 0);

                            break;
                        }
                    case StepColumns.CLEAN_ENERGY:
                        {
                            // Net energy is discharge minus charge in display units, with four
                            // decimals. It mirrors CLEAN_CAPACITY.
                            dicRow[colName] = (_sysUnit.ToDisplayValue(stepData.DEng, Common.Unit.type.Energy) - _sysUnit.ToDisplayValue(stepData.CEng, Common.Unit.type.Energy)).ToString("f4");
                            break;
                        }
                    case StepColumns.START_VOLTAGE:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.StartVolt, Common.Unit.type.Voltage, chl.ChgParalRange, true, 0);

                            break;

                        }
                    case StepColumns.CHARGE_START_VOLTAGE:
                        {
                            // The charge start voltage and discharge start voltage columns are
                            // always written as "0".
                            dicRow[colName] = "0";

                            break;
                        }
                    case StepColumns.DISCHARGE_START_VOLTAGE:
                        {
                            dicRow[colName] = "0";

                            break;
                        }
                    case StepColumns.END_VOLTAGE:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.EndVolt, Common.Unit.type.Voltage, chl.ChgParalRange, true, 0);

                            break;
                        }
                    case StepColumns.START_ELECTRICITY:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.StartCurr, Common.Unit.type.Curr, chl.ChgParalRange, true, 0);

                            break;
                        }
                    case StepColumns.END_ELECTRICITY:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.EndCurr, Common.Unit.type.Curr, chl.ChgParalRange, true, 0);

                            break;
                        }
                    case StepColumns.DCIR:
                        {
                            string str = "0";
                            // DCIR is computed from the previous step and this one. The first step
                            // built in each UploadStep call has no previous step, so it gets "0",
                            // including when an upload resumes partway through.
                            if (lastStep != null)
                            {
                                var currParam = DcirCalculation.MackSingleDcir(ndcFile, lastStep, stepData, GetDcirConfig().Dcr1, GetDcirConfig().Dcr2, step);
                                str = _sysUnit.ToDisplayValueStr(currParam.DCIR, Common.Unit.type.Resist, chl.ChgParalRange, true, 0);

                            }

                            dicRow[colName] = str;

                            break;
                        }
                    case StepColumns.EXPANSIBILITY_MAX:
                        {
                            // The cast to int drops the fraction toward zero. For example, 12.8
                            // gives "12" and -3.7 gives "-3".
                            dicRow[colName] = ((int)_sysUnit.ToDisplayValue(pressureMax, Common.Unit.type.OnlyNumber)).ToString();
                            break;
                        }
                    case StepColumns.EXPANSIBILITY_MIN:
                        {
                            dicRow[colName] = ((int)_sysUnit.ToDisplayValue(pressureMin, Common.Unit.type.OnlyNumber)).ToString();
                            break;
                        }
                    case StepColumns.BASE_INFO_ID:
                        {
                            dicRow[colName] = hcData.BaseInfoID;
                            break;
                        }
                    case StepColumns.SET_VOLTAGE:
                        {
                            string str = "0";
                            if (item != null && !string.IsNullOrEmpty(item.Limit.limitVolt))
                            {
                                str = _sysUnit.ToDisplayValueStr(item.Limit.limitVolt, Common.Unit.type.Voltage, chl.ChgParalRange, true, 0);

                            }
                            dicRow[colName] = str;
                            break;
                        }
                    case StepColumns.SET_CURRENT:
                        {
                            string str = "0";
                            if (item != null && !string.IsNullOrEmpty(item.Limit.limitCurr))
                            {
                                str = _sysUnit.ToDisplayValueStr(item.Limit.limitCurr, Common.Unit.type.Curr, chl.ChgParalRange, true, 0);
                            }
                            dicRow[colName] = str;
                        }
                        break;
                    case StepColumns.END_POWER:
                        {
                            dicRow[colName] = _sysUnit.ToDisplayValueStr(stepData.EndPow, Common.Unit.type.Power, chl.ChgParalRange, true, 0);

                        }
                        break;
                    case StepColumns.SET_POWER:
                        {
                            string str = "0";
                            if (item != null && !string.IsNullOrEmpty(item.Limit.limitPow))
                            {
                                str = _sysUnit.ToDisplayValueStr(item.Limit.limitPow, Common.Unit.type.Power, chl.ChgParalRange, true, 0);
                            }
                            dicRow[colName] = str;
                        }
                        break;
                    // The eight start and end temperature columns share one path. GetStepAxisType
                    // gives the axis type and aux ID, and that axis type is later passed to
                    // GetAuxValue to pick the value for the column.
                    case StepColumns.START_TEMPERATURE_ONE:
                    case StepColumns.END_TEMPERATURE_ONE:
                    case StepColumns.START_TEMPERATURE_TWO:
                    case StepColumns.END_TEMPERATURE_TWO:
                    case StepColumns.START_TEMPERATURE_THREE:
                    case StepColumns.END_TEMPERATURE_THREE:
                    case StepColumns.START_TEMPERATURE_FOUR:
                    case StepColumns.END_TEMPERATURE_FOUR:
                        {
                            int auxid;
                            string str = "0";
                            Common.Nda.Curve.AxisType type = GetStepAxisType(col, out auxid);
                            Common.Unit.type ut = Common.Nda.Curve.Curve.UnitType(type, rateType);
                            _sysUnit.GetUnitIndex(ut);
                            // Unlike the record rows, only a positive aux ID is checked here, not
                            // the axis type.
                            if (auxid > 0)
                            {

                                // Takes the first aux entry with this aux ID whose unit type
                                // matches the column's. Without a match, the value stays "0".
                                var newRoute = listAuxData.Where(aux => aux.AuxID == auxid
                            && ut == Common.AuxDataType.UnitType(aux.AuxDataTypee)).FirstOrDefault();
                                if (newRoute != null)
                                {
                                    BTSDALib.Export.ReportBase.AuxStepParam cell = null;
                                    // Values of the custom-type family are nested: first by aux
                                    // ID, then by the entry's NdcDataType in DicCustomValue.
                                    if (newRoute.AuxDataTypee == Common.AuxDataType.type.customType ||
                                        newRoute.AuxDataTypee == Common.AuxDataType.type.maType ||
                                        newRoute.AuxDataTypee == Common.AuxDataType.type.MIDIType ||
                                            newRoute.AuxDataTypee == Common.AuxDataType.type.midaType)
                                    {
                                        if (dicAuxCycleData.ContainsKey(newRoute.AuxID) &&
                                            dicAuxCycleData[newRoute.AuxID].DicCustomValue.ContainsKey(newRoute.NdcDataType))
                                        {
                                            cell = dicAuxCycleData[newRoute.AuxID].DicCustomValue[newRoute.NdcDataType];
                                        }
                                    }
                                    else
                                    {
                                        // Data types numbered above 1000 are looked up by AuxKey.
                                        // All other types are looked up by aux ID.
                                        if ((int)newRoute.AuxDataTypee > 1000)
                                        {
                                            if (dicAuxCycleData.ContainsKey(newRoute.AuxKey))
                                            {
                                                cell = dicAuxCycleData[newRoute.AuxKey];
                                            }
                                        }
                                        else
                                        {
                                            if (dicAuxCycleData.ContainsKey(newRoute.AuxID))
                                            {
                                                cell = dicAuxCycleData[newRoute.AuxID];
                                            }
                                        }
                                    }



                                    // cell stays null when no aggregated value was found under the
                                    // chosen key, and it is passed to GetAuxValue as it is.
                                    double value = GetAuxValue(cell, type, newRoute);
                                    value = _sysUnit.ToDisplayValue(value, ut);
                                    // This value is written with the default number format, not
                                    // "f4", unlike the other converted columns.
                                    str = value.ToString();
                                }
                            }


                            dicRow[colName] = str;
                            break;
                        }

                }
            }

            return dicRow;


        }
        /// <summary>
        /// Uploads the log entries not yet stored for this test. Its return values, lookup and
        /// batching follow UploadStep, but it skips no final entry.
        /// </summary>
        private bool UploadLog(HCStartData hcData, Common.Ndc.NdcFile ndcFile, Common.Channel chl)
        {
            // The table name is the log table prefix followed by the item ID.
            string tableStr = HC_LOG_TABLE_HEAD + hcData.ItemID;
            if (!TableExist(tableStr, _oracleStrDbName))
            {
                LogFile.LogHit($@"HC 上传日志层数据，数据表不存在！{tableStr}");

                SendTip($@"HC 上传日志层数据，数据表不存在！{tableStr}", Common.Log.Leaver.Error);
                return false;
            }
            long id = GetTabelMaxID(tableStr, _oracleStrDbName) + 1;
            int logIndex = 1;
            if (id > 1)
            {

                // Resumes after the highest SEQUENCE_NUMBER stored for this BaseInfoID. For
                // example, a stored maximum of 40 makes logIndex 41.
                int? field = SelectChlMaxField(tableStr, _oracleStrDbName, hcData.BaseInfoID, GetColumnName(LogColumns.SEQUENCE_NUMBER));

                if (field != null)
                {
                    logIndex = field.Value + 1;
                }


            }
            // The log entries are read from the file in the order GetLogData returns them.
            List<LogData> listLogData = GetLogData(ndcFile);
            if (listLogData.Any())
            {
                // When logIndex is past every entry's LogIndex, there is nothing new, and the
                // method returns true.
                if (logIndex > listLogData.Max(item => item.LogIndex)) return true;
            }

            List<Dictionary<string, string>> listLog = new List<Dictionary<string, string>>();
            using (new FuncTime($@"HC 获取通道 {hcData.DevUnitChlTestToString()} 日志层数据", 1000))
            {
                foreach (LogData log in listLogData)
                {
                    // Only entries at or after logIndex are added. After each batch, logIndex
                    // moves past the last inserted entry.
                    if (log.LogIndex >= logIndex)
                    {
                        // The row ID comes from _snowFlake.NextID(), not from the local id
                        // counter.
                        Dictionary<string, string> singleRow = GetSingleRowLogData(hcData, chl, log, ndcFile, _snowFlake.NextID());

                        listLog.Add(singleRow);
                        id++;

                        // Once the batch reaches _insertParamMaxCount rows, it is inserted and
                        // cleared, as in UploadStep.
                        if (listLog.Count >= _insertParamMaxCount)
                        {
                            using (new FuncTime($"HC 插入队列通道 {hcData.DevUnitChlTestToString()} 日志层数据 {logIndex}-{logIndex + listLog.Count - 1}", 1000))
                            {
                                InsertData(listLog, tableStr, _oracleStrDbName, TableType.Log, hcData, logIndex, logIndex + listLog.Count + 1);

                            }
                            // LogIndex is cast to int, so logIndex always fits the stored
                            // sequence-number type used on resume.
                            logIndex = (int)log.LogIndex + 1;
                            listLog.Clear();
                        }
                    }
                }
            }

            // Inserts the remaining log rows, labelled from logIndex to logIndex + count - 1.
            using (new FuncTime($"HC 插入队列通道 {hcData.DevUnitChlTestToString()} 日志层数据 {logIndex}-{logIndex + listLog.Count - 1}", 1000))
            {
                InsertData(listLog, tableStr, _oracleStrDbName, TableType.Log, hcData, logIndex, logIndex + listLog.Count - 1);
            }
            // Returns false after inserting, the same value it returns for a missing table.
            return false;
        }
    }
}
