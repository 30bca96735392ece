// The calibration window's auto-line task API (CreateFixTask, StartFixTask, actAutoLineEnd, GetCaliInfo, ReleaseFixTask)
// as AutoLine calls it, running a real task (adjust, then accuracy check) on the stand-in device server and its DMM.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Cail;
using Common.Version;
using DeviceServer;
using Network;
using Xunit;

namespace Tests
{
    public class NwCaliUITaskTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Dmm _dmm;
        readonly string _configPath = Path.Combine(Common.BTS.ConfigDir(), "SysConfigParam.iconf");
        readonly string _savedConfig;

        public NwCaliUITaskTests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 8, IP = "127.0.0.2" });
            _server = new Server(settings);
            _server.Start();
            _dmm = new Dmm(_server);
            _dmm.Start(0);
            _savedConfig = File.Exists(_configPath) ? File.ReadAllText(_configPath) : null;
            var cfg = new SysConfigParam();
            cfg.AllSvrList.Add("127.0.0.1:" + _server.Port);
            SysConfigParam.SaveSysConfig(cfg, _configPath);
        }

        public void Dispose()
        {
            _dmm.Stop();
            _server.Stop();
            if (_savedConfig != null)
                File.WriteAllText(_configPath, _savedConfig);
            else
                File.Delete(_configPath);
        }

        [Fact]
        public void AutoLineTaskOnTheStandInsEndsWithSuccessAndItsExport()
        {
            var client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
            try
            {
            using (var wnd = new NwCaliUI.NwCaliUI("cali", SysConfigParam.Language_Tpye.Chinese))
            {
                var watch = Stopwatch.StartNew();
                while (client.LookForChls(Plus, 1).Count != 8)
                {
                    Assert.True(watch.ElapsedMilliseconds < 20000, "channels");
                    Thread.Sleep(20);
                }
                // the calibration settings AutoLine leaves to the window: the meter straight on the channels, CV and CC (the window
                // takes the current ranges the board reports), short waits
                var cfg = wnd._configCali;
                cfg.CalTypeDefault = false;
                cfg.CaliTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = true, bDC = false };
                cfg.PrecisDefault = false;
                cfg.PrecTypeSel = new CaliTypeSelect { bCV = true, bDV = false, bCC = true, bDC = false };
                cfg.VoltOutputWaitTime = 50;
                cfg.ChlSwitchWaitTime = 10;
                cfg.nCranialCount = 0;
                cfg.autoCaliMode = NwCaliEnum.AutoCaliMode.Normal;
                cfg.MultiToolMode = true;

                var ended = new List<int>();
                wnd.actAutoLineEnd += id => { lock (ended) ended.Add(id); };
                var info = new AutoLineInfo { FixID = 120001, strDevIP = "127.0.0.2", multimIP = "127.0.0.1::" + _dmm.Port + "::SOCKET", LayerID = 1 };
                info.listChannel.AddRange(client.LookForChls(Plus, 1).OrderBy(c => c.RealChlID).Take(2));
                wnd.CreateFixTask(info);
                Assert.True(wnd.QueryExistenceTask(120001));
                Assert.True(wnd.GetCaliInfo(120001).MultiToolMode);
                wnd.StartFixTask(120001);
                wnd.StartFixTask(120001); // a running task is not started again

                watch.Restart();
                while (true)
                {
                    lock (ended) if (ended.Count > 0) break;
                    Assert.True(watch.ElapsedMilliseconds < 120000, "task end");
                    Thread.Sleep(50);
                }
                Thread.Sleep(200);
                lock (ended) Assert.Equal(new List<int> { 120001 }, ended);
                var page = wnd.GetCaliInfo(120001);
                Assert.Equal(string.Empty, page.ErrorMsg);
                Assert.Equal(CailEnum.autolineCaliCode.Success, page.AutoWnd.caliCode);
                string path = page.AutoWnd.autoCaliAccu.CaliAccuExportPath;
                Assert.True(File.Exists(path), path);
                string text = File.ReadAllText(path);
                Assert.Contains("-1-1", text);
                Assert.Contains("-1-2", text);
                Assert.Contains(",CC,", text);
                Assert.True(File.Exists(page.AutoWnd.EquipAdjustExportPath));

                wnd.ReleaseFixTask(120001);
                Assert.False(wnd.QueryExistenceTask(120001));
                Assert.Null(wnd.GetCaliInfo(120001));
            }
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}
