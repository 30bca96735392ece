/*
 * Holds one static PrivateFontCollection, created at type initialization and shared by every
 * caller that adds or reads fonts.
 */
using System.Drawing.Text;

namespace Common
{
    /// <summary>
    /// 图标字体(通道格上的锁定图案等按字符画出). 字体文件不在本代码中, 集合里没有字体时调用方不画图案
    /// </summary>
    public static class FontImages
    {
        public static PrivateFontCollection FontCollection { get; } = new PrivateFontCollection();
    }
}
