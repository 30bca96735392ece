/*
 * Creates and writes Access mdb files through the Jet 4.0 OLE DB provider. GARDELIXCreatAccess
 * makes the file through the ADOX.Catalog COM object when it is absent, and adds the fixed
 * capacity table when it is missing. Access_Mdb_Insert expects the file and table to exist already
 * and builds a parameterized insert only for the columns it is given. Access_Mdb_Update runs a
 * caller-written statement as it is. Each method opens its own connection, catches every
 * exception, logs it and returns false, so callers see only a bool.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Reflection;

namespace Common
{
    /// <summary>
    /// Access 数据库(mdb): GARDELIX 容量表的导出。
    /// 建库走 ADOX.Catalog(COM), 读写走 Jet OLEDB: 只有装了 Jet/ACE 的 Windows 有; 没有时建库/写入返回 false 并记日志
    /// </summary>
    public static class AccessDbHelper
    {
        private static string ConnStr(string strPath)
        {
            return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", strPath);
        }

        /// <summary>
        /// 建 mdb(已有时不重建)和容量表 tbName(已有时保留); 列与 AutoLine 插入容量表的语句一致
        /// </summary>
        public static bool GARDELIXCreatAccess(string strPath, string tbName)
        {
            try
            {
                if (!File.Exists(strPath))
                {
                    string dir = Path.GetDirectoryName(strPath);
                    // A bare file name has no directory part, so no folder is created and the
                    // relative path resolves against the current directory.
                    if (!string.IsNullOrEmpty(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    Type catalogType = Type.GetTypeFromProgID("ADOX.Catalog");
                    if (catalogType == null)
                    {
                        LogFile.LogErr("GARDELIXCreatAccess: 没有 ADOX.Catalog, 不能创建 " + strPath);
                        return false;
                    }
                    object catalog = Activator.CreateInstance(catalogType);
                    // Create makes the empty mdb from the connection string; it is invoked through
                    // reflection because the catalog is a late-bound COM object.
                    catalogType.InvokeMember("Create", BindingFlags.InvokeMethod, null, catalog, new object[] { ConnStr(strPath) });
                    object conn = catalogType.InvokeMember("ActiveConnection", BindingFlags.GetProperty, null, catalog, null);
                    // Create leaves the catalog's connection open, so it is closed here before the
                    // OleDb connection below opens the same file.
                    conn?.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, conn, null);
                }

                using (OleDbConnection conn = new OleDbConnection(ConnStr(strPath)))
                {
                    conn.Open();
                    // The restriction array is catalog, schema, table name and table type, so this
                    // asks only for a user table named exactly tbName.
                    using (var schema = conn.GetSchema("Tables", new string[] { null, null, tbName, "TABLE" }))
                    {
                        if (schema.Rows.Count > 0)
                        {
                            return true;
                        }
                    }
                    System.Text.StringBuilder sql = new System.Text.StringBuilder();
                    // Any ']' is removed so the name stays inside the brackets: "Cap]A" becomes
                    // [CapA].
                    sql.Append("create table [" + tbName.Replace("]", "") + "] (ID counter primary key, ");
                    sql.Append("Barcode text(255), ProcessName text(255), Capacity double, Energy double, Result integer, ErrorCode text(255), ");
                    sql.Append("Starttime text(50), Endtime text(50), FDate text(50), Channel text(50), HostName text(255), flag integer, ");
                    // Adds five text columns per step for steps 1 to 10, 50 in all. Step 3 yields
                    // Step3_STV, Step3_SPV, Step3_STI, Step3_SPI and Step3_SPT, each followed by
                    // ", " so the next Append continues the list.
                    for (int step = 1; step <= 10; step++)
                    {
                        sql.AppendFormat("Step{0}_STV text(50), Step{0}_SPV text(50), Step{0}_STI text(50), Step{0}_SPI text(50), Step{0}_SPT text(50), ", step);
                    }
                    sql.Append("Vmax double, Vmin double, V_dif_max double, Tmax double, Tmaxmin double, T_dif_max double, ");
                    sql.Append("SettingCapacity double, SettingEnergy double, SettingEndVolMin double, SettingEndVolMax double, ");
                    sql.Append("IsHand double, Over75 double, Over85 double, CT1 double, CT2 double, CT3 double, WorkerNum text(255), DCIR1 double)");
                    using (OleDbCommand cmd = new OleDbCommand(sql.ToString(), conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GARDELIXCreatAccess " + ex);
                return false;
            }
        }

        /// <summary>
        /// 向 mdb 的表 tbName 插入一行: 列名 -> 值, 值作为参数传入
        /// </summary>
        public static bool Access_Mdb_Insert(string strPath, string tbName, System.Collections.Generic.IDictionary<string, object> values)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnStr(strPath)))
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    System.Text.StringBuilder cols = new System.Text.StringBuilder();
                    System.Text.StringBuilder marks = new System.Text.StringBuilder();
                    foreach (var kv in values)
                    {
                        cols.Append(cols.Length == 0 ? "" : ", ").Append("[" + kv.Key.Replace("]", "") + "]");
                        marks.Append(marks.Length == 0 ? "?" : ", ?");
                        // Jet binds ? placeholders by position, not by name, so each parameter is
                        // added in the same loop step as its column and mark; "@p0" and "@p1" only
                        // label them. A null value becomes DBNull: {Barcode:"A1", Capacity:null}
                        // gives ([Barcode], [Capacity]) values (?, ?) bound to "A1" and DBNull.
                        cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, kv.Value ?? DBNull.Value);
                    }
                    cmd.CommandText = "insert into [" + tbName.Replace("]", "") + "] (" + cols + ") values (" + marks + ")";
                    cmd.Connection = conn;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Access_Mdb_Insert " + ex);
                return false;
            }
        }

        /// <summary>
        /// 在 mdb 上执行一条增删改语句
        /// </summary>
        public static bool Access_Mdb_Update(string cmdText, string strPath)
        {
            // Takes the statement first and the path second, the reverse of the other two methods.
            // The text goes to Jet unchanged, with no parameters and no bracket stripping.
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnStr(strPath)))
                using (OleDbCommand cmd = new OleDbCommand(cmdText, conn))
                {
                    conn.Open();
                    // A statement that matches no rows still returns true, because the affected
                    // row count is ignored.
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("Access_Mdb_Update " + ex);
                return false;
            }
        }
    }
}
