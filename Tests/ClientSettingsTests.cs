// The client's settings and history jobs as a user reaches them: system settings (设置 > 系统设置) changed on
// several pages, applied and saved the way ConfigWnd and MainFrame save them, and shown again by a new
// ConfigWnd from the saved file, and a notice time typed as text refused by apply; the History tab's query
// (HistoryResult) against MariaDB with a finished test, whose row stays selected on a right click;
// Tools > 下载日志's window (DownloadLogWnd) downloading the stand-in device server's logs; Tools > 中位机列表 (ZwjListWnd)
// setting the address typed into a unit's IP cell on the stand-in; a server's remark from Add server, changed in the
// server node's remark window, shown by the next start; line presets of the settings window (MiniCell 352 after 440,
// PIEF_2+6_MES, Shorting_TFE twice) saving a fixture map that matches their line.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;
using MySqlParameter = MySql.Data.MySqlClient.MySqlParameter;

namespace BTS.Tests
{
    public class ClientSettingsTests : IDisposable
    {
        const string Ip = "127.0.0.1";
        const DevType.type Dev = DevType.type.SELNEVEXMini;
        const ushort DevID = 93;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ClientSettingsTests_" + Guid.NewGuid().ToString("N"));
        readonly uint _uid = ValueValidate.MakeDevUid((byte)Dev, DevID);

        public ClientSettingsTests()
        {
            Directory.CreateDirectory(_dir);
            MySqlHelper.DbName = "bts63";
            // the account that the device server's version push hands over (db/schema.sql)
            MySqlHelper.SetUserInfo(Ip, "BtsClient", "BtsClient63");
        }

        public void Dispose()
        {
            foreach (string table in new[] { "h_test", "test_note", "barcode_history" })
                Sql("delete from " + table + " where dev_uid = @uid", new MySqlParameter("@uid", _uid));
            Directory.Delete(_dir, true);
        }

        static void Sql(string strSql, params MySqlParameter[] param)
        {
            MySqlHelper.GetDataSet(Ip, strSql, true, param);
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out waiting for " + what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        static ConfigWnd ShowConfigWnd(Network.Client client, SysConfigParam cfg)
        {
            var wnd = new ConfigWnd(client, cfg);
            wnd.Show();
            WaitFor(() => ((Control)Field(wnd, "panelEx0")).Visible, "the settings pages");
            return wnd;
        }

        [Fact]
        public void SystemSettingsChangedOnSeveralPagesAreSavedAndShownAgain()
        {
            string path = Path.Combine(_dir, "SysConfigParam.iconf");
            var cfg = new SysConfigParam();
            cfg.Init();
            var client = new Network.Client(Ip, null, Common.Version.ClientVersion.V513, false);
            using (ConfigWnd wnd = ShowConfigWnd(client, cfg))
            {
                object barcode = Field(wnd, "_barcodeWnd");
                ((Control)Field(barcode, "txtBarcodeLength")).Text = "12";
                ((Control)Field(barcode, "txtBarcodeCountEachUnit")).Text = "3";
                ((CheckBox)Field(Field(wnd, "_displayWnd"), "checkBoxShowInTaskBarWhenMin")).Checked = true;

                // Save: the pages' checks (a fresh configuration passes them), then the pages into the settings,
                // then MainFrame.SaveConfig's write
                Assert.True((bool)Call(wnd, "OnApplay"));
                Call(wnd, "GetConfigFromDisplay", cfg.sysSet);
            }
            SysConfigParam.SaveSysConfig(cfg, path);
            string text = File.ReadAllText(path);
            Assert.Contains("BarcodeLength=12", text);
            Assert.Contains("ShowInTaskBarWhenMin=True", text);

            // the next start reads the file; the settings window shows the saved values
            SysConfigParam loaded = SysConfigParam.LoadConfigByIni(null, path);
            using (ConfigWnd wnd = ShowConfigWnd(client, loaded))
            {
                object barcode = Field(wnd, "_barcodeWnd");
                Assert.Equal("12", ((Control)Field(barcode, "txtBarcodeLength")).Text);
                Assert.Equal("3", ((Control)Field(barcode, "txtBarcodeCountEachUnit")).Text);
                Assert.True(((CheckBox)Field(Field(wnd, "_displayWnd"), "checkBoxShowInTaskBarWhenMin")).Checked);
            }
            client.Dispose();
        }

        /// <summary>a new settings window's line preset (a private SetDefault... of ConfigWnd) applied one after another, each saving its line configuration; the saved configuration of the last name</summary>
        static AutoLine.AutoLineSysConfig ApplyPresets(string name, params string[] presets)
        {
            var files = new[] { name + "AutoLineSysConfig.iconf", name + "PlcDisplay.config" }.Select(f => Path.Combine(Common.BTS.ConfigDir(), f)).ToArray();
            var cfg = new SysConfigParam();
            cfg.Init();
            var client = new Network.Client(Ip, null, Common.Version.ClientVersion.V513, false);
            try
            {
                using (ConfigWnd wnd = ShowConfigWnd(client, cfg))
                    foreach (string preset in presets)
                        Call(wnd, preset, cfg.sysSet);
                return AutoLine.AutoLineSysConfig.LoadConfig(name);
            }
            finally
            {
                client.Dispose();
                foreach (string f in files)
                    File.Delete(f);
            }
        }

        [Fact]
        public void MiniCell352ModeChosenAfterThe440ModeSavesRowsOf16()
        {
            AutoLine.AutoLineSysConfig line = ApplyPresets("MiniCell", "SetDefaultMiniCell440Config", "SetDefaultMiniCellConfig");
            Assert.Equal(16, line.FloorChlCount);
            Assert.Equal(352, line.FloorChlCount * line.FloorCountEachFix);
        }

        [Fact]
        public void Pief2_6_MesFixturesEachHoldTheChannelsOfTheirOwnDevice()
        {
            AutoLine.AutoLineSysConfig line = ApplyPresets("PIEF_2+6_MES", "SetDefaultPief2_6_MESConfig");
            // one fixture of 72 channels on each device (DevID 0-based)
            Assert.All(line.ListFixtureConfig, f => Assert.Equal(f.FixID - 1, f.DevID));
            Assert.Equal(8 * 72, line.ListFixtureConfig.Count);
        }

        [Fact]
        public void ShortingTfePresetAppliedTwiceKeepsThreeFixturesOfTwoRowsOf16()
        {
            AutoLine.AutoLineSysConfig line = ApplyPresets("Shorting_TFE", "SetDefaultShortingTFE", "SetDefaultShortingTFE");
            Assert.Equal(96, line.ListFixtureConfig.Count);
            Assert.All(line.ListFixtureConfig.GroupBy(f => f.FixID), g => Assert.Equal(Enumerable.Range(0, 32), g.Select(f => f.Index)));
        }

        [Fact]
        public void NoticeTimeTypedAsTextIsRefusedByApply()
        {
            var cfg = new SysConfigParam();
            cfg.Init();
            // the dwell page with the loading and unloading notice times shows in this start mode
            cfg.sysSet.StartModee = SystemSet.StartMode.FATP;
            var client = new Network.Client(Ip, null, Common.Version.ClientVersion.V513, false);
            using (ConfigWnd wnd = ShowConfigWnd(client, cfg))
            using (var boxes = new Timer { Interval = 200, Enabled = true })
            {
                boxes.Tick += (s, e) => Array.ForEach(Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray(), f => f.Close());
                ((Control)Field(Field(wnd, "_stayWnd3"), "txtXiaLiao")).Text = "2a";
                Assert.False((bool)Call(wnd, "OnApplay"));
            }
            client.Dispose();
        }

        [Fact]
        public void HistoryQueryListsAFinishedTest()
        {
            // a device server without a version row (a stand-in started earlier may have left one): the client reads h_test
            Sql("delete from db_ver");
            ((System.Collections.IDictionary)typeof(global::Common.MySql).GetField("_dicSvrVersion", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Remove(Ip);
            // a finished test as the device server records it: h_test, its note and its barcode
            var uid = new MySqlParameter("@uid", _uid);
            Sql("insert into h_test (test_id, dev_uid, unit_id, chl_id, start_time, end_time, rec_num) values (7, @uid, 1, 2, @start, @end, 360)",
                uid, new MySqlParameter("@start", new DateTime(2026, 1, 2, 3, 4, 5)), new MySqlParameter("@end", new DateTime(2026, 1, 2, 4, 4, 5)));
            Sql("insert into test_note (test_id, dev_uid, unit_id, chl_id, batch_no, creator, info, update_time) values (7, @uid, 1, 2, 'ClientSettingsTests', 'tester', 'remark', @end)",
                new MySqlParameter("@uid", _uid), new MySqlParameter("@end", new DateTime(2026, 1, 2, 4, 4, 5)));
            Sql("insert into barcode_history (test_id, dev_uid, unit_id, chl_id, battery_code) values (7, @uid, 1, 2, 'BC0001')", new MySqlParameter("@uid", _uid));

            var client = new Network.Client(Ip, null, Common.Version.ClientVersion.V513, false);
            var cfg = new SysConfigParam();
            cfg.Init();
            using (var cnd = new HistoryCondition())
            using (var result = new HistoryResult())
            {
                result.SysConfig = cfg;
                result.CndWnd = cnd;
                cnd.Refresh(client, Dev);
                ((Control)Field(cnd, "txtDevID")).Text = DevID.ToString();
                cnd.Show();
                result.Show();
                result.Query();

                var grid = (DataGridView)Field(result, "dataGridViewX1");
                WaitFor(() => !(bool)Field(result, "_isSelecting"), "the query");
                Assert.Equal(1, grid.RowCount);
                DataTable table = (DataTable)Field(result, "_dataSource");
                DataRowView row = table.DefaultView[0];
                Assert.Equal("ClientSettingsTests", row["test_name"].ToString());
                Assert.Equal("BC0001", row["barocde"].ToString());
                Assert.Equal(360L, Convert.ToInt64(row["max_seq_id"]));
                Assert.Equal(2, Convert.ToInt32(row["chl_id"]));

                // a right click on the selected row keeps it selected: the menu acts on it
                grid.Rows[0].Selected = true;
                ControlsTests.RightClick(grid, 1, 0);
                Assert.Equal(1, grid.SelectedRows.Count);
            }
            client.Dispose();
        }

        [Fact]
        public void HistoryQuery9WithoutBarcodeTableInTheRangeListsTheTest()
        {
            // a 9-series test table, and no barcode table of the query's months
            string table = "bts902_testinfo_h_mc000001_2";
            Sql("create table if not exists `" + table + "` (mid_nuid int, mid_dev_id int, unit_id int, chl_phyid int, test_datasn int, test_id int,"
                + " bgn_time bigint, end_time bigint, creator varchar(32), batch varchar(32), description varchar(32), data_type int)");
            try
            {
                long start = (long)(new DateTime(2026, 1, 2) - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds * 1000;
                Sql("insert into `" + table + "` values (1, 93, 1, 2, 360, 7, @start, @end, 'tester', 'batch', 'remark', 0)",
                    new MySqlParameter("@start", start), new MySqlParameter("@end", start + 3600000000L));
                var cnd = new HistoryResult.QueryCondition { DateTimeStartFrom = new DateTime(2026, 1, 1), DateTimeStartTo = new DateTime(2026, 2, 1) };
                using (var result = new HistoryResult())
                {
                    string sql = (string)Call(result, "GetSql9", Ip, cnd, new System.Collections.Generic.List<string> { table }, new System.Collections.Generic.List<string>(), -1);
                    DataSet ds = MySqlHelper.GetDataSet(Ip, sql, true);
                    Assert.True(ds != null && ds.Tables.Count > 0, "the query failed: " + sql);
                    Assert.Equal("batch", ds.Tables[0].Rows.Cast<DataRow>().Single()["test_name"].ToString());
                }
            }
            finally
            {
                Sql("drop table if exists `" + table + "`");
            }
        }

        [Fact]
        public void DownloadLogWindowDownloadsTheServersLogsOfItsDateRange()
        {
            string log = Path.Combine(_dir, "Log", "svr.log");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.WriteAllText(log, "server log");
            File.SetLastWriteTime(log, DateTime.Today.AddDays(-1));
            var server = new DeviceServer.Server(new DeviceServer.Settings { Port = 0, LogDir = Path.GetDirectoryName(log) });
            server.Start();
            string save = Path.Combine(_dir, "BTS_LOG.7z");
            // an error's message box is closed, so that a failed download ends in the wait's time-out
            var closer = new Timer { Interval = 500, Enabled = true };
            closer.Tick += (s, e) => Array.ForEach(Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray(), f => f.Close());
            using (closer)
            // as DownloadLog.exe opens it for the client's Tools > 下载日志 (-CloseWhenFinish): the window closes at the end
            using (var wnd = new MenuBarView.DownloadLogWnd(Ip + ":" + server.Port, true))
            {
                wnd.Show();
                ((Control)Field(wnd, "txt_savePath")).Text = save;
                ((Button)Field(wnd, "btn_download")).PerformClick();
                WaitFor(() => wnd.IsDisposed, "the download's end");
            }
            server.Stop();
            using (var zip = new System.IO.Compression.ZipArchive(File.OpenRead(save)))
                Assert.Equal("server log", new StreamReader(zip.GetEntry("Server/svr.log").Open()).ReadToEnd());
        }

        [Fact]
        public void MiddleUnitListSetsAUnitsAddressTypedIntoItsIpCell()
        {
            var settings = new DeviceServer.Settings { Port = 0 };
            settings.Devices.Add(new DeviceServer.DeviceSetting { DevType = (byte)Dev, DevID = DevID, Channels = 1, IP = "127.0.0.5" });
            var server = new DeviceServer.Server(settings);
            server.Start();
            // the stand-in answers the window's search and address setting on UDP 9999, where the client sends them
            var search = new DeviceServer.ZwjSearch(server);
            search.Start();
            // the question before the setting is answered Yes, the other boxes closed
            var boxes = new Timer { Interval = 200, Enabled = true };
            boxes.Tick += (s, e) => Array.ForEach(Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray(), f =>
            {
                Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                if (yes != null) yes.PerformClick(); else f.Close();
            });
            using (boxes)
            // Tools > 中位机列表 of a logged-in admin
            using (var wnd = new MenuBarView.ZwjListWnd(true))
            {
                wnd.Show();
                var grid = (DataGridView)Field(wnd, "dataGridViewZWJ");
                WaitFor(() => grid.RowCount == 4, "the unit found by the search");
                grid.CurrentCell = grid[1, 1];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = "127.0.0.6";
                ((Button)Field(wnd, "btnSet")).PerformClick();
                WaitFor(() => server.Dev((byte)Dev, DevID).IP == "127.0.0.6", "the unit's new address");
            }
            search.Stop();
            server.Stop();
        }

        /// <summary>answers the dialog of type T when it shows</summary>
        static void Answer<T>(Action<T> answer) where T : Form
        {
            var typer = new Timer { Interval = 100, Enabled = true };
            typer.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                typer.Dispose();
                answer(dlg);
            };
        }

        [Fact]
        public void ServerRemarkChangedAfterAddServerIsShownByTheNextStart()
        {
            // a fresh client with its stand-in server, as ClientStartTests starts it
            using (var start = new ClientStartTests())
            {
                Call(start, "StartFresh");
                var frame = (MainFrame)Field(start, "_frame");
                // the server node's Add server: 127.0.0.5:9000 with remark A; then the new node's remark window: B
                Answer<AddSvr>(dlg =>
                {
                    ((Control)Field(dlg, "_txtIP")).Text = "127.0.0.5:9000";
                    ((Control)Field(dlg, "_txtRemark")).Text = "A";
                    Call(dlg, "OnOK");
                });
                Call(frame, "OnAddSvr");
                var tree = (DevComponents.AdvTree.AdvTree)Field(frame, "advTree1");
                tree.SelectedNode = tree.Nodes.OfType<NodeEx>().Single(n => n.SvrIP == "127.0.0.5");
                Answer<DevTree.ModifyRemark>(dlg => { dlg.Remark = "B"; dlg.DialogResult = DialogResult.OK; });
                Call(frame, "MenuItemModifyRemark_Click", null, EventArgs.Empty);

                // closed and started again from the saved configuration
                typeof(MainFrame).GetField("_closeNoTip", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frame, true);
                frame.Close();
                foreach (Network.Client client in frame.DicClient.Values)
                    client.Dispose();
                frame.Dispose();
                frame = new MainFrame(false, false);
                typeof(ClientStartTests).GetField("_frame", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(start, frame);
                frame.Show();
                tree = (DevComponents.AdvTree.AdvTree)Field(frame, "advTree1");
                Assert.Equal("B", tree.Nodes.OfType<NodeEx>().Single(n => n.SvrIP == "127.0.0.5").Remark);
            }
        }
    }
}
