/*
 * Turns the stored test records of each started channel on a fixture into per-record export rows
 * and writes them to one CSV per channel. GetStandardTempData walks the fixture's channel configs
 * and resolves each channel and its test ID. GetChllistStanTempItemItemvalues then reads the
 * channel's NDC file, keeps only the record indexes chosen by GetSaveNumList, and fills step,
 * electrical, cumulative and temperature values for each. Step numbers are remapped through
 * fix.ListStepInfo, a per-fixture list that GetfixListStepInfo loads once and later channels
 * reuse. Optional callbacks can add or override values per record, and SaveStandardTempData_csv
 * lays the rows out in a caller-chosen column order.
 */
using Common;
using Resource = Common.Resource;
using static Common.AutoLinePlusConfig;
using Common.Nda.Curve;
using Common.Ndc;
using static Common.Unit;
using Proto;
using System;
using System.Collections.Generic;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer.Other;
using AutoLineLogistics.Static;
using BTSDALib;
using AutoLineLogistics.Offer.OfferSql;

namespace AutoLineLogistics.Process.Export
{
    /// <summary>
    /// 标准模板
    /// </summary>
    public static class StandardTemplatecs
    {
        /// <summary>
        /// 标准模板
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="actionMainNdc">可自定义主NDC添加</param>
        /// <param name="actionAuxNdc">可自定义辅NDC添加</param>
        public static Dictionary<FixtureConfig, List<StanTempItemItemvalues>> GetStandardTempData(FixStatusPlus fix,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionMainNdc = null,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionAuxNdc = null)
        {

            // Keyed by channel config. A failed lookup below returns null for the whole fixture
            // and discards rows already built for earlier channels.
            Dictionary<FixtureConfig, List<StanTempItemItemvalues>> diclistData = new Dictionary<FixtureConfig, List<StanTempItemItemvalues>>();
            // Channel configs are fetched by zero-based fixture index, hence FixtureID - 1.
            foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                // Channels this check rejects are skipped without a tip and get no entry in the
                // result.
                if (CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item) == false)
                {
                    continue;
                }

                Channel chl = GetChannel.LookForChl(fix, item, false);
                if (chl == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                        string.Format(Resource.Resource1.Export1Send6, item.Remark));
                    return null;
                }
                // A test ID of 0 is treated as having no test and aborts the export, just like a
                // missing channel.
                uint nTestID = GetTestIDClass.GetTestID(fix, item);
                if (nTestID == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                        string.Format(Resource.Resource1.Export1Send7, item.Remark));
                    return null;
                }

                // Failures inside this call, such as no NDC path or a file that won't open, come
                // back as an empty list. Such a channel still gets an entry, only with no rows.
                var chllistStanTempItemItemvalues = GetChllistStanTempItemItemvalues(fix, chl, nTestID, item, actionMainNdc, actionAuxNdc);
                diclistData[item] = chllistStanTempItemItemvalues;
            }
            return diclistData;
        }

        /// <summary>
        /// 2022年10月18日 
        /// NDC 转换成数据对象
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="actionMainNdc">可自定义主NDC添加</param>
        /// <param name="actionAuxNdc">可自定义辅NDC添加</param>
        /// <returns></returns>
        public static List<StanTempItemItemvalues> GetChllistStanTempItemItemvalues(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionMainNdc = null,
            Action<NdcFile, StanTempItemItemvalues, FixtureConfig> actionAuxNdc = null)
        {
            // The GetfixListStepInfo call below loads fix.ListStepInfo only if it is still empty.
            // Its bool result is ignored, so if loading fails GetStepID passes raw step IDs
            // through unchanged.
            List<StanTempItemItemvalues> listStanTembItemData = new List<StanTempItemItemvalues>();

            //算工步
            GetfixListStepInfo(fix, chl, nTestID);


            // The NdcFile is disposed when this block ends, including on the early returns below,
            // which return the still-empty list.
            using (NdcFile ndc = new NdcFile())
            {
                string filePath;
                if (!MysqlBts.GetNDCFilePath(chl, nTestID, out filePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                        string.Format(Resource.Resource1.ExportFailCantGetNdcFile, item.Remark));
                    return listStanTembItemData;
                }

                ndc.FilePathMain = filePath;
                // The file is registered with BTSData after its path is set and before it is
                // opened.
                BTSData.AddMoveNdcFile(chl, ndc);
                if (!ndc.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, string.Format(Resource.Resource1.Priralor8CH1Send3, item.Remark));
                    return listStanTembItemData;
                }
                // Running state for cumulative values. eLastType is the last charge or discharge
                // direction seen. ditem8_Cap and dindex10_Energy hold the latest sampled values of
                // the current step. The dGrandTotal pair sums the completed steps of that
                // direction.
                ChargeType eLastType = ChargeType.eUndef;
                double ditem8_Cap = 0, dGrandTotalCAPACITY = 0, dindex10_Energy = 0, dGrandTotalENERGY = 0;
                uint lastStepId = 0;
                // These are 0-based record indexes to export. The list may hold duplicates and is
                // not sorted, which is harmless because it is only probed with Contains.
                var listsaveNum = GetSaveNumList(ndc);

                // Each kept index i is read at position i + 1 on both the main (0) and the
                // auxiliary (1) data sets, so positions are 1-based.
                for (uint i = 0; i < ndc.DataCount(0); i++)
                {

                    StanTempItemItemvalues v = new StanTempItemItemvalues();
                    if (listsaveNum.Contains(i) == false)
                    {
                        continue;
                    }



                    //                        ndc  定位到主NDC
                    ndc.Seek(0,  (i + 1));

                    // If the main record can't be read, v keeps default values for every main
                    // field but is still added, possibly carrying only a temperature.
                    if (ndc.IsOK())
                    {

                        Common.StepType.type stepType = (StepType.type)ndc.StepType();
                        // STEP below is the renumbered step from GetStepID, CYCLICTIME is the
                        // cycle ID plus one, and DTIME is the raw test time divided by 1000.
                        v.SeqID = ndc.SeqID(true);
                        //*电池号
                        v.CELLNO = item.Index + 1;
                        //*状态-short hand
                        v.STATUS = Common.StepType.TextShorthand((Common.StepType.type)stepType);

                        //*循环
                        v.CYCLICTIME = ndc.CycleID() + 1;
                        //工步

                        //*工步ID,  1--N
                        v.STEP = GetStepID( fix, (int)ndc.StepID());// 修改显示的步骤为算过步的
                       
                        //*电流
                        v.CURRENT = ndc.Curr(UnitIndex.CurN);
                        //*电压
                        v.VOLTAGE = ndc.Volt(UnitIndex.VoltN);
                        //*容量
                        v.CAPACITY = ndc.Cap(UnitIndex.CapN);
                        //*能量
                        v.ENERGY = ndc.Eng(UnitIndex.EngN);
                        //*绝对时间
                        v.STIME = ndc.ATimeStr();
                        //*测试时间
                        v.DTIME = double.Parse(ndc.TestTime().ToString()) / 1000;


                        // On entering a new step, the last sampled capacity and energy of the
                        // previous step are folded into the totals. For a rest step these are 0,
                        // so totals carry across rests. Example: charge step 1 ends at 1.0, a rest
                        // follows, then a charge step 2 record at 0.3 gives GrandTotalCAPACITY 1.0
                        // + 0.3 = 1.3.
                        if (lastStepId != ndc.StepID())
                        {
                            dGrandTotalCAPACITY += ditem8_Cap;
                            dGrandTotalENERGY += dindex10_Energy;
                        }
                        lastStepId = ndc.StepID();
                        if (StepType.IsCharge(stepType))
                        {
                            // Switching direction, or the first charge since the start, restarts
                            // the totals from 0. The previous step's value added just above is
                            // dropped here, so a discharge after charging counts only discharge
                            // steps.
                            if (ChargeType.eCharge != eLastType)
                            {
                                dGrandTotalCAPACITY = 0;
                                dGrandTotalENERGY = 0;
                            }

                            eLastType = ChargeType.eCharge;

                            ditem8_Cap = ndc.Cap(UnitIndex.CapN);
                            dindex10_Energy = ndc.Eng(UnitIndex.EngN);

                            // The row total is the completed steps of this direction plus the
                            // current record's own step capacity or energy.
                            v.GrandTotalCAPACITY = dGrandTotalCAPACITY + ndc.Cap(UnitIndex.CapN);
                            v.GrandTotalENERGY = dGrandTotalENERGY + ndc.Eng(UnitIndex.EngN);
                        }
                        else if (StepType.IsDisCharge(stepType))
                        {
                            if (ChargeType.eDisCharge != eLastType)
                            {
                                dGrandTotalCAPACITY = 0;
                                dGrandTotalENERGY = 0;
                            }
                            eLastType = ChargeType.eDisCharge;

                            ditem8_Cap = ndc.Cap(UnitIndex.CapN);
                            dindex10_Energy = ndc.Eng(UnitIndex.EngN);

                            v.GrandTotalCAPACITY = dGrandTotalCAPACITY + ndc.Cap(UnitIndex.CapN);
                            v.GrandTotalENERGY = dGrandTotalENERGY + ndc.Eng(UnitIndex.EngN);
                        }
                        else
                        {
                            // Records that are neither charge nor discharge add nothing when their
                            // step ends and just report the running totals. eLastType is left as
                            // it was, so a following step in the same direction keeps
                            // accumulating.
                            ditem8_Cap = 0;
                            dindex10_Energy = 0;
                            v.GrandTotalCAPACITY = dGrandTotalCAPACITY;
                            v.GrandTotalENERGY = dGrandTotalENERGY;
                        }

                        // Runs after all standard main fields are set, with ndc still on the main
                        // record, so the callback can read extra main values or overwrite the
                        // defaults.
                        if (actionMainNdc != null)
                        {
                            actionMainNdc(ndc, v, item);
                        }
                    }

                    //辅NDC
                    ndc.Seek(1, (i + 1));
                    // The auxiliary record is read whether or not the main one was OK.
                    if (ndc.IsOK())
                    {
                        // Temperature is the raw auxiliary value divided by 10. The aux callback
                        // runs with ndc positioned on the auxiliary record.
                        v.TEMP = double.Parse(ndc.Temp().ToString()) / 10;
                        if (actionAuxNdc != null)
                        {
                            actionAuxNdc(ndc, v, item);
                        }
                    }

                    listStanTembItemData.Add(v);
                }

            }
            return listStanTembItemData;
        }

        /// <summary>
        /// Builds save indexes from cycle statistics instead of scanning records. For each
        /// non-simple-cycle step it emits StartSeqID - 1, then every nInterval-th index, then
        /// EndSeqID - 1. Example: StartSeqID 1, EndSeqID 10 and interval 4 give 0, 4, 8, 9.
        /// </summary>
        public static List<uint> GetSaveNumListCyc(NdcFile ndc)
        {
            // A non-positive export interval is forced to 1, which keeps every record and keeps
            // the while loop below from stepping by zero.
            int nInterval = ConfigVariable.Instance.ConfigPlus.ExportInterval;
            if (nInterval <= 0) { nInterval = 1; }

            List<uint> listSaveNum = new List<uint>();
            try
            {

                // Statistics cover CC, DC and rest steps with accumulated step capacity, in simple
                // cycle mode and without auxiliary data.
                NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                cnd.AutolineAccStepCap = true;
                cnd.CycleMode.CycleMode = CycleMode.Simple;
                cnd.CCStep = true;
                cnd.DCStep = true;
                cnd.RestStep =  true;
                
                cnd.Aux = false;
                foreach(CycleParam cp in ndc.CycleStatisticsEx(cnd))
                {
                    foreach (StepParam sp in cp.ListStep)
                    {
                        if(sp.StepTypee == StepType.type.eSimpleCycle)
                        {
                            continue;
                        }

                        uint seqID = sp.StartSeqID;
                        while (seqID < sp.EndSeqID)
                        {
                            listSaveNum.Add(seqID - 1);
                            seqID += (uint)nInterval;
                        }
                        // The end of each step is kept even when the interval skips past it.
                        listSaveNum.Add(sp.EndSeqID - 1);
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Errors are logged, and the indexes collected so far are still returned.
                LogFile.LogErr("生成间隔列表时发生错误cyc： " + ex.ToString());
            }
            return listSaveNum;
        }

        /// <summary>
        /// 2022年10月18日
        /// 获取存储ID  插入工步第一个数据和间隔保存数据
        /// </summary>
        /// <param name="ndc"></param>
        /// <returns></returns>
        public static List<uint> GetSaveNumList(NdcFile ndc)
        {
            // A non-positive interval falls back to 1, so the modulo below never divides by zero
            // and every record is kept.
            int nInterval = ConfigVariable.Instance.ConfigPlus.ExportInterval;
            if (nInterval <= 0) {nInterval = 1;}

            List<uint> listSaveNum = new List<uint>();
            try
            {
                // These track the sequence ID, step and cycle of the previous counted record.
                // oldSeqID 0 means nothing has been counted yet.
                uint oldSeqID = 0, oldStep = 0, oldCycle=0;
                bool isInitSameTimePassed = false;
                for (uint i = 0; i < ndc.DataCount(0); i++)
                {
                    ndc.Seek(0, i + 1);

                    // A record counts only if it is readable, is not a simple-cycle record and
                    // lies past the initial zero-time run. IsInitSameTime seeks ndc itself, so the
                    // step, cycle and sequence reads below see the record it last positioned.
                    if (ndc.IsOK() && ndc.StepType() != (uint)StepType.type.eSimpleCycle//过滤简单工步
                    && !IsInitSameTime(ndc,i, ref isInitSameTimePassed))//过滤初始掉电
                    {
                        // The first counted record is always kept. After that, only indexes that
                        // are multiples of nInterval are kept, counted from the file start rather
                        // than from the step start. Example: interval 10 over one step of 26
                        // records keeps 0, 10 and 20, and the final 25 is added after the loop.
                        if (listSaveNum.Count == 0)
                        {
                            listSaveNum.Add(i);
                        }
                        else if ((i) % nInterval == 0)
                        {
                            listSaveNum.Add(i);
                        }

                        //工步第一个和工步最后一个
                        if (oldSeqID != 0)
                        {
                            // When the step or cycle changes, both the last record of the old step
                            // and the first record of the new one are kept, each stored as SeqID -
                            // 1.
                            if (ndc.StepID() != oldStep || ndc.CycleID()!=oldCycle)
                            {
                                listSaveNum.Add(oldSeqID - 1);
                                listSaveNum.Add(ndc.SeqID(true) - 1);
                            }
                        }

                        oldSeqID = ndc.SeqID(true);
                        oldStep = ndc.StepID();
                        oldCycle = ndc.CycleID();
                    }
                }


                //添加最后一个
                if (ndc.IsOK() && ndc.StepType() != (uint)StepType.type.eSimpleCycle) //过滤简单工步
                {
                    // After the loop, ndc is left on the last record it was positioned on. If that
                    // record qualifies, its index is added; otherwise the last counted record's
                    // index is added, so the final step's end is kept.
                    listSaveNum.Add(ndc.SeqID(true) - 1);
                }
                else
                {
                    // oldSeqID 0 means no record was counted at all, and the list stays empty.
                    if (oldSeqID != 0)
                    {
                        listSaveNum.Add(oldSeqID - 1);
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("生成间隔列表时发生错误： " + ex.ToString());
            }
            return listSaveNum;
        }

        /// <summary>
        /// Returns true while the file is still in its leading run of records whose test time is 0
        /// at both i and i + 1. The first record that fails this check sets the flag, and after
        /// that no record is skipped. Example: test times 0, 0, 0, 5 skip records 0 and 1 and keep
        /// record 2, the last zero before time starts.
        /// </summary>
        private static bool IsInitSameTime(NdcFile ndc, uint i, ref bool isInitSameTimePassed)
        {
            if(!isInitSameTimePassed)
            {
                ndc.Seek(0, i + 1);
                if(ndc.TestTime() == 0)
                {
                    ndc.Seek(0, i + 2);
                    if(ndc.TestTime() == 0)
                    {
                        return true;
                    }
                }
            }
            isInitSameTimePassed = true;
            return false;
        }

        /// <summary>
        ///  2022年10月19日
        /// 主要用于保存CSV
        /// </summary>
        /// <param name="csvTitles"></param>
        /// <param name="dataItems"></param>
        /// <param name="diclistData"></param>
        /// <param name="funcsvPath"></param>
        public static void SaveStandardTempData_csv( string[] csvTitles, StanTempItemName[] dataItems, Dictionary<FixtureConfig, List<StanTempItemItemvalues>> diclistData, Func<FixtureConfig, string> funcsvPath)
        {
            // Writes one file per channel entry, at the path the caller's funcsvPath returns.
            // Cells are 1-based, with titles on row 1 and data from row 2.
            foreach (var items in diclistData)
            {
                var key =items.Key;
                var values = items.Value;
                var csv = new CsvStreamWriter(funcsvPath(key));

                for (int i = 0; i < csvTitles.Length; i++)
                {
                    // Titles and dataItems are indexed separately, so their lengths need not
                    // match.
                    csv[1, i + 1] = csvTitles[i];
                }
                for (int i = 0; i < values.Count; i++)
                {
                    for (int j = 0; j < dataItems.Length; j++)
                    {
                        // Column j holds the field named by dataItems[j]. GrandTotalCAPACITY and
                        // GrandTotalENERGY have no case here, so they can only appear through the
                        // extension dictionary.
                        switch (dataItems[j])
                        {
                            case StanTempItemName.CELLNO:
                                csv[i + 2, j + 1] = values[i].CELLNO.ToString();
                                break;
                            case StanTempItemName.STATUS:
                                csv[i + 2, j + 1] = values[i].STATUS;
                                break;
                            case StanTempItemName.CYCLICTIME:
                                csv[i + 2, j + 1] = values[i].CYCLICTIME.ToString();
                                break;
                            case StanTempItemName.STEP:
                                csv[i + 2, j + 1] = values[i].STEP.ToString();
                                break;
                            case StanTempItemName.CURRENT:
                                csv[i + 2, j + 1] = values[i].CURRENT.ToString();
                                break;
                            case StanTempItemName.VOLTAGE:
                                csv[i + 2, j + 1] = values[i].VOLTAGE.ToString();
                                break;
                            case StanTempItemName.CAPACITY:
                                csv[i + 2, j + 1] = values[i].CAPACITY.ToString();
                                break;
                            case StanTempItemName.ENERGY:
                                csv[i + 2, j + 1] = values[i].ENERGY.ToString();
                                break;
                            case StanTempItemName.STIME:
                                csv[i + 2, j + 1] = values[i].STIME;
                                break;
                            case StanTempItemName.DTIME:
                                csv[i + 2, j + 1] = values[i].DTIME.ToString();
                                break;
                            case StanTempItemName.TEMP:
                                csv[i + 2, j + 1] = values[i].TEMP.ToString();
                                break;
                            default:
                            {
                                // Any other name is looked up in dicExtendedValue, which the
                                // export callbacks can fill; a missing key writes an empty cell.
                                if (values[i].dicExtendedValue.ContainsKey(dataItems[j]))
                                {
                                    csv[i + 2, j + 1] = values[i].dicExtendedValue[dataItems[j]];
                                }
                                else
                                {
                                    csv[i + 2, j + 1] = string.Empty;
                                   
                                }
                                break;
                            }
                        }

                    }
                }

                // Each file is saved only after all its cells are set.
                csv.Save(false);
            }
        }

        #region 内部私有方法

        /// <summary>
        /// 获取工步
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        private static void GetStepInfo(FixStatusPlus fix, Channel chl, uint nTestID)
        {
            // Appends this channel's steps to fix.ListStepInfo as (step ID, step type, renumbered
            // index). If no table name or no rows are found, the list is left unchanged.
            var client = ConfigVariable.Instance.Client;
            var devType = ConfigVariable.Instance.devType;
            string sTableName = string.Empty;
            // On newer servers the step table is looked up per test. An empty table name ends the
            // lookup with the list unchanged.
            if (client.SvrVersion >= Common.Version.ServerVersion.VERSION_2048)
            {
                sTableName = MySql.LookForTableName(client.SvrIP, devType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(sTableName))
                {
                    return;
                }
            }
            // Plus devices read and decode their steps through MySql.GetStepInfo and ProtoStep.
            // The entries are appended without clearing the list first.
            if (DevType.IsPlus(devType))
            {
                var listSqlStep = MySql.GetStepInfo(client.SvrIP, (byte)devType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                Step rst = new Step();
                ProtoStep.Decode(listSqlStep, chl.ChgParalRange, devType, rst, false);
                StepType.type stepType = StepType.type.eBegin;
                // i counts only non-simple-cycle steps, so a simple-cycle step shares the number
                // of the step before it. Example: charge, simple cycle, discharge become 1, 1, 2.
                int i = 0;
                for (int j = 0; j < rst.ListStep.Count; j++)
                {
                    stepType = rst.ListStep[j].StepTypee;
                    if (stepType != StepType.type.eSimpleCycle)
                    {
                        i++;
                    }
                    fix.ListStepInfo.Add(new Tuple<int,StepType.type,int>(rst.ListStep[j].StepID, stepType, i));
                }

                
            }
            else
            {
                // sTableName is empty on older servers, so the query then reads the base step
                // table. Rows come back ordered by step ID.
                var sql = "select step_type, step_id from h_bts613_step" + sTableName
                                                                         + " where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, chl.DevID)
                                                                         + " and unit_id = " + chl.UnitID
                                                                         + " and chl_id = " + chl.ChlID
                                                                         + " and test_id = " + nTestID
                                                                         + " order by step_id asc";
                var ds = MySqlHelper.Execute(client.SvrIP, sql);
                if (ds == null || ds.Count <= 0)
                {
                    return;
                }
                // The list is cleared only after a non-empty result, so a failed query keeps any
                // earlier list.
                fix.ListStepInfo.Clear();
                Common.StepType.type stepType = StepType.type.eBegin;
                int i = 0;
                for (int j = 0; j < ds.Count; j++)
                {
                    stepType = (StepType.type)Sql.ParseInt32(ds, j, "step_type");
                    if (stepType != StepType.type.eSimpleCycle)
                    {
                        i++;
                    }
                    fix.ListStepInfo.Add(new Tuple<int, StepType.type, int>(Sql.ParseInt32(ds, j, "step_id"), stepType, i));
                }
            }
        }

        /// <summary>
        /// Loads the fixture's step list only when it is empty or bReset is set. Otherwise the
        /// cached list is reused, even if it came from another channel of the same fixture. Returns
        /// false with an error tip if loading leaves the list empty.
        /// </summary>
        public static bool GetfixListStepInfo(FixStatusPlus fix, Channel chl, uint nTestID, bool bReset = false)
        {
            if (fix.ListStepInfo.Count <= 0 || bReset)
            {
                GetStepInfo(fix, chl, nTestID);
                LogFile.LogHit(string.Format("获取工步数为{0}", fix.ListStepInfo.Count));
                if (fix.ListStepInfo.Count <= 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, Resource.Resource.GetStepFail);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 获取自己的工步ID
        /// 传过来的StepID 在工步列表范围内 返回新的
        /// 否则原样返回
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="rawStepID"></param>
        /// <returns></returns>
        public static int GetStepID( FixStatusPlus fix, int rawStepID)
        {
            int stepID = 0;
            try
            {
                // Treats the raw step ID as a 1-based position in fix.ListStepInfo, which relies
                // on the list being in step-ID order. Outside 1..Count the raw ID is returned.
                // Example: with the list 1, 1, 2 above, raw 3 maps to 2 and raw 5 stays 5.
                if (rawStepID > 0 && rawStepID <= fix.ListStepInfo.Count)
                {
                    stepID = fix.ListStepInfo[rawStepID - 1].Item3;
                }
                else
                {
                    stepID = rawStepID;
                }
                return stepID;
            }
            catch (Exception ex)
            {
                // On an exception, the value computed so far (0 or the raw ID) is returned.
                LogFile.LogErr(string.Format("GetStepID()异常：{0}", ex.ToString()));
                return stepID;
            }

        }


        #endregion

        #region 数据定义
        /// <summary>
        /// 充电类型；
        /// </summary>
        public enum ChargeType
        {
            /// <summary>
            /// 未知
            /// </summary>
            eUndef,
            /// <summary>
            /// 充电
            /// </summary>
            eCharge,
            /// <summary>
            /// 放电
            /// </summary>
            eDisCharge
        }

        /// <summary>
        /// 写CSV的item 
        /// </summary>
        public class StanTempItemItemvalues
        {
            /// <summary>
            /// Sequence ID of the main record this row came from.
            /// </summary>
            public uint SeqID { get; set; }
            public double CELLNO { get; set; }
            public string STATUS { get; set; }
            public double CYCLICTIME { get; set; }
            public double STEP { get; set; }
            public double CURRENT { get; set; }
            public double VOLTAGE { get; set; }
            public double CAPACITY { get; set; }
            /// <summary>
            /// Running total of the current charge or discharge run, including this record's step
            /// value. The energy total below works the same way.
            /// </summary>
            public double GrandTotalCAPACITY { get; set; }
            public double ENERGY { get; set; }
            public double GrandTotalENERGY { get; set; }
            public string STIME { get; set; }
            /// <summary>
            /// Raw test time divided by 1000.
            /// </summary>
            public double DTIME { get; set; }
            /// <summary>
            /// Raw auxiliary temperature divided by 10; it stays 0 when no auxiliary record could
            /// be read.
            /// </summary>
            public double TEMP { get; set; }
            //每个厂家的扩展
            public Dictionary<StanTempItemName, string> dicExtendedValue { get; set; } = new Dictionary<StanTempItemName, string>();
        }

        /// <summary>
        /// Column identifiers for SaveStandardTempData_csv. The first eleven map to fixed row
        /// properties, and the rest are looked up in dicExtendedValue.
        /// </summary>
        public enum StanTempItemName
        {
            /// <summary>
            /// 电池号
            /// </summary>
            CELLNO = 0,
            /// <summary>
            /// 状态
            /// </summary>
            STATUS,
            /// <summary>
            /// 循环ID
            /// </summary>
            CYCLICTIME,
            /// <summary>
            /// 工步ID
            /// </summary>
            STEP,
            /// <summary>
            /// 电流 例：0.0000
            /// </summary>
            CURRENT,
            /// <summary>
            /// 电压 例：0.0000
            /// </summary>
            VOLTAGE,
            /// <summary>
            /// 工步容量(Ah) 例：0.0000
            /// 
            /// </summary>
            CAPACITY,
            /// <summary>
            /// 工步能量(Wh) 例：0.0000000000
            /// </summary>
            ENERGY,
            /// <summary>
            /// 系统时间(从1900年开始) 例：28033.8332060185
            /// </summary>
            STIME,
            /// <summary>
            /// 测试时间 例：83013.33378
            /// </summary>
            DTIME,
            /// <summary>
            /// 辅路温度 1.9
            /// </summary>
            TEMP,
            /// <summary>
            /// Extension slots with no fixed property; the CSV writer reads them from
            /// dicExtendedValue.
            /// </summary>
            Extended_1,
            Extended_2,
            Extended_3,
            Extended_4,
            Extended_5,
            Extended_6,
            Extended_7,
            Extended_8,
            Extended_9,
            Extended_10,
        }
        #endregion
    }
}
