using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    public abstract class Log
    {
        #region 基类定义
        private FileStream m_logFileStream = null;
        private StreamWriter m_LogFileWriter = null;

        /// <summary>
        /// 每个条目写完后Flush
        /// </summary>
        protected bool _flushAtOnce = false;

        protected FileStream LogFileStream
        {
            get { return m_logFileStream; }
            set { m_logFileStream = value; }
        }
        protected StreamWriter LogFileWriter
        {
            get { return m_LogFileWriter; }
            set { m_LogFileWriter = value; }
        }
        protected string LogPath
        {
            get { return m_strLogPath; }
            set { m_strLogPath = value; }
        }
        public string LogFileName
        {
            get { return m_strLogFileName; }
            set { m_strLogFileName = value; }
        }
        public string Folder
        {
            get { return m_strFolder; }
            set { m_strFolder = value; }
        }
        public string Dir
        {
            get { return m_strDir; }
            set { m_strDir = value; }
        }

        private string m_strLogPath = "";
        private string m_strLogFileName = "";        
        private string m_strFolder = "LogData";
        private string m_strDir = Application.StartupPath;

        /// <summary>
        /// 写日志文件时的互斥量
        /// </summary>
        protected object m_WriteMutex = new Object();

        /// <summary>
        /// Any failure while building the path or opening the file is swallowed, so the previous
        /// writer, or none, stays in use.
        /// </summary>
        protected void LogCreateFile()
        {
            try
            {
                //创建一个新文件
                string strLogPath = Path.Combine(Path.Combine(m_strDir, m_strFolder),
                string.Format("{0}{1:D4}{2:D2}{3:D2}.log", m_strLogFileName, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));
                CreateLog(strLogPath);
            }
            catch(Exception)
            {
            }
        }

        protected void CreateLog(string strLogPath)
        {
            DirectoryInfo objDir = new DirectoryInfo(Path.GetDirectoryName(strLogPath));
            objDir.Create();
            
            // Comparing against the current path means a new file is opened only when the date,
            // folder or name changes, so most writes reuse the open stream. A change after
            // midnight closes yesterday's file and starts a new one.
            if (strLogPath != LogPath)
            {
                lock (m_WriteMutex)
                {
                    // The writer is flushed and closed before the stream so that buffered text
                    // reaches the old file before its handle is released.
                    if (LogFileWriter != null)
                    {
                        LogFileWriter.Flush();
                        LogFileWriter.Close();
                        LogFileWriter = null;
                    }
                    if (LogFileStream != null)
                    {
                        LogFileStream.Close();
                        LogFileStream = null;
                    }
                    LogPath = strLogPath;
                    // OpenOrCreate followed by a seek to the end appends to an existing file for
                    // the same day instead of overwriting it. FileShare.ReadWrite lets other
                    // processes read the file while it is held open.
                    LogFileStream = new FileStream(LogPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                    LogFileStream.Seek(0, System.IO.SeekOrigin.End);
                    // Entries are written as UTF-16 (Encoding.Unicode), so readers of the file
                    // must use the same encoding.
                    LogFileWriter = new StreamWriter(LogFileStream, System.Text.Encoding.Unicode);
                }
            }
        }

        /// <summary>
        /// 刷新到文件中去
        /// </summary>
        public void Flush()
        {
            lock (m_WriteMutex)
            {
                StreamWriter fp = LogFileWriter;
                if (fp == null) return;
                fp.Flush();
            }
        }

        
        #endregion

        #region 日志级别

        /// <summary>
        /// 日志级别
        /// </summary>
        public enum Leaver
        {
            /// <summary>
            /// 调试信息
            /// </summary>
            Debug = 0,
            /// <summary>
            /// 提示
            /// </summary>
            Hit = 1,
            /// <summary>
            /// 警告
            /// </summary>
            Warning = 2,
            /// <summary>
            /// 错误
            /// </summary>
            Error = 3,
        };

        #endregion

        #region 本地化
        public static Dictionary<Log.Leaver, string> WorkValueToTypeTable = new Dictionary<Leaver, string>(){
            {Leaver.Debug, "调试"},
            {Leaver.Hit, "提示"},
            {Leaver.Warning, "警告"},
            {Leaver.Error, "错误"},
        };
        #endregion

        #region 成员

        string m_strLogMesFileName = "";

        /// <summary>
        /// 日志文件名
        /// </summary>
        public string LogMesFileName
        {
            get { return m_strLogMesFileName; }
            set { m_strLogMesFileName = value; }
        }
        #endregion


    }

    public class LogFile : Log
    {
        /// <summary>
        /// 全局单实例
        /// 用于写入主控程序日志
        /// </summary>
        private static LogFile objInstance = null;

        /// <summary>
        /// 单实例
        /// </summary>
        private LogFile()
        {
            LogFileName = "Log";
        }

        /// <summary>
        /// 单实例
        /// </summary>
        /// <returns></returns>
        public static LogFile GetInstance()
        {
            // Creating the instance is not locked, so two threads calling this for the first time
            // at the same moment could each create one.
            if (objInstance == null)
            {
                objInstance = new LogFile();
            }
            return objInstance;
        }

        /// <summary>
        /// 主日志
        /// </summary>
        /// <param name="strFileName"></param>
        public void InitLog(string strFileName, bool bFlushAtOnce = false)
        {
            _flushAtOnce = bFlushAtOnce;
            LogFileName = strFileName;
            LogCreateFile();
        }

        /// <summary>
        /// Folder must be set before the other overload runs, because that overload builds the path
        /// from it straight away.
        /// </summary>
        public void InitLog(string strFolder,  string strFileName, bool bFlushAtOnce = false)
        {
            _flushAtOnce = bFlushAtOnce;
            Folder = strFolder;
            InitLog(strFileName, bFlushAtOnce);
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="strMsg"></param>
        public static void LogHit(string strMsg)
        {
            // Frame 1 is the method that called LogHit, which is used to tag the entry with
            // Type.Method. Inlining can change which frame this is.
            StackFrame frame = new StackTrace().GetFrame(1);

            GetInstance().WriteLine(Leaver.Hit, String.Format("{0}.{1} {2}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name, strMsg));
        }

        public static void LogErr(string strMsg)
        {
            StackFrame frame = new StackTrace().GetFrame(1);

            GetInstance().WriteLine(Leaver.Error, String.Format("{0}.{1} {2}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name, strMsg));
        }

        public static void LogDebug(string strMsg)
        {
        }

        public void WriteLine(Leaver leaver, string strMsg)
        {
            // Debug entries are dropped here before any formatting or file access.
            if (leaver == Leaver.Debug)
            {
                return;
            }

            //[年-月-日 时：分：秒：毫秒] 类型（调试，提示，警告，错误）信息
            string strLogMsg = String.Format("[{0}-{1:00}-{2:00} {3:D2}:{4:D2}:{5:D2}.{6:D3}] {7} {8}", 
                DateTime.Now.Year,DateTime.Now.Month, DateTime.Now.Day
                , DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond
                , WorkValueToTypeTable[leaver]
                , strMsg);
            
            try
            {
                // This runs on every entry so that the log rolls over to a new daily file without
                // a restart. If no file could ever be opened, LogFileWriter is null and the
                // exception is swallowed, so the entry is lost silently.
                LogCreateFile();

                if (leaver != Leaver.Debug)
                {
                    lock (m_WriteMutex)
                    {
                        LogFileWriter.WriteLine(strLogMsg);
                        // When _flushAtOnce is off, entries stay buffered until Flush is called or
                        // the file is switched, and can be lost if the process ends abruptly.
                        if (_flushAtOnce)
                        {
                            LogFileWriter.Flush();
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
            }
        }

        /// <summary>
        /// Writes the text with no timestamp, level or line break, and it does not filter by level.
        /// </summary>
        public void Write(string strMsg)
        {
            try
            {
                LogCreateFile();
                lock (m_WriteMutex)
                {
                    LogFileWriter.Write(strMsg);

                    if (_flushAtOnce)
                    {
                        LogFileWriter.Flush();
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
            }
        }
    }
}
