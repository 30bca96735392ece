using System.Runtime.InteropServices;
using System.Text;

namespace Updater.Helpers
{
    class IniHelper
    {
             //INI文件读取 
            [DllImport("kernel32")]        
            //返回取得字符串缓冲区的长度        
            private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

            //写INI文件        
            [DllImport("kernel32")] //返回0表示失败，非0为成功        
            private static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);

            /// <summary>
            /// 读INI文件
            /// </summary>
            /// <param name="section">节点名称</param>
            /// <param name="key">键</param>
            /// <param name="def"></param>
            /// <param name="filePath">配置文件路径及名称</param>
            /// <returns></returns>
            public static string Read(string section, string key, string def, string filePath)
            {
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString(section, key, def, temp, 1024, filePath);
                return temp.ToString();
            }

            /// <summary>
            /// 写INI文件
            /// </summary>
            /// <param name="section">节点名称</param>
            /// <param name="key">键</param>
            /// <param name="value">值</param>
            /// <param name="filePath">配置文件路径及名称</param>
            /// <returns></returns>
            public static int Write(string section, string key, string value, string filePath)
            {
                return (int)WritePrivateProfileString(section, key, value, filePath);
            }

            public static int DeleteSection(string section, string filePath)
            {
                return (int)Write(section, null, null, filePath);
            }

            /// <summary>
            /// 删除Key
            /// </summary>
            /// <param name="section"></param>
            /// <param name="key"></param>
            public static int DeleteKey(string section, string key, string filePath)
            {
                return (int)Write(section, key, null, filePath);
            }
    }
}
