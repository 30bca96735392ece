/*
 * Copies one test's records from MySQL into an NDC file as five block streams: main samples,
 * per-step info and per-run info (all three built from the same main rows), one stream per
 * auxiliary channel, and log entries. Run counts the rows, then exports the main data, each aux
 * channel and the log, in that order, advancing the shared progress fields after each. The main
 * and aux exports page through seq_id ranges of 50000, moving from the first table to the second
 * past FIRST_TABLE_DATA_COUNT. The log export pages by row offset instead. Each parser drops a row
 * into a fixed slot of an in-memory window of blocks. It writes the window to _ndc and slides it
 * forward when a row falls beyond it, and the last partial window is written once paging ends.
 */
using System;
using System.Data;
using Common;
using Common.Ndc;

namespace TestCSharp
{
    public class MySqlToNdc12 : MySqlToNdcBase
    {
        /// <summary>
        /// Row count from GetDataCount. It bounds the paging loops of the main and aux exports and
        /// is their progress total.
        /// </summary>
        private uint _nDataCount = 0;
        /// <summary>
        /// Epoch for turning test_atime into whole seconds since 1970-01-01, truncated to uint, for
        /// run-info and log entries.
        /// </summary>
        private DateTime _dtBase = new DateTime(1970, 1, 1);
        /// <summary>
        /// Main records per block. seq_id n goes to block (n-1)/495 and slot (n-1)%495, so seq 495
        /// is block 0, slot 494, and seq 496 is block 1, slot 0.
        /// </summary>
        private const int nMainDataCountEachBlock = 495;
        /// <summary>
        /// Run-info entries per block, keyed by run_index the same way: run 85 is block 1, slot 0.
        /// </summary>
        private const int nRunInfoCountEachBlock = 84;
        /// <summary>
        /// Step-info entries per block, keyed by step_index: step 108 is block 1, slot 0.
        /// </summary>
        private const int nStepInfoCountEachBlock = 107;
        /// <summary>
        /// Aux values per block, keyed by aux_seq_id: seq 991 is block 1, slot 0.
        /// </summary>
        private const int nAuxDataCountEachBlock = 990;
        /// <summary>
        /// Log entries per block, keyed by log_seq_id: log 124 is block 1, slot 0.
        /// </summary>
        private const int nLogDataCountEachBlock = 123;


        public MySqlToNdc12(MysqlToNdc.TestParam test, NdcFile ndc)
        {
            _test = test;
            _ndc = ndc;
            // The progress total counts the main export, the log export and one step per aux
            // channel reported by the NDC file; Run raises _fileIndex once per export.
            _fileCount = 2 + _ndc.GetAuxCount();
        }

        public override void Run()
        {
            // An empty table name is only reported here; the export goes on, and TestTableName is
            // later part of the log table name.
            if (String.IsNullOrWhiteSpace(_test.TestTableName))
            {
                OutPut(Common.Log.Leaver.ERR, String.Format("table_name 为空"));
            }

            _nDataCount = GetDataCount();
            OutPut(Common.Log.Leaver.INFO, String.Format("当前测试记录条数为:{0}", _nDataCount));
            // _nDataCount is unsigned, so this means zero rows; the method then returns before any
            // export, leaving _fileIndex and progress untouched.
            if (_nDataCount <= 0)
            {
                return;
            }

            // ---------------------------- 导出主通道数据 ----------------------------
            OutPut(Common.Log.Leaver.INFO, "导出主通道数据");
            {
                ExportMainData();
                // After each export, progress is refreshed and _fileIndex moves to the next export
                // slot, giving main, then aux channels in ListAuxChl order, then log.
                UpdateProgress();
                _fileIndex++;
            }

            // ---------------------------- 导出辅助通道数据 ----------------------------
            foreach (AuxChl aux in _test.ListAuxChl)
            {
                OutPut(Common.Log.Leaver.INFO, String.Format("导出辅助通道{0}-{1}-{2}数据", aux.AuxID, aux.ChlType, aux.TypeID));
                // Each call builds its own buffer window, so aux channels never share blocks.
                ExportAuxData(aux);
                UpdateProgress();
                _fileIndex++;
            }

            // ---------------------------- 导出日志 ----------------------------
            ExportLog();
            UpdateProgress();
            _fileIndex++;
        }

        // ---------------------------- 导出主通道数据 ----------------------------
        private void ExportMainData()
        {
            // Progress for this export is measured against the full row count while
            // _currFileDataIndex grows by 50000 per page.
            _currFileDataCount = (int)_nDataCount;
            _currFileDataIndex = 0;
            uint nFirstSeqID = 0;
            // One NdcInfo carries the main, run and step windows across every page and both
            // tables, so a block split between pages keeps filling.
            NdcInfo ndcInfo = new NdcInfo();
            // After each add, nFirstSeqID is the upper bound of the page just read: pages are
            // 1..50000, 50001..100000, and so on, until the bound reaches min(_nDataCount,
            // FIRST_TABLE_DATA_COUNT). For example, 120000 rows with a larger
            // FIRST_TABLE_DATA_COUNT give three pages, the last being 100001..150000.
            while (nFirstSeqID < Math.Min(_nDataCount, FIRST_TABLE_DATA_COUNT))
            {
                // nEndSeqID is the page's inclusive lower bound; nFirstSeqID, after the add, is
                // its inclusive upper bound.
                uint nEndSeqID = nFirstSeqID + 1;
                nFirstSeqID += 50000;
                // Ascending seq_id order matters: the parser's windows only slide forward, so rows
                // must arrive in increasing block order.
                string cmd = "select * from " + _test.FirstTableName +
                    " where chl_id = " + _test.ChlID +
                    " and test_id = " + _test.TestID +
                    " and seq_id >= " + nEndSeqID +
                    " and seq_id <= " + nFirstSeqID +
                    " order by seq_id asc";
                DataView dt = MySqlHelper.Execute(_svrIP, cmd);
                ParseMainData(dt, ndcInfo);
                _currFileDataIndex += 50000;
                UpdateProgress();
            }
            // Rows past FIRST_TABLE_DATA_COUNT come from the second table, paged from
            // FIRST_TABLE_DATA_COUNT+1 in the same 50000 steps; this query filters on seq_id
            // alone.
            if (_nDataCount > FIRST_TABLE_DATA_COUNT)
            {
                nFirstSeqID = FIRST_TABLE_DATA_COUNT;
                while (nFirstSeqID < _nDataCount)
                {
                    uint nEndSeqID = nFirstSeqID + 1;
                    nFirstSeqID += 50000;
                    string cmd = "select * from " + _test.SecondTableName +
                        " where seq_id >= " + nEndSeqID +
                        " and seq_id <= " + nFirstSeqID +
                        " order by seq_id asc";
                    DataView dt = MySqlHelper.Execute(_svrIP, cmd);
                    ParseMainData(dt, ndcInfo);
                    _currFileDataIndex += 50000;
                    UpdateProgress();
                }
            }
            // The window still in memory is written here as LastBlockIndex+1 blocks at its file
            // position. A value of -1 means nothing was placed since the last slide.
            if (ndcInfo.LastBlockIndex >= 0)
            {
                _ndc.SaveMainNdc((long)ndcInfo.FilePos, ndcInfo.LastBlockIndex + 1, ndcInfo.NdcDataBuf);
            }
            // The run and step windows are flushed the same way, each from its own position and
            // last index.
            if (ndcInfo.RunLastBlockIndex >= 0)
            {
                _ndc.SaveRunInfoNdc((long)ndcInfo.RunFilePos, ndcInfo.RunLastBlockIndex + 1, ndcInfo.NdcRunInfoBuf);
            }
            if (ndcInfo.StepLastBlockIndex >= 0)
            {
                _ndc.SaveStepInofNdc((long)ndcInfo.StepFilePos, ndcInfo.StepLastBlockIndex + 1, ndcInfo.NdcStepInfoBuf);
            }
        }

        /// <summary>
        /// Each row adds its sample to the main window, and fills the step and run windows only for
        /// the first row seen with a given step_index or run_index.
        /// </summary>
        private void ParseMainData(DataView dt, NdcInfo ndcInfo)
        {
            for (int i = 0; i < dt.Count; ++i)
            {
                // seq_id, step_index and run_index are 1-based keys; a row with any of them at
                // zero or below is logged and skipped entirely.
                int nSeqID = Sql.ParseInt32(dt, i, "seq_id");
                if (nSeqID <= 0)
                {
                    LogFile.LogErr("SeqID <= 0");
                    continue;
                }
                int nStepIndex = Sql.ParseInt32(dt, i, "step_index");
                if (nStepIndex <= 0)
                {
                    LogFile.LogErr("StepIndex <= 0");
                    continue;
                }
                int nRunIndex = Sql.ParseInt32(dt, i, "run_index");
                if (nRunIndex <= 0)
                {
                    LogFile.LogErr("RunIndex <= 0");
                    continue;
                }
                int nBlockIndex = (nSeqID - 1) / nMainDataCountEachBlock;
                // While the block lies beyond the window, the whole window of NdcBufBlockCount
                // blocks is written at FilePos. FilePos then advances by 4194304, the window start
                // shifts by NdcBufBlockCount, and an empty buffer replaces the old one. A jump of
                // two windows loops twice.
                if (nBlockIndex >= ndcInfo.FirstBlockIndex + NdcBufBlockCount)
                {
                    while (nBlockIndex >= ndcInfo.FirstBlockIndex + NdcBufBlockCount)
                    {
                        _ndc.SaveMainNdc((long)ndcInfo.FilePos, NdcBufBlockCount, ndcInfo.NdcDataBuf);
                        ndcInfo.FilePos += 4194304;
                        ndcInfo.FirstBlockIndex += NdcBufBlockCount;
                        ndcInfo.NdcDataBuf = new NdcDefine.NdcData[NdcBufBlockCount];
                        ndcInfo.LastBlockIndex = -1;
                    }
                }
                // The step and run windows slide the same way, independently of the main window
                // and of each other.
                int nStepBlockIndex = (nStepIndex - 1) / nStepInfoCountEachBlock;
                if (nStepBlockIndex >= ndcInfo.StepFirstBlockIndex + NdcBufBlockCount)
                {
                    while (nStepBlockIndex >= ndcInfo.StepFirstBlockIndex + NdcBufBlockCount)
                    {
                        _ndc.SaveStepInofNdc((long)ndcInfo.StepFilePos, NdcBufBlockCount, ndcInfo.NdcStepInfoBuf);
                        ndcInfo.StepFilePos += 4194304;
                        ndcInfo.StepFirstBlockIndex += NdcBufBlockCount;
                        ndcInfo.NdcStepInfoBuf = new NdcDefine.NdcStep[NdcBufBlockCount];
                        ndcInfo.StepLastBlockIndex = -1;
                    }
                }
                int nRunBlockIndex = (nRunIndex - 1) / nRunInfoCountEachBlock;
                if (nRunBlockIndex >= ndcInfo.RunFirstBlockIndex + NdcBufBlockCount)
                {
                    while (nRunBlockIndex >= ndcInfo.RunFirstBlockIndex + NdcBufBlockCount)
                    {
                        _ndc.SaveRunInfoNdc((long)ndcInfo.RunFilePos, NdcBufBlockCount, ndcInfo.NdcRunInfoBuf);
                        ndcInfo.RunFilePos += 4194304;
                        ndcInfo.RunFirstBlockIndex += NdcBufBlockCount;
                        ndcInfo.NdcRunInfoBuf = new NdcDefine.NdcRunInfo[NdcBufBlockCount];
                        ndcInfo.RunLastBlockIndex = -1;
                    }
                }
                // The block index becomes a buffer position here; ascending seq_id keeps it at
                // zero or above.
                nBlockIndex -= ndcInfo.FirstBlockIndex;
                int nIndexInBlock = (nSeqID - 1) % nMainDataCountEachBlock;
                // The 128-byte bitmap is allocated on first use and marks filled slots. wDataCount
                // counts set bits only, so a repeated seq_id overwrites the value without being
                // counted twice.
                if (ndcInfo.NdcDataBuf[nBlockIndex].btDataMap == null)
                {
                    ndcInfo.NdcDataBuf[nBlockIndex].btDataMap = new byte[128];
                }
                if (!NdcDefine.IsMapValid(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nIndexInBlock))
                {
                    NdcDefine.SetMap(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nIndexInBlock, true);
                    ndcInfo.NdcDataBuf[nBlockIndex].wDataCount++;
                }
                if (ndcInfo.NdcDataBuf[nBlockIndex].df == null)
                {
                    ndcInfo.NdcDataBuf[nBlockIndex].df = new NdcDefine.DFDATA[nMainDataCountEachBlock];
                }
                ndcInfo.NdcDataBuf[nBlockIndex].df[nIndexInBlock] = GetDf(dt, i);
                // The relative step block is negative when the step's window has already been
                // flushed. The row's step info, run info and Last* updates are then skipped,
                // though its main sample is already stored.
                nStepBlockIndex -= ndcInfo.StepFirstBlockIndex;
                if (nStepBlockIndex < 0)
                {
                    LogFile.LogErr("nStepBlockIndex <= 0");
                    continue;
                }
                int nStepIndexInBlock = (nStepIndex - 1) % nStepInfoCountEachBlock;
                if (ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap == null)
                {
                    ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap = new byte[128];
                }
                // Only the first row seen for a step fills its entry, so nFirstSeqID and
                // nFirstTotalTime describe the step's earliest sample.
                if (!NdcDefine.IsMapValid(ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap, nStepIndexInBlock))
                {
                    if (ndcInfo.NdcStepInfoBuf[nStepBlockIndex].df == null)
                    {
                        ndcInfo.NdcStepInfoBuf[nStepBlockIndex].df = new NdcDefine.StepDFDATA[nStepInfoCountEachBlock];
                    }
                    ndcInfo.NdcStepInfoBuf[nStepBlockIndex].df[nStepIndexInBlock] = GetStepInfo(dt, i, (uint)nSeqID);
                    NdcDefine.SetMap(ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap, nStepIndexInBlock, true);
                    ndcInfo.NdcStepInfoBuf[nStepBlockIndex].wDataCount++;
                }
                // The run window uses the same negative check; the shared message text also covers
                // the run case.
                nRunBlockIndex -= ndcInfo.RunFirstBlockIndex;
                if (nRunBlockIndex < 0)
                {
                    LogFile.LogErr("nStepBlockIndex <= 0");
                    continue;
                }
                int nRunIndexInBlock = (nRunIndex - 1) % nRunInfoCountEachBlock;
                if (ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap == null)
                {
                    ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap = new byte[128];
                }
                // As with steps, only the first row seen for a run index fills its entry.
                if (!NdcDefine.IsMapValid(ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap, nRunIndexInBlock))
                {
                    if (ndcInfo.NdcRunInfoBuf[nRunBlockIndex].df == null)
                    {
                        ndcInfo.NdcRunInfoBuf[nRunBlockIndex].df = new NdcDefine.DFDATARunInfo[nRunInfoCountEachBlock];
                    }
                    ndcInfo.NdcRunInfoBuf[nRunBlockIndex].df[nRunIndexInBlock] = GetRunInfo(dt, i);
                    NdcDefine.SetMap(ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap, nRunIndexInBlock, true);
                    ndcInfo.NdcRunInfoBuf[nRunBlockIndex].wDataCount++;
                }
                // These are the blocks most recently written in each window, relative to the
                // window start. ExportMainData uses them to size the final flush.
                ndcInfo.LastBlockIndex = nBlockIndex;
                ndcInfo.StepLastBlockIndex = nStepBlockIndex;
                ndcInfo.RunLastBlockIndex = nRunBlockIndex;
            }
        }

        private NdcDefine.DFDATA GetDf(DataView dt, int i)
        {
            NdcDefine.DFDATA infoDF = new NdcDefine.DFDATA();
            // Voltage and current are read as doubles and narrowed to float.
            infoDF.fVoltage = (float)Sql.ParseDouble(dt, i, "test_vol");
            infoDF.fCurrent = (float)Sql.ParseDouble(dt, i, "test_cur");
            return infoDF;
        }

        /// <summary>
        /// Builds the step entry from the first row of that step; step_id through step_id5 fill
        /// StepIDs[0..4], and nFirstSeqID is the caller's seq_id.
        /// </summary>
        private NdcDefine.StepDFDATA GetStepInfo(DataView dt, int i, uint nSeqID)
        {
            NdcDefine.StepDFDATA stepInfoDF;
            stepInfoDF = new NdcDefine.StepDFDATA();
            stepInfoDF.nCycleID = Sql.ParseUInt32(dt, i, "cycle");
            stepInfoDF.StepIDs = new uint[5];
            stepInfoDF.StepIDs[0] = Sql.ParseUInt32(dt, i, "step_id");
            stepInfoDF.StepIDs[1] = Sql.ParseUInt32(dt, i, "step_id2");
            stepInfoDF.StepIDs[2] = Sql.ParseUInt32(dt, i, "step_id3");
            stepInfoDF.StepIDs[3] = Sql.ParseUInt32(dt, i, "step_id4");
            stepInfoDF.StepIDs[4] = Sql.ParseUInt32(dt, i, "step_id5");
            stepInfoDF.btStepType = Sql.ParseByte(dt, i, "step_type");
            stepInfoDF.nFirstTotalTime = Sql.ParseUInt64(dt, i, "total_time");
            stepInfoDF.nFirstSeqID = (uint)nSeqID;
            return stepInfoDF;
        }

        private NdcDefine.DFDATARunInfo GetRunInfo(DataView dt, int i)
        {
            NdcDefine.DFDATARunInfo runInfoDF;
            runInfoDF = new NdcDefine.DFDATARunInfo();
            ulong nTestTime = Sql.ParseUInt64(dt, i, "test_time");
            // test_time is split: the low 32 bits go to dwTestTime and bits 32 to 39 to
            // btTestTimeHigh; higher bits are dropped. 0x1_0000_0005 gives 5 and 1.
            runInfoDF.dwTestTime = (uint)(nTestTime & 0xFFFFFFFF);
            runInfoDF.btTestTimeHigh = (byte)((nTestTime >> 32) & 0xFF);
            runInfoDF.fCCap = (float)Sql.ParseDouble(dt, i, "test_capchg");
            runInfoDF.fDCap = (float)Sql.ParseDouble(dt, i, "test_capdchg");
            runInfoDF.fCEng = (float)Sql.ParseDouble(dt, i, "test_engchg");
            runInfoDF.fDEng = (float)Sql.ParseDouble(dt, i, "test_engdchg");
            runInfoDF.fCurrRange = (float)Sql.ParseDouble(dt, i, "cur_step_range");
            runInfoDF.dwWorkType = Sql.ParseUInt32(dt, i, "work_type");
            runInfoDF.nTimeInterval = Sql.ParseUInt32(dt, i, "time_interval");
            DateTime dtATime = Sql.ParseDateTime(dt, i, "test_atime");
            // The DateTime subtraction ignores DateTimeKind, so no time-zone conversion happens
            // before truncating to whole seconds.
            runInfoDF.nATime = (uint)(dtATime - _dtBase).TotalSeconds;
            runInfoDF.nStepIndex = Sql.ParseUInt32(dt, i, "step_index");
            runInfoDF.nFirstSeqID = Sql.ParseUInt32(dt, i, "seq_id");
            runInfoDF.wATimeMS = Sql.ParseUInt16(dt, i, "atime_ms");
            return runInfoDF;
        }

        // ---------------------------- 导出辅助通道数据 ----------------------------
        private void ExportAuxData(AuxChl aux)
        {
            // Paging matches ExportMainData, but queries aux_-prefixed tables by aux_seq_id,
            // filtered by aux id, type id, and aux_type compared with the channel type's numeric
            // value minus 100.
            _currFileDataCount = (int)_nDataCount;
            _currFileDataIndex = 0;
            uint nFirstSeqID = 0;
            // A fresh window per channel, kept across all pages and both tables.
            NdcInfoAux AuxInfo = new NdcInfoAux();
            while (nFirstSeqID < Math.Min(_nDataCount, FIRST_TABLE_DATA_COUNT))
            {
                uint nEndSeqID = nFirstSeqID + 1;
                nFirstSeqID += 50000;
                string cmd = "select * from aux_" + _test.FirstTableName +
                    " where chl_id = " + _test.ChlID +
                    " and aux_id = " + aux.AuxID +
                    " and aux_type = " + ((int)aux.ChlType - 100) +
                    " and type_id = " + aux.TypeID +
                    " and test_id = " + _test.TestID +
                    " and aux_seq_id >= " + nEndSeqID +
                    " and aux_seq_id <= " + nFirstSeqID +
                    " order by aux_seq_id asc";
                DataView dt = MySqlHelper.Execute(_svrIP, cmd);
                ParseAuxData(dt, AuxInfo, aux);
                _currFileDataIndex += 50000;
                UpdateProgress();
            }
            // Second-table pages filter on aux id, type and aux_seq_id range only.
            if (_nDataCount > FIRST_TABLE_DATA_COUNT)
            {
                nFirstSeqID = FIRST_TABLE_DATA_COUNT;
                while (nFirstSeqID < _nDataCount)
                {
                    uint nEndSeqID = nFirstSeqID + 1;
                    nFirstSeqID += 50000;
                    string cmd = "select * from aux_" + _test.SecondTableName +
                        " where aux_id = " + aux.AuxID +
                        " and aux_type = " + ((int)aux.ChlType - 100) +
                        " and type_id = " + aux.TypeID +
                        " and aux_seq_id >= " + nEndSeqID +
                        " and aux_seq_id <= " + nFirstSeqID +
                        " order by aux_seq_id asc";
                    DataView dt = MySqlHelper.Execute(_svrIP, cmd);
                    ParseAuxData(dt, AuxInfo, aux);
                    _currFileDataIndex += 50000;
                    UpdateProgress();
                }
            }
            // Writes the last partial window, if any slot was filled since the last slide.
            if (AuxInfo.LastBlockIndex >= 0)
            {
                _ndc.SaveAuxNdc(aux, (long)AuxInfo.FilePos, AuxInfo.LastBlockIndex + 1, AuxInfo.NdcDataBuf);
            }
        }

        private void ParseAuxData(DataView dt, NdcInfoAux ndcInfo, AuxChl aux)
        {
            AuxKey.GetKey(aux.AuxID, (int)aux.ChlType, (int)aux.TypeID, NdcDefine.NDC_DATA_TYPE.NDC_DATA_TYPE_Aux);
            for (int i = 0; i < dt.Count; ++i)
            {
                int nSeqID = Sql.ParseInt32(dt, i, "aux_seq_id");
                // C# integer division truncates toward zero, so aux_seq_id 0 gives block 0. The
                // negative check catches only values of -989 or below.
                int nBlockIndex = (nSeqID - 1) / nAuxDataCountEachBlock;
                if (nBlockIndex < 0)
                {
                    LogFile.LogErr("nBlockIndex < 0");
                    continue;
                }
                // When sliding, this writes LastBlockIndex+1 blocks of the current window, not the
                // full NdcBufBlockCount, before advancing FilePos by 4194304.
                if (nBlockIndex >= ndcInfo.FirstBlockIndex + NdcBufBlockCount)
                {
                    while (nBlockIndex >= ndcInfo.FirstBlockIndex + NdcBufBlockCount)
                    {
                        _ndc.SaveAuxNdc(aux, (long)ndcInfo.FilePos, ndcInfo.LastBlockIndex + 1, ndcInfo.NdcDataBuf);
                        ndcInfo.FilePos += 4194304;
                        ndcInfo.FirstBlockIndex += NdcBufBlockCount;
                        ndcInfo.NdcDataBuf = new NdcDefine.NdcAuxV6[NdcBufBlockCount];
                        ndcInfo.LastBlockIndex = -1;
                    }
                }
                nBlockIndex -= ndcInfo.FirstBlockIndex;
                int nIndexInBlock = (nSeqID - 1) % nAuxDataCountEachBlock;
                if (ndcInfo.NdcDataBuf[nBlockIndex].btDataMap == null)
                {
                    ndcInfo.NdcDataBuf[nBlockIndex].btDataMap = new byte[128];
                }
                // The bitmap and wDataCount follow the main-data rule: a repeated aux_seq_id
                // overwrites its value but is counted once.
                if (!NdcDefine.IsMapValid(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nIndexInBlock))
                {
                    NdcDefine.SetMap(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nIndexInBlock, true);
                    ndcInfo.NdcDataBuf[nBlockIndex].wDataCount++;
                }
                if (ndcInfo.NdcDataBuf[nBlockIndex].df == null)
                {
                    ndcInfo.NdcDataBuf[nBlockIndex].df = new NdcDefine.AuxDFDATA_V6[nAuxDataCountEachBlock];
                }
                ndcInfo.NdcDataBuf[nBlockIndex].df[nIndexInBlock] = GetAuxDf(dt, i);
                ndcInfo.LastBlockIndex = nBlockIndex;
            }
        }

        private NdcDefine.AuxDFDATA_V6 GetAuxDf(DataView dt, int i)
        {
            NdcDefine.AuxDFDATA_V6 dataDF = new NdcDefine.AuxDFDATA_V6();
            // Only the value column is copied, narrowed to float.
            dataDF.fValue = (float)Sql.ParseDouble(dt, i, "value");
            return dataDF;
        }

        private void ExportLog()
        {
            // Stays 0 when the count query returns no row; the paging loop then never runs and
            // nothing is written.
            uint nLogTotalCount = 0;
            // The table name is h_log_mid85 followed by TestTableName, and the device is matched
            // by the uid built from device type and id.
            string sCommand = "select count(*) from h_log_mid85" + _test.TestTableName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)_test.DevTypee, _test.DevID) +
                " and chl_id = " + _test.ChlID +
                " and test_id = " + _test.TestID;
            DataView dt = MySqlHelper.Execute(_svrIP, sCommand);
            if (dt.Count > 0)
            {
                nLogTotalCount = Sql.ParseUInt32(dt, 0, "count(*)");
            }

            _currFileDataCount = (int)nLogTotalCount;
            _currFileDataIndex = 0;
            uint nFirstSeqID = 0;
            NdcInfoLog LogInfo = new NdcInfoLog();
            // Pages by row offset, not key: LIMIT 0,50000, then LIMIT 50000,50000, and so on,
            // ordered by log_seq_id. Placement in the file still comes from each row's log_seq_id
            // value.
            while (nFirstSeqID < Math.Min(nLogTotalCount, FIRST_TABLE_DATA_COUNT))
            {
                uint nOldSeqID = nFirstSeqID;
                nFirstSeqID += 50000;
                sCommand = "select * from h_log_mid85" + _test.TestTableName +
                    " where dev_uid = " + ValueValidate.MakeDevUid((byte)_test.DevTypee, _test.DevID) +
                    " and chl_id = " + _test.ChlID +
                    " and test_id = " + _test.TestID +
                    " order by log_seq_id limit " + nOldSeqID + "," + 50000;
                dt = MySqlHelper.Execute(_svrIP, sCommand);
                ParseLogData(dt, LogInfo, (int)nOldSeqID + 1);
                _currFileDataIndex += 50000;
                UpdateProgress();
            }
            // Writes the last partial log window, if one is pending.
            if (LogInfo.LastBlockIndex >= 0)
            {
                _ndc.SaveLogNdc6((long)LogInfo.FilePos, LogInfo.LastBlockIndex + 1, LogInfo.NdcDataBuf);
            }
        }

        private void ParseLogData(DataView dt, NdcInfoLog ndcInfo, int nFirstLogID)
        {
            for (int i = 0; i < dt.Count; ++i)
            {
                int nLogID = Sql.ParseInt32(dt, i, "log_seq_id");
                // As with aux data, truncating division puts log_seq_id 0 in block 0; only -122 or
                // below is caught as negative.
                int nBlockIndex = (nLogID - 1) / nLogDataCountEachBlock;
                if (nBlockIndex < 0)
                {
                    LogFile.LogErr("nBlockIndex < 0");
                    continue;
                }
                if (nBlockIndex >= ndcInfo.FirstBlockIndex + NdcBufBlockCount)
                {
                    while (nBlockIndex >= ndcInfo.FirstBlockIndex + NdcBufBlockCount)
                    {
                        // A slide writes LastBlockIndex+1 blocks of the current window, then moves
                        // FilePos and the window start forward.
                        _ndc.SaveLogNdc6((long)ndcInfo.FilePos, ndcInfo.LastBlockIndex + 1, ndcInfo.NdcDataBuf);
                        ndcInfo.FilePos += 4194304;
                        ndcInfo.FirstBlockIndex += NdcBufBlockCount;
                        ndcInfo.NdcDataBuf = new NdcDefine.NdcLogV6[NdcBufBlockCount];
                        ndcInfo.LastBlockIndex = -1;
                    }
                }
                nBlockIndex -= ndcInfo.FirstBlockIndex;
                int nIndexInBlock = (nLogID - 1) % nLogDataCountEachBlock;
                if (ndcInfo.NdcDataBuf[nBlockIndex].btDataMap == null)
                {
                    ndcInfo.NdcDataBuf[nBlockIndex].btDataMap = new byte[128];
                }
                // Repeated log_seq_id values overwrite the slot but are counted once in
                // wDataCount.
                if (!NdcDefine.IsMapValid(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nIndexInBlock))
                {
                    NdcDefine.SetMap(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nIndexInBlock, true);
                    ndcInfo.NdcDataBuf[nBlockIndex].wDataCount++;
                }
                if (ndcInfo.NdcDataBuf[nBlockIndex].df == null)
                {
                    ndcInfo.NdcDataBuf[nBlockIndex].df = new NdcDefine.LogDFDATA_V6[nLogDataCountEachBlock];
                }
                ndcInfo.NdcDataBuf[nBlockIndex].df[nIndexInBlock] = GetLog(dt, i);
                ndcInfo.LastBlockIndex = nBlockIndex;
            }
        }

        private NdcDefine.LogDFDATA_V6 GetLog(DataView dt, int i)
        {
            NdcDefine.LogDFDATA_V6 infoDF;
            infoDF = new NdcDefine.LogDFDATA_V6();
            // dwMainSeqID carries the main record's seq_id; value1 to value5 fill LogValue[0..4].
            infoDF.dwMainSeqID = Sql.ParseUInt32(dt, i, "seq_id");
            infoDF.dwLogCode = Sql.ParseUInt32(dt, i, "log_code");
            infoDF.LogValue = new float[5];
            infoDF.LogValue[0] = (float)Sql.ParseDouble(dt, i, "value1");
            infoDF.LogValue[1] = (float)Sql.ParseDouble(dt, i, "value2");
            infoDF.LogValue[2] = (float)Sql.ParseDouble(dt, i, "value3");
            infoDF.LogValue[3] = (float)Sql.ParseDouble(dt, i, "value4");
            infoDF.LogValue[4] = (float)Sql.ParseDouble(dt, i, "value5");
            DateTime dtATime = Sql.ParseDateTime(dt, i, "test_atime");
            // Same epoch conversion as run info: whole seconds since 1970-01-01, truncated to
            // uint.
            infoDF.dwATime = (uint)(dtATime - _dtBase).TotalSeconds;
            return infoDF;
        }

        /// <summary>
        /// Holds three independent windows. Each has a block buffer, a file offset that starts at
        /// 4096, the absolute block index of buffer slot 0, and the last touched relative block (-1
        /// when nothing is pending).
        /// </summary>
        class NdcInfo
        {
            public NdcDefine.NdcData[] NdcDataBuf = new NdcDefine.NdcData[1024];
            public int FilePos = 4096;
            public int FirstBlockIndex = 0;
            public int LastBlockIndex = -1;
            public NdcDefine.NdcRunInfo[] NdcRunInfoBuf = new NdcDefine.NdcRunInfo[1024];
            public int RunFilePos = 4096;
            public int RunFirstBlockIndex = 0;
            public int RunLastBlockIndex = -1;
            public NdcDefine.NdcStep[] NdcStepInfoBuf = new NdcDefine.NdcStep[1024];
            public int StepFilePos = 4096;
            public int StepFirstBlockIndex = 0;
            public int StepLastBlockIndex = -1;
        }

        /// <summary>
        /// A single window for one aux channel, with the same fields as each NdcInfo stream.
        /// </summary>
        class NdcInfoAux
        {
            public NdcDefine.NdcAuxV6[] NdcDataBuf = new NdcDefine.NdcAuxV6[1024];
            public int FilePos = 4096;
            public int FirstBlockIndex = 0;
            public int LastBlockIndex = -1;
        }

        /// <summary>
        /// A single window for log entries, with the same layout as the aux window.
        /// </summary>
        class NdcInfoLog
        {
            public NdcDefine.NdcLogV6[] NdcDataBuf = new NdcDefine.NdcLogV6[1024];
            public int FilePos = 4096;
            public int FirstBlockIndex = 0;
            public int LastBlockIndex = -1;
        }
    }
}
