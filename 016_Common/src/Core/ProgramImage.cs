using System.Drawing;

namespace Common
{
    /// <summary>
    /// 程序的图标和图片: 各程序在Main里设置, 窗体和托盘图标取用
    /// </summary>
    public static class ProgramImage
    {
        public static Icon Icon { get; set; }

        public static Image Image { get; set; }
    }
}
