/*
 * Writes timestamped, level-tagged text lines to a daily log file under a configurable directory
 * and folder, through a singleton created on first use. Each written entry first calls
 * LogCreateFile, which builds the day's path from Dir, Folder, LogFileName and the current date.
 * CreateLog reopens the stream and writer only when that path differs from LogPath, so a new file
 * starts when the date changes. The stream, writer and LogPath are shared state, and the reopen,
 * Flush and each write all take m_WriteMutex around them. A static table maps every level to the
 * text printed in each line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Holds the file handles, path parts and lock that derived loggers share; they call
    /// LogCreateFile before writing so the handles point at today's file.
    /// </summary>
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
        /// <summary>
        /// Full path of the file currently open; CreateLog compares against it to decide whether to
        /// reopen, and it stays empty until the first successful open.
        /// </summary>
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
        /// <summary>
        /// Default folder name, combined under Dir when the path is built.
        /// </summary>
        private string m_strFolder = "LogData";
        /// <summary>
        /// Defaults to the executable's startup directory, so files go to a LogData folder beside
        /// the program unless Dir or Folder is changed.
        /// </summary>
        private string m_strDir = Application.StartupPath;

        /// <summary>
        /// 写日志文件时的互斥量
        /// </summary>
        protected object m_WriteMutex = new Object();

        /// <summary>
        /// Builds today's path and hands it to CreateLog; any exception from building the path or
        /// opening the file is caught and dropped, leaving whatever handles CreateLog had in place.
        /// </summary>
        protected void LogCreateFile()
        {
            // The name is LogFileName followed by the year padded to four digits and the month and
            // day padded to two, plus .log, so month 3 and day 5 appear as 0305 after the year.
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

        /// <summary>
        /// Ensures the directory exists, then, only when the path has changed, swaps the open file
        /// for the new one.
        /// </summary>
        protected void CreateLog(string strLogPath)
        {
            // DirectoryInfo.Create does nothing when the directory already exists, so this can run
            // on every write.
            DirectoryInfo objDir = new DirectoryInfo(Path.GetDirectoryName(strLogPath));
            objDir.Create();
            
            // This test keeps repeated writes on the same day from reopening the file; a new date
            // gives a new path and triggers the switch.
            if (strLogPath != LogPath)
            {
                lock (m_WriteMutex)
                {
                    // The writer is flushed and closed first so its buffered text reaches the old
                    // file before the handles are dropped.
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
                    // OpenOrCreate keeps any existing content, and FileShare.ReadWrite lets other
                    // handles read or write the file while it stays open here.
                    LogFileStream = new FileStream(strLogPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                    // Seeking to the end makes new text append to an existing day's file instead
                    // of overwriting it from the start.
                    LogFileStream.Seek(0, System.IO.SeekOrigin.End);
                    // Encoding.Unicode is UTF-16 little-endian; StreamWriter writes its byte order
                    // mark only when the stream starts at position 0, so a new file gets one and
                    // an appended file does not.
                    LogFileWriter = new StreamWriter(LogFileStream, System.Text.Encoding.Unicode);
                    // Set only after the open succeeds, so if opening throws, the path still
                    // differs and the next write tries again.
                    LogPath = strLogPath;
                }
            }
        }

        /// <summary>
        /// 刷新到文件中去
        /// </summary>
        public void Flush()
        {
            // Taking the write lock keeps a flush from interleaving with a write or a file switch;
            // before any file is opened it returns without doing anything.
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
            // 以下为各模块使用的级别, 依次编号; 文本见 WorkValueToTypeTable
            E = 4,
            /// <summary>
            /// Values run consecutively; every member gets text in WorkValueToTypeTable through the
            /// static constructor, so WriteLine can look up any of them.
            /// </summary>
            ERROR = 5,
            ERR = 6,
            Info = 7,
            X = 8,
            Err = 9,
            BUG = 10,
            PLC = 11,
            MES = 12,
            All = 13,
            INFO = 14,
            error = 15,
            Client = 16,
            Tip = 17,
            System = 18,
            Warn = 19,
            PC = 20,
            Ddd = 21,
            Auto = 22,
            Device = 23,
            Normal = 24,
            Nodifiy = 25,
            Sys = 26,
            Log = 27,
            Before = 28,
            PLUTO = 29,
            Engineering = 30,
            User = 31,
            Echo = 32,
            LataError = 33,
            Mid = 34,
            Technician = 35,
            Main = 36,
            Ftm = 37,
            HIT = 38,
            Low = 39,
            Prompt = 40,
            Send = 41,
            SerItemR = 42,
            SoftWare = 43,
            TIP = 44,
            hit = 45,
            OP = 46,
            info = 47,
            Excp = 48,
            Process = 49,
            TCC = 50,
            LOG_TXT_UI = 51,
            MSG = 52,
            UI = 53,
            CabinetPCMes = 54,
            Debugger = 55,
            Navigator = 56,
            SFC = 57,
            TCU = 58,
            Tester = 59,
            BOTH = 60,
            Cfg = 61,
            FRM = 62,
            Form = 63,
            I = 64,
            Logistics = 65,
            RUN = 66,
            Run = 67,
            SerStep = 68,
            FireAlarmPage = 69,
            LataSuccess = 70,
            Nono = 71,
            SysError = 72,
            DevSql = 73,
            LogTypeBlock = 74,
            Mesage = 75,
            S = 76,
            SUN = 77,
            WARN = 78,
            CtrlSrv = 79,
            Equipment = 80,
            Fail = 81,
            LogTypeMessage = 82,
            SIDE = 83,
            SerItemL = 84,
            main = 85,
            IFactroy = 86,
            Leaver3 = 87,
            MCU = 88,
            Mes = 89,
            My = 90,
            Robot = 91,
            SubSystem = 92,
            Success = 93,
            AutoErr = 94,
            ER = 95,
            Engineer = 96,
            ForeServer = 97,
            LogTypeInformation = 98,
            MESSAGE = 99,
            Me = 100,
            Pass3 = 101,
            W = 102,
            eError = 103,
            Alone = 104,
            AutoLine = 105,
            AutoWorn = 106,
            Command = 107,
            Csharp = 108,
            DB = 109,
            Iii = 110,
            JUPITER = 111,
            LOG_TXT = 112,
            Leaver1 = 113,
            Ordin = 114,
            WARNING = 115,
            com = 116,
            eNormal = 117,
            Data = 118,
            Dispatch = 119,
            Driver = 120,
            Exception = 121,
            Executor = 122,
            GUI = 123,
            Guide = 124,
            HandRun = 125,
            LOG_UI = 126,
            Production = 127,
            Software = 128,
            Top = 129,
            _1 = 130,
            A = 131,
            BACKGROUND = 132,
            C = 133,
            CT = 134,
            Cell = 135,
            Dlg = 136,
            EUP = 137,
            HDLog = 138,
            LOG = 139,
            Leaver2 = 140,
            Local = 141,
            M2AU0 = 142,
            MiniCell = 143,
            N2Line2 = 144,
            Operate = 145,
            OutSys = 146,
            SYSTEM_RECORD_LEAVER = 147,
            _3 = 148,
            Base = 149,
            DeviceLog = 150,
            FATAL = 151,
            HandRun2 = 152,
            History = 153,
            Informative = 154,
            Manual = 155,
            Middle = 156,
            MultiFixture = 157,
            NORMAL = 158,
            PROCESS = 159,
            Pass1 = 160,
            Pass2 = 161,
            Predicta = 162,
            SqlInfoErr = 163,
            TERR = 164,
            WCS = 165,
            // 拉线工程 (013/015) 用的级别
            ALARM = 166,
            A级 = 167,
            C级 = 168,
            严重级 = 169,
            信息 = 170,
            异常 = 171,
            日志级 = 172,
            正常 = 173,
            系统 = 174,
            警告 = 175,
            错误 = 176,
            获取ERP权限 = 177,
            用于定制结果信息处理程序 = 178,
        };

        #endregion

        #region 本地化
        /// <summary>
        /// Read by WriteLine for each line; field initializers run before the static constructor
        /// body, so these four base texts exist when it copies them to the grouped levels.
        /// </summary>
        public static Dictionary<Log.Leaver, string> WorkValueToTypeTable = new Dictionary<Leaver, string>(){
            {Leaver.Debug, "调试"},
            {Leaver.Hit, "提示"},
            {Leaver.Warning, "警告"},
            {Leaver.Error, "错误"},
        };

        /// <summary>
        /// 各模块级别的文本: 错误、警告、提示、调试类的取这四种文本, 其余取级别名
        /// </summary>
        static Log()
        {
            // Error-like levels share the Error text, so for example Leaver.FATAL is printed with
            // the same word as Leaver.Error.
            foreach (Leaver l in new[] { Leaver.E, Leaver.ERROR, Leaver.ERR, Leaver.Err, Leaver.error, Leaver.eError, Leaver.ER, Leaver.SysError,
                Leaver.LataError, Leaver.AutoErr, Leaver.Excp, Leaver.Exception, Leaver.Fail, Leaver.FATAL, Leaver.TERR, Leaver.SqlInfoErr, Leaver.错误, Leaver.异常, Leaver.严重级 })
                WorkValueToTypeTable[l] = WorkValueToTypeTable[Leaver.Error];
            // The warning group, ALARM included, takes the Warning text.
            foreach (Leaver l in new[] { Leaver.Warn, Leaver.WARN, Leaver.W, Leaver.WARNING, Leaver.AutoWorn, Leaver.警告, Leaver.ALARM })
                WorkValueToTypeTable[l] = WorkValueToTypeTable[Leaver.Warning];
            // Informational levels take the Hit text.
            foreach (Leaver l in new[] { Leaver.Info, Leaver.INFO, Leaver.info, Leaver.I, Leaver.Tip, Leaver.TIP, Leaver.HIT, Leaver.hit, Leaver.Prompt,
                Leaver.MSG, Leaver.Mesage, Leaver.MESSAGE, Leaver.Normal, Leaver.NORMAL, Leaver.eNormal, Leaver.Informative, Leaver.LogTypeInformation, Leaver.LogTypeMessage, Leaver.信息, Leaver.正常 })
                WorkValueToTypeTable[l] = WorkValueToTypeTable[Leaver.Hit];
            // These three take the Debug text but are still written, because WriteLine drops only
            // the single value Leaver.Debug.
            foreach (Leaver l in new[] { Leaver.BUG, Leaver.Ddd, Leaver.Debugger })
                WorkValueToTypeTable[l] = WorkValueToTypeTable[Leaver.Debug];
            // Any level not grouped above gets its own member name as text, e.g. Leaver.PLC prints
            // as PLC; the ContainsKey check keeps the grouped texts from being overwritten.
            foreach (Leaver l in Enum.GetValues(typeof(Leaver)))
            {
                if (!WorkValueToTypeTable.ContainsKey(l))
                    WorkValueToTypeTable[l] = l.ToString();
            }
        }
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

    /// <summary>
    /// Concrete logger reached through GetInstance; its static LogHit and LogErr helpers prefix
    /// each message with the calling method.
    /// </summary>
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
            // Default prefix until InitLog sets another, so entries written before InitLog go to a
            // file named Log plus the date.
            LogFileName = "Log";
        }

        /// <summary>
        /// 单实例
        /// </summary>
        /// <returns></returns>
        public static LogFile GetInstance()
        {
            // Created on the first call and returned on every later one.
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
            // Sets the flush mode and prefix, then opens today's file right away rather than
            // waiting for the first write.
            _flushAtOnce = bFlushAtOnce;
            LogFileName = strFileName;
            LogCreateFile();
        }

        /// <summary>
        /// Folder is set before the inner InitLog so the file it opens lies under the new folder;
        /// CreateLog closes any file open under the old path.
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
            // Frame 1 is the method that called LogHit, so a call from MyApp.Worker.Run writes
            // "MyApp.Worker.Run" followed by the message.
            StackFrame frame = new StackTrace().GetFrame(1);

            GetInstance().WriteLine(Leaver.Hit, String.Format("{0}.{1} {2}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name, strMsg));
        }

        public static void LogErr(string strMsg)
        {
            // Same caller prefix as LogHit, written with the Error level text.
            StackFrame frame = new StackTrace().GetFrame(1);

            GetInstance().WriteLine(Leaver.Error, String.Format("{0}.{1} {2}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name, strMsg));
        }

        public static void LogDebug(string strMsg)
        {
        }

        /// <summary>
        /// Drops Leaver.Debug entries, formats the line with the level text from the table, makes
        /// sure today's file is open, and then writes under the lock; any exception is swallowed,
        /// so a failed write loses the entry without notice.
        /// </summary>
        public void WriteLine(Leaver leaver, string strMsg)
        {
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
                // Runs for each entry so the first write after midnight moves to the new day's
                // file.
                LogCreateFile();

                if (leaver != Leaver.Debug)
                {
                    lock (m_WriteMutex)
                    {
                        // If no file was ever opened, the writer is null here; the resulting
                        // exception is caught below and the entry is lost.
                        LogFileWriter.WriteLine(strLogMsg);
                        // Without _flushAtOnce, text stays in the StreamWriter buffer until Flush
                        // is called, the file is switched, or the buffer fills.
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
        /// Writes raw text with no timestamp, level or newline, so callers supply their own line
        /// breaks; otherwise it follows the same open, lock and flush steps as WriteLine.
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
