// Board calibration through the network client (Network.Client, Common.Cail) against the stand-in device
// server (stubs/DeviceServer) on loopback: enter calibration, output a calibration point, sample, write a K/B
// and read it back, sample again; and a failed result reply.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Version;
using DeviceServer;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class CalibrationTests : IDisposable
    {
        const DevType.type Plus = DevType.type.SELNEVEXMini;
        readonly Server _server;
        readonly Client _client;
        readonly List<object> _caliOk = new List<object>();

        public CalibrationTests()
        {
            var settings = new Settings { Port = 0, RtInterval = 200 };
            settings.Devices.Add(new DeviceSetting { DevType = (byte)Plus, DevID = 1, Channels = 16 });
            _server = new Server(settings);
            _server.Start();
            _client = new Client("127.0.0.1:" + _server.Port, null, ClientVersion.V513, true);
            _client.OnLineMsg += e =>
            {
                if (e.MsgType == NetEvent.type.CaliOk)
                    lock (_caliOk) _caliOk.Add(e.Msg1);
            };
            WaitFor(() => _client.LookForChls(Plus, 1).Count == 16, "channels");
        }

        public void Dispose()
        {
            _client.Dispose();
            _server.Stop();
        }

        static void WaitFor(Func<bool> done, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        bool Ok(CailMessage msg)
        {
            lock (_caliOk) return _caliOk.Contains(msg);
        }

        /// <summary>sends one calibration command and waits for its successful reply (CaliOk)</summary>
        CailMessage Call(Action<CailMessage> send, string what)
        {
            var msg = new CailMessage();
            send(msg);
            WaitFor(() => Ok(msg), what);
            return msg;
        }

        [Fact]
        public void Written_KB_reads_back_and_corrects_the_sample()
        {
            // board 2 (box ID 2), its channel 3 = device channel 11; the engine marks the board it calibrates
            _client.GetCailBox(Plus, 1, 1).boxType = CailEnum.BoxType.RunBox;
            Call(m => _client.SendCaliXWJBeginCali(Plus, 1, 2, 3, m), "enter calibration");
            Call(m => _client.SendCaliXWJSetStepCV(Plus, 1, 2, 3, 0, 35000, m), "3.5 V output");
            float before = (float)Call(m => _client.SendCaliXWJGetSampleInfo(Plus, 1, 2, 3, 0, m), "sample").VolValue;
            // the channel outputs and samples with errors of its own
            Assert.InRange(before, 3.4, 3.6);
            Assert.NotEqual(3.5f, before);

            var kb = new KBValue { lAD_K = 1010000, lAD_B = -120, lADLowPoint = 0, lADHighPoint = 60000 };
            Call(m => _client.SendSendCaliXWJSetCaliData(Plus, 1, 2, 3, kb, true, 0, (byte)CailEnum.StepADType.ChgVolAD, false, 0, m, false), "K/B written");

            Call(m => _client.SendCaliXWJGetCaliData(Plus, 1, 2, 3, CailEnum.StepADType.ChgVolAD, 0, 0, m), "K/B read");
            KBValue read = BoxKBCalc.GetChlCVKBVal(_client.GetCailBox(Plus, 1, 1), 3, 0, 0);
            Assert.Equal(1010000, read.lAD_K_Save);
            Assert.Equal(-120, read.lAD_B_Save);

            float after = (float)Call(m => _client.SendCaliXWJGetSampleInfo(Plus, 1, 2, 3, 0, m), "sample after K/B").VolValue;
            // reported = K * raw + B, with the raw value the first sample showed (K = 1, B = 0)
            Assert.Equal(before * 1.01 - 0.012, after, 1e-6);

            // another channel keeps its own (unwritten) sampling
            Call(m => _client.SendCaliXWJBeginCali(Plus, 1, 2, 4, m), "enter calibration, channel 4");
            Call(m => _client.SendCaliXWJSetStepCV(Plus, 1, 2, 4, 0, 35000, m), "3.5 V output, channel 4");
            float other = (float)Call(m => _client.SendCaliXWJGetSampleInfo(Plus, 1, 2, 4, 0, m), "sample channel 4").VolValue;
            Assert.InRange(other, 3.4, 3.6);
        }

        [Fact]
        public void Box_config_set_is_read_back()
        {
            CailBox box = _client.GetCailBox(Plus, 1, 0);
            box.boxType = CailEnum.BoxType.NomalBox;
            // set: sample rate 100K (2), CV/CD support, 8 logic channels from 0, 8 designed
            Call(m => _client.SendCaliXWJSetDevConfig(Plus, 1, 1, 1, box, m, 2, 1, 8, 0, 8), "config set");
            box.SampleRate = CailEnum.eSampRType.Rate1K;
            box.btLogicChlNum = 0;
            Call(m => _client.SendCaliXWJSetDevConfig(Plus, 1, 1, 0, box, m), "config read");
            Assert.Equal(CailEnum.eSampRType.Rate100K, box.SampleRate);
            Assert.Equal(1, box.ByteDVSupport);
            Assert.Equal(8, box.btLogicChlNum);
        }

        [Fact]
        public void Failed_result_reply_gives_no_CaliOk_and_keeps_the_code()
        {
            // sampling a channel that has not entered calibration: the board answers "failed"
            var msg = new CailMessage { Result = -1 };
            _client.SendCaliXWJGetSampleInfo(Plus, 1, 1, 5, 0, msg);
            WaitFor(() => msg.Result != -1, "the failed reply");
            Assert.Equal((int)eXWJReplyRslt.Failed, msg.Result);
            Thread.Sleep(500);
            Assert.False(Ok(msg));
            Assert.Equal(0.0, msg.VolValue);
        }
    }
}
