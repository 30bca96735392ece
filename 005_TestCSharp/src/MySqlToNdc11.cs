/*
 * Exports one test's channel records from a MySQL server into an in-memory NDC file object, one
 * section at a time. Run gets the record count first. It then fills the main section together with
 * its run and step sub-sections, then one auxiliary section per aux channel, then the log section,
 * advancing _fileIndex and progress after each. Each export pages through the database in
 * 50000-row queries and hands each page to a Parse method. That method maps a 1-based sequence
 * number to a block and a slot inside it, caching blocks in a sliding buffer held by a per-export
 * state object. When a row falls past the buffer, the buffer is saved to the NDC object and
 * restarts further on; leftovers are saved at the end, so rows must arrive in ascending order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Ndc;
using Leaver = Common.Log.Leaver;

namespace TestCSharp
{
    /// <summary>
    /// 从远程MySQL导出NDC数据
    /// </summary>
    public class MySqlToNdc11: MySqlToNdcBase
    {
        /// <summary>
        /// Record count set in Run from GetDataCount; it bounds the paging of the main and aux
        /// exports and is their progress total.
        /// </summary>
        uint _dataCount;
        /// <summary>
        /// Epoch used by GetRunInfo to turn test_atime into whole seconds.
        /// </summary>
        DateTime _dtBase = new DateTime(1970, 1, 1);

        // NDC索引区的uint数组数量
        const int MainDataCountEachBlock = 495;
        /// <summary>
        /// Records per block for the run, step and log sections; the main section uses
        /// MainDataCountEachBlock. A 1-based index n lands in block (n-1)/count at slot
        /// (n-1)%count, e.g. run index 85 gives block 85-1=84, 84/84=1, slot 84%84=0.
        /// </summary>
        const int RunInfoCountEachBlock = 84;
        /// <summary>
        /// Step index 215 gives block 214/107=2, slot 214%107=0.
        /// </summary>
        const int StepInfoCountEachBlock = 107;
        /// <summary>
        /// Log sequence 46 gives block 45/45=1, slot 0; sequence 45 gives block 0, slot 44.
        /// </summary>
        const int LogDataCountEachBlock = 45;

        /// <summary>
        /// 创建NDC索引区时的缓存状态
        /// </summary>
        class NdcInfo
        {
            /// <summary>
            /// 索引区第一块对应的数据库数据区的Block块下标
            /// </summary>
            internal int FirstBlockIndex;

            /// <summary>
            /// Run段缓存的索引区第一块对应的数据库数据区的Block块下标
            /// </summary>
            internal int RunFirstBlockIndex;
            /// <summary>
            /// Step段缓存的索引区第一块对应的数据库数据区的Block块下标
            /// </summary>
            internal int StepFirstBlockIndex;
            /// <summary>
            /// 主数据缓存
            /// </summary>
            internal NdcDefine.NdcData[] NdcDataBuf = new NdcDefine.NdcData[1024];
            /// <summary>
            /// 主数据索引区写入位置
            /// </summary>
            internal int FilePos = 4096;
            /// <summary>
            /// 主数据最后一块数据对应的NdcDataBuf下标
            /// </summary>
            internal int LastBlockIndex = -1;

            /// <summary>
            /// Run段缓存
            /// </summary>
            internal NdcDefine.NdcRunInfo[] NdcRunInfoBuf = new NdcDefine.NdcRunInfo[1024];
            /// <summary>
            /// Run段数据索引区写入位置
            /// </summary>
            internal int RunFilePos = 4096;
            /// <summary>
            /// Run段数据最后一块数据对应的NdcDataBuf下标
            /// </summary>
            internal int RunLastBlockIndex = -1;

            /// <summary>
            /// Step段缓存
            /// </summary>
            internal NdcDefine.NdcStep[] NdcStepInfoBuf = new NdcDefine.NdcStep[1024];
            /// <summary>
            /// Step段数据索引区写入位置
            /// </summary>
            internal int StepFilePos = 4096;
            /// <summary>
            /// Step段最后一块数据对应的NdcDataBuf下标
            /// </summary>
            internal int StepLastBlockIndex = -1;
        }
        /// <summary>
        /// 创建NDC辅助通道索引区时的缓存状态
        /// </summary>
        class NdcInfoAux
        {
            /// <summary>
            /// 数据去第一块对应的数据库数据区的Block块下标
            /// </summary>
            internal int FirstBlockIndex;
            /// <summary>
            /// 缓存
            /// </summary>
            internal NdcDefine.NdcData800[] NdcDataBuf = new NdcDefine.NdcData800[1024];
            /// <summary>
            /// 主数据索引区写入位置
            /// </summary>
            internal int FilePos = 4096;
            /// <summary>
            /// 主数据最后一块数据对应的NdcDataBuf下标
            /// </summary>
            internal int LastBlockIndex = -1;
        }

        /// <summary>
        /// 创建NDC工步状态区索引时的缓存状态
        /// </summary>
        class NdcInfoLog
        {
            /// <summary>
            /// 数据去第一块对应的数据库数据区的Block块下标
            /// </summary>
            internal int FirstBlockIndex;
            /// <summary>
            /// 缓存
            /// </summary>
            internal NdcDefine.NdcLogV9[] NdcDataBuf = new NdcDefine.NdcLogV9[1024];

            /// <summary>
            /// 主数据索引区写入位置
            /// </summary>
            internal int FilePos = 4096;
            /// <summary>
            /// 主数据最后一块数据对应的NdcDataBuf下标
            /// </summary>
            internal int LastBlockIndex = -1;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="test">当前测试信息</param>
        /// <param name="ndc">待生成的NDC文件的内存对象</param>
        public MySqlToNdc11(MysqlToNdc.TestParam test, NdcFile ndc)
        {
            // The test parameters supply the table names, unit, channel, test and device ids, and
            // aux channel list used by every query below.
            _test = test;
            _ndc = ndc;
            // One file for the main section, one for the log section and one per aux channel,
            // matching the three places where Run increments _fileIndex.
            _fileCount = 2 + _ndc.GetAuxCount();
        }

        /// <summary>
        /// 执行导出和数据
        /// </summary>
        public override void Run()
        {
            // An empty table name is only logged here; the export still goes on with the count
            // query.
            if (string.IsNullOrWhiteSpace(_test.TestTableName))
            {
                OutPut(Leaver.Base, $"table_name 为空");
            }

            //// 查询导出的数据量
            _dataCount = GetDataCount();
            OutPut(Leaver.Data, $"当前测试记录条数为:{_dataCount}");
            // With a zero count, Run exits before the main, aux and log sections, so no section is
            // saved at all.
            if (_dataCount <= 0)
            {
                return;
            }

            /// 导出主数据
            OutPut(Leaver.Data, "导出主通道数据");
            // Main data must come first, because _fileIndex and UpdateProgress follow the order
            // main, aux channels, log.
            ExportMainData();
            UpdateProgress();
            _fileIndex++;

            /// 导出辅助数据
            foreach (AuxChl auxChl in _test.ListAuxChl)
            {
                OutPut(Leaver.Data, $"导出辅助通道{auxChl.AuxID}数据");
                ExportAuxData(auxChl.AuxID);
                UpdateProgress();
                _fileIndex++;
            }

            ////导出LOG数据
            ExportLog();
            UpdateProgress();
            _fileIndex++;
        }

        /// <summary>
        /// 导出主数据
        /// </summary>
        private void ExportMainData()
        {
            // Progress for this section is measured against the total record count, restarting
            // from zero.
            _currFileDataCount = (int)_dataCount;
            _currFileDataIndex = 0;

            ////是否导出第一张表
            uint nSeqID = 0;
            // A single state object spans the pages of both tables, so the block window and file
            // positions carry on from the first table into the second.
            NdcInfo ndcInfo = new NdcInfo();
            // Pages cover seq_id windows 1–50000, 50001–100000 and so on, while the window start
            // is below both the count and FIRST_TABLE_DATA_COUNT. For a count of 120000 wholly in
            // the first table, three queries run and the last one covers 100001–150000.
            while (nSeqID < Math.Min(_dataCount, FIRST_TABLE_DATA_COUNT))
            {
                uint first = nSeqID + 1;
                nSeqID += 50000;
                // The first table is filtered by unit, channel and test id plus the seq_id window,
                // in ascending seq_id order as ParseMainData needs.
                string strSql = "select * from " + _test.FirstTableName + " where unit_id = " + _test.UnitID.ToString()
                    + " and chl_id = " + _test.ChlID.ToString() + " and test_id = " + _test.TestID.ToString()
                    + " and seq_id >= " + first.ToString() + " and seq_id <= " + nSeqID.ToString()
                    + " order by seq_id asc";
                DataView dv = MySqlHelper.Execute(_svrIP, strSql);
                ParseMainData(dv, ndcInfo);
                // Progress advances by a full 50000 per query, even when the page returned fewer
                // rows.
                _currFileDataIndex += 50000;
                UpdateProgress();
            }

            /////是否导出第二张表
            if (_dataCount > FIRST_TABLE_DATA_COUNT)
            {
                // The second table is paged from FIRST_TABLE_DATA_COUNT+1 on, with only the seq_id
                // window as filter.
                nSeqID = FIRST_TABLE_DATA_COUNT;
                while (nSeqID < _dataCount)
                {
                    uint first = nSeqID + 1;
                    nSeqID += 50000;
                    string strSql = "select * from " + _test.SecondTableName + " where seq_id >= " + first.ToString()
                        + " and seq_id <= " + nSeqID.ToString() + " order by seq_id asc";
                    DataView dv = MySqlHelper.Execute(_svrIP, strSql);
                    ParseMainData(dv, ndcInfo);
                    _currFileDataIndex += 50000;
                    UpdateProgress();
                }
            }

            ////保存剩余的索引
            if (ndcInfo.LastBlockIndex >= 0)
            {
                // Saves the blocks still buffered, LastBlockIndex+1 of them, at the current file
                // position. The state is -1 when no row reached the last step, and then nothing is
                // saved.
                _ndc.SaveMainNdc(ndcInfo.FilePos, (ndcInfo.LastBlockIndex + 1), ndcInfo.NdcDataBuf);
            }
            if (ndcInfo.RunLastBlockIndex >= 0)
            {
                // The run and step buffers are flushed the same way, each with its own file
                // position and last index.
                _ndc.SaveRunInfoNdc(ndcInfo.RunFilePos, (ndcInfo.RunLastBlockIndex + 1), ndcInfo.NdcRunInfoBuf);
            }
            if (ndcInfo.StepLastBlockIndex >= 0)
            {
                _ndc.SaveStepInofNdc(ndcInfo.StepFilePos, (ndcInfo.StepLastBlockIndex + 1), ndcInfo.NdcStepInfoBuf);
            }
        }

        /// <summary>
        /// 将dt中的数据转换为NDC数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ndcInfo">导出索引信息</param>
        private void ParseMainData(DataView dt, NdcInfo ndcInfo)
        {
            // Each row feeds three sections: its detail data by seq_id, its step record by
            // step_index and its run record by run_index. A row is dropped if any of the three ids
            // is not positive.
            for (int i = 0; i < dt.Count; i++)
            {
                ////细节数据
                int nSeqID = Sql.ParseInt32(dt, i, "seq_id");
                // Worked before the validity check; for seq_id 1000 this is 999/495=2, and below
                // the slot is 999%495=9.
                int nBlockIndex = (nSeqID - 1) / MainDataCountEachBlock;    ////数据索引在第几块
                if (nSeqID <= 0)
                {
                    LogFile.LogErr("SeqID <= 0");
                    continue;
                }

                ////工步状态
                int nStepIndex = Sql.ParseInt32(dt, i, "step_index");    ////步数据块下标从1开始
                if (nStepIndex <= 0)
                {
                    LogFile.LogErr("StepIndex <= 0");
                    continue;
                }
                int nStepBlockIndex = (nStepIndex - 1) / StepInfoCountEachBlock;

                ////区间数据
                int nRunIndex = Sql.ParseInt32(dt, i, "run_index");    ////步数据块下标从1开始
                if (nRunIndex <= 0)
                {
                    LogFile.LogErr("RunIndex <= 0");
                    continue;
                }
                int nRunBlockIndex = (nRunIndex - 1) / RunInfoCountEachBlock;


                {
                    // Once the row's block lies at or past FirstBlockIndex+NdcBufBlockCount, the
                    // whole buffer is saved and the window moves forward one buffer at a time
                    // until the block fits. A large jump can therefore save several buffers in a
                    // row.
                    if (nBlockIndex >= (ndcInfo.FirstBlockIndex + NdcBufBlockCount))
                    {
                        ////已超出范围,写到文件
                        while (nBlockIndex >= (ndcInfo.FirstBlockIndex + NdcBufBlockCount))
                        {
                            _ndc.SaveMainNdc(ndcInfo.FilePos, NdcBufBlockCount, ndcInfo.NdcDataBuf);
                            // Each saved buffer moves the write position by a fixed 4194304, so
                            // buffer k of the section starts at 4096+k*4194304.
                            ndcInfo.FilePos += 4194304;
                            ndcInfo.FirstBlockIndex += NdcBufBlockCount;
                            // The replacement buffer has NdcBufBlockCount entries, while the first
                            // buffer comes from the 1024-entry initializer in NdcInfo.
                            ndcInfo.NdcDataBuf = new NdcDefine.NdcData[NdcBufBlockCount];
                            ndcInfo.LastBlockIndex = -1;
                        }
                    }
                }

                ///////////////////////////////////////////////////////////////
                {
                    if (nStepBlockIndex >= (ndcInfo.StepFirstBlockIndex + NdcBufBlockCount))
                    {
                        ////已超出范围,写到文件
                        while (nStepBlockIndex >= (ndcInfo.StepFirstBlockIndex + NdcBufBlockCount))
                        {
                            _ndc.SaveStepInofNdc(ndcInfo.StepFilePos, NdcBufBlockCount, ndcInfo.NdcStepInfoBuf);
                            ndcInfo.StepFilePos += 4194304;
                            ndcInfo.StepFirstBlockIndex += NdcBufBlockCount;
                            ndcInfo.NdcStepInfoBuf = new NdcDefine.NdcStep[NdcBufBlockCount];
                            ndcInfo.StepLastBlockIndex = -1;
                        }
                    }
                }

                ////当前浏览的数据索引在文件缓冲中的数组下表
                {
                    if (nRunBlockIndex >= (ndcInfo.RunFirstBlockIndex + NdcBufBlockCount))
                    {
                        ////已超出范围,写到文件
                        while (nRunBlockIndex >= (ndcInfo.RunFirstBlockIndex + NdcBufBlockCount))
                        {
                            _ndc.SaveRunInfoNdc(ndcInfo.RunFilePos, NdcBufBlockCount, ndcInfo.NdcRunInfoBuf);
                            ndcInfo.RunFilePos += 4194304;
                            ndcInfo.RunFirstBlockIndex += NdcBufBlockCount;
                            ndcInfo.NdcRunInfoBuf = new NdcDefine.NdcRunInfo[NdcBufBlockCount];
                            ndcInfo.RunLastBlockIndex = -1;
                        }
                    }
                }

                // Converts to a buffer-relative index. This relies on seq_id never going back
                // below the window start, which the ascending query order provides.
                nBlockIndex -= ndcInfo.FirstBlockIndex;
                int nBlockDataIndex = (nSeqID - 1) % MainDataCountEachBlock;    ////数据块在索引块内的下标
                {
                    ////数据区map
                    if (ndcInfo.NdcDataBuf[nBlockIndex].btDataMap == null)
                    {
                        ndcInfo.NdcDataBuf[nBlockIndex].btDataMap = new byte[128];
                    }

                    ////数据索引有效
                    if (!NdcDefine.IsMapValid(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nBlockDataIndex))
                    {
                        // wDataCount counts distinct filled slots. A repeated seq_id overwrites df
                        // below but does not raise the count again.
                        NdcDefine.SetMap(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nBlockDataIndex, true);
                        ndcInfo.NdcDataBuf[nBlockIndex].wDataCount++;
                    }

                    ////数据区
                    if (ndcInfo.NdcDataBuf[nBlockIndex].df == null)
                    {
                        ndcInfo.NdcDataBuf[nBlockIndex].df = new NdcDefine.DFDATA[MainDataCountEachBlock];  ////各细数据值
                    }
                    // The main detail record holds only voltage and current, stored as floats.
                    ndcInfo.NdcDataBuf[nBlockIndex].df[nBlockDataIndex] = GetDf(dt, i);
                }

                nStepBlockIndex -= ndcInfo.StepFirstBlockIndex;
                // A step index that falls before the current step window is logged and the row is
                // skipped. The row's main data has already been stored by then.
                if (nStepBlockIndex < 0)
                {
                    LogFile.LogErr("nStepBlockIndex <= 0");
                    continue;
                }
                int nStepBlockDataIndex = (nStepIndex - 1) % StepInfoCountEachBlock;    ////数据块在索引块内的下标
                {
                    ////数据区map
                    if (ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap == null)
                    {
                        ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap = new byte[128];
                    }

                    ////数据索引有效
                    if (!NdcDefine.IsMapValid(ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap, nStepBlockDataIndex))
                    {
                        ////数据区
                        if (ndcInfo.NdcStepInfoBuf[nStepBlockIndex].df == null)
                        {
                            ndcInfo.NdcStepInfoBuf[nStepBlockIndex].df = new NdcDefine.StepDFDATA[StepInfoCountEachBlock];  ////各细数据值
                        }
                        // Only the first row seen for a step index is stored, since the slot is
                        // filled only while its map bit is unset. Passing that row's seq_id makes
                        // nFirstSeqID the step's first record.
                        ndcInfo.NdcStepInfoBuf[nStepBlockIndex].df[nStepBlockDataIndex] = GetStepInfo(dt, i, (uint)nSeqID);

                        // The map bit is set after the data is written, so later rows of the same
                        // step leave the record unchanged.
                        NdcDefine.SetMap(ndcInfo.NdcStepInfoBuf[nStepBlockIndex].btDataMap, nStepBlockDataIndex, true);
                        ndcInfo.NdcStepInfoBuf[nStepBlockIndex].wDataCount++;
                    }
                }

                nRunBlockIndex -= ndcInfo.RunFirstBlockIndex;
                if (nRunBlockIndex < 0)
                {
                    // Rows whose run index falls before the run window are skipped here, after
                    // their main and step data are already stored.
                    LogFile.LogErr("nStepBlockIndex <= 0");
                    continue;
                }
                int nRunBlockDataIndex = (nRunIndex - 1) % RunInfoCountEachBlock;    ////数据块在索引块内的下标
                {
                    ////数据区map
                    if (ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap == null)
                    {
                        ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap = new byte[128];
                    }

                    ////数据有效性
                    if (!NdcDefine.IsMapValid(ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap, nRunBlockDataIndex))
                    {
                        ////数据区
                        if (ndcInfo.NdcRunInfoBuf[nRunBlockIndex].df == null)
                        {
                            ndcInfo.NdcRunInfoBuf[nRunBlockIndex].df = new NdcDefine.DFDATARunInfo[RunInfoCountEachBlock];  ////各细数据值
                        }
                        // Like steps, each run index keeps the values of its first row only.
                        ndcInfo.NdcRunInfoBuf[nRunBlockIndex].df[nRunBlockDataIndex] = GetRunInfo(dt, i);

                        NdcDefine.SetMap(ndcInfo.NdcRunInfoBuf[nRunBlockIndex].btDataMap, nRunBlockDataIndex, true);
                        ndcInfo.NdcRunInfoBuf[nRunBlockIndex].wDataCount++;
                    }

                    ////最后索引
                    ndcInfo.LastBlockIndex = nBlockIndex;
                    // All three last indexes are updated only for rows that pass every check; a
                    // row skipped at the step or run check does not move them. With ascending
                    // input they hold the highest buffer slot used so far.
                    ndcInfo.StepLastBlockIndex = nStepBlockIndex;
                    ndcInfo.RunLastBlockIndex = nRunBlockIndex;
                }
            }
        }

        /// <summary>
        /// 从dt第i行中获取NDC数据
        /// </summary>
        /// <param name="dt">DataView</param>
        /// <param name="i">行数据</param>
        /// <returns>NDC数据</returns>
        private NdcDefine.DFDATA GetDf(DataView dt, int i)
        {
            NdcDefine.DFDATA data = new NdcDefine.DFDATA();
            // Doubles from the query are narrowed to float, so precision past float's roughly
            // seven significant digits is lost.
            data.fVoltage = (float)Sql.ParseDouble(dt, i, "test_vol");
            data.fCurrent = (float)Sql.ParseDouble(dt, i, "test_cur");

            return data;
        }

        /// <summary>
        /// 从dt第i行中获取NDC工步状态数据
        /// </summary>
        /// <param name="dt">DataView</param>
        /// <param name="i">行数据</param>
        /// <param name="nSeqID">开始的数据下标</param>
        /// <returns>NDC工步状态数据</returns>
        private NdcDefine.StepDFDATA GetStepInfo(DataView dt, int i, uint nSeqID)
        {
            NdcDefine.StepDFDATA data = new NdcDefine.StepDFDATA();
            // The five step id columns are read in order into a fixed five-element array.
            data.nCycleID = Sql.ParseUInt32(dt, i, "cycle");
            data.StepIDs = new uint[5];
            data.StepIDs[0] = Sql.ParseUInt32(dt, i, "step_id");
            data.StepIDs[1] = Sql.ParseUInt32(dt, i, "step_id2");
            data.StepIDs[2] = Sql.ParseUInt32(dt, i, "step_id3");
            data.StepIDs[3] = Sql.ParseUInt32(dt, i, "step_id4");
            data.StepIDs[4] = Sql.ParseUInt32(dt, i, "step_id5");
            data.btStepType = Sql.ParseByte(dt, i, "step_type");
            // total_time here comes from the first row of the step, as GetStepInfo is only reached
            // for a step's first row.
            data.nFirstTotalTime = Sql.ParseUInt64(dt, i, "total_time");
            data.nFirstSeqID = nSeqID;
            return data;
        }

        /// <summary>
        /// 从dt第i行中获取NDC区间数据
        /// </summary>
        /// <param name="dt">DataView</param>
        /// <param name="i">行数据</param>
        /// <returns>NDC区间数据</returns>
        private NdcDefine.DFDATARunInfo GetRunInfo(DataView dt, int i)
        {
            NdcDefine.DFDATARunInfo data = new NdcDefine.DFDATARunInfo();

            ulong uTestTime = Sql.ParseUInt64(dt, i, "test_time");
            // test_time is split into its low 32 bits and the next 8 bits. For example,
            // 0x100000005 gives dwTestTime 5 and btTestTimeHigh 1; bits above bit 39 are dropped.
            data.dwTestTime = (uint)(uTestTime & 0xffffffff);
            data.btTestTimeHigh = (byte)(uTestTime >> 32 & 0xff);

            data.fCCap = (float)Sql.ParseDouble(dt, i, "test_capchg");
            data.fDCap = (float)Sql.ParseDouble(dt, i, "test_capdchg");
            data.fCEng = (float)Sql.ParseDouble(dt, i, "test_engchg");
            data.fDEng = (float)Sql.ParseDouble(dt, i, "test_engdchg");
            data.fCurrRange = (float)Sql.ParseDouble(dt, i, "cur_step_range");
            data.dwWorkType = Sql.ParseUInt32(dt, i, "work_type");
            data.nTimeInterval = Sql.ParseUInt32(dt, i, "time_interval");
            DateTime dtATime = Sql.ParseDateTime(dt, i, "test_atime");
            // Seconds since 1970-01-01 with the DateTime taken as read and no time zone
            // conversion; the fraction is dropped by the uint cast, and milliseconds come from
            // atime_ms.
            data.nATime = (uint)(dtATime - _dtBase).TotalSeconds;
            data.nStepIndex = Sql.ParseUInt32(dt, i, "step_index");
            // The run record keeps the seq_id of the first row of the run, for the same
            // first-row-wins reason as the step record.
            data.nFirstSeqID = Sql.ParseUInt32(dt, i, "seq_id");

            data.wATimeMS = Sql.ParseUInt16(dt, i, "atime_ms");

            return data;
        }

        /// <summary>
        /// 导出辅助数据
        /// </summary>
        /// <param name="nAuxID">辅助通道ID</param>
        private void ExportAuxData(int nAuxID)
        {
            // Each aux channel restarts progress at zero against the main record count.
            _currFileDataCount = (int)_dataCount;
            _currFileDataIndex = 0;

            ////是否导出第一张表
            uint nSeqID = 0;
            // Fresh state per channel, so every channel's section starts at file position 4096
            // with block 0.
            NdcInfoAux ndcInfo = new NdcInfoAux();
            while (nSeqID < Math.Min(_dataCount, FIRST_TABLE_DATA_COUNT))
            {
                uint first = nSeqID + 1;
                nSeqID += 50000;
                // Aux tables carry the main table names with an aux_ prefix, and the first one is
                // filtered by unit, channel, aux channel and test id.
                string strSql = "select * from aux_" + _test.FirstTableName + " where unit_id = " + _test.UnitID.ToString()
                    + " and chl_id = " + _test.ChlID.ToString() + " and auxchl_id = " + nAuxID.ToString() + " and test_id = " + _test.TestID.ToString()
                    + " and seq_id >= " + first.ToString() + " and seq_id <= " + nSeqID.ToString()
                    + " order by seq_id asc";
                DataView dv = MySqlHelper.Execute(_svrIP, strSql);
                ParseAuxData(dv, ndcInfo, nAuxID);
                _currFileDataIndex += 50000;
                UpdateProgress();
            }

            /////是否导出第二张表
            if (_dataCount > FIRST_TABLE_DATA_COUNT)
            {
                nSeqID = FIRST_TABLE_DATA_COUNT;
                while (nSeqID < _dataCount)
                {
                    uint first = nSeqID + 1;
                    nSeqID += 50000;
                    // The second aux table is filtered only by aux channel id and the seq_id
                    // window.
                    string strSql = "select * from aux_" + _test.SecondTableName + " where auxchl_id = " + nAuxID.ToString()
                        + " and seq_id >= " + first.ToString() + " and seq_id <= " + nSeqID.ToString() + " order by seq_id asc";
                    DataView dv = MySqlHelper.Execute(_svrIP, strSql);
                    ParseAuxData(dv, ndcInfo, nAuxID);
                    _currFileDataIndex += 50000;
                    UpdateProgress();
                }
            }

            ////保存剩余的索引
            if (ndcInfo.LastBlockIndex >= 0)
            {
                // Saves the remaining LastBlockIndex+1 aux blocks to this channel's section.
                _ndc.SaveAuxNdcCustom(nAuxID, ndcInfo.FilePos, (ndcInfo.LastBlockIndex + 1), ndcInfo.NdcDataBuf);
            }
        }

        /// <summary>
        /// 将dt中的辅助通道数据转换为NDC辅助通道数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ndcInfo">导出索引信息</param>
        /// <param name="nAuxID">辅助数据辅助通道ID</param>
        private void ParseAuxData(DataView dt, NdcInfoAux ndcInfo, int nAuxID)
        {
            ////单条数据大小
            int nDataEachBlock = (int)_ndc.DicDataSize[nAuxID];
            // Aux records have a per-channel size, so the count per block varies. A 40-byte record
            // gives 3960/40=99 per block, and seq_id 250 goes to block 249/99=2, slot 249%99=51.
            int nMainDataCountEachBlock = 3960 / nDataEachBlock; ////每块Block能放的辅助通道数据量
            // Maps each field kind present on this channel to its byte offset inside one record;
            // GetAuxDf writes only these fields.
            Dictionary<NdcDefine.DfDataValueType, int> dicDataPos = _ndc.DicAuxCustomDataType[nAuxID];  ////辅助数据单条数据的项目在单条数据内的开始位置

            for (int i = 0; i < dt.Count; i++)
            {
                ////细节数据
                int nSeqID = Sql.ParseInt32(dt, i, "seq_id");
                int nBlockIndex = (nSeqID - 1) / nMainDataCountEachBlock;    ////数据索引在第几块
                // A non-positive seq_id can still yield block 0 through integer division toward
                // zero; only results below zero are skipped here.
                if (nBlockIndex < 0)
                {
                    LogFile.LogErr("nBlockIndex < 0");
                    continue;
                }

                // Moves the aux window forward when the block lies past the buffer. Each save here
                // passes LastBlockIndex+1 as the block count.
                if (nBlockIndex >= (ndcInfo.FirstBlockIndex + NdcBufBlockCount))
                {
                    ////已超出范围,写到文件
                    while (nBlockIndex >= (ndcInfo.FirstBlockIndex + NdcBufBlockCount))
                    {
                        _ndc.SaveAuxNdcCustom(nAuxID, ndcInfo.FilePos,
                            ndcInfo.LastBlockIndex + 1, ndcInfo.NdcDataBuf);
                        ndcInfo.FilePos += 4194304;
                        ndcInfo.FirstBlockIndex += NdcBufBlockCount;
                        ndcInfo.NdcDataBuf = new NdcDefine.NdcData800[NdcBufBlockCount];
                        ndcInfo.LastBlockIndex = -1;
                    }
                }
                // Buffer-relative block; rows must be ascending by seq_id so this stays
                // non-negative.
                nBlockIndex -= ndcInfo.FirstBlockIndex;
                int nBlockDataIndex = (nSeqID - 1) % nMainDataCountEachBlock;    ////数据块在索引块内的下标
                {
                    ////数据区map
                    if (ndcInfo.NdcDataBuf[nBlockIndex].btDataMap == null)
                    {
                        ndcInfo.NdcDataBuf[nBlockIndex].btDataMap = new byte[128];
                    }

                    ////数据索引有效
                    if (!NdcDefine.IsMapValid(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nBlockDataIndex))
                    {
                        NdcDefine.SetMap(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nBlockDataIndex, true);
                        ndcInfo.NdcDataBuf[nBlockIndex].wDataCount++;
                    }

                    ////数据区
                    if (ndcInfo.NdcDataBuf[nBlockIndex].btData == null)
                    {
                        // Each block holds its records packed back to back in one raw byte array,
                        // so slot s begins at s*nDataEachBlock.
                        ndcInfo.NdcDataBuf[nBlockIndex].btData = new byte[3960]; ////各细数据值
                    }

                    ////最后索引
                    ndcInfo.LastBlockIndex = nBlockIndex;

                    // The block's byte array is written in place at this record's slot; a repeated
                    // seq_id rewrites the same bytes.
                    GetAuxDf(dt, i, ref ndcInfo.NdcDataBuf[nBlockIndex].btData, dicDataPos, nDataEachBlock, nBlockDataIndex);
                }
            }
        }

        /// <summary>
        /// 从dt第i行中获取NDC辅助通道数据
        /// </summary>
        /// <param name="dt">DataView</param>
        /// <param name="i">行数据</param>
        /// <param name="buf">缓存</param>
        /// <param name="dicDataPos">数据类型-在缓存中位置的映射</param>
        /// <param name="nDataSize">数据大小</param>
        /// <param name="nDataIndex">索引</param>
        private void GetAuxDf(DataView dt, int i, ref byte[] buf, Dictionary<NdcDefine.DfDataValueType, int> dicDataPos, int nDataSize, int nDataIndex)
        {
            // Byte offset of the record inside the block, e.g. slot 51 with 40-byte records starts
            // at 2040; each field then goes at that offset plus its own offset.
            int nRowPos = nDataSize * nDataIndex;
            // Only fields listed in dicDataPos are written, and a field kind not handled by the
            // switch is passed over, leaving its bytes as they were.
            foreach (var item in dicDataPos)
            {
                int pos = nRowPos + item.Value;
                switch (item.Key)
                {
                    case NdcDefine.DfDataValueType.TestID:
                        // BitConverter writes in the machine's byte order, so each field occupies
                        // its type's size from pos on.
                        BitConverter.GetBytes(Sql.ParseUInt32(dt, i, "test_id")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_DATA_FLAG:
                        buf[pos] = Sql.ParseByte(dt, i, "data_flag");
                        break;
                    case NdcDefine.DfDataValueType.Cycle:
                        BitConverter.GetBytes(Sql.ParseUInt32(dt, i, "cycle")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_STEP_ID:
                        BitConverter.GetBytes(Sql.ParseUInt16(dt, i, "step_id")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.StepType:
                        buf[pos] = Sql.ParseByte(dt, i, "step_type");
                        break;
                    case NdcDefine.DfDataValueType.StepChgCount:
                        buf[pos] = Sql.ParseByte(dt, i, "step_changecount");
                        break;
                    case NdcDefine.DfDataValueType.DF_WORK_TYPE:
                        BitConverter.GetBytes(Sql.ParseUInt32(dt, i, "work_type")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_TEST_TIME:
                        BitConverter.GetBytes(Sql.ParseUInt64(dt, i, "test_time")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_VOLT:
                        // Voltage, current and current range go in as 4-byte floats narrowed from
                        // the query's doubles.
                        BitConverter.GetBytes((float)Sql.ParseDouble(dt, i, "test_vol")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_CURR:
                        BitConverter.GetBytes((float)Sql.ParseDouble(dt, i, "test_cur")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_INTER_RES:
                        // Internal resistance and temperature go in as 2-byte signed values.
                        BitConverter.GetBytes(Sql.ParseInt16(dt, i, "test_ir")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_TEMPATURE:
                        BitConverter.GetBytes(Sql.ParseInt16(dt, i, "test_tmp")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_C_CAP:
                        // Capacity and energy columns go in as 8-byte unsigned values.
                        BitConverter.GetBytes(Sql.ParseUInt64(dt, i, "test_capchg")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_DC_CAP:
                        BitConverter.GetBytes(Sql.ParseUInt64(dt, i, "test_capdchg")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_C_ENG:
                        BitConverter.GetBytes(Sql.ParseUInt64(dt, i, "test_engchg")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_DC_ENG:
                        BitConverter.GetBytes(Sql.ParseUInt64(dt, i, "test_engdchg")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.CurStepRange:
                        BitConverter.GetBytes((float)Sql.ParseDouble(dt, i, "cur_step_range")).CopyTo(buf, pos);
                        break;
                    case NdcDefine.DfDataValueType.DF_A_TIME:
                        DateTime tm = Sql.ParseDateTime(dt, i, "test_atime");
                        BitConverter.GetBytes((short)tm.Year).CopyTo(buf, pos);
                        BitConverter.GetBytes((short)tm.Month).CopyTo(buf, pos + 2);
                        BitConverter.GetBytes((short)tm.Day).CopyTo(buf, pos + 3);
                        BitConverter.GetBytes((short)tm.Hour).CopyTo(buf, pos + 4);
                        BitConverter.GetBytes((short)tm.Minute).CopyTo(buf, pos + 5);
                        BitConverter.GetBytes((short)tm.Second).CopyTo(buf, pos + 6);
                        break;
                }
            }
        }

        /// <summary>
        /// 导出LOG数据
        /// </summary>
        private void ExportLog()
        {
            // Stays zero if the count query returns no row, so the page loop does not run and
            // nothing is saved.
            uint nLogCount = 0;
            //// 查询导出的Log数据量
            string strSql = "select count(*) from h_log_mid83" + _test.TestTableName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)_test.DevTypee, _test.DevID).ToString()
                    + " and unit_id = " + _test.UnitID.ToString() + " and chl_id = " + _test.ChlID.ToString()
                    + " and test_id = " + _test.TestID.ToString();
            DataView dv = MySqlHelper.Execute(_svrIP, strSql);
            if (dv.Count > 0)
            {
                nLogCount = Sql.ParseUInt32(dv, 0, "count(*)");
            }

            // Log progress runs against the log count, unlike the main and aux exports.
            _currFileDataCount = (int)nLogCount;
            _currFileDataIndex = 0;
            uint nLogIndex = 0;
            NdcInfoLog ndcInfo = new NdcInfoLog();
            // Pages by row position rather than by sequence value, and only while the offset is
            // below both the log count and FIRST_TABLE_DATA_COUNT.
            while (nLogIndex < Math.Min(nLogCount, FIRST_TABLE_DATA_COUNT))
            {
                uint seqStart = nLogIndex;
                nLogIndex += 50000;
                // limit offset,50000 in log_seq_id order. For 120000 logs the offsets are 0, 50000
                // and 100000, and the three pages hold 50000, 50000 and 20000 rows.
                strSql = "select * from h_log_mid83" + _test.TestTableName +
                    " where dev_uid = " + ValueValidate.MakeDevUid((byte)_test.DevTypee, _test.DevID).ToString()
                    + " and unit_id = " + _test.UnitID.ToString() + " and chl_id = " + _test.ChlID.ToString()
                    + " and test_id = " + _test.TestID.ToString()
                    + " order by log_seq_id asc limit " + seqStart.ToString() + "," + 50000.ToString();
                dv = MySqlHelper.Execute(_svrIP, strSql);
                ParseLogData(dv, ndcInfo, (int)seqStart + 1);
                _currFileDataIndex += 50000;
                UpdateProgress();
            }

            ////保存剩余的索引
            if (ndcInfo.LastBlockIndex >= 0)
            {
                // Saves the remaining LastBlockIndex+1 log blocks at the current log file
                // position.
                _ndc.SaveLogNdc9(ndcInfo.FilePos, (ndcInfo.LastBlockIndex + 1), ndcInfo.NdcDataBuf);
            }
        }

        /// <summary>
        /// 将dt中的日志数据转换为NDC日志数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ndcInfo">导出索引信息</param>
        /// <param name="nFirstLogID">第一条日志的序号</param>
        private void ParseLogData(DataView dt, NdcInfoLog ndcInfo, int nFirstLogID)
        {
            // Slots come from each row's log_seq_id column, not from the row's position in the
            // page.
            for (int i = 0; i < dt.Count; i++)
            {
                ////细节数据
                int nSeqID = Sql.ParseInt32(dt, i, "log_seq_id");
                int nBlockIndex = (nSeqID - 1) / LogDataCountEachBlock;    ////数据索引在第几块
                if (nBlockIndex < 0)
                {
                    LogFile.LogErr("nBlockIndex < 0");
                    continue;
                }

                // Same forward-moving window as the aux export; each save passes LastBlockIndex+1
                // as the block count.
                if (nBlockIndex >= (ndcInfo.FirstBlockIndex + NdcBufBlockCount))
                {
                    ////已超出范围,写到文件
                    while (nBlockIndex >= (ndcInfo.FirstBlockIndex + NdcBufBlockCount))
                    {
                        _ndc.SaveLogNdc9(ndcInfo.FilePos,
                            ndcInfo.LastBlockIndex + 1, ndcInfo.NdcDataBuf);
                        ndcInfo.FilePos += 4194304;
                        ndcInfo.FirstBlockIndex += NdcBufBlockCount;
                        ndcInfo.NdcDataBuf = new NdcDefine.NdcLogV9[NdcBufBlockCount];
                        ndcInfo.LastBlockIndex = -1;
                    }
                }
                // Buffer-relative block; ascending log_seq_id keeps it non-negative.
                nBlockIndex -= ndcInfo.FirstBlockIndex;
                int nBlockDataIndex = (nSeqID - 1) % LogDataCountEachBlock;    ////数据块在索引块内的下标
                {
                    ////数据区map
                    if (ndcInfo.NdcDataBuf[nBlockIndex].btDataMap == null)
                    {
                        ndcInfo.NdcDataBuf[nBlockIndex].btDataMap = new byte[128];
                    }

                    ////数据索引有效
                    if (!NdcDefine.IsMapValid(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nBlockDataIndex))
                    {
                        // Counts each slot once; a repeated log_seq_id overwrites the stored
                        // record without raising the count.
                        NdcDefine.SetMap(ndcInfo.NdcDataBuf[nBlockIndex].btDataMap, nBlockDataIndex, true);
                        ndcInfo.NdcDataBuf[nBlockIndex].wDataCount++;
                    }

                    ////数据区
                    if (ndcInfo.NdcDataBuf[nBlockIndex].df == null)
                    {
                        ndcInfo.NdcDataBuf[nBlockIndex].df = new NdcDefine.DFDATA_V9[LogDataCountEachBlock]; ////各细数据值
                    }
                    // Unlike the step and run records, a later row with the same log sequence
                    // replaces the earlier one.
                    ndcInfo.NdcDataBuf[nBlockIndex].df[nBlockDataIndex] = GetLog(dt, i);

                    ////最后索引
                    ndcInfo.LastBlockIndex = nBlockIndex;
                }
            }
        }

        /// <summary>
        /// 从dt第i行中获取NDC日志数据
        /// </summary>
        /// <param name="dt">DataView</param>
        /// <param name="i">行数据</param>
        private NdcDefine.DFDATA_V9 GetLog(DataView dt, int i)
        {
            NdcDefine.DFDATA_V9 data = new NdcDefine.DFDATA_V9();

            // Every log record is given the same fixed flag byte.
            data.btDataFlag = 0xaa;
            // The test sequence number comes from the seq_id column of the log row.
            data.dwTestSn = Sql.ParseUInt32(dt, i, "seq_id");
            data.dwCycle = Sql.ParseUInt32(dt, i, "cycle");
            data.wStepID = Sql.ParseUInt16(dt, i, "step_id");
            data.btStepType = Sql.ParseByte(dt, i, "step_type");
            data.btStepChgCount = Sql.ParseByte(dt, i, "step_changecount");
            data.dwWorkType = Sql.ParseUInt32(dt, i, "work_type");
            data.nTestTime = Sql.ParseUInt64(dt, i, "test_time");
            data.fVolt = (float)Sql.ParseDouble(dt, i, "test_vol");
            data.fCurr = (float)Sql.ParseDouble(dt, i, "test_cur");
            data.wInterRes = Sql.ParseInt16(dt, i, "test_ir");
            data.sTempature = Sql.ParseInt16(dt, i, "test_tmp");
            // Capacity and energy are read unsigned and cast to long without a range check.
            data.nCCap = (long)Sql.ParseUInt64(dt, i, "test_capchg");
            data.nDCCap = (long)Sql.ParseUInt64(dt, i, "test_capdchg");
            data.nCEng = (long)Sql.ParseUInt64(dt, i, "test_engchg");
            data.nDCEng = (long)Sql.ParseUInt64(dt, i, "test_engdchg");
            DateTime dtATime = Sql.ParseDateTime(dt, i, "test_atime");
            data.aTime = new NdcDefine.ATime_t();
            // The date is stored as separate fields, the year as ushort and the rest as bytes,
            // with no milliseconds.
            data.aTime.nYear = (ushort)dtATime.Year;
            data.aTime.btMonth = (byte)dtATime.Month;
            data.aTime.btDay = (byte)dtATime.Day;
            data.aTime.btHour = (byte)dtATime.Hour;
            data.aTime.btMinute = (byte)dtATime.Minute;
            data.aTime.btSecond = (byte)dtATime.Second;
            data.fCurStepRange = (float)Sql.ParseDouble(dt, i, "cur_step_range");
            // total_time is stored whole as 64 bits; test_time above is kept whole too, unlike the
            // split in GetRunInfo.
            data.nTotalTime = Sql.ParseUInt64(dt, i, "total_time");

            return data;
        }
    }
}
