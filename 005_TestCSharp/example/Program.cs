using System;
using System.Windows.Forms;
using Common;
using TestCSharp;

namespace TestCSharpExample
{
    /// <summary>
    /// 使用 TestCSharp 库的示例: 连上本机设备服务器的数据库(db/schema.sql 的账号), 打开导出窗口 MysqlToNdc 与导入窗口 NdcToMysqlWnd
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MySqlHelper.DbName = "bts63";
            MySqlHelper.SetUserInfo("127.0.0.1", "BtsClient", "BtsClient63");
            Application.EnableVisualStyles();
            new NdcToMysqlWnd { Text = "NdcToMysqlWnd", FormBorderStyle = FormBorderStyle.Sizable }.Show();
            Application.Run(new MysqlToNdc());
        }
    }
}
