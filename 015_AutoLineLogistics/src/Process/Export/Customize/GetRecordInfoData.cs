/*
 * Turns each tested channel's NDC data file into per-record export rows, with running capacity and
 * energy totals plus auxiliary temperature and pressure readings. GetAllChlListRecordInfoData
 * resolves each channel and test ID of a fixture and stores the rows per channel configuration.
 * GetChlListRecordInfoData visits the saved record numbers in order and, for each readable record,
 * calls GetData, GetAddCap and GetAuxData in that order on the same open file. GetAddCap carries
 * its running state through ref variables that live for one channel's pass, so records must arrive
 * in file order.
 */
using static Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Process.Export.Customize
{
    public class GetRecordInfoData
    {
        /// <summary>
        /// Returns rows grouped by channel configuration. It returns null for the whole fixture
        /// when a channel or its test ID can't be resolved, while a channel whose file can't be
        /// read is simply left out of the dictionary.
        /// </summary>
        public Dictionary<FixtureConfig, List<RecordInfoData>> GetAllChlListRecordInfoData(Common.AutoLinePlusConfig.FixStatusPlus fix)
        {
            Dictionary<FixtureConfig, List<RecordInfoData>> dicRecordInfoData = new Dictionary<FixtureConfig, List<RecordInfoData>>();

            // Zero-based fixture index, so FixtureID 1 reads entry 0.
            List<FixtureConfig> fixCfgArr = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);

            foreach (FixtureConfig item in fixCfgArr)
            {
                //排除调试模式下，该通道未启动测试
                if (!AutoLineLogistics.Process.CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    continue;
                }

                Common.Channel chl = AutoLineLogistics.Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                if (chl == null)
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                    // Rows already stored for earlier channels are discarded with this return.
                    return null;
                }

                uint nTestID = AutoLineLogistics.Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item);
                if (nTestID == 0)
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format(Common.Resource.Resource1.Export1Send7, item.Remark));
                    return null;
                }

                List<RecordInfoData> tmpList = GetChlListRecordInfoData(fix, chl, nTestID, item);
                if (tmpList != null)
                {
                    // The indexer overwrites rather than throws if the same configuration object
                    // comes up twice.
                    dicRecordInfoData[item] = tmpList;
                }
            }
            return dicRecordInfoData;
        }

        /// <summary>
        /// Returns null when the file path can't be found or the file can't be opened; a file with
        /// no saved record numbers gives an empty list.
        /// </summary>
        public List<RecordInfoData> GetChlListRecordInfoData(Common.AutoLinePlusConfig.FixStatusPlus fix, Common.Channel chl, uint nTestID, Common.AutoLinePlusConfig.FixtureConfig item)
        {
            List<RecordInfoData> listRecordInfoData = new List<RecordInfoData>();

            StandardTemplatecs.GetfixListStepInfo(fix, chl, nTestID, false);

            // The using block disposes the file on the early null returns as well.
            using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
            {

                string filePath = "";
                if (!AutoLineLogistics.Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out filePath))
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format("获取单通道的记录数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }
                ndc.FilePathMain = filePath;
                BTSDALib.BTSData.AddMoveNdcFile(chl, ndc, null, true);

                if (!ndc.OpenFile(true, false))
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.DevSql, string.Format("获取单通道的记录数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }

                //充电类型
                StandardTemplatecs.ChargeType chargeType = StandardTemplatecs.ChargeType.eUndef;
                //最后一次容量
                double lastCapValue = 0;
                //最后一次总累计容量
                double lastStepCapValue = 0;
                //最后一次能量
                double lastEnergyValue = 0;
                //最后一次总累计能量
                double lastEnggValue = 0;
                //最后一次工步ID
                uint nLastStepID = 0;

                ndc.Seek(0, 1);

                // Record numbers are addressed by Seek as i + 1. They are visited in list order,
                // which GetAddCap relies on, and the totals declared above persist across all
                // iterations for this channel.
                List<uint> listnRecordID = StandardTemplatecs.GetSaveNumListCyc(ndc);
                foreach (var i in listnRecordID)
                {
                    RecordInfoData recordInfoData = new RecordInfoData();

                    // Key 0 selects the main channel data at this record. The seek must be redone
                    // on each pass because GetAuxData moves the position to auxiliary keys.
                    ndc.Seek(0, i + 1);//时间需要根据该点获取												
                    // Records that fail to load are skipped entirely: no row is added and the
                    // running totals are not updated.
                    if (ndc.IsOK())
                    {
                        Common.StepType.type stepType_;   //工步状态
                        stepType_ = (Common.StepType.type)ndc.StepType();
                        recordInfoData.testID = nTestID;
                        // GetData and GetAddCap read the main record at the current position, so
                        // they must run before GetAuxData, which seeks elsewhere.
                        GetData(ndc, chl, fix, stepType_, item, ref recordInfoData);
                        GetAddCap(ndc, ref lastCapValue, ref lastStepCapValue, ref lastEnergyValue, ref lastEnggValue, ref nLastStepID, ref chargeType, ref recordInfoData, stepType_);
                        GetAuxData(ndc, i, ref recordInfoData);
                        listRecordInfoData.Add(recordInfoData);
                    }
                }
            }

            return listRecordInfoData;
        }

        /// <summary>
        /// Copies identity and main-channel readings of the current record into the row; the caller
        /// has already positioned the file.
        /// </summary>
        private void GetData(Common.Ndc.NdcFile ndc, Common.Channel chl, Common.AutoLinePlusConfig.FixStatusPlus fix, Common.StepType.type stepType, Common.AutoLinePlusConfig.FixtureConfig item, ref RecordInfoData recordInfoData)
        {
            recordInfoData.devID = chl.DevID;
            recordInfoData.UnitID = chl.UnitID;
            recordInfoData.chlID = chl.ChlID;
            recordInfoData.SeqID = ndc.SeqID(true);
            recordInfoData.chlIndexID = item.Index + 1;
            recordInfoData.STATUS = Common.StepType.Text(stepType);
            // Cycle numbers are shifted to 1-based for export.
            recordInfoData.CYCLICTIME = ndc.CycleID() + 1;
            // The step number is mapped through StandardTemplatecs.GetStepID for this fixture
            // rather than copied raw.
            recordInfoData.STEP = StandardTemplatecs.GetStepID(fix, (int)(ndc.StepID()));
            recordInfoData.CURRENT = ndc.Curr(Common.Unit.UnitIndex.Current_uA);
            recordInfoData.VOLTAGE = ndc.Volt(Common.Unit.UnitIndex.Volt_Myn);
            recordInfoData.CAPACITY = ndc.Cap();
            recordInfoData.ENERGY = ndc.Eng();
            recordInfoData.STIME = ndc.ATimeStr(false);
            // TestTime is divided by 1000, so 12500 becomes 12.5; the value goes through its
            // string form before conversion.
            recordInfoData.DTIME = Convert.ToDouble(ndc.TestTime().ToString()) / 1000;
        }

        /// <summary>
        /// Keeps running capacity and energy totals that restart whenever the direction switches
        /// between charge and discharge. Trace with charge step 1 ending at 2.0, charge step 2 at
        /// 0.5, rest step 3, then discharge step 4 at 1.0. Step 2 adds 2.0 on the step change and
        /// reports 2.5, step 3 adds 0.5 and reports 2.5, and step 4 adds 0, resets because it is a
        /// discharge, and reports 1.0.
        /// </summary>
        private void GetAddCap(Common.Ndc.NdcFile ndc, ref double lastCapValue, ref double lastStepCapValue, ref double lastEnergyValue, ref double lastEnggValue, ref uint nLastStepID, ref StandardTemplatecs.ChargeType chargeType, ref RecordInfoData recordInfoData, Common.StepType.type stepType)
        {
            // Within a step nothing is folded in, so each record reports the earlier steps' total
            // plus the current step's value.
            if (nLastStepID != ndc.StepID())//换工步 lastCapValue值获取的是上一个工步末尾的值
            {
                lastStepCapValue += lastCapValue;//获取累计总值
                lastEnggValue += lastEnergyValue;

            }
            nLastStepID = ndc.StepID();
            if (Common.StepType.IsCharge(stepType))
            {
                // A change of direction discards everything accumulated so far, including what was
                // just folded in above. Rest steps don't change chargeType, so a charge, rest,
                // charge sequence keeps accumulating.
                if (chargeType != StandardTemplatecs.ChargeType.eCharge)
                {
                    lastStepCapValue = 0;
                    lastEnggValue = 0;
                }
                chargeType = StandardTemplatecs.ChargeType.eCharge;
                lastCapValue = ndc.Cap();
                lastEnergyValue = ndc.Eng();
                recordInfoData.GrandTotalCAPACITY = lastStepCapValue + ndc.Cap();
                recordInfoData.GrandTotalENERGY = lastEnggValue + ndc.Eng();
            }
            else if (Common.StepType.IsDisCharge(stepType))
            {
                // Same reset rule as for charge, mirrored for discharge.
                if (chargeType != StandardTemplatecs.ChargeType.eDisCharge)
                {
                    lastStepCapValue = 0;
                    lastEnggValue = 0;
                }
                chargeType = StandardTemplatecs.ChargeType.eDisCharge;
                lastCapValue = ndc.Cap();
                lastEnergyValue = ndc.Eng();
                recordInfoData.GrandTotalCAPACITY = lastStepCapValue + ndc.Cap();
                recordInfoData.GrandTotalENERGY = lastEnggValue + ndc.Eng();
            }
            else
            {
                // Rest and other steps add nothing: clearing lastCapValue makes the next step
                // change add 0, and the row reports the totals unchanged.
                lastCapValue = 0;
                lastEnergyValue = 0;
                recordInfoData.GrandTotalCAPACITY = lastStepCapValue;
                recordInfoData.GrandTotalENERGY = lastEnggValue;
            }
        }

        /// <summary>
        /// Appends auxiliary temperatures and pressures for record i + 1, in the order the file
        /// lists its auxiliary channels. The two lists are not index-aligned, since one Temp_3
        /// channel adds two temperatures but only one pressure.
        /// </summary>
        private void GetAuxData(Common.Ndc.NdcFile ndc, uint i, ref RecordInfoData recordInfoData)
        {
            // Two file layouts are handled: the IsPlus layout reads each auxiliary key through
            // AuxValue, while the other describes channels through type items and custom items.
            if (ndc.IsPlus())
            {
                for (int k = 0; k < ndc.GetAuxCount(); k++)
                {
                    // Each auxiliary key is sought at the same record number as the main data.
                    long Key = ndc.GetAuxKey(k);

                    ndc.Seek(Key, i + 1);
                    if (ndc.IsOK())
                    {
                        // The type taken from the key is shifted by 1000 before comparison; only
                        // Temp_4 and Voltage_10 are exported, and other types are ignored.
                        Common.AuxDataType.type auxDataType = (Common.AuxDataType.type)(Common.Ndc.AuxKey.GetAuxType(Key) + 1000);
                        if (auxDataType == Common.AuxDataType.type.Temp_4)
                        {
                            // The raw value is taken in Temp_C, converted to the base unit and
                            // then to the system's configured temperature display unit.
                            recordInfoData.listAuxTemp.Add(AutoLineLogistics.Static.ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue((double)ndc.AuxValue(), Common.Unit.UnitIndex.Temp_C), Common.Unit.type.Temp));
                        }
                        else if (auxDataType == Common.AuxDataType.type.Voltage_10)
                        {
                            // The raw value is taken in kgf/cm², converted to the base unit and
                            // then shown with an unknown unit type.
                            recordInfoData.listAuxPress.Add(AutoLineLogistics.Static.ConfigVariable.Instance.SysConfig.SysUnit.ToDisplayValue(Common.SystemUnit.ToBaseValue((double)ndc.AuxValue(), Common.Unit.UnitIndex.Pressure_kgfPerCm2), Common.Unit.type.Unknown));
                        }
                    }
                }
            }
            else
            {
                //遍历所有辅助通道类型，找到辅通道编号（原子通道：温度和气压）
                foreach (Common.DataFlag.AuxTypeItem auxData in ndc.GetAllAuxTypeItem())
                {
                    // Pressure_1 items add nothing in this layout.
                    if (auxData.T == Common.DataFlag.type.Pressure_1)
                        continue;

                    if (auxData.T == Common.DataFlag.type.Temp_3)
                    {
                        ndc.Seek(auxData.AuxID, i + 1);
                        if (ndc.IsOK())
                        {
                            // In a Temp_3 record the two capacity fields carry temperatures and
                            // the charge energy field carries the pressure value.
                            recordInfoData.listAuxTemp.Add(Common.SystemUnit.ToDisplayValue((float)ndc.CCap(), Common.Unit.UnitIndex.Temp_C));
                            recordInfoData.listAuxTemp.Add(Common.SystemUnit.ToDisplayValue((float)ndc.DCap(), Common.Unit.UnitIndex.Temp_C));
                            recordInfoData.listAuxPress.Add(Common.SystemUnit.ToDisplayValue((float)(int)ndc.CEng(), Common.Unit.UnitIndex.Ratio_Myn));
                        }
                    }
                    else if (auxData.T == Common.DataFlag.type.Aux_1)
                    {
                        ndc.Seek(auxData.AuxID, i + 1);
                        if (ndc.IsOK())
                        {
                            // Only the low 16 bits of Temp() are taken as the temperature.
                            recordInfoData.listAuxTemp.Add(Common.SystemUnit.ToDisplayValue((float)(ndc.Temp() & 0xFFFF), Common.Unit.UnitIndex.Temp_C));
                            // CCap is parsed as an integer and divided by 10000, so 123456 becomes
                            // 12.3456; the cast to double before dividing keeps the fraction.
                            recordInfoData.listAuxPress.Add((double)(int)(Int64.Parse(ndc.CCap().ToString())) / 10000);
                        }
                    }
                }

                List<Common.DataFlag.CustomItem> listCustom = ndc.GetAllCustom();
                List<Common.DataFlag.CustomDItem> listCustomD = ndc.GetAllCustomD();

                //自定义
                foreach (Common.DataFlag.CustomItem item in listCustom)
                {
                    // Custom items whose type maps to Undef are skipped; of the rest, only Temp_4
                    // and Voltage_7 are exported.
                    Common.AuxDataType.DataType dt = Common.DataFlag.ToDataType(item.T);
                    if (dt != Common.AuxDataType.DataType.Undef)
                    {
                        ndc.Seek((uint)item.AuxID, i + 1);
                        if (ndc.IsOK())
                        {
                            double dVal = ndc.GetCustomValue(item.CustomType, dt);
                            if (dt == Common.AuxDataType.DataType.Temp_4)
                            {
                                recordInfoData.listAuxTemp.Add(Common.SystemUnit.ToDisplayValue(dVal, Common.Unit.UnitIndex.Temp_C));
                            }
                            else if (dt == Common.AuxDataType.DataType.Voltage_7)
                            {
                                recordInfoData.listAuxPress.Add(Common.SystemUnit.ToDisplayValue(dVal, Common.Unit.UnitIndex.Pressure_kgfPerCm2));
                            }

                        }
                    }
                }

                // Only engr-unit CustomD items are read, each scaled with Ratio_Myn and appended
                // as a pressure.
                foreach (Common.DataFlag.CustomDItem item in listCustomD)
                {
                    if (item.T == Common.DataFlag.CustomDUnit.engr)
                    {
                        ndc.Seek(item.AuxID, i + 1);
                        if (ndc.IsOK())
                        {
                            double tmp = Common.SystemUnit.ToDisplayValue(ndc.GetCustomD(item.CustomType), Common.Unit.UnitIndex.Ratio_Myn);
                            recordInfoData.listAuxPress.Add(tmp);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// One export row per readable record. Numeric fields default to 0 and the aux lists start
    /// empty, so GetAuxData can append without null checks.
    /// </summary>
    public class RecordInfoData
    {
        public uint testID { get; set; }
        /// <summary>
        /// 1-based position of the channel in the fixture (FixtureConfig.Index + 1), stored here as
        /// a double.
        /// </summary>
        public double chlIndexID { get; set; }
        /// <summary>
        /// 系统的机台号
        /// </summary>
        public int devID { get; set; }
        /// <summary>
        /// 系统的模块号，是数据库DevUnit表的Index字段
        /// </summary>
        public int UnitID { get; set; }
        /// <summary>
        /// 系统的通道号，是数据库DevUnit表的Junx字段
        /// </summary>
        public int chlID { get; set; }
        /// <summary>
        /// Same composite key as in DCIRInfoData: 1, 2 and 3 give "1_2_3".
        /// </summary>
        public string dev_unit_chl
        {
            get { return string.Format("{0}_{1}_{2}", devID, UnitID, chlID); }
        }
        ///<summary>
        ///数据ID
        ///</summary>
        public uint SeqID { get; set; }
        /// <summary>
        /// 工步状态
        /// </summary>
        public string STATUS { get; set; }
        /// <summary>
        /// 循环信息
        /// </summary>
        public double CYCLICTIME { get; set; }
        /// <summary>
        /// 工步信息
        /// </summary>
        public double STEP { get; set; }
        /// <summary>
        /// 工步电流
        /// </summary>
        public double CURRENT { get; set; }
        /// <summary>
        /// 工步电压
        /// </summary>
        public double VOLTAGE { get; set; }
        /// <summary>
        /// 工步容量
        /// </summary>
        public double CAPACITY { get; set; }
        /// <summary>
        /// 累计容量
        /// </summary>
        public double GrandTotalCAPACITY { get; set; }
        /// <summary>
        /// 工步能量
        /// </summary>
        public double ENERGY { get; set; }
        /// <summary>
        /// 累计能量
        /// </summary>
        public double GrandTotalENERGY { get; set; }
        /// <summary>
        /// 开始测试时间
        /// </summary>
        public string STIME { get; set; }
        /// <summary>
        /// 测试时间
        /// </summary>
        public double DTIME { get; set; }
        /// <summary>
        /// Filled in the order of the file's auxiliary channels.
        /// </summary>
        public List<double> listAuxTemp { get; set; } = new List<double>();
        public List<double> listAuxPress { get; set; } = new List<double>();
    }
}
