/*
 * Answers two questions about an Oracle database, whether a table exists and whether a user
 * exists, and drops a table only when it exists. Each method builds SQL text and passes it to
 * OracleHelper with connection details given explicitly on every call. Single quotes in names are
 * doubled before the names are spliced into string literals. An empty owner switches the lookup
 * from all_tables to user_tables, which belongs to the connecting user, and leaves out any schema
 * prefix.
 */
using System;
using System.Data;

namespace Common
{
    public class Oracle
    {
        /// <summary>
        /// 删除表(表存在时)
        /// </summary>
        public static int DropTable(string strIP, string strPort, string userName, string pwd, string serviceName, string tablename, string owner)
        {
            owner = owner?.Replace("'", "''");
            tablename = tablename?.Replace("'", "''");
            // Builds an anonymous PL/SQL block so the existence check and the drop run in one
            // round trip: it counts matching rows and reaches execute immediate only when the
            // count is above zero. The name is double-quoted in the DROP, so it must match the
            // stored case exactly. For example, owner APP and table ORDERS give drop table
            // "APP"."ORDERS", while orders in lower case matches nothing.
            string strSql = "declare num NUMBER; BEGIN SELECT count(1) into num from " + (string.IsNullOrEmpty(owner) ? "user_tables WHERE " : "all_tables WHERE OWNER = '" + owner + "' AND ") + "table_name = '" + tablename + "'; if num > 0 then execute immediate 'drop table " + (string.IsNullOrEmpty(owner) ? "" : "\"" + owner + "\".") + "\"" + tablename + "\"'; end if; END; ";
            // -2 means the block failed and OracleHelper.ErrorCode holds the message; any other
            // value comes straight from the driver.
            return OracleHelper.ExecuteNonQuery(strIP, userName, pwd, strPort, serviceName, strSql, 0, null);
        }

        /// <summary>
        /// 检查表是否存在
        /// </summary>
        public static bool TableExist(string strIP, string strPort, string userName, string pwd, string serviceName, string tablename, string owner)
        {
            try
            {
                owner = owner?.Replace("'", "''");
                tablename = tablename?.Replace("'", "''");
                string strSql = "SELECT count(*) from " + (string.IsNullOrEmpty(owner) ? "user_tables WHERE " : "all_tables WHERE OWNER = '" + owner + "' AND ") + "table_name = '" + tablename + "'";
                DataView dv = OracleHelper.Execute(strIP, userName, pwd, strPort, serviceName, strSql);
                // A failed query comes back as an empty view rather than null, so a failure reads
                // the same as a missing table.
                if (dv == null || dv.Count == 0)
                {
                    return false;
                }
                // Oracle labels an unaliased count(*) column as COUNT(*), which is the name used
                // to read the first row; any non-zero count means the table exists.
                return Sql.ParseUInt32(dv, 0, "COUNT(*)") != 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查用户是否存在
        /// </summary>
        public static bool OwnerExist(string strIP, string strPort, string userName, string pwd, string serviceName, string owner)
        {
            try
            {
                owner = owner?.Replace("'", "''");
                // The USERNAME comparison is exact and case-sensitive, so the owner must be given
                // as Oracle stores it.
                string strSql = "select * from all_users WHERE USERNAME='" + owner + "'";
                DataView dv = OracleHelper.Execute(strIP, userName, pwd, strPort, serviceName, strSql);
                if (dv == null || dv.Count == 0)
                {
                    return false;
                }
                // Existence is judged only by at least one row coming back.
                return dv.Count > 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
