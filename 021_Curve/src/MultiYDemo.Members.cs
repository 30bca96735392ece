/*
 * Label title visibility has no field of its own; it reads and writes the pane legend's IsVisible
 * directly.
 */
namespace Curve
{
    public partial class MultiYDemo
    {
        /// <summary>曲线名称的图例(标签标题)是否显示</summary>
        public bool IsShowLabelTitle
        {
            get { return GraphPane.Legend.IsVisible; }
            set { GraphPane.Legend.IsVisible = value; }
        }
    }
}
