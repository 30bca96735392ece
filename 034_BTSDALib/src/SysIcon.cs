using System;
using System.Drawing;
using System.IO;

namespace BTSDALib
{
    /// <summary>
    /// 文件图标
    /// </summary>
    public static class SysIcon
    {
        /// <summary>
        /// 文件关联的图标; bLarge 为 false 时缩成 16x16. 取不到时返回 null
        /// </summary>
        public static Icon GetFileIcon(string strFilePath, bool bLarge)
        {
            if (!File.Exists(strFilePath))
            {
                return null;
            }
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(strFilePath);
                if (icon == null || bLarge)
                {
                    return icon;
                }
                return new Icon(icon, new Size(16, 16));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
