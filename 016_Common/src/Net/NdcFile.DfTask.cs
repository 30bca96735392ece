/*
 * Holds two DF download helpers. DownloadDfTask tracks a run of sequence numbers from Min to Max
 * and the distinct tables that hold them, starting as a single record and widened through SetMax,
 * which takes its value as given. BlockDfData collects the records of one block, keyed by sequence
 * number.
 */
using System.Collections.Generic;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// 9系列DF数据下载任务: 一段连续序号(Min~Max)的记录及其所在的 bts902_data_df_blob_* 表
        /// </summary>
        public class DownloadDfTask
        {
            /// <summary>一条DF记录的字节数</summary>
            public uint DfSize { get; private set; }
            public uint Min { get; private set; }
            public uint Max { get; private set; }
            public List<string> ListTableName { get; private set; } = new List<string>();

            /// <summary>
            /// Starts as a one-record range, with Min and Max both nMin.
            /// </summary>
            public DownloadDfTask(uint nDfSize, uint nMin)
            {
                DfSize = nDfSize;
                Min = nMin;
                Max = nMin;
            }

            public DownloadDfTask(uint nDfSize, uint nMin, uint nMax, string sTableName) : this(nDfSize, nMin)
            {
                Max = nMax;
                // A blank table name is ignored, so the list may stay empty.
                SetTableName(sTableName);
            }

            public void SetMax(uint nMax)
            {
                Max = nMax;
            }

            /// <summary>加入记录所在的表, 已有的不重复加</summary>
            public void SetTableName(string sTableName)
            {
                // Contains compares case-sensitively, so "T1" and "t1" are both added.
                if (!string.IsNullOrWhiteSpace(sTableName) && !ListTableName.Contains(sTableName))
                {
                    ListTableName.Add(sTableName);
                }
            }
        }

        /// <summary>
        /// 一块DF数据: 序号 (BlockIndex*Count+1) ~ (BlockIndex+1)*Count 的记录, 按序号存放
        /// </summary>
        public class BlockDfData
        {
            public uint BlockIndex { get; private set; }
            public uint DfSize { get; private set; }
            /// <summary>每块的记录数</summary>
            public uint Count { get; private set; }
            /// <summary>序号 → 记录; 序号重复时后来的覆盖先前的</summary>
            public SortedDictionary<uint, byte[]> DicData { get; private set; } = new SortedDictionary<uint, byte[]>();

            public BlockDfData(uint nBlockIndex, uint nDfSize, uint nCount)
            {
                BlockIndex = nBlockIndex;
                DfSize = nDfSize;
                Count = nCount;
            }

            /// <summary>
            /// Any sequence number is accepted, whether or not it falls inside this block's range.
            /// </summary>
            public void AddData(uint nSeqID, byte[] data)
            {
                // Assigning through the indexer adds or replaces an entry. SortedDictionary
                // enumerates in ascending order, so records added as 7, 5, 6 come out as 5, 6, 7.
                // The array is stored by reference.
                DicData[nSeqID] = data;
            }
        }
    }
}
