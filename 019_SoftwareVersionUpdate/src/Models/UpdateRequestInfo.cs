/*
 * Carries one update request: the server host that the version, download and record URLs are built
 * from, working folders under RootDir, and client and server names and versions. The static
 * helpers read versions from outside: GetBTSServerVersion follows a Windows service's registry
 * entry to its executable, GetServerVersionDateTime turns a product version into a date, and the
 * client helpers parse the client's window title for a date and a start mode. GetBTSServerInfo
 * combines the server helpers and stores the outcome in ServerInfo.
 */
using Common;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Common.Resource;
using Microsoft.Win32;
using static Common.SystemSet;

namespace SoftwareVersionUpdate.Models
{
    public class UpdateRequestInfo
    {
        /// <summary>
        /// Defaults to the running program's base folder. The update, backup and temporary folders
        /// are all built under it, so setting RootDir moves all three.
        /// </summary>
        private string _rootDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// 当前exe目录
        /// </summary>
        public string RootDir
        {
            get => _rootDir;
            set => _rootDir = value;
        }

        /// <summary>
        /// 更新请求地址
        /// </summary>
        public string AppVersionUrl => $"http://{ServerHost}/api/Update/App";

        /// <summary>
        /// 下载地址
        /// </summary>
        public string DownloadUrl => $"http://{ServerHost}/api/File";

        /// <summary>
        /// 请求地址
        /// </summary>
        public string RecordUrl => $"http://{ServerHost}/api/Update/UpdateRecord";

        /// <summary>
        /// 更新目录名称
        /// </summary>
        public string UpdateCatalog => Path.Combine(RootDir, "_UpdateCatalog");

        /// <summary>
        /// 备份目录名称
        /// </summary>
        public string BackupCatalog => Path.Combine(RootDir, "_BackupCatalog");

        /// <summary>
        /// 压缩文件解压目录名称
        /// </summary>
        public string UnZipCatalog => Path.Combine(RootDir, "_Temp");

        private SysConfigParam.Language_Tpye _language;
        /// <summary>
        /// 语言类型
        /// </summary>
        public SysConfigParam.Language_Tpye Language
        {
            get => _language;
            set => _language = value;
        }

        /// <summary>
        ///客户端主程序名称 
        /// </summary>
        private string _clientName = string.Empty;
        public string ClientName
        {
            get => _clientName;
            set => _clientName = value;
        }

        private string _clientRootDir = string.Empty;

        public string ClientRootDir
        {
            get => _clientRootDir;
            set => _clientRootDir = value;
        }

        private string _serverHost = string.Empty;
        /// <summary>
        /// 远程服务器
        /// </summary>
        public string ServerHost
        {
            get => _serverHost;
            set => _serverHost = value;
        }

        /// <summary>
        /// 升级程序类型(后面用作BTS端区分，保留为0)
        /// </summary>
        private AppVersionType _appType;
        public AppVersionType AppType
        {
            get => _appType;
            set => _appType = value;
        }

        private string _callExe = string.Empty;
        /// <summary>
        /// 更新后执行程序
        /// </summary>
        public string CallExe
        {
            get => _callExe;
            set => _callExe = value;
        }

        /// <summary>
        /// 当前版本号
        /// </summary>
        private string _currVersion = string.Empty;

        public string CurrVersion
        {
            get => _currVersion;
            set => _currVersion = value;
        }



        /// <summary>
        /// 服务器版本日期
        /// </summary>
        private DateTime _currVersionDate = DateTime.Now;
        public DateTime CurrVersionDate
        {
            get => _currVersionDate;
            set => _currVersionDate = value;
        }


        private string _svrName = string.Empty;

        /// <summary>
        /// BTSServer服务名称
        /// </summary>
        public string SvrName
        {
            get => _svrName;
            set => _svrName = value;
        }

        private BTSServerModel _serverInfo;

        /// <summary>
        /// BTS服务器信息
        /// </summary>
        public BTSServerModel ServerInfo
        {
            get => _serverInfo;
            set => _serverInfo = value;
        }


        private string _userID = string.Empty;

        public string UserID
        {
            get => _userID;
            set => _userID = value;
        }

        /// <summary>
        /// BTSClient 是否从进程获取
        /// </summary>
        private bool _clientFromProcess;

        public bool ClientFromProcess
        {
            get => _clientFromProcess;
            set => _clientFromProcess = value;
        }

        /// <summary>
        /// Both constructors set ClientFromProcess to false, and this one keeps the base-folder
        /// default for RootDir.
        /// </summary>
        public UpdateRequestInfo()
        {
            _clientFromProcess = false;
        }

        public UpdateRequestInfo(string strRootDir)
        {
            _rootDir = strRootDir;
            _clientFromProcess = false;
        }

        /// <summary>
        /// 获取 BTS Server 端信息
        /// </summary>
        public bool GetBTSServerInfo()
        {
            try
            {
                // ServerInfo is cleared first, so it is null after any false return. An empty
                // SvrName returns false without logging.
                _serverInfo = null;
                if (string.IsNullOrEmpty(_svrName))
                {
                    return false;
                }
                var versionInfo = GetBTSServerVersion(_svrName);
                if (versionInfo == null)
                {
                    LogFile.LogErr("获取BTS服务器失败");
                    return false;
                }
                string dir = Path.GetDirectoryName(versionInfo.FileName);
                AppVersionType type;
                // A file version starting with 8 selects BTSServerCS, and anything else selects
                // BTSServerCPP. A null FileVersion throws here and ends in the catch.
                if (versionInfo.FileVersion.StartsWith("8"))
                {
                    type = AppVersionType.BTSServerCS;
                }
                else
                {
                    type = AppVersionType.BTSServerCPP;
                }
                // The parse result is ignored, so a product version that holds no valid date
                // leaves VersionDate at DateTime.MinValue. One with fewer than four dot-separated
                // parts throws, and the method returns false.
                GetServerVersionDateTime(versionInfo.ProductVersion, out DateTime dtVersionDate);
                BTSServerModel model = new BTSServerModel()
                {
                    ServiceName = _svrName,
                    RootDir = dir,
                    Version = versionInfo.FileVersion,
                    VersionDate = dtVersionDate,
                    ServiceType = type
                };
                _serverInfo = model;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"查找BTSServer服务异常:{ex}");
                return false;
            }
        }

        /// <summary>
        /// 获得服务器版本相关时间
        /// </summary>
        public static string GetServerVersionDateStr(string str)
        {
            // Builds yyyy.MM.dd text from the third and fourth dot-separated parts. a.b.YYYY.MDD
            // is padded to YYYY.0M.DD, and a.b.YYYY.MMDD becomes YYYY.MM.DD. Fewer than four parts
            // throw IndexOutOfRangeException.
            var Vers = str.Split('.');
            string year;
            string month;
            year = Vers[2];
            month = Vers[3];
            if (month.Length == 3)
            {
                month = month.Insert(0, "0");
            }
            month = month.Insert(2, ".");
            return year + "." + month;
        }

        /// <summary>
        /// 获得服务器版本相关时间
        /// </summary>
        public static bool GetServerVersionDateTime(string str, out DateTime dt)
        {
            dt = DateTime.MinValue;
            string dtStr = GetServerVersionDateStr(str);
            if (string.IsNullOrWhiteSpace(dtStr))
            {
                return false;
            }
            return DateTime.TryParseExact(dtStr, "yyyy.MM.dd",
                null, DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// 获得软件日期信息
        /// </summary>
        public static string GetClientVersionDateStr(string strProcessMainWindowTitle)
        {
            if (string.IsNullOrWhiteSpace(strProcessMainWindowTitle))
            {
                return string.Empty;
            }
            // Returns the text between the first ( and the first ) of the title, so Name
            // (YYYY.MM.DD) yields YYYY.MM.DD. If either bracket is missing, it returns an empty
            // string.
            var nStart = strProcessMainWindowTitle.IndexOf("(");
            if (nStart == -1)
            {
                return string.Empty;
            }
            var nEnd = strProcessMainWindowTitle.IndexOf(")");
            if (nEnd == -1)
            {
                return string.Empty;
            }
            return strProcessMainWindowTitle.Substring(nStart + 1, nEnd - nStart - 1);
        }

        /// <summary>
        /// 获得软件日期
        /// </summary>
        public static bool GetClientVersionDateTime(string strProcessMainWindowTitle, out DateTime dt)
        {
            dt = DateTime.MinValue;
            string str = GetClientVersionDateStr(strProcessMainWindowTitle);
            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }
            // The text must match yyyy.MM.dd exactly under the current culture. Any other layout
            // returns false with dt set to MinValue.
            return DateTime.TryParseExact(str, "yyyy.MM.dd",
                null, DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// 获得当前模式
        /// </summary>
        public static StartMode GetClientStartMode(string strProcessMainWindowTitle)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(strProcessMainWindowTitle))
                {
                    return StartMode.CHECKMODE;
                }
                // Takes the text after (R3) up to the next ( or the end of the title, trimmed, so
                // Name (R3) Mode (x) yields Mode. This text is compared with Text() for each
                // StartMode from COMPRESSINGMODE up to but not including TIMEDEFENSEMODE. An empty
                // title, a missing marker, empty text, no match or an exception all give
                // CHECKMODE.
                var retStr = "(R3)";
                var nStart = strProcessMainWindowTitle.IndexOf(retStr);
                if (nStart == -1)
                {
                    return StartMode.CHECKMODE;
                }
                var nEnd = strProcessMainWindowTitle.IndexOf("(", nStart + retStr.Length);
                string str = string.Empty;
                if (nEnd == -1)
                {
                    str = strProcessMainWindowTitle.Substring(nStart + retStr.Length).Trim();
                }
                else
                {
                    str = strProcessMainWindowTitle.Substring(nStart + retStr.Length, nEnd - nStart - retStr.Length).Trim();
                }
                if (string.IsNullOrWhiteSpace(str))
                {
                    return StartMode.CHECKMODE;
                }

                for (int i = (int)StartMode.COMPRESSINGMODE; i < (int)StartMode.TIMEDEFENSEMODE; i++)
                {
                    if (str.Equals(Text((StartMode)i)))
                    {
                        return (StartMode)i;
                    }
                }
                return StartMode.CHECKMODE;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{strProcessMainWindowTitle}获取BTS客户端启动模式异常:{ex.ToString()}");
                return StartMode.CHECKMODE;
            }
        }

        /// <summary>
        /// 获取BTS服务器系统数据
        /// </summary>
        public static FileVersionInfo GetBTSServerVersion(string serviceName)
        {
            // Reads ImagePath from the service's key under HKEY_LOCAL_MACHINE and strips quotation
            // marks before reading that file's version. A missing key or value returns null.
            string keyVal = @"SYSTEM\CurrentControlSet\Services\" + serviceName;
            var rkey = Registry.LocalMachine.OpenSubKey(keyVal);
            var strPath = rkey?.GetValue("ImagePath")?.ToString();
            if (string.IsNullOrEmpty(strPath))
            {
                return null;
            }
            strPath = strPath.Replace("\"", string.Empty);
            return FileVersionInfo.GetVersionInfo(strPath);
        }
    }
}
