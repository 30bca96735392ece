using System;
using System.Collections.Generic;
using System.Data;
using Common;
using Common.Ndc;

namespace TestCSharp
{
    /// <summary>
    /// 从 V15 服务器导出 YCTH 设备的测试(NDC Ver2). 数据库为 8.2 的表(同 NdcToMysqlWnd 的 8.2 导入): 每行一条完整记录,
    /// 容量能量为无符号整数加10的幂次(factor_*). 每行作为一个区间(区间序号即序号), 循环号、工步号或工步切换次数变化时为新工步;
    /// 辅助通道与日志同 MySqlToNdc11(aux_ 表、h_log_mid 表的完整记录)
    /// </summary>
    public class MySqlToNdc2 : MySqlToNdcBase
    {
        const int MainDataCountEachBlock = 495;
        const int RunInfoCountEachBlock = 84;
        const int StepInfoCountEachBlock = 107;
        const int LogDataCountEachBlock = 45;
        readonly DateTime _dtBase = new DateTime(1970, 1, 1);

        /// <summary>按序号把数据放进块缓存, 序号超出缓存的1024块时先把缓存写到文件</summary>
        class Blocks<T> where T : struct
        {
            readonly int _countEachBlock;
            readonly Action<long, int, T[]> _save;
            T[] _buf = new T[NdcBufBlockCount];
            long _filePos = NdcDefine.FIRST_BLOCK_POS;
            int _firstBlock;
            int _lastBlock = -1;

            public Blocks(int nCountEachBlock, Action<long, int, T[]> save)
            {
                _countEachBlock = nCountEachBlock;
                _save = save;
            }

            /// <summary>第 nIndex(从1起)条; put(缓存, 块, 块内下标) 设数据; 已写到文件的位置放不了, 返回false</summary>
            public bool Put(long nIndex, Action<T[], int, int> put)
            {
                long block = (nIndex - 1) / _countEachBlock;
                if (nIndex <= 0 || block < _firstBlock)
                {
                    return false;
                }
                while (block >= _firstBlock + NdcBufBlockCount)
                {
                    Flush();
                    _filePos += NdcBufBlockCount * NdcDefine.BLOCK_SIZE;
                    _firstBlock += NdcBufBlockCount;
                    _buf = new T[NdcBufBlockCount];
                }
                int b = (int)(block - _firstBlock);
                put(_buf, b, (int)((nIndex - 1) % _countEachBlock));
                _lastBlock = Math.Max(_lastBlock, b);
                return true;
            }

            public void Flush()
            {
                if (_lastBlock >= 0)
                {
                    _save(_filePos, _lastBlock + 1, _buf);
                }
                _lastBlock = -1;
            }
        }

        public MySqlToNdc2(MysqlToNdc.TestParam test, NdcFile ndc)
        {
            _test = test;
            _ndc = ndc;
            _fileCount = 2 + _ndc.GetAuxCount();
        }

        public override void Run()
        {
            uint nDataCount = GetDataCount();
            OutPut(Log.Leaver.Data, "当前测试记录条数为:" + nDataCount);
            if (nDataCount == 0)
            {
                return;
            }
            OutPut(Log.Leaver.Data, "导出主通道数据");
            ExportMainData(nDataCount);
            UpdateProgress();
            _fileIndex++;

            foreach (AuxChl auxChl in _test.ListAuxChl)
            {
                OutPut(Log.Leaver.Data, "导出辅助通道" + auxChl.AuxID + "数据");
                ExportAuxData(auxChl.AuxID, nDataCount);
                UpdateProgress();
                _fileIndex++;
            }

            ExportLog();
            UpdateProgress();
            _fileIndex++;
        }

        /// <summary>两张表里本测试 first..last 序号的记录(第一张表按通道与测试筛选, 第二张表只属于本测试)</summary>
        DataView Select(string strTable, bool bFirstTable, string strCnd, uint first, uint last)
        {
            string strSql = "select * from " + strTable + " where " + (bFirstTable ? "unit_id = " + _test.UnitID + " and chl_id = " + _test.ChlID + " and test_id = " + _test.TestID + " and " : "")
                + (strCnd.Length > 0 ? strCnd + " and " : "") + "seq_id >= " + first + " and seq_id <= " + last + " order by seq_id asc";
            return MySqlHelper.Execute(_svrIP, strSql);
        }

        /// <summary>每次50000个序号, 依次读两张表</summary>
        void ForEachPage(uint nDataCount, string strTablePrefix, string strCnd, Action<DataView> parse)
        {
            _currFileDataCount = (int)nDataCount;
            _currFileDataIndex = 0;
            for (uint first = 1; first <= nDataCount; )
            {
                bool bFirstTable = first <= FIRST_TABLE_DATA_COUNT;
                string strTable = strTablePrefix + (bFirstTable ? _test.FirstTableName : _test.SecondTableName);
                uint last = Math.Min(first + 49999, bFirstTable ? FIRST_TABLE_DATA_COUNT : nDataCount);
                parse(Select(strTable, bFirstTable, strCnd, first, last));
                _currFileDataIndex += (int)(last - first + 1);
                UpdateProgress();
                first = last + 1;
            }
        }

        static double Scaled(DataView dv, int i, string strCol)
        {
            return Sql.ParseUInt64(dv, i, strCol) * Math.Pow(10, Sql.ParseByte(dv, i, "factor_" + strCol.Substring(5)));
        }

        void ExportMainData(uint nDataCount)
        {
            Blocks<NdcDefine.NdcData> main = new Blocks<NdcDefine.NdcData>(MainDataCountEachBlock, (pos, n, buf) => _ndc.SaveMainNdc(pos, n, buf));
            Blocks<NdcDefine.NdcRunInfo> runs = new Blocks<NdcDefine.NdcRunInfo>(RunInfoCountEachBlock, (pos, n, buf) => _ndc.SaveRunInfoNdc(pos, n, buf));
            Blocks<NdcDefine.NdcStep> steps = new Blocks<NdcDefine.NdcStep>(StepInfoCountEachBlock, (pos, n, buf) => _ndc.SaveStepInofNdc(pos, n, buf));
            uint nStepIndex = 0;
            string lastStep = null;
            ulong totalTime = 0, lastTestTime = 0;
            ForEachPage(nDataCount, "", "", dv =>
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    uint nSeqID = Sql.ParseUInt32(dv, i, "seq_id");
                    ulong testTime = Sql.ParseUInt64(dv, i, "test_time");
                    string step = Sql.ParseStr(dv, i, "cycle") + "-" + Sql.ParseStr(dv, i, "step_id") + "-" + Sql.ParseStr(dv, i, "step_changecount");
                    if (step != lastStep)
                    {
                        // 新工步: 总时间加上一个工步的时长
                        totalTime += lastTestTime;
                        lastStep = step;
                        nStepIndex++;
                        NdcDefine.StepDFDATA s = new NdcDefine.StepDFDATA
                        {
                            nCycleID = Sql.ParseUInt32(dv, i, "cycle"),
                            StepIDs = new uint[] { Sql.ParseUInt32(dv, i, "step_id"), 0, 0, 0, 0 },
                            btStepType = Sql.ParseByte(dv, i, "step_type"),
                            nFirstTotalTime = totalTime + testTime,
                            nFirstSeqID = nSeqID,
                        };
                        steps.Put(nStepIndex, (buf, b, n) => { Mark(ref buf[b].btDataMap, ref buf[b].wDataCount, n); if (buf[b].df == null) buf[b].df = new NdcDefine.StepDFDATA[StepInfoCountEachBlock]; buf[b].df[n] = s; });
                    }
                    lastTestTime = testTime;
                    NdcDefine.DFDATA df = new NdcDefine.DFDATA { fVoltage = (float)Sql.ParseDouble(dv, i, "test_vol"), fCurrent = (float)Sql.ParseDouble(dv, i, "test_cur") };
                    main.Put(nSeqID, (buf, b, n) => { Mark(ref buf[b].btDataMap, ref buf[b].wDataCount, n); if (buf[b].df == null) buf[b].df = new NdcDefine.DFDATA[MainDataCountEachBlock]; buf[b].df[n] = df; });
                    DateTime atime = Sql.ParseDateTime(dv, i, "test_atime");
                    NdcDefine.DFDATARunInfo run = new NdcDefine.DFDATARunInfo
                    {
                        dwTestTime = (uint)(testTime & 0xFFFFFFFF),
                        btTestTimeHigh = (byte)((testTime >> 32) & 0xFF),
                        fCCap = (float)Scaled(dv, i, "test_capchg"),
                        fDCap = (float)Scaled(dv, i, "test_capdchg"),
                        fCEng = (float)Scaled(dv, i, "test_engchg"),
                        fDEng = (float)Scaled(dv, i, "test_engdchg"),
                        fCurrRange = (float)Sql.ParseDouble(dv, i, "cur_step_range"),
                        dwWorkType = Sql.ParseUInt32(dv, i, "work_type"),
                        nATime = (uint)(atime - _dtBase).TotalSeconds,
                        nStepIndex = nStepIndex,
                        nFirstSeqID = nSeqID,
                    };
                    runs.Put(nSeqID, (buf, b, n) => { Mark(ref buf[b].btDataMap, ref buf[b].wDataCount, n); if (buf[b].df == null) buf[b].df = new NdcDefine.DFDATARunInfo[RunInfoCountEachBlock]; buf[b].df[n] = run; });
                }
            });
            main.Flush();
            runs.Flush();
            steps.Flush();
        }

        /// <summary>块内第 n 条标为有数据</summary>
        static void Mark(ref byte[] map, ref ushort count, int n)
        {
            if (map == null)
            {
                map = new byte[128];
            }
            if (!NdcDefine.IsMapValid(map, n))
            {
                NdcDefine.SetMap(map, n, true);
                count++;
            }
        }

        void ExportAuxData(int nAuxID, uint nDataCount)
        {
            int size = _ndc.DicDataSize[nAuxID];
            Dictionary<NdcDefine.DfDataValueType, int> dicDataPos = _ndc.DicAuxCustomDataType[nAuxID];
            Blocks<NdcDefine.NdcData800> aux = new Blocks<NdcDefine.NdcData800>(NdcDefine.BLOCK_DATA_SIZE / size, (pos, n, buf) => _ndc.SaveAuxNdcCustom(nAuxID, pos, n, buf));
            ForEachPage(nDataCount, "aux_", "auxchl_id = " + nAuxID, dv =>
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    byte[] record = new byte[size];
                    foreach (var item in dicDataPos)
                    {
                        if (item.Key == NdcDefine.DfDataValueType.DF_TEMPATURE)
                        {
                            BitConverter.GetBytes(Sql.ParseInt16(dv, i, "test_tmp")).CopyTo(record, item.Value);
                        }
                        else if (item.Key == NdcDefine.DfDataValueType.DF_VOLT)
                        {
                            BitConverter.GetBytes((float)Sql.ParseDouble(dv, i, "test_vol")).CopyTo(record, item.Value);
                        }
                    }
                    aux.Put(Sql.ParseUInt32(dv, i, "seq_id"), (buf, b, n) =>
                    {
                        Mark(ref buf[b].btDataMap, ref buf[b].wDataCount, n);
                        if (buf[b].btData == null) buf[b].btData = new byte[NdcDefine.BLOCK_DATA_SIZE];
                        record.CopyTo(buf[b].btData, n * size);
                    });
                }
            });
            aux.Flush();
        }

        void ExportLog()
        {
            string strTable = "h_log_mid" + _test.TestTableName;
            string strCnd = " where dev_uid = " + ValueValidate.MakeDevUid((byte)_test.DevTypee, _test.DevID) + " and unit_id = " + _test.UnitID
                + " and chl_id = " + _test.ChlID + " and test_id = " + _test.TestID;
            DataView dv = MySqlHelper.Execute(_svrIP, "select count(*) as n from " + strTable + strCnd);
            uint nLogCount = dv != null && dv.Count > 0 ? Sql.ParseUInt32(dv, 0, "n") : 0;
            _currFileDataCount = (int)nLogCount;
            _currFileDataIndex = 0;
            Blocks<NdcDefine.NdcLogV9> logs = new Blocks<NdcDefine.NdcLogV9>(LogDataCountEachBlock, (pos, n, buf) => _ndc.SaveLogNdc9(pos, n, buf));
            uint nLogIndex = 0;
            for (uint first = 0; first < nLogCount; first += 50000)
            {
                dv = MySqlHelper.Execute(_svrIP, "select * from " + strTable + strCnd + " order by seq_id asc limit " + first + ",50000");
                for (int i = 0; dv != null && i < dv.Count; i++)
                {
                    DateTime atime = Sql.ParseDateTime(dv, i, "test_atime");
                    NdcDefine.DFDATA_V9 data = new NdcDefine.DFDATA_V9
                    {
                        btDataFlag = 0xaa,
                        dwTestSn = Sql.ParseUInt32(dv, i, "seq_id"),
                        dwCycle = Sql.ParseUInt32(dv, i, "cycle"),
                        wStepID = Sql.ParseUInt16(dv, i, "step_id"),
                        btStepType = Sql.ParseByte(dv, i, "step_type"),
                        dwWorkType = Sql.ParseUInt32(dv, i, "work_type"),
                        nTestTime = Sql.ParseUInt64(dv, i, "test_time"),
                        fVolt = (float)Sql.ParseDouble(dv, i, "test_vol"),
                        fCurr = (float)Sql.ParseDouble(dv, i, "test_cur"),
                        wInterRes = Sql.ParseInt16(dv, i, "test_ir"),
                        sTempature = Sql.ParseInt16(dv, i, "test_tmp"),
                        nCCap = (long)Sql.ParseUInt64(dv, i, "test_capchg"),
                        nDCCap = (long)Sql.ParseUInt64(dv, i, "test_capdchg"),
                        nCEng = (long)Sql.ParseUInt64(dv, i, "test_engchg"),
                        nDCEng = (long)Sql.ParseUInt64(dv, i, "test_engdchg"),
                        aTime = new NdcDefine.ATime_t { nYear = (ushort)atime.Year, btMonth = (byte)atime.Month, btDay = (byte)atime.Day, btHour = (byte)atime.Hour, btMinute = (byte)atime.Minute, btSecond = (byte)atime.Second },
                    };
                    logs.Put(++nLogIndex, (buf, b, n) => { Mark(ref buf[b].btDataMap, ref buf[b].wDataCount, n); if (buf[b].df == null) buf[b].df = new NdcDefine.DFDATA_V9[LogDataCountEachBlock]; buf[b].df[n] = data; });
                }
                _currFileDataIndex = (int)nLogIndex;
                UpdateProgress();
            }
            logs.Flush();
        }
    }
}
