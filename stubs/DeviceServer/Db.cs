// Stand-in for the middle-machine (中位机) device server: its MySQL database bts63 (db/schema.sql) on
// 127.0.0.1 with the account of its settings: the users and groups it logs clients in with, and the
// rows of each test it records (test while it runs, and its start day's h_test<yyyyMMdd> from its start, updated when it ends;
// its note in test_note from its start;
// the step list it started with in h_bts85_step<yyyyMMdd>; a moved test's row is copied to its new channel).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace DeviceServer
{
    public class Db
    {
        public class User
        {
            public string Name = string.Empty, Pwd = string.Empty, Group = string.Empty, Remark = string.Empty, Email = string.Empty;
        }

        public class Group
        {
            public string Name = string.Empty, Remark = string.Empty;
            public bool IsAdmin;
            /// <summary>64 bytes of permission code (popedomcodeex, else popedomcode, as hex)</summary>
            public byte[] Popedom = new byte[64];
        }

        readonly string _conn;

        public Db(Settings settings)
        {
            var b = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Database = "bts63",
                UserID = settings.DbUser,
                Password = settings.DbPwd,
                CharacterSet = "utf8",
                SslMode = MySqlSslMode.None,
            };
            _conn = b.ConnectionString;
        }

        DataTable Query(string sql, params MySqlParameter[] param)
        {
            using (var conn = new MySqlConnection(_conn))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(param);
                var table = new DataTable();
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }

        int Execute(string sql, params MySqlParameter[] param)
        {
            using (var conn = new MySqlConnection(_conn))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(param);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        static string Str(DataRow row, string col)
        {
            return row.Table.Columns.Contains(col) && row[col] != DBNull.Value ? row[col].ToString() : string.Empty;
        }

        /// <summary>the server's version in db_ver (hex text, as the client reads it), added when the last row differs</summary>
        public void SetVersion(ushort version, string build)
        {
            string hex = version.ToString("X4");
            DataTable last = Query("select version from db_ver order by pair_id desc limit 1");
            if (last.Rows.Count == 0 || Str(last.Rows[0], "version") != hex)
                Execute("insert into db_ver (version, build_version) values (@ver, @build)", new MySqlParameter("@ver", hex), new MySqlParameter("@build", build));
        }

        public List<User> Users(string name = null)
        {
            var list = new List<User>();
            string sql = "select * from userinfo" + (name == null ? string.Empty : " where user_name = @name");
            foreach (DataRow r in Query(sql, new MySqlParameter("@name", name ?? string.Empty)).Rows)
                list.Add(new User { Name = Str(r, "user_name"), Pwd = Str(r, "pass_word"), Group = Str(r, "groupname"), Remark = Str(r, "remark"), Email = Str(r, "email") });
            return list;
        }

        public List<Group> Groups(string name = null)
        {
            var list = new List<Group>();
            string sql = "select * from usergroup" + (name == null ? string.Empty : " where groupname = @name");
            foreach (DataRow r in Query(sql, new MySqlParameter("@name", name ?? string.Empty)).Rows)
            {
                var g = new Group { Name = Str(r, "groupname"), Remark = Str(r, "remark"), IsAdmin = Str(r, "isadmin") == "1" };
                string hex = Str(r, "popedomcodeex");
                if (hex.Length < 128)
                    hex = Str(r, "popedomcode");
                for (int i = 0; i < 64 && 2 * i + 2 <= hex.Length; i++)
                    g.Popedom[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                list.Add(g);
            }
            return list;
        }

        public bool SetPwd(string user, string pwd)
        {
            // an unchanged password changes no row: the user's existence tells
            Execute("update userinfo set pass_word = @pwd where user_name = @name",
                new MySqlParameter("@pwd", pwd), new MySqlParameter("@name", user));
            return Users(user).Count > 0;
        }

        /// <summary>user management: a new user in an existing group</summary>
        public bool AddUser(string user, string pwd, string group)
        {
            if (user.Length == 0 || Groups(group).Count == 0 || Users(user).Count > 0)
                return false;
            return Execute("insert into userinfo (user_name, pass_word, groupname) values (@name, @pwd, @group)",
                new MySqlParameter("@name", user), new MySqlParameter("@pwd", pwd), new MySqlParameter("@group", group)) > 0;
        }

        /// <summary>user management: a user's password and group</summary>
        public bool ModifyUser(string user, string pwd, string group)
        {
            if (Groups(group).Count == 0)
                return false;
            Execute("update userinfo set pass_word = @pwd, groupname = @group where user_name = @name",
                new MySqlParameter("@pwd", pwd), new MySqlParameter("@group", group), new MySqlParameter("@name", user));
            return Users(user).Count > 0;
        }

        public bool DelUser(string user)
        {
            return Execute("delete from userinfo where user_name = @name", new MySqlParameter("@name", user)) > 0;
        }

        static MySqlParameter[] Key(uint devUid, int unitID, int chlID, uint testID)
        {
            return new[]
            {
                new MySqlParameter("@uid", devUid), new MySqlParameter("@unit", unitID),
                new MySqlParameter("@chl", chlID), new MySqlParameter("@test", testID),
            };
        }

        /// <summary>a started test: its row in test with the start remark, the channel's barcode and the path of its data file, and its test_note row</summary>
        public void TestStarted(uint devUid, int unitID, int chlID, uint testID, TestInfo info, string barcode, uint stepID, string testGuid, string ndcPath)
        {
            var p = new List<MySqlParameter>(Key(devUid, unitID, chlID, testID))
            {
                new MySqlParameter("@name", info.TestName), new MySqlParameter("@step", info.StepName), new MySqlParameter("@stepid", stepID),
                new MySqlParameter("@guid", testGuid), new MySqlParameter("@path", ndcPath), new MySqlParameter("@batch", info.BatchNo),
                new MySqlParameter("@code", barcode), new MySqlParameter("@creator", info.Creator), new MySqlParameter("@info", info.Remark),
            };
            // the history table of a test is that of its start day (h_test + yyyyMMdd), named in table_name
            p.Add(new MySqlParameter("@table", DateTime.Now.ToString("yyyyMMdd")));
            // test holds each channel's current test: the channel's earlier tests stay in their h_test<yyyyMMdd>
            Execute("delete from test where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id <> @test", Key(devUid, unitID, chlID, testID));
            Execute("replace into test (test_id, dev_uid, unit_id, chl_id, test_name, step_name, step_id, test_guid, batch_no, battery_code, creator, info, start_time, ndc_path, rec_num, table_name)"
                + " values (@test, @uid, @unit, @chl, @name, @step, @stepid, @guid, @batch, @code, @creator, @info, now(), @path, 0, @table)", p.ToArray());
            // the client reads a test's start time by its id there, running or not (MySql.GetStartDateTime: the steps saved at start)
            string suffix = DateTime.Now.ToString("yyyyMMdd");
            Execute("create table if not exists h_test" + suffix + " like h_test");
            Execute("replace into h_test" + suffix + " select * from test where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id = @test",
                Key(devUid, unitID, chlID, testID));
            // the test's note (test name, step file, batch, creator, remark): the auto-line's exports read it by the channel and test id
            Execute("insert into test_note (test_id, dev_uid, unit_id, chl_id, test_name, step_name, step_id, batch_no, creator, info, update_time)"
                + " values (@test, @uid, @unit, @chl, @name, @step, @stepid, @batch, @creator, @info, now())", p.ToArray());
        }

        /// <summary>
        /// the step list a test started with (the start's step data as sent, kept as its hex text), in its start day's h_bts85_step&lt;yyyyMMdd&gt;
        /// </summary>
        public void TestSteps(uint devUid, int chlID, uint testID, byte[] stepData)
        {
            string suffix = DateTime.Now.ToString("yyyyMMdd");
            Execute("create table if not exists h_bts85_step" + suffix + " like h_bts85_step");
            Execute("insert into h_bts85_step" + suffix + " (test_id, dev_uid, unit_id, chl_id, step_data) values (@test, @uid, @unit, @chl, @data)",
                new List<MySqlParameter>(Key(devUid, 0, chlID, testID)) { new MySqlParameter("@data", System.Text.Encoding.ASCII.GetBytes(BitConverter.ToString(stepData).Replace("-", ""))) }.ToArray());
        }

        /// <summary>
        /// an ended test: end time and record count, and its row copied to its day's history table
        /// h_test&lt;yyyyMMdd&gt; with the test_table entry (the History tab reads them there)
        /// </summary>
        public void TestEnded(uint devUid, int unitID, int chlID, uint testID, uint records)
        {
            var p = new List<MySqlParameter>(Key(devUid, unitID, chlID, testID)) { new MySqlParameter("@rec", records) };
            const string where = " where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id = @test";
            Execute("update test set end_time = now(), rec_num = @rec" + where, p.ToArray());
            DataTable row = Query("select table_name from test" + where, Key(devUid, unitID, chlID, testID));
            string suffix = row.Rows.Count > 0 ? Str(row.Rows[0], "table_name") : string.Empty;
            if (suffix.Length != 8 || !suffix.All(char.IsDigit))
                return;
            Execute("create table if not exists h_test" + suffix + " like h_test");
            Execute("replace into h_test" + suffix + " select * from test" + where, Key(devUid, unitID, chlID, testID));
            Execute("replace into test_table (test_id, dev_uid, unit_id, chl_id, table_name) values (@test, @uid, @unit, @chl, @table)",
                new List<MySqlParameter>(Key(devUid, unitID, chlID, testID)) { new MySqlParameter("@table", suffix) }.ToArray());
        }

        /// <summary>
        /// a moved test: the source channel's row of the test copied to the target channel (its current test from now on),
        /// in test and in the test's day's h_test&lt;yyyyMMdd&gt;
        /// </summary>
        public void TestMoved(uint srcUid, int srcUnit, int srcChl, uint devUid, int unitID, int chlID, uint testID)
        {
            const string cols = "test_name, step_name, step_id, step_guid, test_guid, batch_no, battery_code, creator, info, start_time, end_time,"
                + " main_first_table, main_second_table, table_name, ndc_path, rng_cur, rng_cur_d, rec_num";
            var p = new List<MySqlParameter>(Key(devUid, unitID, chlID, testID))
            {
                new MySqlParameter("@suid", srcUid), new MySqlParameter("@sunit", srcUnit), new MySqlParameter("@schl", srcChl),
            };
            Execute("delete from test where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id <> @test", Key(devUid, unitID, chlID, testID));
            Execute("replace into test (test_id, dev_uid, unit_id, chl_id, " + cols + ") select test_id, @uid, @unit, @chl, " + cols
                + " from test where dev_uid = @suid and unit_id = @sunit and chl_id = @schl and test_id = @test", p.ToArray());
            const string where = " where dev_uid = @uid and unit_id = @unit and chl_id = @chl and test_id = @test";
            DataTable row = Query("select table_name from test" + where, Key(devUid, unitID, chlID, testID));
            string suffix = row.Rows.Count > 0 ? Str(row.Rows[0], "table_name") : string.Empty;
            if (suffix.Length != 8 || !suffix.All(char.IsDigit))
                return;
            Execute("create table if not exists h_test" + suffix + " like h_test");
            Execute("replace into h_test" + suffix + " select * from test" + where, Key(devUid, unitID, chlID, testID));
        }
    }
}
