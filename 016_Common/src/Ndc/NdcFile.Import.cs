/*
 * Members for tools that inspect and import files. MainFileDataFlag reads only the header of
 * FilePathMain, through its own stream, and classifies the file without changing this instance.
 * OpenMainNdc and OpenSingleAux open through the shared Open and OpenFile paths, and ErrCode keeps
 * the cause of the last failure. The remaining accessors read interval fields, time parts and
 * single-precision values from the current record.
 */
using System;
using System.IO;

namespace Common.Ndc
{
    /// <summary>
    /// NDC 导入工具(005 NdcToMysqlWnd)读文件用的成员: 文件的种类、强制打开、单个辅助通道文件、区间字段与单精度值
    /// </summary>
    public partial class NdcFile
    {
        /// <summary>打开失败的原因</summary>
        public enum NdcErr
        {
            /// <summary>
            /// Zero means the last open succeeded.
            /// </summary>
            OK = 0,
            FileNotFound,
            BadHead,
            IOError,
            NoAux,
        }

        /// <summary>最近一次打开的结果</summary>
        public NdcErr ErrCode { get; private set; }

        /// <summary>打开时遇到未定义的列种类是否写日志</summary>
        public bool LogUndefineTypeWhenLoadMain { get; set; } = true;

        /// <summary>
        /// FilePathMain 的文件头所示的数据种类: 主数据文件(NDC1/NDC2)为 CALC, 日志文件(NDCL)为 LOG, 其余(读不到、头不对)为 NONE.
        /// 本格式的辅助通道、区间数据都在主数据文件里, 没有单独的文件
        /// </summary>
        public NdcDefine.NdcFlag MainFileDataFlag
        {
            get
            {
                try
                {
                    byte[] head = new byte[HEAD_LEN];
                    // FileShare.ReadWrite lets the header be read while another process still has
                    // the file open for writing.
                    using (FileStream fs = new FileStream(FilePathMain, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // A read that returns fewer than HEAD_LEN bytes is reported as NONE.
                        if (fs.Read(head, 0, HEAD_LEN) != HEAD_LEN)
                        {
                            return NdcDefine.NdcFlag.NONE;
                        }
                    }
                    // The data-file header is tested before the log header.
                    return IsMagic(head) ? NdcDefine.NdcFlag.CALC : (IsLogMagic(head) ? NdcDefine.NdcFlag.LOG : NdcDefine.NdcFlag.NONE);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
                {
                    // Only I/O, access and argument errors, such as an empty path, end here; any
                    // other exception propagates.
                    return NdcDefine.NdcFlag.NONE;
                }
            }
        }

        /// <summary>文件头损坏时按给定版本强制打开主数据: 本格式各版本的记录相同, 按 NDC1 的记录长度读</summary>
        public bool OpenMainNdc(NdcDefine.NdcVer ver)
        {
            return Open(true, false, true);
        }

        /// <summary>单个辅助通道的数据文件</summary>
        public string SingleAuxFilePath { get; set; } = string.Empty;

        /// <summary>打开单个辅助通道的数据文件: 本格式即带辅助通道列的主数据文件; 没有辅助通道时失败(ErrCode 为 NoAux)</summary>
        public bool OpenSingleAux()
        {
            // This replaces FilePathMain, so later calls work on the aux file.
            FilePathMain = SingleAuxFilePath;
            if (!OpenFile(true))
            {
                return false;
            }
            // The file is closed again, so a failed NoAux open leaves nothing open.
            if (GetAuxCount() == 0)
            {
                CloseFile();
                ErrCode = NdcErr.NoAux;
                return false;
            }
            return true;
        }

        /// <summary>第 nSeqID 条记录所在数据块的种类: 主数据文件里有这条记录时为 CALC, 否则为 NONE</summary>
        public ushort GetNdcFlag(uint nSeqID)
        {
            // A log file reports NONE for every sequence number, as does a record that cannot be
            // read.
            return (ushort)(!_isLog && ReadRecord(nSeqID) != null ? NdcDefine.NdcFlag.CALC : NdcDefine.NdcFlag.NONE);
        }

        /// <summary>第 nIndex 个辅助通道的辅助通道号</summary>
        public int GetAuxID(int nIndex)
        {
            // nIndex selects the aux key through GetAuxKey, and the channel number is then taken
            // from that key.
            return AuxKey.GetAuxID(GetAuxKey(nIndex));
        }

        /// <summary>
        /// 从辅助通道文件名(如 zero_1_2_0_100_1_3_8_0: 第7~9段为辅助通道号、辅助类型、类型号; 第7段为 Free 时后移一段)取辅助通道信息
        /// </summary>
        public bool ParseAuxFromFileName(string strName, ref int nAuxID, ref int nAuxType, ref int nTypeID)
        {
            string[] ss = (strName ?? string.Empty).Split('_');
            // The word "free" is matched case-insensitively. Example: zero_1_2_0_100_1_3_8_0 has
            // "3" at index 6, so the channel is 3, the type 8 and the type number 0.
            int first = ss.Length > 6 && ss[6].ToLower() == "free" ? 7 : 6;
            int auxID, auxType, typeID;
            // On too few parts or a non-integer part, the ref arguments are left unchanged.
            if (ss.Length < first + 3 || !int.TryParse(ss[first], out auxID) || !int.TryParse(ss[first + 1], out auxType) || !int.TryParse(ss[first + 2], out typeID))
            {
                return false;
            }
            nAuxID = auxID;
            nAuxType = auxType;
            nTypeID = typeID;
            return true;
        }

        /// <summary>当前辅助通道记录的数据标志(AuxDataFlag 的值); 主数据为0</summary>
        public byte DataFlag()
        {
            // A current key of 0 means main data, so the flag is 0.
            return _currKey == 0 ? (byte)0 : (byte)AuxDataFlag(_currKey);
        }

        // 区间字段(见 NdcFile.Writer), 文件没有时为0
        public uint WorkType() { return (uint)FieldValue(FIELD_WORK_TYPE); }
        /// <summary>
        /// The field is stored as a double, and the cast truncates any fraction.
        /// </summary>
        public uint RunIndex() { return (uint)FieldValue(FIELD_RUN_INDEX); }
        /// <summary>记录间隔, ms</summary>
        public uint TimeInterval() { return (uint)FieldValue(FIELD_TIME_INTERVAL); }
        /// <summary>内阻(日志文件的记录带)</summary>
        public int IR() { return (int)FieldValue(FIELD_IR); }

        /// <summary>记录时间的毫秒部分</summary>
        public int ATimeMs() { return ATime().Millisecond; }

        // 基本单位的单精度值
        public float CCapF() { return (float)CCap(); }
        public float DCapF() { return (float)DCap(); }
        public float CEngF() { return (float)CEng(); }
        public float DEngF() { return (float)DEng(); }
    }
}
