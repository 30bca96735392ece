/*
 * Loads a battery channel's latest test results from MySQL into a SortData record, and supplies
 * the per-metric checks used to match cells into groups on this form. QuerySortData drives the
 * load. QueryTestID finds the newest test and its data tables, the other Query methods fill the
 * capacity, plateau, voltage, time and efficiency fields, and RefreshResultDetail finally rewrites
 * those fields as display values. QueryMidVolt relies on the discharge capacity, range and step
 * position set by QueryDchgCapAndTime, so that call order must be kept. InitValue, sortValue,
 * ApplaySortRange and ApplaySortMaxDifferenceRange each pick one SortData field by a
 * MatchingDataRangeItem's SortType, and MatchingGroupingDisplay lists groups from the form's
 * qualified and lost lists.
 */
namespace BTS
{
    using Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ViewBatteryMatch : Form
    {
        /// <summary>
        /// Sorts the list ascending by the field chosen by SortType, hands the sorted copy back to
        /// the caller through ref, and returns that field's value at index. For DchgCap values 3,
        /// 1, 2 and index 0, the list becomes 1, 2, 3 and 1 is returned. If SortType matches none
        /// of the nine branches, the list is left as it was and -100 is returned. An index outside
        /// the list throws from the indexer.
        /// </summary>
        private double InitValue(MatchingDataRangeItem matchingIntraGrouJudgep, ref List<SortData> listTempMatchtData, int index)
        {
            if (matchingIntraGrouJudgep.SortType == CapSort.type.DchgCap)
            {
                // OrderBy is a stable sort, so cells with equal values keep their earlier relative
                // order in the returned list.
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.DchgCap).ToList<SortData>();
                return listTempMatchtData[index].DchgCap;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.DchgTime)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.DchgTime).ToList<SortData>();
                return listTempMatchtData[index].DchgTime;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.PlatCap1)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.PlatCap1).ToList<SortData>();
                return listTempMatchtData[index].PlatCap1;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.PlatCap2)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.PlatCap2).ToList<SortData>();
                return listTempMatchtData[index].PlatCap2;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.PlatCap3)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.PlatCap3).ToList<SortData>();
                return listTempMatchtData[index].PlatCap3;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.OpenVolt)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.OpenVolt).ToList<SortData>();
                return listTempMatchtData[index].OpenVolt;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.MidVolt)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.MidVolt).ToList<SortData>();
                return listTempMatchtData[index].MidVolt;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.ChgdchgEfficiency)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.ChgdchgEfficiency).ToList<SortData>();
                return listTempMatchtData[index].ChgdchgEfficiency;
            }
            if (matchingIntraGrouJudgep.SortType == CapSort.type.EndVolt)
            {
                listTempMatchtData = listTempMatchtData.OrderBy(u => u.EndVolt).ToList<SortData>();
                return listTempMatchtData[index].EndVolt;
            }
            return -100d;
        }
        /// <summary>
        /// Computes the population standard deviation: the squared differences from the mean are
        /// summed and divided by the count, not by count minus one. For 2 and 4 the mean is 3, the
        /// sum is 2, 2 / 2 is 1, and the result is 1. An empty sequence gives 0. The sequence is
        /// enumerated several times, so a lazily built query is evaluated again on each pass.
        /// </summary>
        private double CalculateStdDev(IEnumerable<double> values)
        {
            double ret = 0;
            if (values.Count() > 0)
            {
                //计算平均数   
                double avg = values.Average();
                //计算各数值与平均数的差值的平方，然后求和   
                double sum = values.Sum(d => Math.Pow(d - avg, 2));
                //除以数量，然后开方   
                ret = Math.Sqrt((sum / values.Count()));
            }
            return ret;
        }

        /// <summary>
        /// Reads the one SortData field named by SortType. -100 is returned both for a type outside
        /// CapSort.CapSortTypes and for a listed type that none of the nine branches handles, so
        /// the value alone does not tell those cases apart.
        /// </summary>
        private double sortValue(SortData sortData,MatchingDataRangeItem MatchingDataRange)
        {            
            if (!CapSort.CapSortTypes.Contains(MatchingDataRange.SortType))
            {
                return -100d;
            }
            else if (MatchingDataRange.SortType == CapSort.type.DchgCap)
            {
                return sortData.DchgCap;
            }
            else if (MatchingDataRange.SortType == CapSort.type.DchgTime)
            {
                return sortData.DchgTime;
            }
            else if (MatchingDataRange.SortType == CapSort.type.PlatCap1)
            {
                return sortData.PlatCap1;
            }
            else if (MatchingDataRange.SortType == CapSort.type.PlatCap2)
            {
                return sortData.PlatCap2;
            }
            else if (MatchingDataRange.SortType == CapSort.type.PlatCap3)
            {
                return sortData.PlatCap3;
            }
            else if (MatchingDataRange.SortType == CapSort.type.OpenVolt)
            {
               return sortData.OpenVolt;
            }
            else if (MatchingDataRange.SortType == CapSort.type.MidVolt)
            {
                return sortData.MidVolt;
            }
            else if (MatchingDataRange.SortType == CapSort.type.ChgdchgEfficiency)
            {
                return sortData.ChgdchgEfficiency;
            }
            else if (MatchingDataRange.SortType == CapSort.type.EndVolt)
            {
                return sortData.EndVolt;
            }

            return -100d;
        }

        /// <summary>
        /// True when the chosen field is strictly below initValue plus MaxDifference. With
        /// initValue 1000 and MaxDifference 20, a value of 1019.9 passes and 1020 fails. There is
        /// no lower bound, so values below initValue also pass. Unlisted or unhandled sort types
        /// give false.
        /// </summary>
        private bool ApplaySortMaxDifferenceRange(SortData sortData, MatchingDataRangeItem MatchingDataRange,double initValue)
        {             
            if (!CapSort.CapSortTypes.Contains(MatchingDataRange.SortType))
            {
                return false;
            }           
                double targetValue = initValue + MatchingDataRange.MaxDifference;
                if (MatchingDataRange.SortType == CapSort.type.DchgCap)
                {
                    if (sortData.DchgCap < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
                else if (MatchingDataRange.SortType == CapSort.type.DchgTime)
                {
                    if (sortData.DchgTime < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.PlatCap1)
                {
                    if (sortData.PlatCap1 < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
                else if (MatchingDataRange.SortType == CapSort.type.PlatCap2)
                {
                    if (sortData.PlatCap2 < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
                else if (MatchingDataRange.SortType == CapSort.type.PlatCap3)
                {
                    if (sortData.PlatCap3 < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }                   
                }
                else if (MatchingDataRange.SortType == CapSort.type.OpenVolt)
                {
                    if (sortData.OpenVolt < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.MidVolt)
                {
                    if (sortData.MidVolt < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.ChgdchgEfficiency)
                {
                    if (sortData.ChgdchgEfficiency < targetValue)
                    {
                        return true;
                    }
                    else {
                        return false;
                    }                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.EndVolt)
                {
                    if (sortData.EndVolt < targetValue)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }                                   
                }            
            return false;
        }

        /// <summary>
        /// Rebuilds the group grid from scratch. In each row, cells 0 and 3 start as false, cell 1
        /// holds the group number counting from 1, and cell 2 holds the group size.
        /// </summary>
        private void MatchingGroupingDisplay()
        {
            dataGridViewGroupView.Rows.Clear();           
            int nRowIndex = 0;
            // Only full groups get a row, because integer division drops the remainder. With 23
            // qualified cells and a group size of 5, four rows numbered 1 to 4 are added and three
            // cells are left over. A group size of 0 throws DivideByZeroException.
            for (int i = 0; i < _listQualifiedData.Count / _groupNumber; i++)
            {
                nRowIndex = dataGridViewGroupView.Rows.Add();
                dataGridViewGroupView.Rows[nRowIndex].Cells[0].Value = false;
                dataGridViewGroupView.Rows[nRowIndex].Cells[1].Value = i + 1;
                dataGridViewGroupView.Rows[nRowIndex].Cells[2].Value = _groupNumber;
                dataGridViewGroupView.Rows[nRowIndex].Cells[3].Value = false;           
            }
            // A single extra row, labelled with the lose resource string, shows the count of
            // _listLoseData. It is added only when that list is non-empty, and it comes after all
            // group rows.
            if (_listLoseData.Count != 0)
            {
                nRowIndex = dataGridViewGroupView.Rows.Add();
                dataGridViewGroupView.Rows[nRowIndex].Cells[0].Value = false;
                dataGridViewGroupView.Rows[nRowIndex].Cells[1].Value = Common.Resource.Resource.lose;
                dataGridViewGroupView.Rows[nRowIndex].Cells[2].Value = _listLoseData.Count;
                dataGridViewGroupView.Rows[nRowIndex].Cells[3].Value = false;
            }
        }

        /// <summary>
        /// Both bounds are inclusive. With Min 100 and Max 200, values of 100 and 200 pass and 99.9
        /// fails. If Min exceeds Max, no value can pass. Unlisted or unhandled sort types give
        /// false.
        /// </summary>
        private bool ApplaySortRange(SortData sortData, MatchingDataRangeItem MatchingDataRange)
        {           
            if (!CapSort.CapSortTypes.Contains(MatchingDataRange.SortType))
            {
                return false;
            }            

                double minValue = MatchingDataRange.Min;
                double maxValue = MatchingDataRange.Max;
                if (MatchingDataRange.SortType == CapSort.type.DchgCap)
                {
                    if (sortData.DchgCap < minValue || sortData.DchgCap > maxValue)
                    {
                        return false;
                    }
                    return true;
                }
                else if (MatchingDataRange.SortType == CapSort.type.DchgTime)
                {
                    if (sortData.DchgTime < minValue || sortData.DchgTime > maxValue)
                    {
                        return false;
                    }
                    return true; 
                }
                else if (MatchingDataRange.SortType == CapSort.type.PlatCap1)
                {
                    if (sortData.PlatCap1 < minValue || sortData.PlatCap1 > maxValue)
                    {
                        return false;
                    }
                    return true; 
                }
                else if (MatchingDataRange.SortType == CapSort.type.PlatCap2)
                {
                    if (sortData.PlatCap2 < minValue || sortData.PlatCap2 > maxValue)
                    {
                        return false;
                    }
                    return true;                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.PlatCap3)
                {
                    if (sortData.PlatCap3 < minValue || sortData.PlatCap3 > maxValue)
                    {
                        return false;
                    }
                    return true;                  
                }
                else if (MatchingDataRange.SortType == CapSort.type.OpenVolt)
                {
                    if (sortData.OpenVolt < minValue || sortData.OpenVolt > maxValue)
                    {
                        return false;
                    }
                    return true;                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.MidVolt)
                {
                    if (sortData.MidVolt < minValue || sortData.MidVolt > maxValue)
                    {
                        return false;
                    }
                    return true;                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.ChgdchgEfficiency)
                {
                    if (sortData.ChgdchgEfficiency < minValue || sortData.ChgdchgEfficiency > maxValue)
                    {
                        return false;
                    }
                    return true;                    
                }
                else if (MatchingDataRange.SortType == CapSort.type.EndVolt)
                {
                    if (sortData.EndVolt < minValue || sortData.EndVolt > maxValue)
                    {
                        return false;
                    }
                    return true;  
                }

            return false;
        }

        /// <summary>
        /// Fills one SortData from the database in a fixed order. QueryTestID must run first,
        /// because every later query filters on TestID and reads FirstTable, SecondTable or
        /// CurrRange from the record.
        /// </summary>
        private void QuerySortData(SortData sortData)
        {
            QueryTestID(sortData);

            // A TestID of 0 or a blank first table means no usable test was found. The record then
            // keeps its earlier values and is not converted for display.
            if (0 == sortData.TestID)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(sortData.FirstTable))
            {
                return;
            }

            // QueryDchgCapAndTime runs before QueryMidVolt because the midpoint search needs
            // DchgCap, DchgCapRange, DchgCapSeqID, DchgCapCycleID and DchgCapStepID in their raw,
            // unconverted form.
            QueryDchgCapAndTime(sortData);
            QueryPaltData(sortData);
            QueryOpenVolt(sortData);
            QueryMidVolt(sortData);
            QueryCCChgTime(sortData);
            QueryChgDchgEff(sortData);
            QueryEndVolt(sortData);
            QueryAttenuationPercentage(sortData);

            // Conversion comes last. Once it runs, the fields hold display values and the raw
            // query figures are no longer on the record.
            RefreshResultDetail(sortData); 
        }

        /// <summary>
        /// Replaces each numeric field in place with SortRangeItem.GetDisplayValue's result, parsed
        /// back to double. The discharge and plateau capacities pass the current range they were
        /// read with; the other fields pass 0. Each line reads and overwrites the same field, so
        /// the result depends on that field still holding its raw query value when this runs.
        /// </summary>
        private void RefreshResultDetail(SortData sortData)
        {
            sortData.DchgCap = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.DchgCap, CapSort.type.DchgCap, _sysConfig.SysUnit, sortData.DchgCapRange, true));
            sortData.DchgTime = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.DchgTime, CapSort.type.DchgTime, _sysConfig.SysUnit, 0f, true));
            sortData.PlatCap1 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatCap1, CapSort.type.PlatCap1, _sysConfig.SysUnit, sortData.PlatRange1, true));
            sortData.PlatCap2 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatCap2, CapSort.type.PlatCap2, _sysConfig.SysUnit, sortData.PlatRange2, true));
            sortData.PlatCap3 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatCap3, CapSort.type.PlatCap3, _sysConfig.SysUnit, sortData.PlatRange3, true));
            sortData.PlatTime1 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatTime1, CapSort.type.PlatTime1, _sysConfig.SysUnit, 0f, true));
            sortData.PlatTime2 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatTime2, CapSort.type.PlatTime2, _sysConfig.SysUnit, 0f, true));
            sortData.PlatTime3 = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.PlatTime3, CapSort.type.PlatTime3, _sysConfig.SysUnit, 0f, true));
            sortData.OpenVolt = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.OpenVolt, CapSort.type.OpenVolt, _sysConfig.SysUnit, 0f, true));
            sortData.MidVolt = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.MidVolt, CapSort.type.MidVolt, _sysConfig.SysUnit, 0f, true));
            sortData.CcchgTime = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.CcchgTime, CapSort.type.CcchgTime, _sysConfig.SysUnit, 0f, true));
            sortData.ChgdchgEfficiency = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.ChgdchgEfficiency, CapSort.type.ChgdchgEfficiency, _sysConfig.SysUnit, 0f, true));
            sortData.RecveryVolt = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.RecveryVolt, CapSort.type.RecveryVolt, _sysConfig.SysUnit, 0f, true));
            sortData.EndVolt = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.EndVolt, CapSort.type.EndVolt, _sysConfig.SysUnit, 0f, true));
            sortData.StdDev = Convert.ToDouble(SortRangeItem.GetDisplayValue(sortData.StdDev, CapSort.type.StdDev, _sysConfig.SysUnit, 0f, true));
        }

        /// <summary>
        /// Builds the suffix appended to the cap_step table name. The looked-up name is prefixed
        /// with 85 for plus devices, or with 83 for other device types at or above IBC.
        /// </summary>
        private string GetTableName(DevType.type t, SortData sortData)
        {
            string strTestTableName = GetTableName(sortData);
            if (DevType.IsPlus(sortData.DevType))
            {
                // If the lookup returned an empty string, the prefix alone becomes the suffix, so
                // a plus device would query cap_step85.
                strTestTableName = "85" + strTestTableName;
            }
            else if (sortData.DevType >= DevType.type.IBC)
            {
                strTestTableName = "83" + strTestTableName;
            }
            return strTestTableName;
        }

        /// <summary>
        /// A server reporting a version below 2048 gives an empty name, so its queries use the bare
        /// cap_step table or just the 85 or 83 prefix. Otherwise the name is looked up on that
        /// server from the device type, device, unit, channel and test.
        /// </summary>
        private string GetTableName(SortData sortData)
        {
            if ((int)MySql.GetSvrVersion(sortData.SvrIP) < 2048)
            {
                return string.Empty;
            }
            return MySql.LookForTableName(sortData.SvrIP, sortData.DevType, (int)sortData.DevID, (int)sortData.UnitID, sortData.ChlID, sortData.TestID);
        }

        /// <summary>
        /// Takes the newest constant-current charge step row of the current test, ordered by seq_id
        /// descending, and stores its test_time as CcchgTime. Errors are logged and leave CcchgTime
        /// as it was.
        /// </summary>
        private void QueryCCChgTime(SortData sortData)
        {
            try
            {
                string tableName = GetTableName(sortData.DevType, sortData);

                string sqlCmd = String.Format("select test_time,cycle,step_id from cap_step{0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4}"
                    + " and step_type ={5} order by seq_id desc limit 1", tableName, 
                    ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID), sortData.UnitID, sortData.ChlID, sortData.TestID, (int)StepType.type.CCC);
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);
                uint cycle = Sql.ParseUInt32(dv, 0, "cycle");
                uint stepID = Sql.ParseUInt32(dv, 0, "step_id");
                UInt64 testTime = Sql.ParseUInt64(dv, 0, "test_time");

                sortData.CcchgTime = testTime;


            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Picks the channel's newest test by highest test_id. It copies that test's id, its first
        /// and second data table names, and its current range onto the record. A failure is logged
        /// and leaves those fields as they were.
        /// </summary>
        private void QueryTestID(SortData sortData)
        {
            try
            {
                string sqlCmd = String.Format("select test_id,main_first_table,main_second_table,rng_cur from test where dev_uid = {0} and unit_id = {1} and chl_id = {2} order by test_id desc limit 1",
                    ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID), sortData.UnitID, sortData.ChlID);
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);
                sortData.TestID = Sql.ParseUInt32(dv, 0, "test_id");

                sortData.FirstTable = Sql.ParseStr(dv, 0, "main_first_table");
                sortData.SecondTable = Sql.ParseStr(dv, 0, "main_second_table");
                sortData.CurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Sets EndVolt from test_vol of the test's last step row by seq_id. When no row comes
        /// back, EndVolt is left unchanged.
        /// </summary>
        private void QueryEndVolt(SortData sortData)
        {
            try
            {    
                string tableName = GetTableName((DevType.type)sortData.DevType, sortData);
              
                // On a server at version 2048 or above, an empty name means the lookup found no
                // table, so the query is skipped. Plus and IBC-range devices always pass this
                // check, because GetTableName adds a prefix. Older servers go on with the bare
                // cap_step table.
                if (string.IsNullOrWhiteSpace(tableName) && (int)MySql.GetSvrVersion(sortData.SvrIP) >= 2048)
                    return;

                string sqlCmd = String.Format("select * from cap_step{0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4} order by seq_id desc limit 1"
                    , tableName, ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID), sortData.UnitID, sortData.ChlID, sortData.TestID);
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);

                if (dv != null && dv.Count > 0)
                {
                    sortData.EndVolt = Sql.ParseInt32(dv, 0, "test_vol");
                }

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Takes the newest row among seven discharge-related step types. The current range is the
        /// row's cur_step_range when it is non-zero, otherwise the test's CurrRange. The stored
        /// capacity is the raw test_capdchg divided by Unit.GetCurrScale for that range: a raw
        /// 50000 with a scale of 10 gives 5000. No row leaves all discharge fields unchanged.
        /// </summary>
        private void QueryDchgCapAndTime(SortData sortData)
        {
            try
            {
                string tableName = GetTableName((DevType.type)sortData.DevType, sortData);
                string sqlCmd = String.Format("select test_capdchg,test_time,seq_id,cycle,step_id,cur_step_range from cap_step{0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4}"
                    + " and (step_type ={5} or step_type = {6} or step_type = {7} or step_type = {8} or step_type = {9} or step_type = {10} or step_type = {11}) order by seq_id desc limit 1"
                    , tableName, ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID), sortData.UnitID, sortData.ChlID, sortData.TestID, (int)StepType.type.CCDChgCap, (int)StepType.type.ICR
                    , (int)StepType.type.ICR1, (int)StepType.type.DCIR_DChg, (int)StepType.type.CCDChgEnergy, (int)StepType.type.PCCDChg, (int)StepType.type.PCCDChgEnergy);
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);
                if (dv != null && dv.Count > 0)
                {
                    float range = sortData.CurrRange;
                    float stepRange = (float)Sql.ParseDouble(dv, 0, "cur_step_range");
                    if (!BTS.IsZero(stepRange)) range = stepRange;
                    sortData.DchgCapRange = range;
                    double scale = Unit.GetCurrScale(range, sortData.DevType);
                    double capValue = Sql.ParseUInt64(dv, 0, "test_capdchg")/scale;                                       
                    sortData.DchgCap = capValue;

                    UInt64 time = Sql.ParseUInt64(dv, 0, "test_time");
                    sortData.DchgTime = time;
                    // The row's seq_id, cycle and step_id locate this discharge step for
                    // QueryMidVolt, which searches detail samples up to DchgCapSeqID.
                    sortData.DchgCapSeqID = Sql.ParseUInt32(dv, 0, "seq_id");
                    sortData.DchgCapCycleID = Sql.ParseInt32(dv, 0, "cycle");
                    sortData.DchgCapStepID = Sql.ParseInt32(dv, 0, "step_id");
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Reads the three plateau results from cap_plat, with 85 or 83 appended by the same device
        /// rule that GetTableName uses. Each plateau picks its own range: its plat range column
        /// when non-zero, otherwise CurrRange. Its capacity is the raw value divided by the scale
        /// for that range, and its time is stored unscaled. Only the first returned row is read.
        /// </summary>
        private void QueryPaltData(SortData sortData)
        {
            try
            {
                string tableName = "cap_plat";
                if (DevType.IsPlus(sortData.DevType))
                {
                    tableName += "85";
                }
                else if (sortData.DevType >= DevType.type.IBC)
                {
                    tableName += "83";
                }
                string sqlCmd = String.Format("select plat1_time,plat1_cap,plat1_range,plat2_time,plat2_cap,plat2_range,plat3_time,plat3_cap,plat3_range from {0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4}"
                    , tableName, ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID), sortData.UnitID, sortData.ChlID, sortData.TestID);
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);
                if (dv != null && dv.Count > 0)
                {
                    float range = sortData.CurrRange;
                    float stepRange = (float)Sql.ParseDouble(dv, 0, "plat1_range");
                    if (stepRange != 0) range = stepRange;
                    sortData.PlatRange1 = range;
                    double scale = Unit.GetCurrScale(range, sortData.DevType);
                    UInt64 time = Sql.ParseUInt64(dv, 0, "plat1_time");
                    sortData.PlatTime1 = time;
                    double capValue = Sql.ParseUInt64(dv, 0, "plat1_cap") / scale;
                    sortData.PlatCap1 = capValue;

                    range = sortData.CurrRange;
                    stepRange = (float)Sql.ParseDouble(dv, 0, "plat2_range");
                    if (!BTS.IsZero(stepRange)) range = stepRange;
                    sortData.PlatRange2 = range;
                    scale = Unit.GetCurrScale(range, sortData.DevType);
                    time = Sql.ParseUInt64(dv, 0, "plat2_time");
                    sortData.PlatTime2 = time;
                    capValue = Sql.ParseUInt64(dv, 0, "plat2_cap") / scale;
                    sortData.PlatCap2 = capValue;

                    range = sortData.CurrRange;
                    stepRange = (float)Sql.ParseDouble(dv, 0, "plat3_range");
                    if (!BTS.IsZero(stepRange)) range = stepRange;
                    sortData.PlatRange3 = range;
                    scale = Unit.GetCurrScale(range, sortData.DevType);
                    time = Sql.ParseUInt64(dv, 0, "plat3_time");
                    sortData.PlatTime3 = time;
                    capValue = Sql.ParseUInt64(dv, 0, "plat3_cap") / scale;
                    sortData.PlatCap3 = capValue;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Sets the open voltage from test_vol of the test's first step row, ordered by seq_id
        /// ascending.
        /// </summary>
        private void QueryOpenVolt(SortData sortData)
        {
            try
            {
                string tableName = GetTableName((DevType.type)sortData.DevType, sortData);
                string sqlCmd = String.Format("select test_vol from cap_step{0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4} order by seq_id asc limit 1"
                    , tableName, ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID), sortData.UnitID, sortData.ChlID, sortData.TestID);
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);

                uint vol = Sql.ParseUInt32(dv, 0, "test_vol");
                sortData.OpenVolt = vol;

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Finds the voltage at half the discharge capacity. It returns early when DchgCap is
        /// exactly 0, or when no step row exists for the discharge step's cycle and step_id.
        /// </summary>
        private void QueryMidVolt(SortData sortData)
        {
            try
            {
                uint firstSeqID = 0;
                if(sortData.DchgCap==0f)
                {
                    return ;
                }
                string tableName = GetTableName((DevType.type)sortData.DevType, sortData);
                string sqlCmd = String.Format("select seq_id from cap_step{0} where dev_uid = {1} and unit_id = {2} and chl_id = {3} and test_id = {4} and cycle = {5} and step_id = {6} order by seq_id asc limit 1"
                    , tableName, ValueValidate.MakeDevUid((byte)sortData.DevType, (int)sortData.DevID), sortData.UnitID, sortData.ChlID, sortData.TestID, sortData.DchgCapCycleID, sortData.DchgCapStepID);
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);
                if (dv == null || dv.Count <= 0)
                {
                    return;
                }
                // DchgCap was divided by the range scale when it was read, so multiplying by the
                // same scale returns the midpoint to raw database units. That lets it be compared
                // directly with test_capdchg. With DchgCap 5000 and a scale of 10, the raw
                // midpoint is 25000.
                double middleCap = sortData.DchgCap / 2;
                middleCap = middleCap*Unit.GetCurrScale(sortData.DchgCapRange,sortData.DevType);
                double firstCap1 = 0;
                int firstVolt1 = 0;
                double firstCap2 = 0;
                int firstVolt2 = 0;
                // SecondTable is searched first. If it brackets the midpoint, its nearer sample
                // sets MidVolt. FirstTable may then replace it, but only with a sample strictly
                // closer than both SecondTable samples. firstSeqID is 0, so the search window runs
                // from seq_id 0 up to DchgCapSeqID.
                if (QueryNearestCap(sortData, sortData.SecondTable, firstSeqID, sortData.DchgCapSeqID, middleCap, ref firstCap1, ref firstVolt1, ref firstCap2, ref firstVolt2))
                {
                    double absValue1 = Math.Abs(middleCap - firstCap1);
                    double absValue2 = Math.Abs(middleCap - firstCap2);
                    // On a tie the earlier sample, the one at or below the midpoint, wins.
                    if (absValue1 <= absValue2)
                        sortData.MidVolt = firstVolt1;
                    else
                        sortData.MidVolt = firstVolt2;

                    double secondCap1 = 0;
                    int secondVolt1 = 0;
                    double secondCap2 = 0;
                    int secondVolt2 = 0;
                    if (QueryNearestCap(sortData, sortData.FirstTable, firstSeqID, sortData.DchgCapSeqID, middleCap, ref secondCap1, ref secondVolt1, ref secondCap2, ref secondVolt2))
                    {
                        double value1 = Math.Abs(middleCap - secondCap1);
                        double value2 = Math.Abs(middleCap - secondCap2);
                        // Here a tie between the two FirstTable samples goes to the later sample,
                        // unlike the SecondTable comparison above.
                        if (value1 < value2)
                        {
                            if (value1 < absValue1 && value1 < absValue2)
                                sortData.MidVolt = secondVolt1;
                        }
                        else
                        {
                            if (value2 < absValue1 && value2 < absValue2)
                                sortData.MidVolt = secondVolt2;
                        }
                    }
                }
                else if (QueryNearestCap(sortData, sortData.FirstTable, firstSeqID, sortData.DchgCapSeqID, middleCap, ref firstCap1, ref firstVolt1, ref firstCap2, ref firstVolt2))
                {
                    double absValue1 = Math.Abs(middleCap - firstCap1);
                    double absValue2 = Math.Abs(middleCap - firstCap2);
                    if (absValue1 <= absValue2)
                        sortData.MidVolt = firstVolt1;
                    else
                        sortData.MidVolt = firstVolt2;
                }
                sortData.MidVolt = sortData.MidVolt;

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Returns through ref the last sample at or below dMidCap and the sample right after it,
        /// each with its voltage, from strTableName. It returns false for a blank table name, for
        /// no sample at or below the midpoint, or for no later sample within the window. Capacities
        /// are read raw, in the same units as dMidCap.
        /// </summary>
        private bool QueryNearestCap(SortData sortData, string strTableName, uint nFirstSeqID, uint nLastSeqID, double dMidCap, ref double dCap1, ref int nVolt1, ref double dCap2, ref int nVolt2)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    return false;
                }
                uint nCap1SeqID = 0;
               
                // Finds the last sample, within this test's seq_id window, whose discharge
                // capacity is still at or below the midpoint. The capacity is written with the
                // invariant culture so a comma decimal separator never reaches the SQL text.
                string sqlCmd = "select test_capdchg,test_vol,seq_id from " + strTableName + " where unit_id = " + sortData.UnitID.ToString() + " and chl_id = "
                    + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and seq_id >= " + nFirstSeqID.ToString() + " and seq_id <= "
                    + nLastSeqID.ToString() + " and test_capdchg <= " + dMidCap.ToString(System.Globalization.CultureInfo.InvariantCulture) + " order by seq_id desc limit 1";
                DataView dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);
                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }

                dCap1 = Sql.ParseDouble(dv, 0, "test_capdchg");
                nVolt1 = Sql.ParseInt32(dv, 0, "test_vol");
                nCap1SeqID = Sql.ParseUInt32(dv, 0, "seq_id");
                // A match at or past the window's end has no later sample to pair with. Both pairs
                // are therefore set to the same sample, and the caller sees two equal distances.
                if (nCap1SeqID >= nLastSeqID)
                {
                    dCap2 = dCap1;
                    nVolt2 = nVolt1;
                    return true;
                }

                // The next sample after the match is the first one above the midpoint. Together
                // the two samples bracket the midpoint capacity. For a midpoint of 500, samples at
                // 498 and 502 would be returned as cap1 and cap2.
                uint seqID = nCap1SeqID + 1;
                sqlCmd = "select test_capdchg,test_vol from " + strTableName + " where unit_id = " + sortData.UnitID.ToString() + " and chl_id = "
                     + sortData.ChlID.ToString() + " and test_id = " + sortData.TestID.ToString() + " and seq_id >= " + seqID.ToString() + " and seq_id <= "
                     + nLastSeqID.ToString() + " order by seq_id asc limit 1";
                dv = MySqlHelper.Execute(sortData.SvrIP, sqlCmd);
                if (dv == null || dv.Count <= 0)
                {
                    return false;
                }
                dCap2 = Sql.ParseDouble(dv, 0, "test_capdchg");
                nVolt2 = Sql.ParseInt32(dv, 0, "test_vol");
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            return true;

        }
    }
}
