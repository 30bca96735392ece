using System.IO;

namespace Common
{
    /// <summary>
    /// 调试与模拟设置
    /// 调试开关(IsBTSClientDebug, IsDeBugMode)在发布的程序里始终关闭, 没有文件或设置能打开它们;
    /// 模拟数据(虚拟MES锁定通道等)只在调用方自己的调试模式下使用, 取自配置目录的 TestSimu.ini
    /// </summary>
    public static class TestSimuIni
    {
        /// <summary>
        /// GetMap 的第一个参数: 映射表
        /// </summary>
        public enum TestMap
        {
            tmDepPrt,
            tmExcep,
        }

        /// <summary>
        /// 保护控制位 (映射表 tmDepPrt)
        /// </summary>
        public enum DepPrtCtrl
        {
            dpsWholeRecStop,
            dpsWholeRecPrt,
        }

        /// <summary>
        /// 异常处理位 (映射表 tmExcep)
        /// </summary>
        public enum Exception
        {
            excWholeRecFinish,
            excWholeRecPause,
            excWholeRecInterval,
            excStopAndPrt,
        }

        const string IniName = "TestSimu.ini";
        const string Section = "TestSimu";

        static string IniPath()
        {
            return Path.Combine(BTS.ConfigDir(), IniName);
        }

        /// <summary>
        /// 这个程序版本能否启动: 本版本不是限时的调试版本, 总能启动
        /// </summary>
        public static bool DebugVersion()
        {
            return true;
        }

        /// <summary>
        /// 客户端调试开关: 发布版本中关闭
        /// </summary>
        public static bool IsBTSClientDebug()
        {
            return false;
        }

        /// <summary>
        /// 调试模式开关: 发布版本中关闭
        /// </summary>
        public static bool IsDeBugMode()
        {
            return false;
        }

        /// <summary>
        /// 设备树菜单是否提供"2系列中位机升级到8系列"(调试开关): 发布版本中关闭
        /// </summary>
        public static bool EnableUpgrade2Xto8X()
        {
            return false;
        }

        /// <summary>
        /// 界面标签后附加的映射位说明; 只在客户端调试时显示, 例如 "[1,25]"
        /// </summary>
        public static string GetMap(int map, int bit)
        {
            if (!IsBTSClientDebug())
            {
                return string.Empty;
            }
            return string.Format("[{0},{1}]", map, bit);
        }

        /// <summary>
        /// 启动方式选择框是否按类别着色(配置界面的显示选项), 默认不着色
        /// </summary>
        public static bool IsSplitStartModeColor()
        {
            return IniFile.ReadInt(IniPath(), Section, "SplitStartModeColor", "0") == 1;
        }

        /// <summary>
        /// 临时文件保留天数, 默认7天
        /// </summary>
        public static int GetTempFileDays()
        {
            int days = IniFile.ReadInt(IniPath(), Section, "TempFileDays", "7");
            return days > 0 ? days : 7;
        }

        /// <summary>
        /// 模拟MES锁定的通道, 逗号分隔 (调用方只在自己的调试模式下使用)
        /// </summary>
        public static string GetVirMesLock()
        {
            return IniFile.Read(IniPath(), Section, "VirMesLock", "", 1024);
        }

        /// <summary>
        /// 模拟不启动的通道, 逗号分隔 (调用方只在自己的调试模式下使用)
        /// </summary>
        public static string GetVirNoStartChl()
        {
            return IniFile.Read(IniPath(), Section, "VirNoStartChl", "", 1024);
        }
    }
}
