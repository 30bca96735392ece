/*
 * Builds and uploads rows for the HC log and step-info tables, and holds the column lookups used
 * to describe each HC table layer. Row builders walk a column list and return a dictionary that
 * maps a column name to its value as a string. That name is always the enum member name, so
 * GetColumnName and the matching Get*ColumnType parser convert in both directions, with UNDEFINE
 * as the fallback. UploadStepInfo checks the per-item Oracle table and finds where a previous
 * upload stopped. It then builds rows only for the steps that follow and hands them to InsertData.
 * Further helpers map cycle, record and step columns to curve axis types with auxiliary channel
 * indexes, and give each column its Oracle type text and comment.
 */
using Common;
using GARRAVEX.Net;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using BTS.Manual.HC;
using Nda = Common.Nda;
using Ndc = Common.Ndc;
using Resource = Common.Resource;

namespace BTS.Manual.HC
{
    public partial class UpChlData
    {
        #region 公有方法


        #region 根据数据VectorTable创建通道数据实例




        /// <summary>
        /// 根据NDA文件，获得单个日志信息
        /// </summary>
        /// <param name="hcData"></param>
        /// <param name="chl"></param>
        /// <param name="log"></param>
        /// <param name="ndcFile"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetSingleRowLogData(HCStartData hcData, Channel chl, Ndc.LogData log, Ndc.NdcFile ndcFile, long id)
        {
            // Builds one log-table row by walking _allLogColumns in order; each key is the
            // column's enum member name and each value is a string, so the caller gets a
            // name-to-text map ready for insertion.
            Dictionary<string, string> dicDatas = new Dictionary<string, string>();
            foreach (LogColumns item in _allLogColumns)
            {
                // UNDEFINE is only a parse fallback, not a real column, so it never becomes a key.
                if (item == LogColumns.UNDEFINE)
                    continue;
                string colName = GetColumnName(item);
                switch (item)
                {
                    case LogColumns.ID:
                        {
                            // The row ID is supplied by the caller rather than generated here, so
                            // uniqueness depends on the caller.
                            dicDatas[colName] = id.ToString();
                        }
                        break;
                    case LogColumns.CREATE_TIME:
                        {
                            // CREATE_TIME and DONE_DATE both come from log.Time, formatted with a
                            // four-digit year, a 24-hour clock and milliseconds.
                            dicDatas[colName] = log.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        break;
                    case LogColumns.SEQUENCE_NUMBER:
                        {
                            dicDatas[colName] = log.LogIndex.ToString();
                        }
                        break;
                    case LogColumns.CIRCLE_NUMBER:
                        {
                            // Each column that reads from ndcFile first calls Seek with log.SeqID.
                            // That makes the read independent of where earlier columns or earlier
                            // rows left the file.
                            ndcFile.Seek(0, log.SeqID);
                            // The cycle number is stored one-based: a CycleID of 0 is written as
                            // "1" and 4 as "5".
                            dicDatas[colName] = ((ndcFile.CycleID() + 1)).ToString();
                        }
                        break;
                    case LogColumns.STEP_NUM:
                        {
                            // Seek again with the same SeqID so the step ID text belongs to this
                            // log entry even if column order changes.
                            ndcFile.Seek(0, log.SeqID);
                            dicDatas[colName] = ndcFile.StepIDStr();
                        }
                        break;
                    case LogColumns.RECORD_NUMBER:
                        {
                            // RECORD_NUMBER is the raw SeqID, the same value used to position
                            // ndcFile for the other columns.
                            dicDatas[colName] = log.SeqID.ToString();
                        }
                        break;
                    case LogColumns.STEP_TYPE:
                        {
                            ndcFile.Seek(0, log.SeqID);
                            // StepType() returns a numeric code. It is cast to StepType.type so
                            // that StepTypeText can produce the display text stored in the column.
                            dicDatas[colName] = StepTypeText((StepType.type)ndcFile.StepType());
                        }
                        break;
                    case LogColumns.DONE_DATE:
                        {
                            dicDatas[colName] = log.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        }
                        break;
                    case LogColumns.DONE_CONTENT:
                        {
                            // The event text is produced by GetLogEvent from the log entry
                            // together with ndcFile.
                            dicDatas[colName] = GetLogEvent(log, ndcFile);
                        }
                        break;
                    case LogColumns.BASE_INFO_ID:
                        {
                            dicDatas[colName] = hcData.BaseInfoID;
                        }
                        break;
                    default:
                        {
                            // Columns without a case here, such as CREATE_BY, LAST_UPDATE_BY,
                            // LAST_UPDATE_TIME and DEL_FLAG, get no key in the returned dictionary
                            // at all.
                            continue;
                        }
                }
            }
            return dicDatas;
        }

        /// <summary>
        /// 上传单个步次声明信息
        /// </summary>
        /// <param name="hcData"></param>
        /// <param name="ndcFile"></param>
        /// <param name="chl"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        private bool UploadStepInfo(HCStartData hcData, Ndc.NdcFile ndcFile, Channel chl, Step step)
        {
            // Step-info tables are split per test item, so the table name is the fixed prefix
            // followed by hcData.ItemID.
            string strTableName = HC_STEP_INFO_TABLE_HEAD + hcData.ItemID;//步次表名称
            if (!this.TableExist(strTableName, _oracleStrDbName))
            {
                // A missing table makes the upload return false after logging the name; nothing is
                // built or inserted.
                LogFile.LogHit("HC上传工步信息层数据，数据表不存在！" + strTableName);
                return false;
            }

            // nextID is only compared against 1 to tell an empty table from one that already holds
            // rows; it does not feed the row IDs.
            long nextID = this.GetTabelMaxID(strTableName, _oracleStrDbName) + 1;
            int recipeId = 1;
            if (nextID > 1)
            {
                // Looks up the highest stored sequence number for this BaseInfoID. The LogColumns
                // name is used, but it is the same text "SEQUENCE_NUMBER" that StepInfoColumns
                // produces, because both names come from enum member names.
                int? maxRecipeId = this.SelectChlMaxField(strTableName, _oracleStrDbName, hcData.BaseInfoID, GetColumnName(LogColumns.SEQUENCE_NUMBER));
                if (maxRecipeId != null)
                {
                    // Resumes after the last stored step: if steps 1 to 5 are already stored,
                    // recipeId becomes 6. With no stored rows, or a null result, it stays at 1.
                    recipeId = maxRecipeId.Value + 1;
                }
            }

            if (step.ListStep.Any())
            {
                // The highest StepID in the plan is the last step that can be uploaded.
                int count = step.ListStep.Max(item => item.StepID);
                if (recipeId > count)
                {
                    // All steps are already stored (for example recipeId 6 against a highest
                    // StepID of 5), so the call succeeds without touching the database.
                    return true;
                }
            }

            //获得流水记录
            List<Dictionary<string, string>> logDatas = new List<Dictionary<string, string>>();
            // The FuncTime scope wraps only the row-building loop and is labelled with the
            // channel.
            using (new FuncTime($"HC获取通道{chl}工步信息层数据"))
            {
                foreach (Common.StepItem stepItem in step.ListStep)
                {
                    // Steps below recipeId were uploaded earlier and are skipped, so a repeated
                    // call does not duplicate them.
                    if (stepItem.StepID < recipeId)
                    {
                        continue;
                    }
                    // Row IDs come from _snowFlake.NextID() rather than from the table's maximum
                    // ID.
                    Dictionary<string, string> dicData = GetSingleRowStepInfoData(hcData, chl, stepItem, ndcFile, _snowFlake.NextID());
                    logDatas.Add(dicData);
                    nextID++;
                }
            }

            //上传数据库
            using (new FuncTime($"HC上传通道{chl}工步信息层数据，{logDatas.Count}条"))
            {
                // The sequence range passed along is recipeId to recipeId plus the row count minus
                // one. For example, recipeId 6 with 3 new rows gives 6 to 8; an empty list gives 6
                // to 5.
                if (!InsertData(logDatas, strTableName, _oracleStrDbName, TableType.StepInfo, hcData, recipeId, recipeId + logDatas.Count - 1))
                {
                    // Insert failure is logged with the table name and reported as false to the
                    // caller.
                    LogFile.LogErr("HC上传Oracle工步信息层数据失败:" + strTableName);
                    return false;
                }
            }
            // Also reached when there were no new rows to insert.
            return true;
        }

        /// <summary>
        /// 获得工步信息层中的单行数据
        /// </summary>
        /// <param name="hcData"></param>
        /// <param name="chl"></param>
        /// <param name="stepItem"></param>
        /// <param name="ndcFile"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetSingleRowStepInfoData(HCStartData hcData, Channel chl, StepItem stepItem, Ndc.NdcFile ndcFile, long id)
        {
            // Builds one step-info row from a plan step in _allStepInfoColumns order, keyed by
            // enum member name, with every value as text.
            Dictionary<string, string> dicDatas = new Dictionary<string, string>();
            foreach (StepInfoColumns item in _allStepInfoColumns)
            {
                if (item == StepInfoColumns.UNDEFINE)
                    continue;
                string colName = GetColumnName(item);

                if (item == StepInfoColumns.ID)
                {
                    dicDatas[colName] = id.ToString();
                }
                else if (item == StepInfoColumns.CREATE_BY)
                {
                    // The audit columns CREATE_BY, LAST_UPDATE_BY and LAST_UPDATE_TIME are written
                    // as empty strings rather than being left out.
                    dicDatas[colName] = "";
                }
                else if (item == StepInfoColumns.CREATE_TIME)
                {
                    // CREATE_TIME comes from hcData, not from the step, so every row built from
                    // the same hcData carries the same value.
                    dicDatas[colName] = hcData.CreateTime;
                }
                else if (item == StepInfoColumns.LAST_UPDATE_BY)
                {
                    dicDatas[colName] = "";
                }
                else if (item == StepInfoColumns.LAST_UPDATE_TIME)
                {
                    dicDatas[colName] = "";
                }
                else if (item == StepInfoColumns.DEL_FLAG)
                {
                    // Every new row is written with DEL_FLAG "0".
                    dicDatas[colName] = "0";
                }
                else if (item == StepInfoColumns.SEQUENCE_NUMBER)
                {
                    // SEQUENCE_NUMBER is the plan's StepID. UploadStepInfo later reads the maximum
                    // of this column back to decide where the next upload resumes.
                    dicDatas[colName] = stepItem.StepID.ToString();
                }
                else if (item == StepInfoColumns.STEP_TYPE)
                {
                    dicDatas[colName] = Common.StepType.Text(stepItem.StepTypee);
                }
                else if (item == StepInfoColumns.STEP_ACTION)
                {
                    // STEP_ACTION receives the same step-type text as STEP_TYPE.
                    dicDatas[colName] = Common.StepType.Text(stepItem.StepTypee);
                }
                else if (item == StepInfoColumns.SET_VALUE)
                {
                    dicDatas[colName] = GetStepSetValue(stepItem);
                }
                else if (item == StepInfoColumns.SKIP_VALUE)
                {
                    dicDatas[colName] = GetStepSkipValue(stepItem);
                }
                else if (item == StepInfoColumns.WARNING_CONDITION)
                {
                    // WARNING_CONDITION is filled from the step's protection settings, not from
                    // its limits.
                    dicDatas[colName] = GetStepPrtValue(stepItem);
                }
                else if (item == StepInfoColumns.BASE_INFO_ID)
                {
                    dicDatas[colName] = hcData.BaseInfoID;
                }
            }
            return dicDatas;
        }

        /// <summary>
        /// 返回设定值
        /// </summary>
        /// <param name="stepItem"></param>
        /// <returns></returns>
        private string GetStepSetValue(Common.StepItem stepItem)
        {
            // Joins each non-blank limit as "label:value;" in a fixed order: time, voltage,
            // current, capacity, energy, power and then resistance. Each value is converted to
            // display text through _sysUnit.
            StringBuilder sb = new StringBuilder();
            // A null step or null Limit yields an empty string instead of throwing.
            if (stepItem != null && stepItem.Limit != null)
            {
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitTime))
                {
                    sb.Append(Resource.Resource.time + ":" + _sysUnit.ToDisplayTimeStr(stepItem.Limit.limitTime, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
                {
                    sb.Append(Resource.Resource.volt + ":" + _sysUnit.ToDisplayVoltStr(stepItem.Limit.limitVolt, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
                {
                    sb.Append(Resource.Resource.curr + ":" + _sysUnit.ToDisplayCurrStr(stepItem.Limit.limitCurr, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCap))
                {
                    sb.Append(Resource.Resource.cap + ":" + _sysUnit.ToDisplayCapStr(stepItem.Limit.limitCap, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitEng))
                {
                    sb.Append(Resource.Resource.eng + ":" + _sysUnit.ToDisplayEngStr(stepItem.Limit.limitEng, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitPow))
                {
                    sb.Append(Resource.Resource.pow + ":" + _sysUnit.ToDisplayPowStr(stepItem.Limit.limitPow, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitIr))
                {
                    // Resistance has no dedicated formatter, so the generic value formatter is
                    // given the MΩ unit explicitly.
                    sb.Append(Resource.Resource.ir + ":" + _sysUnit.ToDisplayValueStr(stepItem.Limit.limitIr, Unit.type.MΩ, 1000, true) + ";");
                }
            }
            // Drops the separator after the last entry. Time and voltage set gives
            // "time:…;volt:…", while nothing set gives "".
            var result = sb.ToString().TrimEnd(';');
            // The text is cut to 128 characters. The cut can fall in the middle of a label or
            // value, so the last entry may be partial.
            if (result.Length > 128)
            {
                result = result.Substring(0, 128);
            }
            return result;
        }

        /// <summary>
        /// 返回跳转值
        /// </summary>
        /// <param name="stepItem"></param>
        /// <returns></returns>
        private string GetStepSkipValue(Common.StepItem stepItem)
        {
            // Same pattern as the set value, for the cut-off conditions in order: voltage, current
            // and voltage drop.
            StringBuilder sb = new StringBuilder();
            if (stepItem != null && stepItem.Limit != null)
            {
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffVolt))
                {
                    sb.Append(Resource.Resource.cutoffVolt + ":" + _sysUnit.ToDisplayVoltStr(stepItem.Limit.cutoffVolt, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
                {
                    sb.Append(Resource.Resource.cutoffCurr + ":" + _sysUnit.ToDisplayCurrStr(stepItem.Limit.cutoffCurr, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffDV))
                {
                    // The voltage-drop entry uses the literal label "-ΔV" instead of a resource
                    // string, so it is not localised with the others.
                    sb.Append("-ΔV:" + _sysUnit.ToDisplayVoltStr(stepItem.Limit.cutoffDV, true) + ";");
                }
            }
            // Trailing separator removed, then capped at 128 characters like the set value.
            var result = sb.ToString().TrimEnd(';');
            if (result.Length > 128)
            {
                result = result.Substring(0, 128);
            }
            return result;
        }

        /// <summary>
        /// 返回保护值
        /// </summary>
        /// <param name="stepItem"></param>
        /// <returns></returns>
        private string GetStepPrtValue(Common.StepItem stepItem)
        {
            // Joins the non-blank protection limits in high/low pairs: voltage, current, capacity,
            // power and then temperature. A null step or null Prt gives "".
            StringBuilder sb = new StringBuilder();
            if (stepItem != null && stepItem.Prt != null)
            {
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtVoltH))
                {
                    sb.Append(Resource.Resource.prtVoltH + ":" + _sysUnit.ToDisplayVoltStr(stepItem.Prt.prtVoltH, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtVoltL))
                {
                    sb.Append(Resource.Resource.prtVoltL + ":" + _sysUnit.ToDisplayVoltStr(stepItem.Prt.prtVoltL, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtCurrH))
                {
                    sb.Append(Resource.Resource.prtCurrH + ":" + _sysUnit.ToDisplayCurrStr(stepItem.Prt.prtCurrH, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtCurrL))
                {
                    sb.Append(Resource.Resource.prtCurrL + ":" + _sysUnit.ToDisplayCurrStr(stepItem.Prt.prtCurrL, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtCapH))
                {
                    sb.Append(Resource.Resource.prtCapH + ":" + _sysUnit.ToDisplayCapStr(stepItem.Prt.prtCapH, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtCapL))
                {
                    sb.Append(Resource.Resource.prtCapL + ":" + _sysUnit.ToDisplayCapStr(stepItem.Prt.prtCapL, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtPowerH))
                {
                    sb.Append(Resource.Resource.PrtPowH + ":" + _sysUnit.ToDisplayPowStr(stepItem.Prt.prtPowerH, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtPowerL))
                {
                    sb.Append(Resource.Resource.PrtPowL + ":" + _sysUnit.ToDisplayPowStr(stepItem.Prt.prtPowerL, 1000, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtTempH))
                {
                    sb.Append(Resource.Resource.prtTempH + ":" + _sysUnit.ToDisplayTempStr(stepItem.Prt.prtTempH, true) + ";");
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtTempL))
                {
                    sb.Append(Resource.Resource.prtTempL + ":" + _sysUnit.ToDisplayTempStr(stepItem.Prt.prtTempL, true) + ";");
                }
            }
            var result = sb.ToString().TrimEnd(';');
            // Protection text allows up to 512 characters, four times the set and skip limits,
            // because it can hold ten entries.
            if (result.Length > 512)
            {
                result = result.Substring(0, 512);
            }
            return result;
        }
        #endregion


        private Nda.Curve.AxisType GetCycleAxisType(CycleColumns column, out int auxID)
        {
            // Both outputs start at zero, so any column not listed returns the axis enum's zero
            // value with auxID 0.
            auxID = 0;
            Nda.Curve.AxisType axis = 0;
            switch (column)
            {
                // The MIN columns map to AuxQ and the MAX columns to AuxV. The word ONE to FOUR
                // sets auxID 1 to 4, and charge and discharge columns give identical results.
                case CycleColumns.CHARGE_ONE_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 1;
                    break;
                case CycleColumns.DISCHARGE_ONE_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 1;
                    break;
                case CycleColumns.CHARGE_TWO_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 2;
                    break;
                case CycleColumns.DISCHARGE_TWO_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 2;
                    break;
                case CycleColumns.CHARGE_THREE_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 3;
                    break;
                case CycleColumns.DISCHARGE_THREE_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 3;
                    break;
                case CycleColumns.CHARGE_FOUR_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 4;
                    break;
                case CycleColumns.DISCHARGE_FOUR_MIN:
                    axis = Nda.Curve.AxisType.AuxQ;
                    auxID = 4;
                    break;
                case CycleColumns.CHARGE_ONE_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 1;
                    break;
                case CycleColumns.DISCHARGE_ONE_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 1;
                    break;
                case CycleColumns.CHARGE_TWO_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 2;
                    break;
                case CycleColumns.DISCHARGE_TWO_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 2;
                    break;
                case CycleColumns.CHARGE_THREE_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 3;
                    break;
                case CycleColumns.DISCHARGE_THREE_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 3;
                    break;
                case CycleColumns.CHARGE_FOUR_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 4;
                    break;
                case CycleColumns.DISCHARGE_FOUR_MAX:
                    axis = Nda.Curve.AxisType.AuxV;
                    auxID = 4;
                    break;
                default:
                    break;
            }
            return axis;
        }

        /// <summary>
        /// Only the four temperature columns are mapped, each to AuxT with auxID 1 to 4; every
        /// other record column gives the zero axis and auxID 0.
        /// </summary>
        private Nda.Curve.AxisType GetRecordAxisType(RecordColumns column, out int auxID)
        {
            auxID = 0;
            Nda.Curve.AxisType axis = 0;
            switch (column)
            {
                case RecordColumns.TEMPERATURE_ONE:
                    axis = Nda.Curve.AxisType.AuxT;
                    auxID = 1;
                    break;
                case RecordColumns.TEMPERATURE_TWO:
                    axis = Nda.Curve.AxisType.AuxT;
                    auxID = 2;
                    break;
                case RecordColumns.TEMPERATURE_THREE:
                    axis = Nda.Curve.AxisType.AuxT;
                    auxID = 3;
                    break;
                case RecordColumns.TEMPERATURE_FOUR:
                    axis = Nda.Curve.AxisType.AuxT;
                    auxID = 4;
                    break;
                default:
                    break;
            }
            return axis;
        }

        private Nda.Curve.AxisType GetStepAxisType(StepColumns column, out int auxID)
        {
            // auxID stays 0 for every column except the temperature ones.
            auxID = 0;
            Nda.Curve.AxisType axis = 0;
            switch (column)
            {
                case StepColumns.CIRCLE_NUMBER:
                    axis = Nda.Curve.AxisType.Cycle_Id;
                    break;
                case StepColumns.STEP_NUMBER:
                    axis = Nda.Curve.AxisType.Step_Id;
                    break;
                case StepColumns.STEP_ORDER_NUMBER:
                    axis = Nda.Curve.AxisType.Step_Index;
                    break;
                case StepColumns.STEP_TYPE:
                    axis = Nda.Curve.AxisType.Step_Type;
                    break;
                case StepColumns.STEP_TIME:
                    axis = Nda.Curve.AxisType.Step_Time;
                    break;
                case StepColumns.START_TIME:
                    // START_TIME is read from the DateTime axis and END_TIME from CalendarTime, so
                    // the two times come from different axes.
                    axis = Nda.Curve.AxisType.DateTime;
                    break;
                case StepColumns.END_TIME:
                    axis = Nda.Curve.AxisType.CalendarTime;
                    break;
                case StepColumns.CAPACITY:
                    axis = Nda.Curve.AxisType.Cap;
                    break;
                case StepColumns.CHARGE_CAPACITY:
                    axis = Nda.Curve.AxisType.Cap_Chg;
                    break;
                case StepColumns.DISCHARGE_CAPACITY:
                    axis = Nda.Curve.AxisType.Cap_Dchg;
                    break;
                case StepColumns.CLEAN_CAPACITY:
                    // CLEAN_CAPACITY and CLEAN_ENERGY map to the per-step axes, while CAPACITY and
                    // ENERGY map to the plain Cap and Energy axes.
                    axis = Nda.Curve.AxisType.StepCapacity;
                    break;
                case StepColumns.ENERGY:
                    axis = Nda.Curve.AxisType.Energy;
                    break;
                case StepColumns.CHARGE_ENERGY:
                    axis = Nda.Curve.AxisType.Eng_Chg;
                    break;
                case StepColumns.DISCHARGE_ENERGY:
                    axis = Nda.Curve.AxisType.Eng_Dchg;
                    break;
                case StepColumns.CLEAN_ENERGY:
                    axis = Nda.Curve.AxisType.StepEnergy;
                    break;
                case StepColumns.START_VOLTAGE:
                    axis = Nda.Curve.AxisType.Start_Volt;
                    break;
                case StepColumns.CHARGE_START_VOLTAGE:
                    axis = Nda.Curve.AxisType.ChgStartVolt;
                    break;
                case StepColumns.DISCHARGE_START_VOLTAGE:
                    axis = Nda.Curve.AxisType.DchgStartVolt;
                    break;
                case StepColumns.END_VOLTAGE:
                    axis = Nda.Curve.AxisType.End_Volt;
                    break;
                case StepColumns.START_ELECTRICITY:
                    axis = Nda.Curve.AxisType.Start_Curr;
                    break;
                case StepColumns.END_ELECTRICITY:
                    axis = Nda.Curve.AxisType.End_Curr;
                    break;
                case StepColumns.DCIR:
                    axis = Nda.Curve.AxisType.StepDCIR;
                    break;
                case StepColumns.SET_VOLTAGE:
                    axis = Nda.Curve.AxisType.SetVolt;
                    break;
                case StepColumns.SET_CURRENT:
                    axis = Nda.Curve.AxisType.SetCurr;
                    break;
                case StepColumns.SET_POWER:
                    axis = Nda.Curve.AxisType.SetPow;
                    break;
                case StepColumns.END_POWER:
                    axis = Nda.Curve.AxisType.StepPow;
                    break;
                case StepColumns.START_TEMPERATURE_ONE:
                    // Start and end temperatures share Step_Temp with the same auxID, so this
                    // result alone does not tell START from END; only the channel index 1 to 4
                    // differs.
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 1;
                    break;
                case StepColumns.END_TEMPERATURE_ONE:
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 1;
                    break;
                case StepColumns.START_TEMPERATURE_TWO:
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 2;
                    break;
                case StepColumns.END_TEMPERATURE_TWO:
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 2;
                    break;
                case StepColumns.START_TEMPERATURE_THREE:
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 3;
                    break;
                case StepColumns.END_TEMPERATURE_THREE:
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 3;
                    break;
                case StepColumns.START_TEMPERATURE_FOUR:
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 4;
                    break;
                case StepColumns.END_TEMPERATURE_FOUR:
                    axis = Nda.Curve.AxisType.Step_Temp;
                    auxID = 4;
                    break;
                default:
                    break;
            }

            return axis;
        }

        #endregion

        #region 私有方法

        #region 流程通用方法

        /// <summary>
        /// 获取HCTestInfo数据单元
        /// </summary>
        /// <param name="cycle"></param>
        /// <returns></returns>
        public string GetColumnName(TestInfoColumns cycle)
        {
            // Enum.GetName returns the member name, such as "ID", which is used as the column
            // name; for a value not defined in the enum it returns null.
            return Enum.GetName(typeof(TestInfoColumns), cycle);
        }

        /// <summary>
        /// 获取HC循环层数据单元
        /// </summary>
        /// <param name="cycle"></param>
        /// <returns></returns>
        public string GetColumnName(CycleColumns cycle)
        {
            return Enum.GetName(typeof(CycleColumns), cycle);
        }


        /// <summary>
        /// 获取HC记录数据单元
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public string GetColumnName(RecordColumns record)
        {
            return Enum.GetName(typeof(RecordColumns), record);
        }

        /// <summary>
        /// 获取HC步次数据单元
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        public string GetColumnName(StepColumns step)
        {
            return Enum.GetName(typeof(StepColumns), step);
        }

        /// <summary>
        /// 获取HC流程记录数据单元
        /// </summary>
        /// <param name="cycle"></param>
        /// <returns></returns>
        public string GetColumnName(LogColumns cycle)
        {
            return Enum.GetName(typeof(LogColumns), cycle);
        }

        /// <summary>
        /// 获取HC步次声明数据单元
        /// </summary>
        /// <param name="stepSet"></param>
        /// <returns></returns>
        public string GetColumnName(StepInfoColumns stepSet)
        {
            return Enum.GetName(typeof(StepInfoColumns), stepSet);
        }

        /// <summary>
        /// 根据数据单元名字，获取HCTestInfo数据单元定义
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public TestInfoColumns GetTestInfoColumnype(string str)
        {
            // Enum.TryParse is case-sensitive here, so "id" fails, and null or empty text also
            // fails; any failure returns UNDEFINE. Numeric text such as "1" parses as the value
            // with that number.
            if (Enum.TryParse(str, out TestInfoColumns flag))
            {
                return flag;
            }
            else
            {
                return TestInfoColumns.UNDEFINE;
            }
        }

        /// <summary>
        /// 根据数据单元名字，获取循环层数据单元定义
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public CycleColumns GetCycleColumnType(string str)
        {
            if (Enum.TryParse(str, out CycleColumns flag))
            {
                return flag;
            }
            else
            {
                return CycleColumns.UNDEFINE;
            }
        }

        /// <summary>
        /// 根据数据单元名字，获取HC记录层数据单元定义
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public RecordColumns GetRecordColumnType(string str)
        {
            if (Enum.TryParse(str, out RecordColumns flag))
            {
                return flag;
            }
            else
            {
                return RecordColumns.UNDEFINE;
            }
        }

        /// <summary>
        /// 根据数据单元名字，获取HC步数据单元定义
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public StepColumns GetStepColumnType(string str)
        {
            if (Enum.TryParse(str, out StepColumns flag))
            {
                return flag;
            }
            else
            {
                return StepColumns.UNDEFINE;
            }
        }

        /// <summary>
        /// 根据数据单元名字，获取HC流程记录数据单元定义
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public LogColumns GetLogColumnType(string str)
        {
            if (Enum.TryParse(str, out LogColumns flag))
            {
                return flag;
            }
            else
            {
                return LogColumns.UNDEFINE;
            }
        }

        /// <summary>
        /// 根据数据单元名字，获取HC步次声明数据单元定义
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public StepInfoColumns GetStepSetColumnType(string str)
        {
            if (Enum.TryParse(str, out StepInfoColumns flag))
            {
                return flag;
            }
            else
            {
                return StepInfoColumns.UNDEFINE;
            }
        }

        

        /// <summary>
        /// 返回测试信息层数据类型
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string GetColumnDataType(TestInfoColumns column)
        {
            // Oracle column types for the test-info layer. Identifier columns are NUMBER(20),
            // begin and end times are DATE, the file path allows 512 characters, and anything else
            // defaults to NVARCHAR2(80).
            string strType = "NVARCHAR2(80)";
            switch (column)
            {
                case TestInfoColumns.ID:
                    strType = "NUMBER(20)";
                    break;
                case TestInfoColumns.APPLY_ID:
                    strType = "NUMBER(20)";
                    break;
                case TestInfoColumns.ITEM_ID:
                    strType = "NUMBER(20)";
                    break;
                case TestInfoColumns.FLOW_NO:
                    strType = "NUMBER(20)";
                    break;
                case TestInfoColumns.TEST_BEGIN_TIME:
                    strType = "DATE";
                    break;
                case TestInfoColumns.TEST_END_TIME:
                    strType = "DATE";
                    break;
                case TestInfoColumns.TEST_DATA_FILE_PATH:
                    strType = "NVARCHAR2(512)";
                    break;
                case TestInfoColumns.SUB_ID:
                    strType = "NUMBER(20)";
                    break;
                case TestInfoColumns.BILL_ID:
                    strType = "NUMBER(20)";
                    break;
                default:
                    break;
            }
            return strType;
        }

        /// <summary>
        /// 返回循环层数据类型
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string GetColumnDataType(CycleColumns column)
        {
            // Cycle-layer types: ID is NUMBER(20), the three time columns are DATE, and DEL_FLAG
            // is NUMBER(10); all measurement columns fall to NVARCHAR2(80).
            string strType = "NVARCHAR2(80)";
            switch (column)
            {
                case CycleColumns.ID:
                    strType = "NUMBER(20)";
                    break;
                case CycleColumns.TEST_TIME:
                    strType = "DATE";
                    break;
                case CycleColumns.CREATE_TIME:
                    strType = "DATE";
                    break;
                case CycleColumns.LAST_UPDATE_TIME:
                    strType = "DATE";
                    break;
                case CycleColumns.DEL_FLAG:
                    strType = "NUMBER(10)";
                    break;
                default:
                    break;
            }
            return strType;
        }
        /// <summary>
        /// 返回记录层数据类型定义
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string GetColumnDataType(RecordColumns column)
        {
            // Record-layer types follow the same ID, DATE and DEL_FLAG pattern as the cycle layer.
            string strType = "NVARCHAR2(80)";
            switch (column)
            {
                case RecordColumns.ID:
                    strType = "NUMBER(20)";
                    break;
                case RecordColumns.CREATE_TIME:
                    strType = "DATE";
                    break;
                case RecordColumns.LAST_UPDATE_TIME:
                    strType = "DATE";
                    break;
                case RecordColumns.DEL_FLAG:
                    strType = "NUMBER(10)";
                    break;
                case RecordColumns.ASSIST_TEMPERATURE:
                    // The auxiliary temperature and voltage columns get 2000 characters, far more
                    // than the 80-character default.
                    strType = "NVARCHAR2(2000)";
                    break;
                case RecordColumns.ASSIST_VOLTAGE:
                    strType = "NVARCHAR2(2000)";
                    break;

                default:
                    break;
            }
            return strType;
        }
        /// <summary>
        /// 返回步次层数据类型定义
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string GetColumnDataType(StepColumns column)
        {
            // The step layer uses the same type rules as the record layer, including
            // 2000-character auxiliary columns.
            string strType = "NVARCHAR2(80)";
            switch (column)
            {
                case StepColumns.ID:
                    strType = "NUMBER(20)";
                    break;
                case StepColumns.CREATE_TIME:
                    strType = "DATE";
                    break;
                case StepColumns.LAST_UPDATE_TIME:
                    strType = "DATE";
                    break;
                case StepColumns.DEL_FLAG:
                    strType = "NUMBER(10)";
                    break;
                case StepColumns.ASSIST_TEMPERATURE:
                    strType = "NVARCHAR2(2000)";
                    break;
                case StepColumns.ASSIST_VOLTAGE:
                    strType = "NVARCHAR2(2000)";
                    break;

                default:
                    break;
            }
            return strType;
        }

        /// <summary>
        /// 返回流程记录数据类型定义
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string GetColumnDataType(LogColumns column)
        {
            // Log-layer types. CREATE_TIME is declared DATE even though GetSingleRowLogData puts
            // it in the row as formatted text.
            string strType = "NVARCHAR2(80)";
            switch (column)
            {
                case LogColumns.ID:
                    strType = "NUMBER(20)";
                    break;
                case LogColumns.CREATE_TIME:
                    strType = "DATE";
                    break;
                case LogColumns.LAST_UPDATE_TIME:
                    strType = "DATE";
                    break;
                case LogColumns.DEL_FLAG:
                    strType = "NUMBER(10)";
                    break;
                case LogColumns.DONE_CONTENT:
                    // DONE_CONTENT allows 512 characters for the event text; other text columns,
                    // including DONE_DATE, use the default of 80.
                    strType = "NVARCHAR2(512)";
                    break;
                default:
                    break;
            }
            return strType;
        }

        /// <summary>
        /// 返回测试信息层字段注释
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        string GetColumnComment(TestInfoColumns column)
        {
            // Returns the column comment for each test-info column, for use alongside the type
            // from GetColumnDataType.
            string strComment = string.Empty;
            switch (column)
            {
                case TestInfoColumns.ID:
                    strComment = "主键ID";
                    break;
                case TestInfoColumns.APPLY_ID:
                    strComment = "样品申请单号id";
                    break;
                case TestInfoColumns.ITEM_ID:
                    strComment = "测试项目id";
                    break;
                case TestInfoColumns.EQUIPMENT_CODE:
                    strComment = "温箱设备编号";
                    break;
                case TestInfoColumns.ELE_EQUIPMENT_CODE:
                    strComment = "充放电柜设备编号";
                    break;
                case TestInfoColumns.ALLEYWAY:
                    strComment = "通道号";
                    break;
                case TestInfoColumns.FLOW_NO:
                    strComment = "流程编号id";
                    break;
                case TestInfoColumns.BARCODE:
                    strComment = "电芯条码";
                    break;
                case TestInfoColumns.TEST_BEGIN_TIME:
                    strComment = "测试开始时间";
                    break;
                case TestInfoColumns.TEST_END_TIME:
                    strComment = "测试结束时间";
                    break;
                case TestInfoColumns.REAL_TEST_TIME:
                    strComment = "测试有效时长";
                    break;
                case TestInfoColumns.BASE_INFO_ID:
                    strComment = "测试信息层id";
                    break;
                case TestInfoColumns.TEST_DATA_FILE_PATH:
                    strComment = "测试数据minio存放路径";
                    break;
                case TestInfoColumns.SUB_ID:
                    strComment = "测试信息iD";
                    break;
                case TestInfoColumns.BILL_ID:
                    strComment = "台账ID";
                    break;
                // Test-info columns not listed get an empty comment.
                default:
                    break;
            }
            return strComment;
        }
    }
    #endregion


    #endregion

    #region 数据
    /// <summary>
    /// 流程记录列枚举
    /// </summary>
    public enum LogColumns
    {
        /// <summary>
        /// /空
        /// </summary>
        UNDEFINE,
        /// <summary>
        /// 主键ID
        /// </summary>
        ID,
        /// <summary>
        /// 创建人
        /// </summary>
        CREATE_BY,
        /// <summary>
        /// 创建时间
        /// </summary>
        CREATE_TIME,
        /// <summary>
        /// 最后修改人
        /// </summary>
        LAST_UPDATE_BY,
        /// <summary>
        /// 最后修改时间
        /// </summary>
        LAST_UPDATE_TIME,
        /// <summary>
        /// 删除标记 0未删除 1已删除
        /// </summary>
        DEL_FLAG,
        /// <summary>
        /// 步次序号
        /// </summary>
        SEQUENCE_NUMBER,
        /// <summary>
        /// 循环序号
        /// </summary>
        CIRCLE_NUMBER,
        /// <summary>
        /// 工步号（相对于步次序号）
        /// </summary>
        STEP_NUM,
        /// <summary>
        /// 记录序号
        /// </summary>
        RECORD_NUMBER,
        /// <summary>
        /// 工步类型
        /// </summary>
        STEP_TYPE,
        /// <summary>
        /// 完成时间
        /// </summary>
        DONE_DATE,
        /// <summary>
        /// 完成内容--完成事件
        /// </summary>
        DONE_CONTENT,
        /// <summary>
        /// 测试信息层id
        /// </summary>
        BASE_INFO_ID,

    }

    /// <summary>
    /// 流程声明列枚举
    /// </summary>
    public enum StepInfoColumns
    {
        /// <summary>
        /// /空
        /// </summary>
        UNDEFINE,
        /// <summary>
        /// 主键ID
        /// </summary>
        ID,
        /// <summary>
        /// 创建人
        /// </summary>
        CREATE_BY,
        /// <summary>
        /// 创建时间
        /// </summary>
        CREATE_TIME,
        /// <summary>
        /// 最后修改人
        /// </summary>
        LAST_UPDATE_BY,
        /// <summary>
        /// 最后修改时间
        /// </summary>
        LAST_UPDATE_TIME,
        /// <summary>
        /// 删除标记 0未删除 1已删除
        /// </summary>
        DEL_FLAG,

        /// <summary>
        /// 步次序号
        /// </summary>
        SEQUENCE_NUMBER,
        /// <summary>
        /// 步骤类型(CC_CHG)
        /// </summary>
        STEP_TYPE,
        /// <summary>
        /// 步骤内容
        /// </summary>
        STEP_ACTION,
        /// <summary>
        /// 工步设定值
        /// </summary>
        SET_VALUE,
        /// <summary>
        /// 跳转值
        /// </summary>
        SKIP_VALUE,
        /// <summary>
        /// 预警值
        /// </summary>
        WARNING_CONDITION,
        /// <summary>
        /// 测试信息层id
        /// </summary>
        BASE_INFO_ID,
    }

    #endregion


}
