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
        // The code names no value-type numbering and nothing reads DBCSignal.ValueType, so it returns 0; blocks: nothing.
        public static int ConvertValueTypes(BmsEnum.DataTypes dataType, byte format, bool bSigned) { return 0; }
        public enum DataTypes
        {
        }
        // The code names no endian-type numbering and nothing reads DBCSignal.EndianType, so it returns 0; blocks: nothing.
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
