/*
 * Collects static helpers used across the client: locating the config, program and service
 * directories, unpacking zip files, switching a thread's UI culture, and converting numbers to and
 * from text. Strings go through ParseDouble, which tries the invariant culture and then the
 * current one, and yields 0 on failure. The integer conversions round half away from zero and
 * clamp at the type's limits instead of throwing. Language keeps the chosen setting, and
 * RefreshLanguage applies it per thread.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// 客户端公用的目录、语言和数值转换
    /// </summary>
    public static class BTS
    {
        /// <summary>
        /// 登录中位机时的连接类型
        /// </summary>
        public enum ClientType : byte
        {
            ProgramUseJustForYun = 0,
        }

        #region 目录

        /// <summary>
        /// 配置目录: 我的文档\BTS, 不存在时创建
        /// </summary>
        public static string ConfigDir()
        {
            // The folder is checked and created on every call, so callers can write into the
            // returned path right away.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "BTS");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir;
        }

        /// <summary>
        /// 程序所在目录(不带结尾的分隔符)
        /// </summary>
        public static string ExePath()
        {
            // BaseDirectory normally ends with a separator; trimming both '\' and '/' lets callers
            // join with Path.Combine or a "\" without doubling it.
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// 保存客户端GUID的目录(配置目录下)
        /// </summary>
        public static string GetGUIDDir()
        {
            return Path.Combine(ConfigDir(), "GUID");
        }

        /// <summary>
        /// 当前登录系统的用户名, 用于按用户分开的配置子目录
        /// </summary>
        public static string GetUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// Windows服务程序所在的目录; 服务未安装(或没有注册表)时为空串
        /// </summary>
        public static string GetWindowsServiceInstallPath(string serviceName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName))
                {
                    string imagePath = key == null ? null : key.GetValue("ImagePath") as string;
                    if (string.IsNullOrWhiteSpace(imagePath))
                    {
                        return string.Empty;
                    }
                    // ImagePath可能带引号和启动参数: "C:\x\BtsServer.exe" -run
                    imagePath = imagePath.Trim();
                    // In the quoted form, the text between the first two quotes is the program
                    // path. A lone opening quote with no closing one just has its quotes trimmed.
                    if (imagePath.StartsWith("\""))
                    {
                        int end = imagePath.IndexOf('"', 1);
                        imagePath = end > 0 ? imagePath.Substring(1, end - 1) : imagePath.Trim('"');
                    }
                    else
                    {
                        // In the unquoted form, everything after the first ".exe" is treated as
                        // arguments. C:\Svc\app.exe -run becomes C:\Svc\app.exe, and the result is
                        // C:\Svc. If ".exe" is absent or at position 0, the text is kept whole.
                        int exe = imagePath.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                        if (exe > 0)
                        {
                            imagePath = imagePath.Substring(0, exe + 4);
                        }
                    }
                    return Path.GetDirectoryName(imagePath);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 把zip包解到目录下, 已有文件被覆盖
        /// </summary>
        public static void UseCmdUnpack(string zipPath, string dir)
        {
            string root = Path.GetFullPath(dir);
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    // 不解出目录之外的条目
                    if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // An entry with an empty Name is a directory entry (its FullName ends in a
                    // separator), so only the folder is made.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }

        #endregion

        #region 版本和注册

        /// <summary>
        /// 客户端版本文本, 由程序启动时设置, 登录中位机时上报
        /// </summary>
        public static string ClientVersion { get; set; } = string.Empty;

        /// <summary>
        /// CAPI功能是否已注册; 没有注册途径, 保持未注册
        /// </summary>
        public static bool IsRegditCAPI { get; private set; }

        #endregion

        #region 语言

        /// <summary>
        /// 当前界面语言
        /// </summary>
        public static SysConfigParam.Language_Tpye Language { get; set; } = SysConfigParam.Language_Tpye.Chinese;

        /// <summary>
        /// 设置线程的界面语言(资源字符串按线程的UICulture查找)
        /// </summary>
        /// <param name="lang">语言</param>
        /// <param name="thread">要设置的线程, null为当前线程</param>
        /// <param name="bSetLanguage">同时记为当前语言 BTS.Language</param>
        public static void RefreshLanguage(SysConfigParam.Language_Tpye lang, Thread thread = null, bool bSetLanguage = false)
        {
            if (thread == null)
            {
                thread = Thread.CurrentThread;
            }
            CultureInfo culture = GetCulture(lang);
            // Only CurrentUICulture is set, which drives resource lookup; CurrentCulture, and with
            // it number and date formatting, is left unchanged. A language with no culture leaves
            // the thread as it was.
            if (culture != null)
            {
                thread.CurrentUICulture = culture;
            }
            if (bSetLanguage)
            {
                // The language is recorded even when no culture matched, so Language can hold a
                // value such as None while the thread keeps its old culture.
                Language = lang;
            }
        }

        /// <summary>
        /// 语言对应的区域; 没有对应区域的语言(如None)返回null, 线程语言不变
        /// </summary>
        static CultureInfo GetCulture(SysConfigParam.Language_Tpye lang)
        {
            switch (lang)
            {
                case SysConfigParam.Language_Tpye.Chinese:
                case SysConfigParam.Language_Tpye.Chinese_En_Mix:
                    return CultureInfo.GetCultureInfo("zh-CN");
                case SysConfigParam.Language_Tpye.English:
                    return CultureInfo.GetCultureInfo("en");
                case SysConfigParam.Language_Tpye.TraditionalChinese:
                    return CultureInfo.GetCultureInfo("zh-TW");
                case SysConfigParam.Language_Tpye.Korean:
                    return CultureInfo.GetCultureInfo("ko");
                case SysConfigParam.Language_Tpye.Japanese:
                    return CultureInfo.GetCultureInfo("ja");
                case SysConfigParam.Language_Tpye.system:
                    return CultureInfo.InstalledUICulture;
                default:
                    return null;
            }
        }

        #endregion

        #region 数值

        /// <summary>
        /// 判断为0的精度
        /// </summary>
        const double Epsilon = 1e-6;

        public static bool IsZero(double value)
        {
            return Math.Abs(value) < Epsilon;
        }

        public static bool EqualValue(double a, double b)
        {
            // Because the tolerance is absolute, 1000.0000005 equals 1000 but 1.000002 does not
            // equal 1, whatever the size of the numbers.
            return IsZero(a - b);
        }

        /// <summary>
        /// 四舍五入取整, 超出范围时取边界值
        /// </summary>
        public static uint ToUInt32(double value)
        {
            // NaN and all values up to 0 give 0, so -5 returns 0 rather than wrapping around.
            if (double.IsNaN(value) || value <= 0)
            {
                return 0;
            }
            // AwayFromZero rounds halves up: 2.5 gives 3 and 0.5 gives 1, where the default
            // banker's rounding would give 2 and 0.
            double r = Math.Round(value, MidpointRounding.AwayFromZero);
            // Values at or above uint.MaxValue, including positive infinity, clamp to the maximum
            // instead of overflowing the cast.
            return r >= uint.MaxValue ? uint.MaxValue : (uint)r;
        }

        public static uint ToUInt32(string value)
        {
            return ToUInt32(ParseDouble(value));
        }

        public static uint ToUInt32(object value)
        {
            return ToUInt32(ToDouble(value));
        }

        /// <summary>
        /// 四舍五入取整, 超出范围时取边界值
        /// </summary>
        public static int ToInt32(double value)
        {
            if (double.IsNaN(value))
            {
                return 0;
            }
            // Negative halves also round away from zero, so -2.5 gives -3, and infinities clamp at
            // the matching bound.
            double r = Math.Round(value, MidpointRounding.AwayFromZero);
            if (r >= int.MaxValue) return int.MaxValue;
            if (r <= int.MinValue) return int.MinValue;
            return (int)r;
        }

        public static int ToInt32(string value)
        {
            return ToInt32(ParseDouble(value));
        }

        public static int ToInt32(object value)
        {
            return ToInt32(ToDouble(value));
        }

        public static float ToFloat(double value)
        {
            return (float)value;
        }

        public static float ToFloat(string value)
        {
            return (float)ParseDouble(value);
        }

        /// <summary>
        /// float转double时按float的十进制文本转换, 0.1f得到0.1而不是0.100000001490116
        /// </summary>
        public static double ToDouble(float value)
        {
            // The round-trip "R" text is the shortest text that reads back as the same float.
            // Parsing it as a double gives the decimal value that was typed rather than the
            // float's binary expansion.
            return double.Parse(value.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        public static double ToDouble(string value)
        {
            return ParseDouble(value);
        }

        public static double ToDouble(object value)
        {
            if (value == null) return 0;
            if (value is float) return ToDouble((float)value);
            if (value is string) return ParseDouble((string)value);
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 数值转文本(小数点固定为'.')
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="nDecimals">小数位数, 小于0时不限</param>
        /// <param name="bTrimZero">去掉小数末尾的0</param>
        public static string ToString(double value, int nDecimals = -1, bool bTrimZero = false)
        {
            // A negative nDecimals uses the default shortest text. Otherwise the fixed-point F
            // format pads or rounds to that many places; for example, 2 with F3 gives "2.000".
            string str = nDecimals < 0 ? value.ToString(CultureInfo.InvariantCulture)
                : value.ToString("F" + nDecimals, CultureInfo.InvariantCulture);
            // Trimming is skipped for exponent text, because cutting zeros from "1.5E+20" would
            // turn it into "1.5E+2". "2.000" trims to "2" and "1.500" to "1.5".
            if (bTrimZero && str.Contains(".") && !str.Contains("E"))
            {
                str = str.TrimEnd('0').TrimEnd('.');
            }
            return str;
        }

        static double ParseDouble(string value)
        {
            double d;
            if (string.IsNullOrWhiteSpace(value))
            {
                return 0;
            }
            // The invariant culture is tried first, so "3.5" reads as 3.5 everywhere.
            // NumberStyles.Float allows no thousands separator, so "3,5" fails there and then
            // parses as 3.5 under a culture that uses a decimal comma.
            if (double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                || double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out d))
            {
                return d;
            }
            // Text that neither culture accepts gives 0, the same result as the text "0", so
            // callers cannot tell the two apart.
            return 0;
        }

        #endregion
    }
}
