using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 脉冲工步的一段: 指令值(电流或功率, 基本单位)与持续时间(基本单位)
    /// </summary>
    public class PulseStepItem
    {
        public double Value;
        public int PulseTime;
    }
}
