/*
 * Reads and writes single keys in one fixed file and section through IniFile's Documents helpers.
 * On top of that it stores sizes as "width, height" text and parses them back, falling back to the
 * default text when the stored value does not parse.
 */
using System.Drawing;

namespace Common
{
    /// <summary>
    /// 界面自动记住的设置(窗口大小/状态、停靠栏、上次的目录...): 配置目录下 BTSAuto.ini 的 BTSAuto 节
    /// </summary>
    public static class BTSAuto
    {
        private const string File = "BTSAuto.ini";
        private const string Section = "BTSAuto";

        public static string Read(string key, string strDefault, int size = 1024)
        {
            return IniFile.ReadDocuments(File, Section, key, strDefault, size);
        }

        public static int ReadInt(string key, string strDefault)
        {
            return IniFile.ReadDocumentsInt(File, Section, key, strDefault);
        }

        public static bool Write(string key, string value)
        {
            return IniFile.WriteDocuments(File, Section, key, value);
        }

        /// <summary>
        /// 读大小, 存为 "宽, 高"; 没有或格式不对时取默认值, 默认值也不对时为 Size.Empty
        /// </summary>
        public static Size ReadSize(string key, string strDefault)
        {
            Size size;
            // Example: a stored "800, 600" gives 800x600. A stored "800" fails, so the default
            // "1024, 768" is tried; if that fails too, the result is Size.Empty.
            if (TryParseSize(Read(key, strDefault), out size) || TryParseSize(strDefault, out size))
            {
                return size;
            }
            return Size.Empty;
        }

        public static bool WriteSize(string key, Size size)
        {
            return Write(key, string.Format("{0}, {1}", size.Width, size.Height));
        }

        private static bool TryParseSize(string str, out Size size)
        {
            size = Size.Empty;
            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }
            string[] parts = str.Split(',');
            int w, h;
            // Exactly two comma-separated integers, each above zero, with spaces trimmed, so
            // "800,600" parses but "0, 600" and "1,2,3" do not.
            if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out w) || !int.TryParse(parts[1].Trim(), out h) || w <= 0 || h <= 0)
            {
                return false;
            }
            size = new Size(w, h);
            return true;
        }
    }
}
