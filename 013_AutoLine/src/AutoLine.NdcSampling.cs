/*
 * Picks which data-file records an export keeps, and provides two small helpers: the current
 * record's step number and a text for a PLC communication return code. GetSaveNumList walks every
 * record once through Seek, so it moves the file's current record.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Ndc;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 按导出间隔取的记录序号 (从0起): 每 nSkip 条取一条, 另外每个工步的第一条和最后一条
        /// 记录都保留, 工步的起止值不会因间隔丢掉. nSkip 小于1 按每条都取
        /// </summary>
        private List<uint> GetSaveNumList(NdcFile ndc, int nSkip)
        {
            List<uint> list = new List<uint>();
            try
            {
                if (nSkip < 1)
                {
                    nSkip = 1;
                }
                uint count = ndc.DataCount();
                uint lastStepID = 0;
                uint lastIndex = 0;
                bool bHasLast = false;
                for (uint i = 0; i < count; i++)
                {
                    // Seek takes a 1-based record number, while the returned list holds 0-based
                    // indices; unreadable records are skipped and never become lastIndex.
                    ndc.Seek(0, i + 1);
                    if (!ndc.IsOK())
                    {
                        continue;
                    }
                    uint stepID = ndc.StepID();
                    bool bStepChanged = !bHasLast || stepID != lastStepID;
                    if (bStepChanged && bHasLast && !list.Contains(lastIndex))
                    {
                        // 上一工步的最后一条
                        list.Add(lastIndex);
                    }
                    // The skip interval counts from the file's first record, not from the start of
                    // each step. Example: 10 records, step change at record 6, nSkip 4: keeps 0,
                    // 4, 5, 6, 8, 9.
                    if (bStepChanged || i % (uint)nSkip == 0)
                    {
                        list.Add(i);
                    }
                    lastStepID = stepID;
                    lastIndex = i;
                    bHasLast = true;
                }
                if (bHasLast && !list.Contains(lastIndex))
                {
                    list.Add(lastIndex);
                }
                list.Sort();
            }
            catch (Exception e)
            {
                LogFile.LogErr("GetSaveNumList()" + e.ToString());
            }
            // On an exception the indices gathered so far are returned.
            return list;
        }

        /// <summary>
        /// 数据文件当前记录的工步号
        /// </summary>
        private int GetStepID(FixtureStatus fix, NdcFile ndc)
        {
            return (int)ndc.StepID();
        }

        /// <summary>
        /// 汇川 H5U 通讯接口 (StandardModbusApi) 返回值的说明, 用于提示
        /// </summary>
        private string GetErrMsg(int nRet)
        {
            switch (nRet)
            {
                // Only 1 counts as success; every other code is shown with its number.
                case 1:
                    return "OK";
                default:
                    return string.Format("H5U: error {0}", nRet);
            }
        }
    }
}
