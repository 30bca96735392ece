namespace Common.IoDirFile
{
    /// <summary>
    /// 文件名的常用处理
    /// </summary>
    public static class FileComUse
    {
        /// <summary>
        /// 去掉扩展名后按 separator 分段, 取第 nIndex 段 (从 0 起); 段数不够时返回 ""
        /// </summary>
        public static string FileNameSplit(string strFileName, int nIndex, char separator)
        {
            string[] parts = System.IO.Path.GetFileNameWithoutExtension(strFileName ?? string.Empty).Split(separator);
            return nIndex >= 0 && nIndex < parts.Length ? parts[nIndex] : string.Empty;
        }
    }
}
