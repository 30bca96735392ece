/*
 * Count-input dialog for the number of auxiliary channels per main channel; CountEveryRow just
 * returns the base Value.
 */
using BTS.RigthMenuView;

namespace BTS.ChlMap
{
    /// <summary>
    /// 辅助通道自定义映射: 每个主通道映射几个辅助通道
    /// </summary>
    public class MapAuxCustom : CountInputForm
    {
        public MapAuxCustom()
            : base("每个主通道的辅助通道数", 1, 1024)
        {
        }

        public int CountEveryRow
        {
            get { return Value; }
        }
    }
}
