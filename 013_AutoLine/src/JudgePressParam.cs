using System;

namespace AutoLine
{
    /// <summary>
    /// 工装压力判断状态: 首次压力不达标的时间 (bFirstVaild 为 true 时 FirstTime 有效), 用于判断不达标是否超时
    /// </summary>
    [Serializable]
    public class JudgePressParam
    {
        public bool bFirstVaild { get; set; }
        public DateTime FirstTime { get; set; }
    }
}
