/*
 * Wraps Windows process and registry calls used around an update: starting the program to run
 * afterwards, storing the new version under the current user's registry, ending processes by name,
 * finding a process by name and window title, and checking whether an executable is 64-bit. Every
 * method catches and logs its exceptions, returning null or false where it has a result.
 */
using Common;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace SoftwareVersionUpdate.Helpers
{
    public class ProcessHelper
    {
        /// <summary>
        /// 启动主程序
        /// </summary>
        /// <param name="strExePath">执行程序路径</param>
        /// <param name="arg">程序参数</param>
        public static void StartCallExe(string strExePath, string arg)
        {
            try
            {
                // An empty path starts nothing, and a failed start is logged rather than thrown.
                if (!String.IsNullOrEmpty(strExePath))
                {
                    Process.Start(strExePath, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("打开主程序异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 新版本写入注册表   HKEY_CURRENT_USER\Software\BTSClient
        /// </summary>
        /// <param name="VersionNo">最新版本号</param>
        public static void WriteRegeditConfig(string VersionNo)
        {
            try
            {
                string regVersion = "Version";
                RegistryKey hklm = Registry.CurrentUser;
                // CreateSubKey opens SOFTWARE\BTSClient under HKEY_CURRENT_USER, creating it if
                // missing, and the version goes into the Version value.
                var hkSoftware = hklm.CreateSubKey("SOFTWARE\\BTSClient");
                hkSoftware?.SetValue(regVersion, VersionNo);
                hklm.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("版本信息写入注册表出现异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 结束进程
        /// </summary>
        /// <param name="name">进程名称</param>
        public static void KillProcess(string name)
        {
            try
            {
                // Names are compared exactly and case-sensitively with ProcessName, which has no
                // .exe extension.
                var ps = Process.GetProcesses().Where(p => p.ProcessName.Equals(name));
                if (ps != null && ps.Any())
                {
                    foreach (var p in ps)
                    {
                        p.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"结束{name}进程异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 查找 BTS 主界面的进程
        /// </summary>
        public static Process GetProcessByBtsClient()
        {
            return GetProcessByName("BTS", "BTS Client");
        }

        /// <summary>
        /// 根据进程名称和进程主标题获取匹配的进程
        /// </summary>
        /// <param name="processName">进程名称</param>
        /// <param name="strFilterCnd">筛选标题条件</param>
        public static Process GetProcessByName(string processName, string strFilterCnd = "")
        {
            try
            {
                var ps = Process.GetProcessesByName(processName);
                if (ps != null && ps.Any())
                {
                    // If no window title starts with the filter, First throws. The catch logs this
                    // and returns null, the same result as when no process has that name.
                    if (!string.IsNullOrWhiteSpace(strFilterCnd))
                    {
                        return ps.First(p => p.MainWindowTitle.StartsWith(strFilterCnd));
                    }
                    return ps.First();
                }
                return null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 根据exe路径判断程序是32位还是64位
        /// </summary>
        public static bool Is64Bit(string exePath)
        {
            try
            {
                var assembly = System.Reflection.AssemblyName.GetAssemblyName(exePath);
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(exePath);
                //当前进程是否为64位
                if (Environment.Is64BitProcess)
                {
                    if (assembly.ProcessorArchitecture == ProcessorArchitecture.X86)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
