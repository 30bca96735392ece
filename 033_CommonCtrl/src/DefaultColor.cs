/*
 * Sixteen named colours in a fixed order; with the cyclic use its summary describes, item index 16
 * wraps back to Red at index 0.
 */
using System.Drawing;

namespace CommonCtrl
{
    /// <summary>
    /// 图表(饼图)各项的默认颜色，按项的序号循环取用
    /// </summary>
    public static class DefaultColor
    {
        public static readonly Color[] Colors =
        {
            Color.Red, Color.Green, Color.Blue, Color.Orange, Color.Purple, Color.Cyan, Color.Magenta, Color.Yellow,
            Color.Brown, Color.DeepPink, Color.Teal, Color.Olive, Color.Navy, Color.Maroon, Color.Lime, Color.Gray,
        };
    }
}
