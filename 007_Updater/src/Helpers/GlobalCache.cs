using System;
using Updater.Models;

namespace Updater.Helpers
{
    /// <summary>
    /// 全局缓存
    /// </summary>
    public static class GlobalCache
    {
        //=====固定参数======
        public static readonly string UpdateCatalog = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_UpdateCatalog");
        public static readonly string BackupCatalog = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_BackupCatalog");
        public static readonly string UnZipCatalog = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_Temp");
        //===================
        public static string AppVersionUrl => $"http://{ServerHost}/api/Update/App";
        public static string DownloadUrl => $"http://{ServerHost}/api/File";

        //==init===
        public static string Language { get; set; }
        /// <summary>
        /// 客户端名字
        /// </summary>
        public static string ClientName { get; set; }
        /// <summary>
        /// 客户端Root路径，
        /// </summary>
        public static string ClientRootDir { get; set; }
        public static string ServerHost { get; set; }
        public static string AppType { get; set; }
        public static string CallExe { get; set; }       
        //==end===
        public static string CurrVersion { get; set; }       

        public static string CurrVersionDate { get; set; }

        public static string BTSSvrName { get; set; }

        public static BTSServerModel BTSServerInfo { get; set; }
    }
}
