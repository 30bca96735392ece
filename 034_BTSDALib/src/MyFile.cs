using System.IO;

namespace BTSDALib
{
    /// <summary>
    /// 文件工具
    /// </summary>
    public static class MyFile
    {
        /// <summary>
        /// 文件长度(字节); 文件不存在或读不到时为0
        /// </summary>
        public static long GetFileLength(string strPath)
        {
            try
            {
                return File.Exists(strPath) ? new FileInfo(strPath).Length : 0;
            }
            catch (IOException)
            {
                return 0;
            }
        }
    }
}
