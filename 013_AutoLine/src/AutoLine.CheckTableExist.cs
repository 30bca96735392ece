/*
 * Looks a table name up in the middle-machine database's SHOW TABLES listing, casting the client
 * to reach its server IP.
 */
using Common;
using System;
using System.Data;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 中位机数据库中是否有这张表 (列出全部表后按名字比较, 不区分大小写)
        /// </summary>
        private bool CheckTableExist(string strTableName)
        {
            // Blank names never match, so no query is made for them.
            if (string.IsNullOrWhiteSpace(strTableName))
            {
                return false;
            }
            DataView dv = MySqlHelper.Execute(((Network.OnLineEx)_client).SvrIP, "SHOW TABLES", true);
            if (dv == null)
            {
                return false;
            }
            foreach (DataRowView row in dv)
            {
                // SHOW TABLES puts the table name in the first column; the match ignores case.
                if (string.Equals(Convert.ToString(row[0]), strTableName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
