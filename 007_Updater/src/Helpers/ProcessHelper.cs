using System;
using System.Diagnostics;
using Microsoft.Win32;
using System.Linq;
using System.Reflection;
using log4net;

namespace Updater.Helpers
{
    class ProcessHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void StartCallExe(string arg)
        {
            try
            {
                if(!string.IsNullOrEmpty(GlobalCache.CallExe))
                    Process.Start(GlobalCache.CallExe, arg);
            }
            catch (Exception ex)
            {
                Log.Error("打开主程序异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 修改注册表版本，让重新启动的程序拿到新的资源
        /// </summary>
        /// <param name="VersionNo"></param>
        public static void WriteRegeditConfig(string VersionNo)
        {
            try
            {
                string registryKey = "Version";
                RegistryKey _currentUser = Microsoft.Win32.Registry.CurrentUser;
                RegistryKey _name = _currentUser.CreateSubKey(@"SOFTWARE\BTSClient");
                if (_name != null)
                    _name.SetValue(registryKey, VersionNo);
                _currentUser.Close();
            }
            catch (Exception ex)
            {
                Log.Error("版本信息写入注册表出现异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 结束进程
        /// </summary>
        /// <param name="name"></param>
        public static void KillProcess(string name)
        {
            try
            {
                var processes = Process.GetProcesses().Where(p => p.ProcessName.Equals(name));
                
                if (processes != null && processes.Any())
                {
                    foreach (var process in processes)
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("结束" + name + "进程异常：" + ex.Message);
            }
        }

    }
}
