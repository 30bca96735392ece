/*
 * Finds processes by program name. Outside Mono it returns Process.GetProcessesByName directly;
 * under Mono it also adds any other process whose command line names a matching .exe.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 按程序名找进程 (Process.GetProcessesByName). Mono 下托管程序的进程名是 "mono"/"mono-sgen",
    /// 程序名只在命令行里 (mono [选项] X.exe ...): 这样的进程按命令行中第一个 .exe 的文件名比较
    /// </summary>
    public static class ProcessByName
    {
        public static Process[] GetProcessesByName(string name)
        {
            List<Process> list = new List<Process>(Process.GetProcessesByName(name));
            if (Type.GetType("Mono.Runtime") == null)
            {
                return list.ToArray();
            }
            foreach (Process process in Process.GetProcesses())
            {
                if (list.Any(p => p.Id == process.Id))
                {
                    continue;
                }
                try
                {
                    // cmdline is NUL-separated, and Skip(1) passes over the runtime itself, so
                    // "mono --debug Foo.exe x" matches name "foo" case-insensitively. Processes
                    // already found are skipped and unreadable ones ignored.
                    string[] args = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
                    string exe = args.Skip(1).FirstOrDefault(a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase));
                    if (exe != null && string.Equals(Path.GetFileNameWithoutExtension(exe), name, StringComparison.OrdinalIgnoreCase))
                    {
                        list.Add(process);
                    }
                }
                catch (Exception)
                {
                    // 进程已退出或命令行不可读
                }
            }
            return list.ToArray();
        }
    }
}
