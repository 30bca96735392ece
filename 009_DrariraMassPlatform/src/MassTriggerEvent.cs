using System;
using System.Collections.Generic;

namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 平台触发事件: 库位 (排/列/层), 通道 (从 1 开始), 触发的表达式名与命令码 (EventCode)
    /// </summary>
    [Serializable]
    public class MassTriggerEvent
    {
        public ushort Row { get; set; }
        public int Col { get; set; }
        public int Tier { get; set; }
        public ushort Channel { get; set; }
        public string ExpressionName { get; set; }
        public List<int> EventCodes { get; set; } = new List<int>();
    }
}
