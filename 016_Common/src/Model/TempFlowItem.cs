using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 温度跟随的一项: 辅助温度落在 [TempL, TempH] 时按 T 取 Value
    /// </summary>
    public class TempFlowItem
    {
        public enum type
        {
            Current,
            Power,
        }
        public float TempL;
        public float TempH;
        public TempFlowItem.type T;
        public float Value;
        public int AuxID;
        public int DevID;
        public int UnitID;
        public int ChlID;
    }
}
