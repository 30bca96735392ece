/*
 * Returns the most recently written file in a folder that matches a wildcard pattern, giving its
 * name without the extension.
 */
using System.IO;
using System.Linq;

namespace AutoLine
{
    /// <summary>
    /// 按通配符在目录中找文件
    /// </summary>
    public static class FindFile
    {
        /// <summary>
        /// 目录中与 strPattern (如 "Fixture3_*") 匹配的文件里最近写入的一个, 返回不带扩展名的文件名;
        /// 没有时返回空串
        /// </summary>
        public static string FindOneFile(string strFolder, string strPattern)
        {
            // A blank or missing folder returns an empty string rather than letting DirectoryInfo
            // throw.
            if (string.IsNullOrWhiteSpace(strFolder) || !Directory.Exists(strFolder))
            {
                return string.Empty;
            }
            // Only the top folder is searched. For example, Fixture3_a.csv and a newer
            // Fixture3_b.csv yield "Fixture3_b".
            FileInfo file = new DirectoryInfo(strFolder).GetFiles(strPattern)
                .OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
            return file == null ? string.Empty : Path.GetFileNameWithoutExtension(file.Name);
        }
    }
}
