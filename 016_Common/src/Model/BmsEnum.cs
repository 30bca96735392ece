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
        public static int ConvertValueTypes(BmsEnum.DataTypes p0, byte p1, bool p2) { return default(int); } // TODO: behaviour not shown by the callers
        public enum DataTypes
        {
        }
        public static int ConvertEndianTypes(byte p0, byte p1, byte p2) { return default(int); } // TODO: behaviour not shown by the callers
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
