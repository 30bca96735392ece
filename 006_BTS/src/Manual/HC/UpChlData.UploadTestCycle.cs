/*
 * Pulls one channel's test results out of its NDC data file and writes them into per-item Oracle
 * tables for the HC upload. UploadData first checks the task's test ID against the channel's
 * current test. It then opens the NDC file under a shared lock and computes cycle statistics once.
 * The same file, cycle list and flattened step list go to the test-info, cycle, step, record and
 * log uploaders, in that order. The test-info stage only updates a row that already exists, while
 * the cycle and record stages resume after the highest number already stored for the base info ID
 * and insert rows in batches. For a test that is still running, the newest cycle and the trailing
 * records are held back, and the task counts as finished only when every stage succeeds, the log
 * upload was already complete and the test has ended.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using BTSDALib.Export;
using System.Data;
using BTSDALib;
using Common.Nda;
using Common.Ndc;
using Common.Nda.Curve;

namespace BTS.Manual.HC
{
    /// <summary>
    /// 上传数据类
    /// </summary>
    public partial class UpChlData
    {
        #region 上传数据

        /// <summary>
        /// 上传方法
        /// </summary>
        /// <param name="hcData"></param>
        /// <returns></returns>
        private bool UploadData(HCStartData hcData)
        {
            // Returns true only when every stage succeeded and the test is finished or historical.
            // Any exception is logged and yields false, and the finally block runs on every path,
            // including each early return below.
            try
            {
                if (hcData == null)
                {
                    return false;
                }
                // The status moves to Searching before any check, and the finally block always
                // sets it to Searched afterwards, so listeners see both states even when the
                // method returns early.
                hcData.TaskStatus = BackupParam.TaskStatus.Searching;
                if (null != RefreshDataGetStatusEvent)
                    RefreshDataGetStatusEvent(this, new EventArgs());
                // 如果未上传的出库类型未设置
                if (string.IsNullOrEmpty(hcData.ItemID))
                {
                    return false;
                }
                Channel chl = hcData.Chl;
                uint hcTestId = hcData.TestID;
                // The task's test ID is compared with the channel's current one. An ID of 0 or
                // above the current ID is rejected, a lower ID marks a historical test, and an
                // equal ID is the running test. E.g. with current 12, task 10 is historical, task
                // 12 is live and task 13 is rejected.
                uint currTestID = Common.MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                if (hcTestId == 0)
                {
                    LogFile.LogErr("HC 通道" + hcData.DevUnitChlTestToString() + "测试ID为0，不上传数据！");
                    return false;
                }
                if (hcTestId > currTestID)
                {
                    LogFile.LogErr(string.Format("HC 通道{0}测试ID大于当前测试ID {1}，不上传数据！", hcData.DevUnitChlTestToString(), currTestID));
                    return false;
                }
                // IsHisTest is read by the test-info, cycle and record stages: a historical test
                // is uploaded to its end, just like a finished one.
                bool isHisTest = (hcTestId < currTestID);
                hcData.IsHisTest = isHisTest;
                string kPrefix = "HC 开始获取测试数据" + hcData.DevUnitChlTestToString();
                LogFile.LogHit(kPrefix);
                SendTip(kPrefix);
                Step updateStep = null;
                // The channel's step settings supply the rate type passed to every stage for unit
                // conversion of aux values.
                updateStep = GetChlTestStep(chl);
                string ndcPath = Common.MySql.GetNdcPath(chl, hcData.TestID);
                NdcFile ndcFile = new NdcFile();
                ndcFile.FilePathMain = ndcPath;

                // Only one caller at a time can hold _uploadSyncLock, so uploads sharing it open
                // and read their NDC files one after another.
                lock (_uploadSyncLock)
                {
                    //数据文件被删则不再上传
                    if (!ndcFile.OpenFile(true, false))
                    {
                        LogFile.LogErr("HC上传数据打开NDC文件失败：" + hcData.DevUnitChlTestToString() + " " + ndcPath);
                        return false;
                    }
                    // A file with no records is treated like one that could not be opened and is
                    // logged with the same message.
                    if (ndcFile.DataCount() <= 0)
                    {
                        LogFile.LogErr("HC上传数据打开NDC文件失败：" + hcData.DevUnitChlTestToString() + " " + ndcPath);
                        return false;
                    }
                    // The log completion check is taken before this pass uploads anything, so it
                    // reflects what earlier passes left behind.
                    bool isLogFinish = Common.MySql.IsNdcUploadFinsh(ndcFile, chl.ToString(false), chl.SvrIP, chl.DevType, "log_code");

                    // ChlFinish is stored on hcData because the later stages read it to decide
                    // whether to hold back the last cycle and the trailing records.
                    bool chlFinish = Common.MySql.IsFinish(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, hcData.TestID);
                    hcData.ChlFinish = chlFinish;

                    var rateType = updateStep.RateTypee;
                    // NdaxConfig.xml is read from the NDC file's own folder; a file that fails to
                    // load or reports IsReseted leaves ndcConfig null.
                    string cfgFile = System.IO.Path.GetDirectoryName(ndcFile.FullFilePathMain) + @"\NdaxConfig.xml";
                    var ndcConfig = new XmlNdaxConfig();
                    if (!ndcConfig.LoadFile(cfgFile))
                        ndcConfig = null;
                    else
                    {
                        if (ndcConfig.IsReseted)
                            ndcConfig = null;
                    }

                    List<CycleParam> cycles;
                    List<StepParam> steps;
                    {
                        // Statistics cover the main channel only (Aux false), use the channel's
                        // voltage and parallel current ranges with no cycle grouping mode, and
                        // include CC, DC and rest steps.
                        var cnd = new NdcFile.CycleStatisticsCnd();
                        cnd.Aux = false;
                        cnd.IsCumnlate = (byte)1;
                        cnd.VoltRange = chl.VoltRange;
                        cnd.CurrRange = chl.ChgParalRange;
                        cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.None;
                        cnd.CCStep = true;
                        cnd.DCStep = true;
                        cnd.RestStep = true;

                        //循环统计需要读取数据计算，耗时
                        cycles = ndcFile.CycleStatisticsEx(cnd);
                        steps = new List<StepParam>();
                    }
                    // The step list is every cycle's steps concatenated in cycle order, and it is
                    // passed to the step and record stages together with the cycle list.
                    foreach (var cycle in cycles)
                    {
                        steps.AddRange(cycle.ListStep);
                    }

                    // Every stage runs even if an earlier one fails, because each result is kept
                    // separately and the results are combined only afterwards. All stages share
                    // the one open NDC file, and the record stage moves its read position.
                    bool testInfo = UploadTestInfo(hcData, ndcFile, chl);
                    bool cycle1 = UploadCycle(hcData, ndcFile, updateStep, chl, cycles, rateType);
                    bool step1 = UploadStep(hcData, ndcFile, updateStep, chl, cycles, steps, rateType);
                    bool record = UploadRecord(hcData, ndcFile, updateStep, chl, cycles, steps, rateType);
                    bool log = UploadLog(hcData, ndcFile, chl);

                    ndcFile.CloseFile();
                    ndcFile.Dispose();

                    // UploadCycle and UploadRecord report true only when they find nothing new to
                    // queue. A pass that queues rows therefore leaves the task unfinished, and a
                    // later pass that finds nothing new completes it.
                    if ((chlFinish || isHisTest) && isLogFinish && testInfo && cycle1 && step1 && record && log)
                    {
                        hcData.IsUploadFinish = true;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("HC UploadData:" + ex.ToString());
                return false;
            }
            finally
            {
                // hcData can be null here when the first check returned, so the status update is
                // guarded and the message uses the null-conditional call, which leaves the suffix
                // empty.
                if (hcData != null)
                {
                    hcData.TaskStatus = BackupParam.TaskStatus.Searched;
                }
                string kPrefix = "HC 获取测试数据完成" + hcData?.DevUnitChlTestToString();
                LogFile.LogHit(kPrefix);
                SendTip(kPrefix);
                // A full garbage collection runs after every call, whatever the outcome.
                GC.Collect();
            }
        }

        /// <summary>
        /// 将测试信息表插入oracle数据库的测试信息层数据表
        /// </summary>
        /// <param name="hcData">上传HC数据</param>
        /// <param name="ndcFile">通道数据文件</param>
        /// <param name="chl">检测设备源信息</param>
        /// <returns>bool true成功 false失败</returns>
        private bool UploadTestInfo(HCStartData hcData, NdcFile ndcFile, Channel chl)
        {
            // Unlike the cycle and record tables, the test-info table name carries no item ID.
            // Rows are told apart by ITEM_ID, ALLEYWAY and ELE_EQUIPMENT_CODE.
            string tableName = HC_TEST_INFO_TABLE_HEAD;
            // 判断表是否存在
            if (!TableExist(tableName, _oracleStrDbName))
            {
                LogFile.LogHit("HC 上传测试信息层数据，数据表不存在！" + tableName);
                SendTip("HC 上传测试信息层数据，数据表不存在！" + tableName, Common.Log.Leaver.Exception);
                return false;
            }
            // 获取插入和更新数据
            string tartGetSql = string.Format("select * from \"{0}\".\"{1}\" where \"ITEM_ID\"='{2}' AND \"ALLEYWAY\"='{3}-{4}' AND \"ELE_EQUIPMENT_CODE\"='{5}'",
                                                _oracleStrDbName, tableName,
                                                EscapeSqlValue(hcData.ItemID), hcData.UnitID, hcData.ChlID, EscapeSqlValue(hcData.EleEquipmentCode));
            // ALLEYWAY is written as unit and channel joined by a dash, e.g. unit 3 channel 5
            // gives 3-5. GetSingleRowTestInfoData uses the same format for the key.
            bool bUpdate = false;
            List<Dictionary<string, string>> dicResult = new List<Dictionary<string, string>>();
            DataView dataView = Execute(tartGetSql);
            // bUpdate is true only when the select returned at least one row; a null DataView
            // counts as no row.
            if (dataView != null && dataView.Count > 0)
            {
                bUpdate = true;
            }
            // Because the row is built with bUpdate, the key columns go only into dicKey, which is
            // passed to UpdataData together with the values.
            Dictionary<string, string> dic = GetSingleRowTestInfoData(hcData, ndcFile, chl, out Dictionary<string, string> dicKey, bUpdate);
            // A missing row is never inserted here. The stage reports failure instead, which keeps
            // the whole upload unfinished until the row exists.
            if (!bUpdate)
            {
                string msg = $"HC 上传测试信息层数据，数据ITEM_ID={hcData.ItemID}"
                    + $"&&ELE_EQUIPMENT_CODE={hcData.EleEquipmentCode}&&ALLEYWAY={hcData.UnitID}-{hcData.ChlID}不存在！";
                LogFile.LogHit(msg);
                SendTip(msg, Common.Log.Leaver.SqlInfoErr);
                return false;
            }
            // 更新数据库
            UpdataData(dic, dicKey, tableName, _oracleStrDbName, TableType.TestInfo, hcData);
            // Returns true once the update has been handed to UpdataData.
            return true;
        }

        /// <summary>
        /// 获取测试信息层数据
        /// </summary>
        /// <param name="hcData">HC数据</param>
        /// <param name="ndcFile">NDC文件数据</param>
        /// <param name="chl">通道</param>
        /// <returns>测试信息层数据</returns>
        private Dictionary<string, string> GetSingleRowTestInfoData(HCStartData hcData, NdcFile ndcFile, Channel chl, out Dictionary<string, string> dicKey, bool bUpdate = false)
        {
            // Builds the column-value map for one test-info row and, through dicKey, the values
            // that identify that row.
            Dictionary<string, string> dicRow = new Dictionary<string, string>();
            dicKey = new Dictionary<string, string>();
            //开始暂停时获取的试验时长包含了暂停时长，时间差可能不准
            string startTime = Common.MySql.GetStartTime(chl, chl.TestID);
            string endTime = Common.MySql.GetEndTime(chl, chl.TestID);
            foreach (TestInfoColumns col in _allTestInfoColumns)
            {
                // UNDEFINE entries are skipped, and so is any column with no case below.
                if (col == TestInfoColumns.UNDEFINE)
                {
                    continue;
                }
                string columnName = GetColumnName(col);
                switch (col)
                {
                    case TestInfoColumns.ITEM_ID:
                        // On an update the identifying columns stay out of dicRow, so they are
                        // matched but never rewritten. Without bUpdate they go into both maps.
                        if (!bUpdate)
                        {
                            dicRow[columnName] = hcData.ItemID;
                        }
                        dicKey[columnName] = hcData.ItemID;
                        break;
                    case TestInfoColumns.ELE_EQUIPMENT_CODE:
                        if (!bUpdate)
                        {
                            dicRow[columnName] = hcData.EleEquipmentCode;
                        }
                        dicKey[columnName] = hcData.EleEquipmentCode;
                        break;
                    case TestInfoColumns.ALLEYWAY:
                        if (!bUpdate)
                        {
                            dicRow[columnName] = string.Format($"{hcData.UnitID}-{hcData.ChlID}");
                        }
                        dicKey[columnName] = string.Format($"{hcData.UnitID}-{hcData.ChlID}");
                        break;
                    case TestInfoColumns.TEST_BEGIN_TIME:
                        {
                            // A blank start or end time leaves the column out of the row instead
                            // of writing an empty value; continue moves the loop on to the next
                            // column.
                            if (string.IsNullOrWhiteSpace(startTime))
                            {
                                continue;
                            }
                            dicRow[columnName] = startTime;
                        }
                        break;
                    case TestInfoColumns.TEST_END_TIME:
                        {
                            if (string.IsNullOrWhiteSpace(endTime))
                            {
                                continue;
                            }
                            dicRow[columnName] = endTime;
                        }
                        break;
                    case TestInfoColumns.REAL_TEST_TIME:
                        // 完成的记录，需要更新
                        if (hcData.IsHisTest || (hcData.IsHisTest == false && hcData.ChlFinish == true))
                        {
                            dicRow[columnName] = SystemUnit.ToDisplayValueStr(ndcFile.TotalTime().ToString(), Unit.UnitIndex.Time_S);
                        }
                        break;
                }
            }
            return dicRow;
        }

        /// <summary>
        /// 将循环参数插入oracle数据库的循环层数据表
        /// </summary>
        /// <param name="hcData">HC数据</param>
        /// <param name="ndcFile">NDC文件</param>
        /// <param name="step">Step文件</param>
        /// <param name="chl">上传数据Channel</param>
        /// <param name="listCycle">NDC文件循环参数信息</param>
        /// <returns></returns>
        private bool UploadCycle(HCStartData hcData, NdcFile ndcFile, Step step, Channel chl, List<CycleParam> listCycle, Step.RateType rateType)
        {
            // Cycle rows go to a per-item table named HC_CYCLE_TABLE_HEAD followed by the item ID.
            string tableName = HC_CYCLE_TABLE_HEAD + hcData.ItemID;
            // 判断表是否存在
            if (!TableExist(tableName, _oracleStrDbName))
            {
                LogFile.LogHit("HC 上传循环层数据，数据表不存在！" + tableName);
                SendTip("HC 上传循环层数据，数据表不存在！" + tableName, Common.Log.Leaver.Exception);
                return false;
            }
            // insertCount is the table's highest ID plus one, so a value above 1 means the table
            // already holds rows. In that case the highest CIRCLE_NUMBER stored for this
            // BaseInfoID is looked up and the upload resumes after it. E.g. stored cycles up to 7
            // give startCycleID 8, while an empty table or no rows for this base ID start at 1.
            long insertCount = GetTabelMaxID(tableName, _oracleStrDbName) + 1;
            int startCycleID = 1;
            if (insertCount > 1)
            {
                int? iCycleIDTemp = SelectChlMaxField(tableName, _oracleStrDbName, hcData.BaseInfoID, GetColumnName(CycleColumns.CIRCLE_NUMBER));
                if (iCycleIDTemp != null)
                {
                    startCycleID = (int)iCycleIDTemp + 1;
                }
            }
            // A resume point beyond the largest cycle in the file means nothing is new, and the
            // stage reports success. An empty cycle list skips this check and reaches the final
            // InsertData call with no rows.
            if (listCycle.Any())
            {
                if (startCycleID > listCycle.Max(item => item.CycleID))
                {
                    //已经全部上传
                    return true;
                }
            }
            List<Dictionary<string, string>> dicResult = new List<Dictionary<string, string>>();
            // The aux sources are listed once per call and shared by every cycle row.
            List<AuxDataTypeWithFlag> listAuxData = new List<AuxDataTypeWithFlag>();
            //获取辅助源
            listAuxData = ReportBase.GetAllAuxDataTypeBynda(ndcFile);
            //获取循环数据
            using (new Common.FuncTime("HC 获取通道 " + hcData.DevUnitChlTestToString() + " 循环层数据", 1000))
            {
                // Cycles below startCycleID are already stored and are skipped; each remaining
                // cycle becomes one row.
                for (int i = 0; i < listCycle.Count; i++)
                {
                    CycleParam param = listCycle[i];
                    if (param.CycleID >= startCycleID)
                    {
                        // For a running, unfinished test the last cycle in the list is not
                        // uploaded and the loop stops there. That cycle is left for a later pass,
                        // after the test finishes or becomes historical.
                        if (i == listCycle.Count - 1)
                        {
                            if (!hcData.IsHisTest && !hcData.ChlFinish)
                            {
                                //断电的情况下，配置文件配置2个循环共4个step。ndc里面只记录了3个step
                                break;
                            }
                        }
                        // Aux statistics are gathered for each cycle over its record range
                        // StartSeqID to EndSeqID, and GetSingleRowCycleData looks them up by key.
                        Dictionary<long, ReportBase.AuxStepParam> dicAuxCycleData = ReportBase.GetAuxData(ndcFile, ndcFile.GetAllCustom(), ndcFile.GetAllCustomD(), ndcFile.GetAuxDataParam9(),
                                                                                            param.StartSeqID, param.EndSeqID);
                        // Each row gets a fresh ID from _snowFlake.
                        Dictionary<string, string> dic = GetSingleRowCycleData(hcData, chl, param, ndcFile, step, listAuxData, dicAuxCycleData, _snowFlake.NextID(), rateType);
                        dicResult.Add(dic);
                        ++insertCount;
                        // Rows are flushed in batches of _insertParamMaxCount, labelled with the
                        // cycle range they cover, and the next batch starts after the current
                        // cycle's ID. E.g. with a batch size of 100, startCycleID 8 and
                        // consecutive IDs, the first flush covers cycles 8 to 107 and startCycleID
                        // becomes 108.
                        if (dicResult.Count >= _insertParamMaxCount)
                        {
                            using (new Common.FuncTime($"HC 插入队列通道 {hcData.DevUnitChlTestToString()} 循环层数据 {startCycleID}-{startCycleID + dicResult.Count - 1}", 1000))
                            {
                                InsertData(dicResult, tableName, _oracleStrDbName, TableType.Cycle, hcData,
                                    startCycleID, startCycleID + dicResult.Count - 1);
                            }
                            startCycleID = (int)param.CycleID + 1;
                            dicResult.Clear();
                        }
                    }
                }
            }
            // The rows left after the loop, fewer than a full batch and possibly none, are flushed
            // with the same range labelling.
            using (new Common.FuncTime($"HC 插入队列通道 {hcData.DevUnitChlTestToString()} 循环层数据 {startCycleID}-{startCycleID + dicResult.Count - 1}", 1000))
            {
                InsertData(dicResult, tableName, _oracleStrDbName, TableType.Cycle, hcData,
                    startCycleID, startCycleID + dicResult.Count - 1);
            }
            return false;
        }

        /// <summary>
        /// Builds one cycle-table row keyed by column name, converting each statistic to display
        /// units; the channel's parallel current range is used where a range applies.
        /// </summary>
        private Dictionary<string, string> GetSingleRowCycleData(HCStartData hcData, Channel chl, CycleParam cycle, NdcFile ndcFile, Step step, List<AuxDataTypeWithFlag> listAuxData, Dictionary<long, ReportBase.AuxStepParam> dicAuxCycleData, long id, Step.RateType rateType)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // 获取恒流充电容量
            double c = cycle.GetCCCap(step, ndcFile, chl.VoltRange);
            // 获取胀气压上下限值
            double maxPress = 0;
            double minPress = 0;
            // The pressure extremes are scanned record by record before the column loop, so both
            // EXPANSIBILITY columns reuse the same scan.
            using (new Common.FuncTime("HC 通道" + hcData.DevUnitChlTestToString() + "获取循环层压力最大最小值", 100))
            {
                GetCycleMaxMinPressure(cycle.StartSeqID, cycle.EndSeqID, ndcFile, ref maxPress, ref minPress);
            }
            foreach (CycleColumns col in _allCycleColumns)
            {
                if (col == CycleColumns.UNDEFINE)
                {
                    continue;
                }
                string columnName = GetColumnName(col);
                switch (col)
                {
                    case CycleColumns.ID:
                        {
                            dic[columnName] = id.ToString();
                        }
                        break;
                    case CycleColumns.CIRCLE_NUMBER:
                        {
                            dic[columnName] = cycle.CycleID.ToString();
                        }
                        break;
                    case CycleColumns.CHARGE_CAPACITY:
                        {
                            dic[columnName] = _sysUnit.ToDisplayValueStr(cycle.CCap.ToString(), Unit.type.Capacity, chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.DISCHARGE_CAPACITY:
                        {
                            dic[columnName] = _sysUnit.ToDisplayValueStr(cycle.DCap.ToString(), Unit.type.Capacity, chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.CHARGE_ENERGY:
                        {
                            dic[columnName] = _sysUnit.ToDisplayValueStr(cycle.CEng.ToString(), Unit.type.Energy, chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.DISCHARGE_ENERGY:
                        {
                            dic[columnName] = _sysUnit.ToDisplayValueStr(cycle.DEng.ToString(), Unit.type.Energy, chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.CHARGE_TIME:
                        {
                            dic[columnName] = _sysUnit.ToDisplayValueStr(cycle.ChgTime.ToString(), Unit.type.TimeHus, chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.DISCHARGE_TIME:
                        {
                            dic[columnName] = _sysUnit.ToDisplayValueStr(cycle.DChgTime.ToString(), Unit.type.TimeHus, chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.TEST_TIME:
                        {
                            // TEST_TIME holds the cycle's start time and CREATE_TIME its end time,
                            // both to the millisecond.
                            dic[columnName] = cycle.StartATime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        break;
                    case CycleColumns.CREATE_TIME:
                        {
                            dic[columnName] = cycle.EndATime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        break;
                    case CycleColumns.CHARGE_TWO_MIN:
                    case CycleColumns.DISCHARGE_TWO_MIN:
                    case CycleColumns.CHARGE_THREE_MIN:
                    case CycleColumns.DISCHARGE_THREE_MIN:
                    case CycleColumns.CHARGE_FOUR_MIN:
                    case CycleColumns.DISCHARGE_FOUR_MIN:
                    case CycleColumns.CHARGE_ONE_MIN:
                    case CycleColumns.DISCHARGE_ONE_MIN:
                    case CycleColumns.CHARGE_TWO_MAX:
                    case CycleColumns.DISCHARGE_TWO_MAX:
                    case CycleColumns.CHARGE_THREE_MAX:
                    case CycleColumns.DISCHARGE_THREE_MAX:
                    case CycleColumns.CHARGE_FOUR_MAX:
                    case CycleColumns.DISCHARGE_FOUR_MAX:
                    case CycleColumns.CHARGE_ONE_MAX:
                    case CycleColumns.DISCHARGE_ONE_MAX:
                        {
                            int auxid;
                            // GetCycleAxisType maps the column to an axis type and an aux ID. A
                            // voltage axis or an aux ID of 0 or less leaves the value at 0.
                            var axisType = GetCycleAxisType(col, out auxid);
                            var ut = Common.Nda.Curve.Curve.UnitType(axisType, rateType);
                            var uType = _sysUnit.GetUnitIndex(ut);

                            string valueStr = "0";
                            if (axisType != Common.Nda.Curve.AxisType.Volt && auxid > 0)
                            {
                                //获取找到关联的辅助源
                                AuxDataTypeWithFlag auxDataType = listAuxData.Where(item => item.AuxID == auxid && ut == Common.AuxDataType.UnitType(item.AuxDataTypee)).FirstOrDefault();
                                // auxDataType is the first source that matches both the aux ID and
                                // the column's unit type; with no match the value stays 0.
                                if (auxDataType != null)
                                {
                                    ReportBase.AuxStepParam param = null;
                                    // Custom, MA, MIDI and MIDA sources keep their values per NDC
                                    // data type inside DicCustomValue, so the lookup goes one level deeper.
                                    if (auxDataType.AuxDataTypee == Common.AuxDataType.type.customType || auxDataType.AuxDataTypee == Common.AuxDataType.type.maType
                                        || auxDataType.AuxDataTypee == Common.AuxDataType.type.MIDIType || auxDataType.AuxDataTypee == Common.AuxDataType.type.midaType)
                                    {
                                        // 将自定义索引值拆成辅助值
                                        if (dicAuxCycleData.ContainsKey(auxDataType.AuxID)
                                            && dicAuxCycleData[auxDataType.AuxID].DicCustomValue.ContainsKey(auxDataType.NdcDataType))
                                        {
                                            param = dicAuxCycleData[auxDataType.AuxID].DicCustomValue[auxDataType.NdcDataType];
                                        }
                                    }
                                    else if ((int)auxDataType.AuxDataTypee > 1000)    // 大于1000带通道的数据，通过AuxKey获取
                                    {
                                        if (dicAuxCycleData.ContainsKey(auxDataType.AuxKey))
                                        {
                                            param = dicAuxCycleData[auxDataType.AuxKey];
                                        }
                                    }
                                    else
                                    {
                                        if (dicAuxCycleData.ContainsKey(auxDataType.AuxID))
                                        {
                                            param = dicAuxCycleData[auxDataType.AuxID];
                                        }
                                    }
                                    // The aux value is read for the axis type and then converted
                                    // from base to display units for the unit type ut.
                                    double axisValue = GetAuxValue(param, axisType, auxDataType);
                                    axisValue = _sysUnit.ToDisplayValue(axisValue, ut);
                                    valueStr = axisValue.ToString();
                                }
                            }
                            dic[columnName] = valueStr;
                        }
                        break;
                    case CycleColumns.DISCHARGE_RESET_VOLTAGE:
                        {
                            // double.Equals treats NaN as equal to NaN, unlike ==, so a missing
                            // start voltage is written as 0. The same check guards the other
                            // start-voltage columns.
                            dic[columnName] = cycle.DchgStepStartVolt.Equals(double.NaN) ? "0" : _sysUnit.ToDisplayVoltStr(cycle.DchgStepStartVolt);
                        }
                        break;
                    case CycleColumns.DISCHARGE_ONE_VOLTAGE:
                        {
                            dic[columnName] = cycle.DchgFirstVolt.Equals(double.NaN) ? "0" : _sysUnit.ToDisplayVoltStr(cycle.DchgFirstVolt);
                        }
                        break;
                    case CycleColumns.EXPANSIBILITY_MAX:
                        {
                            // The display pressure is cut to an integer by the cast, e.g. 12.8
                            // becomes 12.
                            dic[columnName] = ((int)_sysUnit.ToDisplayValue(maxPress, Unit.type.Pressure2)).ToString();
                        }
                        break;
                    case CycleColumns.EXPANSIBILITY_MIN:
                        {
                            dic[columnName] = ((int)_sysUnit.ToDisplayValue(minPress, Unit.type.Pressure2)).ToString();
                        }
                        break;
                    case CycleColumns.CHARGE_SOC_VOLTAGE:
                        {
                            dic[columnName] = _sysUnit.ToDisplayVoltStr(cycle.Get40VoltChg(ndcFile));
                        }
                        break;
                    case CycleColumns.DISCHARGE_SOC_VOLTAGE:
                        {
                            dic[columnName] = _sysUnit.ToDisplayVoltStr(cycle.Get40VoltDChg(ndcFile));
                        }
                        break;
                    case CycleColumns.CHARGE_RESET_VOLTAGE:
                        {
                            dic[columnName] = cycle.ChgStepStartVolt.Equals(double.NaN) ? "0" : _sysUnit.ToDisplayVoltStr(cycle.ChgStepStartVolt);
                        }
                        break;
                    case CycleColumns.CHARGE_END_VOLTAGE:
                        {
                            dic[columnName] = _sysUnit.ToDisplayVoltStr(cycle.ChgEndVolt);
                        }
                        break;
                    case CycleColumns.DISCHARGE_END_VOLTAGE:
                        {
                            dic[columnName] = _sysUnit.ToDisplayVoltStr(cycle.DChgEndVolt);
                        }
                        break;
                    case CycleColumns.DISCHARGE_ONE_ELE:
                        {
                            dic[columnName] = _sysUnit.ToDisplayCurrStr(cycle.DChgStartCurr.ToString(), chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.DISCHARGE_ONE_POWER:
                        {
                            // Power is computed in display units, volts times amps giving watts,
                            // and then converted back to base for the formatter. E.g. 3.7 V and 2
                            // A give 7.4 W.
                            double chgVolt = SystemUnit.ToDisplayValue(cycle.DChgStartVolt, Unit.UnitIndex.Volt1_V); // 放电起始电压
                            double chgCurr = SystemUnit.ToDisplayValue(cycle.DChgStartCurr, Unit.UnitIndex.Curr1_A); // 放电起始电流
                            double dPower = SystemUnit.ToBaseValue(chgVolt * chgCurr, Unit.UnitIndex.Pow1_W);
                            dic[columnName] = _sysUnit.ToDisplayPowStr(dPower.ToString(), 1000, true);
                        }
                        break;
                    case CycleColumns.CC_CHARGE_VOLTAGE:
                        {
                            // c is the constant-current charge capacity, computed once before the
                            // loop from the step settings and the channel's voltage range.
                            dic[columnName] = _sysUnit.ToDisplayCapStr(c.ToString(), chl.ChgParalRange);
                        }
                        break;
                    case CycleColumns.CC_CHARGE_RATE:
                        {
                            // This is the CC share of the charge capacity in percent, written with
                            // four decimals. E.g. c = 0.9 and CCap = 1.0 give 90.0000. A zero
                            // charge capacity yields 0 instead of a division by zero.
                            double dRate = 0;
                            double capDiy = c;
                            double cCap = cycle.CCap;   // 充电容量
                            if (!Common.BTS.IsZero(cCap))
                            {
                                dRate = capDiy * 100 / cCap;
                            }
                            dic[columnName] = dRate.ToString("f4");
                        }
                        break;
                    case CycleColumns.ASSIST_TEMPERATURE:
                        // ASSIST_TEMPERATURE is always written as an empty string.
                        dic[columnName] = "";
                        break;
                    case CycleColumns.BASE_INFO_ID:
                        {
                            // BASE_INFO_ID is the same value that the upload stages pass to
                            // SelectChlMaxField when working out where to resume.
                            dic[columnName] = hcData.BaseInfoID;
                        }
                        break;
                }
            }
            return dic;
        }

        /// <summary>
        /// 获取循环最大胀气压力值
        /// </summary>
        /// <param name="startSeqID">记录层起始序号</param>
        /// <param name="endSeqID">记录层结束序号</param>
        /// <param name="ndcFile">NDC数据源</param>
        private void GetCycleMaxMinPressure(uint startSeqID, uint endSeqID, NdcFile ndcFile, ref double max, ref double min)
        {
            // Both results are reset first, so a reversed range with start after end returns 0 and
            // 0.
            max = 0;
            min = 0;
            if (startSeqID > endSeqID)
            {
                return;
            }
            // The range is inclusive at both ends. Each record's maximum and minimum aux pressures
            // are compared against the running extremes.
            for (uint record = startSeqID; record <= endSeqID; record++)
            {
                double tempMax = ndcFile.MaxAuxPress(record);
                double tempMin = ndcFile.MinAuxPress(record);
                if (tempMax > max)
                {
                    max = tempMax;
                }
                if (tempMin < min)
                {
                    min = tempMin;
                }
            }
        }

        /// <summary>
        /// 将记录参数插入oracle数据库的记录层数据表
        /// </summary>
        /// <param name="hcData">HC数据</param>
        /// <param name="ndcFile">NDC文件</param>
        /// <param name="step">Step文件</param>
        /// <param name="chl">上传数据CHannel</param>
        /// <param name="listCycle">NDC文件循环参数信息</param>
        /// <returns></returns>
        private bool UploadRecord(HCStartData hcData, NdcFile ndcFile, Step step, Channel chl, List<CycleParam> listCycle, List<StepParam> listStep, Step.RateType rateType)
        {
            // Records resume like cycles: they start after the highest RECORD_NUMBER stored for
            // this BaseInfoID, or from 1 for a fresh table.
            string tableName = HC_RECORD_TABLE_HEAD + hcData.ItemID;
            // 判断表是否存在
            if (!TableExist(tableName, _oracleStrDbName))
            {
                LogFile.LogHit("HC 上传记录层数据，数据表不存在！" + tableName);
                SendTip("HC 上传记录层数据，数据表不存在！" + tableName, Common.Log.Leaver.Exception);
                return false;
            }
            long insertCount = GetTabelMaxID(tableName, _oracleStrDbName) + 1;
            int startRecordID = 1;
            // 如果表中存在数据，就找到这条条码最大的记录，接着插入
            if (insertCount > 1)
            {
                int? iRecordIDTemp = SelectChlMaxField(tableName, _oracleStrDbName, hcData.BaseInfoID, GetColumnName(RecordColumns.RECORD_NUMBER));
                if (iRecordIDTemp != null)
                {
                    startRecordID = (int)iRecordIDTemp + 1;
                }
            }
            // 累计容量和能量每个通道统计一次，不用每次都计算
            _totalChgCap = 0;
            // These running totals are fields reset on each call and summed over every valid
            // record from the first one, including records below the resume point.
            _totalDChgCap = 0;
            _totalChgEng = 0;
            _totalDChgEng = 0;
            // 读取记录数据并插入库表
            IBTSFile prevRecordParam = null;
            // Positions the file on record 1 so that the first clone in the loop captures it.
            ndcFile.Seek(0, 1);
            List<AuxDataTypeWithFlag> listAuxData = new List<AuxDataTypeWithFlag>();
            listAuxData = ReportBase.GetAllAuxDataTypeBynda(ndcFile);
            List<Dictionary<string, string>> dicResult = new List<Dictionary<string, string>>();
            using (new Common.FuncTime($"HC 获取通道{chl}-{chl.TestID}记录层数据", 1000))
            {
                uint allCount = ndcFile.DataCount();
                // A resume point beyond the record count means everything is already stored, and
                // the stage reports success.
                if (startRecordID > allCount)
                {
                    return true;
                }
                //逆变  碎片合盘 问题，有可能会将瞬间状态的碎片数据去读
                for (uint i = 1; i <= allCount; i++)
                {
                    // prevRecordParam is a snapshot of an earlier record. It is cloned once at the
                    // start, then refreshed from the current position, which is still the previous
                    // record because the seek comes after. The refresh happens only when that
                    // record's SeqID differs from the snapshot's and its aux key is 0.
                    if (prevRecordParam == null)
                    {
                        prevRecordParam = ndcFile.Clone();
                    }
                    else
                    {
                        if (prevRecordParam.SeqID() != ndcFile.SeqID() && ndcFile.CurrAuxKey() == 0)
                        {
                            ndcFile.Clone(prevRecordParam);
                        }
                    }

                    // Seek moves the file to record i, and only records that report IsOK are
                    // counted and uploaded.
                    ndcFile.Seek(0, i);

                    if (ndcFile.IsOK())
                    {
                        // Charge steps add to the charge totals and discharge steps to the
                        // discharge totals, in AH and WH base units; other step types add nothing.
                        if (StepType.IsCharge((StepType.type)ndcFile.StepType()))
                        {
                            _totalChgCap += SystemUnit.ToBaseValue(ndcFile.CCap(), Unit.UnitIndex.CapInAH);
                            _totalChgEng += SystemUnit.ToBaseValue(ndcFile.CEng(), Unit.UnitIndex.EngInWH);
                        }
                        else if (StepType.IsDisCharge((StepType.type)ndcFile.StepType()))
                        {
                            _totalDChgCap += SystemUnit.ToBaseValue(ndcFile.DCap(), Unit.UnitIndex.CapInAH);
                            _totalDChgEng += SystemUnit.ToBaseValue(ndcFile.DEng(), Unit.UnitIndex.EngInWH);
                        }
                        // New records are chosen by their SeqID against the resume point, not by
                        // the loop index.
                        if (ndcFile.SeqID() >= startRecordID)
                        {
                            //本次完成的试验，需要上传最后一张表. 如果没完成，直接返回
                            if (i >= allCount - 20)
                            {
                                //断电的情况下，配置文件配置2个循环共4个step。ndc里面只记录了3个step。还有少部分record数据。
                                if (!hcData.IsHisTest && !hcData.ChlFinish)
                                {
                                    // For a running, unfinished test the loop stops at the first
                                    // new record within the last 21 positions, from allCount - 20
                                    // on, and leaves the rest for a later pass. E.g. with 100
                                    // records it stops at record 80. Finished and historical tests
                                    // are read to the end.
                                    break;
                                }
                            }
                            using (new Common.FuncTime($"HC 通道{hcData.DevUnitChlTestToString()}获取记录层数据{i}", 20))
                            {
                                // The row builder receives the record index i, the previous-record
                                // snapshot and the full cycle and step lists.
                                Dictionary<string, string> dic = GetSingleRowRecordData(hcData, chl, ndcFile, prevRecordParam, step,
                                                                listAuxData, listCycle, listStep, _snowFlake.NextID(), rateType, i);
                                dicResult.Add(dic);
                            }
                            ++insertCount;
                            // Batches flush at _insertParamMaxCount rows, labelled startRecordID
                            // through startRecordID plus count minus 1. The next batch then starts
                            // after the current record's SeqID.
                            if (dicResult.Count >= _insertParamMaxCount)
                            {
                                using (new Common.FuncTime($"HC 插入队列通道{hcData.DevUnitChlTestToString()}记录层数据{startRecordID}-{startRecordID + dicResult.Count - 1}", 1000))
                                {
                                    InsertData(dicResult, tableName, _oracleStrDbName, TableType.Record, hcData, startRecordID, startRecordID + dicResult.Count - 1);
                                }
                                // 两个循环之间的同名工步断点续传上传时，主记录上传会缺失部分数据
                                startRecordID = (int)ndcFile.SeqID() + 1;
                                dicResult.Clear();
                            }
                        }
                    }
                }       
            }
            // The rows left after the loop, fewer than a full batch and possibly none, are flushed
            // with the same range labelling.
            using (new Common.FuncTime($"HC 插入队列通道{hcData.DevUnitChlTestToString()}记录层数据{startRecordID}-{startRecordID + dicResult.Count - 1}", 1000))
            {
                InsertData(dicResult, tableName, _oracleStrDbName, TableType.Record, hcData, startRecordID, startRecordID + dicResult.Count - 1);
            }
            return false;
        }
        #endregion
    }
}
