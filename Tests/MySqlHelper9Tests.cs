/*
 * Runs MySqlHelper9 against a local MariaDB. Each test creates its own tables, named from a fixed
 * NUID and channel, fills them with hand-built rows and checks what the helper reads back. Table
 * names are kept in _tables and dropped in Dispose, which also deletes the chamber-config rows for
 * the NUID. The constructor sets the helper's static connection settings, which every test shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using Common.Ndc;
using Xunit;
using MySqlParameter = MySql.Data.MySqlClient.MySqlParameter;

namespace BTS.Tests
{
    /// <summary>
    /// 9系列数据库(MySqlHelper9): 测试信息表、DF数据表、温箱配置, 在 MariaDB(bts63)里建本测试自己的表
    /// </summary>
    public class MySqlHelper9Tests : IDisposable
    {
        const string Ip = "127.0.0.1";
        const uint Nuid = 0x0A0B0C77;
        const int Chl = 1;
        /// <summary>
        /// The suffix is the NUID as returned by ChangeNuid in eight hex digits, then the channel;
        /// the tables built below use it in their names.
        /// </summary>
        readonly string _suffix = string.Format("{0:x8}_{1}", BTS9.BTS.ChangeNuid(Nuid), Chl);
        readonly List<string> _tables = new List<string>();

        public MySqlHelper9Tests()
        {
            // the test machine's MariaDB and the account of db/schema.sql
            MySqlHelper9.Port = "3306";
            MySqlHelper9.UserName = "BtsClient";
            MySqlHelper9.Pwd = "BtsClient63";
            MySqlHelper9.DbName = "bts63";
        }

        public void Dispose()
        {
            foreach (string t in _tables)
            {
                // "if exists" lets cleanup go on for a table whose create failed, since each name
                // is added before its create runs.
                MySqlHelper9.ExecuteNonQuery(Ip, "drop table if exists " + t);
            }
            // the table is there once a test has saved a chamber config
            MySqlHelper9.GetDataSet(Ip, "delete from tempbox_config_xml where ctrl_nuid = @n", new MySqlParameter("@n", Nuid));
        }

        static void Sql(string strSql, params MySqlParameter[] param)
        {
            MySqlHelper9.GetDataSet(Ip, strSql, param);
            // Failures are read from the static ErrorCode, which must be empty after each
            // statement.
            Assert.Equal(string.Empty, MySqlHelper9.ErrorCode);
        }

        string CreateTestInfo()
        {
            string t = "bts902_testinfo_h_" + _suffix;
            _tables.Add(t);
            Sql("create table " + t + " (test_id int unsigned, chl_phyid tinyint unsigned, data_type tinyint unsigned, startfirstStepID int default 0," +
                " creator varchar(64) default '', batch varchar(64) default '', battery_model varchar(64) default '', description varchar(64) default ''," +
                " filename varchar(64) default '', stepname varchar(64) default '', bgn_time bigint unsigned default 0, end_time bigint unsigned default 0," +
                " test_datasn int default 0, mid_dev_id int default 0, chl_idrow int default 0, chl_idcol int default 0, mid_type int default 0," +
                " uploadserver int default 0, reset_step int default 0, test_result int default 0, ng_code int default 0, reserved1_data blob," +
                " step_excutedata blob, image_data blob, update_time datetime null)");
            return t;
        }

        static byte[] Njob(string testName, string mass, int startStep)
        {
            // The record starts with ASCII "NJOB", then six strings, each a ushort byte length
            // followed by UTF-8 bytes (test name first, mass last), then the start step as an int.
            // The tail is a ushort 1 and a uint 3 followed by three bytes, and the test expects
            // one step from it.
            var b = new List<byte>(Encoding.ASCII.GetBytes("NJOB"));
            foreach (string s in new[] { testName, "op", "a.njob", "18650", "SN1", mass })
            {
                byte[] str = Encoding.UTF8.GetBytes(s);
                b.AddRange(BitConverter.GetBytes((ushort)str.Length));
                b.AddRange(str);
            }
            b.AddRange(BitConverter.GetBytes(startStep));
            b.AddRange(BitConverter.GetBytes((ushort)1));
            b.AddRange(BitConverter.GetBytes(3u));
            b.AddRange(new byte[] { 1, 2, 3 });
            return b.ToArray();
        }

        [Fact]
        public void StepOfCurrentTestIsReadFromTestInfo()
        {
            string t = CreateTestInfo();
            Sql("insert into " + t + " (test_id, chl_phyid, data_type, step_excutedata) values (6, 1, 0, @old), (7, 1, 0, @step)",
                new MySqlParameter("@old", Njob("old", "1", 1)), new MySqlParameter("@step", Njob("cycle", "2.5", 3)));

            // Of the two rows for channel 1, test 7 is expected as the current test, and passing 0
            // to GetStepInfo reads that test's step data.
            Assert.Equal(7u, MySqlHelper9.GetCurrTestID(Ip, Nuid, Chl));
            Step9 step = MySqlHelper9.GetStepInfo(Ip, Nuid, Chl, 0);

            Assert.Equal("cycle", step.TestName);
            Assert.Equal("2.5", step.BatteryMass);
            Assert.Equal(3, step.StartStepID);
            Assert.Single(step.ListStep);
        }

        [Fact]
        public void StepDataOfAnotherFormatGivesAnEmptyStep()
        {
            string t = CreateTestInfo();
            // Five bytes without the NJOB header still give a Step, but with TestName left null.
            Sql("insert into " + t + " (test_id, chl_phyid, data_type, step_excutedata) values (7, 1, 0, @step)",
                new MySqlParameter("@step", new byte[] { 1, 2, 3, 4, 5 }));

            Step9 step = MySqlHelper9.GetStepInfo(Ip, Nuid, Chl, 7);

            Assert.Null(step.TestName);
        }

        [Fact]
        public void OpenEndIsTakenFromTheRunningRow()
        {
            string t = CreateTestInfo();
            // Times are stored as milliseconds since the local epoch times 1000, so the end of
            // start + 60000000 is 60 seconds later.
            ulong start = (ulong)(DateTime.Now.AddHours(-1) - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds * 1000;
            // The data_type 0 row has end_time 0, and the expected 60 s span shows the end is
            // taken from the data_type 1 row of the same test.
            Sql("insert into " + t + " (test_id, chl_phyid, data_type, bgn_time, end_time) values (7, 1, 0, @s, 0), (7, 1, 1, @s, @e)",
                new MySqlParameter("@s", start), new MySqlParameter("@e", start + 60000000UL));

            Assert.True(MySqlHelper9.GetStartEndDateTime(Ip, Nuid, Chl, 7, out DateTime dtStart, out DateTime dtEnd));

            Assert.Equal(60, (dtEnd - dtStart).TotalSeconds, 3);
        }

        /// <summary>DF记录: 40字节, 序号在偏移8</summary>
        static byte[] Df(params uint[] seqs)
        {
            var b = new List<byte>();
            foreach (uint seq in seqs)
            {
                byte[] rec = new byte[40];
                BitConverter.GetBytes(seq).CopyTo(rec, 8);
                b.AddRange(rec);
            }
            return b.ToArray();
        }

        string CreateDf()
        {
            string t = "bts902_data_df_blob_" + _suffix + "_0";
            _tables.Add(t);
            Sql("create table " + t + " (chltest_uid int unsigned, test_datasn_min int unsigned, test_datasn_max int unsigned," +
                " test_len int unsigned, test_record_count int unsigned, test_data blob)");
            return t;
        }

        [Fact]
        public void DfDataIsDownloadedIntoBlocks()
        {
            string t = CreateDf();
            Sql("insert into " + t + " values (7, 1, 3, 40, 3, @a), (7, 4, 5, 40, 2, @b)",
                new MySqlParameter("@a", Df(1, 2, 3)), new MySqlParameter("@b", Df(4, 5)));

            // Rows covering records 1-3 and 4-5 give one task with Max 5 and a record size of 40.
            Assert.True(MySqlHelper9.GetChlDownloadDfTask(Ip, Nuid, Chl, 7, 0, 100, out List<NdcFile.DownloadDfTask> tasks, out uint dfSize, out int count));
            Assert.Equal(40u, dfSize);
            NdcFile.DownloadDfTask task = Assert.Single(tasks);
            Assert.Equal(5u, task.Max);

            Dictionary<uint, NdcFile.BlockDfData> blocks = MySqlHelper9.GetChlDfData(Ip, 7, task, null, 0);

            NdcFile.BlockDfData block = Assert.Single(blocks.Values);
            // The keys are the sequence numbers at offset 8 of each record, taken from both rows
            // in order.
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5 }, block.DicData.Keys.ToArray());
        }

        [Fact]
        public void FullDownloadMustStartAtTheFirstRecord()
        {
            string t = CreateDf();
            Sql("insert into " + t + " values (7, 2, 3, 40, 2, @a)", new MySqlParameter("@a", Df(2, 3)));

            // The only row begins at record 2, so the task is refused.
            Assert.False(MySqlHelper9.GetChlDownloadDfTask(Ip, Nuid, Chl, 7, 0, 100, out _, out _, out _));
        }

        [Fact]
        public void TempBoxConfigIsSavedAndLoaded()
        {
            // The name contains a single quote, which must survive the save and the load
            // unchanged.
            var config = new BTS9.TempBoxConfig { ConfigName = "box'A", ClientVer = "8.0" };

            MySqlHelper9.UpdateTempBoxConfigXmlInfo(config, Ip, Nuid, 1);
            BTS9.TempBoxConfig read = MySqlHelper9.GetTempBoxConfigXmlInfoFromSql(Ip, Nuid, 1);

            Assert.Equal("box'A", read.ConfigName);
            Assert.Equal("8.0", read.ClientVer);
        }

        [Fact]
        public void DfRowsOfEveryTableAreCounted()
        {
            string t = CreateDf();
            // The second table ends in index 1 instead of 0; the count covers both tables, one row
            // each.
            string t1 = t.Substring(0, t.Length - 1) + "1";
            _tables.Add(t1);
            Sql("create table " + t1 + " like " + t);
            Sql("insert into " + t + " values (7, 1, 3, 40, 3, @a)", new MySqlParameter("@a", Df(1, 2, 3)));
            Sql("insert into " + t1 + " values (7, 4, 5, 40, 2, @b)", new MySqlParameter("@b", Df(4, 5)));

            Assert.Equal(2, MySqlHelper9.GetChlDfTableDataCount(Ip, Nuid, Chl, 7, 0));
        }
    }
}
