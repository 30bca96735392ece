using System.IO;
using System.Linq;

namespace Common.IoDirFile
{
    /// <summary>
    /// 目录的常用处理
    /// </summary>
    public static class DirComUse
    {
        /// <summary>
        /// 去掉前后空白, 末尾没有 '\' 时补上; 空目录返回 ""
        /// </summary>
        public static string GetDir_LessSR(string strDir)
        {
            string s = (strDir ?? string.Empty).Trim();
            if (s.Length == 0)
            {
                return string.Empty;
            }
            if (!s.EndsWith("\\") && !s.EndsWith("/"))
            {
                s += "\\";
            }
            return s;
        }

        /// <summary>
        /// 目录下 (不含子目录) 符合 searchCnd (如 "*.xml") 的文件, 按文件名排序
        /// </summary>
        public static FileInfo[] GetFiles(string strDir, string searchCnd)
        {
            return new DirectoryInfo(strDir).GetFiles(searchCnd).OrderBy(f => f.Name).ToArray();
        }
    }
}
