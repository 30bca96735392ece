/*
 * Tests the step editor and helpers the channel menu opens. StepEdit is checked showing a given
 * step, UsrWnd's baud check refusing bad text, and BinDataHistory filtering UTF-16 log lines by
 * device. The sampling and bus index text parsers are checked, along with Step.GetRateType and the
 * text step importer. The WHCN barcode check is sent against a local HttpListener. Temporary
 * directories and the listener are created per test and released in finally or using blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using Steps;
using Xunit;

namespace BTS.Tests
{
    /// <summary>The step editor (031 StepEdit) and the side windows the channel menu opens.</summary>
    public class StepsTests
    {
        [Fact]
        public void StepEditShowsTheStepItIsGivenForAChannelStart()
        {
            Step step = new Step();
            StepItem item = new StepItem(StepType.type.恒流);
            item.Prt.recordTime = "10";
            step.ListStep.Add(item);
            using (StepEdit wnd = new StepEdit(new SysConfigParam(), DevType.type.LX8202_16V100A, 1))
            {
                // Built with a device type and 1, the editor takes the channel-start window type.
                Assert.Equal(StepEdit.type.BTSChl, wnd.WndType);
                // The step is set before Show, so the shown editor lists it.
                wnd.SetStep(step, false);
                wnd.Show();
                // The record time set on the step is found again in the editor's step list.
                Assert.True(wnd.IsSimpProExists("txtRecordMainTime"));
                // Only the record time was set, so no voltage record entry exists.
                Assert.False(wnd.IsSimpProExists("txtRecordMainVolt"));
            }
        }

        [Fact]
        public void SetBaudRebootRefusesABaudThatIsNoNumberAndPassesWithoutBaud()
        {
            Step step = new Step();
            string err = string.Empty;
            // With no DBC entries the check passes, even for an empty channel list.
            Assert.True(UsrWnd.SetBaudReboot(new List<Channel>(), step, null, ref err));

            step.ListDbc.Add(new DBC { sendType = DBC.Type.CANBin, CommBaud = "fast" });
            // A DBC whose CommBaud is not a number fails the check, and err names the text.
            Assert.False(UsrWnd.SetBaudReboot(new List<Channel>(), step, null, ref err));
            Assert.Contains("fast", err);
        }

        [Fact]
        public void BinDataHistoryListsOnlyTheFramesSentToItsDevice()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BinDataHistory" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The log is written as UTF-16 (Encoding.Unicode). Two of its three lines are for
                // device 1.
                File.WriteAllText(Path.Combine(dir, "BTS20260101.log"),
                    "x 设备Zwj900-1发送BMS数据帧命令1\r\nx 设备Zwj900-2发送BMS数据帧命令1\r\nx 设备Zwj900-1发送BMS数据帧命令2\r\n", Encoding.Unicode);
                List<Tuple<string, string>> list = BinDataHistory.ReadHistory(dir, DevType.type.Zwj900, 1);
                Assert.Equal(2, list.Count);
                // The first entry is the later line, so the history lists the newest frame first.
                Assert.EndsWith("命令2", list[0].Item2);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AuxCanSamplingMapTextIsParsedAndBadTextRefused()
        {
            List<Tuple<int, List<int>>> list;
            // The text takes the form "unit:index,index;…" and turns back into the same text.
            Assert.True(AuxCanSamplingIndexMapWnd.ParseSampling("1:1,2;2:3", out list));
            Assert.Equal("1:1,2;2:3", AuxCanSamplingIndexMapWnd.SamplingText(list));
            // A dash in place of the colon is refused.
            Assert.False(AuxCanSamplingIndexMapWnd.ParseSampling("1-1,2", out list));
            Assert.False(BusIndexMapWnd.ParseList("1,x", out _));
        }

        [Fact]
        public void RateTypeFollowsRateModeAndMassUnit()
        {
            Assert.Equal(Step.RateType.CAP, Step.GetRateType(Unit.UnitIndex.kg, false, true));
            Assert.Equal(Step.RateType.SX, Step.GetRateType(Unit.UnitIndex.kg, true, false));
            Assert.Equal(Step.RateType.Value_5W_Per_kg, Step.GetRateType(Unit.UnitIndex.kg, true, true));
        }

        [Fact]
        public void TxtImportReadsABracketedStepWithSemicolonsAndACutoff()
        {
            bool success;
            Dictionary<int, List<string>> errMsg;
            // "3600uA" becomes 0.0036, since 3600 µA is 0.0036 A. The cutoff "4.2" is kept as
            // given, without its V.
            Step step = TxtStepConverter.PriralorTxtToStep(new List<string> { "(1) 恒流充电;3600uA;截止电压4.2V" }, out success, out errMsg);
            StepItem item = Assert.Single(step.ListStep);
            Assert.Equal(1, item.StepID);
            Assert.Equal(0.0036, double.Parse(item.Limit.limitCurr), 6);
            Assert.Equal("4.2", item.Limit.cutoffVolt);
        }

        [Fact]
        public void WhcnCheckBeforeTheStartSendsTheOnStationStatus()
        {
            using (System.Net.HttpListener listener = new System.Net.HttpListener())
            {
                // A random port between 20000 and 40000 is used for the local listener.
                int port = new Random().Next(20000, 40000);
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string sent = null;
                // Serves one request: it keeps the request body in sent and answers with code 200.
                System.Threading.Tasks.Task server = System.Threading.Tasks.Task.Run(() =>
                {
                    System.Net.HttpListenerContext ctx = listener.GetContext();
                    sent = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    byte[] body = Encoding.UTF8.GetBytes("{\"code\":200}");
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                });
                Channel chl = new Channel { Dev = new Device(), Barcode = "B1" };
                Assert.True(new WHCN_BarcodeCheck().Check_WHCN_New(new List<Channel> { chl }, new Step { Remark = "BT1$item" }, "http://127.0.0.1:" + port + "/"));
                // Waits up to 5 s for the request to be handled, so sent is set before the check
                // below.
                server.Wait(5000);
                // status 0 is started, 1 on station: before the start the channel is on station
                Assert.Contains("\"status\":\"1\"", sent);
            }
        }
    }
}
