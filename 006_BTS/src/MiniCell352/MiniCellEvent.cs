using System;

namespace BTS.MiniCell352
{
    /// <summary>
    /// MiniCell 的 SelectedFix/SelectedDev 事件参数: Value 为所选的夹具号或设备号
    /// </summary>
    public class MiniCellEvent : EventArgs
    {
        public int Value { get; private set; }

        public MiniCellEvent(int value)
        {
            Value = value;
        }
    }
}
