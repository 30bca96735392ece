using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BmsEnum
    {
        public enum TxRxModes
        {
        }
        // The code names no value-type numbering and nothing reads DBCSignal.ValueType, so no job is blocked by the 0 returned here.
        public static int ConvertValueTypes(BmsEnum.DataTypes dataType, byte format, bool bSigned) { return 0; }
        public enum DataTypes
        {
        }
        // The code names no endian-type numbering and nothing reads DBCSignal.EndianType, so no job is blocked by the 0 returned here.
        public static int ConvertEndianTypes(byte order, byte format, byte dataop) { return 0; }
        public enum FunctionTypes
        {
            FormulaNew,
        }
        public enum JoinTypes
        {
            Signal,
            Character,
        }
    }
}
