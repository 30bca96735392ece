/*
 * Reads the battery barcodes stored under a tray code and writes internal-resistance results to
 * SQL Server, both through the static SqlServerHelper. Each call first hands it the connection
 * details with InitName. Reads build a literal SELECT with the tray code's quotes doubled. Writes
 * build one parameter array per result row and pass the whole list to doInsert. The two nested
 * structs carry rows in each direction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace Common
{
    public class SqlServer
    {

        //读工装码条码下的电池码
        /// <summary>
        /// 读工装码条码下的电池码
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strDbName">数据库名</param>
        /// <param name="strUserName">登录用户名</param>
        /// <param name="strPwd">登录密码</param>
        /// <param name="tarycode">工装条码</param>
        /// <returns>1.位置2.条码</returns>
        public static List<BracodeAndLocat> GetBatteryCode(string strIP, string strDbName, string strUserName, string strPwd, string tarycode, string tableName)
        {
            List<BracodeAndLocat> Brancode = new List<BracodeAndLocat>();
            // The connection details are handed over before the statement is set and run, on every
            // call.
            SqlServerHelper.InitName(strIP, strDbName, strUserName, strPwd);
            // Database and table names are spliced unquoted as db.table. Only the tray code has
            // its quotes doubled: A'1 becomes 'A''1'.
            SqlServerHelper.SqlState = "select * from " + strDbName + "." + tableName + " where TrayCode = '" + tarycode?.Replace("'", "''") + "'";
            DataTable dt = SqlServerHelper.DoSelect();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Both fields are assigned before Add because a struct local must be definitely
                // assigned before it is copied into the list.
                BracodeAndLocat rt;
                // Position comes from the second column and barcode from the third, read by index,
                // so the table's column order matters. int.Parse throws on non-numeric or empty
                // text, which ends the whole call.
                rt.location = int.Parse(dt.Rows[i][1].ToString());
                rt.barcode = dt.Rows[i][2].ToString();
                Brancode.Add(rt);
            }
            return Brancode;
        }
        //写内阻测试结果
        /// <summary>
        /// 写内阻测试结果
        /// </summary>
        /// <param name="strIP">数据库IP</param>
        /// <param name="strDbName">数据库名</param>
        /// <param name="strUserName">登录用户名</param>
        /// <param name="strPwd">登录密码</param>
        /// <param name="tableName"></param>
        /// <param name="UploadData"></param>
        /// <returns></returns>
        public static bool Insetresult(string strIP, string strDbName, string strUserName, string strPwd, string tableName, List<JNUploadData> UploadData)
        {
            SqlServerHelper.InitName(strIP, strDbName, strUserName, strPwd);
            // Columns are bracketed because Index is a reserved word in T-SQL.
            string sqlState = "insert into " +
                strDbName + "." + tableName + "([TrayCode],[Index],[BatteryCode],[Resistance],[Result],[SetupTime])" +
                "values(@TrayCode,@Index,@BatteryCode,@Resistance,@Result,@SetupTime)";
            List<SqlParameter[]> listParams = new List<SqlParameter[]>();
            foreach (var addData in UploadData)
            {
                // SetupTime is filled with the current local time as the list is built, not taken
                // from the struct's SetupTime field. All rows of one call therefore carry almost
                // the same stamp.
                SqlParameter[] addPart1 = {
                        new SqlParameter("TrayCode" , addData.trayCode),
                        new SqlParameter("Index" , addData.index),
                        new SqlParameter("BatteryCode" , addData.batteryCode),
                        new SqlParameter("Resistance" , addData.resistance),
                        new SqlParameter("Result" , addData.Result),
                        new SqlParameter("SetupTime" , DateTime.Now)
                        };
                listParams.Add(addPart1);
            }
            return SqlServerHelper.doInsert(sqlState, listParams);
        }
        public struct BracodeAndLocat
        {
            public string barcode;
            public int location;
        }
        public struct JNUploadData
        {
            public string trayCode;
            public int index;
            public string batteryCode;
            public double resistance;
            public DateTime SetupTime;
            public int Result;
        }
    }
}
