using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// WH_LT 自动线: 工装号 -> 上次的急停状态 (只在急停刚出现时停通道)
        /// </summary>
        private readonly Dictionary<int, bool> WH_LT_Auto_CellBeforeAlarm = new Dictionary<int, bool>();
    }
}
