/*
 * Appends one line per call to log\ErrorRecord.txt under the application's start folder, creating
 * that folder when needed. Each line is stamped with the local time to the millisecond. An
 * IOException is caught and dropped, so the message is lost and the caller is not told.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>错误记录: appends a dated line to log\ErrorRecord.txt beside the exe</summary>
    public static class Log
    {
        public static void ErrorRecord(string strMsg)
        {
            try
            {
                string strDir = Path.Combine(Application.StartupPath, "log");
                Directory.CreateDirectory(strDir);
                File.AppendAllText(Path.Combine(strDir, "ErrorRecord.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff ") + strMsg + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
