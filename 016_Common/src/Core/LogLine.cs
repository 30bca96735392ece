/*
 * Base for the per-category logs: the constructor points the inherited Log settings at folder
 * LogData\<name> with file name <name> and asks for a flush after every line. WriteLine drops
 * Debug entries, adds a millisecond timestamp and the level text, and writes under the shared
 * write mutex. Any error is swallowed, so logging never throws to the caller.
 */
using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// 自动线的分类日志(产线、MES本地、DPL、火警): 每类一个单实例, 按天写到 LogData\&lt;类&gt;\&lt;类&gt;yyyyMMdd.log,
    /// 行格式与 LogFile 相同
    /// </summary>
    public abstract class LogLine : Log
    {
        protected LogLine(string strName)
        {
            Folder = Path.Combine("LogData", strName);
            LogFileName = strName;
            _flushAtOnce = true;
        }

        public void WriteLine(Leaver leaver, string strMsg)
        {
            if (leaver == Leaver.Debug)
            {
                return;
            }
            string strLogMsg = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}] {1} {2}", DateTime.Now, WorkValueToTypeTable[leaver], strMsg);
            try
            {
                lock (m_WriteMutex)
                {
                    LogCreateFile();
                    LogFileWriter.WriteLine(strLogMsg);
                    if (_flushAtOnce)
                    {
                        LogFileWriter.Flush();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
