/*
 * Tests DownloadStepGuidFileManager against a loopback TCP server that plays the middle machine.
 * The server answers the login and then serves either a GUID file in two data frames or a
 * simulation header followed by its data. When asked to, it answers with a failure code instead.
 * Download points a Channel at that server, gives the manager one GuidFile, waits for the finish
 * callback and returns the file. Tests then check its Data, the cache files written under the
 * ByteCode folder beside the application, and the scaling of simulation values. Other tests build
 * a manager over a bare Channel after a file was cached or written into that folder, and check
 * what it reads; the last ones decode expression and text simulation files directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Network;
using SELNEVEX;
using Xunit;
using Nda = Common.Nda;

namespace BTS.Tests
{
    public class GuidFileDownloadTests
    {
        /// <summary>
        /// A middle machine for one connection: answers the login and serves one GUID file, in two
        /// data frames, or with a failure code when fileData is null or, with fail, in place of the
        /// second frame (or of the simulation data after its header).
        /// </summary>
        static int StartServer(byte[] fileData, bool fail)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint after
            // Start.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var thread = new Thread(() =>
            {
                using (TcpClient tcp = listener.AcceptTcpClient())
                {
                    // The listener stops right after the first accept, so the server serves one
                    // connection only.
                    listener.Stop();
                    NetworkStream stream = tcp.GetStream();
                    var buf = new List<byte>();
                    var read = new byte[4096];
                    int n;
                    // Bytes are collected in a buffer because one read can hold part of a frame or
                    // several frames; the loop ends when the client closes the connection.
                    while ((n = stream.Read(read, 0, read.Length)) > 0)
                    {
                        buf.AddRange(read.Take(n));
                        // CheckPacket returning 0 means a whole frame sits at the front of the
                        // buffer, and the loop handles every complete frame before reading again.
                        while (Packet.CheckPacket(buf) == 0)
                        {
                            // The frame length comes from the header; that many bytes are cut off
                            // the front, and any bytes after them wait for the next pass.
                            int len = Packet.GetMsgLenFromData(buf);
                            byte[] frame = buf.GetRange(0, len).ToArray();
                            buf.RemoveRange(0, len);
                            var replies = new List<Packet>();
                            // Byte 2 equal to HEAD_CMD marks the login, which is answered with a
                            // connect response carrying the device type and ID from the request.
                            if (frame[2] == Packet.HEAD_CMD)
                            {
                                var login = new PacketLogin();
                                login.Decode(frame);
                                replies.Add(new PacketConnectResp { DevType = login.DevType, DevID = login.DevID });
                            }
                            else if (Packet.GetCmdExFromData(frame) == PacketGetZwjFileInfo.CMD_GET_ZWJ_FILE_INFO)
                            {
                                var req = new PacketGetZwjFileInfo();
                                req.Decode(frame);
                                if (fileData == null)
                                {
                                    // With no file data the reply is a single frame with ResultEx
                                    // 1 and no data.
                                    replies.Add(new PacketGetGuidFileData { GUID = req.GUID, ResultEx = 1 });
                                }
                                else
                                {
                                    // The file is split at Length / 2. For 7 bytes the first frame
                                    // carries bytes 0 to 2 at offset 0 and the second carries
                                    // bytes 3 to 6 at Offset 3; both frames give the full
                                    // TotalLen.
                                    int half = fileData.Length / 2;
                                    replies.Add(new PacketGetGuidFileData { GUID = req.GUID, TotalLen = (uint)fileData.Length, ListData = fileData.Take(half).ToList() });
                                    // With fail set, the second frame is replaced by a failure
                                    // after the client has already received the first half.
                                    replies.Add(fail ? new PacketGetGuidFileData { GUID = req.GUID, ResultEx = 1 }
                                        : new PacketGetGuidFileData { GUID = req.GUID, TotalLen = (uint)fileData.Length, Offset = (uint)half, ListData = fileData.Skip(half).ToList() });
                                }
                            }
                            else if (Packet.GetCmdExFromData(frame) == PacketGetSimInfo.CMD_GET_SIM_INFO)
                            {
                                // one-byte index, time and value fields in micro-ampere, run in milli-ampere
                                replies.Add(new PacketGetSimInfoResp { IndexLen = 1, TimeLen = 1, ValueLen = 1, ValueUnit = 2, RealValueUnit = 1 });
                                // All the simulation data goes in one frame after the header; with
                                // fail set, that frame is a failure.
                                replies.Add(fail ? new PacketGetGuidFileData { ResultEx = 1 } : new PacketGetGuidFileData { TotalLen = (uint)fileData.Length, ListData = fileData.ToList() });
                            }
                            // Replies are written in list order, so the header always reaches the
                            // client before its data frame.
                            foreach (Packet p in replies)
                            {
                                var data = new List<byte>();
                                p.Encode(data);
                                stream.Write(data.ToArray(), 0, data.Count);
                            }
                        }
                    }
                }
            });
            // The thread runs in the background so a server still blocked on a read does not keep
            // the test process alive.
            thread.IsBackground = true;
            thread.Start();
            // The port is returned while the thread may still be waiting to accept; the listener
            // has already started, so an early connect is queued.
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        /// Plays the role of the manager's parent: the finish callback sets an event the test can
        /// wait on, and heartbeats are ignored.
        /// </summary>
        class Waiter : IStepDownloadGuidFile
        {
            public readonly ManualResetEvent Finished = new ManualResetEvent(false);
            public void DownloadGuidFinish() { Finished.Set(); }
            public void DownloadHeartBeat() { }
        }

        /// <summary>
        /// By default this downloads a step-setting file that succeeds; SimParam is set for every
        /// type so a SIM download has somewhere to put its values.
        /// </summary>
        static Nda.NdaFile.GuidFile Download(byte[] fileData, Nda.NdaFile.GuidFile.Type t = Nda.NdaFile.GuidFile.Type.STEPSETTING, bool fail = false)
        {
            int port = StartServer(fileData, fail);
            // The channel's server address points the manager at the loopback port.
            var chl = new Channel { SvrIP = "127.0.0.1:" + port };
            var file = new Nda.NdaFile.GuidFile(Guid.NewGuid(), t) { SimParam = new SimStepParam() };
            var waiter = new Waiter();
            // No start call follows the construction, so the download begins when the manager is
            // created.
            using (var manager = new DownloadStepGuidFileManager(new List<Nda.NdaFile.GuidFile> { file }, waiter, chl, 0))
            {
                // The test waits up to 20 seconds for the finish callback.
                Assert.True(waiter.Finished.WaitOne(20000), "download did not finish");
                // the manager tells its parent first and sets its own flag just after
                Assert.True(SpinWait.SpinUntil(() => manager.IsDownloadFinish, 5000));
            }
            // The file is returned after the manager is disposed, and it still holds what was
            // downloaded.
            return file;
        }

        [Fact]
        public void ManagerDownloadsGuidFileInChunksFromMiddleMachine()
        {
            // The content is a real serialized expression message rather than a trivial pattern;
            // the test compares its bytes, not the parsed fields.
            byte[] content = TProtoExpressionLimit.CreateBuilder().SetExpCode("V>3.6").SetExpCodeName("v1").Build().ToByteArray();
            Nda.NdaFile.GuidFile file = Download(content);
            // Data equals the original only if both halves were joined in offset order.
            Assert.Equal(content, file.Data.ToArray());
        }

        [Fact]
        public void ChunkedFileIsCachedWhole()
        {
            byte[] content = TProtoExpressionLimit.CreateBuilder().SetExpCode("V>3.6").SetExpCodeName("v1").Build().ToByteArray();
            // This is a new GuidFile with the same GUID but no data, so the second manager can
            // only get its Data from the cache the first download left behind.
            var cached = new Nda.NdaFile.GuidFile(Download(content).GUID, Nda.NdaFile.GuidFile.Type.STEPSETTING);
            // The using body is empty: construction does all the work, and Dispose follows at
            // once.
            using (new DownloadStepGuidFileManager(new List<Nda.NdaFile.GuidFile> { cached }, new Waiter(), new Channel(), 0)) { }
            Assert.Equal(content, cached.Data.ToArray());
        }

        [Fact]
        public void FailedFileIsSkippedAndDownloadStillFinishes()
        {
            Nda.NdaFile.GuidFile file = Download(null);
            // Data is null, yet Download has already checked that the finish callback fired.
            Assert.Null(file.Data);
        }

        [Fact]
        public void FailedConditionFileIsSkippedAndDownloadStillFinishes()
        {
            // The same holds for a condition file.
            Nda.NdaFile.GuidFile file = Download(null, Nda.NdaFile.GuidFile.Type.STEPCND);
            Assert.Null(file.Data);
        }

        [Fact]
        public void FileFailingAfterItsFirstPartLeavesNothingBehind()
        {
            byte[] content = TProtoExpressionLimit.CreateBuilder().SetExpCode("V>3.6").SetExpCodeName("v1").Build().ToByteArray();
            // The failure arrives after the first half, and afterwards neither Data nor a .step
            // cache file may remain.
            Nda.NdaFile.GuidFile file = Download(content, Nda.NdaFile.GuidFile.Type.STEPSETTING, true);
            Assert.Null(file.Data);
            Assert.False(File.Exists(CachePath(file.GUID, ".step")));
            // The same holds for a SIM file that fails after its header: no .txt cache file
            // remains.
            file = Download(new byte[] { 0, 1, 5 }, Nda.NdaFile.GuidFile.Type.SIM, true);
            Assert.False(File.Exists(CachePath(file.GUID, ".txt")));
        }

        [Fact]
        public void MicroAmpereSimFileIsScaledToMilliAmpere()
        {
            Nda.NdaFile.GuidFile file = Download(new byte[] { 0, 1, 5 }, Nda.NdaFile.GuidFile.Type.SIM);
            // Bytes 0, 1 and 5 with one-byte fields give a single sample whose value is 5 in
            // micro-ampere; in milli-ampere that is 5 / 1000 = 0.005, checked to 6 decimals.
            Assert.Equal(0.005, ((SimDataItem)Assert.Single(file.SimParam.ListSimData)).ValueData, 6);
        }

        [Fact]
        public void CachedSimHeaderIsReleasedAfterLoading()
        {
            var file = new Nda.NdaFile.GuidFile(Guid.NewGuid(), Nda.NdaFile.GuidFile.Type.SIM) { SimParam = new SimStepParam() };
            // The path is built from the GUID's bytes through BufToStr16 plus .txt under ByteCode,
            // the same way CachePath builds it.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ByteCode", StrChg.BufToStr16(file.GUID.ToByteArray(), false) + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // These lines are a header, a file name, a legend and one data row in the text layout
            // the manager reads from its cache.
            File.WriteAllLines(path, new[] { "0", "0", "1", "1", "1", "a.sim", "0", "legend", "1 5" });
            using (new DownloadStepGuidFileManager(new List<Nda.NdaFile.GuidFile> { file }, new Waiter(), new Channel(), 0)) { }
            // a download of the same file recreates it
            File.Open(path, FileMode.Create, FileAccess.ReadWrite).Close();
            File.Delete(path);
        }

        static string CachePath(Guid guid, string ext)
        {
            // The ByteCode folder is created if needed, so a test can write a cache file at the
            // returned path right away.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ByteCode", StrChg.BufToStr16(guid.ToByteArray(), false) + ext);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }

        [Fact]
        public void NestedStepConditionFileGetsItsExpressionFile()
        {
            // cached condition file of a nested step holding one assignment, and the expression file it needs
            var checkcan = new ConditionStep { ConditionType = ConditionStep.type.checkcan, GUID = Guid.NewGuid() };
            // One condition record of CndRecordLen bytes: the first byte is the assignment type
            // and the rest are zero.
            byte[] cndFile = new byte[StepItem.CndRecordLen];
            cndFile[0] = (byte)ConditionStep.type.assignment;
            File.WriteAllBytes(CachePath(checkcan.GUID, ".cnd"), cndFile);
            // The expression file is cached under Guid.Empty; the final assert shows that the
            // nested condition picks up this file's name.
            File.WriteAllBytes(CachePath(Guid.Empty, ".step"), TProtoExpressionLimit.CreateBuilder().SetExpCode("I*2").SetExpCodeName("e2").Build().ToByteArray());
            var inner = new StepItem { Atl = new StepAtlPrtItem() };
            inner.Limit.ListCondition.Add(checkcan);
            // The condition sits one level down, in a step inside another step's SubStep, so the
            // manager has to walk nested steps to reach it.
            var outer = new StepItem(Common.StepType.type.step) { Atl = new StepAtlPrtItem(), SubStep = new Step() };
            outer.SubStep.ListStep.Add(inner);
            var step = new Step();
            step.ListStep.Add(outer);
            bool finished = false;
            // This constructor takes a whole Step and a channel with a device type; the third
            // argument is null.
            var manager = new DownloadStepGuidFileManager(step, new Channel { DevType = DevType.type.BTS4000 }, null, 0);
            manager.DownloadFinish += (s, e) => finished = true;
            // The run is started directly, and the flag checked right after shows that
            // DownloadFinish is raised before the call returns.
            manager.RunDownLoadStepCnd();
            Assert.True(finished);
            // The list still holds exactly one condition, which now carries the name e2 from the
            // expression file.
            Assert.Equal("e2", Assert.Single(inner.Limit.ListCondition).ExpressionName);
        }

        [Fact]
        public void ExpressionFileFillsConditionExpression()
        {
            var cnd = new ConditionStep();
            byte[] content = TProtoExpressionLimit.CreateBuilder().SetExpCode("I*2").SetExpCodeName("e2").Build().ToByteArray();
            // Decode fills both the expression code and its name from the message bytes.
            ExpressionStepFile.Decode(cnd, content.ToList());
            Assert.Equal("I*2", cnd.Expression);
            Assert.Equal("e2", cnd.ExpressionName);
        }

        [Fact]
        public void TxtSimFileBadRowSkippedOrRejected()
        {
            string path = Path.GetTempFileName();
            // The file has a header line, two valid rows and one row that does not parse as
            // numbers.
            File.WriteAllLines(path, new[] { "header", "1 0.5", "x y", "2 0.7" });
            try
            {
                // With the last flag false, the bad row is skipped and the rows with times 1 and 2
                // remain.
                List<object> list = SimFile.LoadAndCheckTxtSimFile(path, 2, 4, false);
                Assert.Equal(new[] { 1.0, 2.0 }, list.Cast<SimDataItem>().Select(i => i.TimeData));
                // With the flag true, the whole file is rejected and null comes back.
                Assert.Null(SimFile.LoadAndCheckTxtSimFile(path, 2, 4, true));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
