/*
 * Packs the auxiliary channel number, auxiliary type, data kind and type number into one 64-bit
 * key, and extracts each field again. Each getter masks to its field's width, so it reverses
 * GetKey. The log key sets only the data-kind byte, to 1. The bus-signal key fixes the type field
 * at 0xFFFF and leaves the data kind 0, so nAuxID 7 gives 0xFFFF0007.
 */
namespace Common.Ndc
{
    /// <summary>
    /// 测试数据文件里各类数据的键: 0为主数据, 日志等其它数据各有一个非0的键
    /// </summary>
    public static class AuxKey
    {
        /// <summary>日志数据的键</summary>
        public static long GetLogKey()
        {
            return 1L << 32;
        }

        // 键的位: 0-15 辅助通道号, 16-31 辅助类型, 32-39 数据种类(NDC_DATA_TYPE), 40-47 类型号(表格时的列/行)

        /// <summary>总线信号(DBC/SMBUS)数据的键: 辅助类型 0xFFFF 加信号的辅助通道号</summary>
        public static long GetDBCKey(long nAuxID)
        {
            return (0xFFFFL << 16) | (nAuxID & 0xFFFF);
        }

        /// <summary>由辅助通道号、辅助类型、类型号与数据种类组成键(位的排列见上)</summary>
        public static long GetKey(int nAuxID, int nAuxType, int nTypeID, NdcDefine.NDC_DATA_TYPE dataType)
        {
            // Inputs are masked before shifting, so oversize values wrap: nAuxID 0x10005 stores 5.
            // Example: GetKey(3, 0x12, 2, data kind with value 5) = 0x0000020500120003.
            return ((long)(nTypeID & 0xFF) << 40) | (((long)dataType & 0xFF) << 32) | ((long)(nAuxType & 0xFFFF) << 16) | (long)(nAuxID & 0xFFFF);
        }

        /// <summary>键中的辅助通道号</summary>
        public static int GetAuxID(long key)
        {
            return (int)(key & 0xFFFF);
        }

        /// <summary>键中的辅助类型(下位机的类型号)</summary>
        public static int GetAuxType(long key)
        {
            return (int)((key >> 16) & 0xFFFF);
        }

        /// <summary>键中的数据种类</summary>
        public static NdcDefine.NDC_DATA_TYPE GetNdcDataType(long key)
        {
            return (NdcDefine.NDC_DATA_TYPE)((key >> 32) & 0xFF);
        }

        /// <summary>键中的类型号</summary>
        public static int GetAuxTypeID(long key)
        {
            return (int)((key >> 40) & 0xFF);
        }
    }
}
