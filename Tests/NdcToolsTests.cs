/*
 * Exports a test's records from a MariaDB database to an NDC file and imports them back by driving
 * the MysqlToNdc and NdcToMysqlWnd forms. The constructor rebuilds a dedicated database from
 * db/schema.sql, and AddTest fills it with one test, its history tables, six data rows, aux
 * temperatures and a log row. The forms are operated through reflection: Field reads private
 * controls and state, Call invokes private click handlers, and WaitFor pumps messages until the
 * background work ends. The import tests use the file that Export produced in the same test.
 * Dispose restores the database name and drops the cached server version.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common;
using Common.Ndc;
using TestCSharp;
using Xunit;
using MySqlParameter = MySql.Data.MySqlClient.MySqlParameter;

namespace BTS.Tests
{
    /// <summary>
    /// 005 的数据工具: MysqlToNdc 把设备服务器数据库里的一个测试导出成 NDC(Common.Ndc 读回同样的记录), NdcToMysqlWnd 把它导回数据库.
    /// 两个窗口都按数据库里的服务器版本(db_ver)工作, 所以用自己的库 bts63_ndc(按 db/schema.sql 建, 服务器版本 8.0)
    /// </summary>
    public class NdcToolsTests : IDisposable
    {
        const string Ip = "127.0.0.1";
        const string Db = "bts63_ndc";
        /// <summary>
        /// Suffix names the history tables that AddTest creates and is stored as the test's
        /// table_name.
        /// </summary>
        const string Suffix = "20261201";
        const DevType.type Dev = DevType.type.YCTHSim;
        const ushort DevID = 7;
        const byte UnitID = 1, ChlID = 3, AuxID = 2;
        const uint TestID = 12;
        /// <summary>
        /// Combines device type and id. It appears in the test rows, the channel map, the log row
        /// and the exported file name.
        /// </summary>
        static readonly uint DevUid = ValueValidate.MakeDevUid((byte)Dev, DevID);
        readonly string _dir = Path.Combine(Path.GetTempPath(), "NdcToolsTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Yesterday at 10:00 local time. Record times are whole seconds after this point.
        /// </summary>
        readonly DateTime _t0 = DateTime.Today.AddDays(-1).AddHours(10);

        public NdcToolsTests()
        {
            Directory.CreateDirectory(_dir);
            // the schema in a database of its own, where this test sets the server version
            string schema = Regex.Replace(File.ReadAllText(FindSchema()), @"\bbts63\b", Db);
            // The mariadb client runs as root with the script on standard input. The database is
            // dropped first so each test starts from a freshly built schema, and a non-zero exit
            // code fails the test.
            var root = new ProcessStartInfo("mariadb", "-u root") { RedirectStandardInput = true, UseShellExecute = false };
            using (Process p = Process.Start(root))
            {
                p.StandardInput.Write("DROP DATABASE IF EXISTS " + Db + ";\n" + schema);
                p.StandardInput.Close();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            // Later helper calls go to the new database with the client account. Reading the
            // server version here fills the per-address cache that Dispose clears.
            MySqlHelper.DbName = Db;
            MySqlHelper.SetUserInfo(Ip, "BtsClient", "BtsClient63");
            global::Common.MySql.GetSvrVersion(Ip, true);
        }

        public void Dispose()
        {
            MySqlHelper.DbName = "bts63";
            // the server version read from bts63_ndc is cached per address: the other tests read bts63's
            var cache = (System.Collections.IDictionary)typeof(global::Common.MySql).GetField("_dicSvrVersion", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (cache)
            {
                cache.Remove(Ip);
            }
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Walks up from the test binary's folder until db/schema.sql exists. If it never does,
        /// GetDirectoryName returns null at the root, and Path.Combine then throws
        /// ArgumentNullException.
        /// </summary>
        static string FindSchema()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, "db", "schema.sql");
        }

        /// <summary>
        /// Runs a statement for its side effect and ignores the returned data set.
        /// </summary>
        static void Sql(string strSql, params MySqlParameter[] param)
        {
            MySqlHelper.GetDataSet(Ip, strSql, true, param);
        }

        /// <summary>
        /// Reads a private instance field by name. A misspelled name makes GetField return null, so
        /// the call fails with NullReferenceException.
        /// </summary>
        static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// Invokes a private event handler directly with a null sender and empty arguments, in
        /// place of a real click.
        /// </summary>
        static void Call(object obj, string name)
        {
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Polls every 20 ms and pumps the message queue with Application.DoEvents, so messages
        /// posted to the shown forms are handled while the test waits. After 30 seconds the
        /// assertion fails and names what was awaited.
        /// </summary>
        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out waiting for " + what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// 测试 12 的六条记录(两个工步, 每条一个区间)、一个温度辅助通道与一条日志, 服务器版本 8.0, 测试在 h_test20261201 里
        /// </summary>
        void AddTest()
        {
            // The version row must be inserted before the cache is refreshed. The constructor's
            // read saw an empty db_ver, and the forms must see 8.0.
            Sql("insert into db_ver (version) values ('0800')");
            global::Common.MySql.GetSvrVersion(Ip, true);
            // History tables are cloned from their live templates with CREATE TABLE ... LIKE, so
            // they have the same columns.
            Sql("create table h_test" + Suffix + " like test");
            Sql("create table h_log_mid83" + Suffix + " like h_log_mid83");
            Sql("create table h_bts612_chlmap" + Suffix + " like bts612_chlmap");
            // The same test row goes into the live test table and its history copy. The file name
            // in ndc_path is the one Export later expects in the export folder.
            foreach (string table in new[] { "test", "h_test" + Suffix })
            {
                Sql("insert into " + table + " (test_id, dev_uid, unit_id, chl_id, batch_no, battery_code, creator, info, start_time, end_time, main_first_table, table_name, ndc_path)"
                    + " values (@test, @uid, @unit, @chl, 'B1', 'CELL1', 'tester', 'note', @t0, @t0, 'data83', @sfx, @path)",
                    new MySqlParameter("@test", TestID), new MySqlParameter("@uid", DevUid), new MySqlParameter("@unit", UnitID), new MySqlParameter("@chl", ChlID),
                    new MySqlParameter("@t0", _t0), new MySqlParameter("@sfx", Suffix),
                    new MySqlParameter("@path", "data/zero_1_" + DevUid + "_" + UnitID + "_" + ChlID + "_" + TestID + ".ndc"));
            }
            // Maps the test's channel to aux channel AuxID as a temperature channel, which gives
            // the export exactly one aux channel to read back.
            Sql("insert into h_bts612_chlmap" + Suffix + " (test_id, dev_uid, unit_id, chl_map_id, aux_chl_map_id, real_chl_id, chl_type) values (@test, @uid, @unit, @chl, @aux, 1, @type)",
                new MySqlParameter("@test", TestID), new MySqlParameter("@uid", DevUid), new MySqlParameter("@unit", UnitID), new MySqlParameter("@chl", ChlID),
                new MySqlParameter("@aux", AuxID), new MySqlParameter("@type", (int)ChlType.type.Temp));
            for (int seq = 1; seq <= 6; seq++)
            {
                // Seq 1 to 3 form step 1, with current 2.0 and charge capacity 0.25 × seq. Seq 4
                // to 6 form step 2, with current -1.5 and discharge capacity 0.5 × seq. test_time
                // restarts per step, so seq 4 has 0 and seq 6 has 2000, while total_time keeps
                // rising as (seq - 1) × 1000, and step_type equals the step id.
                int step = seq <= 3 ? 1 : 2;
                Sql("insert into data83 (unit_id, chl_id, test_id, seq_id, cycle, step_id, step_type, work_type, test_time, test_vol, test_cur,"
                    + " test_capchg, test_capdchg, test_engchg, test_engdchg, cur_step_range, test_atime, step_index, run_index, time_interval, total_time, atime_ms)"
                    + " values (@unit, @chl, @test, @seq, 1, @step, @type, 1, @time, @v, @i, @cc, @dc, @ce, @de, 10, @at, @step, @seq, 1000, @total, 0)",
                    new MySqlParameter("@unit", UnitID), new MySqlParameter("@chl", ChlID), new MySqlParameter("@test", TestID), new MySqlParameter("@seq", seq),
                    new MySqlParameter("@step", step), new MySqlParameter("@type", step),
                    new MySqlParameter("@time", (seq - (step == 1 ? 1 : 4)) * 1000), new MySqlParameter("@v", 3.0 + 0.125 * seq),
                    new MySqlParameter("@i", step == 1 ? 2.0 : -1.5), new MySqlParameter("@cc", step == 1 ? 0.25 * seq : 0), new MySqlParameter("@dc", step == 1 ? 0 : 0.5 * seq),
                    new MySqlParameter("@ce", step == 1 ? 1.0 * seq : 0), new MySqlParameter("@de", step == 1 ? 0 : 2.0 * seq),
                    new MySqlParameter("@at", _t0.AddSeconds(seq)), new MySqlParameter("@total", (seq - 1) * 1000));
                // Aux temperature is 20 + seq, so seq 5 reads 25, as the read-back test checks.
                Sql("insert into aux_data83 (unit_id, chl_id, auxchl_id, test_id, seq_id, test_tmp) values (@unit, @chl, @aux, @test, @seq, @tmp)",
                    new MySqlParameter("@unit", UnitID), new MySqlParameter("@chl", ChlID), new MySqlParameter("@aux", AuxID), new MySqlParameter("@test", TestID),
                    new MySqlParameter("@seq", seq), new MySqlParameter("@tmp", 20 + seq));
            }
            // One log row at seq 4 in step 2 with 3.5 volts, which the exported .log file must
            // contain.
            Sql("insert into h_log_mid83" + Suffix + " (dev_uid, unit_id, chl_id, log_seq_id, test_id, seq_id, cycle, step_id, test_vol, test_atime) values (@uid, @unit, @chl, 1, @test, 4, 1, 2, 3.5, @at)",
                new MySqlParameter("@uid", DevUid), new MySqlParameter("@unit", UnitID), new MySqlParameter("@chl", ChlID), new MySqlParameter("@test", TestID),
                new MySqlParameter("@at", _t0.AddSeconds(4)));
        }

        /// <summary>MysqlToNdc: 查找当前测试, 导出到目录; 返回导出的文件</summary>
        string Export()
        {
            using (MysqlToNdc wnd = new MysqlToNdc())
            {
                wnd.Show();
                Field<CheckBox>(wnd, "cbCurrent").Checked = true;
                Field<TextBox>(wnd, "txtExportDir").Text = _dir;
                // Search and export each run in the background. A button caption returning to its
                // idle text marks the end of each phase, and the export also waits for
                // _threadExport to stop.
                Call(wnd, "btnSelect_Click");
                WaitFor(() => Field<Button>(wnd, "btnSelect").Text == "查找", "the search");
                // the found test with its batch number (批号)
                Assert.Equal("B1", Assert.Single(Field<System.Collections.Generic.List<MysqlToNdc.TestParam>>(wnd, "_listAllTest")).SN);
                Call(wnd, "btnExport_Click");
                WaitFor(() => Field<Button>(wnd, "btnExport").Text == "导出" && !Field<System.Threading.Thread>(wnd, "_threadExport").IsAlive, "the export");
                string output = Field<RichTextBox>(wnd, "txtOutPut").Text;
                // Success needs the completion message and no failure message anywhere in the
                // output log.
                Assert.Contains("全部导出完成", output);
                Assert.DoesNotContain("失败", output);
            }
            // The expected name mirrors the file name in ndc_path, placed in the chosen export
            // folder.
            return Path.Combine(_dir, "zero_1_" + DevUid + "_" + UnitID + "_" + ChlID + "_" + TestID + ".ndc");
        }

        [Fact]
        public void ANonNumericOrOutOfRangeIdIsReportedAndNoSearchStarts()
        {
            using (MysqlToNdc wnd = new MysqlToNdc())
            {
                wnd.Show();
                // 设备ID 不是数字, 测试ID 为负
                foreach (string box in new[] { "txtDevID", "txtTestID" })
                {
                    // Clearing the device id on each pass means the second pass, with test id -1,
                    // is judged on the test id alone and not on the first pass's "abc".
                    Field<TextBox>(wnd, "txtDevID").Text = "";
                    Field<TextBox>(wnd, box).Text = box == "txtDevID" ? "abc" : "-1";
                    Field<RichTextBox>(wnd, "txtOutPut").Clear();
                    Call(wnd, "btnSelect_Click");
                    Assert.Contains("查找条件异常", Field<RichTextBox>(wnd, "txtOutPut").Text);
                    // A rejected condition must not create a search thread and must leave the
                    // button caption unchanged.
                    Assert.Null(Field<System.Threading.Thread>(wnd, "_threadSelect"));
                    Assert.Equal("查找", Field<Button>(wnd, "btnSelect").Text);
                }
            }
        }

        [Fact]
        public void ExportedNdcReadsBackTheTestsRecords()
        {
            AddTest();
            string path = Export();
            using (NdcFile ndc = new NdcFile { FilePathMain = path })
            {
                Assert.True(ndc.OpenFile(true));
                Assert.Equal(6u, ndc.DataCount());
                DataView dv = MySqlHelper.Execute(Ip, "select * from data83 where test_id = " + TestID + " order by seq_id");
                for (int i = 0; i < 6; i++)
                {
                    // Key 0 addresses the main records, sought by seq id 1 to 6. Each field must
                    // match the same data83 row, with doubles within 1e-5.
                    Assert.True(ndc.Seek(0, (uint)(i + 1)));
                    Assert.Equal(Sql_(dv, i, "test_vol"), ndc.Volt(), 1e-5);
                    Assert.Equal(Sql_(dv, i, "test_cur"), ndc.Curr(), 1e-5);
                    Assert.Equal(Common.Sql.ParseUInt32(dv, i, "step_id"), ndc.StepID());
                    Assert.Equal(Common.Sql.ParseInt32(dv, i, "step_type"), ndc.StepType());
                    Assert.Equal(1u, ndc.CycleID());
                    Assert.Equal(Common.Sql.ParseUInt64(dv, i, "test_time"), ndc.TestTime());
                    Assert.Equal(Common.Sql.ParseUInt64(dv, i, "total_time"), ndc.TotalTime());
                    Assert.Equal(Sql_(dv, i, "test_capchg"), ndc.CCap(), 1e-5);
                    Assert.Equal(Sql_(dv, i, "test_capdchg"), ndc.DCap(), 1e-5);
                    Assert.Equal(Sql_(dv, i, "test_engdchg"), ndc.DEng(), 1e-5);
                    Assert.Equal(Common.Sql.ParseDateTime(dv, i, "test_atime"), ndc.ATime());
                    Assert.Equal(1u, ndc.WorkType());
                    // RunIndex equals seq because AddTest stores seq as run_index.
                    Assert.Equal((uint)(i + 1), ndc.RunIndex());
                }
                Assert.Equal(1, ndc.GetAuxCount());
                // The aux key carries AuxID, and seeking seq 5 on it reads 20 + 5 = 25.
                long key = ndc.GetAuxKey(0);
                Assert.Equal(AuxID, AuxKey.GetAuxID(key));
                Assert.True(ndc.Seek(key, 5u));
                Assert.Equal(25, ndc.Temp());
            }
            // The log goes to a separate file named after the export plus ".log", flagged as LOG
            // and opened with OpenLogFile rather than OpenFile.
            using (NdcFile log = new NdcFile { FilePathMain = path + ".log" })
            {
                Assert.Equal(NdcDefine.NdcFlag.LOG, log.MainFileDataFlag);
                Assert.True(log.OpenLogFile());
                Assert.Equal(1u, log.DataCount(AuxKey.GetLogKey()));
                Assert.True(log.Seek(AuxKey.GetLogKey(), 1u));
                // Its single record is the log row inserted at seq 4 with 3.5 volts.
                Assert.Equal(4u, log.SeqID(true));
                Assert.Equal(3.5, log.Volt(), 5);
            }
        }

        /// <summary>
        /// Reads column col of row i as a double for tolerance comparisons.
        /// </summary>
        static double Sql_(DataView dv, int i, string col)
        {
            return Common.Sql.ParseDouble(dv, i, col);
        }

        [Fact]
        public void ImportWritesTheNdcRecordsIntoTheTestsTable()
        {
            AddTest();
            string path = Export();
            // the import writes into the table the test names: a new one here
            Sql("update h_test" + Suffix + " set main_first_table = 'data83_import'");
            // _listAllFile is filled directly instead of through a file dialog. The import counts
            // as done once the import button is enabled again and _thread has ended.
            using (NdcToMysqlWnd wnd = new NdcToMysqlWnd())
            {
                wnd.Show();
                Field<System.Collections.Generic.List<string>>(wnd, "_listAllFile").Add(path);
                Call(wnd, "btnImport_Click");
                WaitFor(() => Field<Button>(wnd, "btnImport").Enabled && !Field<System.Threading.Thread>(wnd, "_thread").IsAlive, "the import");
                Assert.Contains("导入完成", Field<RichTextBox>(wnd, "txtOutPut").Text);
            }
            // data83 still holds the source rows because the import went to data83_import, so the
            // two tables can be compared row by row in seq order.
            DataView src = MySqlHelper.Execute(Ip, "select * from data83 order by seq_id");
            DataView dst = MySqlHelper.Execute(Ip, "select * from data83_import order by seq_id");
            Assert.Equal(6, dst.Count);
            for (int i = 0; i < 6; i++)
            {
                Assert.Equal(UnitID, Common.Sql.ParseByte(dst, i, "unit_id"));
                Assert.Equal(TestID, Common.Sql.ParseUInt32(dst, i, "test_id"));
                // Integer columns must match exactly and are compared as text.
                foreach (string col in new[] { "seq_id", "cycle", "step_id", "step_type", "work_type", "test_time", "run_index", "time_interval", "total_time" })
                {
                    Assert.Equal(Common.Sql.ParseStr(src, i, col), Common.Sql.ParseStr(dst, i, col));
                }
                // Floating-point columns only need to agree within 1e-4 after passing through the
                // NDC file.
                foreach (string col in new[] { "test_vol", "test_cur", "test_capchg", "test_capdchg", "test_engchg", "test_engdchg", "cur_step_range" })
                {
                    Assert.Equal(Sql_(src, i, col), Sql_(dst, i, col), 1e-4);
                }
                Assert.Equal(Common.Sql.ParseDateTime(src, i, "test_atime"), Common.Sql.ParseDateTime(dst, i, "test_atime"));
            }
        }

        [Fact]
        public void ImportTakesAFileWithUpperCaseExtension()
        {
            AddTest();
            // Export returns the lower-case .ndc path. The file is renamed so its extension is
            // upper case, and the import must still accept it.
            string path = Path.ChangeExtension(Export(), ".NDC");
            File.Move(Path.ChangeExtension(path, ".ndc"), path);
            Sql("update h_test" + Suffix + " set main_first_table = 'data83_import'");
            using (NdcToMysqlWnd wnd = new NdcToMysqlWnd())
            {
                wnd.Show();
                Field<System.Collections.Generic.List<string>>(wnd, "_listAllFile").Add(path);
                Call(wnd, "btnImport_Click");
                WaitFor(() => Field<Button>(wnd, "btnImport").Enabled && !Field<System.Threading.Thread>(wnd, "_thread").IsAlive, "the import");
                Assert.Contains("导入完成", Field<RichTextBox>(wnd, "txtOutPut").Text);
            }
            // Only the row count is checked here, since the previous test compares the field
            // values.
            Assert.Equal(6, MySqlHelper.Execute(Ip, "select * from data83_import").Count);
        }
    }
}
