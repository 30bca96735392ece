/*
 * Gives the last-write time of the entry assembly's file, or of this assembly when there is no
 * entry assembly, formatted as text. Any exception while reading it yields an empty string.
 */
using System;
using System.IO;
using System.Reflection;

namespace Common
{
    /// <summary>
    /// 客户端版本信息: 程序文件的生成时间(显示在版本号后面)
    /// </summary>
    public static class BtsVersion
    {
        /// <summary>
        /// 启动程序(exe)的生成时间 yyyy-MM-dd HH:mm:ss; 取不到时为空
        /// </summary>
        public static string LoadTimeString
        {
            get
            {
                Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                try
                {
                    // An assembly loaded from memory has an empty Location, which makes
                    // GetLastWriteTime throw and ends in the empty result.
                    return File.GetLastWriteTime(asm.Location).ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }
    }
}
