/*
 * Starts the updater: positional command-line arguments are copied into GlobalCache, the installed
 * BTSServer Windows service is located through its registry entry and file version, the thread
 * culture and string resources are switched to the requested language, an optional skin replaces
 * the app's merged colour dictionary, and then MainWindow is shown. Any exception during startup
 * is logged and no window is shown.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using Updater.Helpers;
using Updater.Models;
using Updater.Resources;

namespace Updater
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        readonly static ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                base.OnStartup(e);
                // Six arguments are required, in this order: app type, current version date,
                // server host, calling executable path, BTSServer service name and language. A
                // seventh argument, the skin, is optional. With fewer than six, only the language
                // and server host get defaults.
                if (e.Args != null && e.Args.Length >= 6)
                {
                    Log.Info("Args:" + string.Join("|", e.Args));
                    GlobalCache.AppType = e.Args[0];
                    GlobalCache.CurrVersionDate = e.Args[1];
                    GlobalCache.ServerHost = e.Args[2];
                    GlobalCache.CallExe = e.Args[3];
                    GlobalCache.BTSSvrName = e.Args[4];

                    // Both values come from the calling executable path, e.g. C:\App\Client.exe
                    // gives root dir C:\App and client name Client.
                    GlobalCache.ClientRootDir = Path.GetDirectoryName(GlobalCache.CallExe);
                    GlobalCache.ClientName = Path.GetFileNameWithoutExtension(GlobalCache.CallExe);
                    // Null when the service name is empty, when the service is not registered, or
                    // when the lookup throws.
                    GlobalCache.BTSServerInfo = GetBTSServerInfo(GlobalCache.BTSSvrName);
                    // Stored lowercased as given, even when RefreshLanguage falls back to zh-CN
                    // for an unknown value.
                    GlobalCache.Language = e.Args[5].ToLower();
                    RefreshLanguage(e.Args[5]);
                    if (e.Args.Length >= 7)
                    {
                        string skin = e.Args[6];
                        RefreshSkin(skin);
                    }

                }
                else
                {
                    RefreshLanguage("zh-cn");
                    GlobalCache.ServerHost = "bts.update.example";
                }

                // Created only after culture and skin are applied, so the window's strings and
                // colours use them.
                MainWindow win = new MainWindow();
                win.Show();
            }
            catch (Exception ex)
            {
                Log.Error("启动异常", ex);
            }
        }

        /// <summary>
        /// 获取BTS服务器信息
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        private BTSServerModel GetBTSServerInfo(string serviceName)
        {
            try
            {
                if (string.IsNullOrEmpty(serviceName))
                {
                    return null;
                }
                string scSubKeyName = @"SYSTEM\CurrentControlSet\Services\" + serviceName;
                // ImagePath under the service's registry key holds the path of the service
                // executable. A missing key or value leaves exePath null through the
                // null-conditional calls.
                RegistryKey applicationRegistryKey = Registry.LocalMachine.OpenSubKey(scSubKeyName);
                string exePath = applicationRegistryKey?.GetValue("ImagePath")?.ToString();
                if (string.IsNullOrEmpty(exePath))
                {
                    return null;
                }
                exePath = exePath.Replace("\"", string.Empty);
                FileInfo fi = new FileInfo(exePath);
                FileVersionInfo appVersion = FileVersionInfo.GetVersionInfo(exePath);
                string rootDir = fi.Directory.ToString();
                return new BTSServerModel
                {
                    ServiceName = serviceName,
                    RootDir = rootDir,
                    Version = appVersion.FileVersion,
                    VersionDate = GetServerVersionDate(appVersion.ProductVersion),
                    ServiceType = "BTSServer-" + appVersion.FileVersion.Substring(0, 3)
                };
            }
            catch (Exception ex)
            {
                Log.Error("查找BTSServer服务异常", ex);
                return null;
            }
        }

        private string GetServerVersionDate(string str)
        {
            string[] split = str.Split('.');
            string headStr = split[2];
            string footStr = split[3];
            if (footStr.Length == 3)
            {
                footStr = footStr.Insert(0, "0");
            }
            footStr = footStr.Insert(2, ".");
            return headStr + "." + footStr;
        }

        /// <summary>
        /// Sets the thread's UI culture, its formatting culture and Resource.Culture together, so
        /// Resource strings and culture-dependent formatting on this thread follow the chosen
        /// language. Matching ignores case.
        /// </summary>
        private void RefreshLanguage(string language)
        {
            switch (language.ToLower())
            {
                case "zh-cn":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
                    Resource.Culture = CultureInfo.GetCultureInfo("zh-CN");
                    break;
                case "en":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en");
                    Resource.Culture = CultureInfo.GetCultureInfo("en");
                    break;
                case "zh-tw":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("zh-TW");
                    Resource.Culture = CultureInfo.GetCultureInfo("zh-TW");
                    break;
                case "ko":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ko");
                    Resource.Culture = CultureInfo.GetCultureInfo("ko");
                    break;
                case "ja":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ja");
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ja");
                    Resource.Culture = CultureInfo.GetCultureInfo("ja");
                    break;
                // Any language other than the five listed falls back to Simplified Chinese.
                default:
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("zh-CN");
                    Resource.Culture = CultureInfo.GetCultureInfo("zh-CN");
                    break;
            }
        }

        /// <summary>
        /// Picks a colour dictionary from the WpfControl assembly by skin name, matched ignoring
        /// case. Unknown names fall back to the white dictionary.
        /// </summary>
        private void RefreshSkin(string skin)
        {
            ResourceDictionary dict = null;
            switch (skin.ToLower())
            {
                case "white":
                    dict = new ResourceDictionary
                    {
                        Source = new Uri(@"pack://application:,,,/WpfControl;component/Resources/Color.white.xaml", UriKind.RelativeOrAbsolute)
                    };
                    break;
                case "gray":
                    dict = new ResourceDictionary() { Source = new Uri(@"pack://application:,,,/WpfControl;component/Resources/Color.xaml", UriKind.RelativeOrAbsolute) };
                    break;
                case "black":
                    dict = new ResourceDictionary()
                    {
                        Source = new Uri(@"pack://application:,,,/WpfControl;component/Resources/Color.black.xaml", UriKind.RelativeOrAbsolute)
                    };
                    break;
                default:
                    dict = new ResourceDictionary() { Source = new Uri(@"pack://application:,,,/WpfControl;component/Resources/Color.white.xaml", UriKind.RelativeOrAbsolute) };
                    break;
            }

            // Replaces only the first merged dictionary whose Source contains /Resources/Color. If
            // none matches, the new dictionary is never added and the colours stay unchanged.
            for (int i = 0; i < Application.Current.Resources.MergedDictionaries.Count; i++)
            {
                if (Application.Current.Resources.MergedDictionaries[i].Source != null && Application.Current.Resources.MergedDictionaries[i].Source.ToString().Contains("/Resources/Color."))
                {
                    Application.Current.Resources.MergedDictionaries[i] = dict;
                    break;
                }
            }
        }
    }
}
