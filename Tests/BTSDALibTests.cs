/*
 * Integration tests for the data library against a MariaDB database on 127.0.0.1. Each test writes
 * a small data file into its own temp folder and inserts a test row pointing one channel of a
 * fixed device at it. It then drives save-as, export, a download task or a timed backup, and
 * checks the output byte for byte or by cell value. The constructor sets the database name and
 * login on the static MySqlHelper. Dispose deletes the device's test rows, so tests that share
 * this device identity start from a clean table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using BTSDALib;
using BTSDALib.Download;
using Common;
using NPOI.XSSF.UserModel;
using Xunit;
using MySqlParameter = MySql.Data.MySqlClient.MySqlParameter;

namespace BTS.Tests
{
    /// <summary>
    /// BTSDALib: 另存为/导出、下载任务、自动备份. 通道的数据文件位置在 MariaDB(bts63)的 test 表里.
    /// </summary>
    public class BTSDALibTests : IDisposable
    {
        /// <summary>
        /// These three values make up the device identity; MakeDevUid combines Dev and DevID into
        /// the dev_uid used by every insert and by the cleanup.
        /// </summary>
        const string Ip = "127.0.0.1";
        const DevType.type Dev = DevType.type.SELNEVEXMini;
        const ushort DevID = 77;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "BTSDALibTests_" + Guid.NewGuid().ToString("N"));

        public BTSDALibTests()
        {
            Directory.CreateDirectory(_dir);
            // These are static settings, so the database name and account hold for every later
            // call in the process.
            MySqlHelper.DbName = "bts63";
            // the account that the device server's version push hands over (db/schema.sql)
            MySqlHelper.SetUserInfo(Ip, "BtsClient", "BtsClient63");
        }

        public void Dispose()
        {
            // This removes the test rows of this device, including rows left by a test that failed
            // midway. Channel rows are removed only by the test that adds them.
            Sql("delete from test where dev_uid = @uid", new MySqlParameter("@uid", ValueValidate.MakeDevUid((byte)Dev, DevID)));
            Directory.Delete(_dir, true);
        }

        static void Sql(string strSql, params MySqlParameter[] param)
        {
            MySqlHelper.GetDataSet(Ip, strSql, true, param);
        }

        /// <summary>数据文件(NdcFile 的格式), 每条记录的电压为 3.0 + 0.1*序号</summary>
        string WriteNdc(int nCount)
        {
            // Each call overwrites the same data.ndc, with the header layout used by the report
            // exporter tests.
            string path = Path.Combine(_dir, "data.ndc");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("NDC1"));
                w.Write(Common.Ndc.NdcFile.RECORD_LEN);
                for (int i = 1; i <= nCount; i++)
                {
                    w.Write((uint)i); w.Write(1u); w.Write(1u); w.Write(0u); w.Write(1);
                    w.Write((byte)0);
                    for (int k = 0; k < Common.Ndc.NdcFile.MAX_SUB_STEP; k++) w.Write(0u);
                    // The timestamp is the current time in Unix milliseconds, and the two counters
                    // are i*1000.
                    w.Write(DateTimeOffset.Now.ToUnixTimeMilliseconds()); w.Write((ulong)(i * 1000)); w.Write((ulong)(i * 1000));
                    w.Write(3.0 + 0.1 * i); w.Write(1.0);
                    // Six further doubles of 0.5*i follow the voltage and a constant current of
                    // 1.0.
                    for (int k = 0; k < 6; k++) w.Write(0.5 * i);
                }
            }
            return path;
        }

        /// <summary>通道的当前测试(测试ID 5)的数据文件</summary>
        Channel AddTest(byte chlID, string ndcPath)
        {
            // test_id 5 is the value that the download test expects as TestID and the backup test
            // passes to GetParam.
            Sql("insert into test (test_id, dev_uid, unit_id, chl_id, ndc_path) values (5, @uid, 0, @chl, @path)",
                new MySqlParameter("@uid", ValueValidate.MakeDevUid((byte)Dev, DevID)), new MySqlParameter("@chl", chlID), new MySqlParameter("@path", ndcPath));
            // The returned Channel carries the same server, device, unit and channel as the
            // inserted row.
            return new Channel { SvrIP = Ip, DevType = Dev, DevID = DevID, UnitID = 0, ChlID = chlID };
        }

        /// <summary>
        /// Polls every 50 ms and fails the test with the given label after 20 seconds.
        /// </summary>
        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void Save_as_of_a_channel_copies_its_test_data_file()
        {
            string src = WriteNdc(5);
            var data = new BTSData("test") { Chl = AddTest(1, src) };
            bool success = false;
            data.DownloadNdcSuccess += (s, e) => success = true;
            string dest = Path.Combine(_dir, "out", "chl1.ndax");
            // Save-as runs on another thread, so the test waits until the status reaches either
            // FinishOk or FinishFaild.
            data.StartSaveAsThrad(new BTSData.LoadCnd { SaveAsPath = dest });
            WaitFor(() => data.SaveAsStatuss == BTSData.SaveAsStatus.FinishOk || data.SaveAsStatuss == BTSData.SaveAsStatus.FinishFaild, "save-as");
            Assert.Equal(BTSData.SaveAsStatus.FinishOk, data.SaveAsStatuss);
            // The copy must match the source byte for byte; the .ndax extension of the target does
            // not change the content.
            Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(dest));
            Assert.Equal(100, data.SaveAsProgress);
            Assert.True(success);
        }

        [Fact]
        public void Export_of_a_data_file_writes_one_row_per_record_and_a_non_data_file_ends_UNKNOW()
        {
            var data = new BTSData("test") { FilePathName = WriteNdc(3), SaveAsPath = Path.Combine(_dir, "r.xlsx"), SaveAsExcel = true };
            data.StartExportThread();
            // Final states sort at or above SUCCEED. UNKNOW also passes this test, as the failing
            // export further down shows.
            WaitFor(() => data.SaveAsStatuss >= BTSData.SaveAsStatus.SUCCEED, "export");
            Assert.Equal(BTSData.SaveAsStatus.SUCCEED, data.SaveAsStatuss);
            using (var fs = File.OpenRead(data.SaveAsPath))
            {
                var sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                // Three records give LastRowNum 3 after the header. Row 2 is record 2, with
                // voltage 3.0 + 0.1*2 = 3.2 in cell 5.
                Assert.Equal(3, sheet.LastRowNum);
                Assert.Equal(3.2, sheet.GetRow(2).GetCell(5).NumericCellValue, 6);
            }

            // A text file lacks the NDC1 header, so the export must end UNKNOW and write no
            // workbook.
            File.WriteAllText(Path.Combine(_dir, "x.txt"), "not data");
            var bad = new BTSData("test") { FilePathName = Path.Combine(_dir, "x.txt"), SaveAsPath = Path.Combine(_dir, "x.xlsx"), SaveAsExcel = true };
            bad.StartExportThread();
            WaitFor(() => bad.SaveAsStatuss >= BTSData.SaveAsStatus.SUCCEED, "export of a bad file");
            Assert.Equal(BTSData.SaveAsStatus.UNKNOW, bad.SaveAsStatuss);
            Assert.False(File.Exists(bad.SaveAsPath));
        }

        [Fact]
        public void Download_task_downloads_the_data_file_and_exports_it()
        {
            string src = WriteNdc(4);
            AddTest(2, src);
            var task = new DownloadTaskItem { SvrIP = Ip, DeviceType = Dev, DevID = DevID, UnitID = 0, ChlID = 2,
                FileDirectory = _dir, CustomFileName = "task", ExportExcel = true };
            // Download runs synchronously here: the status, the test ID and the files are checked
            // right after it returns.
            task.Download();
            Assert.Equal(DownloadStatus.type.radFinished, task.Status);
            Assert.Equal(5u, task.TestID);
            Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(task.NdaPath));
            // The workbook is named from CustomFileName inside FileDirectory, for example
            // task.xlsx.
            Assert.Equal(Path.Combine(_dir, "task.xlsx"), task.FilePath);
            Assert.True(File.Exists(task.FilePath));
        }

        [Fact]
        public void Download_of_a_channel_without_a_test_fails_with_NoTestData()
        {
            // No test row is inserted for channel 9, so the lookup finds no data file.
            var task = new DownloadTaskItem { SvrIP = Ip, DeviceType = Dev, DevID = DevID, UnitID = 0, ChlID = 9, FileDirectory = _dir };
            task.Download();
            Assert.Equal(DownloadStatus.type.radError, task.Status);
            Assert.Equal(DownloadTaskItem.ErrorCode.NoTestData, task.ErrCode);
        }

        [Fact]
        public void A_paused_queued_task_does_not_run_until_continued()
        {
            var task = new DownloadTaskItem { SvrIP = Ip, DeviceType = Dev, DevID = DevID, ChlID = 9, FileDirectory = _dir };
            // Pausing a queued task sets radPause, and the following Download call leaves it
            // paused.
            task.OnStopDownload();
            Assert.Equal(DownloadStatus.type.radPause, task.Status);
            task.Download();
            Assert.Equal(DownloadStatus.type.radPause, task.Status);
            // Continuing puts the task back in the queue as radWaiting without running it.
            task.OnContinueDownload();
            Assert.Equal(DownloadStatus.type.radWaiting, task.Status);
        }

        [Fact]
        public void On_time_backup_writes_the_channel_data_into_the_backup_dir()
        {
            string src = WriteNdc(2);
            Channel chl = AddTest(3, src);
            // CreateTime 11 minutes ago with a 10-minute interval makes the task due when
            // CheckTasks runs with the current time.
            var param = new BackupParam { BackupTypee = BackupParam.BackupType.OnTime, OnTimeInterval = 10,
                FileTypee = BackupParam.FileType.NdaFile, BackupDir = Path.Combine(_dir, "bak"), CustomFileName = "b",
                FileNameTypee = BackupParam.FileNameType.Custom, CreateTime = DateTime.Now.AddMinutes(-11) };
            // BackupManager holds tasks statically, so the finally block removes this one and it
            // does not stay around for other tests.
            BackupManager.AddTask(param, chl, 5, false);
            BackupParam task = BackupManager.GetParam(Ip, Dev, DevID, 0, 3, 5);
            try
            {
                // The BackupDemo gets a zero handle and an empty client map. CheckTasks runs the
                // due task before returning, so the results can be checked at once.
                new BackupDemo(IntPtr.Zero, new Dictionary<string, Network.Client>(), null, new SysConfigParam(), "1", null).CheckTasks(DateTime.Now);
                Assert.True(task.LastBackupResult);
                // With the Custom name type and NdaFile type, the file is the custom name "b" plus
                // ".nda" in BackupDir.
                Assert.Equal(Path.Combine(_dir, "bak", "b.nda"), task.LastBackupFilePath);
                Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(task.LastBackupFilePath));
                // the next one is due OnTimeInterval minutes after this run
                Assert.True(task.GetNextBackupTime() > DateTime.Now.AddMinutes(9));
            }
            finally
            {
                BackupManager.DelTask(task);
            }
        }

        [Fact]
        public void A_new_backup_task_replaces_the_channels_task_and_GetParam_checks_the_test()
        {
            var chl = new Channel { SvrIP = "10.9.9.9", DevType = Dev, DevID = 3, UnitID = 1, ChlID = 4 };
            BackupManager.AddTask(new BackupParam { BackupDir = "a" }, chl, 7, false);
            // The second AddTask for the same channel, with test 8, replaces the task added for
            // test 7.
            BackupManager.AddTask(new BackupParam { BackupDir = "b" }, chl, 8, false);
            try
            {
                // The filter by SvrIP keeps tasks from other tests out of the count.
                Assert.Equal(1, BackupManager.GetAllTask().FindAll(t => t.SvrIP == "10.9.9.9").Count);
                Assert.Equal("b", BackupManager.GetParam("10.9.9.9", Dev, 3, 1, 4).BackupDir);
                // Passing test ID 7 returns null because the stored task belongs to test 8.
                Assert.Null(BackupManager.GetParam("10.9.9.9", Dev, 3, 1, 4, 7));
            }
            finally
            {
                BackupManager.DelTask(BackupManager.GetParam("10.9.9.9", Dev, 3, 1, 4));
            }
        }

        [Fact]
        public void Barcode_source_marker_is_shown_as_text_and_an_unclosed_one_is_kept()
        {
            // The comma and both '#' around the marker are dropped and the marker becomes the
            // resource text: "A,#BarCodeSrc3#rest" becomes "A" + BarSource + "3rest".
            string shown = ViewChlInfo.SplitInfoGetBarCodeSrc("A,#BarCodeSrc3#rest");
            Assert.Equal("A" + Common.Resource.Resource.BarSource + "3rest", shown);
            // Without a closing '#', the input is returned unchanged.
            Assert.Equal("A,#BarCodeSrc3", ViewChlInfo.SplitInfoGetBarCodeSrc("A,#BarCodeSrc3"));
        }

        [Fact]
        public void Custom_backup_file_name_joins_the_chosen_parts()
        {
            var chl = new Channel { SvrIP = Ip, DevType = Dev, DevID = 3, UnitID = 1, ChlID = 4 };
            var param = new BackupParam { CustomFileName = "X", SaveFileNameMiddleLine = true };
            param.SelectCustomFileNameType.Add(SystemSet.CustomFileNameType.IP);
            param.SelectCustomFileNameType.Add(SystemSet.CustomFileNameType.CH);
            Assert.Equal("X-127.0.0.1-3-1-4", new SaveAsPath().GetCustomFileName(chl, param));
        }

        [Fact]
        public void Backup_of_a_unit_lists_each_of_its_channels()
        {
            // a plus device keeps its channels flat in the DB: unit 2 is chl_id 9..16
            uint uid = ValueValidate.MakeDevUid((byte)Dev, DevID);
            try
            {
                // Channel rows 9 and 10 are stored under unit_id 0, each with a test row pointing
                // at a file name that does not exist.
                foreach (byte chl in new byte[] { 9, 10 })
                {
                    Sql("insert into channel (dev_uid, unit_id, chl_id) values (@uid, 0, @chl)", new MySqlParameter("@uid", uid), new MySqlParameter("@chl", chl));
                    AddTest(chl, "x.ndc");
                }
                // Asking for unit 2 returns exactly the two inserted channels 9 and 10.
                Assert.Equal(2, Common.MySql.GetCurrChl(Ip, Dev, DevID, 2, 0).Count);
            }
            finally
            {
                // Dispose clears only the test table, so the channel rows inserted here are
                // deleted here.
                Sql("delete from channel where dev_uid = @uid", new MySqlParameter("@uid", uid));
            }
        }
    }
}
