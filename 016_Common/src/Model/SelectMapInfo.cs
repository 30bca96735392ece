/*
 * Holds the drag state of the channel-map window between mouse events. Clear resets every property
 * to its start value: -1 for the row, and null for the node and both cursors. This way the next
 * drag begins with no leftover state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 通道映射窗口的拖拽状态: 按下的节点、行、位置及可放/不可放时的光标
    /// </summary>
    public class SelectMapInfo
    {
        public MapNodeChl CurrentChlNode { get; set; }

        /// <summary>
        /// -1 means no row is selected. Clear sets it back to this value.
        /// </summary>
        public int RowIndex { get; set; } = -1;

        public Point MouseDownPoint { get; set; }

        public Cursor SelectCursor { get; set; }

        public Cursor NoCursor { get; set; }

        /// <summary>
        /// 拖拽结束
        /// </summary>
        public void Clear()
        {
            CurrentChlNode = null;
            RowIndex = -1;
            MouseDownPoint = Point.Empty;
            SelectCursor = null;
            NoCursor = null;
        }
    }
}
