using Common;
using static Common.Log;
using Common.Ndc;
using Common.Resource;
using Com.ATL.PIEF;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Gates and runs one export of a fixture's test data. A failed no-export-channel check
        /// stops normal-mode fixtures before anything is sent. Under the lock, the configured BIS
        /// interface selects the exporter. Afterwards, only normal mode turns a failed export into
        /// an error: it counts the error and returns false. In every other mode the method falls
        /// through to the success tip and SendFinish.
        /// </summary>
        public bool ExportDataToBis(FixtureStatus fix)
        {
            bool bExportOK = false;
            // GetNoExportDataChl returning false only blocks fixtures in normal mode. Fixtures in
            // any other mode go on to export even when that check fails.
            if (!this.GetNoExportDataChl(fix) && fix.Modee == FixtureStatus.Mode.normal)
            {
                this.SendTip(fix.FixtureID, Leaver.Err, Resource.getNotExportChlFailed);
                // ExportErrCnt is raised here and again at the later failure branch, so it counts
                // every rejected export attempt of a normal-mode fixture.
                fix.ExportErrCnt++;
                return false;
            }
            if (this._config.IsTestmaterial)
            {
                this.IsBarcodeMatchsSync(fix);
            }
            // The two PIEF branches pass the instance field m_BisIPIEF by ref, so locking this
            // keeps exports from different fixtures off that shared object at the same time. The
            // database export runs under the same lock.
            lock (this)
            {
                if (this._config.BISInterface == MiniCellConfig.BISInterfaceType.NwPIEF)
                {
                    // GetBISVersion runs before every PIEF export on the same m_BisIPIEF reference
                    // that the exporter then receives. NwPIEF and BTSPIEF differ only in the
                    // exporter they call.
                    this.GetBISVersion(ref this.m_BisIPIEF, fix);
                    LogFile.LogHit("<==ExportDataToBis() ExportDataToBis_1()");
                    bExportOK = this.ExportDataToBis_1(ref this.m_BisIPIEF, fix);
                }
                else if (this._config.BISInterface == MiniCellConfig.BISInterfaceType.BTSPIEF)
                {
                    this.GetBISVersion(ref this.m_BisIPIEF, fix);
                    LogFile.LogHit("<==ExportDataToBis() ExportDataToBis_2()");
                    bExportOK = this.ExportDataToBis_2(ref this.m_BisIPIEF, fix);
                }
                else
                {
                    switch (this._config.BISInterface)
                    {
                        // The old interface returns true straight out of the lock. It skips the
                        // print tip, the result check, the success tip and SendFinish.
                        case MiniCellConfig.BISInterfaceType.old:
                            LogFile.LogHit("使用老接口");
                            return true;
                        case MiniCellConfig.BISInterfaceType.database:
                            LogFile.LogHit("<==ExportDataToBis() ExportDataToDataBase()");
                            bExportOK = this.ExportDatatoSql(fix);
                            break;
                        // An unrecognised interface value returns false without a tip and without
                        // raising ExportErrCnt, even in normal mode.
                        default:
                            LogFile.LogHit("<==ExportDataToBis() 请选择方案");
                            return false;
                    }
                }
            }
            // This tip is sent whether or not the export succeeded.
            if (this._config.IsPrintThrowMsg)
            {
                this.SendTip(fix.FixtureID, Leaver.Warning, Resource.CheckPrintBISLog);
            }
            // A fixture in a mode other than normal with bExportOK false is not stopped here. It
            // reaches SendFinish and the method returns true.
            if (!bExportOK && fix.Modee == FixtureStatus.Mode.normal)
            {
                this.SendTip(fix.FixtureID, Leaver.Err, Resource.MinCell3520Send7);
                fix.ExportErrCnt++;
                return false;
            }
            LogFile.LogHit("ExportDataToBis() 导出成功");
            // The database path gets no success info tip but still reaches SendFinish.
            if (this._config.BISInterface != MiniCellConfig.BISInterfaceType.database)
            {
                this.SendTip(fix.FixtureID, Leaver.Info, Resource.MinCell3520Send8);
            }
            this.SendFinish(fix);
            return true;
        }

        /// <summary>
        /// Builds the file-level PIEF record for layer nIdx (0-based) of the fixture, only when T
        /// is PiefFileData; for any other T it returns null. Errors inside the block, such as a
        /// short Schedule or StepFile string, are caught and reported as a tip, and null is
        /// returned. sTestType is passed by ref but is only read here.
        /// </summary>
        private object GetFileDataFormFixture<T>(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx, ref string sTestType)
        {
            try
            {
                object result = null;
                // Channel configs are stored 0-based while fixture IDs are 1-based, hence
                // FixtureID - 1; the same offset appears in every lookup below.
                List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                int nFixNo = fix.FixtureID;
                // nFixNo only feeds the log text. Every lookup still uses fix.FixtureID.
                if (this.StartModee == SystemSet.StartMode.FitWCDZ)
                {
                    nFixNo = this.GetFTWFixID(fix.FixtureID);
                }
                if (typeof(T) == typeof(PiefFileData))
                {
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefFileData赋值 开始", nFixNo, nIdx + 1));
                    PiefFileData piefFileData = new PiefFileData();
                    // Zones up to Count / 16 are treated as full layers and the one after takes
                    // the remainder. Example with BaseDataFileCellCount 16 and 40 channels: 40 /
                    // 16 = 2, so zones 1 and 2 report 16 cells and zone 3 reports 40 % 16 = 8.
                    if (scheduleTable.ZoneNo <= chlConfig.Count / 16)
                    {
                        piefFileData.CELL_COUNT_TEST = this.BaseDataFileCellCount;
                    }
                    else
                    {
                        piefFileData.CELL_COUNT_TEST = chlConfig.Count % this.BaseDataFileCellCount;
                    }
                    // NoExportDataChl maps a channel number to a 1-based layer number, so this
                    // selects the excluded channels on layer nIdx + 1.
                    IEnumerable<int> source = from p in fix.NoExportDataChl
                                              where p.Value == nIdx + 1
                                              select p.Key;
                    if (Enumerable.Count(source) > 0)
                    {
                        // Excluded channels are taken off the cell count; for example, a full
                        // layer of 16 with two excluded channels reports 14.
                        piefFileData.CELL_COUNT_TEST -= Enumerable.Count(source);
                        LogFile.LogHit(string.Format("夹具{0}层板{1}有不导出数据通道,FileData.CELL_COUNT_TEST减少{2}个", nFixNo, nIdx + 1, Enumerable.Count(source)));
                    }
                    piefFileData.DEVICE_NO = scheduleTable.DeviceNo.ToString();
                    piefFileData.START_TIME = scheduleTable.StartTime;
                    piefFileData.END_TIME = scheduleTable.EndTime;
                    piefFileData.FILE_NAME = scheduleTable.FileName;
                    piefFileData.MACHINE_NO = scheduleTable.MachineID;
                    piefFileData.OVER_FLAG = scheduleTable.OverFlag.ToString();
                    piefFileData.PATH = scheduleTable.Path;
                    // The last four characters of Schedule are dropped. A Schedule shorter than
                    // four characters throws here, and the catch below turns that into an error
                    // tip and a null result.
                    piefFileData.SCHEDULE = scheduleTable.Schedule.Substring(0, scheduleTable.Schedule.Length - 4);
                    piefFileData.TEST_NAME = scheduleTable.TestName;
                    piefFileData.TEST_TYPE = sTestType;
                    piefFileData.ZONE_NO = scheduleTable.ZoneNo;
                    // The package number is read from StepFile after its last '-'. A StepFile
                    // without '-' is rejected with a tip and null before the substring is taken.
                    if (-1 == fix.StepFile.LastIndexOf("-"))
                    {
                        this.SendTip(fix.FixtureID, Leaver.Err, Resource.GetStepFileMI);
                        return null;
                    }
                    string strPackageNo = string.Empty;
                    // Experiment fixtures take the package number from the barcode via
                    // GetBarcodeTopThree(fix, 1, 6). Other fixtures take the three characters
                    // after the last '-' in StepFile, which throws into the catch if fewer than
                    // three follow.
                    if (fix.IsExperiment)
                    {
                        strPackageNo = this.GetBarcodeTopThree(fix, 1, 6);
                    }
                    else
                    {
                        strPackageNo = fix.StepFile.Substring(fix.StepFile.LastIndexOf("-") + 1, 3);
                    }
                    piefFileData.MI_PACKAGE_NO = strPackageNo;
                    result = piefFileData;
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefFileData赋值为:{2}", nFixNo, nIdx + 1, Newtonsoft.Json.JsonConvert.SerializeObject(piefFileData)));
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefFileData赋值 结束", nFixNo, nIdx + 1));
                }
                return result;
            }
            catch (Exception ex)
            {
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.MinCell3521Send2, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Builds the PiefCellData list for layer nIdx. It covers only channels that have a
        /// CellNameTable belonging to sFileName and that are not excluded from export.
        /// CHANNEL_INDEX is derived per start mode. In normal mode with IsSendpMarking, it also
        /// fills dicBarcode, keyed by marking, with cell names. The caller supplies that dictionary
        /// across layers, and it has the shape SendMarkingToBis consumes. Any T other than
        /// PiefCellData yields null, and an exception yields a tip and null.
        /// </summary>
        private object GetCellsFormFixture<T>(FixtureStatus fix, string sFileName, int nIdx, ref Dictionary<string, List<string>> dicBarcode)
        {
            try
            {
                object result = null;
                List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                int nFixNo = fix.FixtureID;
                if (this.StartModee == SystemSet.StartMode.FitWCDZ)
                {
                    nFixNo = this.GetFTWFixID(fix.FixtureID);
                }
                if (typeof(T) == typeof(PiefCellData))
                {
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值 开始", nFixNo, nIdx + 1));
                    List<PiefCellData> listCellData = new List<PiefCellData>();
                    // Layer nIdx covers 0-based channels nIdx * BaseDataFileCellCount up to one
                    // below (nIdx + 1) * BaseDataFileCellCount. For example, with 16 per layer,
                    // nIdx 2 covers channels 32 to 47; the loop stops early at chlConfig.Count.
                    for (int i = nIdx * this.BaseDataFileCellCount; i < (nIdx + 1) * this.BaseDataFileCellCount; i++)
                    {
                        if (i >= chlConfig.Count)
                        {
                            LogFile.LogHit(string.Format("通道序号{0} >= 夹具通道个数{1}", i, chlConfig.Count));
                            break;
                        }
                        // DicCellName is keyed by the 0-based channel i, while the log reports the
                        // 1-based number i + 1.
                        if (fix.DicCellName.ContainsKey(i))
                        {
                            CellNameTable cellNameTable = fix.DicCellName[i];
                            if (sFileName == cellNameTable.FileName)
                            {
                                PiefCellData piefCellData = new PiefCellData();
                                // Start modes not matched below, as well as the explicit HT group,
                                // keep CellNo unchanged as the channel index.
                                int channelIndex = cellNameTable.CellNo;
                                if (this.StartModee == SystemSet.StartMode.Dsbt)
                                {
                                    // nIdx / 8 is integer division, so layers 0 to 7 add no
                                    // offset, layers 8 to 15 add one BISCellRatio, and so on. For
                                    // example, nIdx 9 gives BISCellRatio + CellNo.
                                    channelIndex = nIdx / 8 * this.BISCellRatio + cellNameTable.CellNo;
                                }
                                else if (this.StartModee == SystemSet.StartMode.HT || this.StartModee == SystemSet.StartMode.H1 || this.StartModee == SystemSet.StartMode.CALI_TAB_T || this.StartModee == SystemSet.StartMode.BPD || this.StartModee == SystemSet.StartMode.ETC || this.StartModee == SystemSet.StartMode.MR_HT_HT)
                                {
                                    channelIndex = cellNameTable.CellNo;
                                }
                                else if (SystemSet.IsFTW(this.StartModee))
                                {
                                    FixtureConfig fixtureConfig = chlConfig[i];
                                    int zwjDevID = this.GetZwjDevID(fix.FixtureID, fixtureConfig.DevID);
                                    channelIndex = this.GetChannelIndexNo(zwjDevID, fixtureConfig.UnitID, fixtureConfig.ChlID);
                                }
                                else if (this.StartModee == SystemSet.StartMode.ComDzMi)
                                {
                                    // The expression reduces to (FixtureID - 1) % 4, so fixtures
                                    // repeat in groups of four. For example, fixture 6 gives 1 *
                                    // BISCellRatio + CellNo, the same as fixture 2.
                                    channelIndex = ((fix.FixtureID - 1) % 4 + 1 - 1) * this.BISCellRatio + cellNameTable.CellNo;
                                }
                                else if (this.StartModee == SystemSet.StartMode.normal)
                                {
                                    // The slot is (FixtureID - 1) / FixCountEachDev * 4 +
                                    // (FixtureID - 1) % FixCountEachDev, which then wraps at 768.
                                    // Example with FixCountEachDev 2 and BISCellRatio 128: fixture
                                    // 4 gives slot 1 * 4 + 1 = 5 and 5 * 128 + 3 = 643 for CellNo
                                    // 3. Fixture 7 gives slot 12 and 1539, which wraps to 3.
                                    channelIndex = ((fix.FixtureID - 1) / this._config.FixCountEachDev * 4 + (fix.FixtureID - 1) % this._config.FixCountEachDev + 1 - 1) * this.BISCellRatio + cellNameTable.CellNo;
                                    channelIndex %= 768;
                                    // The live channel is looked up by device, unit and channel.
                                    // Only channels doing test or grading work whose PrtCode is
                                    // configured in DicSendMarking contribute. The mapped marking
                                    // becomes the dicBarcode key, and the cell name is appended to
                                    // that key's list, creating the list on first use.
                                    if (this._config.IsSendpMarking)
                                    {
                                        FixtureConfig fixtureConfig = chlConfig[i];
                                        ushort nDevID = this.GetZwjDevID(fix.FixtureID, fixtureConfig.DevID);
                                        Channel channel = this._client.LookForChl(this.DeviceType, (int)nDevID, (int)fixtureConfig.UnitID, fixtureConfig.ChlID);
                                        List<string> listCellName = new List<string>();
                                        if ((channel.WorkTypee == WorkType.type.test || channel.WorkTypee == WorkType.type.grading) && this._config.DicSendMarking.ContainsKey(channel.PrtCode))
                                        {
                                            if (!dicBarcode.ContainsKey(this._config.DicSendMarking[channel.PrtCode]))
                                            {
                                                listCellName.Add(cellNameTable.CellName);
                                                dicBarcode.Add(this._config.DicSendMarking[channel.PrtCode], listCellName);
                                            }
                                            else
                                            {
                                                dicBarcode[this._config.DicSendMarking[channel.PrtCode]].Add(cellNameTable.CellName);
                                            }
                                        }
                                    }
                                }
                                else if (this.StartModee == SystemSet.StartMode.PackAging)
                                {
                                    // Packaging numbers channels per fixture block of BISCellRatio
                                    // and wraps the result at BISCellCount.
                                    channelIndex = (fix.FixtureID - 1) * this.BISCellRatio + cellNameTable.CellNo;
                                    channelIndex %= this.BISCellCount;
                                }
                                piefCellData.CELL_NAME = cellNameTable.CellName;
                                piefCellData.CHANNEL_INDEX = channelIndex;
                                // NoExportDataChl is keyed by the 1-based channel number, hence i
                                // + 1. Excluded channels are still logged but left out of the
                                // list.
                                if (fix.NoExportDataChl.ContainsKey(i + 1))
                                {
                                    LogFile.LogHit(string.Format("夹具{0}不导出通道{1}的Cells数据", nFixNo, i + 1));
                                }
                                else
                                {
                                    listCellData.Add(piefCellData);
                                }
                            }
                        }
                        else
                        {
                            LogFile.LogHit(string.Format("缺少夹具{0}通道{1}CellNameTable数据", nFixNo, i + 1));
                        }
                    }
                    result = listCellData;
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值为:{2}", nFixNo, nIdx + 1, Newtonsoft.Json.JsonConvert.SerializeObject(listCellData)));
                    LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值 结束", nFixNo, nIdx + 1));
                }
                // The list can be empty when no channel matches sFileName or all matches are
                // excluded.
                return result;
            }
            catch (Exception ex)
            {
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.MinCell3521Send3, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Builds the DBF rows for layer nFLoor. For each started channel in the layer it opens
        /// that channel's NDC file and walks its records, keeping only the records the filter
        /// allows. Each kept record becomes one row with a global cell number, a cumulative
        /// capacity and energy, elapsed seconds, and temperature and pressure read from the
        /// auxiliary record. An exception is logged and reported, and the rows gathered so far are
        /// still returned.
        /// </summary>
        private object GetDbfDataFromFixture<T>(FixtureStatus fix, int nFLoor)
        {
            List<DbfTableModel> listDbfData = new List<DbfTableModel>();
            try
            {
                // Dsbt and HT switch IsAddCap and IsAddEng on in the shared config itself, so the
                // change persists for later calls and other code reading the config.
                if (this.StartModee == SystemSet.StartMode.Dsbt || this.StartModee == SystemSet.StartMode.HT)
                {
                    this._config.IsAddCap = true;
                    this._config.IsAddEng = true;
                }
                int nFixNo = fix.FixtureID;
                if (this.StartModee == SystemSet.StartMode.FitWCDZ)
                {
                    nFixNo = this.GetFTWFixID(fix.FixtureID);
                }
                LogFile.LogHit(string.Format("夹具{0} 第{1}层,对DbfTableModel赋值 开始", nFixNo, nFLoor + 1));
                List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                for (int i = nFLoor * this.BaseDataFileCellCount; i < (nFLoor + 1) * this.BaseDataFileCellCount; i++)
                {
                    if (i >= chlConfig.Count)
                    {
                        LogFile.LogErr(string.Format("通道号{0} >= 设备总数{1}", i, chlConfig.Count));
                        break;
                    }
                    FixtureConfig fixtureConfig = chlConfig[i];
                    // A channel for which EliminationNoStartChl returns false produces no rows.
                    if (!this.EliminationNoStartChl(fix, fixtureConfig))
                    {
                        continue;
                    }
                    using (NdcFile ndcFile = new NdcFile())
                    {
                        // A channel whose NDC file fails to open ends the whole layer in normal
                        // mode. In other modes only that channel is skipped.
                        if (!this.NdcOpen(fix, fixtureConfig.Index, ndcFile))
                        {
                            if (fix.Modee == FixtureStatus.Mode.normal)
                            {
                                return false;
                            }
                            continue;
                        }
                        int nFilter = 0;
                        // FilterProcess returns the record indexes to keep and sets nFilter; the
                        // loop below reads nFilter to decide whether that list applies.
                        List<uint> listRecordIndex = this.FilterProcess(fix, ndcFile, ref nFilter);
                        AutoLine.ChargeType capChargeType = AutoLine.ChargeType.eUndef;
                        AutoLine.ChargeType engChargeType = AutoLine.ChargeType.eUndef;
                        // These values carry across the records of one channel and are reset for
                        // the next channel. The step totals and last values are passed by ref to
                        // GetAddCap and GetAddEng, which read and update them.
                        double lastCapValue = 0.0;
                        double lastStepCapValue = 0.0;
                        double lastEngValue = 0.0;
                        double lastStepEngValue = 0.0;
                        uint prevStepID = 0U;
                        // The last step ID is found by a backward scan of the file before the
                        // forward walk starts, and is handed to GetStepID for every record.
                        uint lastStepID = this.GetLastStepID(ndcFile);
                        DateTime firstTime = default(DateTime);
                        bool bFirstRecord = true;
                        for (uint recordIndex = 0U; recordIndex < ndcFile.DataCount(0L, 0U); recordIndex++)
                        {
                            // Records are addressed 1-based in Seek, while recordIndex counts from 0.
                            // Seek with the first argument 0 reads the main record; Seek with 1
                            // further down reads the auxiliary record that TEMP and PRESSURE come
                            // from.
                            ndcFile.Seek(0L, recordIndex + 1U);
                            if (ndcFile.IsOK())
                            {
                                // nFilter == 0 means no record filtering applies, so every record is
                                // used. Otherwise only record indexes returned by FilterProcess
                                // are exported.
                                if (nFilter == 0 || listRecordIndex.Contains(recordIndex))
                                {
                                    // On a step change, the previous step's last capacity and
                                    // energy are folded into the running step totals. On the first
                                    // kept record the last values are still 0, so nothing is
                                    // added.
                                    if (prevStepID != ndcFile.StepID())
                                    {
                                        lastStepCapValue += lastCapValue;
                                        lastStepEngValue += lastEngValue;
                                    }
                                    prevStepID = ndcFile.StepID();
                                    StepType.type type = (StepType.type)ndcFile.StepType();
                                    int cellNo = 0;
                                    // An excluded channel breaks out of the record loop on its
                                    // first kept record, so the channel yields no rows; the using
                                    // block still disposes the file.
                                    if (fix.NoExportDataChl.ContainsKey(i + 1))
                                    {
                                        LogFile.LogHit(string.Format("夹具{0}不导出通道{1}的DbfData数据", nFixNo, i + 1));
                                        break;
                                    }
                                    if (SystemSet.IsFTW(this.StartModee))
                                    {
                                        int zwjDevID = this.GetZwjDevID(fix.FixtureID, fixtureConfig.DevID);
                                        cellNo = this.GetCellNo(zwjDevID, fixtureConfig.UnitID, fixtureConfig.ChlID);
                                    }
                                    else if (this.StartModee == SystemSet.StartMode.Dsbt || this.StartModee == SystemSet.StartMode.HT || this.StartModee == SystemSet.StartMode.BPD || this.StartModee == SystemSet.StartMode.ETC || this.StartModee == SystemSet.StartMode.H1 || this.StartModee == SystemSet.StartMode.CALI_TAB_T || this.StartModee == SystemSet.StartMode.lot || this.StartModee == SystemSet.StartMode.CALI_PLATE || this.StartModee == SystemSet.StartMode.MR_HT_HT)
                                    {
                                        // For example, fixture 2 with BISCellCount 32 and i 5
                                        // gives 1 * 32 + 5 + 1 = 38.
                                        cellNo = (fix.FixtureID - 1) * this.BISCellCount + i + 1;
                                    }
                                    else if (this.StartModee == SystemSet.StartMode.normal)
                                    {
                                        // Uses the same slot as the normal-mode CHANNEL_INDEX but
                                        // without the 768 wrap, then spreads channels in rows of
                                        // eight with a stride of 16. With slot 0, channels 0 to 7
                                        // become 1 to 8 and channel 10 becomes 2 + 16 + 1 = 19.
                                        cellNo = ((fix.FixtureID - 1) / this._config.FixCountEachDev * 4 + (fix.FixtureID - 1) % this._config.FixCountEachDev + 1 - 1) * this.BISCellRatio + i % 8 + i / 8 * 16 + 1;
                                    }
                                    else if (this.StartModee == SystemSet.StartMode.YJ_Pouch_CHM)
                                    {
                                        cellNo = i + 1;
                                    }
                                    else if (this.StartModee == SystemSet.StartMode.YJ_ZSS_BAT)
                                    {
                                        Channel channel = this.LookForChl(fix.FixtureID, fixtureConfig, false);
                                        // The cell number is the device's base number plus the
                                        // channel's index inside that device.
                                        cellNo = this.GetTscCellNo(channel.DevID) + this.GetTscChannelIndex(channel.DevID, fixtureConfig.UnitID, fixtureConfig.ChlID);
                                    }
                                    else
                                    {
                                        // For example, fixture 3 with BISCellRatio 64 and i 0
                                        // gives 2 * 64 + 0 + 1 = 129.
                                        cellNo = (fix.FixtureID - 1) * this.BISCellRatio + i + 1;
                                    }
                                    DbfTableModel item = new DbfTableModel();
                                    item.CELLNO = cellNo.ToString();
                                    item.STATUS = this.GetStepType(type);
                                    // The cycle ID read from the file counts from 0 and is
                                    // exported counting from 1.
                                    uint cycleNo = ndcFile.CycleID() + 1U;
                                    item.CYCLICTIME = (int)cycleNo;
                                    item.STEP = this.GetStepID(fix, ndcFile, recordIndex, lastStepID, ndcFile.DataCount(0L, 0U));
                                    item.CURRENT = ndcFile.Curr(Unit.UnitIndex.Curr_mA);
                                    item.VOLTAGE = ndcFile.Volt(Unit.UnitIndex.Volt_V);
                                    double addCap = this.GetAddCap(ndcFile, type, ref capChargeType, ref lastStepCapValue, ref lastCapValue, this._config.IsAddCap);
                                    double addEng = this.GetAddEng(ndcFile, type, ref engChargeType, ref lastStepEngValue, ref lastEngValue, this._config.IsAddEng);
                                    item.CAPACITY = addCap;
                                    item.ENERGY = addEng;
                                    // STIME holds the absolute record time as text, while DTIME
                                    // holds seconds since the first kept record of this channel,
                                    // which need not be the file's first record when filtering
                                    // applies. For example, 1500 ms later gives 1.5.
                                    item.STIME = ndcFile.ATimeStr(false);
                                    if (bFirstRecord)
                                    {
                                        firstTime = ndcFile.ATime();
                                        bFirstRecord = false;
                                    }
                                    double dSeconds = (ndcFile.ATime() - firstTime).TotalMilliseconds / 1000.0;
                                    item.DTIME = dSeconds;
                                    // If the auxiliary record cannot be read, TEMP and PRESSURE
                                    // keep their defaults but the row is still added.
                                    ndcFile.Seek(1L, recordIndex + 1U);
                                    if (ndcFile.IsOK())
                                    {
                                        // The first three branches test
                                        // _sysConfig.sysSet.StartModee, and the later ones test
                                        // this.StartModee.
                                        if (Common.SystemSet.IsFTW(this._sysConfig.sysSet.StartModee))
                                        {
                                            // FTW takes the temperature from the low 32 bits of
                                            // CCap. The pressure is the high 32 bits of CEng, cast
                                            // to int before dividing by 10, so the division drops
                                            // fractions: 1234 gives 123.
                                            item.TEMP = Convert.ToDouble(this.SysUnit.ToDisplayTempStr(((long)ndcFile.CCap() & 4294967295L).ToString(), false));
                                            item.PRESSURE = (int)long.Parse(((long)ndcFile.CEng() >> 32 & 4294967295L).ToString()) / 10;
                                        }
                                        else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.normal)
                                        {
                                            // Temperature is the low 16 bits of Temp read as a
                                            // signed short, so 0xFFF6 is passed on as -10 before
                                            // display conversion. For example, pressure 25000 from
                                            // CCap becomes 2.5.
                                            item.TEMP = Convert.ToDouble(this.ToDisplayValue((short)(ndcFile.Temp() & 65535), Unit.type.DegC));
                                            item.PRESSURE = long.Parse(ndcFile.CCap().ToString()) / 10000.0;
                                        }
                                        else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.QH_FORM || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.QH_FORM_HT || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.QH_FORM_H1)
                                        {
                                            item.TEMP = Convert.ToDouble(this.ToDisplayValue((short)(ndcFile.Temp() & 65535), Unit.type.DegC));
                                            // QH_FORM modes mask DCap with DefaultQH_FORMParam and
                                            // divide by 10.0.
                                            item.PRESSURE = long.Parse(((long)ndcFile.DCap() & DefaultQH_FORMParam).ToString()) / 10.0;
                                        }
                                        else if (this.StartModee == SystemSet.StartMode.BPD || this.StartModee == SystemSet.StartMode.ETC || this.StartModee == SystemSet.StartMode.ComDzMi || this.StartModee == SystemSet.StartMode.YJ_Pouch_CHM)
                                        {
                                            item.TEMP = Convert.ToDouble(this.ToDisplayValue((short)(ndcFile.Temp() & 65535), Unit.type.DegC));
                                            // DEng carries the pressure as the raw bits of a
                                            // double, which GetPress reinterprets.
                                            item.PRESSURE = this.GetPress((long)ndcFile.DEng());
                                        }
                                        else if (this.StartModee == SystemSet.StartMode.YJ_ZSS_BAT)
                                        {
                                            item.TEMP = Convert.ToDouble(this.SysUnit.ToDisplayTempStr(((long)ndcFile.DCap() & DefaultQH_FORMParam).ToString(), false));
                                            // The temperature comes from DCap masked with
                                            // DefaultQH_FORMParam. The pressure is the low 32 bits
                                            // of CEng divided by 10.0, so 1015 gives 101.5.
                                            item.PRESSURE = (long.Parse(ndcFile.CEng().ToString()) & 4294967295L) / 10.0;
                                        }
                                        else
                                        {
                                            item.TEMP = Convert.ToDouble(this.ToDisplayValue((short)(ndcFile.Temp() & 65535), Unit.type.DegC));
                                            item.PRESSURE = (long.Parse(ndcFile.CEng().ToString()) & 4294967295L) / 10.0;
                                        }
                                    }
                                    listDbfData.Add(item);
                                }
                            }
                        }
                    }
                }
                LogFile.LogHit(string.Format("夹具{0} 第{1}层,对DbfTableModel赋值 结束", nFixNo, nFLoor + 1));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.MinCell3521Send5, ex.Message));
            }
            return listDbfData;
        }

        /// <summary>
        /// Scans records backwards from DataCount down to 1, matching the 1-based Seek, and returns
        /// the step ID of the last readable record. Returns 0 when the file has no readable record
        /// or the scan throws.
        /// </summary>
        public uint GetLastStepID(NdcFile ndc)
        {
            uint stepID = 0U;
            uint result;
            try
            {
                for (uint recordIndex = ndc.DataCount(0L, 0U); recordIndex > 0U; recordIndex -= 1U)
                {
                    ndc.Seek(0L, recordIndex);
                    if (ndc.IsOK())
                    {
                        stepID = ndc.StepID();
                        break;
                    }
                }
                result = stepID;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("函数GetLastStepID异常消息：{0}", ex.ToString()));
                result = stepID;
            }
            return result;
        }

        /// <summary>
        /// Returns the same step ID as the other overload. It sets bStepBad to true when the last
        /// readable record is doing test or grading work and leaves bStepBad unchanged otherwise,
        /// so the caller must initialise it.
        /// </summary>
        public uint GetLastStepID(NdcFile ndc, ref bool bStepBad)
        {
            uint stepID = 0U;
            uint result;
            try
            {
                for (uint recordIndex = ndc.DataCount(0L, 0U); recordIndex > 0U; recordIndex -= 1U)
                {
                    ndc.Seek(0L, recordIndex);
                    if (ndc.IsOK())
                    {
                        stepID = ndc.StepID();
                        WorkType.type type = ndc.WorkTypee();
                        if (type != WorkType.type.test && type != WorkType.type.grading)
                        {
                            break;
                        }
                        bStepBad = true;
                        break;
                    }
                }
                result = stepID;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("函数GetLastStepID异常消息：{0}", ex.ToString()));
                result = stepID;
            }
            return result;
        }

        /// <summary>
        /// Finds the fixture's barcode CSV by the prefix from SetBarcodeFileName followed by "_*"
        /// in BarcodeFolder, joins the found name with the folder and appends ".csv". It then reads
        /// the Fix_Barcode column and returns its values with duplicates removed. A file with fewer
        /// than two columns throws.
        /// </summary>
        public List<string> GetFixBarcode(FixtureStatus fix)
        {
            List<string> listFixBarcode = new List<string>();
            string strFileName = this.SetBarcodeFileName(fix);
            strFileName = FindFile.FindOneFile(this._config.BarcodeFolder, strFileName + "_*");
            CsvStreamReader csvStreamReader = new CsvStreamReader(this._config.BarcodeFolder + "\\" + strFileName + ".csv");
            if (csvStreamReader.ColCount < 2)
            {
                throw new Exception("csv column count error");
            }
            string[] arrayTitle = new string[]
			{
				"Fix_Barcode"
			};
            int colIndex = -1;
            // The header is row 1 and columns are 1-based. There is no break, so if several
            // headers match, the last one wins.
            for (int i = 1; i < csvStreamReader.ColCount + 1; i++)
            {
                string colText = csvStreamReader[1, i];
                if (this.JudgeColomnText(arrayTitle, colText))
                {
                    colIndex = i;
                }
            }
            // Row 1 is the header. Data rows start at row 2, and columns are 1-based. If no header
            // matches, colIndex stays -1 and the reads use column -1.
            for (int j = 2; j <= csvStreamReader.RowCount; j++)
            {
                listFixBarcode.Add(csvStreamReader[j, colIndex]);
            }
            // Distinct removes repeated barcodes, so a barcode listed on several rows appears
            // once.
            listFixBarcode = Enumerable.ToList<string>(Enumerable.Distinct<string>(listFixBarcode));
            return listFixBarcode;
        }

        /// <summary>
        /// Compares by upper-casing both sides, so "fix_barcode" matches "Fix_Barcode"; a null cell
        /// text throws on ToUpper.
        /// </summary>
        private bool JudgeColomnText(string[] sColomnText, string sText)
        {
            bool result = false;
            for (int i = 0; i < Enumerable.Count<string>(sColomnText); i++)
            {
                if (sColomnText[i].ToUpper() == sText.ToUpper())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends one SetMarking call per marking key with that key's cell barcodes, and only in
        /// normal start mode with IsSendpMarking on and a non-empty dictionary. The log line shows
        /// only the first DicSendMarking value. An exception is logged and swallowed, and sends
        /// made before it stay done.
        /// </summary>
        public void SendMarkingToBis(Dictionary<string, List<string>> dicBarCode)
        {
            try
            {
                if (this.StartModee != SystemSet.StartMode.normal)
                {
                    return;
                }
                if (this._config.IsSendpMarking && dicBarCode.Count != 0)
                {
                    LogFile.LogHit(string.Format("向BIS上抛Marking：{0}的电芯为{1}", Enumerable.FirstOrDefault(this._config.DicSendMarking).Value, Newtonsoft.Json.JsonConvert.SerializeObject(dicBarCode)));
                    foreach (KeyValuePair<string, List<string>> marking in dicBarCode)
                    {
                        string[] cellBarcode = marking.Value.ToArray();
                        new DTS.AutoLine().SetMarking(cellBarcode, marking.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendMarkingToBis()" + ex.ToString());
            }
        }

        /// <summary>
        /// The long's bytes are reinterpreted as a double, not converted numerically, and then
        /// divided by 10. For example, the bit pattern of 1013.0 gives 101.3.
        /// </summary>
        public double GetPress(long dValue)
        {
            return BitConverter.ToDouble(BitConverter.GetBytes(dValue), 0) / 10.0;
        }

        /// <summary>
        /// Gathers the result barcodes and gets the raw result string, either from the debug source
        /// in DebugMode or from the PIEF object passed by ref. It then returns whatever
        /// AnalysisPiefBaseResult reports while it fills dictResult and bGroup. Any exception
        /// becomes an error tip and false.
        /// </summary>
        private bool GetTestResultFromBisPief(ref ComATLPIEF BisIPIEF, FixtureStatus fix, ref Dictionary<string, string> dictResult, ref bool bGroup)
        {
            bool result;
            try
            {
                string strResult = string.Empty;
                List<string> listBarcode = new List<string>();
                LogFile.LogHit("<==GetResultFromBIS() 调用BIS接口GetResult获取结果 开始");
                listBarcode = this.GetResultBarcode(fix);
                if (this.Config.DebugMode)
                {
                    strResult = this.GetDebugModeBisPIEFGetResult(fix, listBarcode);
                }
                else
                {
                    strResult = this.GetPIEFGetResult(ref BisIPIEF, fix, listBarcode);
                }
                result = this.AnalysisPiefBaseResult(fix, ref dictResult, strResult, ref bGroup);
                LogFile.LogHit("<==GetResultFromBIS() 调用BIS接口GetResult获取结果 结束");
            }
            catch (Exception ex)
            {
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.MinCell3521Send6, ex.ToString()));
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Dispatches result retrieval by interface. The old interface's call result is ignored and
        /// true is returned, and an unrecognised interface only logs and also returns true. Only
        /// the PIEF and database paths can return false.
        /// </summary>
        public bool GetResultFromBIS(FixtureStatus fix)
        {
            if (this._config.BISInterface == MiniCellConfig.BISInterfaceType.old)
            {
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBIS()");
                this.GetTestResultFromBIS(fix);
            }
            else if (this._config.BISInterface == MiniCellConfig.BISInterfaceType.NwPIEF || this._config.BISInterface == MiniCellConfig.BISInterfaceType.BTSPIEF)
            {
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBisPief()");
                if (!this.GetTestResultNewFromBis(fix))
                {
                    return false;
                }
            }
            else if (this._config.BISInterface == MiniCellConfig.BISInterfaceType.database)
            {
                // The database branch logs the same text as the PIEF branch although it calls
                // GetResultFromSql.
                LogFile.LogHit("<==GetResultFromBIS() GetTestResultFromBisPief()");
                if (!this.GetResultFromSql(fix))
                {
                    return false;
                }
            }
            else
            {
                LogFile.LogHit("<==GetResultFromBIS() 请在BIS配置界面选择化成/容量方案");
            }
            return true;
        }

        /// <summary>
        /// On failure the retry interval chosen by the failed attempt is shown before returning
        /// false.
        /// </summary>
        private bool GetTestResultNewFromBis(FixtureStatus fix)
        {
            if (!this.GetTestResultFromPIEF(fix))
            {
                this.PrintTimeInterval(fix);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs one polling round for a fixture's BIS results. Each call raises
        /// GetBisTestResultCount. A response is accepted only when it matches the one stored from
        /// the previous round, so at least two identical responses are needed. On false, BisTime
        /// tells the caller how long to wait before the next round. Past the request limit the last
        /// stored response is used, or all channels are set NG when none was stored.
        /// </summary>
        private bool GetTestResultNewFromBisFTW(FixtureStatus fix)
        {
            // ListTestResult is cleared at the start of every round, including the one that hits
            // the request limit.
            fix.ListTestResult = new List<FormationResult>();
            fix.GetBisTestResultCount++;
            this.SendTip(fix.FixtureID, Leaver.Info, Resource.MinCell3520Send10 + string.Format(Resource1.theTime, fix.GetBisTestResultCount));
            // int.TryParse sets the out value to 0 on failure, so the default of 8 is restored
            // explicitly.
            int nMaxRequestCnt = 8;
            if (!int.TryParse(this._config.BisRequestMaxCnt, out nMaxRequestCnt))
            {
                nMaxRequestCnt = 8;
            }
            // With a limit of 8, the ninth call takes this branch.
            if (fix.GetBisTestResultCount > nMaxRequestCnt)
            {
                this.SendTip(fix.FixtureID, Leaver.Err, string.Format(Resource1.bisResult, nMaxRequestCnt));
                if (fix.dictBisTestResultContrast.Count == 0)
                {
                    this.SendTip(fix.FixtureID, Leaver.Err, Resource.autoNG);
                    this.AllChlNG(fix);
                    return true;
                }
                this.MergeTestResult(fix, fix.dictBisTestResultContrast);
                this.PrintTestResult(fix);
                return true;
            }
            else
            {
                string stepFilePrefix = string.Empty;
                // DictStepFile is keyed by the 0-based fixture index. A fixture without a step
                // file fails the round with a 60 s retry.
                if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                {
                    stepFilePrefix = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
                }
                else
                {
                    fix.Errorr = string.Format(Resource.IFactory0Send49, new object[0]);
                    this.SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                    fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                    return false;
                }
                this.SendTip(fix.FixtureID, Leaver.Info, Resource.MinCell3520Send16);
                if (!this.RepeatGetBarcode(ref fix))
                {
                    fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                    return false;
                }
                Dictionary<string, string> dictResult = new Dictionary<string, string>();
                bool bGroup = false;
                if (this.GetTestResultFromBisPief(ref this.m_BisIPIEF, fix, ref dictResult, ref bGroup))
                {
                    if (dictResult.Count == 0)
                    {
                        fix.Errorr = Resource.bisResultZero;
                        this.SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                        fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                        return false;
                    }
                    int noResultCount = 0;
                    foreach (KeyValuePair<string, string> cellResult in dictResult)
                    {
                        // A value of "-1" marks a cell without a result.
                        if (cellResult.Value == "-1")
                        {
                            noResultCount++;
                        }
                    }
                    // When every cell is "-1", the response is still merged and stored as the
                    // comparison base, but the round fails with a 60 s retry.
                    if (noResultCount == dictResult.Count)
                    {
                        this.MergeTestResult(fix, dictResult);
                        this.PrintTestResult(fix);
                        fix.dictBisTestResultContrast = dictResult;
                        fix.Errorr = Resource.bisResultAll_1;
                        this.SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                        fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                        return false;
                    }
                    if (noResultCount != 0)
                    {
                        fix.Errorr = Resource.bisResultHave_1;
                        this.SendTip(fix.FixtureID, Leaver.Warning, fix.Errorr);
                    }
                    // A response that differs from the stored one replaces it and is retried:
                    // after 15 s when complete, after 60 s when some cells lack results. For
                    // example, the first complete response A differs from the empty stored set, so
                    // it is stored with a 15 s retry; a second A then matches and is accepted.
                    if (!this.EqualsBisTestResultContrast(fix.dictBisTestResultContrast, dictResult))
                    {
                        this.MergeTestResult(fix, dictResult);
                        this.PrintTestResult(fix);
                        fix.dictBisTestResultContrast = dictResult;
                        this.SendTip(fix.FixtureID, Leaver.Warning, string.Format(Resource1.GetResultDiff, fix.GetBisTestResultCount));
                        if (noResultCount != 0)
                        {
                            fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                        }
                        else
                        {
                            fix.BisTime = FixtureStatus.BisTimeInterval.Bis15s;
                        }
                        return false;
                    }
                    this.SendTip(fix.FixtureID, Leaver.Info, string.Format(Resource1.GetResultSame, fix.GetBisTestResultCount));
                }
                else
                {
                    fix.Errorr = Resource.bisResultFailed;
                    this.SendTip(fix.FixtureID, Leaver.Err, fix.Errorr);
                    fix.BisTime = FixtureStatus.BisTimeInterval.Bis60s;
                    return false;
                }
                this.MergeTestResult(fix, dictResult);
                this.PrintTestResult(fix);
                return true;
            }
        }

        /// <summary>
        /// Shows the retry delay that matches BisTime, using the configured interval, with 60 or 15
        /// as the starting value. Debug-mode fixtures get no tip.
        /// </summary>
        private void PrintTimeInterval(FixtureStatus fix)
        {
            if (fix.Modee == FixtureStatus.Mode.debug)
            {
                return;
            }
            if (fix.BisTime == FixtureStatus.BisTimeInterval.Bis60s)
            {
                int nInterval = 60;
                int.TryParse(this._config.BisResultTimeInterVal, out nInterval);
                this.SendTip(fix.FixtureID, Leaver.Info, string.Format(Resource1.GetResultRepeat, nInterval));
                return;
            }
            if (fix.BisTime == FixtureStatus.BisTimeInterval.Bis15s)
            {
                int nInterval2 = 15;
                int.TryParse(this._config.BisResultTimeInterVal2, out nInterval2);
                this.SendTip(fix.FixtureID, Leaver.Info, string.Format(Resource1.GetResultRepeat, nInterval2));
            }
        }
    }
}
