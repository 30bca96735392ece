// Stand-in for the middle-machine (中位机) device server: one client connection. It cuts frames out
// of the TCP stream with the client's own frame classes (Network.Packet, SELNEVEX.PacketPlus) and
// answers login, version push, heartbeat, device list/info, the start sequence, stop, continue,
// jump, reserve pause (kept per channel until its run reaches the point) and channel lock from the
// server's state (the older commands: Session.Legacy.cs); it packs its log folder for the client's
// log download and serves the packed file by GUID.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Google.ProtocolBuffers;
using Network;
using SELNEVEX;
using Cmd = BTSCS.PacketPlus;
using PacketPlus = SELNEVEX.PacketPlus;
using PacketPlusResp = SELNEVEX.PacketPlusResp;

namespace DeviceServer
{
    public partial class Session
    {
        /// <summary>a start sequence (0x203..0x206) in progress, by its Guid</summary>
        class PendingStart
        {
            public TPacketStartInfo Info;
            public Dictionary<string, TPacketStepData> Steps = new Dictionary<string, TPacketStepData>();
            /// <summary>the start remark (0x207): test and step name, batch number, creator, remark, per channel remarks</summary>
            public TPacketRemarkInfo Remark = TPacketRemarkInfo.DefaultInstance;
            public uint TestID;
        }

        readonly Server _server;
        readonly TcpClient _tcp;
        readonly NetworkStream _stream;
        readonly object _sendLock = new object();
        readonly Dictionary<string, List<byte>> _dicSub = new Dictionary<string, List<byte>>();
        readonly Dictionary<string, PendingStart> _starts = new Dictionary<string, PendingStart>();
        readonly Dictionary<Guid, byte[]> _files = new Dictionary<Guid, byte[]>();

        public bool LoggedIn { get; private set; }

        public Session(Server server, TcpClient tcp)
        {
            _server = server;
            _tcp = tcp;
            _stream = tcp.GetStream();
        }

        public void Start()
        {
            new Thread(ReadLoop) { IsBackground = true, Name = "DeviceServer.Session" }.Start();
        }

        public void Close()
        {
            LoggedIn = false;
            try { _tcp.Close(); } catch (Exception) { }
        }

        void ReadLoop()
        {
            var buf = new List<byte>();
            var read = new byte[8192];
            try
            {
                while (true)
                {
                    int n = _stream.Read(read, 0, read.Length);
                    if (n <= 0)
                        break;
                    buf.AddRange(read.Take(n));
                    while (true)
                    {
                        int check = Packet.CheckPacket(buf);
                        if (check == -1 || check == -4)
                            break;                       // not a whole frame yet
                        if (check < 0)
                        {
                            buf.RemoveAt(0);             // not a frame start: skip a byte
                            continue;
                        }
                        int len = Packet.GetMsgLenFromData(buf);
                        byte[] frame = buf.GetRange(0, len).ToArray();
                        buf.RemoveRange(0, len);
                        Handle(frame);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!(ex is System.IO.IOException) && !(ex is ObjectDisposedException))
                    Console.WriteLine(ex);
            }
            Close();
            _server.Remove(this);
            Console.WriteLine("client disconnected");
        }

        void Send(Packet packet)
        {
            var data = new List<byte>();
            packet.Encode(data);
            lock (_sendLock)
            {
                try { _stream.Write(data.ToArray(), 0, data.Count); }
                catch (Exception) { Close(); }
            }
        }

        /// <summary>sends a plus frame, split into frames of PacketPlus.SubBufLen bytes when its payload is larger</summary>
        public void SendPlus(PacketPlus packet)
        {
            List<byte[]> parts = PacketPlus.SplitBuf(packet.ProtoBuf ?? new byte[0]);
            for (int i = 0; i < parts.Count; i++)
            {
                var frame = packet is PacketPlusResp ? new PacketPlusResp(packet.CmdEx) : new PacketPlus(packet.CmdEx, null);
                frame.DevType = packet.DevType;
                frame.DevID = packet.DevID;
                frame.UnitID = packet.UnitID;
                frame.ResultEx = packet.ResultEx;
                frame.ProtoBuf = parts[i];
                frame.SubIndex = (ushort)i;
                frame.SubFlagg = i < parts.Count - 1 ? PacketPlus.SubFlag.Sub : PacketPlus.SubFlag.End;
                Send(frame);
            }
        }

        void Reply(PacketPlus req, ProtoInterface proto, uint result = 0)
        {
            var resp = new PacketPlusResp((ushort)(req.CmdEx | 0x8000), proto);
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.UnitID = req.UnitID;
            resp.ResultEx = result;
            SendPlus(resp);
        }

        void Handle(byte[] frame)
        {
            ushort cmd = Packet.GetCmdExFromData(frame);
            if (HandleLegacy(cmd, frame))
                return;
            if (frame[2] == Packet.HEAD_CMD)
            {
                if (cmd == PacketLogin.CMD_LOGIN)
                    OnLogin(frame);
                else
                    Console.WriteLine("unhandled command 0x{0:X2}", cmd);
                return;
            }
            if (cmd == PacketSvrLog.CMD_ZIP_SVR_LOG)
            {
                OnZipLog(frame);
                return;
            }
            if ((cmd & 0xFF00) != 0x0200)
            {
                Console.WriteLine("unhandled command 0x{0:X4}", cmd);
                return;
            }
            var req = new PacketPlus();
            if (req.Decode(frame) < 0)
                return;
            byte[] whole;
            if (!PacketPlus.JoinSub(_dicSub, req, out whole))
            {
                // a part of a split message: acknowledge it, the whole message is handled with its last part
                Reply(req, null);
                return;
            }
            lock (_server.Lock)
            {
                OnPlus(req, whole);
            }
        }

        /// <summary>packs the log folder's files of the date range into a zip kept under a new GUID</summary>
        void OnZipLog(byte[] frame)
        {
            var req = new PacketSvrLog();
            if (req.Decode(frame) < 0)
                return;
            string dir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _server.Settings.LogDir);
            var ms = new System.IO.MemoryStream();
            int count = 0;
            using (var zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
            {
                if (System.IO.Directory.Exists(dir))
                {
                    foreach (string file in System.IO.Directory.GetFiles(dir))
                    {
                        int date = int.Parse(System.IO.File.GetLastWriteTime(file).ToString("yyyyMMdd"));
                        if (req.EnableTime && (date < req.StartDate || date > req.EndDate))
                            continue;
                        System.IO.Compression.ZipFileExtensions.CreateEntryFromFile(zip, file, System.IO.Path.GetFileName(file));
                        count++;
                    }
                }
            }
            byte[] data = ms.ToArray();
            Guid guid = Guid.NewGuid();
            lock (_files)
                _files[guid] = data;
            var resp = new PacketSvrLog { CmdEx = PacketSvrLog.RESP_ZIP_SVR_LOG, GUID = guid.ToByteArray(), TotalLen = (uint)data.Length, Crc = PacketSvrLog.Crc32(data) };
            // no log in the range: nothing to pack, the request fails
            if (count == 0)
                resp.ResultEx = 1;
            Send(resp);
        }

        void OnLogin(byte[] frame)
        {
            var login = new PacketLogin();
            if (login.Decode(frame) < 0)
                return;
            Console.WriteLine("login: client type {0}, version {1}", login.ClientType, login.Version);
            // DevType/DevID as in the login frame (the client queues its login for DevType.All, 0)
            var resp = new PacketConnectResp { DevType = login.DevType, DevID = login.DevID };
            Send(resp);

            // version push: the version and build date open the client's version gates, and the DB account
            // of db/schema.sql goes with it (each byte sent + its index, as the client decodes it)
            var ver = new BTSCS.PacketGetSvrVer();
            ver.Version = _server.Settings.Version;
            ver.SvrVer = Encoding.ASCII.GetBytes(_server.Settings.SvrVer);
            ver.DbUserName = Shift(_server.Settings.DbUser, 20);
            ver.DbPwd = Shift(_server.Settings.DbPwd, 100);
            ver.SvrGuid = Encoding.ASCII.GetBytes(Guid.NewGuid().ToString("N"));
            ver.SysVer = Encoding.ASCII.GetBytes(Environment.OSVersion.ToString());
            ver.ComputerName = Encoding.ASCII.GetBytes(Environment.MachineName);
            Send(ver);
            LoggedIn = true;
        }

        static byte[] Shift(string text, int len)
        {
            var buf = new byte[len];
            byte[] src = Encoding.ASCII.GetBytes(text ?? string.Empty);
            for (int i = 0; i < len; i++)
                buf[i] = (byte)((i < src.Length ? src[i] : 0) + i);
            return buf;
        }

        void OnPlus(PacketPlus req, byte[] data)
        {
            SimDevice dev = _server.Dev(req.DevType, req.DevID);
            if (dev != null) dev.Plc.OnCommand(req.CmdEx, data);   // the line's PLC commands reach its point bank (Plc.cs)
            switch (req.CmdEx)
            {
                case Cmd.CMD_HEART:
                    Reply(req, TRespClientHeart.CreateBuilder().SetCounter(TPacketClientHeart.ParseFrom(data).Counter).Build());
                    break;
                case Cmd.CMD_GET_DEV_LIST:
                    var list = TRespGetDeviceList.CreateBuilder();
                    foreach (var d in _server.Devices)
                        list.DevsList.Add(TProtoDevStatus.CreateBuilder().SetDevType(d.DevType).SetDevID(d.DevID).SetVersion(_server.Settings.Version).SetOnLineStatus(1).Build());
                    Reply(req, list.Build());
                    break;
                case Cmd.CMD_GET_DEV_INFO:
                    if (dev == null) { Reply(req, null, 1); break; }
                    Reply(req, DevInfo(dev));
                    break;
                case Cmd.CMD_START_CHL_INFO:
                    OnStartInfo(req, TPacketStartInfo.ParseFrom(data));
                    break;
                case Cmd.CMD_SEND_START_REMARK_IFNO:
                    OnRemark(req, TPacketRemarkInfo.ParseFrom(data));
                    break;
                case Cmd.CMD_SEND_STEP:
                    OnStepData(req, TPacketStepData.ParseFrom(data));
                    break;
                case Cmd.CMD_START:
                    OnStart(req, dev, TPacketStart.ParseFrom(data));
                    break;
                case Cmd.CMD_START_CONFIRM:
                    OnStartConfirm(req, dev, TPacketStartConfirm.ParseFrom(data));
                    break;
                case Cmd.CMD_STOP:
                    ForChls(dev, TPacketStop.ParseFrom(data).ChNoList, c => c.Stop());
                    Reply(req, TRespStop.DefaultInstance);
                    break;
                case Cmd.CMD_CONTINUE:
                    ForChls(dev, TPacketResume.ParseFrom(data).ChNoList, c => c.Resume());
                    Reply(req, TRespResume.DefaultInstance);
                    break;
                case Cmd.CMD_JUMP:
                    var jump = TPacketJump.ParseFrom(data);
                    bool ok = jump.StepNoCount > 0;
                    if (ok)
                        ForChls(dev, jump.ChNoList, c => ok &= c.Jump(jump.StepNoList[0]));
                    Reply(req, TRespJump.DefaultInstance, ok ? 0u : 1u);
                    break;
                case Cmd.CMD_SET_RESERVE_PAUSE:
                    var reserve = TPacketReserveSet.ParseFrom(data);
                    Console.WriteLine("reserve pause (operation {0}) chl {1}: cycle {2}, step {3}, timeout {4}", reserve.Operation,
                        string.Join(",", reserve.ChNoList), reserve.StepReserve.CycleNo, reserve.StepReserve.StepNo, reserve.TimeOut);
                    // operation 1 keeps the point on each channel until its run reaches it, another drops it;
                    // a preset-time pause (IsPresetTimeReserve) is only acknowledged
                    if (reserve.IsPresetTimeReserve == 0)
                        ForChls(dev, reserve.ChNoList, c =>
                        {
                            c.Reserve = reserve.Operation == 1 ? reserve.StepReserve : null;
                            c.ReserveTimeOut = reserve.TimeOut;
                        });
                    Reply(req, TRespReserveSet.CreateBuilder().SetOperation(reserve.Operation).Build());
                    break;
                case Cmd.CMD_GET_RESERVE_PAUSE:
                    // the channel's reserve point and time-out (none: the channel alone)
                    SimChannel reserved = dev == null ? null : dev.Chl(TPacketReserveGet.ParseFrom(data).ChNo);
                    if (reserved == null) { Reply(req, null, 1); break; }
                    var got = TRespReserveGet.CreateBuilder().SetChNo((uint)reserved.ChlID);
                    if (reserved.Reserve != null)
                        got.SetStepReserve(reserved.Reserve).SetTimeOut(reserved.ReserveTimeOut);
                    Reply(req, got.Build());
                    break;
                case Cmd.CMD_CHL_LOCK:
                    var lockReq = TPacketChlLock.ParseFrom(data);
                    // LockType 0 locks, 1 unlocks
                    ForChls(dev, lockReq.LockedChlList.Select(i => i.ChlID), c => c.Locked = lockReq.LockType == 0);
                    Reply(req, TRespChlLock.CreateBuilder().SetLockType(lockReq.LockType).AddRangeLockedChl(lockReq.LockedChlList)
                        .SetReasion(lockReq.Reasion).SetUser(lockReq.User).SetLockedTime(lockReq.LockedTime).Build());
                    break;
                case Cmd.CMD_CHL_LOCK_REQUEST:
                    var locked = TRespChlLockRepuest.CreateBuilder();
                    if (dev != null)
                        locked.AddRangeLockedChls(LockedChls(dev));
                    Reply(req, locked.Build());
                    break;
                case Cmd.CMD_LIGHT:
                    // a lit channel reports the work type shunt (the client offers 关灯 for it); off: idle again
                    foreach (TProtoLightenOne one in TPacketLighten.ParseFrom(data).LightList)
                        ForChls(dev, new[] { one.ChNo }, c =>
                        {
                            if (!c.Running)
                                c.Status = one.State == 1 ? Common.WorkType.type.shunt : c.Status == Common.WorkType.type.shunt ? Common.WorkType.type.Idle : c.Status;
                        });
                    Reply(req, TRespLighten.DefaultInstance);
                    break;
                case Cmd.CMD_MOVE:
                    OnMove(req, dev, TPacketStart.ParseFrom(data));
                    break;
                case Cmd.CMD_PARAL:
                    // the grouping is echoed back (the client keeps it from the reply's operation and map)
                    var paral = TPacketParallel.ParseFrom(data);
                    Reply(req, TRespParallel.CreateBuilder().SetOperation(paral.Operation).SetParallel(paral.Parallel).Build());
                    break;
                case Cmd.CMD_CALI:
                    uint caliResult;
                    Reply(req, Calibration.OnPlus(dev, TPacketCali.ParseFrom(data), out caliResult), caliResult);
                    break;
                case Cmd.CMD_RESET:
                case Cmd.CMD_CLEAR:
                case Cmd.CMD_SET_ALARM:
                case Cmd.CMD_GET_VERSION_INFO:
                case Cmd.CMD_PUT_FILE:
                case Cmd.CMD_TFTP:
                    OnDeviceJob(req, dev, data);
                    break;
                default:
                    // remark, step DBC, global protection, select device ...: accepted as they are
                    Reply(req, null);
                    break;
            }
        }

        static void ForChls(SimDevice dev, IEnumerable<uint> chNos, Action<SimChannel> act)
        {
            if (dev == null)
                return;
            foreach (uint no in chNos)
            {
                SimChannel chl = dev.Chl(no);
                if (chl != null)
                    act(chl);
            }
        }

        static IEnumerable<TProtoChlLockRepuestItem> LockedChls(SimDevice dev)
        {
            return dev.Channels.Where(c => c.Locked).Select(c => TProtoChlLockRepuestItem.CreateBuilder().SetUnitID(0).SetChlID((uint)c.ChlID).SetLockType(0).Build());
        }

        /// <summary>device info: one lower board (XWJ) of main channels per 8 channels</summary>
        TRespGetDeviceInfo DevInfo(SimDevice dev)
        {
            var info = SELNEVEX.DevInfo.CreateBuilder()
                .SetGuidNo(ByteString.CopyFrom(Guid.Empty.ToByteArray()))
                .SetSoftVersion(ByteString.CopyFromUtf8(_server.Settings.SvrVer));
            for (int xwj = 1; (xwj - 1) * 8 < dev.Channels.Count; xwj++)
            {
                var x = TProtoXwjInfo.CreateBuilder()
                    .SetXwjNo((uint)xwj)
                    .SetXwjChannel((uint)Math.Min(8, dev.Channels.Count - (xwj - 1) * 8))
                    .SetVolRange(5f)
                    .SetGuidNo(ByteString.CopyFrom(Guid.Empty.ToByteArray()))
                    .SetSoftVersion(ByteString.CopyFromUtf8("1.0"));
                x.DataTypeList.Add(TAuxData.CreateBuilder().SetDataType(TDataType.kMain).Build());
                x.ChgCurRangeList.Add(SimChannel.CurRangeA);
                x.DchgCurRangeList.Add(SimChannel.CurRangeA);
                info.XwjInfoList.Add(x.Build());
            }
            return TRespGetDeviceInfo.CreateBuilder()
                .SetDeviceInfo(info.Build())
                .SetIP(ByteString.CopyFromUtf8(dev.IP))
                .SetVersion(_server.Settings.Version)
                .AddRangeLockedChl(LockedChls(dev))
                .Build();
        }

        static string Key(ByteString guid)
        {
            return BitConverter.ToString(guid.ToByteArray());
        }

        void OnStartInfo(PacketPlus req, TPacketStartInfo info)
        {
            _starts[Key(info.Guid)] = new PendingStart { Info = info };
            var resp = TRespStartInfo.CreateBuilder();
            foreach (var cs in info.ChAndStepList)
                resp.ChAndStepList.Add(TStartChlStepResult.CreateBuilder().SetStepGuid(cs.StepGuid).SetIsExist(0).Build());
            Reply(req, resp.Build());
        }

        void OnRemark(PacketPlus req, TPacketRemarkInfo remark)
        {
            PendingStart start;
            if (!_starts.TryGetValue(Key(remark.Guid), out start))
            {
                Reply(req, null, 1);
                return;
            }
            start.Remark = remark;
            Reply(req, TRespRemarkInfo.DefaultInstance);
        }

        void OnStepData(PacketPlus req, TPacketStepData steps)
        {
            PendingStart start;
            if (!_starts.TryGetValue(Key(steps.Guid), out start))
            {
                Reply(req, null, 1);
                return;
            }
            start.Steps[Key(steps.StepGuid)] = steps;
            Reply(req, TRespStepData.CreateBuilder().SetGuid(steps.Guid).SetStepGuid(steps.StepGuid).Build());
        }

        /// <summary>channels of a start: each with the step list sent for its step GUID (or the only one sent) and its barcode</summary>
        static IEnumerable<Tuple<SimChannel, TPacketStepData, string>> StartChls(SimDevice dev, PendingStart start)
        {
            foreach (var cs in start.Info.ChAndStepList)
            {
                TPacketStepData steps;
                if (!start.Steps.TryGetValue(Key(cs.StepGuid), out steps))
                    steps = start.Steps.Values.FirstOrDefault();
                foreach (var c in cs.ChsList)
                    yield return Tuple.Create(dev == null ? null : dev.Chl(c.ChNo), steps, c.HasBarcode ? c.Barcode.ToStringUtf8() : string.Empty);
            }
        }

        void OnStart(PacketPlus req, SimDevice dev, TPacketStart msg)
        {
            PendingStart start;
            // refused: unknown sequence or device, no steps, or a channel that is missing, locked or running
            bool ok = _starts.TryGetValue(Key(msg.Guid), out start) && dev != null
                && StartChls(dev, start).All(t => t.Item1 != null && t.Item2 != null && !t.Item1.Locked && !t.Item1.Running);
            if (ok)
                start.TestID = _server.NewTestID();
            Reply(req, TRespStart.CreateBuilder().SetTestId(ok ? start.TestID : 0).Build(), ok ? 0u : 1u);
        }

        /// <summary>move (调序): the paused/stopped test of the remark's source channel goes onto the start info's channel</summary>
        void OnMove(PacketPlus req, SimDevice dev, TPacketStart msg)
        {
            PendingStart start;
            string key = Key(msg.Guid);
            SimDevice srcDev = _starts.TryGetValue(key, out start) ? _server.Dev((byte)start.Remark.EsDevType, (ushort)start.Remark.EsDevID) : null;
            SimChannel src = srcDev == null ? null : srcDev.Chl(start.Remark.EsChlID);
            SimChannel to = dev == null || start.Info.ChAndStepList.Count == 0 || start.Info.ChAndStepList[0].ChsCount == 0 ? null : dev.Chl(start.Info.ChAndStepList[0].ChsList[0].ChNo);
            _starts.Remove(key);
            bool ok = src != null && to != null && src != to && (src.Status == Common.WorkType.type.Pause || src.Status == Common.WorkType.type.Stop)
                && !to.Locked && !to.Running && to.Status != Common.WorkType.type.Pause;
            if (ok)
            {
                src.MoveTo(to);
                // the target's row of the moved test (the client saves the target's steps under it)
                try { _server.Db.TestMoved(Common.ValueValidate.MakeDevUid(srcDev.DevType, srcDev.DevID), 0, src.ChlID, Common.ValueValidate.MakeDevUid(dev.DevType, dev.DevID), 0, to.ChlID, to.TestID); }
                catch (Exception ex) { Console.WriteLine("database: {0}", ex.Message); }
            }
            Reply(req, TRespMove.DefaultInstance, ok ? 0u : 1u);
        }

        void OnStartConfirm(PacketPlus req, SimDevice dev, TPacketStartConfirm msg)
        {
            PendingStart start;
            string key = Key(msg.Guid);
            if (!_starts.TryGetValue(key, out start) || start.TestID == 0 || start.TestID != msg.TestId)
            {
                Reply(req, TRespStartConfirm.DefaultInstance, 1);
                return;
            }
            _starts.Remove(key);
            TPacketRemarkInfo remark = start.Remark;
            foreach (var t in StartChls(dev, start))
            {
                t.Item1.Start(t.Item2.StepInfoList.ToList(), t.Item2.StartStepID, start.TestID, t.Item2.HasGlobalProtect ? t.Item2.GlobalProtect : null);
                t.Item1.Barcode = t.Item3;
                // a channel's own remark before the test's
                TStartSingleChlInfo own = remark.ChlInfoList.FirstOrDefault(c => c.ChlID == t.Item1.ChlID);
                string text = own != null && !string.IsNullOrEmpty(own.Remark) ? own.Remark : remark.Remark;
                _server.Recorder.Begin(dev, t.Item1, new Guid(msg.Guid.ToByteArray()), new TestInfo
                {
                    TestName = remark.HasTestName ? remark.TestName : "test " + start.TestID,
                    StepName = remark.HasStepName ? remark.StepName : new Guid(t.Item2.StepGuid.ToByteArray()).ToString(),
                    BatchNo = remark.HasSn ? remark.Sn : "test " + start.TestID,
                    Creator = remark.Creator,
                    Remark = text,
                });
            }
            foreach (var t in StartChls(dev, start).GroupBy(t => t.Item2))
                _server.Recorder.Steps(dev, t.First().Item1, start.TestID, t.Key.ToByteArray());
            Console.WriteLine("device {0}-{1}: test {2} started", req.DevType, req.DevID, start.TestID);
            Reply(req, TRespStartConfirm.CreateBuilder().SetTestId(start.TestID).Build());
        }
    }
}
